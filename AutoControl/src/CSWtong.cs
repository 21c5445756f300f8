/*
 * Drives a licence-plate camera through a native SDK reached via NativeMethods. Start registers a
 * connect callback and a result callback, then initialises the SDK for this device's Ip. The SDK
 * later calls OnConnectCallback, which re-initialises on a status of 0, and OnDataEx2Callback,
 * which hands each recognition result to SavePlateResult. That method writes the full image to a
 * dated folder on disk and publishes the plate text to the lane as cslan.PlateNumBer. Stop quits
 * the SDK and the device connection.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;


namespace AutoControl
{
    /// <summary>
    /// 处理文通智能相机逻辑
    /// </summary>
    public   class CSWtong : device
    {
      
        PingIp ping;
      

        private CSlane cslan;

        int m = 0;
        uint i = 1;

        /// <summary>
        /// The delegates are kept in fields so the garbage collector does not reclaim them while
        /// native code still holds the function pointers passed at registration.
        /// </summary>
        public CLIENT_LPRC_ConnectCallback ConnectCallback = null;

        public CLIENT_LPRC_DataEx2Callback DataEx2Callback = null;


        IntPtr pIP = IntPtr.Zero;

        public CSWtong(CSlane lan)
        {
            this.cslan = lan;
        }

        public override void Start()
        {
            try {
                this.CallbackFuntion();

            }
            catch (Exception ex)
            {
         

            }
        }

        public void CallbackFuntion()
        {
            try
            {


                ConnectCallback = new CLIENT_LPRC_ConnectCallback(this.OnConnectCallback);
                DataEx2Callback = new CLIENT_LPRC_DataEx2Callback(this.OnDataEx2Callback);

                NativeMethods.CLIENT_LPRC_RegCLIENTConnEvent(ConnectCallback);
                NativeMethods.CLIENT_LPRC_RegDataEx2Event(DataEx2Callback);
               // StringToHGlobalAnsi copies Ip into unmanaged memory as an ANSI string, and pIP
               // keeps that pointer for the InitSDK call.
               pIP = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(this.Ip);

                // A return of 0 is logged as success and any other value as failure;
                // OnConnectCallback reuses the same fixed arguments when it re-initialises.
                if (NativeMethods.CLIENT_LPRC_InitSDK(8080, IntPtr.Zero, 0, pIP, 1) != 0)
                {
                    Log.WriteLog("文通车牌初始化失败"+this.Ip.ToString());
                }
                else
                {
                    Log.WriteLog("文通车牌初始化成功"+this.Ip.ToString());
                }

                System.Threading.Thread.Sleep(100);
            }
            catch (Exception ex)
            {
                Log.WriteLog("文通车牌初始化异常"+ex.ToString());

            }

        }
        public override void CheckState()
        {
        }

        /// <summary>
        /// Builds the name from the time parts and a random number. The year has four digits, month
        /// through second two digits each, and milliseconds are unpadded (5 ms gives "5"). A number
        /// from 100000 to 999998 and ".jpg" follow. On any exception it logs and returns an empty
        /// string.
        /// </summary>
        public string Format(DateTime t) //返回图片的名称
        {
            try
            {

                Random ran = new Random(Environment.TickCount);
          
                int num = ran.Next(100000, 999999);
                string filename = t.Year.ToString("D4") + t.Month.ToString("D2") + t.Day.ToString("D2") + t.Hour.ToString("D2")
                          + t.Minute.ToString("D2") + t.Second.ToString("D2") + t.Millisecond.ToString() + num.ToString() + ".jpg";
                return filename;
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message);
                return "";
            }
        }

        public override void Stop()
        {
            NativeMethods.CLIENT_LPRC_QuitSDK();

            IntPtr chCLIENTIP = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(Ip); ;


            // Only a QuitDevice result of 0 is logged; other results pass silently.
            UInt32 value = NativeMethods.CLIENT_LPRC_QuitDevice(chCLIENTIP);
            if (value == 0)
            {
                Log.WriteLog("文通车牌识别断开成功");

            }
          
        }
        public override void Write()
        {
        }

        public override void Read()
        {
        }
        public  void OnConnectCallback(IntPtr chCLIENTIP, uint nStatus, uint dwUser)
        {
            try {

                // Only a status of 0 triggers a new InitSDK call, on the IP pointer the SDK
                // supplied; other statuses are ignored.
                if (nStatus == 0)
                {
                    string stringIP = Marshal.PtrToStringAnsi(chCLIENTIP).ToString();
                    UInt32 value = NativeMethods.CLIENT_LPRC_InitSDK(8080, System.IntPtr.Zero, 0, chCLIENTIP, 1);
                    if (value != 0)
                    {

                    }
                    else
                    {
                        Log.WriteLog("文通重新建立连接成功");

                    }

                }
                else
                {

                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("回调初始化函数异常:"+ex.Message);
            }
            
        }


      
        private   void OnDataEx2Callback(ref CLIENT_LPRC_PLATE_RESULTEX recResultEx,UInt32 dwUser)
        {
            try
            {
                // dwUser goes through its string form to int.Parse, so a value above int.MaxValue
                // throws OverflowException, which the catch logs.
                this.SavePlateResult(recResultEx,int.Parse(dwUser.ToString()));
            }
            catch (Exception ex )
            {
                Log.WriteLog("抓拍回调函数异常1:"+ex.Message);

            }
        }

        private  void SavePlateResult(CLIENT_LPRC_PLATE_RESULTEX  recResultEx, int  nNo)
        {
            try
            {
                
                // Results without a full image are skipped entirely, so no plate number is
                // published for them.
                if (recResultEx.pFullImage.nLen > 0)
                {
                    try
                    {
                        Byte[] stcResultImageArray = new byte[recResultEx.pFullImage.nLen];

                        Int32 nSize = recResultEx.pFullImage.nLen;

                        Array.Clear(stcResultImageArray, 0, stcResultImageArray.Length);

                        Marshal.Copy(recResultEx.pFullImage.pBuffer, stcResultImageArray, 0, nSize);

                        string today = DateTime.Now.Year.ToString("D4") + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2");

                        // Images are grouped as D:\CamerI\<chCLIENTIP>\<yyyyMMdd>, and the
                        // directory is created on first use.
                        string dir = string.Format(@"D:\CamerI\" + recResultEx.chCLIENTIP + @"\{0}", today);

                        if (Directory.Exists(dir))
                        {

                        }
                        else
                        {
                            Directory.CreateDirectory(dir);
                        }


                        // File names are the first 8 hex characters of a new GUID, so names inside
                        // a day's folder carry no time order.
                        string savepath = @"D:\CamerI\" + recResultEx.chCLIENTIP + @"\" + today + "\\" + Guid.NewGuid().ToString("N").Substring(0, 8) + @".jpg";
                        Log.WriteLog("1savepath:" + savepath);
                        using (System.IO.MemoryStream stream = new System.IO.MemoryStream(stcResultImageArray))
                        using (System.Drawing.Image picture = System.Drawing.Image.FromStream(stream))
                        {
                            picture.Save(savepath);
                        }

                        string license = recResultEx.chLicense.ToString();

                        // The plate is set only after the image has saved without error; an empty
                        // licence string is replaced by "无牌车".
                        cslan.PlateNumBer = license.Length == 0 ? "无牌车" : license;

                    }
                    catch (Exception ex)
                    {
                        Log.WriteLog("生成图片异常:"+ex.Message);
                    }
                }
                else
                {

                }
            }
            catch (Exception ex)
            {

                

            }
        }

    }

}
