namespace AutoControl
{
    /// <summary>
    /// Inside namespace AutoControl this name hides System.TypeCode, so qualify the latter when it
    /// is needed.
    /// </summary>
    public class TypeCode
    {
        /// <summary>
        /// 车牌
        /// </summary>
        public static string PlateNumber = "plateNumber";

        /// <summary>
        /// 卡号
        /// </summary>
        public static string CardNo = "cardNolqr";
        /// <summary>
        /// 扫码内容
        /// </summary>
        public static string Qr = "qr";
    }

}
