/*
 * Lets the user pick a frequency from 20 to 20000 with a slider on a logarithmic scale and a
 * numeric text box, keeping both in step with one stored integer, _value. The slider position is
 * log10 of the frequency times 100000, so each decade takes the same slider length, and every
 * input path converts through this scale. Slider moves, wheel notches, text edits and arrow keys
 * raise ValueChanged, while the Value setter itself raises nothing. Any press or button click on a
 * child marks the control active, which highlights the label button, and is then reported as this
 * control's own MouseDown or Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace AppClient
{
    public partial class HlpControl : PictureBox
    {
        /// <summary>
        /// Only drives the label button's highlight, through Activity.
        /// </summary>
        private bool _activity = false;

        /// <summary>
        /// Frequency as a whole number; it starts at 20000, matching the slider starting at
        /// Maximum.
        /// </summary>
        private uint _value = 20000;

        public HlpControl()
        {
            this.InitializeComponent();

            // Replaces the designer's range: log10(20000) rounded to five decimals through the
            // string format is 4.30103, giving a Maximum of 430103, and log10(20) gives 1.30103, a
            // Minimum of 130103.
            float temp = float.Parse(Math.Log10(20000).ToString("0.00000"));
            this.tBar.Maximum = (System.Convert.ToInt32(temp * 100000));
            temp = float.Parse(Math.Log10(20).ToString("0.00000"));
            this.tBar.Minimum = (System.Convert.ToInt32(temp * 100000));
            this.tBar.Value = this.tBar.Maximum;
            
            this.tBar.Scroll += new EventHandler(this.tBar_Scroll);
            this.tBar.MouseUp += new MouseEventHandler(this.tBar_MouseUp);
            this.tBar.MouseMove += new MouseEventHandler(this.tBar_MouseMove);
            this.tBar.MouseWheel += new MouseEventHandler(this.tBar_MouseWheel);

            this.upText.ValueChanged += new EventHandler(this.upText_ValueChanged);

            // Every child, the slider and text box included, gets c_MouseDown, but only
            // SelectButton children, here the label button btn_Text, get btn_Click.
            SelectButton o_btn;
            foreach (Control ctrl in this.Controls)
            {
                ctrl.MouseDown += new MouseEventHandler(c_MouseDown);
                if (ctrl is SelectButton)
                {
                    o_btn = ctrl as SelectButton;
                    o_btn.Click += new EventHandler(btn_Click);
                }
            }
            // Overrides the designer's "dB" unit and one decimal place, so the text box shows a
            // bare whole number.
            this.upText.Unit = "";
            this.upText.Places = 0;
        }

        /// <summary>
        /// 推子轨道颜色 
        /// </summary>
        [Category("附加属性"), Description("指示推子轨道颜色")]
        public Color TrackBarColor
        {
            get
            {
                return this.tBar.TrackBarColor;
            }
            set
            {
                this.tBar.TrackBarColor = value;
            }
        }

        public string HlpText
        {
            get
            {
                return this.btn_Text.Text;
            }
            set
            {
                this.btn_Text.Text = value;
            }
        }

        [Category("附加属性"), Description("指示控件是否获得焦点")]
        public bool Activity
        {
            get
            {
                return this._activity;
            }
            set
            {
                this._activity = value;
                this.btn_Text.Selected = this._activity;
            }
        }

        [Category("附加属性"), Description("频率值")]
        public uint Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                this.upText.Value = this._value;
                // The text box is updated before the slider; for example 1000 gives log10 3.00000
                // and a slider position of 300000.
                float temp = float.Parse(Math.Log10(_value).ToString("0.00000"));
                this.tBar.Value = (System.Convert.ToInt32(temp * 100000));
            }
        }

        void upText_ValueChanged(object sender, EventArgs e)
        {
            // Convert.ToUInt32 rounds the text box value to the nearest integer; the event fires
            // only when the resulting position differs from the slider's, so a text value that
            // maps to where the slider already sits updates _value without notifying.
            _value = System.Convert.ToUInt32(this.upText.Value);
            float temp = float.Parse(Math.Log10(_value).ToString("0.00000"));
            int iTemp = System.Convert.ToInt32(temp * 100000);
            if (iTemp != this.tBar.Value)
            {
                this.tBar.Value = iTemp;
                if (this.ValueChanged != null) this.ValueChanged(this, e);
            }

        }

        #region 自定义事件
        //当值改变时触发
        /// <summary>
        /// Value值改变时触发 
        /// </summary>
        [Category("附加属性"), Description("控件的Value值改变时触发")]
        public event EventHandler ValueChanged;

        #endregion

        private void tBar_Scroll(object sender, EventArgs e)
        {
            float oldValue = this._value;
            // Inverse of the slider scale, rounded to one decimal and then to an integer: position
            // 300000 gives 10^3 = 1000, and 430103 gives about 20000.0, so 20000.
            float temp = float.Parse(Math.Pow(10, this.tBar.Value / 100000f).ToString("0.0"));
            this._value = System.Convert.ToUInt32(temp);
            this.upText.Value = this._value;
            // Compared with the value before the move, so a move that rounds to the same frequency
            // raises nothing.
            if ((oldValue != this._value) && this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        /// <summary>
        /// 检测鼠标在Track滑块上按下再弹起的事件
        /// </summary>
        [Category("附加属性"), Description("点击TrackBar上的画片松开鼠标时触发")]
        public event MouseEventHandler BarMouseUp;

        private void tBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (BarMouseUp != null) BarMouseUp(this, e);
        }

        #region  检测鼠标在Track滑块上移动的事件
        //检测鼠标在Track滑块上移动的事件
        /// <summary>
        /// 在TrackBar的滑片上滑动鼠标时触发
        /// 检测鼠标在Track滑块上移动的事件
        /// </summary>
        [Category("附加属性"), Description("在TrackBar的滑片上滑动鼠标时触发")]
        public event MouseEventHandler BarMouseMove;
        #endregion

        private void tBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (BarMouseMove != null) BarMouseMove(this, e);
        }

        #region  滚轮事件
        /// <summary>
        /// 滚轮事件
        /// </summary>
		private void tBar_MouseWheel(object sender, MouseEventArgs e)
        {
            int position = this.tBar.Value;
            float freq = this._value;

            // Each notch moves the frequency by 2 whatever the size of e.Delta, working from
            // _value rather than the slider position so the step stays 2 Hz anywhere on the log
            // scale.
            if (e.Delta > 0)
            {
                freq = freq + 2;
                float temp = float.Parse(Math.Log10(freq).ToString("0.00000"));
                position = System.Convert.ToInt32(temp * 100000);
                if (position > this.tBar.Maximum)
                    position = this.tBar.Maximum;
            }
            else
            {
                freq = freq - 2;
                float temp = float.Parse(Math.Log10(freq).ToString("0.00000"));
                position = System.Convert.ToInt32(temp * 100000);
                // Clamping in slider units keeps the end stops: at 20 a down notch gives 18,
                // position 125527, which is raised to 130103 and converts back to 20.
                if (position < this.tBar.Minimum)
                    position = this.tBar.Minimum;
            }
            this.tBar.Value = position;

            float oldValue = this._value;
            // _value is recomputed from the clamped slider position rather than taken from freq,
            // so it matches what the slider shows; for example 1000 plus 2 gives position 300087,
            // which converts back to 1002.
            float temp2 = float.Parse(Math.Pow(10, this.tBar.Value / 100000f).ToString("0.0"));
            this._value = System.Convert.ToUInt32(temp2);
            this.upText.Value = this._value;
            if ((oldValue != this._value) && this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }
        #endregion
        
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            // The control becomes active before the press is reported as its own MouseDown.
            this.Activity = true;
            base.OnMouseDown(e);
        }

        private void btn_Click(object sender, EventArgs e)
        {
            this.Activity = true;
            base.OnClick(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool o_result = true;

            #region 输入框输入
            float temp = 0f;
            // 0x100 and 0x104 are the Windows key-down and system-key-down messages; arrow keys
            // are consumed and return true, other keys go to the base handling. keyData includes
            // modifiers, so Shift+Up, for example, falls to the default branch.
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                switch (keyData)
                {
                    //箭头键 ↓ 按下
                    case Keys.Down:
                        // Down and Up step by 1, Left and Right by 2, each clamped to 20..20000
                        // and applied through the Value setter, which moves both the text box and
                        // the slider.
                        temp = this._value;
                        temp -= 1;
                        if (temp < 20f)
                            temp = 20f;
                        this.Value = System.Convert.ToUInt32(temp);
                        // Raised even when clamping leaves the value unchanged, for example Down
                        // at 20 gives 19, which is clamped back to 20.
                        if (this.ValueChanged != null)
                        {
                            this.ValueChanged(this, new EventArgs());
                        }
                        break;

                    //箭头键 ↑ 按下
                    case Keys.Up:
                        temp = this._value;
                        temp += 1;
                        if (temp > 20000f)
                            temp = 20000f;
                        this.Value = System.Convert.ToUInt32(temp);
                        if (this.ValueChanged != null)
                        {
                            this.ValueChanged(this, new EventArgs());
                        }
                        break;

                    //箭头键 → 按下
                    case Keys.Right:
                        temp = this._value;
                        temp += 2;
                        if (temp > 20000f)
                            temp = 20000f;
                        this.Value = System.Convert.ToUInt32(temp);
                        if (this.ValueChanged != null)
                        {
                            this.ValueChanged(this, new EventArgs());
                        }
                        break;

                    //箭头键 ← 按下
                    case Keys.Left:
                        temp = this._value;
                        temp -= 2;
                        if (temp < 20f)
                            temp = 20f;
                        this.Value = System.Convert.ToUInt32(temp);
                        if (this.ValueChanged != null)
                        {
                            this.ValueChanged(this, new EventArgs());
                        }
                        break;
                    default:
                        o_result = base.ProcessCmdKey(ref msg, keyData);
                        break;
                }
            }
            #endregion
            return o_result;
        }

    }
}
