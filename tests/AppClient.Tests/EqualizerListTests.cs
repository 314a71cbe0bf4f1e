/*
 * Checks EqualizerList in two ways: the frequency response it computes, and mouse drags over its
 * plot. Response reaches the private static GetResponse by reflection, and Filters builds the
 * two-slot filter array it takes, so exact dB values can be checked against closed-form filter
 * magnitudes. The drag test sizes the control so that pixels map to frequency and gain. It then
 * drives the protected mouse handlers through TestApp.Call and checks both the model values and
 * the order of the raised events.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AppControl;
using Xunit;

namespace AppClient.Tests
{
    public class EqualizerListTests
    {
        /// <summary>
        /// GetMethod looks the method up by name alone, so a rename or an added overload makes this
        /// helper throw before any assertion runs; the boxed result is unboxed to double.
        /// </summary>
        static double Response(double f, EqualizerList.Peq[] peqs, EqualizerList.Hlp[] hlps, bool allByPass = false)
        {
            return (double)typeof(EqualizerList).GetMethod("GetResponse", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { f, peqs, hlps, allByPass });
        }

        /// <summary>
        /// Slot 0 is the high pass and slot 1 the low pass; the tests fill an unused slot with type
        /// 0 and Fc 0 and still expect the other filter's value alone.
        /// </summary>
        static EqualizerList.Hlp[] Filters(byte hType, uint hFc, byte lType, uint lFc)
        {
            return new[] { new EqualizerList.Hlp { Type = hType, Fc = hFc }, new EqualizerList.Hlp { Type = lType, Fc = lFc } };
        }

        [Fact]
        public void ResponseSumsPeakingBandsAndTheFilterFamiliesOfTheTypeCode()
        {
            EqualizerList.Peq band = new EqualizerList.Peq { Fc = 1000, Gain = 6, Q = 2 };
            // The second band is bypassed, so at 1000 Hz only the 6 dB of band shows, not 6 + 12 =
            // 18.
            EqualizerList.Peq[] peqs = { band, new EqualizerList.Peq { Fc = 1000, Gain = 12, Q = 1, Bypass = 1 } };
            Assert.Equal(6, Response(1000, peqs, null), 2);
            Assert.Equal(0, Response(20, peqs, null), 1);
            Assert.Equal(0, Response(1000, peqs, null, true), 6);
            // Butterworth 12 dB/oct (0x02): -3 dB at the cut-off; high pass [0] uses fc/f, low pass [1] f/fc.
            Assert.Equal(-3.01, Response(100, null, Filters(0x02, 100, 0, 0)), 2);
            // Worked: at f = 200 and fc = 100, fc/f = 0.5, |H| = 1/√(1 + 0.5⁴), and 20·log10 gives
            // -0.26 dB.
            Assert.Equal(-0.26, Response(200, null, Filters(0x02, 100, 0, 0)), 2);
            // Mirror case for the low pass: f/fc = 2, |H| = 1/√(1 + 2⁴) = 1/√17, -12.30 dB.
            Assert.Equal(-12.30, Response(200, null, Filters(0, 0, 0x02, 100)), 2);
            // Linkwitz-Riley 24 dB/oct (0x24): -6 dB at the cut-off, both filters summed.
            Assert.Equal(-12.04, Response(1000, null, Filters(0x24, 1000, 0x24, 1000)), 2);
            // Bessel 12 dB/oct (0x12): θ2(s) = s² + 3s + 3, |H(j)| = 3/|2 + 3j|.
            Assert.Equal(-1.60, Response(100, null, Filters(0, 0, 0x12, 100)), 2);
            // With AllByPass the band is dropped but the filters stay; a bypassed filter adds nothing.
            Assert.Equal(-3.01, Response(100, new[] { band }, Filters(0x02, 100, 0, 0), true), 2);
            EqualizerList.Hlp[] off = Filters(0x02, 100, 0, 0);
            off[0].Bypass = 1;
            Assert.Equal(0, Response(100, null, off), 6);
        }

        /// <summary>
        /// Builds a single left click at (x, y) and invokes the named protected handler directly,
        /// so the control sees the event without real mouse input.
        /// </summary>
        static void Mouse(EqualizerList eq, string method, int x, int y)
        {
            TestApp.Call(eq, method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        [Fact]
        public void DraggingABandPointOrAFilterHandleMovesItAndRaisesTheEventsInOrder()
        {
            // Table 827 x 122 px: x = 35 + log10(f/20)/3 * 827, y = 8 + (18 - gain)/36 * 122.
            EqualizerList eq = new EqualizerList { Size = new Size(872, 150), TableLeft = 35, TableRight = 10, TableTop = 8, TableBottom = 20 };
            // Two bands and two filter handles are added before SetEq and SetHlp fill them; the
            // "H" and "L" strings are the ones later passed to SetHlp and read back through
            // SelectedHlpItem.HorL.
            eq.EqItems.Add(new EqItem());
            eq.EqItems.Add(new EqItem());
            eq.HlpItems.Add(new HlpItem { HorL = "H", Visible = true });
            eq.HlpItems.Add(new HlpItem { HorL = "L", Visible = true });
            // Band 0 sits at 100 Hz and band 1 at 1000 Hz with Q 1.4, both at 0 dB; by the formula
            // above, band 1's point is x = 35 + log10(50)/3·827 ≈ 503, y = 8 + 18/36·122 = 69.
            eq.SetEq(0, 0, 100, 0, 1, 0);
            eq.SetEq(1, 0, 1000, 0, 1.4f, 0);
            eq.SetHlp("H", 20, 0x02, 0);
            eq.SetHlp("L", 20000, 0x02, 0);
            List<string> log = new List<string>();
            // Each handler reads the selection at the moment it fires, so the log records which
            // band or handle was pressed.
            eq.EqPressed += (s, e) => log.Add("EqPressed " + eq.CurrEqIndex);
            eq.PeqMoved += (s, e) => log.Add("PeqMoved");
            eq.EqMouseUp += (s, e) => log.Add("EqMouseUp");
            eq.HLpPressed += (s, e) => log.Add("HLpPressed " + eq.SelectedHlpItem.HorL);
            eq.HlpMoved += (s, e) => log.Add("HlpMoved");
            eq.HlpMouseUp += (s, e) => log.Add("HlpMouseUp");

            Mouse(eq, "OnMouseDown", 503, 69);
            Assert.Equal(EqualizerList.Select.Eq, eq.SelectType);
            // Worked: x = 586 gives log10(f/20) = 551/827·3 ≈ 2.0, so f ≈ 2000 Hz; y = 49 gives 18
            // - 41/122·36 ≈ 5.9 dB; a drag leaves Q unchanged.
            Mouse(eq, "OnMouseMove", 586, 49);
            Assert.InRange(eq.MainPeqList[1].Fc, 1950u, 2050u);
            Assert.InRange(eq.MainPeqList[1].Gain, 5.5f, 6.5f);
            Assert.Equal(1.4f, eq.MainPeqList[1].Q);
            // Past the edges: Fc stops at 20 kHz and Gain at MaxGain.
            Mouse(eq, "OnMouseMove", 2000, -50);
            Assert.Equal(20000u, eq.MainPeqList[1].Fc);
            // Gain stops at 15 dB even though the top of the table is 18 dB.
            Assert.Equal(15f, eq.MainPeqList[1].Gain);
            Mouse(eq, "OnMouseUp", 2000, -50);
            // With the button released, a move over band 1's old spot changes nothing: band 1 is
            // now at 20 kHz, band 0 keeps its 100 Hz, and no further PeqMoved is logged.
            Mouse(eq, "OnMouseMove", 503, 69);
            Assert.Equal(100u, eq.MainPeqList[0].Fc);

            // The high-pass handle sits at (Fc, 0 dB): x = 35 at 20 Hz.
            Mouse(eq, "OnMouseDown", 35, 69);
            Assert.Equal(EqualizerList.Select.Hlp, eq.SelectType);
            // Only Fc follows the mouse: ~200 Hz.
            Mouse(eq, "OnMouseMove", 310, 10);
            Mouse(eq, "OnMouseUp", 310, 10);
            Assert.InRange(eq.MainHLpList[0].Fc, 190u, 210u);
            // The clamped move still raises PeqMoved, the move with no button held raises nothing,
            // and each press comes before its moves and its up event.
            Assert.Equal(new[] { "EqPressed 1", "PeqMoved", "PeqMoved", "EqMouseUp", "HLpPressed H", "HlpMoved", "HlpMouseUp" }, log.ToArray());
        }
    }
}
