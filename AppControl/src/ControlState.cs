namespace AppControl
{
    /// <summary>
    /// 控件的鼠标状态
    /// </summary>
    public enum ControlState
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal,
        /// <summary>
        /// 鼠标悬停
        /// </summary>
        Hover,
        /// <summary>
        /// 鼠标按下
        /// </summary>
        Pressed
    }
}
