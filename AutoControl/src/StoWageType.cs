namespace AutoControl
{
    public class StoWageType
    {
        #region 库存机床方式
        /// <summary>
        /// Constants, so the mode strings can serve as case labels.
        /// </summary>
        public const string HandMovement = "HandMovement";//手动
        public const string AutoMovement = "AutoMovement";//自动

        #endregion
    }
}
