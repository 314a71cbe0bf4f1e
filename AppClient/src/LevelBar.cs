/*
 * A level strip control built on PictureBox. It stacks a caption button, a numeric text box, a
 * vertical slider, a link button and a mute button, and keeps one float level in step between the
 * slider and the text box. The level lives in _value, while the slider holds it as an integer in
 * hundredths (level × 100), so each path that changes the level converts between the two scales.
 * Slider dragging, the mouse wheel over the slider, Up/Down keys and edits in the text box each
 * update the other view, then raise ValueChanged. Clicks and slider mouse events from the children
 * are re-raised as this control's own events, with this control as sender.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using AppControl;
namespace AppClient
{
    public class LevelBar:PictureBox
    {
        /// <summary>
        /// Slider that works in hundredths of the level. The float properties write to its Minimum,
        /// Maximum, Value and tick settings scaled by 100.
        /// </summary>
        private MyNewTrackBar tBar;
        /// <summary>
        /// These defaults match the designer's slider range of -4000..1500 and the 0 that the
        /// slider and the text box start at. The text box range is only pushed when MaxValue or
        /// MinValue is set.
        /// </summary>
        private float _value = 0;
        private float _maxValue = 15;
        private float _minValue = -40;
        private int _tickFrequency = 5;
        private int _smallTickFrequency = 2;
        private float _smallChange = 1;
        private int _places = 1;
        private int _tickLargeStep = 1;
        /// <summary>
        /// Mute state as a byte. MuteValue turns any nonzero value into a selected mute button, and
        /// btn_Mute_Click toggles it between 0 and 1.
        /// </summary>
        private byte _muteValue = 0;
        private float _mouseWheelIncrement = 0.2f;
        private float _leftRightKeyIncrement = 0.25f;
        private float _upDownKeyIncrement = 0.1f;
        ImageList img;
        /// <summary>
        /// Set by Activity and by c_MouseDown. It only shows on screen while the caption button is
        /// enabled.
        /// </summary>
        private bool _activity = false;
        private SelectButton btn_Text;
        private SelectButton btn_Mute;
        private UpDownText upDowTxt;
        private MyPanel myPanel1;
        private SelectButton btn_Link;

        public LevelBar():base()
        {
            // InitializeComponent must run first because it creates the child controls that the
            // following lines subscribe to.
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.tBar.Scroll +=new EventHandler(tBar_Scroll);
            this.tBar.MouseUp +=new MouseEventHandler(tBar_MouseUp);
            this.tBar.MouseMove +=new MouseEventHandler(tBar_MouseMove);
            this.tBar.MouseWheel += new MouseEventHandler(tBar_MouseWheel);
            this.btn_Mute.Click +=new EventHandler(btn_Mute_Click);
            this.btn_Link.Click +=new EventHandler(btn_Link_Click);
            this.upDowTxt.ValueChanged+=new EventHandler(upDowTxt_ValueChanged);
            this.upDowTxt.UpDownClick +=new EventHandler(upDowTxt_Click);
            this.upDowTxt.KeyPress +=new KeyPressEventHandler(upDowTxt_KeyPress);
            this.upDowTxt.LostFocus += new EventHandler(upDowTxt_LostFocus);
            // Every child forwards MouseDown so that pressing anywhere marks the strip active.
            // Every child except the mute button also forwards Click, so a mute toggle is not
            // reported as a click on the strip. The match is on the Name string set in
            // InitializeComponent.
            foreach (Control c in this.Controls)
            {
                c.MouseDown +=new MouseEventHandler(c_MouseDown);
                if (c.Name != "btn_Mute")
                {
                    c.Click += new EventHandler(c_Click);
                }
            }
            this.tBar.BackColor = this.BackColor;
            this.SetControlSize();
            this.Refresh();
            this.upDowTxt.ForeColor = Color.White;
            // Clears the "dB" unit that InitializeComponent gave the text box, so the value shows
            // as a bare number.
            this.upDowTxt.Unit = "";
        }

        public int OffsetY
        {
            get 
            {
                return btn_Text.OffsetY;
            }

            set 
            {
                btn_Text.OffsetY = value;
            }
        }

        /// <summary>
        /// Also gates Activity, which only highlights the caption button while it is enabled.
        /// </summary>
        public bool TextEnable
        {
            get 
            {
                return btn_Text.Enabled;
            }

            set 
            {
                btn_Text.Enabled = value;
            }
        }

        [Category("附加属性"), Description("文本"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // The caption is kept in the base Text and mirrored onto btn_Text, which is what
                // the user sees.
                base.Text = value;
                this.btn_Text.Text = base.Text;
            }
        }
        [Category("附加属性"), Description("最大值")]
        public float MaxValue { 
            get
            {
                return _maxValue;
            }
            set
            {
                // The slider limit is stored in hundredths and rounded by Convert.ToInt32, so 15
                // becomes 1500 and 12.346 becomes 1235. It is set before Value is clamped, so the
                // clamped value fits the new range.
                _maxValue = value;
                tBar.Maximum = System.Convert.ToInt32(_maxValue * 100);
                upDowTxt.MaxValue = _maxValue;
                // Clamping goes through the Value setter, so the slider and the text box both get
                // the new level. ValueChanged is not raised here.
                if (Value > _maxValue)
                {
                    Value = _maxValue;
                }
                Invalidate();
            }
        }
        [Category("附加属性"), Description("最小值")]
        public float MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                // Mirror of MaxValue: -40 becomes -4000 slider steps, and a level below the new
                // minimum is raised to it through Value.
                _minValue = value;
                tBar.Minimum = System.Convert.ToInt32(_minValue * 100);
                upDowTxt.MinValue = _minValue;
                if (Value < _minValue)
                {
                    Value = _minValue;
                }
                Invalidate();
            }
        }

        [Description("控件滑块的值"), Category("附加属性")]
        public float Value { 
            get
            {
                return _value; 
            }
            set
            {
                // No range check is done here, and ValueChanged is not raised. Callers such as
                // ProcessCmdKey clamp first and raise the event themselves.
                _value = value;
                // The slider is updated before the text box. If the text box reports the change
                // back through upDowTxt_ValueChanged, the slider already matches and that handler
                // raises nothing. Example: 0.25 becomes 25 and -40 becomes -4000.
                tBar.Value = System.Convert.ToInt32(_value * 100);
                upDowTxt.Value = _value;
            }
        }
        public Size MuteSize
        {
            get
            {
                return btn_Mute.Size;
            }
            set
            {
                btn_Mute.Size = value;
            }
        }
        [Description("指示推子轨道颜色"), Category("附加属性")]
        public Color TrackBarColor { 
            get
            {
                return tBar.TrackBarColor; 
            }
            set
            {
                tBar.TrackBarColor = value; 
            }
        }
        [Description("指示在TrackBar刻度线间的位置数"), Category("附加属性")]
        public int TickFrequency
        {
            get
            {
                return _tickFrequency;
            }
            set
            {
                // Scaled to slider steps, so a tick every 6 units becomes the 600 that
                // InitializeComponent assigns directly.
                _tickFrequency = value;
                tBar.TickFrequency = Convert.ToInt32(_tickFrequency * 100);
            }
        }

        [Category("附加属性"), Description("指示在TrackBar 最小刻度线间的位置数")]
        public int SmallTickFrequency
        {
            get
            {
                return _smallTickFrequency;
            }
            set
            {
                // Scaled to slider units like TickFrequency, e.g. 2 dB per small tick becomes 200.
                _smallTickFrequency = value;
                tBar.SmallTickFrequency = Convert.ToInt32(_smallTickFrequency * 100);
            }
        }
        [Category("附加属性"), Description("滑块为响应键盘输入（箭头键）而移动的位置数")]
        public float SmallChange
        {
            get
            {
                return _smallChange;
            }
            set
            {
                _smallChange = value;
                // Rounded to whole slider steps without the ×100 used by the other properties. A
                // SmallChange of 1 therefore gives the slider one step, which is 0.01 of the
                // level, and 0.4 rounds to 0.
                tBar.SmallChange = Convert.ToInt32(_smallChange);
            }
        }
        [Description("指定显示的小数位"), DefaultValue(0), Category("附加属性")]
        public virtual int Places
        {
            get
            {
                return this._places;
            }
            set
            {
                // A negative value shows a message box and keeps the old setting. The setting is
                // used by tBar_Scroll and tBar_MouseWheel to round the level, and by the text box
                // to display it.
                if (value < 0)
                {
                    MessageBox.Show("小数位显示不能小于0！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                this._places = value;
                this.upDowTxt.Places = this._places;
            }
        }

        [Description("鼠标滚轮滚动时的步进值"), Category("附加属性")]
        public float MouseWheelIncrement
        {
            get 
            {
                return _mouseWheelIncrement;
            }
            set 
            {
                // Zero or negative steps are ignored without notice. tBar_MouseWheel scales the
                // step to slider units, so 0.2 moves the slider 20 steps.
                if (value <= 0)
                    return;
                _mouseWheelIncrement = value;
                this.upDowTxt.MouseWheelIncrement = _mouseWheelIncrement;
            }
        }


        [Description("键盘左右键的步进值"), Category("附加属性")]
        public float LeftRightKeyIncrement
        {
            get
            {
                return _leftRightKeyIncrement;
            }
            set
            {
                // Only the text box uses this step. In ProcessCmdKey, Left and Right keys move
                // focus instead of changing the level.
                if (value <= 0)
                    return;
                _leftRightKeyIncrement = value;
                this.upDowTxt.LeftRightKeyIncrement = _leftRightKeyIncrement;
            }
        }

        [Description("键盘上下键的步进值"), Category("附加属性")]
        public float UpDownKeyIncrement
        {
            get
            {
                return _upDownKeyIncrement;
            }
            set
            {
                // Used both by the text box and by ProcessCmdKey for Up and Down. Zero or negative
                // values are ignored.
                if (value <= 0)
                    return;
                _upDownKeyIncrement = value;
                this.upDowTxt.UpDownKeyIncrement = _upDownKeyIncrement;
            }
        }
        [Description("值的字体"), Category("附加属性")]
        public Font ValueFont
        {
            get
            {
                return this.upDowTxt.Font;
            }
            set
            {
                this.upDowTxt.Font = value;
            }
        }
        /// <summary>
        /// Gives direct access to the slider. Changing its range or value through this reference
        /// leaves _minValue, _maxValue and _value unchanged.
        /// </summary>
        [Description("控件中的TrackBar"), Category("附加属性")]
        public MyNewTrackBar TkBar
        {
            get { return this.tBar; }
        }
        public int BarLeft
        {
            get 
            {
                return this.tBar.Left;
            }
            set 
            {
                this.tBar.Left = value;
            }
        }
        public int MuteLeft
        {
            get
            {
                return this.btn_Mute.Left;
            }
            set
            {
                this.btn_Mute.Left = value;
            }
        }
        public Size TrackerSize
        {
            get
            {
                return tBar.TrackerSize;
            }
            set
            {
                tBar.TrackerSize = value;
            }
        }

        [DefaultValue(100), Category("附加属性"), Description("刻度最大格步进值")]
        public int TickLargeStep
        {
            get
            {
                return _tickLargeStep;
            }
            set
            {
                _tickLargeStep = value;
                // Scaled by 100 into slider steps, so a step of 1 becomes a LargeChange of 100.
                this.tBar.LargeChange = this._tickLargeStep * 100;
                this.Invalidate();
            }
        }

        [Description("指示当前是否静音模式"), Category("附加属性"), DefaultValue(typeof(byte))]
        public byte MuteValue
        {
            get
            {
                return _muteValue;
            }
            set
            {
                _muteValue = value;
                // Convert.ToBoolean selects the mute button for any nonzero byte, so 2 and 1 both
                // show as muted.
                this.btn_Mute.Selected = Convert.ToBoolean(_muteValue);
            }
        }
        [DefaultValue(false), Description("指示控件是否当前的活动控件"), Category("附加属性")]
        public bool Activity
        {
            get
            {
                return _activity;
            }
            set
            {
                // The field is always stored. The highlight is only pushed while btn_Text is
                // enabled, and enabling it later does not apply the stored state again.
                _activity = value;
                if (btn_Text.Enabled)
                {
                    btn_Text.Selected = _activity;
                }
            }
        }
        public Font TilteFont
        {
            get { return this.btn_Text.Font; }
            set { this.btn_Text.Font = value; }
        }
        
        /// <summary>
        /// The four mute button images cover the normal and selected states, each with and without
        /// hover.
        /// </summary>
        public Image SelectedImage
        {
            get { return btn_Mute.SelectedImage; }
            set { this.btn_Mute.SelectedImage = value; }
        }
        public Image SelectHoverImage
        {
            get { return this.btn_Mute.SelectHoverImage; }
            set { this.btn_Mute.SelectHoverImage = value; }
        }
        public Image NormalHoverImage
        {
            get { return this.btn_Mute.NormalHoverImage; }
            set { this.btn_Mute.NormalHoverImage = value; }
        }

        public Image NormalImage
        {
            get { return this.btn_Mute.NormalImage; }
            set { this.btn_Mute.NormalImage = value; }
        }
        public bool LinkedShow
        {
            get 
            {
                return btn_Link.Visible;
            }
            set 
            {
                btn_Link.Visible = value;
            }
        }
        /// <summary>
        /// btn_Link_Click does not change this state; it only raises LinkClick, so a handler
        /// decides whether to set Linked.
        /// </summary>
        public bool Linked
        {
            get 
            {
                return btn_Link.Selected;
            }
            set 
            {
                btn_Link.Selected = value;
            }
        }
        private void SetControlSize()
        { 
        }
        
        #region 事件
        /// <summary>
        /// Backing delegate for UpDowClick, read by upDowTxt_Click.
        /// </summary>
        private EventHandler _upDowClickHandler = null;
        [Description("点击文本框右边的上下按钮时触发"), Category("附加属性")]
        public event EventHandler UpDowClick
        {
            // This is a lock-free subscribe. It reads the current delegate, builds the combined
            // one, and stores it only if the field still holds what was read. Otherwise it retries
            // with the newer value, so a concurrent subscribe is not lost. The other events in
            // this class use the same pattern.
            add
            {
                EventHandler eventHandler = this._upDowClickHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._upDowClickHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this._upDowClickHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._upDowClickHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        private void upDowTxt_Click(object sender, EventArgs e)
        {
            // Re-raised with this control as sender, so subscribers see the strip rather than the
            // inner text box.
            if (this._upDowClickHandler != null)
                this._upDowClickHandler(this, e);

        }
        /// <summary>
        /// The text box is the source here. Its level is always copied into _value, but the slider
        /// is updated and ValueChanged raised only when the level moves by at least one slider step
        /// after rounding. Example: editing 0 to 0.004 gives Convert.ToInt32(0.4) = 0, which equals
        /// the slider's 0, so no event is raised even though _value is now 0.004.
        /// </summary>
        private void upDowTxt_ValueChanged(object sender, EventArgs e)
        {
            _value = upDowTxt.Value;
            int vv = Convert.ToInt32(_value * 100);
            if (vv != this.tBar.Value)
            {
                this.tBar.Value = vv;
                if (this._valueChangedHandler != null)
                {
                    this._valueChangedHandler(this, e);
                }
            }
        }
        void upDowTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Re-raises the text box key press as this control's KeyPress.
            base.OnKeyPress(e);
        }
        /// <summary>
        /// Lets OnLostFocus pass through once after the text box has lost focus. upDowTxt_LostFocus
        /// raises LostFocus through the base method directly and leaves this flag set. The
        /// override's next call then passes one focus loss of this control through and clears the
        /// flag; other focus losses are dropped.
        /// </summary>
        bool _lostfocus = false;
        void upDowTxt_LostFocus(object sender, EventArgs e)
        {
            _lostfocus = true;
            base.OnLostFocus(e);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            if (!_lostfocus) return;
            base.OnLostFocus(e);
            _lostfocus = false;
        }
        
        private EventHandler _linkClickHandler = null;
        [Description("联调按钮事件"), Category("附加属性")]
        public event EventHandler LinkClick
        {
            add
            {
                EventHandler eventHandler = this._linkClickHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._linkClickHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this._linkClickHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._linkClickHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        void btn_Link_Click(object sender, EventArgs e)
        {
            // Raised with this control as sender. The link button's Selected state is left as it
            // is.
            if (this._linkClickHandler != null)
                this._linkClickHandler(this, e);
        }

        private EventHandler _muteButtonClickHandler = null;
        [Category("附加属性"), Description("Mute按钮事件")]
        public event EventHandler MuteButtonClick
        {
            add
            {
                EventHandler eventHandler = this._muteButtonClickHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._muteButtonClickHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this._muteButtonClickHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._muteButtonClickHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        
        private void btn_Mute_Click(object sender,EventArgs e)
        {
            // Toggles through the MuteValue setter so the button image follows. Example: 0 becomes
            // 1, 1 becomes 0, and any other value such as 2 becomes 1.
            if (this.MuteValue == 1)
            {
                this.MuteValue = 0;
            }
            else
            {
                this.MuteValue = 1;
            }
            // Raised after the toggle, so handlers read the new MuteValue.
            if (this._muteButtonClickHandler != null)
            {
                this._muteButtonClickHandler(this, e);
            }
        }

        /// <summary>
        /// Backing delegate for ValueChanged, raised by upDowTxt_ValueChanged, tBar_Scroll,
        /// tBar_MouseWheel and the Up/Down keys in ProcessCmdKey.
        /// </summary>
        private EventHandler _valueChangedHandler = null;
        [Description("控件的Value值改变时触发"), Category("附加属性")]
        public event EventHandler ValueChanged
        {
            add
            {
                EventHandler eventHandler = this._valueChangedHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._valueChangedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this._valueChangedHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._valueChangedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        private void tBar_Scroll(object sender, EventArgs e)
        {            
            // Builds a format with Places decimals: Places 1 gives "0.".PadRight(3, '0') = "0.0".
            // Formatting and parsing back rounds the level, so slider -1234 gives -12.34, then
            // "-12.3", then -12.3. Both steps use the current culture, so the round trip parses
            // its own output.
            string pad = "0.".PadRight(this._places + 2, '0');
            float vv = _value;
            _value = float.Parse((this.tBar.Value / 100f).ToString(pad));
            this.upDowTxt.Value = _value;
            // ValueChanged fires only if the rounded level differs from the old one, so dragging
            // within one rounding step stays silent.
            if (vv != _value && this._valueChangedHandler != null)
            {
                this._valueChangedHandler(this, e);
            }
        }

        private MouseEventHandler _barmouseUpHandler = null;
        [Description("点击TrackBar上的画片松开鼠标时触发"), Category("附加属性")]
        public event MouseEventHandler BarMouseUp
        {
            add
            {
                MouseEventHandler mouseEventHandler = this._barmouseUpHandler;
                MouseEventHandler mouseEventHandler2;
                do
                {
                    mouseEventHandler2 = mouseEventHandler;
                    MouseEventHandler value2 = (MouseEventHandler)Delegate.Combine(mouseEventHandler2, value);
                    mouseEventHandler = System.Threading.Interlocked.CompareExchange<MouseEventHandler>(ref this._barmouseUpHandler, value2, mouseEventHandler2);
                }
                while (mouseEventHandler != mouseEventHandler2);
            }
            remove
            {
                MouseEventHandler mouseEventHandler = this._barmouseUpHandler;
                MouseEventHandler mouseEventHandler2;
                do
                {
                    mouseEventHandler2 = mouseEventHandler;
                    MouseEventHandler value2 = (MouseEventHandler)Delegate.Remove(mouseEventHandler2, value);
                    mouseEventHandler = System.Threading.Interlocked.CompareExchange<MouseEventHandler>(ref this._barmouseUpHandler, value2, mouseEventHandler2);
                }
                while (mouseEventHandler != mouseEventHandler2);
            }
        }
        void tBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Re-raised with this control as sender, but the coordinates in e are still relative
            // to the slider.
            if (this._barmouseUpHandler != null)
                this._barmouseUpHandler(this, e);
        }
        private MouseEventHandler _barmouseMoveHandler = null;
        [Description("在TrackBar的滑片上滑动鼠标时触发"), Category("附加属性")]
        public event MouseEventHandler BarMouseMove
        {
            add
            {
                MouseEventHandler mouseEventHandler = this._barmouseMoveHandler;
                MouseEventHandler mouseEventHandler2;
                do
                {
                    mouseEventHandler2 = mouseEventHandler;
                    MouseEventHandler value2 = (MouseEventHandler)Delegate.Combine(mouseEventHandler2, value);
                    mouseEventHandler = System.Threading.Interlocked.CompareExchange<MouseEventHandler>(ref this._barmouseMoveHandler, value2, mouseEventHandler2);
                }
                while (mouseEventHandler != mouseEventHandler2);
            }
            remove
            {
                MouseEventHandler mouseEventHandler = this._barmouseMoveHandler;
                MouseEventHandler mouseEventHandler2;
                do
                {
                    mouseEventHandler2 = mouseEventHandler;
                    MouseEventHandler value2 = (MouseEventHandler)Delegate.Remove(mouseEventHandler2, value);
                    mouseEventHandler = System.Threading.Interlocked.CompareExchange<MouseEventHandler>(ref this._barmouseMoveHandler, value2, mouseEventHandler2);
                }
                while (mouseEventHandler != mouseEventHandler2);
            }
        }
        void tBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (this._barmouseMoveHandler != null)
                this._barmouseMoveHandler(this, e);
        }
        void tBar_MouseWheel(object sender, MouseEventArgs e)
        {
            // Works in slider steps. Any positive Delta moves up, and zero or negative moves down.
            // Clamping is to the slider's own Minimum and Maximum. Example: slider 1490, step 0.2
            // gives 1490 + 20 = 1510, clamped to 1500, which is level 15.0.
            int vv = this.tBar.Value;
            if (e.Delta > 0)
            {
                vv += Convert.ToInt32(this._mouseWheelIncrement * 100);
                if (vv > this.tBar.Maximum)
                {
                    vv = this.tBar.Maximum;
                }
            }
            else
            {
                vv -= Convert.ToInt32(this._mouseWheelIncrement * 100);
                if (vv < this.tBar.Minimum)
                {
                    vv = this.tBar.Minimum;
                }
            }
            this.tBar.Value = vv;
            // Rounds to Places decimals the same way as tBar_Scroll, and raises ValueChanged only
            // when the rounded level changed.
            string pad = "0.".PadRight(this._places + 2, '0');
            float oldv = _value;
            _value = float.Parse((this.tBar.Value / 100f).ToString(pad));
            this.upDowTxt.Value = _value;
            if (oldv != _value && this._valueChangedHandler != null)
            {
                this._valueChangedHandler(this, e);
            }
            // Passes the wheel on as this control's own MouseWheel after the level has been
            // updated.
            base.OnMouseWheel(e);
        }
        /// <summary>
        /// Handles arrow keys before the focused child sees them. 0x100 and 0x104 are the Win32
        /// key-down and system key-down messages; for any other message this returns true without
        /// calling the base. keyData includes modifiers, so Shift+Up does not match Keys.Up and
        /// falls to the default case.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool flag = true;
            float vv = _value;
            if (msg.Msg == 0x100 || msg.Msg == 0x104)
            {
                switch (keyData)
                {
                    case Keys.Down:
                        // Example: -39.95 - 0.1 = -40.05, which is clamped to _minValue -40. The
                        // level is set through Value, which updates the slider and the text box.
                        vv -= this._upDownKeyIncrement;
                        if (vv < this._minValue)
                        {
                            vv = this._minValue;
                        }
                        this.Value = vv;
                        // Raised on every key press, even when the level was already at the limit
                        // and did not move.
                        if (_valueChangedHandler != null)
                        {
                            this._valueChangedHandler(this, new EventArgs());
                        }
                        break;
                    case Keys.Up:
                        // Mirror of Down. It clamps to _maxValue and raises ValueChanged on every
                        // press.
                        vv += this._upDownKeyIncrement;
                        if (vv > this._maxValue)
                        {
                            vv = this._maxValue;
                        }
                        this.Value = vv;
                        if (this._valueChangedHandler != null)
                        {
                            this._valueChangedHandler(this, new EventArgs());
                        }
                        break;
                    case Keys.Right:
                        // Left and Right do not change the level. They move the focus to the next
                        // or previous control by sending Tab or Shift+Tab through SendKeys.
                        SendKeys.Send("{TAB}");
                        break;
                    case Keys.Left:
                        // "+{TAB}" is SendKeys notation for Shift+Tab, which moves focus to the
                        // previous control.
                        SendKeys.Send("+{TAB}");
                        break;
                    default:
                        flag = base.ProcessCmdKey(ref msg, keyData);
                        break;
                }
            }
            return flag;
        }
        #endregion
        /// <summary>
        /// A press on any child marks the strip active and raises this control's MouseDown. The
        /// coordinates in e stay relative to the child that was pressed.
        /// </summary>
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            this.Activity = true;
            this.OnMouseDown(e);
        }
        private void c_Click(object sender, EventArgs e)
        {
            // Forwards child clicks, except on the mute button, as this control's Click.
            base.OnClick(e);
        }
        #region 自动生成
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the image list created in InitializeComponent.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Builds the six children and loads their images from the LevelBar resources. The text box
        /// starts with unit "dB" and range -40..0. The constructor clears the unit, and the range
        /// changes only when MaxValue or MinValue is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevelBar));
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.tBar = new AppControl.MyNewTrackBar();
            this.myPanel1 = new AppControl.MyPanel();
            this.btn_Mute = new SelectButton();
            this.upDowTxt = new UpDownText();
            this.btn_Link = new SelectButton();
            this.btn_Text = new SelectButton();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Mute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDowTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Link)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "unmutenor.png");
            this.img.Images.SetKeyName(1, "mutenor.png");
            // 
            // tBar
            // 
            this.tBar.Activity = false;
            this.tBar.ActivityImage = ((System.Drawing.Image)(resources.GetObject("tBar.ActivityImage")));
            this.tBar.BackColor = System.Drawing.Color.Transparent;
            this.tBar.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tBar.DefaultValue = 0;
            this.tBar.DoubleClickDefault = false;
            this.tBar.EnableImage = ((System.Drawing.Image)(resources.GetObject("tBar.EnableImage")));
            this.tBar.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.tBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(176)))), ((int)(((byte)(207)))));
            this.tBar.HideTrackLine = true;
            this.tBar.HoverImage = ((System.Drawing.Image)(resources.GetObject("tBar.HoverImage")));
            this.tBar.IndentHeight = 0;
            this.tBar.IndentWidth = 0;
            this.tBar.Location = new System.Drawing.Point(16, 47);
            this.tBar.Maximum = 1500;
            this.tBar.Minimum = -4000;
            this.tBar.Name = "tBar";
            this.tBar.NormalImage = ((System.Drawing.Image)(resources.GetObject("tBar.NormalImage")));
            this.tBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tBar.pressedImage = ((System.Drawing.Image)(resources.GetObject("tBar.pressedImage")));
            this.tBar.Size = new System.Drawing.Size(17, 91);
            this.tBar.SmallTickFrequency = 200;
            this.tBar.SmallTickWidth = 5;
            this.tBar.TabIndex = 1;
            this.tBar.TabStop = false;
            this.tBar.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(176)))), ((int)(((byte)(207)))));
            this.tBar.TickFrequency = 600;
            this.tBar.TickMultiple = 100;
            this.tBar.TrackBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(8)))), ((int)(((byte)(37)))));
            this.tBar.TrackBorder = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(52)))), ((int)(((byte)(68)))));
            this.tBar.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBar.TrackerImage = true;
            this.tBar.TrackerSize = new System.Drawing.Size(14, 17);
            this.tBar.TrackInnerBorder = System.Drawing.Color.Silver;
            this.tBar.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(52)))), ((int)(((byte)(68)))));
            this.tBar.TrackLineHeight = 3;
            this.tBar.Value = 0;
            // 
            // myPanel1
            // 
            this.myPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("myPanel1.BackgroundImage")));
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.NoOutline_AllInside;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel1.Location = new System.Drawing.Point(2, 162);
            this.myPanel1.MouseWheelScroll = false;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(42, 20);
            this.myPanel1.TabIndex = 40;
            this.myPanel1.Visible = false;
            // 
            // btn_Mute
            // 
            this.btn_Mute.BackColor = System.Drawing.Color.Transparent;
            this.btn_Mute.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Mute.DisEnableImage = null;
            this.btn_Mute.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Mute.FontColor = System.Drawing.Color.White;
            this.btn_Mute.IsEnabled = true;
            this.btn_Mute.Location = new System.Drawing.Point(4, 174);
            this.btn_Mute.Name = "btn_Mute";
            this.btn_Mute.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Mute.NormalHoverImage")));
            this.btn_Mute.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Mute.NormalImage")));
            this.btn_Mute.OffsetX = 0;
            this.btn_Mute.OffsetY = 0;
            this.btn_Mute.Selected = false;
            this.btn_Mute.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Mute.SelectedImage")));
            this.btn_Mute.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Mute.SelectHoverImage")));
            this.btn_Mute.Size = new System.Drawing.Size(30, 14);
            this.btn_Mute.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_Mute.TabIndex = 38;
            this.btn_Mute.TabStop = false;
            this.btn_Mute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Mute.ToolTipText = null;
            // 
            // upDowTxt
            // 
            this.upDowTxt.BackColor = System.Drawing.Color.Transparent;
            this.upDowTxt.ButtonIncrement = 0.2F;
            this.upDowTxt.DownImage = ((System.Drawing.Image)(resources.GetObject("upDowTxt.DownImage")));
            this.upDowTxt.DownPressImage = ((System.Drawing.Image)(resources.GetObject("upDowTxt.DownPressImage")));
            this.upDowTxt.DrawImage = false;
            this.upDowTxt.Font = new System.Drawing.Font("Calibri", 8F);
            this.upDowTxt.ForeColor = System.Drawing.Color.White;
            this.upDowTxt.LeftRightKeyIncrement = 0.02F;
            this.upDowTxt.Lines = new string[] {
        "0.0dB"};
            this.upDowTxt.Location = new System.Drawing.Point(1, 27);
            this.upDowTxt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upDowTxt.MaxValue = 0F;
            this.upDowTxt.MinValue = -40F;
            this.upDowTxt.MouseWheelIncrement = 0.2F;
            this.upDowTxt.Name = "upDowTxt";
            this.upDowTxt.Places = 1;
            this.upDowTxt.ReadOnly = false;
            this.upDowTxt.ShowBorder = false;
            this.upDowTxt.ShowDownButton = false;
            this.upDowTxt.ShowUpDown = false;
            this.upDowTxt.Size = new System.Drawing.Size(39, 14);
            this.upDowTxt.TabIndex = 39;
            this.upDowTxt.TabStop = false;
            this.upDowTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upDowTxt.TextBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(44)))), ((int)(((byte)(43)))));
            this.upDowTxt.TextImage = ((System.Drawing.Image)(resources.GetObject("upDowTxt.TextImage")));
            this.upDowTxt.TextTabStop = true;
            this.upDowTxt.Unit = "dB";
            this.upDowTxt.UpDownKeyIncrement = 0.1F;
            this.upDowTxt.UpImage = ((System.Drawing.Image)(resources.GetObject("upDowTxt.UpImage")));
            this.upDowTxt.UpPressImage = ((System.Drawing.Image)(resources.GetObject("upDowTxt.UpPressImage")));
            this.upDowTxt.Value = 0F;
            // 
            // btn_Link
            // 
            this.btn_Link.BackColor = System.Drawing.Color.Transparent;
            this.btn_Link.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Link.DisEnableImage = null;
            this.btn_Link.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Link.FontColor = System.Drawing.Color.White;
            this.btn_Link.IsEnabled = true;
            this.btn_Link.Location = new System.Drawing.Point(13, 139);
            this.btn_Link.Name = "btn_Link";
            this.btn_Link.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Link.NormalHoverImage")));
            this.btn_Link.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Link.NormalImage")));
            this.btn_Link.OffsetX = 0;
            this.btn_Link.OffsetY = 0;
            this.btn_Link.Selected = false;
            this.btn_Link.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Link.SelectedImage")));
            this.btn_Link.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Link.SelectHoverImage")));
            this.btn_Link.Size = new System.Drawing.Size(17, 17);
            this.btn_Link.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_Link.TabIndex = 41;
            this.btn_Link.TabStop = false;
            this.btn_Link.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Link.ToolTipText = null;
            // 
            // btn_Text
            // 
            this.btn_Text.BackColor = System.Drawing.Color.Transparent;
            this.btn_Text.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Text.DisEnableImage = null;
            this.btn_Text.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Text.FontColor = System.Drawing.Color.White;
            this.btn_Text.IsEnabled = true;
            this.btn_Text.Location = new System.Drawing.Point(2, 1);
            this.btn_Text.Name = "btn_Text";
            this.btn_Text.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Text.NormalHoverImage")));
            this.btn_Text.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Text.NormalImage")));
            this.btn_Text.OffsetX = 0;
            this.btn_Text.OffsetY = 1;
            this.btn_Text.Selected = false;
            this.btn_Text.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Text.SelectedImage")));
            this.btn_Text.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Text.SelectHoverImage")));
            this.btn_Text.Size = new System.Drawing.Size(42, 20);
            this.btn_Text.TabIndex = 37;
            this.btn_Text.TabStop = false;
            this.btn_Text.Text = "CH 1";
            this.btn_Text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Text.ToolTipText = null;
            // 
            // LevelBar
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btn_Mute);
            this.Controls.Add(this.upDowTxt);
            this.Controls.Add(this.btn_Link);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.btn_Text);
            this.Controls.Add(this.tBar);
            this.Size = new System.Drawing.Size(46, 198);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Mute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDowTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Link)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
