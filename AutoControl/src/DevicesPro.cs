/*
 * Collects property-name strings as public static fields, each holding exactly its own name. They
 * are grouped into multi-point read/write keys, PLC settings and a few further keys.
 */
namespace AutoControl
{
    class DevicesPro
    {
        ///
        ///多点读写
        ///
        public static string x1 = "x1";
        public static string x2 = "x2";
        public static string x3 = "x3";
        public static string x4 = "x4";

        public static string u1 = "u1";
        public static string u2 = "u2";
        public static string u3 = "u3";
        public static string u4 = "u4";

        public static string y1 = "y1";
        public static string y2 = "y2";
        public static string y3 = "y3";
        public static string y4 = "y4";
        public static string d1 = "d1";
        public static string d2 = "d2";
        public static string d3 = "d3";
        public static string d4 = "d4";


        ///
        ///Plc属性
        ///
        public static string UserName = "UserName";
        public static string PassWord = "PassWord";
        public static string Rack = "Rack";
        public static string Slot = "Slot";
        public static string PlcModel = "PlcModel";
        public static string DBWdNum = "DBWdNum";
        /// <summary>
        /// Same text as the literal that DeviceHelper.AddDBPro writes as devicePro, so the two must
        /// change together.
        /// </summary>
        public static string DBminNum = "DBminNum";
        public static string DBWdMinMum = "DBWdMinMum";




        public static string HglOneDistFm = "HglOneDistFm";
        public static string HglTwoDistFm = "HglTwoDistFm";


        //红外 雷达
        public static string LedColor = "LedColor";



    }
}
