/*
 * Defines device-type identifiers as public static string fields on one class, so other code can
 * name a device kind through a field instead of a literal.
 */
namespace AutoControl
{
   public class DeviceType
    {
        /// <summary>
        /// These fields are static but neither const nor readonly, so any code can reassign one at
        /// run time, and later readers see the last stored value.
        /// </summary>
        public static string LED = "LED";
        public static string JDQ = "JDQ";
        public static string DB = "DB";
        public static string HGLOne = "HGLOne";
        public static string SGLOne = "SGLOne";
        public static string SM = "SM";
        public static string zpCAM = "zpCAM";
        public static string Card = "Card";
        public static string FJGOne = "FJGOne";
        public static string BJGOne = "BJGOne";
        public static string Read = "Read";
        /// <summary>
        /// Unlike the other fields, the value here differs from the name: it is the upper-case text
        /// "PLC".
        /// </summary>
        public static string Plc = "PLC";
        /// <summary>
        /// kxCAM1 through kxCAM8 form a numbered series. Each value equals its field name.
        /// </summary>
        public static string kxCAM1 = "kxCAM1";
        public static string kxCAM2 = "kxCAM2";
        public static string kxCAM3 = "kxCAM3";
        public static string kxCAM4 = "kxCAM4";
        public static string kxCAM5 = "kxCAM5";
        public static string kxCAM6 = "kxCAM6";
        public static string kxCAM7 = "kxCAM7";
        public static string kxCAM8 = "kxCAM8";
        public static string sbCAM = "sbCAM";
        public static string AiSbCAM = "AiSbCAM";
        public static string HGLTwo = "HGLTwo";
        public static string SGLTwo = "SGLTwo";
        public static string FJGTwo = "FJGTwo";
        public static string BJGTwo = "BJGTwo";
        public static string FrontLEDA = "FrontLEDA";
        public static string BlackLEDA = "BlackLEDA";
        public static string Csb = "Csb";

    }
}
