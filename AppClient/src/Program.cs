using System;
using System.IO;
using System.Windows.Forms;
using DevOperate;

namespace AppClient
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The helper is assigned before FrmMain is constructed, so the form can use
            // CSysMess.DB from its constructor on. The path is built from the executable's folder,
            // not the working directory.
            CSysMess.DB = new AppHelper.DbHelper(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AppClient.sql"));
            Application.Run(new FrmMain());
        }
    }
}
