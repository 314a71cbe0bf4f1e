/*
 * Borderless form that paints its own caption strip and outline and implements moving and resizing
 * with the mouse. OnPaint fills the caption, writes Text into it, then strokes an outline that is
 * rounded for RoundStyle.All, and SetRegion clips the window to the same rounded shape again on
 * every size change. HitTest turns a point into edge bit flags or 16 for the caption. OnMouseDown
 * stores that hit, the screen position and the bounds, then captures the mouse. OnMouseMove either
 * sets a resize cursor or rebuilds Bounds from the stored start plus the screen delta, and
 * OnMouseUp releases.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace AppControl
{
    #region Win8Form
    /// <summary>
    /// 无边框窗体：自己画标题栏和边框，拖动标题栏移动，CanResize 时拖动边框改变大小
    /// </summary>
    public class Win8Form : Form
    {
        #region Fields
        /// <summary>
        /// The caption fill and the border pen both use this colour.
        /// </summary>
        private static readonly Color CaptionColor = Color.FromArgb(0, 162, 233);
        private int _borderWidth = 1;
        private bool _canResize = true;
        private Font _captionFont = Control.DefaultFont;
        private int _captionHeight = 24;
        private RoundStyle _roundStyle = RoundStyle.None;

        // Edges (1 left, 2 top, 4 right, 8 bottom) or 16 (caption) held by the mouse.
        private int _hit = 0;
        /// <summary>
        /// Stored in screen coordinates, because the form itself moves during a drag and client
        /// coordinates would shift along with it.
        /// </summary>
        private Point _downPoint;
        /// <summary>
        /// Every move is computed from this snapshot plus the total delta rather than step by step.
        /// </summary>
        private Rectangle _downBounds;
        #endregion Fields

        #region Initialization
        public Win8Form()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
            // Removes the system caption and border, so moving, resizing and the caption drawing
            // all come from this class.
            this.FormBorderStyle = FormBorderStyle.None;
        }
        #endregion Initialization

        #region Properties
        /// <summary>
        /// 边框宽度
        /// </summary>
        [Category("附加属性"), Description("边框宽度"), DefaultValue(1)]
        public int BorderWidth
        {
            get { return this._borderWidth; }
            set { this._borderWidth = value; this.Invalidate(); }
        }

        /// <summary>
        /// 是否可以拖动边框改变大小
        /// </summary>
        [Category("附加属性"), Description("是否可以拖动边框改变大小"), DefaultValue(true)]
        public bool CanResize
        {
            get { return this._canResize; }
            set { this._canResize = value; }
        }

        /// <summary>
        /// 标题字体
        /// </summary>
        [Category("附加属性"), Description("标题字体")]
        public Font CaptionFont
        {
            get { return this._captionFont; }
            set { this._captionFont = value; this.Invalidate(); }
        }

        /// <summary>
        /// 标题栏高度
        /// </summary>
        [Category("附加属性"), Description("标题栏高度"), DefaultValue(24)]
        public int CaptionHeight
        {
            get { return this._captionHeight; }
            set { this._captionHeight = value; this.Invalidate(); }
        }

        /// <summary>
        /// 圆角样式
        /// </summary>
        [Category("附加属性"), Description("圆角样式"), DefaultValue(typeof(RoundStyle), "None")]
        public RoundStyle RoundStyle
        {
            get { return this._roundStyle; }
            // The clip region is rebuilt before the repaint so the window shape matches the new
            // style.
            set { this._roundStyle = value; this.SetRegion(); this.Invalidate(); }
        }
        #endregion Properties

        #region Override
        private GraphicsPath CreateOutline()
        {
            // A radius of 0 gives the square outline for RoundStyle.None.
            return DrawHelper.CreatePath(this.ClientRectangle, this._roundStyle == RoundStyle.All ? 6 : 0, false);
        }

        /// <summary>
        /// Clips the window to the rounded outline, or removes the clip for RoundStyle.None.
        /// </summary>
        private void SetRegion()
        {
            if (this._roundStyle == RoundStyle.None)
            {
                // A null Region removes the clip, so the window is a plain rectangle again.
                this.Region = null;
                return;
            }
            // The path rectangle is one pixel wider and taller than the form, for example 301 ×
            // 201 for a 300 × 200 form, so the straight right and bottom edges fall outside the
            // window and mainly the corners are cut.
            using (GraphicsPath path = DrawHelper.CreatePath(new Rectangle(0, 0, this.Width + 1, this.Height + 1), 6, false))
            {
                this.Region = new Region(path);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The region is a fixed shape, so it must be rebuilt for each new size or the window
            // would keep its old clip.
            this.SetRegion();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The caption is client-area painting done here, so a Text change needs an explicit
            // repaint.
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (SolidBrush brush = new SolidBrush(CaptionColor))
            {
                g.FillRectangle(brush, 0, 0, this.Width, this._captionHeight);
            }
            // The text is inset by the border width plus 2 px on each side; with BorderWidth 1 and
            // Width 300 it gets x 3 and width 294.
            Rectangle text = new Rectangle(this._borderWidth + 2, 0, this.Width - 2 * this._borderWidth - 4, this._captionHeight);
            // The text is centred vertically on one line and cut with an ellipsis when it is too
            // long for the caption.
            TextRenderer.DrawText(g, this.Text, this._captionFont, text, Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            // A zero or negative BorderWidth skips the outline entirely.
            if (this._borderWidth <= 0) return;
            using (SmoothingModeGraphics smooth = new SmoothingModeGraphics(g))
            using (GraphicsPath path = this.CreateOutline())
            using (Pen pen = new Pen(CaptionColor, this._borderWidth * 2))
            {
                // Twice the width, half of it clipped away outside the window.
                g.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// Edge flags under p when CanResize, else 16 in the caption, else 0.
        /// </summary>
        private int HitTest(Point p)
        {
            int hit = 0;
            if (this._canResize)
            {
                // The grab zone is at least 3 px wide so a 1 px border can still be caught. For
                // Width 300, x 0..2 sets the left flag and x 297..299 sets the right flag, and a
                // corner combines two flags, as with top-left 1 | 2 = 3.
                int w = Math.Max(this._borderWidth, 3);
                if (p.X < w) hit |= 1;
                if (p.Y < w) hit |= 2;
                if (p.X >= this.Width - w) hit |= 4;
                if (p.Y >= this.Height - w) hit |= 8;
            }
            // The caption counts only where no edge was hit, so the top strip inside the caption
            // resizes instead of moving. With CanResize off, the whole caption strip moves the
            // form.
            if (hit == 0 && p.Y < this._captionHeight) hit = 16;
            return hit;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button starts a move or a resize; _hit keeps its previous value for
            // other buttons.
            if (e.Button != MouseButtons.Left) return;
            this._hit = this.HitTest(e.Location);
            this._downPoint = Control.MousePosition;
            this._downBounds = this.Bounds;
            // Capture is taken only when something is held, so moves outside the window keep
            // arriving during a drag.
            this.Capture = this._hit != 0;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // With nothing held, the move only updates the cursor; values such as 0, 16 or 5 (left
            // and right together on a very narrow form) fall to the default arrow.
            if (this._hit == 0)
            {
                switch (this.HitTest(e.Location))
                {
                    case 1: case 4: this.Cursor = Cursors.SizeWE; break;
                    case 2: case 8: this.Cursor = Cursors.SizeNS; break;
                    case 3: case 12: this.Cursor = Cursors.SizeNWSE; break;
                    case 6: case 9: this.Cursor = Cursors.SizeNESW; break;
                    default: this.Cursor = Cursors.Default; break;
                }
                return;
            }
            int dx = Control.MousePosition.X - this._downPoint.X;
            int dy = Control.MousePosition.Y - this._downPoint.Y;
            Rectangle r = this._downBounds;
            if (this._hit == 16)
            {
                r.Offset(dx, dy);
            }
            else
            {
                // The left edge follows the mouse while the width changes by the opposite amount,
                // so the right edge stays put: dragging 10 px left gives X − 10 and Width + 10.
                // The top edge works the same way with Y and Height.
                if ((this._hit & 1) != 0) { r.X += dx; r.Width -= dx; }
                if ((this._hit & 2) != 0) { r.Y += dy; r.Height -= dy; }
                if ((this._hit & 4) != 0) r.Width += dx;
                if ((this._hit & 8) != 0) r.Height += dy;
            }
            // A change in size here runs OnSizeChanged, which rebuilds the clip region.
            this.Bounds = r;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Clearing the hit returns later moves to cursor feedback only.
            this._hit = 0;
            this.Capture = false;
        }
        #endregion Override
    }
    #endregion Win8Form
}
