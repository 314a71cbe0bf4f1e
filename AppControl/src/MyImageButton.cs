/*
 * Shows a PictureBox image chosen from the button's own enabled flag and mouse state, draws Text
 * over it, and acts as a clickable button. Mouse overrides move a private ControlState through
 * SetState, which calls ShowStateImage to swap the Image property. The image setters and IsEnabled
 * call ShowStateImage too, so the shown picture follows any change at once. The PictureBox paints
 * the image first and the text is drawn on top. Click is dropped while IsEnabled is false; when
 * DialogResult is set, the owning form receives that result first.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace AppControl
{
    #region MyImageButton
    /// <summary>
    /// 图片按钮：按状态（正常、悬停、按下、不可用）显示对应图片，并在图片上画文字
    /// </summary>
    public class MyImageButton : PictureBox
    {
        #region Fields
        private Image _normalImage;
        private Image _hoverImage;
        private Image _downImage;
        private Image _disEnableImage;
        /// <summary>
        /// Text colour used by OnPaint; the inherited ForeColor is not used for the text.
        /// </summary>
        private Color _fontColor = SystemColors.ControlText;
        /// <summary>
        /// Separate from Control.Enabled. With false the control still receives mouse events, but
        /// SetState ignores them and OnClick drops the click.
        /// </summary>
        private bool _isEnabled = true;
        private DialogResult _dialogResult = DialogResult.None;
        private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;
        private string _toolTipText;
        /// <summary>
        /// Created on the first non-empty ToolTipText and disposed in Dispose.
        /// </summary>
        private ToolTip _toolTip;
        /// <summary>
        /// Only Normal, Hover and Pressed are set here; the disabled look comes from _isEnabled,
        /// not from this field.
        /// </summary>
        private ControlState _controlState = ControlState.Normal;
        #endregion Fields

        #region Initialization
        public MyImageButton()
        {
            // With double buffering the image and the text over it are painted off screen and
            // shown together.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.UpdateStyles();
        }
        #endregion Initialization

        #region Properties
        /// <summary>
        /// 正常图片
        /// </summary>
        [Category("附加属性"), Description("正常图片")]
        public Image NormalImage
        {
            get { return this._normalImage; }
            set { this._normalImage = value; this.ShowStateImage(); }
        }

        /// <summary>
        /// 鼠标悬停图片
        /// </summary>
        [Category("附加属性"), Description("鼠标悬停图片")]
        public Image HoverImage
        {
            get { return this._hoverImage; }
            set { this._hoverImage = value; this.ShowStateImage(); }
        }

        /// <summary>
        /// 鼠标按下图片
        /// </summary>
        [Category("附加属性"), Description("鼠标按下图片")]
        public Image DownImage
        {
            get { return this._downImage; }
            set { this._downImage = value; this.ShowStateImage(); }
        }

        /// <summary>
        /// 不可用时的图片
        /// </summary>
        [Category("附加属性"), Description("不可用时的图片")]
        public Image DisEnableImage
        {
            get { return this._disEnableImage; }
            set { this._disEnableImage = value; this.ShowStateImage(); }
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
        /// 是否可用：不可用时显示 DisEnableImage 且不引发 Click
        /// </summary>
        [Category("附加属性"), Description("是否可用"), DefaultValue(true)]
        public bool IsEnabled
        {
            get { return this._isEnabled; }
            // The state is reset because SetState ignores the mouse while disabled, so a Pressed
            // or Hover state would otherwise stay frozen and show again on re-enabling.
            set { this._isEnabled = value; this._controlState = ControlState.Normal; this.ShowStateImage(); }
        }

        /// <summary>
        /// 点击时赋给父窗体的 DialogResult
        /// </summary>
        [Category("附加属性"), Description("点击时赋给父窗体的DialogResult"), DefaultValue(DialogResult.None)]
        public DialogResult DialogResult
        {
            get { return this._dialogResult; }
            set { this._dialogResult = value; }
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
        /// 提示文字
        /// </summary>
        [Category("附加属性"), Description("提示文字"), DefaultValue(null)]
        public string ToolTipText
        {
            get { return this._toolTipText; }
            set
            {
                this._toolTipText = value;
                // A ToolTip is made only for non-empty text, so null or empty before that creates
                // nothing. Once it exists, every later value, empty included, is passed to
                // SetToolTip.
                if (this._toolTip == null && !string.IsNullOrEmpty(value))
                    this._toolTip = new ToolTip();
                if (this._toolTip != null)
                    this._toolTip.SetToolTip(this, value);
            }
        }

        /// <summary>
        /// 按钮上显示的文字
        /// </summary>
        [Category("附加属性"), Description("文字"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            // Invalidate makes OnPaint redraw the text over the current image.
            set { base.Text = value; this.Invalidate(); }
        }
        #endregion Properties

        #region Override
        /// <summary>
        /// 显示当前状态的图片；该状态没有图片时显示 NormalImage
        /// </summary>
        private void ShowStateImage()
        {
            Image img = null;
            // Priority is disabled, then pressed, then hover. Example: Hover with no HoverImage
            // leaves img null, so NormalImage is shown.
            if (!this._isEnabled)
                img = this._disEnableImage;
            else if (this._controlState == ControlState.Pressed)
                img = this._downImage;
            else if (this._controlState == ControlState.Hover)
                img = this._hoverImage;
            this.Image = img ?? this._normalImage;
        }

        private void SetState(ControlState state)
        {
            // Mouse changes are ignored while disabled, and an unchanged state does not reassign
            // Image.
            if (this._isEnabled && this._controlState != state)
            {
                this._controlState = state;
                this.ShowStateImage();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.SetState(ControlState.Hover);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.SetState(ControlState.Normal);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button gives the pressed picture; other buttons keep the current
            // state.
            if (e.Button == MouseButtons.Left)
                this.SetState(ControlState.Pressed);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing after dragging off the button returns it to Normal; releasing inside
            // returns it to Hover.
            this.SetState(this.ClientRectangle.Contains(e.Location) ? ControlState.Hover : ControlState.Normal);
        }

        /// <summary>
        /// No Click while IsEnabled is false. Otherwise the parent form takes DialogResult (when
        /// not None) before the Click handlers run, as with a Button.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (!this._isEnabled)
                return;
            // FindForm returns null when the button is not on a form; then only the Click handlers
            // run.
            Form form = this.FindForm();
            if (this._dialogResult != DialogResult.None && form != null)
                form.DialogResult = this._dialogResult;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The base PictureBox paints Image first, so the text lands on top of it. Empty Text
            // draws nothing.
            base.OnPaint(pe);
            if (!string.IsNullOrEmpty(this.Text))
            {
                TextRenderer.DrawText(pe.Graphics, this.Text, this.Font, this.ClientRectangle, this._fontColor,
                    MyLightButton.GetTextFormatFlags(this._textAlign, this.RightToLeft == RightToLeft.Yes));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the lazily created ToolTip is disposed here; images set through the properties
            // are left to their owner.
            if (disposing && this._toolTip != null)
                this._toolTip.Dispose();
            base.Dispose(disposing);
        }
        #endregion Override
    }
    #endregion MyImageButton
}
