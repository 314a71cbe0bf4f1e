using System.Linq;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using Xunit;
using static AppClient.Tests.TestApp;

namespace AppClient.Tests
{
    /// <summary>
    /// The program's start: FrmMain opens every page and connects to the stand-in device.
    /// </summary>
    [Collection("Device")]
    public class StartTests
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
