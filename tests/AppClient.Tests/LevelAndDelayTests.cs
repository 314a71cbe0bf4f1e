/*
 * Drives the level page Frm004 and the delay page Frm005 through FrmMain connected to the
 * DspDevice process, asserting both the values in Mess and the lines the device prints; the
 * language and colour tests start without connecting. Bar, Edit and Press reach a fader and its
 * private text box and buttons by field name, and Lines counts device output after a given index.
 * Each device check first takes DeviceCount, so only lines printed after that step count. Being in
 * the "Device" collection, these tests share one device process and do not run in parallel with
 * the other tests in that collection.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using Xunit;
using static AppClient.Tests.TestApp;

namespace AppClient.Tests
{
    /// <summary>
    /// The level and delay pages, the language button and the track bar colour, through
    /// FrmMain against the stand-in device.
    /// </summary>
    [Collection("Device")]
    public class LevelAndDelayTests
    {
        /// <summary>
        /// Looks the fader up by control name inside the page's private panel "pnl"; a missing name
        /// gives null, and the cast passes the null on.
        /// </summary>
        static LevelBar Bar(Form page, string name)
        {
            return (LevelBar)Field<Control>(page, "pnl").Controls[name];
        }

        /// <summary>Types a value into the fader's text box and presses Enter, as a user does.</summary>
        static void Edit(LevelBar bar, float v)
        {
            // Formatting with CurrentCulture writes the decimal separator of the running culture,
            // so 68.6 becomes "68,6" under a comma culture, as a user there would type it.
            TypeIn(Field<UpDownText>(bar, "upDowTxt"), v.ToString(CultureInfo.CurrentCulture));
        }

        static void Press(LevelBar bar, string button)
        {
            Click(Field<SelectButton>(bar, button));
        }

        static int Lines(string text, int from)
        {
            // Locked because the thread reading the device's output appends to DeviceLines; only
            // lines after index from are counted, so a zero proves a value was not sent since
            // then.
            lock (DeviceLines) return DeviceLines.Skip(from).Count(l => l.Contains(text));
        }

        [Fact]
        public void OutputLevelEditsMutesLinksAndMainReachTheDevice()
        {
            using (FrmMain fm = Start())
            {
                Frm004 p = Page<Frm004>();
                LevelBar out0 = Bar(p, "Out0"), out1 = Bar(p, "Out1");
                // The page's private send timer, read to tell a throttled send from an immediate
                // one.
                MyTimer tm = Field<MyTimer>(p, "tm_Send");
                // Two quick edits reach the model; the throttled send carries only the last one.
                int from = DeviceCount;
                Edit(out0, -10);
                Edit(out0, -12);
                Assert.Equal(-12f, Mess.GainList["Out0"].Gain.Value);
                Assert.True(tm.Enabled);
                // DeviceSaid pumps the UI for up to 5 s, which lets the pending timer fire and
                // send.
                Assert.True(DeviceSaid("write Out0 gain=-12.0 mute=0 phase=0", from));
                Assert.Equal(0, Lines("Out0 gain=-10.0", from));
                // Mute goes out at once, not through the timer.
                from = DeviceCount;
                Press(out0, "btn_Mute");
                Assert.False(tm.Enabled);
                Assert.Equal(1, Mess.GainList["Out0"].Gain.Mute);
                Assert.True(DeviceSaid("write Out0 gain=-12.0 mute=1 phase=0", from));
                // Linked faders keep their offset and stop at their limit.
                Edit(out1, -2);
                Press(out0, "btn_Link");
                Press(out1, "btn_Link");
                Assert.True(out0.Linked && out1.Linked);
                from = DeviceCount;
                // Out0 going from -12 to -14 moves Out1 from -2 to -4.
                Edit(out0, -14);
                Assert.Equal(-4f, Mess.GainList["Out1"].Gain.Value);
                Assert.True(DeviceSaid("write Out1 gain=-4.0", from));
                from = DeviceCount;
                // Out0 going from -14 to -8 would take Out1 to +2, but Out1 stops at 0 dB both on
                // the fader and in the model.
                Edit(out0, -8);
                Assert.Equal(0f, out1.Value);
                Assert.Equal(0f, Mess.GainList["Out1"].Gain.Value);
                Assert.True(DeviceSaid("write Out1 gain=0.0", from));
                // A click on the track released before the throttled send still sends the linked fader.
                from = DeviceCount;
                MyNewTrackBar bar = Field<MyNewTrackBar>(out0, "tBar");
                // A press and release at the same point of the track, called straight on the
                // protected handlers with no UI pumping between them, so the release comes before
                // any timer tick.
                Call(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 89, 0));
                Call(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 2, 89, 0));
                Assert.True(DeviceSaid("write Out1 gain=-1.0", from));
                // Main goes to McuGainList and out as an MCU gain.
                from = DeviceCount;
                // Main is not one of the output channels: its value goes to McuGainList rather
                // than GainList.
                Edit(Bar(p, "Main"), -20);
                Assert.Equal(-20f, Mess.McuGainList["Main"].Gain.Value);
                Assert.True(DeviceSaid("write Main gain=-20.0 mute=0", from));
            }
        }

        [Fact]
        public void DelayShowsMsCmAndInchStoresMsAndSendsPhaseAndLinks()
        {
            using (FrmMain fm = Start())
            {
                Frm005 p = Page<Frm005>();
                LevelBar out2 = Bar(p, "Out2"), out3 = Bar(p, "Out3");
                int from = DeviceCount;
                Edit(out2, 3);
                Assert.Equal(3f, Mess.DelayList["Out2"].Delay.Time);
                Assert.True(DeviceSaid("write Out2 delay=3 ms", from));
                // The shown values convert; the stored ms stay until an edit in the unit.
                Click(Field<SelectButton>(p, "btn_cm"));
                // Worked: 3 ms shows as 102.9 cm, which is 34.3 cm per ms, while the stored time
                // stays at 3 ms.
                Assert.Equal(102.9f, out2.Value, 2);
                Assert.Equal(3f, Mess.DelayList["Out2"].Delay.Time);
                from = DeviceCount;
                // 68.6 cm / 34.3 = 2 ms is what gets stored and sent.
                Edit(out2, 68.6f);
                Assert.Equal(2f, Mess.DelayList["Out2"].Delay.Time, 4);
                Assert.True(DeviceSaid("write Out2 delay=2 ms", from));
                Click(Field<SelectButton>(p, "btn_inch"));
                // Inches use 34.3 / 2.54 = 13.504 per ms: 2 ms shows as 27.008, and typing 13.504
                // stores 1 ms.
                Assert.Equal(27.008f, out2.Value, 2);
                from = DeviceCount;
                Edit(out2, 13.504f);
                Assert.Equal(1f, Mess.DelayList["Out2"].Delay.Time, 4);
                Assert.True(DeviceSaid("write Out2 delay=1 ms", from));
                Click(Field<SelectButton>(p, "btn_ms"));
                // Back in ms, the box shows the stored 1 ms unchanged.
                Assert.Equal(1f, out2.Value, 4);
                // Linked outputs move by the same offset and take the phase, which is sent at once.
                Edit(out3, 5);
                Press(out2, "btn_Link");
                Press(out3, "btn_Link");
                from = DeviceCount;
                Edit(out2, 2.5f);
                Assert.Equal(6.5f, Mess.DelayList["Out3"].Delay.Time, 4);
                Assert.True(DeviceSaid("write Out3 delay=6.5 ms", from));
                from = DeviceCount;
                // On this page btn_Mute flips the phase, not the mute: Phase becomes 1 while the
                // device lines still show mute=0, and the linked Out3 follows.
                Press(out2, "btn_Mute");
                Assert.Equal(1, Mess.GainList["Out2"].Gain.Phase);
                Assert.Equal(1, out3.MuteValue);
                Assert.True(DeviceSaid("write Out2 gain=0.0 mute=0 phase=1", from));
                Assert.True(DeviceSaid("write Out3 gain=0.0 mute=0 phase=1", from));
                // A delay still waiting for its send goes out when a phase button is pressed.
                from = DeviceCount;
                Edit(Bar(p, "Out4"), 7);
                Press(Bar(p, "Out4"), "btn_Mute");
                Assert.True(DeviceSaid("write Out4 delay=7 ms", from));
            }
        }

        [Fact]
        public void LanguageButtonSwitchesEveryPagesTexts()
        {
            // Started without connecting; the test reads only control texts.
            using (FrmMain fm = Start(false))
            {
                ChControl out0 = (ChControl)fm.Controls["pnl_Chn"].Controls["Out0"];
                Frm004 levels = Page<Frm004>();
                string[] zh = { "主音量", "低音", "高通", "频率", "连接", "前左高音" };
                string[] en = { "Main", "Sub", "HP", "FREQ", "Connect", "Front left tweeter" };
                // Collects one text from each of three pages, the main window and a channel
                // control, so a single click is shown to reach all of them.
                Func<string[]> texts = () => new[] { Bar(levels, "Main").Text, Bar(levels, "Sub").Text,
                    Field<Control>(Page<Frm003>(), "btn_H_Bp").Text, Field<Control>(Page<Frm002>(), "btn_Freq").Text,
                    fm.Controls["btn_Connect"].Text, out0.OutText };
                Assert.Equal(zh, texts());
                // Start set L001; each click flips between L001 and L002 and rewrites the texts in
                // place.
                Click(fm.Controls["btn_Lang"]);
                Assert.Equal("L002", CSysMess.SysLang);
                Assert.Equal(en, texts());
                Click(fm.Controls["btn_Lang"]);
                Assert.Equal("L001", CSysMess.SysLang);
                Assert.Equal(zh, texts());
            }
        }

        [Fact]
        public void TrackBarColorSettingReachesEveryEqControlAndLevelBar()
        {
            using (FrmMain fm = Start(false))
            {
                // Compared as ARGB integers, because Color equality also compares whether a colour
                // is named, while ToArgb keeps only the channels.
                int argb = Color.FromArgb(0, 128, 255).ToArgb();
                var eqs = Field<Control>(Page<Frm002>(), "pnl_Eqc").Controls.OfType<EqControl>().Select(c => c.TrackBarColor).ToList();
                var bars = new Form[] { Page<Frm004>(), Page<Frm005>() }.SelectMany(f => Field<Control>(f, "pnl").Controls.OfType<LevelBar>()).Select(c => c.TrackBarColor).ToList();
                // Asserting 31 EqControls and 18 LevelBars keeps an empty list from passing
                // Assert.All unnoticed.
                Assert.Equal(31, eqs.Count);
                Assert.Equal(18, bars.Count);
                Assert.All(eqs.Concat(bars), c => Assert.Equal(argb, c.ToArgb()));
            }
        }
    }
}
