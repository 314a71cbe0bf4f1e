/*
 * Scoped antialiasing: the constructor saves the Graphics' SmoothingMode and switches to
 * AntiAlias, and Dispose puts the saved mode back, so it belongs in a using block around drawing
 * calls.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace AppControl
{
    /// <summary>
    /// 在作用期间打开抗锯齿，释放时恢复原来的 SmoothingMode
    /// </summary>
    public class SmoothingModeGraphics : IDisposable
    {
        private Graphics _graphics;
        private SmoothingMode _oldMode;

        public SmoothingModeGraphics(Graphics graphics)
        {
            this._graphics = graphics;
            this._oldMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }

        public void Dispose()
        {
            this._graphics.SmoothingMode = this._oldMode;
        }
    }
}
