using System.ComponentModel;
using System.Drawing;

namespace AppControl
{
    /// <summary>
    /// 曲线图上一个均衡段的点（EqualizerList.EqItems 的一项）
    /// </summary>
    public class EqItem
    {
        #region Properties
        /// <summary>
        /// 点的颜色
        /// </summary>
        [Category("附加属性"), Description("点的颜色")]
        public Color BackColor { get; set; }

        /// <summary>
        /// 旁通：0 工作，1 旁通
        /// </summary>
        [Category("附加属性"), Description("旁通：0 工作，1 旁通")]
        public byte Bypass { get; set; }

        /// <summary>
        /// 段号，从 0 起
        /// </summary>
        [Category("附加属性"), Description("段号，从 0 起")]
        public int EqIndex { get; set; }

        /// <summary>
        /// 中心频率 Hz
        /// </summary>
        [Category("附加属性"), Description("中心频率 Hz")]
        public uint Fc { get; set; }

        /// <summary>
        /// 增益 dB
        /// </summary>
        [Category("附加属性"), Description("增益 dB")]
        public float Gain { get; set; }

        /// <summary>
        /// 悬停图片
        /// </summary>
        [Category("附加属性"), Description("悬停图片")]
        public Image HoverImage { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        [Category("附加属性"), Description("是否选中")]
        public bool IsSelect { get; set; }

        /// <summary>
        /// 鼠标状态
        /// </summary>
        [Category("附加属性"), Description("鼠标状态")]
        public ControlState MouseState { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Category("附加属性"), Description("名称")]
        public string Name { get; set; }

        /// <summary>
        /// 正常图片
        /// </summary>
        [Category("附加属性"), Description("正常图片")]
        public Image NorImage { get; set; }

        /// <summary>
        /// Q 值
        /// </summary>
        [Category("附加属性"), Description("Q 值")]
        public float Q { get; set; }

        /// <summary>
        /// 整数区域
        /// </summary>
        [Category("附加属性"), Description("整数区域")]
        public Rectangle Rect { get; set; }

        /// <summary>
        /// 点在曲线图上的区域（绘制时按 Fc、Gain 重新计算）
        /// </summary>
        [Category("附加属性"), Description("点在曲线图上的区域（绘制时按 Fc、Gain 重新计算）")]
        public RectangleF Rectangle { get; set; }

        /// <summary>
        /// 选中悬停图片
        /// </summary>
        [Category("附加属性"), Description("选中悬停图片")]
        public Image SelectedHoverImage { get; set; }

        /// <summary>
        /// 选中图片
        /// </summary>
        [Category("附加属性"), Description("选中图片")]
        public Image SelectedImage { get; set; }

        /// <summary>
        /// 附加数据
        /// </summary>
        [Category("附加属性"), Description("附加数据")]
        public object Tag { get; set; }

        /// <summary>
        /// 显示文字
        /// </summary>
        [Category("附加属性"), Description("显示文字")]
        public string Text { get; set; }

        /// <summary>
        /// 滤波器类型
        /// </summary>
        [Category("附加属性"), Description("滤波器类型")]
        public byte Type { get; set; }
        #endregion
    }
}
