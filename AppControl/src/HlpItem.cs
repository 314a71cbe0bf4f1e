using System.ComponentModel;
using System.Drawing;

namespace AppControl
{
    /// <summary>
    /// 曲线图上高通或低通的手柄（EqualizerList.HlpItems 的一项）
    /// </summary>
    public class HlpItem
    {
        #region Properties
        /// <summary>
        /// 手柄颜色
        /// </summary>
        [Category("附加属性"), Description("手柄颜色")]
        public Color BackColor { get; set; }

        /// <summary>
        /// 旁通：0 工作，1 旁通
        /// </summary>
        [Category("附加属性"), Description("旁通：0 工作，1 旁通")]
        public byte Bypass { get; set; }

        /// <summary>
        /// 截止频率 Hz
        /// </summary>
        [Category("附加属性"), Description("截止频率 Hz")]
        public ushort Fc { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        [Category("附加属性"), Description("序号")]
        public int HlpIndex { get; set; }

        /// <summary>
        /// H 高通，L 低通
        /// </summary>
        [Category("附加属性"), Description("H 高通，L 低通")]
        public string HorL { get; set; }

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
        /// 手柄在曲线图上的区域（绘制时按 Fc 重新计算）
        /// </summary>
        [Category("附加属性"), Description("手柄在曲线图上的区域（绘制时按 Fc 重新计算）")]
        public RectangleF Rectangle { get; set; }

        /// <summary>
        /// 斜率 dB/oct
        /// </summary>
        [Category("附加属性"), Description("斜率 dB/oct")]
        public byte Slope { get; set; }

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
        /// 滤波器类型码
        /// </summary>
        [Category("附加属性"), Description("滤波器类型码")]
        public byte Type { get; set; }

        /// <summary>
        /// 是否显示
        /// </summary>
        [Category("附加属性"), Description("是否显示")]
        public bool Visible { get; set; }
        #endregion
    }
}
