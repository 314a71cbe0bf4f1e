using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// One input row of the input pop-up (Frm001a): a check box and MText. Name is the input key
    /// ("In0"), MKey the mixer key ("In0-Out3"). A left click toggles Selected and then raises
    /// Click; Acted highlights the row whose phase is being edited.
    /// </summary>
    public class MixItem : PictureBox
    {
        #region Fields
        private string _output = "";
        private string _mKey = "";
        private string _mText = "";
        private bool _selected = false;
        private bool _acted = false;
        private byte _phase = 0;
        #endregion

        #region Initialization
        public MixItem()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            // Fits the pop-up's 95 px wide flow panel, one row under the other.
            this.Size = new Size(95, 21);
            this.Margin = Padding.Empty;
        }
        #endregion

        #region Properties
        /// <summary>
        /// 输出通道
        /// </summary>
        [Category("附加属性"), Description("输出通道")]
        public string Output
        {
            get { return this._output; }
            set { this._output = value; }
        }

        /// <summary>
        /// 混音键（输入-输出）
        /// </summary>
        [Category("附加属性"), Description("混音键（输入-输出）")]
        public string MKey
        {
            get { return this._mKey; }
            set { this._mKey = value; }
        }

        /// <summary>
        /// 显示的输入名称
        /// </summary>
        [Category("附加属性"), Description("显示的输入名称")]
        public string MText
        {
            get { return this._mText; }
            set { this._mText = value; this.Invalidate(); }
        }

        /// <summary>
        /// 是否选中（该输入接入输出）
        /// </summary>
        [Category("附加属性"), Description("是否选中"), DefaultValue(false)]
        public bool Selected
        {
            get { return this._selected; }
            set { this._selected = value; this.Invalidate(); }
        }

        /// <summary>
        /// 是否当前编辑的行（高亮）
        /// </summary>
        [Category("附加属性"), Description("是否当前编辑的行"), DefaultValue(false)]
        public bool Acted
        {
            get { return this._acted; }
            set { this._acted = value; this.Invalidate(); }
        }

        /// <summary>
        /// 相位（0 正相，1 反相）
        /// </summary>
        [Category("附加属性"), Description("相位：0正相，1反相")]
        public byte Phase
        {
            get { return this._phase; }
            set { this._phase = value; }
        }
        #endregion

        #region Override
        protected override void OnClick(EventArgs e)
        {
            MouseEventArgs me = e as MouseEventArgs;
            if (me != null && me.Button != MouseButtons.Left) return;
            this.Selected = !this._selected;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            Color blue = Color.FromArgb(0, 162, 233);
            base.OnPaint(pe);
            if (this._acted)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(220, 240, 252)))
                {
                    g.FillRectangle(brush, this.ClientRectangle);
                }
            }
            ControlPaint.DrawCheckBox(g, new Rectangle(3, (this.Height - 13) / 2, 13, 13), this._selected ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
            TextRenderer.DrawText(g, this._mText, this.Font, new Rectangle(20, 0, this.Width - 20, this.Height), this._acted ? blue : this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
        #endregion
    }
}
