/*
 * Public string fields for a value button, with no methods or validation; unset fields stay null.
 */
namespace AutoControl
{
    internal class ValueBtnInfo
    {
        public string roadID;
        public string btnId;
        public string btnName;
        public string btnText;
        public string btnPoint;
        public string btnRecivePoint;
        public string btnUnit;
    }
}
