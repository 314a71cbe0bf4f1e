/*
 * A progress bar that fills the whole form and exposes only its maximum and current value. With
 * TopLevel off it can be hosted inside another form, such as the main window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// 进度条：调用预设时显示在主窗体上
    /// </summary>
    public class FrmBar : Form
    {
        private ProgressBar bar;

        public FrmBar()
        {
            this.bar = new ProgressBar();
            this.bar.Dock = DockStyle.Fill;
            this.Controls.Add(this.bar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            // Without this the form could not be added to another form's Controls. Its Name
            // "FrmBar" is what FrmMain.SetEnable skips.
            this.TopLevel = false;
            this.Name = "FrmBar";
            this.ClientSize = new Size(300, 24);
        }

        /// <summary>
        /// 最大值
        /// </summary>
        public int Maximum
        {
            get { return this.bar.Maximum; }
            set { this.bar.Maximum = value; }
        }

        /// <summary>
        /// 当前进度
        /// </summary>
        public int BarValue
        {
            get { return this.bar.Value; }
            // ProgressBar throws when the value is outside its minimum and maximum, so set Maximum
            // first.
            set { this.bar.Value = value; }
        }
    }
}
