using System.Linq;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using Xunit;
using static AppClient.Tests.TestApp;

namespace AppClient.Tests
{
    /// <summary>
    /// One test per job of the first commit's pages, through FrmMain as the program's start joins
    /// them, against the stand-in device.
    /// </summary>
    [Collection("Device")]
    public class JobTests
    {
        [Fact]
        public void StartOpensEveryPageAndConnects()
        {
            using (FrmMain fm = Start())
            {
                Assert.True(new[] { "Frm002", "Frm003", "Frm004", "Frm005" }.All(n => fm.Controls[n] is BaseForm && fm.Controls[n].Visible));
                Assert.Equal(8, fm.Controls["pnl_Chn"].Controls.Count);
                Assert.True(Mess.Online);
                Assert.Equal(AppCommon.GetText("C0082"), fm.Controls["btn_Connect"].Text);
                // The EQ page polls the levels once online.
                Assert.True(Until(() => Mess.DspVuList[0].Values.Any(v => v.DspVu.Level > -80)));
                Click(fm.Controls["btn_Connect"]);
                Assert.False(Mess.Online);
            }
        }
    }
}
