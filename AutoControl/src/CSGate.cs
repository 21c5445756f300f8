/*
 * Opens or closes a barrier by passing the caller's command string straight to CSJDQ.Write, with
 * no state checks or waiting.
 */
namespace AutoControl
{
    public class CsGate
    {
        /// <summary>
        /// 开杆 
        /// </summary>
        public void OpenGate(CSJDQ _Jdq, string Open)
        {
            #region 设备不需要反锁
            _Jdq.Write(Open);
            #endregion
            return;
        }

        /// <summary>
        /// 落杆
        /// </summary>
        public void CloseGate(CSJDQ _Jdq, string Close)
        {
            #region 设备不需要反锁
            _Jdq.Write(Close);
            #endregion
            return;
        }
    }
}
