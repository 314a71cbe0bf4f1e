using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// Base of the pages (Frm002..Frm005): a borderless form that is not top-level, so the main
    /// window hosts it as a child control. Transparent BackColor is allowed, as the pages set it.
    /// </summary>
    public class BaseForm : Form
    {
        #region Initialization
        public BaseForm()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopLevel = false;
        }
        #endregion
    }
}
