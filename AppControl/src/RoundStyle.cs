namespace AppControl
{
    /// <summary>
    /// 窗体的圆角样式
    /// </summary>
    public enum RoundStyle
    {
        /// <summary>
        /// 直角
        /// </summary>
        None,
        /// <summary>
        /// 四角都为圆角
        /// </summary>
        All
    }
}
