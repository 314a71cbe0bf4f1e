/*
 * Draws a vertical level meter: the value's position between MinValue and MaxValue sets the height
 * of a green bar rising from the bottom, over a grid of StepCount equal cells. The top two cells
 * form a faint red alarm band and the next two a faint yellow warning band. When the bar reaches
 * into those bands, solid red and yellow fills grow upward from each band's lower edge. Every
 * setter only stores its value and invalidates, so all geometry is recomputed from the fields on
 * each paint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace AppControl
{
    public class MyInputLevel : PictureBox
    {
        #region Declaration
        /// <summary>
        /// Turns on double-buffered user painting so each repaint is composed off-screen in one
        /// pass. The translucent green background shows wherever OnPaint leaves cells unfilled.
        /// </summary>
        public MyInputLevel()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            this.UpdateStyles();

            this.Width = 20;
            this.Height = 250;

            this.BackColor = Color.FromArgb(80, 0, 127, 0);

            this.BorderStyle = BorderStyle.FixedSingle;
        }
        #endregion
        private float _maxValue = 0;
        private float _minValue = -80;
        private float _curValue = -30;
        private int _stepCount = 12; //指示控件显示多少个格子

        #region Properties
        /// <summary>
        /// 最高值
        /// </summary>
        [Category("附加属性"), DefaultValue(0)]
        [Description("最高值")]
        public float MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                
                
                this.Invalidate();
            }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        [Category("附加属性"), DefaultValue(-80)]
        [Description("最小值")]
        public float MinValue
        {
            get { return _minValue; }
            set
            {
                _minValue = value;
                
                
                this.Invalidate();
            }
        }

        /// <summary>
        /// 当前值
        /// </summary>
        [Category("附加属性"), DefaultValue(-30)]
        [Description("当前值")]
        public float Value
        {
            get { return _curValue; }
            set
            {
                _curValue = value;
                
                
                this.Invalidate();
            }
        }

        /// <summary>
        /// 指示控件显示多少个格子
        /// </summary>
        [Category("附加属性"), DefaultValue(12)]
        [Description("指示控件显示多少个格子")]
        public int StepCount
        {
            get { return _stepCount; }
            set
            {
                _stepCount = value;
                
                
                this.Invalidate();
            }
        }
        #endregion

        #region Override
        //OnPaint
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            Graphics g = pe.Graphics;

            //总值=最大值与最小值之差
            float totalValue = this._maxValue - this._minValue;

            //总高度=控件的高度
            float totalHeight = this.Height;

            //步长=总高度除以控件中显示的格子数量
            float stepHeight = totalHeight / this._stepCount;

            //比例=总值除以控件总高度
            float scale = totalValue / totalHeight;

            //已渲染高度=控件最小值与当前值之差的绝对值,除以比例
            float renderHeight = Math.Abs(this._minValue - this._curValue) / scale;

            // Caps the bar at the full height, since stepHeight × stepCount equals Height, so a
            // value above MaxValue fills the meter without overflowing. Defaults with Height 250:
            // scale = 80 / 250 = 0.32, so renderHeight = |−80 − (−30)| / 0.32 = 156.25 px.
            if (renderHeight > stepHeight * this._stepCount)
                renderHeight = stepHeight * this._stepCount;

            //绘制颜色
            //报警色带
            RectangleF preRH = new RectangleF(0, 0, this.Width, stepHeight * 2);
            SolidBrush sbpreRH = new SolidBrush(Color.FromArgb(80, Color.Red));
            g.FillRectangle(sbpreRH, preRH);
            sbpreRH.Dispose();
            //预警色带
            RectangleF preWr = new RectangleF(0, stepHeight * 2, this.Width, stepHeight * 2);
            SolidBrush sbpreWr = new SolidBrush(Color.FromArgb(100, 192, 192, 0));
            g.FillRectangle(sbpreWr, preWr);
            sbpreWr.Dispose();
            // Because renderHeight uses an absolute difference, a value below MinValue still
            // yields a positive height. This guard and the two below then draw nothing, leaving
            // only the faint bands.
            if (this._curValue >= this._minValue)
            {
                SolidBrush sbre = new SolidBrush(Color.FromArgb(65, 222, 48));
                RectangleF re = new RectangleF(0, this.Height - renderHeight, this.Width, renderHeight);
                g.FillRectangle(sbre, re);
                sbre.Dispose();
            }
            // Solid red appears only once the bar passes the lower edge of the top two cells, at
            // 10 × 20.83 = 208.3 px by default. Value −5 gives 234.4 px, so v ≈ 26 is drawn upward
            // from y = 41.67.
            if (renderHeight > (this._stepCount - 2) * stepHeight)
            {
                if (this._curValue >= this._minValue)
                {
                    //报警色带
                    float v = renderHeight - (this._stepCount - 2) * stepHeight;
                    RectangleF rp = new RectangleF(0, 2 * stepHeight - v, Width, v);
                    SolidBrush spr = new SolidBrush(Color.Red);
                    g.FillRectangle(spr, rp);
                    spr.Dispose();
                }
            }
            // The threshold is 8 cells (166.7 px by default), and v is capped at two cells so the
            // yellow never spills into the red band. For Value −5, v = 67.7 clamps to 41.67 and
            // fills the whole band over the green.
            if (renderHeight > (this._stepCount - 4) * stepHeight)
            {
                if (this._curValue >= this._minValue)
                {
                    //预警色带
                    float v = renderHeight - (this._stepCount - 4) * stepHeight;
                    if (v > 2 * stepHeight)
                        v = 2 * stepHeight;
                    RectangleF rp = new RectangleF(0, 4 * stepHeight - v, Width, v);
                    SolidBrush spr = new SolidBrush(Color.Yellow);
                    g.FillRectangle(spr, rp);
                    spr.Dispose();
                }
            }

            //绘制格子
            Pen pgrid = new Pen(Color.Black, 1.5f);
            // Only interior lines between cells are drawn, so i runs from 1 to stepCount − 1.
            for (int i = 1; i < this._stepCount; i++)
            {
                g.DrawLine(pgrid, 0, i * stepHeight, this.Width, i * stepHeight);
            }//for
            pgrid.Dispose();

            //绘制边框
            Pen pborder = new Pen(Color.FromArgb(100, Color.Black));
            g.DrawLine(pborder, 0, 0, 0, this.Height - 2);
            g.DrawLine(pborder, 0, 0, this.Width - 2, 0);
            g.DrawLine(pborder, this.Width - 1, this.Height - 1, 0, this.Height - 1);
            g.DrawLine(pborder, this.Width - 1, this.Height - 1, this.Width - 1, 0);
            pborder.Dispose();
        }//OnPaint

        #endregion
    }
}
