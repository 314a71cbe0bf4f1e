using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// Number box: a TextBox showing Value with Places decimals and Unit after it, and optional
    /// up/down buttons on the right. Setting Value in code raises nothing. A user edit (Enter,
    /// leaving the box, the wheel, the arrow keys, the buttons) is clamped to MinValue..MaxValue
    /// and raises ValueChanged when the value changes; the buttons also raise UpDownClick. The
    /// text box's KeyPress, MouseDown, GotFocus and LostFocus are raised as this control's own.
    /// </summary>
    public class UpDownText : PictureBox
    {
        #region Fields
        private const int BtnWidth = 10;
        private TextBox _txt;
        private float _value = 0;
        private float _minValue = 0;
        private float _maxValue = 100;
        private int _places = 0;
        private string _unit = "";
        private float _upDownKeyIncrement = 1;
        private float _leftRightKeyIncrement = 1;
        private float _mouseWheelIncrement = 1;
        private float _buttonIncrement = 1;
        private bool _showUpDown = false;
        private bool _showDownButton = false;
        private bool _drawImage = false;
        private Image _upImage;
        private Image _downImage;
        private Image _upPressImage;
        private Image _downPressImage;
        private Image _textImage;
        // 0 none, 1 up, -1 down: the button held down.
        private int _pressed = 0;
        // True once the user typed into the box since the value was last shown.
        private bool _edited = false;
        #endregion

        #region Initialization
        public UpDownText()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
            this._txt = new TextBox();
            this._txt.BorderStyle = BorderStyle.None;
            this._txt.TextChanged += delegate(object s, EventArgs e) { this._edited = true; };
            this._txt.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            this._txt.MouseWheel += new MouseEventHandler(this.txt_MouseWheel);
            this._txt.KeyPress += delegate(object s, KeyPressEventArgs e) { this.OnKeyPress(e); };
            this._txt.MouseDown += delegate(object s, MouseEventArgs e) { this.OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + this._txt.Left, e.Y + this._txt.Top, e.Delta)); };
            this._txt.GotFocus += delegate(object s, EventArgs e) { this.OnGotFocus(e); };
            this._txt.LostFocus += new EventHandler(this.txt_LostFocus);
            this.Controls.Add(this._txt);
            this.ShowValue();
        }
        #endregion

        #region Properties
        /// <summary>
        /// 当前值（代码赋值不触发 ValueChanged，也不限制范围）
        /// </summary>
        [Category("附加属性"), Description("当前值")]
        public float Value
        {
            get { return this._value; }
            set { this._value = value; this.ShowValue(); }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        [Category("附加属性"), Description("最小值")]
        public float MinValue
        {
            get { return this._minValue; }
            set { this._minValue = value; }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        [Category("附加属性"), Description("最大值")]
        public float MaxValue
        {
            get { return this._maxValue; }
            set { this._maxValue = value; }
        }

        /// <summary>
        /// 显示的小数位
        /// </summary>
        [Category("附加属性"), Description("显示的小数位"), DefaultValue(0)]
        public int Places
        {
            get { return this._places; }
            set { this._places = Math.Max(0, value); this.ShowValue(); }
        }

        /// <summary>
        /// 数值后显示的单位
        /// </summary>
        [Category("附加属性"), Description("数值后显示的单位")]
        public string Unit
        {
            get { return this._unit; }
            set { this._unit = value ?? ""; this.ShowValue(); }
        }

        /// <summary>
        /// 键盘上下键的步进值
        /// </summary>
        [Category("附加属性"), Description("键盘上下键的步进值")]
        public float UpDownKeyIncrement
        {
            get { return this._upDownKeyIncrement; }
            set { this._upDownKeyIncrement = value; }
        }

        /// <summary>
        /// 键盘左右键的步进值
        /// </summary>
        [Category("附加属性"), Description("键盘左右键的步进值")]
        public float LeftRightKeyIncrement
        {
            get { return this._leftRightKeyIncrement; }
            set { this._leftRightKeyIncrement = value; }
        }

        /// <summary>
        /// 鼠标滚轮的步进值
        /// </summary>
        [Category("附加属性"), Description("鼠标滚轮的步进值")]
        public float MouseWheelIncrement
        {
            get { return this._mouseWheelIncrement; }
            set { this._mouseWheelIncrement = value; }
        }

        /// <summary>
        /// 上下按钮的步进值
        /// </summary>
        [Category("附加属性"), Description("上下按钮的步进值")]
        public float ButtonIncrement
        {
            get { return this._buttonIncrement; }
            set { this._buttonIncrement = value; }
        }

        /// <summary>
        /// 是否显示右边的上下按钮
        /// </summary>
        [Category("附加属性"), Description("是否显示上下按钮"), DefaultValue(false)]
        public bool ShowUpDown
        {
            get { return this._showUpDown; }
            set { this._showUpDown = value; this.LayoutBox(); this.Invalidate(); }
        }

        /// <summary>
        /// 下拉按钮设置（只保存设计器的值，本控件不画下拉按钮）
        /// </summary>
        [Category("附加属性"), Description("下拉按钮设置（仅保存）"), DefaultValue(false)]
        public bool ShowDownButton
        {
            get { return this._showDownButton; }
            set { this._showDownButton = value; }
        }

        /// <summary>
        /// 是否以 TextImage 作为背景
        /// </summary>
        [Category("附加属性"), Description("是否以TextImage作为背景"), DefaultValue(false)]
        public bool DrawImage
        {
            get { return this._drawImage; }
            set { this._drawImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 向上按钮图片
        /// </summary>
        [Category("附加属性"), Description("向上按钮图片")]
        public Image UpImage
        {
            get { return this._upImage; }
            set { this._upImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 向下按钮图片
        /// </summary>
        [Category("附加属性"), Description("向下按钮图片")]
        public Image DownImage
        {
            get { return this._downImage; }
            set { this._downImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 向上按钮按下时的图片
        /// </summary>
        [Category("附加属性"), Description("向上按钮按下时的图片")]
        public Image UpPressImage
        {
            get { return this._upPressImage; }
            set { this._upPressImage = value; }
        }

        /// <summary>
        /// 向下按钮按下时的图片
        /// </summary>
        [Category("附加属性"), Description("向下按钮按下时的图片")]
        public Image DownPressImage
        {
            get { return this._downPressImage; }
            set { this._downPressImage = value; }
        }

        /// <summary>
        /// 文本背景图片（DrawImage 为 true 时画出）
        /// </summary>
        [Category("附加属性"), Description("文本背景图片")]
        public Image TextImage
        {
            get { return this._textImage; }
            set { this._textImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 文本框背景色
        /// </summary>
        [Category("附加属性"), Description("文本框背景色")]
        public Color TextBoxBackColor
        {
            get { return this._txt.BackColor; }
            set { this._txt.BackColor = value; }
        }

        /// <summary>
        /// 文本对齐方式
        /// </summary>
        [Category("附加属性"), Description("文本对齐方式")]
        public HorizontalAlignment TextAlign
        {
            get { return this._txt.TextAlign; }
            set { this._txt.TextAlign = value; }
        }

        /// <summary>
        /// 文本框是否只读
        /// </summary>
        [Category("附加属性"), Description("文本框是否只读")]
        public bool ReadOnly
        {
            get { return this._txt.ReadOnly; }
            set { this._txt.ReadOnly = value; }
        }

        /// <summary>
        /// 是否显示文本框边框
        /// </summary>
        [Category("附加属性"), Description("是否显示文本框边框")]
        public bool ShowBorder
        {
            get { return this._txt.BorderStyle != BorderStyle.None; }
            set { this._txt.BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; this.LayoutBox(); }
        }

        /// <summary>
        /// 文本框能否用 Tab 键获得焦点
        /// </summary>
        [Category("附加属性"), Description("文本框能否用Tab键获得焦点")]
        public bool TextTabStop
        {
            get { return this._txt.TabStop; }
            set { this._txt.TabStop = value; }
        }

        /// <summary>
        /// 文本框的文本行
        /// </summary>
        [Category("附加属性"), Description("文本框的文本行")]
        public string[] Lines
        {
            get { return this._txt.Lines; }
            set { this._txt.Lines = value; }
        }
        #endregion

        #region Events
        /// <summary>
        /// 用户修改使值改变时触发
        /// </summary>
        [Category("附加属性"), Description("用户修改使值改变时触发")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// 点击上下按钮时触发
        /// </summary>
        [Category("附加属性"), Description("点击上下按钮时触发")]
        public event EventHandler UpDownClick;
        #endregion

        #region Value
        private void ShowValue()
        {
            this._txt.Text = this._value.ToString("F" + this._places) + this._unit;
            this._edited = false;
        }

        /// <summary>
        /// Takes a user value: clamps it, shows it and raises ValueChanged when it changed.
        /// </summary>
        private void Commit(float v)
        {
            v = Math.Max(this._minValue, Math.Min(this._maxValue, v));
            bool changed = v != this._value;
            this._value = v;
            this.ShowValue();
            if (changed && this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reads the typed text (unit optional, current culture); text that is not a number
        /// brings the old value back. Unedited text is left alone, so leaving the box does not
        /// round Value to the shown decimals.
        /// </summary>
        private void CommitText()
        {
            if (!this._edited) return;
            string s = this._txt.Text;
            if (this._unit.Length > 0) s = s.Replace(this._unit, "");
            float v;
            if (float.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out v))
                this.Commit(v);
            else
                this.ShowValue();
        }
        #endregion

        #region Handlers
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    this.CommitText();
                    e.SuppressKeyPress = true;
                    return;
                case Keys.Up:
                    this.Commit(this._value + this._upDownKeyIncrement);
                    break;
                case Keys.Down:
                    this.Commit(this._value - this._upDownKeyIncrement);
                    break;
                case Keys.Right:
                    this.Commit(this._value + this._leftRightKeyIncrement);
                    break;
                case Keys.Left:
                    this.Commit(this._value - this._leftRightKeyIncrement);
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        private void txt_MouseWheel(object sender, MouseEventArgs e)
        {
            // Handled keeps the wheel from also reaching the parent, which would step twice.
            HandledMouseEventArgs he = e as HandledMouseEventArgs;
            if (he != null) he.Handled = true;
            this.Commit(this._value + (e.Delta > 0 ? this._mouseWheelIncrement : -this._mouseWheelIncrement));
        }

        private void txt_LostFocus(object sender, EventArgs e)
        {
            this.CommitText();
            this.OnLostFocus(e);
        }
        #endregion

        #region Override
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            this.txt_MouseWheel(this, e);
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// A press on the button column steps by ButtonIncrement: the upper half up, the lower
        /// half down.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this._showUpDown && e.Button == MouseButtons.Left && e.X >= this.Width - BtnWidth)
            {
                this._pressed = e.Y < this.Height / 2 ? 1 : -1;
                this.Invalidate();
                this.Commit(this._value + this._pressed * this._buttonIncrement);
                if (this.UpDownClick != null)
                {
                    this.UpDownClick(this, EventArgs.Empty);
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this._pressed = 0;
            this.Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.LayoutBox();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this._txt.Font = this.Font;
            this.LayoutBox();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            this._txt.ForeColor = this.ForeColor;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            if (this._drawImage && this._textImage != null)
            {
                g.DrawImage(this._textImage, this.ClientRectangle);
            }
            if (!this._showUpDown) return;
            Rectangle up = new Rectangle(this.Width - BtnWidth, 0, BtnWidth, this.Height / 2);
            Rectangle down = new Rectangle(up.X, up.Bottom, BtnWidth, this.Height - up.Height);
            Image ui = this._pressed == 1 && this._upPressImage != null ? this._upPressImage : this._upImage;
            Image di = this._pressed == -1 && this._downPressImage != null ? this._downPressImage : this._downImage;
            if (ui != null) g.DrawImage(ui, up);
            else ControlPaint.DrawScrollButton(g, up, ScrollButton.Up, this._pressed == 1 ? ButtonState.Pushed : ButtonState.Normal);
            if (di != null) g.DrawImage(di, down);
            else ControlPaint.DrawScrollButton(g, down, ScrollButton.Down, this._pressed == -1 ? ButtonState.Pushed : ButtonState.Normal);
        }
        #endregion

        /// <summary>
        /// The text box fills the width left of the buttons and sits in the vertical middle.
        /// </summary>
        private void LayoutBox()
        {
            int w = this.Width - (this._showUpDown ? BtnWidth : 0);
            this._txt.SetBounds(0, Math.Max(0, (this.Height - this._txt.Height) / 2), Math.Max(0, w), this._txt.Height);
        }
    }
}
