/*
 * Holds a button's settings as public string fields. The class has no methods or validation, so
 * any field stays null until something assigns it.
 */
namespace AutoControl
{
    internal class BtnInfo
    {
        public string btnId;
        public string btnName;
        public string btnTextIndex;
        public string btnText;
        public string btnBackImage;
        public string btnBackImageDown;
        public string btnPoint;
        public string btnPointaddress;
        public string BtnPointspec;
        public string BtnPointdz;
        public string BtnRowNumber;
        public string BtnNumber;
        public string BtnPointType;
    }
}
