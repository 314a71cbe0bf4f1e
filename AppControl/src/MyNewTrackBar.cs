/*
 * Draws a slider with its own layout and painting: optional small and large ticks, a track filled
 * from Minimum up to Value, and a tracker shown as a state image or a drawn rectangle. All
 * positions come from GetTravel, which gives the pixel span the tracker centre moves along.
 * ValueToPos and PosToValue map between that span and Minimum..Maximum, mirroring the axis for
 * vertical bars so Maximum is at the top. Every change to Value goes through SetValue, which
 * clamps, repaints and raises Scroll only when a mouse, key or double-click handler passes
 * scroll=true. The mouse handlers share _dragging, _dragOffset and _trackerState: a press on the
 * tracker starts a drag, moves update Value or the hover look, and any release ends the drag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace AppControl
{
    #region MyNewTrackBar
    /// <summary>
    /// 推子（滑块）。用户拖动滑块、点击轨道或按方向键改变 Value 并引发 Scroll；代码设置 Value
    /// 不引发事件；鼠标滚轮只引发 MouseWheel，不移动 Value（由使用者自己步进）。
    /// 竖直方向时 Maximum 在上。
    /// </summary>
    public class MyNewTrackBar : Control
    {
        #region Fields
        private int _minimum = 0;
        private int _maximum = 100;
        private int _value = 0;
        private int _smallChange = 1;
        private int _largeChange = 5;
        private int _tickFrequency = 10;
        private int _smallTickFrequency = 5;
        private int _smallTickWidth = 3;
        /// <summary>
        /// Stored only; nothing in this class reads it.
        /// </summary>
        private int _tickMultiple = 1;
        private int _defaultValue = 0;
        private bool _doubleClickDefault = false;
        private Orientation _orientation = Orientation.Horizontal;
        /// <summary>
        /// When true, a tracker that is neither hovered nor pressed uses ActivityImage; a drawn
        /// tracker gets a TrackBarColor outline.
        /// </summary>
        private bool _activity = false;
        private bool _hideTrackLine = false;
        private bool _trackerImage = false;
        /// <summary>
        /// Width and height in pixels. Half of the size along the axis moves the travel ends
        /// inward, so the tracker does not overhang the ends of the track.
        /// </summary>
        private Size _trackerSize = new Size(12, 16);
        private int _indentWidth = 0;
        private int _indentHeight = 0;
        private int _trackLineHeight = 3;
        private Image _normalImage;
        private Image _hoverImage;
        private Image _pressedImage;
        private Image _activityImage;
        private Image _enableImage;
        private Color _borderColor = SystemColors.ActiveBorder;
        private Color _tickColor = Color.Gray;
        private Color _trackBarColor = Color.FromArgb(154, 8, 37);
        private Color _trackBorder = Color.FromArgb(39, 52, 68);
        private Color _trackerColor = Color.FromArgb(64, 64, 64);
        private Color _trackInnerBorder = Color.Silver;
        private Color _trackLineColor = Color.FromArgb(39, 52, 68);

        /// <summary>
        /// Mouse state of the tracker only. It picks the tracker image and changes only through
        /// SetTrackerState, which repaints only on a real change.
        /// </summary>
        private ControlState _trackerState = ControlState.Normal;
        /// <summary>
        /// True from a left press on the tracker until any mouse button is released.
        /// </summary>
        private bool _dragging = false;
        /// <summary>
        /// Tracker centre minus the mouse coordinate at the press. It is added back on every move,
        /// so the tracker keeps its grip point instead of jumping its centre to the cursor.
        /// </summary>
        private int _dragOffset = 0;
        #endregion Fields

        #region Initialization
        public MyNewTrackBar()
        {
            // OnPaint draws everything. ResizeRedraw repaints on resize because all geometry is
            // recomputed from the current size.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
        }
        #endregion Initialization

        #region Properties
        /// <summary>
        /// 最小值（大于 Maximum 时 Maximum 随之改变）
        /// </summary>
        [Category("附加属性"), Description("最小值")]
        public int Minimum
        {
            get { return this._minimum; }
            set
            {
                this._minimum = value;
                // Example: Minimum 0, Maximum 100, Value 10. Setting Minimum to 150 raises Maximum
                // to 150, and SetValue clamps Value to 150 without raising Scroll.
                if (this._maximum < value) this._maximum = value;
                this.SetValue(this._value, false);
                this.Invalidate();
            }
        }

        /// <summary>
        /// 最大值（小于 Minimum 时 Minimum 随之改变）
        /// </summary>
        [Category("附加属性"), Description("最大值")]
        public int Maximum
        {
            get { return this._maximum; }
            set
            {
                this._maximum = value;
                // Keeps Minimum <= Maximum, then re-clamps Value without raising Scroll.
                if (this._minimum > value) this._minimum = value;
                this.SetValue(this._value, false);
                this.Invalidate();
            }
        }

        /// <summary>
        /// 当前值，限制在 Minimum..Maximum；设置时不引发 Scroll
        /// </summary>
        [Category("附加属性"), Description("当前值")]
        public int Value
        {
            get { return this._value; }
            set { this.SetValue(value, false); }
        }

        /// <summary>
        /// 方向键的步进值
        /// </summary>
        [Category("附加属性"), Description("滑块为响应键盘输入（箭头键）而移动的位置数")]
        public int SmallChange
        {
            get { return this._smallChange; }
            // Not range-checked: zero makes the arrow keys do nothing, and a negative value
            // reverses their direction.
            set { this._smallChange = value; }
        }

        /// <summary>
        /// 点击轨道时的步进值
        /// </summary>
        [Category("附加属性"), Description("点击轨道时滑块移动的位置数")]
        public int LargeChange
        {
            get { return this._largeChange; }
            // Caps the step of each track click; zero makes track clicks do nothing.
            set { this._largeChange = value; }
        }

        /// <summary>
        /// 大刻度间隔
        /// </summary>
        [Category("附加属性"), Description("指示在TrackBar刻度线间的位置数")]
        public int TickFrequency
        {
            get { return this._tickFrequency; }
            // A value of zero or less hides the large ticks, because DrawTicks returns early.
            set { this._tickFrequency = value; this.Invalidate(); }
        }

        /// <summary>
        /// 小刻度间隔
        /// </summary>
        [Category("附加属性"), Description("指示在TrackBar 最小刻度线间的位置数")]
        public int SmallTickFrequency
        {
            get { return this._smallTickFrequency; }
            set { this._smallTickFrequency = value; this.Invalidate(); }
        }

        /// <summary>
        /// 小刻度伸出轨道两侧的长度
        /// </summary>
        [Category("附加属性"), Description("小刻度线的长度")]
        public int SmallTickWidth
        {
            get { return this._smallTickWidth; }
            set { this._smallTickWidth = value; this.Invalidate(); }
        }

        /// <summary>
        /// 刻度值倍数（显示值 = 刻度值 / TickMultiple），只保存供使用者换算，推子本身不画刻度文字
        /// </summary>
        [Category("附加属性"), Description("刻度值倍数")]
        public int TickMultiple
        {
            get { return this._tickMultiple; }
            set { this._tickMultiple = value; }
        }

        /// <summary>
        /// 双击时恢复的默认值
        /// </summary>
        [Category("附加属性"), Description("默认值")]
        public int DefaultValue
        {
            get { return this._defaultValue; }
            set { this._defaultValue = value; }
        }

        /// <summary>
        /// 双击是否恢复默认值
        /// </summary>
        [Category("附加属性"), Description("双击是否恢复默认值")]
        public bool DoubleClickDefault
        {
            get { return this._doubleClickDefault; }
            set { this._doubleClickDefault = value; }
        }

        /// <summary>
        /// 方向
        /// </summary>
        [Category("附加属性"), Description("方向")]
        public Orientation Orientation
        {
            get { return this._orientation; }
            // Only repaints; Width and Height are not swapped, and the layout is recomputed from
            // the current size on the next paint.
            set { this._orientation = value; this.Invalidate(); }
        }

        /// <summary>
        /// 是否当前活动（显示 ActivityImage）
        /// </summary>
        [Category("附加属性"), Description("指示控件是否当前的活动控件")]
        public bool Activity
        {
            get { return this._activity; }
            set { this._activity = value; this.Invalidate(); }
        }

        /// <summary>
        /// 不画轨道未填充部分
        /// </summary>
        [Category("附加属性"), Description("不画轨道未填充部分")]
        public bool HideTrackLine
        {
            get { return this._hideTrackLine; }
            set { this._hideTrackLine = value; this.Invalidate(); }
        }

        /// <summary>
        /// 滑块是否用图片显示
        /// </summary>
        [Category("附加属性"), Description("滑块是否用图片显示")]
        public bool TrackerImage
        {
            get { return this._trackerImage; }
            set { this._trackerImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 滑块大小
        /// </summary>
        [Category("附加属性"), Description("滑块大小")]
        public Size TrackerSize
        {
            get { return this._trackerSize; }
            set { this._trackerSize = value; this.Invalidate(); }
        }

        /// <summary>
        /// 轨道两端与控件左右边的距离
        /// </summary>
        [Category("附加属性"), Description("轨道两端与控件左右边的距离")]
        public int IndentWidth
        {
            // Read by GetTravel only when the bar is horizontal.
            get { return this._indentWidth; }
            set { this._indentWidth = value; this.Invalidate(); }
        }

        /// <summary>
        /// 轨道两端与控件上下边的距离
        /// </summary>
        [Category("附加属性"), Description("轨道两端与控件上下边的距离")]
        public int IndentHeight
        {
            // Read by GetTravel only when the bar is vertical.
            get { return this._indentHeight; }
            set { this._indentHeight = value; this.Invalidate(); }
        }

        /// <summary>
        /// 轨道粗细
        /// </summary>
        [Category("附加属性"), Description("轨道粗细")]
        public int TrackLineHeight
        {
            get { return this._trackLineHeight; }
            // Thickness across the axis. Half of it plus SmallTickWidth also gives the small-tick
            // half length.
            set { this._trackLineHeight = value; this.Invalidate(); }
        }

        /// <summary>
        /// 滑块正常图片
        /// </summary>
        [Category("附加属性"), Description("滑块正常图片")]
        public Image NormalImage
        {
            get { return this._normalImage; }
            set { this._normalImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 鼠标在滑块上的图片
        /// </summary>
        [Category("附加属性"), Description("鼠标在滑块上的图片")]
        public Image HoverImage
        {
            get { return this._hoverImage; }
            set { this._hoverImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 拖动滑块时的图片
        /// </summary>
        [Category("附加属性"), Description("拖动滑块时的图片")]
        public Image pressedImage
        {
            get { return this._pressedImage; }
            set { this._pressedImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 活动时的滑块图片
        /// </summary>
        [Category("附加属性"), Description("活动时的滑块图片")]
        public Image ActivityImage
        {
            get { return this._activityImage; }
            set { this._activityImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 控件不可用（Enabled 为 false）时的滑块图片
        /// </summary>
        [Category("附加属性"), Description("不可用时的滑块图片")]
        public Image EnableImage
        {
            get { return this._enableImage; }
            set { this._enableImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 画出的滑块的边框颜色
        /// </summary>
        [Category("附加属性"), Description("滑块边框颜色")]
        public Color BorderColor
        {
            get { return this._borderColor; }
            set { this._borderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 刻度颜色
        /// </summary>
        [Category("附加属性"), Description("刻度颜色")]
        public Color TickColor
        {
            get { return this._tickColor; }
            set { this._tickColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 轨道已填充部分（Minimum 到 Value）的颜色
        /// </summary>
        [Category("附加属性"), Description("指示推子轨道颜色")]
        public Color TrackBarColor
        {
            get { return this._trackBarColor; }
            set { this._trackBarColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 轨道边框颜色
        /// </summary>
        [Category("附加属性"), Description("轨道边框颜色")]
        public Color TrackBorder
        {
            get { return this._trackBorder; }
            set { this._trackBorder = value; this.Invalidate(); }
        }

        /// <summary>
        /// 轨道内边框颜色
        /// </summary>
        [Category("附加属性"), Description("轨道内边框颜色")]
        public Color TrackInnerBorder
        {
            get { return this._trackInnerBorder; }
            set { this._trackInnerBorder = value; this.Invalidate(); }
        }

        /// <summary>
        /// 轨道未填充部分的颜色
        /// </summary>
        [Category("附加属性"), Description("轨道未填充部分的颜色")]
        public Color TrackLineColor
        {
            get { return this._trackLineColor; }
            set { this._trackLineColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 画出的滑块（不用图片时）的颜色
        /// </summary>
        [Category("附加属性"), Description("滑块颜色")]
        public Color TrackerColor
        {
            get { return this._trackerColor; }
            set { this._trackerColor = value; this.Invalidate(); }
        }
        #endregion Properties

        #region Events
        /// <summary>
        /// 用户拖动、点击轨道、按方向键或双击恢复默认值使 Value 改变时触发
        /// </summary>
        [Category("附加属性"), Description("用户移动滑块时触发")]
        public event EventHandler Scroll;

        protected virtual void OnScroll(EventArgs e)
        {
            if (this.Scroll != null) this.Scroll(this, e);
        }
        #endregion Events

        #region Layout
        private bool IsVertical
        {
            get { return this._orientation == Orientation.Vertical; }
        }

        /// <summary>
        /// Pixel range (along the axis) that the tracker centre travels: a is the Minimum end for
        /// horizontal bars, the Maximum end (top) for vertical ones.
        /// </summary>
        private void GetTravel(out int a, out int b)
        {
            bool v = this.IsVertical;
            // Example: horizontal, Width 200, TrackerSize 12x16, IndentWidth 0. Then half is 6, a
            // = 6 and b = 194.
            int half = (v ? this._trackerSize.Height : this._trackerSize.Width) / 2;
            a = (v ? this._indentHeight : this._indentWidth) + half;
            // b is kept at least a + 1 so PosToValue never divides by zero. With Width 10, 10 - 6
            // = 4, so b becomes 7, past the control's edge.
            b = Math.Max(a + 1, (v ? this.Height : this.Width) - a);
        }

        private int ValueToPos(int value)
        {
            int a, b;
            this.GetTravel(out a, out b);
            // Max(1, range) covers Minimum == Maximum, where every value lands at a. Example with
            // a = 6, b = 194 and range 0..100: value 50 gives 6 + round(50 * 188 / 100) = 100.
            int p = a + (int)Math.Round((double)(value - this._minimum) * (b - a) / Math.Max(1, this._maximum - this._minimum));
            // Vertical bars mirror within the span: a horizontal p of 6 becomes 194, so Minimum
            // sits at the bottom and Maximum at the top.
            return this.IsVertical ? a + b - p : p;
        }

        private int PosToValue(int pos)
        {
            int a, b;
            this.GetTravel(out a, out b);
            // Undoes the vertical mirror before scaling back to a value.
            if (this.IsVertical) pos = a + b - pos;
            // The result is not clamped: position 0 gives round(-6 * 100 / 188) = -3, which
            // SetValue later clamps to Minimum. Position 100 gives 50, the inverse of the
            // ValueToPos example.
            return this._minimum + (int)Math.Round((double)(pos - a) * (this._maximum - this._minimum) / (b - a));
        }

        private Rectangle TrackerRect
        {
            get
            {
                int p = this.ValueToPos(this._value);
                Size s = this._trackerSize;
                // Centred across the axis and centred on p along it. The same rectangle is used
                // for hit-testing and painting, so both follow the current Value.
                return this.IsVertical ? new Rectangle((this.Width - s.Width) / 2, p - s.Height / 2, s.Width, s.Height)
                                       : new Rectangle(p - s.Width / 2, (this.Height - s.Height) / 2, s.Width, s.Height);
            }
        }

        /// <summary>
        /// Clamps to Minimum..Maximum; raises Scroll only for a user change that moved the value.
        /// </summary>
        private void SetValue(int value, bool scroll)
        {
            // Clamping first makes out-of-range PosToValue results and key steps past the ends
            // settle at Minimum or Maximum.
            value = Math.Max(this._minimum, Math.Min(this._maximum, value));
            // An unchanged value neither repaints nor raises Scroll. Small drag moves inside one
            // value step, or a key press at an end, therefore raise no event.
            if (value == this._value) return;
            this._value = value;
            this.Invalidate();
            // Scroll is raised after _value is stored, so handlers read the new Value.
            if (scroll) this.OnScroll(EventArgs.Empty);
        }

        private void SetTrackerState(ControlState state)
        {
            if (this._trackerState == state) return;
            this._trackerState = state;
            this.Invalidate();
        }
        #endregion Layout

        #region Mouse and keys
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Focus lets the arrow keys reach OnKeyDown after a click.
                this.Focus();
                int m = this.IsVertical ? e.Y : e.X;
                if (this.TrackerRect.Contains(e.Location))
                {
                    this._dragging = true;
                    // Example: tracker centre at 100 and press at 104 give an offset of -4, so a
                    // later move to 114 is read as position 110.
                    this._dragOffset = this.ValueToPos(this._value) - m;
                    this.SetTrackerState(ControlState.Pressed);
                }
                else
                {
                    // A click on the track steps towards the click by at most LargeChange.
                    int target = this.PosToValue(m);
                    // Example: Value 50, LargeChange 5. A click that maps to 52 steps 2 to reach
                    // 52; one that maps to 80 steps 5 to reach 55. Scroll is raised whenever the
                    // value moves.
                    int step = Math.Min(this._largeChange, Math.Abs(target - this._value));
                    this.SetValue(this._value + (target > this._value ? step : -step), true);
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // While dragging, the cursor coordinate plus the grip offset is converted and clamped.
            // Without a drag, only the tracker's hover look is updated.
            if (this._dragging)
                this.SetValue(this.PosToValue((this.IsVertical ? e.Y : e.X) + this._dragOffset), true);
            else
                this.SetTrackerState(this.TrackerRect.Contains(e.Location) ? ControlState.Hover : ControlState.Normal);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // A release of any button ends a drag, and the look then follows where the cursor is
            // now.
            this._dragging = false;
            this.SetTrackerState(this.TrackerRect.Contains(e.Location) ? ControlState.Hover : ControlState.Normal);
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // During a drag the pressed look stays even after the cursor leaves the control.
            if (!this._dragging) this.SetTrackerState(ControlState.Normal);
            base.OnMouseLeave(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // The mouse-down of the double-click has already been handled and may have stepped
            // Value or started a drag. DefaultValue is then clamped by SetValue, which raises
            // Scroll only if Value changes.
            if (this._doubleClickDefault) this.SetValue(this._defaultValue, true);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Arrow keys normally move focus between controls; marking them as input keys sends
            // them to OnKeyDown instead.
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Up and Right increase the value, matching Maximum at the top of vertical bars and at
            // the right of horizontal ones. SetValue clamps at both ends.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Right)
                this.SetValue(this._value + this._smallChange, true);
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Left)
                this.SetValue(this._value - this._smallChange, true);
        }
        #endregion Mouse and keys

        #region Paint
        /// <summary>
        /// Ticks every freq units across the track, half length len; skipped when closer than 3 px.
        /// </summary>
        private void DrawTicks(Graphics g, Pen pen, int freq, int len)
        {
            int a, b;
            this.GetTravel(out a, out b);
            // long keeps Maximum - Minimum and the loop counter from overflowing int at extreme
            // ranges.
            long range = (long)this._maximum - this._minimum;
            // Tick spacing in pixels is freq * (b - a) / range, and ticks are skipped when it is
            // under 3. Example: range 100 and b - a = 188. Freq 1 gives 188 < 300 and is skipped;
            // freq 5 gives 940, so ticks are drawn about 9 px apart.
            if (freq <= 0 || range <= 0 || (long)freq * (b - a) < 3 * range) return;
            // Cross-axis centre line of the control; each tick extends len to both sides of it.
            int c = (this.IsVertical ? this.Width : this.Height) / 2;
            // Ticks start at Minimum; Maximum gets a tick only when the range is a multiple of
            // freq.
            for (long v = this._minimum; v <= this._maximum; v += freq)
            {
                int p = this.ValueToPos((int)v);
                if (this.IsVertical)
                    g.DrawLine(pen, c - len, p, c + len, p);
                else
                    g.DrawLine(pen, p, c - len, p, c + len);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            bool v = this.IsVertical;
            int a, b, h = this._trackLineHeight;
            this.GetTravel(out a, out b);
            using (Pen pen = new Pen(this._tickColor))
            {
                // Small ticks reach SmallTickWidth beyond each edge of the track, and large ticks
                // span the control's full cross size. Both are drawn before the track, which then
                // covers their middles.
                this.DrawTicks(g, pen, this._smallTickFrequency, h / 2 + this._smallTickWidth);
                this.DrawTicks(g, pen, this._tickFrequency, (v ? this.Width : this.Height) / 2);
            }
            // The track, its unfilled part (unless HideTrackLine), the filled part from Minimum to
            // Value, then its borders.
            Rectangle track = v ? new Rectangle((this.Width - h) / 2, a, h, b - a) : new Rectangle(a, (this.Height - h) / 2, b - a, h);
            int p = this.ValueToPos(this._value);
            // A horizontal fill runs from the left end to p; a vertical fill runs from p down to
            // the bottom end, where Minimum sits.
            Rectangle fill = v ? Rectangle.FromLTRB(track.Left, p, track.Right, track.Bottom) : Rectangle.FromLTRB(track.Left, track.Top, p, track.Bottom);
            if (!this._hideTrackLine)
            {
                using (SolidBrush brush = new SolidBrush(this._trackLineColor))
                    g.FillRectangle(brush, track);
            }
            // The inner border is drawn before the fill, so it stays visible only along the
            // unfilled part.
            using (Pen pen = new Pen(this._trackInnerBorder))
                g.DrawRectangle(pen, track.X + 1, track.Y + 1, track.Width - 2, track.Height - 2);
            // When Enabled is false the fill is ControlDark instead of TrackBarColor.
            using (SolidBrush brush = new SolidBrush(this.Enabled ? this._trackBarColor : SystemColors.ControlDark))
                g.FillRectangle(brush, fill);
            // The outer border is drawn last, over the fill.
            using (Pen pen = new Pen(this._trackBorder))
                g.DrawRectangle(pen, track);

            // The tracker: the image of its state when TrackerImage, else a drawn rectangle.
            Rectangle t = this.TrackerRect;
            // Image order: EnableImage when disabled, then pressed, then hover, then ActivityImage
            // when Activity is set. Any missing image falls back to NormalImage.
            Image img = !this.Enabled ? this._enableImage
                : this._trackerState == ControlState.Pressed ? this._pressedImage
                : this._trackerState == ControlState.Hover ? this._hoverImage
                : this._activity ? this._activityImage : null;
            img = img ?? this._normalImage;
            // With no usable image, even when TrackerImage is true, the drawn rectangle below is
            // used instead.
            if (this._trackerImage && img != null)
            {
                g.DrawImage(img, t);
                // Returning here skips the drawn rectangle.
                return;
            }
            using (SolidBrush brush = new SolidBrush(this.Enabled ? this._trackerColor : SystemColors.ControlDark))
                g.FillRectangle(brush, t);
            // An active tracker is outlined in TrackBarColor. The size is reduced by one so the
            // outline stays inside the tracker rectangle.
            using (Pen pen = new Pen(this._activity ? this._trackBarColor : this._borderColor))
                g.DrawRectangle(pen, t.X, t.Y, t.Width - 1, t.Height - 1);
        }
        #endregion Paint
    }
    #endregion MyNewTrackBar
}
