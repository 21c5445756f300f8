namespace AutoControl
{
    public class StoWageType
    {
        #region 库存机床方式
        /// <summary>
        /// Static fields rather than const, so code can reassign these mode strings.
        /// </summary>
        public static string HandMovement = "HandMovement";//手动
        public static string AutoMovement = "AutoMovement";//自动

        #endregion
    }
}
