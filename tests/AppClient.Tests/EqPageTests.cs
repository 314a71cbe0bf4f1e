/*
 * Exercises the EQ page and the output rows of FrmMain: choosing an output, routing its inputs in
 * the Frm001a pop-up, editing bands from the strips and by dragging on the EqualizerList curve,
 * bypass and reset, and the level meters. Mouse input is given by calling protected On... handlers
 * through Call, with positions taken from the curve's own FreqToX and GainToY, so drags are stated
 * in hertz and decibels rather than pixels. Sends are checked as "write <output> ..." lines after
 * a DeviceCount mark, for the chosen output and, where linked, for its partner.
 */
using System;
using System.Collections.Generic;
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
    /// The EQ page (Frm002) and the output rows (choosing an output, routing its
    /// inputs through Frm001a), through FrmMain against the stand-in device. Out6/Out7 are linked.
    /// </summary>
    [Collection("Device")]
    public class EqPageTests
    {
        /// <summary>
        /// A single left click at (2, 2), used where the position does not matter, such as a row
        /// button or a slider's track.
        /// </summary>
        static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0);

        static ChControl Row(FrmMain fm, string chn)
        {
            // Rows are children of pnl_Chn named after their outputs.
            return (ChControl)fm.Controls["pnl_Chn"].Controls[chn];
        }

        /// <summary>Chooses an output with a click on its row's output button.</summary>
        static void Choose(FrmMain fm, string chn)
        {
            Click(Field<SelectButton>(Row(fm, chn), "btn_OutText"));
        }

        static EqControl Strip(int band)
        {
            // Strips are named eqc_0 to eqc_30 inside pnl_Eqc, one per band.
            return (EqControl)Field<Control>(Page<Frm002>(), "pnl_Eqc").Controls["eqc_" + band];
        }

        static EqualizerList Curve
        {
            // Eq is Frm002's private curve control, read through Field.
            get { return Field<EqualizerList>(Page<Frm002>(), "Eq"); }
        }

        /// <summary>Types a value into the strip's text box and presses Enter, as a user does.</summary>
        static void Edit(EqControl strip, float v)
        {
            // The current culture is used because the box parses the text as a user would type it.
            TypeIn(Field<UpDownText>(strip, "upDowTxt"), v.ToString(CultureInfo.CurrentCulture));
        }

        /// <summary>A left mouse event on the curve at the point of (fc, gain).</summary>
        static void Mouse(string what, double fc, double gain)
        {
            // Pixel positions are rounded to whole pixels, which is why later drag checks accept a
            // range.
            float x = (float)Call(Curve, "FreqToX", fc), y = (float)Call(Curve, "GainToY", gain);
            Call(Curve, what, new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(x), (int)Math.Round(y), 0));
        }

        static bool Sent(string chn, string text, int from)
        {
            return DeviceSaid("write " + chn + " " + text, from);
        }

        [Fact]
        public void ChoosingAnOutputShowsItsEqAndCrossover()
        {
            using (FrmMain fm = Start())
            {
                Frm002 eq = Page<Frm002>();
                Frm003 xo = Page<Frm003>();
                // Values are put in the model before choosing, so each choice must read them from
                // the model.
                Mess.PeqList["Out2"][3].Peq.Gain = 4;
                Mess.HpfList["Out2"].Hlpf.Fc = 100;
                Mess.PeqList["Out3"][3].Peq.Gain = -5;
                Mess.HpfList["Out3"].Hlpf.Fc = 200;
                Mess.PeqList["Out7"][3].Peq.Gain = 2;
                Action<string, float, uint> shows = (chn, gain, hpf) =>
                {
                    // Exactly one row is active, and it is the chosen one.
                    Assert.Equal(new[] { chn }, fm.Controls["pnl_Chn"].Controls.Cast<ChControl>().Where(c => c.Activity).Select(c => c.Name));
                    Assert.Equal(chn, eq.Chn);
                    Assert.Equal(chn, xo.Chn);
                    Assert.Equal(gain, Strip(3).Gain);
                    Assert.Equal(gain, Curve.MainPeqList[3].Gain);
                    Assert.Equal(hpf, Curve.MainHLpList[0].Fc);
                    Assert.Equal(hpf, Field<HlpControl>(xo, "hlp_H").Value);
                    // The curve's title numbers outputs from one: Out2 shows "CH 3".
                    Assert.Equal("CH " + (DevMess.Number(chn) + 1), Curve.Text);
                };
                // A mouse-down anywhere on a row chooses it, as does its output button.
                Call(Field<Control>(Row(fm, "Out2"), "btn_ChnText"), "OnMouseDown", Left);
                shows("Out2", 4, 100);
                // Out2 has no partner, so no overlay curve is shown.
                Assert.Empty(Curve.PeqList);
                Choose(fm, "Out3");
                shows("Out3", -5, 200);
                // A linked output gets its partner's curve overlaid, keyed by its number.
                Choose(fm, "Out6");
                // Out6 shows its defaults of 0 dB and 20 Hz, while Out7's band 3 gain of 2 appears
                // in the overlay.
                shows("Out6", 0, 20);
                Assert.Equal(new[] { 7 }, Curve.PeqList.Keys);
                Assert.Equal(new[] { 7 }, Curve.HLpList.Keys);
                Assert.Equal(2f, Curve.PeqList[7][3].Gain);
                Choose(fm, "Out2");
                Assert.Empty(Curve.PeqList);
                Assert.Empty(Curve.HLpList);
            }
        }

        [Fact]
        public void RoutingTwoInputsGivesEachMinusSixDbAndItsPhase()
        {
            using (FrmMain fm = Start())
            {
                ChControl row = Row(fm, "Out4");
                // Out4 starts fed by In2 alone.
                Assert.Equal(new[] { "In2" }, row.InputList);
                Click(Field<SelectButton>(row, "btn_InText"));
                Frm001a pop = Application.OpenForms.OfType<Frm001a>().Single();
                // The pop-up opens at the row's top right corner in screen coordinates, and
                // opening it also chooses the row.
                Assert.Equal(row.PointToScreen(new Point(row.Width, 0)), pop.Location);
                Assert.True(row.Activity);
                Assert.Equal("Out4", Page<Frm002>().Chn);
                Control.ControlCollection items = Field<FlowLayoutPanel>(pop, "flp").Controls;
                Assert.True((items["In2"] as MixItem).Selected);
                // Clicking In2 deselects it, leaving In0 and In1 selected.
                Click(items["In2"]);
                Click(items["In0"]);
                Click(items["In1"]);
                // The phase button acts on the input clicked last.
                Assert.True((items["In1"] as MixItem).Acted);
                Click(Field<SelectButton>(pop, "btn_Phase"));
                Assert.Equal(1, (items["In1"] as MixItem).Phase);
                int from = DeviceCount;
                Click(Field<SelectButton>(pop, "btn_OK"));
                // The deselected input is written muted; the two selected inputs each get -6.0 dB
                // and their own phase.
                Assert.True(DeviceSaid("write mixer In2->Out4 mute=1", from));
                Assert.True(DeviceSaid("write mixer In0->Out4 mute=0 phase=0 gain=-6.0", from));
                Assert.True(DeviceSaid("write mixer In1->Out4 mute=0 phase=1 gain=-6.0", from));
                // After OK the pop-up closes itself, and the row lists its new inputs in order.
                Assert.True(Until(() => pop.IsDisposed));
                Assert.Equal(new[] { "In0", "In1" }, row.InputList);
                Assert.Equal("前左+前右", row.InText);
                // An input keeps one phase across the outputs it feeds.
                Assert.Equal(1, Mess.IOMixerList[0]["In1-Out0"].Mixer.Phase);
            }
        }

        [Fact]
        public void RoutingIsDiscardedWhenThePopUpLosesFocusAndPhaseIsLockedForAuxInputs()
        {
            using (FrmMain fm = Start())
            {
                ChControl row = Row(fm, "Out4");
                Func<Frm001a> open = () =>
                {
                    Click(Field<SelectButton>(row, "btn_InText"));
                    return Application.OpenForms.OfType<Frm001a>().Single();
                };
                Frm001a pop = open();
                Click(Field<FlowLayoutPanel>(pop, "flp").Controls["In0"]);
                // Losing focus cancels the pop-up: the In0 click is dropped, In0 to Out4 stays
                // muted and the row keeps In2.
                Call(pop, "OnDeactivate", EventArgs.Empty);
                Assert.True(Until(() => pop.IsDisposed));
                Assert.Equal(DialogResult.Cancel, pop.DialogResult);
                Assert.Equal(1, Mess.IOMixerList[0]["In0-Out4"].Mixer.Mute);
                Assert.Equal(new[] { "In2" }, row.InputList);
                // In the aux input mode the pop-up lists the aux inputs and their phase stays locked.
                Mess.Audio.InputMode.Mode = 1;
                pop = open();
                Control.ControlCollection items = Field<FlowLayoutPanel>(pop, "flp").Controls;
                Assert.Equal(new[] { "In6", "In7" }, items.Cast<Control>().Select(c => c.Name));
                Click(items["In7"]);
                Assert.False(Field<SelectButton>(pop, "btn_Phase").IsEnabled);
                pop.Close();
            }
        }

        [Fact]
        public void BandStripEditsReachModelCurveDeviceAndLinkedOutput()
        {
            using (FrmMain fm = Start())
            {
                Frm002 p = Page<Frm002>();
                // tm_Send throttles sends while edits are still coming.
                MyTimer tm = Field<MyTimer>(p, "tm_Send");
                Choose(fm, "Out6");
                EqControl s = Strip(3);
                // Two quick gain edits: model, curve and linked overlay at once, one throttled send.
                int from = DeviceCount;
                // Of two quick edits only the last value, 6, is sent; 5 never reaches the device.
                Edit(s, 5);
                Edit(s, 6);
                Assert.Equal(6f, Mess.PeqList["Out6"][3].Peq.Gain);
                Assert.Equal(6f, Curve.MainPeqList[3].Gain);
                Assert.Equal(6f, Mess.PeqList["Out7"][3].Peq.Gain);
                Assert.Equal(6f, Curve.PeqList[7][3].Gain);
                Assert.True(tm.Enabled);
                // Band 3 sits at 40 Hz with Q 4.32 by default.
                Assert.True(Sent("Out6", "PEQ band 3 fc=40 gain=6.0 q=4.32 bypass=0", from));
                Assert.True(Sent("Out7", "PEQ band 3 fc=40 gain=6.0 q=4.32 bypass=0", from));
                Assert.DoesNotContain(DeviceLines.Skip(from).ToList(), l => l.Contains("gain=5.0"));
                // A click on the slider's track steps it; the release sends at once.
                MyNewTrackBar bar = Field<MyNewTrackBar>(s, "tBar");
                from = DeviceCount;
                // The mouse-down on the track steps the gain to 9; the mouse-up stops the timer
                // and sends at once.
                Call(bar, "OnMouseDown", Left);
                Assert.True(tm.Enabled);
                Call(bar, "OnMouseUp", Left);
                Assert.False(tm.Enabled);
                Assert.True(Sent("Out6", "PEQ band 3 fc=40 gain=9.0", from));
                Assert.True(Sent("Out7", "PEQ band 3 fc=40 gain=9.0", from));
                // FREQ and Q switch every strip to what they edit.
                Click(Field<SelectButton>(p, "btn_Freq"));
                Assert.All(Enumerable.Range(0, 31), i => Assert.Equal(EqControl.ChangeType.Fc, Strip(i).ValueType));
                // After FREQ the strip edits frequency, so 1000 is Hz; after Q the next edit sets
                // Q to 2, and the line carries both.
                Edit(s, 1000);
                Click(Field<SelectButton>(p, "btn_Qvalue"));
                Assert.Equal(EqControl.ChangeType.Q, Strip(30).ValueType);
                from = DeviceCount;
                Edit(s, 2);
                Assert.Equal(1000u, Curve.MainPeqList[3].Fc);
                Assert.Equal(2f, Curve.MainPeqList[3].Q);
                Assert.True(Sent("Out6", "PEQ band 3 fc=1000 gain=9.0 q=2 bypass=0", from));
                Assert.True(Sent("Out7", "PEQ band 3 fc=1000 gain=9.0 q=2 bypass=0", from));
                // Choosing Q deselects the dB button.
                Assert.False(Field<SelectButton>(p, "btn_dB").Selected);
            }
        }

        [Fact]
        public void DraggingACurvePointOrHandleUpdatesStripModelDeviceAndCrossover()
        {
            using (FrmMain fm = Start())
            {
                // Out6's high pass is set to 90 Hz so its handle can be grabbed at (90 Hz, 0 dB).
                Mess.HpfList["Out6"].Hlpf.Fc = 90;
                Choose(fm, "Out6");
                // Band 10 sits at 200 Hz, 0 dB.
                int from = DeviceCount;
                // The mouse-down on band 10's point selects strip 10.
                Mouse("OnMouseDown", 200, 0);
                Assert.True(Strip(10).Activity);
                Mouse("OnMouseMove", 400, 6);
                // The point lands on whole pixels: about 400 Hz and 6 dB.
                uint fc = Mess.PeqList["Out6"][10].Peq.Fc;
                float g = Mess.PeqList["Out6"][10].Peq.Gain;
                Assert.InRange(fc, 390u, 410u);
                Assert.InRange(g, 5.8f, 6.2f);
                Assert.Equal(fc, Strip(10).Fc);
                Assert.Equal(g, Strip(10).Gain);
                Assert.Equal(g, Mess.PeqList["Out7"][10].Peq.Gain);
                Assert.Equal(g, Curve.PeqList[7][10].Gain);
                Mouse("OnMouseUp", 400, 6);
                // The gain is formatted with one decimal and a dot, matching the device lines.
                string band = "PEQ band 10 fc=" + fc + " gain=" + g.ToString("0.0", CultureInfo.InvariantCulture);
                Assert.True(Sent("Out6", band, from));
                Assert.True(Sent("Out7", band, from));
                // The high-pass handle: the crossover page's slider follows and both outputs get it.
                HlpControl h = Field<HlpControl>(Page<Frm003>(), "hlp_H");
                from = DeviceCount;
                // A press at 90 Hz hits the high-pass handle and activates the crossover page's
                // hlp_H.
                Mouse("OnMouseDown", 90, 0);
                Assert.Equal("H", Curve.SelectedHlpItem.HorL);
                Assert.True(h.Activity);
                Mouse("OnMouseMove", 150, 0);
                uint hf = Mess.HpfList["Out6"].Hlpf.Fc;
                Assert.InRange(hf, 145u, 155u);
                Assert.Equal(hf, h.Value);
                Assert.Equal(hf, Mess.HpfList["Out7"].Hlpf.Fc);
                Assert.Equal(hf, Curve.HLpList[7][0].Fc);
                Mouse("OnMouseUp", 150, 0);
                // The type stays 13; only the cut-off moves.
                Assert.True(Sent("Out6", "HPF type=13 fc=" + hf + " bypass=0", from));
                Assert.True(Sent("Out7", "HPF type=13 fc=" + hf + " bypass=0", from));
            }
        }

        [Fact]
        public void BypassAllAndConfirmedResetOfTheEq()
        {
            using (FrmMain fm = Start())
            {
                Frm002 p = Page<Frm002>();
                SelectButton bp = Field<SelectButton>(p, "btn_Bypass");
                Choose(fm, "Out6");
                // all(b) is true when every band of Out6 and Out7, and strip 30, has bypass b.
                Func<int, bool> all = b => Mess.PeqList["Out6"].Concat(Mess.PeqList["Out7"]).All(x => x.Peq.Bypass == b) && Strip(30).Bypass == b;
                int from = DeviceCount;
                // The first press bypasses every band of both linked outputs; the last band
                // written to Out7 shows it.
                Click(bp);
                Assert.True(bp.Selected && Curve.AllByPass && all(1));
                Assert.True(Sent("Out7", "PEQ band 30 fc=20000 gain=0.0 q=4.32 bypass=1", from));
                from = DeviceCount;
                Click(bp);
                Assert.False(bp.Selected || Curve.AllByPass);
                Assert.True(all(0));
                Assert.True(Sent("Out7", "PEQ band 30 fc=20000 gain=0.0 q=4.32 bypass=0", from));

                // Reset asks first: No keeps the values, Yes restores the defaults and sends them.
                Edit(Strip(3), 6);
                // With No, only M0006 is shown, and the model and strip keep 6 dB.
                List<string> texts = Answer(DialogResult.No);
                Click(Field<Control>(p, "btn_Reset"));
                Assert.Equal(new[] { AppCommon.GetText("M0006") }, texts);
                Assert.Equal(6f, Mess.PeqList["Out6"][3].Peq.Gain);
                Assert.Equal(6f, Strip(3).Gain);
                // With Yes, both linked outputs return to 0 dB and the defaults are sent.
                Answer(DialogResult.Yes);
                from = DeviceCount;
                Click(Field<Control>(p, "btn_Reset"));
                Assert.Equal(0f, Mess.PeqList["Out6"][3].Peq.Gain);
                Assert.Equal(0f, Mess.PeqList["Out7"][3].Peq.Gain);
                Assert.Equal(0f, Strip(3).Gain);
                Assert.Equal(0f, Curve.MainPeqList[3].Gain);
                Assert.True(Sent("Out6", "PEQ band 3 fc=40 gain=0.0 q=4.32 bypass=0", from));
                Assert.True(Sent("Out7", "PEQ band 3 fc=40 gain=0.0 q=4.32 bypass=0", from));
            }
        }

        [Fact]
        public void LevelMetersFollowTheDevicesLevelReplies()
        {
            // Start(false) opens the window offline, so the meters sit at -80 and tm_Vu is off
            // until StartDevice and a connect.
            using (FrmMain fm = Start(false))
            {
                Frm002 p = Page<Frm002>();
                Func<MyInputLevel[]> meters = () => Field<Control>(p, "pnl_Level").Controls.OfType<MyInputLevel>().ToArray();
                // There is one meter per key of DspVuList[0], in the same order.
                Assert.Equal(Mess.DspVuList[0].Keys, meters().Select(m => m.Name));
                Assert.All(meters(), m => Assert.Equal(-80f, m.Value));
                Assert.False(Field<MyTimer>(p, "tm_Vu").Enabled);
                StartDevice();
                Click(fm.Controls["btn_Connect"]);
                // After connecting, every meter rises above -80 and stays between -40 and 0.
                Assert.True(Until(() => meters().All(m => m.Value > -80)));
                Assert.All(meters(), m => Assert.InRange(m.Value, -40f, 0f));
                float[] seen = meters().Select(m => m.Value).ToArray();
                // The values change again, which shows that polling keeps running.
                Assert.True(Until(() => !meters().Select(m => m.Value).SequenceEqual(seen)));
                // Offline the meters go back to -80 and polling stops.
                Click(fm.Controls["btn_Connect"]);
                // The second press of btn_Connect goes offline: the meters reset to -80 and tm_Vu
                // stops.
                Assert.All(meters(), m => Assert.Equal(-80f, m.Value));
                Assert.False(Field<MyTimer>(p, "tm_Vu").Enabled);
            }
        }
    }
}
