using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// Toggle image button. A left click while IsEnabled first toggles Selected and then raises
    /// Click, so Click handlers read the new state. While IsEnabled (or Enabled) is false it shows
    /// DisEnableImage, or a grey copy of NormalImage when none is set, and raises no Click. The
    /// image of the current state is drawn stretched to the control, the text over it.
    /// </summary>
    public class SelectButton : PictureBox
    {
        #region Fields
        private Image _normalImage;
        private Image _normalHoverImage;
        private Image _selectedImage;
        private Image _selectHoverImage;
        private Image _disEnableImage;
        private bool _selected = false;
        private bool _isEnabled = true;
        private bool _hover = false;
        private Color _fontColor = Color.Black;
        private int _offsetX = 0;
        private int _offsetY = 0;
        private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;
        private string _toolTipText;
        private ToolTip _toolTip;
        private DialogResult _dialogResult = DialogResult.None;
        #endregion

        #region Initialization
        public SelectButton()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
        }
        #endregion

        #region Properties
        /// <summary>
        /// 正常图片
        /// </summary>
        [Category("附加属性"), Description("正常图片")]
        public Image NormalImage
        {
            get { return this._normalImage; }
            set { this._normalImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 未选中时鼠标经过的图片
        /// </summary>
        [Category("附加属性"), Description("未选中时鼠标经过的图片")]
        public Image NormalHoverImage
        {
            get { return this._normalHoverImage; }
            set { this._normalHoverImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 选中图片
        /// </summary>
        [Category("附加属性"), Description("选中图片")]
        public Image SelectedImage
        {
            get { return this._selectedImage; }
            set { this._selectedImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 选中时鼠标经过的图片
        /// </summary>
        [Category("附加属性"), Description("选中时鼠标经过的图片")]
        public Image SelectHoverImage
        {
            get { return this._selectHoverImage; }
            set { this._selectHoverImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 不可用时的图片
        /// </summary>
        [Category("附加属性"), Description("不可用时的图片")]
        public Image DisEnableImage
        {
            get { return this._disEnableImage; }
            set { this._disEnableImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        [Category("附加属性"), Description("是否选中"), DefaultValue(false)]
        public bool Selected
        {
            get { return this._selected; }
            set { this._selected = value; this.Invalidate(); }
        }

        /// <summary>
        /// 是否可用（不可用时不响应单击）
        /// </summary>
        [Category("附加属性"), Description("是否可用"), DefaultValue(true)]
        public bool IsEnabled
        {
            get { return this._isEnabled; }
            set { this._isEnabled = value; this.Invalidate(); }
        }

        /// <summary>
        /// 文字颜色
        /// </summary>
        [Category("附加属性"), Description("文字颜色")]
        public Color FontColor
        {
            get { return this._fontColor; }
            set { this._fontColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 文字水平偏移
        /// </summary>
        [Category("附加属性"), Description("文字水平偏移"), DefaultValue(0)]
        public int OffsetX
        {
            get { return this._offsetX; }
            set { this._offsetX = value; this.Invalidate(); }
        }

        /// <summary>
        /// 文字垂直偏移
        /// </summary>
        [Category("附加属性"), Description("文字垂直偏移"), DefaultValue(0)]
        public int OffsetY
        {
            get { return this._offsetY; }
            set { this._offsetY = value; this.Invalidate(); }
        }

        /// <summary>
        /// 文字对齐方式
        /// </summary>
        [Category("附加属性"), Description("文字对齐方式"), DefaultValue(ContentAlignment.MiddleCenter)]
        public ContentAlignment TextAlign
        {
            get { return this._textAlign; }
            set { this._textAlign = value; this.Invalidate(); }
        }

        /// <summary>
        /// 显示在图片上的文字（PictureBox 隐藏了 Text，这里重新公开）
        /// </summary>
        [Category("附加属性"), Description("文字"), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; this.Invalidate(); }
        }

        /// <summary>
        /// 提示文字
        /// </summary>
        [Category("附加属性"), Description("提示文字")]
        public string ToolTipText
        {
            get { return this._toolTipText; }
            set
            {
                this._toolTipText = value;
                // The ToolTip is created only for buttons that get a text.
                if (this._toolTip == null && !string.IsNullOrEmpty(value))
                {
                    this._toolTip = new ToolTip();
                }
                if (this._toolTip != null)
                {
                    this._toolTip.SetToolTip(this, value);
                }
            }
        }

        /// <summary>
        /// 单击时赋给所在窗体的 DialogResult
        /// </summary>
        [Category("附加属性"), Description("单击时赋给所在窗体的DialogResult"), DefaultValue(DialogResult.None)]
        public DialogResult DialogResult
        {
            get { return this._dialogResult; }
            set { this._dialogResult = value; }
        }
        #endregion

        #region Override
        protected override void OnMouseEnter(EventArgs e)
        {
            this._hover = true;
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this._hover = false;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Only a left click of an enabled button counts: it toggles Selected, raises Click and
        /// then passes DialogResult to the form.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            MouseEventArgs me = e as MouseEventArgs;
            if (!this._isEnabled || (me != null && me.Button != MouseButtons.Left))
                return;
            this.Selected = !this._selected;
            base.OnClick(e);
            Form form = this.FindForm();
            if (this._dialogResult != DialogResult.None && form != null)
            {
                form.DialogResult = this._dialogResult;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            Rectangle r = this.ClientRectangle;
            bool enabled = this._isEnabled && this.Enabled;
            if (!enabled)
            {
                if (this._disEnableImage != null)
                {
                    g.DrawImage(this._disEnableImage, r);
                }
                else if (this._normalImage != null)
                {
                    // No disabled image: the normal image is drawn in grey.
                    using (ImageAttributes ia = new ImageAttributes())
                    {
                        float[][] m = {
                            new float[] { .3f, .3f, .3f, 0, 0 },
                            new float[] { .59f, .59f, .59f, 0, 0 },
                            new float[] { .11f, .11f, .11f, 0, 0 },
                            new float[] { 0, 0, 0, 1, 0 },
                            new float[] { 0, 0, 0, 0, 1 } };
                        ia.SetColorMatrix(new ColorMatrix(m));
                        g.DrawImage(this._normalImage, r, 0, 0, this._normalImage.Width, this._normalImage.Height, GraphicsUnit.Pixel, ia);
                    }
                }
            }
            else
            {
                // A missing hover image falls back to the image of the same selection state.
                Image img = this._selected ? this._selectedImage : this._normalImage;
                Image hover = this._selected ? this._selectHoverImage : this._normalHoverImage;
                if (this._hover && hover != null) img = hover;
                if (img != null) g.DrawImage(img, r);
            }
            if (string.IsNullOrEmpty(this.Text)) return;
            int a = (int)this._textAlign;
            using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
            using (SolidBrush brush = new SolidBrush(enabled ? this._fontColor : Color.Gray))
            {
                // ContentAlignment bits: 0x111 left, 0x222 centre, 0x444 right; 0x007 top,
                // 0x070 middle, 0x700 bottom.
                sf.Alignment = (a & 0x444) != 0 ? StringAlignment.Far : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near;
                sf.LineAlignment = (a & 0x700) != 0 ? StringAlignment.Far : (a & 0x070) != 0 ? StringAlignment.Center : StringAlignment.Near;
                r.Offset(this._offsetX, this._offsetY);
                g.DrawString(this.Text, this.Font, brush, r, sf);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this._toolTip != null)
            {
                this._toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
