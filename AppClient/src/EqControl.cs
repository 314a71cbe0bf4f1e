using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppControl;

namespace AppClient
{
    /// <summary>
    /// One PEQ band strip: value text on top, vertical slider, bypass toggle at the bottom.
    /// ValueType picks what the slider and the text edit: Gain in hundredths of a dB over
    /// MinValue..MaxValue, Fc over 20..20000 Hz and Q over 0.2..20, both on a log scale
    /// (slider position = log10(value) * 10000). Setting a property in code raises nothing; a
    /// user edit (slider, wheel, text, bypass toggle) raises ValueChanged when it changes the band.
    /// </summary>
    public class EqControl : PictureBox
    {
        #region Fields
        private const float FcMin = 20, FcMax = 20000, QMin = 0.2f, QMax = 20;
        private const double LogScale = 10000;
        private MyNewTrackBar tBar;
        private UpDownText upDowTxt;
        private SelectButton btn_Bypass;
        private float _gain = 0;
        private uint _fc = 1000;
        private float _q = 1;
        private byte _bypass = 0;
        private ChangeType _valueType = ChangeType.Gain;
        private bool _activity = false;
        private bool _peq = true;
        private float _defaultValue = 0;
        private string _indexText = "";
        private float _maxValue = 15;
        private float _minValue = -15;
        private float _mouseWheelIncrement = 0.2f;
        private float _leftRightKeyIncrement = 0.02f;
        private float _upDownKeyIncrement = 0.1f;
        // The range of the current ValueType.
        private float _lo, _hi;
        #endregion

        /// <summary>
        /// 滑块与文本框调节的参数
        /// </summary>
        public enum ChangeType { Gain, Fc, Q }

        #region Initialization
        public EqControl()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.tBar = new MyNewTrackBar();
            this.tBar.Orientation = Orientation.Vertical;
            this.tBar.BackColor = Color.Transparent;
            this.tBar.DoubleClickDefault = false;
            this.tBar.TabStop = false;
            this.upDowTxt = new UpDownText();
            this.upDowTxt.BackColor = Color.Transparent;
            this.upDowTxt.TextAlign = HorizontalAlignment.Center;
            this.upDowTxt.TextBoxBackColor = Color.FromArgb(51, 44, 43);
            this.upDowTxt.ForeColor = Color.White;
            this.btn_Bypass = new SelectButton();
            this.btn_Bypass.Text = "BP";
            this.btn_Bypass.Font = new Font("Arial", 7F);
            this.btn_Bypass.FontColor = Color.White;
            this.Controls.Add(this.upDowTxt);
            this.Controls.Add(this.tBar);
            this.Controls.Add(this.btn_Bypass);
            this.tBar.Scroll += new EventHandler(this.tBar_Scroll);
            this.tBar.MouseWheel += new MouseEventHandler(this.tBar_MouseWheel);
            this.tBar.MouseUp += new MouseEventHandler(this.tBar_MouseUp);
            this.tBar.DoubleClick += new EventHandler(this.tBar_DoubleClick);
            this.upDowTxt.ValueChanged += new EventHandler(this.upDowTxt_ValueChanged);
            this.upDowTxt.GotFocus += delegate(object s, EventArgs e) { this.OnGotFocus(e); };
            this.btn_Bypass.Click += new EventHandler(this.btn_Bypass_Click);
            // Every child's mouse-down is raised as this strip's own MouseDown.
            foreach (Control c in this.Controls)
            {
                c.MouseDown += delegate(object s, MouseEventArgs e) { this.OnMouseDown(e); };
            }
            this.Size = new Size(33, 160);
            this.Bypass = 0;
            this.ApplyType();
        }
        #endregion

        #region Properties
        /// <summary>
        /// 增益 dB
        /// </summary>
        [Category("附加属性"), Description("增益")]
        public float Gain
        {
            get { return this._gain; }
            set { this._gain = value; this.ShowValue(); }
        }

        /// <summary>
        /// 中心频率 Hz
        /// </summary>
        [Category("附加属性"), Description("中心频率")]
        public uint Fc
        {
            get { return this._fc; }
            set { this._fc = value; this.ShowValue(); }
        }

        /// <summary>
        /// Q 值
        /// </summary>
        [Category("附加属性"), Description("Q值")]
        public float Q
        {
            get { return this._q; }
            set { this._q = value; this.ShowValue(); }
        }

        /// <summary>
        /// 直通（1 直通，0 生效）
        /// </summary>
        [Category("附加属性"), Description("直通：1直通，0生效")]
        public byte Bypass
        {
            get { return this._bypass; }
            set
            {
                this._bypass = value;
                this.btn_Bypass.Selected = value != 0;
                this.btn_Bypass.BackColor = value != 0 ? Color.FromArgb(154, 8, 37) : Color.FromArgb(64, 64, 64);
            }
        }

        /// <summary>
        /// 滑块与文本框调节的参数
        /// </summary>
        [Category("附加属性"), Description("滑块与文本框调节的参数")]
        public ChangeType ValueType
        {
            get { return this._valueType; }
            set
            {
                // A band that is not parametric only edits its gain.
                if (!this._peq && value != ChangeType.Gain) return;
                this._valueType = value;
                this.ApplyType();
            }
        }

        /// <summary>
        /// 是否参量均衡（否则只调增益）
        /// </summary>
        [Category("附加属性"), Description("是否参量均衡"), DefaultValue(true)]
        public bool Peq
        {
            get { return this._peq; }
            set { this._peq = value; }
        }

        /// <summary>
        /// 是否当前的活动控件
        /// </summary>
        [Category("附加属性"), Description("指示控件是否当前的活动控件"), DefaultValue(false)]
        public bool Activity
        {
            get { return this._activity; }
            set { this._activity = value; this.tBar.Activity = value; this.Invalidate(); }
        }

        /// <summary>
        /// 推子轨道颜色
        /// </summary>
        [Category("附加属性"), Description("指示推子轨道颜色")]
        public Color TrackBarColor
        {
            get { return this.tBar.TrackBarColor; }
            set { this.tBar.TrackBarColor = value; }
        }

        /// <summary>
        /// 双击滑块时恢复的增益
        /// </summary>
        [Category("附加属性"), Description("双击滑块时恢复的增益")]
        public float DefaultValue
        {
            get { return this._defaultValue; }
            set { this._defaultValue = value; }
        }

        /// <summary>
        /// 顶部显示的序号文字（为空时不占位置）
        /// </summary>
        [Category("附加属性"), Description("顶部显示的序号文字")]
        public string IndexText
        {
            get { return this._indexText; }
            set { this._indexText = value ?? ""; this.LayoutStrip(); this.Invalidate(); }
        }

        /// <summary>
        /// 增益最大值
        /// </summary>
        [Category("附加属性"), Description("增益最大值")]
        public float MaxValue
        {
            get { return this._maxValue; }
            set { this._maxValue = value; this.ApplyType(); }
        }

        /// <summary>
        /// 增益最小值
        /// </summary>
        [Category("附加属性"), Description("增益最小值")]
        public float MinValue
        {
            get { return this._minValue; }
            set { this._minValue = value; this.ApplyType(); }
        }

        /// <summary>
        /// 鼠标滚轮的增益步进值
        /// </summary>
        [Category("附加属性"), Description("鼠标滚轮的增益步进值")]
        public float MouseWheelIncrement
        {
            get { return this._mouseWheelIncrement; }
            set { this._mouseWheelIncrement = value; this.ApplyType(); }
        }

        /// <summary>
        /// 键盘左右键的增益步进值
        /// </summary>
        [Category("附加属性"), Description("键盘左右键的增益步进值")]
        public float LeftRightKeyIncrement
        {
            get { return this._leftRightKeyIncrement; }
            set { this._leftRightKeyIncrement = value; this.ApplyType(); }
        }

        /// <summary>
        /// 键盘上下键的增益步进值
        /// </summary>
        [Category("附加属性"), Description("键盘上下键的增益步进值")]
        public float UpDownKeyIncrement
        {
            get { return this._upDownKeyIncrement; }
            set { this._upDownKeyIncrement = value; this.ApplyType(); }
        }

        /// <summary>
        /// 数值字体
        /// </summary>
        [Category("附加属性"), Description("数值字体")]
        public Font TextFont
        {
            get { return this.upDowTxt.Font; }
            set { this.upDowTxt.Font = value; }
        }

        /// <summary>
        /// 数值颜色
        /// </summary>
        [Category("附加属性"), Description("数值颜色")]
        public Color ValueForeColor
        {
            get { return this.upDowTxt.ForeColor; }
            set { this.upDowTxt.ForeColor = value; }
        }
        #endregion

        #region Events
        /// <summary>
        /// 用户修改使值改变时触发
        /// </summary>
        [Category("附加属性"), Description("用户修改使值改变时触发")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// 松开滑块时触发
        /// </summary>
        [Category("附加属性"), Description("点击TrackBar上的画片松开鼠标时触发")]
        public event MouseEventHandler BarMouseUp;
        #endregion

        #region Value mapping
        private float CurrentValue
        {
            get { return this._valueType == ChangeType.Gain ? this._gain : this._valueType == ChangeType.Fc ? this._fc : this._q; }
        }

        private int ToBar(float v)
        {
            double b = this._valueType == ChangeType.Gain ? v * 100.0 : Math.Log10(v) * LogScale;
            b = Math.Max(this.tBar.Minimum, Math.Min(this.tBar.Maximum, b));
            return (int)Math.Round(b);
        }

        /// <summary>
        /// Slider position to value: gain rounded to 0.1 dB, Fc to whole hertz, Q to 0.01.
        /// </summary>
        private float FromBar(int b)
        {
            double v = this._valueType == ChangeType.Gain ? Math.Round(b / 100.0, 1)
                : Math.Round(Math.Pow(10, b / LogScale), this._valueType == ChangeType.Fc ? 0 : 2);
            return (float)Math.Max(this._lo, Math.Min(this._hi, v));
        }

        /// <summary>
        /// Sets the slider range, the text box range, decimals and steps for ValueType, then shows
        /// its value. Fc steps like the crossover sliders (1 Hz keys up/down, 2 Hz left/right and
        /// wheel); Q steps 0.01 by keys and 0.1 by the wheel.
        /// </summary>
        private void ApplyType()
        {
            int places = 1;
            float ud = this._upDownKeyIncrement, lr = this._leftRightKeyIncrement, wh = this._mouseWheelIncrement;
            this._lo = this._minValue;
            this._hi = this._maxValue;
            if (this._valueType == ChangeType.Fc)
            {
                this._lo = FcMin; this._hi = FcMax; places = 0; ud = 1; lr = 2; wh = 2;
            }
            else if (this._valueType == ChangeType.Q)
            {
                this._lo = QMin; this._hi = QMax; places = 2; ud = 0.01f; lr = 0.01f; wh = 0.1f;
            }
            bool gain = this._valueType == ChangeType.Gain;
            int min = gain ? (int)Math.Round(this._lo * 100.0) : (int)Math.Round(Math.Log10(this._lo) * LogScale);
            int max = gain ? (int)Math.Round(this._hi * 100.0) : (int)Math.Round(Math.Log10(this._hi) * LogScale);
            // The ranges of the types do not overlap, so the order keeps Minimum <= Maximum.
            if (min > this.tBar.Maximum)
            {
                this.tBar.Maximum = max;
                this.tBar.Minimum = min;
            }
            else
            {
                this.tBar.Minimum = min;
                this.tBar.Maximum = max;
            }
            // Arrow keys and the wheel step the gain by MouseWheelIncrement, Fc and Q by a
            // hundredth of their log range; a click on the track moves a tenth of the range.
            this.tBar.SmallChange = gain ? (int)Math.Round(this._mouseWheelIncrement * 100) : (max - min) / 100;
            this.tBar.LargeChange = (max - min) / 10;
            this.tBar.TickFrequency = Math.Max(1, (max - min) / 6);
            this.tBar.SmallTickFrequency = Math.Max(1, (max - min) / 18);
            this.upDowTxt.MinValue = this._lo;
            this.upDowTxt.MaxValue = this._hi;
            this.upDowTxt.Places = places;
            this.upDowTxt.UpDownKeyIncrement = ud;
            this.upDowTxt.LeftRightKeyIncrement = lr;
            this.upDowTxt.MouseWheelIncrement = wh;
            this.ShowValue();
        }

        /// <summary>
        /// Shows the value of ValueType on the slider and in the text; raises nothing.
        /// </summary>
        private void ShowValue()
        {
            this.tBar.Value = this.ToBar(this.CurrentValue);
            this.upDowTxt.Value = this.CurrentValue;
        }

        /// <summary>
        /// Takes a value the user chose, shows it and raises ValueChanged when the band changed.
        /// </summary>
        private void UserEdit(float v, bool moveBar)
        {
            float old = this.CurrentValue;
            if (this._valueType == ChangeType.Gain) this._gain = v;
            else if (this._valueType == ChangeType.Fc) this._fc = (uint)Math.Round(v);
            else this._q = v;
            this.upDowTxt.Value = this.CurrentValue;
            if (moveBar) this.tBar.Value = this.ToBar(this.CurrentValue);
            if (old != this.CurrentValue && this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Handlers
        private void tBar_Scroll(object sender, EventArgs e)
        {
            this.UserEdit(this.FromBar(this.tBar.Value), false);
        }

        /// <summary>
        /// The slider does not move on the wheel: one notch steps it by SmallChange.
        /// </summary>
        private void tBar_MouseWheel(object sender, MouseEventArgs e)
        {
            int b = this.tBar.Value + (e.Delta > 0 ? this.tBar.SmallChange : -this.tBar.SmallChange);
            this.tBar.Value = Math.Max(this.tBar.Minimum, Math.Min(this.tBar.Maximum, b));
            this.UserEdit(this.FromBar(this.tBar.Value), false);
        }

        private void tBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.BarMouseUp != null) this.BarMouseUp(this, e);
        }

        private void tBar_DoubleClick(object sender, EventArgs e)
        {
            if (this._valueType == ChangeType.Gain) this.UserEdit(this._defaultValue, true);
        }

        private void upDowTxt_ValueChanged(object sender, EventArgs e)
        {
            this.UserEdit(this.upDowTxt.Value, true);
        }

        /// <summary>
        /// The button has already toggled Selected: selected means bypassed.
        /// </summary>
        private void btn_Bypass_Click(object sender, EventArgs e)
        {
            this.Bypass = this.btn_Bypass.Selected ? (byte)1 : (byte)0;
            if (this.ValueChanged != null) this.ValueChanged(this, e);
        }
        #endregion

        #region Override
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.LayoutStrip();
        }

        /// <summary>
        /// Draws IndexText on top and, while Activity, a frame around the strip.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (this._indexText.Length > 0)
            {
                TextRenderer.DrawText(pe.Graphics, this._indexText, this.upDowTxt.Font, new Rectangle(0, 0, this.Width, 12), this.upDowTxt.ForeColor);
            }
            if (this._activity)
            {
                using (Pen pen = new Pen(Color.FromArgb(0, 162, 233)))
                {
                    pe.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }
        #endregion

        private void LayoutStrip()
        {
            int top = this._indexText.Length > 0 ? 12 : 1;
            this.upDowTxt.SetBounds(1, top, this.Width - 2, 14);
            this.btn_Bypass.SetBounds(3, this.Height - 17, this.Width - 6, 14);
            this.tBar.SetBounds((this.Width - 17) / 2, top + 16, 17, Math.Max(0, this.Height - top - 35));
        }
    }
}
