/*
 * Panel that paints an optional border on top of its normal painting and can ignore the mouse
 * wheel. The constructor switches to double-buffered user painting with a full repaint on resize,
 * so the border, which hugs the edges, is redrawn at every size. Each border setter invalidates,
 * and OnPaint reads the three border fields on the next paint: it adds nothing for
 * NoOutline_AllInside, two offset rectangles for Etched, and an antialiased rounded path from
 * DrawHelper.CreatePath for CurveEdge. MouseWheelScroll only gates OnMouseWheel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace AppControl
{
    #region MyPanel
    /// <summary>
    /// 可选边框样式的面板
    /// </summary>
    public class MyPanel : Panel
    {
        /// <summary>
        /// 边框样式
        /// </summary>
        public enum BorderMode
        {
            /// <summary>
            /// 不画边框
            /// </summary>
            NoOutline_AllInside,
            /// <summary>
            /// 蚀刻线边框（深色线加浅色线）
            /// </summary>
            Etched,
            /// <summary>
            /// 圆角边框
            /// </summary>
            CurveEdge
        }

        #region Fields
        private BorderMode _border3DStyle = BorderMode.NoOutline_AllInside;
        private Color _borderColor = Color.FromArgb(180, 180, 180);
        private float _borderWith = 1F;
        private bool _mouseWheelScroll = true;
        #endregion Fields

        #region Initialization
        public MyPanel()
        {
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer draws background and
            // border into one buffer, which avoids flicker. ResizeRedraw repaints the whole
            // control on resize; without it, growing the panel would leave the old border line
            // inside the new area.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Lets BackColor carry an alpha below 255.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Applies the flags set above to the existing window.
            this.UpdateStyles();
        }
        #endregion Initialization

        #region Properties
        /// <summary>
        /// 边框样式
        /// </summary>
        [Category("附加属性"), Description("边框样式"), DefaultValue(typeof(BorderMode), "NoOutline_AllInside")]
        public BorderMode Border3DStyle
        {
            get { return this._border3DStyle; }
            set { this._border3DStyle = value; this.Invalidate(); }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        [Category("附加属性"), Description("边框颜色")]
        public Color BorderColor
        {
            get { return this._borderColor; }
            set { this._borderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 边框线宽（0 画一像素的细线）
        /// </summary>
        [Category("附加属性"), Description("边框线宽"), DefaultValue(1F)]
        public float BorderWith
        {
            get { return this._borderWith; }
            set { this._borderWith = value; this.Invalidate(); }
        }

        /// <summary>
        /// 是否响应鼠标滚轮（滚动内容并引发 MouseWheel）
        /// </summary>
        [Category("附加属性"), Description("是否响应鼠标滚轮"), DefaultValue(true)]
        public bool MouseWheelScroll
        {
            get { return this._mouseWheelScroll; }
            // This value is not drawn, so unlike the border setters it needs no Invalidate.
            set { this._mouseWheelScroll = value; }
        }
        #endregion Properties

        #region Override
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // With MouseWheelScroll off the wheel neither scrolls the panel nor raises MouseWheel.
            if (this._mouseWheelScroll)
                base.OnMouseWheel(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting, which raises Paint, runs first, so the border is drawn over anything
            // that Paint handlers draw.
            base.OnPaint(e);
            // DrawRectangle covers width + 1 pixels, so a 100 × 50 panel uses 0..99 by 0..49 and a
            // one-pixel line lands on the last column and row.
            Rectangle r = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            using (Pen pen = new Pen(this._borderColor, this._borderWith))
            {
                // NoOutline_AllInside has no case here, so it shows only the base painting.
                switch (this._border3DStyle)
                {
                    case BorderMode.Etched:
                        // A dark line with a light line one pixel right and below it.
                        r.Width--;
                        r.Height--;
                        e.Graphics.DrawRectangle(pen, r);
                        // Both rectangles are one pixel smaller so that the light copy, shifted by
                        // (1, 1), still ends on the last pixel: for width 100 the dark line spans
                        // x 0..98 and the light one spans 1..99.
                        r.Offset(1, 1);
                        // ControlPaint.LightLight gives a much lighter tint of the border colour;
                        // the pen keeps the same width.
                        using (Pen light = new Pen(ControlPaint.LightLight(this._borderColor), this._borderWith))
                        {
                            e.Graphics.DrawRectangle(light, r);
                        }
                        break;
                    case BorderMode.CurveEdge:
                        using (SmoothingModeGraphics smooth = new SmoothingModeGraphics(e.Graphics))
                        using (GraphicsPath path = DrawHelper.CreatePath(this.ClientRectangle, 6, false))
                        {
                            // The rounded path uses the full ClientRectangle with radius 6, and
                            // the enclosing SmoothingModeGraphics restores the previous smoothing
                            // mode when the using block ends.
                            e.Graphics.DrawPath(pen, path);
                        }
                        break;
                }
            }
        }
        #endregion Override
    }
    #endregion MyPanel
}
