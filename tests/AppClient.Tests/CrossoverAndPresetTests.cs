/*
 * Drives the crossover page and the preset buttons through a running FrmMain, then checks what
 * reached the device's line log and the DevMess model. Each test opens the main window with Start,
 * reads controls out of pages with Page and Field, and clicks or types as a user would. It then
 * waits with DeviceSaid for lines written after a DeviceCount mark taken just before the action.
 * Dialogs are answered ahead of time with Answer, whose returned list collects the texts shown so
 * they can be compared with AppCommon.GetText codes. The recall test also hooks the static
 * DataReceive.RecAckEvents and must unhook it in finally.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using Xunit;
using static AppClient.Tests.TestApp;

namespace AppClient.Tests
{
    /// <summary>
    /// The crossover and presets of Frm003 through FrmMain, against the stand-in device.
    /// </summary>
    [Collection("Device")]
    public class CrossoverAndPresetTests
    {
        /// <summary>
        /// Every family, slope, bypass and preset button these tests press is a field of Frm003, so
        /// this reads the named SelectButton from that page.
        /// </summary>
        static SelectButton Btn(string name)
        {
            return Field<SelectButton>(Page<Frm003>(), name);
        }

        /// <summary>Types a cut-off into the HlpControl's box and presses Enter.</summary>
        static void Type(string hlp, string text)
        {
            // In these tests hlp_H is the high-pass control and hlp_L the low-pass one; the text
            // goes into the HlpControl's inner UpDownText named upText.
            TypeIn(Field<UpDownText>(Field<HlpControl>(Page<Frm003>(), hlp), "upText"), text);
        }

        /// <summary>Waits for the same stand-in line for the chosen output and its partner.</summary>
        static bool BothSaid(string text, int from)
        {
            // Out6 and Out7 are the linked pair (FindOtherChannel maps each to the other), so
            // every crossover edit on Out6 must be written to both outputs after the same mark.
            return DeviceSaid("write Out6 " + text, from) && DeviceSaid("write Out7 " + text, from);
        }

        [Fact]
        public void CrossoverFamilySlopesCutOffAndBypassReachTheDeviceForBothLinkedOutputs()
        {
            // The using block disposes the main window even when an assert fails, so the next test
            // in the Device collection starts from a fresh window.
            using (FrmMain fm = Start())
            {
                Frm003 f3 = Page<Frm003>();
                DevMess m = Mess;
                // Out6 is chosen through its row's output button in pnl_Chn; the crossover page
                // follows the chosen output, as the Chn check confirms.
                Click(Field<SelectButton>(fm.Controls["pnl_Chn"].Controls["Out6"], "btn_OutText"));
                Assert.Equal("Out6", f3.Chn);

                // Family: both filters keep their slope (Linkwitz_24dB becomes ButterWorth_24dB, Type 3).
                int from = DeviceCount;
                // The mark taken just before this click keeps writes from earlier steps from
                // satisfying the wait.
                Click(Btn("btn_ButterWorth"));
                Assert.True(BothSaid("HPF type=3 fc=20 bypass=0", from) && BothSaid("LPF type=3 fc=20000 bypass=0", from));
                // Slopes: ButterWorth_18dB (2) high, ButterWorth_48dB (5) low.
                from = DeviceCount;
                Click(Btn("btnH_18dB"));
                Click(Btn("btnL_48dB"));
                // Type is a position in the HPF Type name list (DataTests indexes the names by
                // Type), so ButterWorth 18 dB is 2 and ButterWorth 48 dB is 5; each slope button
                // changes only its own filter.
                Assert.True(BothSaid("HPF type=2 ", from) && BothSaid("LPF type=5 ", from));
                // Linkwitz has no 18 dB: the high pass falls back to its first slope, 12 dB (12).
                from = DeviceCount;
                Click(Btn("btn_Linkwitz"));
                // The low pass keeps 48 dB and becomes Linkwitz_48dB at 15; Linkwitz's four slopes
                // 12, 24, 36 and 48 dB sit at 12 to 15, so the high pass lands on 12.
                Assert.True(BothSaid("HPF type=12 ", from) && BothSaid("LPF type=15 ", from));
                // Both linked outputs are checked in the model as well as in the lines sent.
                Assert.True(new[] { "Out6", "Out7" }.All(o => m.HpfList[o].Hlpf.Type == 12 && m.LpfList[o].Hlpf.Type == 15));
                Assert.False(Btn("btnH_18dB").IsEnabled);
                Assert.True(Btn("btnH_12dB").Selected);

                // Cut-off: the high pass is clamped to the low pass, and the low pass to the high pass.
                from = DeviceCount;
                // With the high pass at 20 Hz, a low pass of 1000 Hz is in range and is written as
                // typed.
                Type("hlp_L", "1000");
                Assert.True(BothSaid("LPF type=15 fc=1000 ", from));
                from = DeviceCount;
                // A high pass of 5000 Hz would pass the 1000 Hz low pass, so 1000 is written
                // instead, and both the control and Out7's model hold 1000.
                Type("hlp_H", "5000");
                Assert.True(BothSaid("HPF type=12 fc=1000 ", from));
                Assert.Equal(1000u, Field<HlpControl>(f3, "hlp_H").Value);
                Assert.Equal(1000u, m.HpfList["Out7"].Hlpf.Fc);
                // A low pass of 500 Hz would fall below the 1000 Hz high pass, so the control and
                // Out6's model stay at 1000; no device line is awaited here.
                Type("hlp_L", "500");
                Assert.Equal(1000u, Field<HlpControl>(f3, "hlp_L").Value);
                Assert.Equal(1000u, m.LpfList["Out6"].Hlpf.Fc);

                // Bypass: a press turns the filter off; its slopes and cut-off are then disabled.
                from = DeviceCount;
                Click(Btn("btn_H_Bp"));
                Click(Btn("btn_L_Bp"));
                // The written lines keep the type and cut-off; only the bypass flag changes to 1.
                Assert.True(BothSaid("HPF type=12 fc=1000 bypass=1", from) && BothSaid("LPF type=15 fc=1000 bypass=1", from));
                Assert.True(new[] { "Out6", "Out7" }.All(o => m.HpfList[o].Hlpf.Bypass == 1 && m.LpfList[o].Hlpf.Bypass == 1));
                // One Assert.False over an OR proves that the cut-off box and the high and low
                // slope buttons are all disabled.
                Assert.False(Field<HlpControl>(f3, "hlp_H").Enabled || Btn("btnH_12dB").IsEnabled || Btn("btnL_48dB").IsEnabled);
            }
        }

        [Fact]
        public void PresetSaveSendsTheSlotAsksBeforeOverwritingAndIsRefusedOffline()
        {
            using (FrmMain fm = Start())
            {
                DevMess m = Mess;
                SelectButton p4 = Btn("P_4");
                // Slot 4 starts empty, so its recall button is disabled until a save.
                Assert.False(Btn("r_4").IsEnabled);
                // Texts of dialogs shown from here on collect in the returned list, which later
                // asserts read.
                List<string> texts = Answer(DialogResult.OK);
                int from = DeviceCount;
                Click(p4);
                // The save line carries the slot and the button's text in quotes; the model then
                // flags slot 4 as used and stores that name.
                Assert.True(DeviceSaid("save preset 4 \"" + p4.Text + "\"", from));
                Assert.Equal(1, m.PresetFlag[4]);
                Assert.Equal(p4.Text, m.ArchiveNames[4]);
                Assert.True(Btn("r_4").IsEnabled);
                Assert.Contains(AppCommon.GetText("M0010"), texts);

                // Over a used slot: No sends nothing (the next save, of slot 5, comes first), Yes saves.
                texts = Answer(DialogResult.No);
                from = DeviceCount;
                // Slot 4 is now in use, so the click first asks with M0052, and answering No stops
                // the save.
                Click(p4);
                Assert.Equal(AppCommon.GetText("M0052"), texts.First());
                // Waiting for slot 5's save line gives any slot 4 line time to arrive ahead of it,
                // so its absence over the same range shows nothing was sent.
                Click(Btn("P_5"));
                Assert.True(DeviceSaid("save preset 5", from));
                Assert.DoesNotContain(DeviceLines.Skip(from), l => l.StartsWith("save preset 4"));
                texts = Answer(DialogResult.Yes);
                Click(p4);
                Assert.True(DeviceSaid("save preset 4", from));
                // With Yes, the overwrite shows M0052 and then M0010; Distinct drops repeats and
                // keeps the order of first appearance.
                Assert.Equal(new[] { "M0052", "M0010" }.Select(AppCommon.GetText), texts.Distinct());

                // Offline the save is refused.
                Click(fm.Controls["btn_Connect"]);
                // btn_Connect was just pressed to take the window offline, so the save of slot 6
                // is refused with M0008.
                texts = Answer(DialogResult.OK);
                Click(Btn("P_6"));
                Assert.Equal(AppCommon.GetText("M0008"), texts.First());
                // A refused save leaves the slot unflagged and its button unselected.
                Assert.Equal(0, m.PresetFlag[6]);
                Assert.False(Btn("P_6").Selected);
            }
        }

        [Fact]
        public void PresetRecallSendsOneFramePerAckBehindTheBarAndRestoresTheSavedValues()
        {
            using (FrmMain fm = Start())
            {
                Frm003 f3 = Page<Frm003>();
                DevMess m = Mess;
                // These are the values preset 3 will hold: high pass at 100 Hz and band 3 at 6 dB
                // on Out0.
                m.HpfList["Out0"].Hlpf.Fc = 100;
                m.PeqList["Out0"][3].Peq.Gain = 6;
                // Yes answers every dialog of the save and the recalls that follow.
                Answer(DialogResult.Yes);
                // Before the recall the handler only counts acks; during it, it records queue
                // lengths in left. Both the handler and the test touch these, so every access
                // takes lock(left).
                int acks = 0;
                bool recalling = false;
                List<int> left = new List<int>();
                // Runs after Frm003.ReadForAck (subscribed first): the frames still queued at each ack.
                DataReceive.AckEvents onAck = (k, e) =>
                {
                    // _presetFrames is Frm003's private queue of recall frames, read through
                    // Field.
                    lock (left) if (recalling) left.Add(Field<Queue<DataFrame>>(f3, "_presetFrames").Count); else acks++;
                };
                // The event is static and outlives this window, hence the removal in finally.
                DataReceive.RecAckEvents += onAck;
                try
                {
                    Click(Btn("P_3"));
                    // The save's single ack must arrive before the values change, or the saved
                    // slot could hold the new ones.
                    Assert.True(Until(() => { lock (left) return acks == 1; }));
                    // Changing the values after the save means the recall must restore 100 and 6;
                    // RefreshForm shows the changed values on the pages.
                    m.HpfList["Out0"].Hlpf.Fc = 200;
                    m.PeqList["Out0"][3].Peq.Gain = -3;
                    fm.RefreshForm();

                    int from = DeviceCount;
                    lock (left) recalling = true;
                    Click(Btn("r_3"));
                    FrmBar bar = fm.Controls["FrmBar"] as FrmBar;
                    // One frame per parameter plus the final load; with N parameters the bar runs
                    // to N + 1.
                    int max = m.AllParams().Count() + 1;
                    Assert.Equal(max, bar.Maximum);
                    // While recalling, the channel panel and the crossover page are disabled and
                    // the bar is shown.
                    Assert.False(fm.Controls["pnl_Chn"].Enabled || f3.Enabled);
                    Assert.True(bar.Visible);
                    // The bar removes itself when the recall ends; the wait allows up to 30
                    // seconds.
                    Assert.True(Until(() => fm.Controls["FrmBar"] == null, 30000));
                    Assert.True(fm.Controls.Cast<Control>().All(c => c.Enabled));
                    Assert.True(CSysMess.IsReadVu);
                    // One frame per ack: each ack took exactly one frame off the queue, the load last.
                    lock (left) Assert.Equal(Enumerable.Range(0, max - 1).Reverse().Concat(new[] { 0 }), left);
                    string[] lines;
                    // DeviceLines is copied under its lock, so lines still arriving cannot change
                    // it mid-read.
                    lock (DeviceLines) lines = DeviceLines.Skip(from).ToArray();
                    Assert.Equal("load preset 3", lines.Last());
                    Assert.Equal(max - 1, lines.Count(l => l.StartsWith("preset 3 write ")));
                    // The frame carries the saved 100 Hz, not the later 200.
                    Assert.Contains("preset 3 write Out0 HPF type=13 fc=100 bypass=0", lines);

                    // The saved values are back in the model and on the pages.
                    Assert.Equal(100u, m.HpfList["Out0"].Hlpf.Fc);
                    Assert.Equal(6f, m.PeqList["Out0"][3].Peq.Gain);
                    Assert.Equal(100u, Field<HlpControl>(f3, "hlp_H").Value);
                    Assert.Equal(6f, (Field<Control>(Page<Frm002>(), "pnl_Eqc").Controls["eqc_3"] as EqControl).Gain);
                    // The recalled slot becomes the boot preset and its recall button stays
                    // selected.
                    Assert.Equal(3u, m.BootPreset);
                    Assert.True(Btn("r_3").Selected);

                    // An error ack from the device ends a recall: the bar closes and the window is usable again.
                    Click(Btn("r_3"));
                    // A second recall sets _isRead; calling ReadForAck directly with the device's
                    // guid and code 1 plays the device's error reply.
                    Assert.True(Field<bool>(f3, "_isRead"));
                    Call(f3, "ReadForAck", CSysMess.CurDevRow["guid"].ToString(), 1u);
                    Assert.False(Field<bool>(f3, "_isRead"));
                    Assert.True(Until(() => fm.Controls["FrmBar"] == null));
                    Assert.True(fm.Controls.Cast<Control>().All(c => c.Enabled));
                }
                finally
                {
                    // Unhooked even when an assert fails, so later tests do not run this handler.
                    DataReceive.RecAckEvents -= onAck;
                }
            }
        }

        [Fact]
        public void PresetDeleteClearsTheChosenSlotOnTheDeviceAndInTheModel()
        {
            using (FrmMain fm = Start())
            {
                DevMess m = Mess;
                // OK answers the dialogs of the two saves that follow.
                Answer(DialogResult.OK);
                Click(Btn("P_5"));
                Click(Btn("P_6"));
                int from = DeviceCount;
                List<string> listed = null;
                // listed is read right after Click, so by the time Click returns the timer has
                // found the Frm009 dialog and pressed Delete; it polls every 50 ms.
                Timer t = new Timer { Interval = 50 };
                t.Tick += (s, e) =>
                {
                    Form dlg = Application.OpenForms.OfType<Frm009>().FirstOrDefault();
                    if (dlg == null) return;
                    // Stopping first makes the handler act on the dialog only once.
                    t.Stop();
                    CheckedListBox lst = dlg.Controls["lst"] as CheckedListBox;
                    listed = lst.Items.Cast<object>().Select(i => i.ToString()).ToList();
                    // Item 0 is slot 5, the lower of the two saved slots.
                    lst.SetItemChecked(0, true);
                    (dlg.Controls["btn_Delete"] as Button).PerformClick();
                };
                t.Start();
                Click(Field<MyImageButton>(Page<Frm003>(), "btn_Del"));
                t.Dispose();

                // The dialog lists the saved slots; the chosen one is cleared, the other kept.
                Assert.Equal(new[] { "5  " + Btn("P_5").Text, "6  " + Btn("P_6").Text }, listed);
                Assert.True(DeviceSaid("delete preset 5", from));
                Assert.Equal(0, m.PresetFlag[5]);
                // Deleting clears the archive and the name, and disables the recall button; slot 6
                // keeps its flag.
                Assert.Null(m.Aarhive[5]);
                Assert.Null(m.ArchiveNames[5]);
                Assert.False(Btn("r_5").IsEnabled);
                Assert.Equal(1, m.PresetFlag[6]);
                Assert.True(Btn("r_6").IsEnabled);
            }
        }

        [Fact]
        public void PresetRecallIsRefusedOnNoAndOffline()
        {
            using (FrmMain fm = Start())
            {
                DevMess m = Mess;
                Answer(DialogResult.OK);
                // Saving slot 2 enables its recall button, so the refusals below come from the
                // answers and not from an empty slot.
                Click(Btn("P_2"));
                List<string> texts = Answer(DialogResult.No);
                Click(Btn("r_2"));
                // Answering No to M0011 ends the recall before anything is sent.
                Assert.Equal(AppCommon.GetText("M0011"), texts.First());
                // Going offline makes the next recall show M0008 instead of asking.
                Click(fm.Controls["btn_Connect"]);
                texts = Answer(DialogResult.OK);
                Click(Btn("r_2"));
                Assert.Equal(AppCommon.GetText("M0008"), texts.First());
                // Neither started a recall.
                Assert.Null(fm.Controls["FrmBar"]);
                Assert.False(Field<bool>(Page<Frm003>(), "_isRead"));
                Assert.Equal(0u, m.BootPreset);
                Assert.False(Btn("r_2").Selected);
            }
        }
    }
}
