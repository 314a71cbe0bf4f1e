/*
 * Paints a button itself in one of two styles chosen by DrawImage: stacked resource bitmaps for
 * the normal, hover and pressed looks, or a path filled with a vertical gradient and outlined
 * twice. Mouse overrides move an internal ControlState between Normal, Hover and Pressed. Its
 * setter invalidates only on a real change, and OnPaint reads that state to pick colors or overlay
 * bitmaps. WndProc suppresses background erasing, and OnPaint clears the surface itself.
 * GetTextFormatFlags turns TextAlign and right-to-left into TextRenderer flags for the caption.
 * SetRegion clips the control to the painted outline when it is called.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.ComponentModel;


namespace AppControl
{
    #region MyLightButton
    public class MyLightButton : Button
    {
        #region Fields
        private Color _baseColor = Color.FromArgb(51, 161, 224);
        private Boolean _ellipse = true;
        /// <summary>
        /// Used as the alpha for the normal, hover and pressed fills in gradient mode. Values
        /// outside 0–255 make Color.FromArgb throw during painting.
        /// </summary>
        private int _opacity = 200;
        private bool _drawimage = false;


        private Color _HoverColor = Color.Gold;
        private Color _NormalColor = Color.Red;
        private Color _PressedColor = Color.Cyan;

        private Color _focusColor = Color.Gold;
        /// <summary>
        /// In gradient mode, each of these has its own alpha replaced by Opacity, except when the
        /// button is enabled and pressed.
        /// </summary>
        private Color _hoverColor = Color.FromArgb(200, 50, 162, 228);
        private Color _normalColor = Color.FromArgb(200, 193, 227, 247);
        private Color _pressedColor = Color.FromArgb(200, 255, 128, 0);

        private Color _beginColor = Color.FromArgb(120, 120, 120);
        private Color _borderColor = Color.FromArgb(109, 109, 109);

        private Color _borderFocusColor = Color.SpringGreen;
        private Color _borderHoverColor = Color.FromArgb(70, 146, 207);
        private Color _borderNormalColor = Color.FromArgb(103, 165, 216);
        private Color _borderPressedColor = Color.SpringGreen;

        private Color _endColor = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// Serves both as the end color of the fill gradient and as the pen color for the inner
        /// outline.
        /// </summary>
        private Color _innerBorderColor = Color.FromArgb(200, 250, 250, 250);
        #endregion Fields

        #region Initialization
        public MyLightButton()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            
            this.UpdateStyles();
        }

        #endregion Initialization

        #region Properties

        /// <summary>
        /// Hidden from the property grid; OnPaint still clears the surface with this color before
        /// drawing.
        /// </summary>
        [Browsable(false)]
        public new Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        [Browsable(false)]
        public new Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set { base.BackgroundImage = value; }
        }

        /// <summary>
        /// 被选中颜色
        /// </summary>
        [Category("附加属性"), Description("被选中颜色"), DefaultValue(typeof(Color))]
        public virtual Color FocusColor
        {
            // This setter, like those for HoverColor, PressedColor and the focus, hover and
            // pressed border colors, stores the value without invalidating. The change shows at
            // the next repaint caused by something else, such as a state change.
            set { this._focusColor = value; }
            get { return this._focusColor; }
        }

        /// <summary>
        /// 鼠标在控件上静止颜色
        /// </summary>
        [Category("附加属性"), Description("鼠标在控件上静止颜色"), DefaultValue(typeof(Color))]
        public virtual Color HoverColor
        {
            set { this._hoverColor = value; }
            get { return this._hoverColor; }
        }

        /// <summary>
        /// 正常颜色
        /// </summary>
        [Category("附加属性"), Description("正常颜色"), DefaultValue(typeof(Color))]
        public virtual Color NormalColor
        {
            set { this._normalColor = value; this.Invalidate(); }
            get { return this._normalColor; }
        }

        /// <summary>
        /// 点击颜色
        /// </summary>
        [Category("附加属性"), Description("点击颜色"), DefaultValue(typeof(Color))]
        public virtual Color PressedColor
        {
            set { this._pressedColor = value; }
            get { return this._pressedColor; }
        }

        /// <summary>
        /// 初始颜色
        /// </summary>
        [Category("附加属性"), Description("初始颜色"), DefaultValue(typeof(Color))]
        public virtual Color BeginColor
        {
            set { this._beginColor = value; this.Invalidate(); }
            get { return this._beginColor; }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        [Category("附加属性"), Description("边框颜色"), DefaultValue(typeof(Color))]
        public virtual Color BorderColor
        {
            set { this._borderColor = value; this.Invalidate(); }
            get { return this._borderColor; }
        }

        /// <summary>
        /// 选中边框颜色
        /// </summary>
        [Category("附加属性"), Description("选中边框颜色"), DefaultValue(typeof(Color))]
        public virtual Color BorderFocusColor
        {
            set { this._borderFocusColor = value; }
            get { return this._borderFocusColor; }
        }

        /// <summary>
        /// 鼠标在控件上静止边框颜色
        /// </summary>
        [Category("附加属性"), Description("鼠标在控件上静止边框颜色"), DefaultValue(typeof(Color))]
        public virtual Color BorderHoverColor
        {
            set { this._borderHoverColor = value; }
            get { return this._borderHoverColor; }
        }

        /// <summary>
        /// 正常边框颜色
        /// </summary>
        [Category("附加属性"), Description("正常边框颜色"), DefaultValue(typeof(Color))]
        public virtual Color BorderNormalColor
        {
            set { this._borderNormalColor = value; this.Invalidate(); }
            get { return this._borderNormalColor; }
        }

        /// <summary>
        /// 点击边框颜色
        /// </summary>
        [Category("附加属性"), Description("点击边框颜色"), DefaultValue(typeof(Color))]
        public virtual Color BorderPressedColor
        {
            set { this._borderPressedColor = value; }
            get { return this._borderPressedColor; }
        }

        public virtual Color EndColor
        {
            set { this._endColor = value; this.Invalidate(); }
            get { return this._endColor; }
        }

        public virtual Color InnerBorderColor
        {
            set { this._innerBorderColor = value; this.Invalidate(); }
            get { return this._innerBorderColor; }
        }

        /// <summary>
        /// 外形是否显示为椭圆
        /// </summary>
        [Category("附加属性"), Description("外形是否显示为椭圆"), DefaultValue(true)]
        public Boolean Ellipse
        {
            set { this._ellipse = value; this.Invalidate(); }
            get { return this._ellipse; }
        }

        /// <summary>
        /// 不透明度度
        /// </summary>
        [Category("附加属性"), Description("不透明度度"), DefaultValue(200)]
        public Int32 Opacity
        {
            set { this._opacity = value; this.Invalidate(); }
            get { return this._opacity; }
        }

        /// <summary>
        /// 按钮状态
        /// </summary>
        [Category("附加属性"), Description("按钮状态")]
        internal ControlState ControlState
        {
            get { return _controlState; }
            // Invalidates only on an actual change, so repeated mouse events reporting the same
            // state trigger no extra repaint.
            set
            {
                if (_controlState != value)
                {
                    _controlState = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 否以图片显示UI
        /// </summary>
        [Category("附加属性"), Description("否以图片显示UI"), DefaultValue(false)]
        public bool DrawImage
        {
            set { this._drawimage = value; this.Invalidate(); }
            get { return this._drawimage; }
        }

        #endregion Properties

        #region Paint

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Only a single left-button press sets Pressed; e.Clicks == 1 excludes the second
            // press of a double click.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                this.ControlState = ControlState.Pressed;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            this.ControlState = ControlState.Hover;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            this.ControlState = ControlState.Normal;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // On release the state returns to Hover if the pointer is still over the button, or to
            // Normal otherwise.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                if (this.ClientRectangle.Contains(e.Location))
                {
                    this.ControlState = ControlState.Hover;
                }
                else
                {
                    this.ControlState = ControlState.Normal;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Paints the background and then clears to BackColor, so no stale pixels remain even
            // though WndProc skips the system erase.
            this.OnPaintBackground(e);
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            bool enter = false;
            bool press = false;
            // enter and press stay false while the button is disabled, so neither the overlay
            // bitmaps nor the pressed override below applies then.
            if (this.Enabled == true)
            {
                switch (this.ControlState)
                {
                    
                    case ControlState.Hover:
                        enter = true;
                        break;
                    case ControlState.Pressed:
                        press = true;
                        break;
                }
            }
            if (_drawimage)
            {
                // The resource bitmaps are loaded and cloned again on every paint. Each loaded
                // bitmap is disposed once drawn; the clones are kept in fields and disposed when
                // the next paint replaces them.
                Bitmap bitmap = global::AppControl.Properties.Resources.circle_normal;
                if (this._normal != null) this._normal.Dispose();
                _normal = bitmap.Clone(new Rectangle(0, 0, bitmap.Width, bitmap.Height),System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                // Each bitmap is drawn at its own size from the top-left corner, not scaled to the
                // control. The hover and pressed images are painted over the normal one.
                g.DrawImage(this._normal, 0, 0, bitmap.Width, bitmap.Height);
                if (enter)
                {
                    Bitmap bitmap2 = global::AppControl.Properties.Resources.circle_move;
                    if (this._hover != null) this._hover.Dispose();
                    this._hover = bitmap2.Clone(new Rectangle(0, 0, bitmap2.Width, bitmap2.Height), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    g.DrawImage(this._hover, 0, 0, bitmap2.Width, bitmap2.Height);
                    bitmap2.Dispose();
                }
                if (press)
                {
                    Bitmap bitmap3 = global::AppControl.Properties.Resources.circle_down;
                    if (this._pressed != null) this._pressed.Dispose();
                    this._pressed = bitmap3.Clone(new Rectangle(0, 0, bitmap3.Width, bitmap3.Height), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    g.DrawImage(this._pressed, 0, 0, bitmap3.Width, bitmap3.Height);
                    bitmap3.Dispose();

                }

                // The caption is laid out in the normal bitmap's bounds rather than the control's;
                // those bounds are taken before that bitmap is disposed.
                Rectangle r0 = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                bitmap.Dispose();
                Color textRectangleColor = this.Enabled ? this.ForeColor : SystemColors.GrayText;
                TextRenderer.DrawText(g, this.Text, this.Font, r0, textRectangleColor, GetTextFormatFlags(this.TextAlign, this.RightToLeft == RightToLeft.Yes));


            }
            else
            {
            // Gradient mode: the fill starts as NormalColor with Opacity as its alpha and is
            // switched by ControlState. Unlike the image branch, this switch reads the state even
            // when the button is disabled.
            Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
            SmoothingModeGraphics smooth = new SmoothingModeGraphics(g);
            Color normalColor = Color.FromArgb(this._opacity, this._normalColor);
            Color borderColor = this._borderNormalColor;
            float angle = 90F;
            switch (ControlState)
            {
                
                case ControlState.Hover:
                    normalColor = Color.FromArgb(this._opacity, this._hoverColor);
                    borderColor = this._borderHoverColor;
                    break;
                case ControlState.Pressed:
                    normalColor = Color.FromArgb(this._opacity, this._pressedColor);
                    borderColor = this._borderPressedColor;
                    break;
            }
            // When the button is enabled and pressed, the fill takes PressedColor with its own
            // alpha, replacing the Opacity-based color from the switch. With the defaults both
            // alphas are 200, so the difference shows only after Opacity or PressedColor's alpha
            // is changed.
            if (press)
            {
                normalColor = this._pressedColor;
                borderColor = this._borderPressedColor;


            }
            using (GraphicsPath path = DrawHelper.CreatePath(r, 4, this._ellipse))
            {
                // An angle of 90 runs the gradient top to bottom. Blend factors give the share of
                // the end color at each position. The top and bottom edges get 1, pure inner
                // border color; one-fifth and four-fifths get 0.7; the middle gets 0, pure fill
                // color. The result is a fill-colored band across the center that fades to the
                // lighter edge color.
                using (LinearGradientBrush brush = new LinearGradientBrush(r, normalColor, _innerBorderColor, angle))
                {
                    Blend cb = new Blend();
                    cb.Positions = new[] { 0, 1 / 5f, 1 / 2f, 4 / 5f, 1f };
                    cb.Factors = new[] { 1, .7f, 0f, 0.7f, 1f };
                    brush.Blend = cb;

                    
                    
                    g.FillPath(brush, path);
                }
                using (Pen pen = new Pen(borderColor))
                {
                    g.DrawPath(pen, path);
                }
            }
            // Shrinking by one pixel per side puts the inner outline just inside the outer border;
            // the same rectangle then bounds the caption.
            r.Inflate(-1, -1);
            using (GraphicsPath path = DrawHelper.CreatePath(r, 4, _ellipse))
            {
                using (Pen pen = new Pen(this._innerBorderColor))
                {
                    g.DrawPath(pen, path);
                }
            }
            // Disabled buttons draw their text in the system gray text color instead of ForeColor.
            Color textRectangleColor = this.Enabled ? this.ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(g, this.Text, this.Font, r, textRectangleColor, GetTextFormatFlags(this.TextAlign, this.RightToLeft == RightToLeft.Yes));

            }
            
        }

        #endregion Paint

        /// <summary>
        /// Builds a Region from the same path used for painting, so drawing and hit-testing are
        /// clipped to that outline. It uses the current size and Ellipse value, so it must be
        /// called again after either changes. The previous region is disposed only after the new
        /// one is assigned.
        /// </summary>
        public void SetRegion()
        {
            Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
            GraphicsPath pth = DrawHelper.CreatePath(r, 4, this._ellipse);
            Region old = this.Region;
            this.Region = new Region(pth);
            pth.Dispose();
            if (old != null) old.Dispose();
        }

        /// <summary>
        /// Clones of the resource bitmaps from the last image-mode paint; each is disposed and
        /// replaced the next time that image is drawn.
        /// </summary>
        private Image _hover;
        private Image _normal;
        private Image _pressed;


        private ControlState _controlState;

        #region WndProc
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Returning without calling the base stops Windows from erasing to the background
                // brush before OnPaint, which clears and redraws the whole surface anyway.
                case 0x0014:            //WM_ERASEBKGND                
                    return;
            }


            base.WndProc(ref m);

        }
        #endregion
        /// <summary>
        /// Starts from single-line text with word breaking, then adds alignment bits. For
        /// right-to-left, Right is set before the switch, so the left alignments also come out
        /// right-aligned. For example, MiddleLeft yields SingleLine | WordBreak | Right |
        /// RightToLeft | VerticalCenter. Any alignment not listed returns the base flags.
        /// </summary>
        internal static TextFormatFlags GetTextFormatFlags(ContentAlignment alignment, bool rightToleft)
        {
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.WordBreak;
            if (rightToleft)
            {
                flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            }

            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                    return flags;
                case ContentAlignment.TopCenter:
                    return flags | TextFormatFlags.HorizontalCenter;
                case ContentAlignment.TopRight:
                    return flags | TextFormatFlags.Right;
                case ContentAlignment.MiddleLeft:
                    return flags | TextFormatFlags.VerticalCenter;
                case ContentAlignment.MiddleCenter:
                    return flags | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                case ContentAlignment.MiddleRight:
                    return flags | TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                case ContentAlignment.BottomLeft:
                    return flags | TextFormatFlags.Bottom;
                case ContentAlignment.BottomCenter:
                    return flags | TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom;
                case ContentAlignment.BottomRight:
                    return flags | TextFormatFlags.Right | TextFormatFlags.Bottom;
            }
            return flags;
        }

    }
    #endregion MyLightButton
}
