/*
 * Checks the shipped data script and the AppCommon helpers without a window or device. Load builds
 * a DevMess from the ParamSet, InSet and OutSet rows of project P001 and puts it, with the
 * ParamSet table, into a one-row device table set as CSysMess.CurDevRow, so the helpers can then
 * be called as the pages call them. The tests check the sizes and defaults of the model, the
 * format of the filter type list, channel linking and delay units, language texts, and preset
 * archives. CSysMess.SysLang is shared state, so the test that changes it restores it in finally.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppHelper;
using DevOperate;
using Xunit;

namespace AppClient.Tests
{
    /// <summary>
    /// Unlike the page tests, this class starts no window and is not in the Device collection.
    /// </summary>
    public class DataTests
    {
        /// <summary>
        /// Loads the shipped script and sets CSysMess.DB and CurDevRow as FrmMain does.
        /// </summary>
        static DevMess Load()
        {
            // The script is read from the data folder beside the test binaries.
            CSysMess.DB = new DbHelper(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AppClient.sql"));
            // @p0 takes P001; the ParamSet table both feeds DevMess and is stored as defdt, where
            // pages read defaults and the filter type list.
            DataTable param = CSysMess.DB.ExecSql("select * from ParamSet where proid=@p0", "P001");
            DevMess mess = new DevMess(CSysMess.DB.ExecSql("select * from InSet where proid=@p0", "P001"),
                CSysMess.DB.ExecSql("select * from OutSet where proid=@p0 order by xh", "P001"), param);
            // Only the columns the code here reads are built: guid, proid, the model as mess and
            // the ParamSet table as defdt.
            DataTable devs = new DataTable();
            devs.Columns.Add("guid", typeof(string));
            devs.Columns.Add("proid", typeof(string));
            devs.Columns.Add("mess", typeof(object));
            devs.Columns.Add("defdt", typeof(object));
            CSysMess.CurDevRow = devs.Rows.Add("dev0", "P001", mess, param);
            return mess;
        }

        [Fact]
        public void ShippedDataBuildsEveryOutputInputAndDefault()
        {
            DevMess mess = Load();
            // Outputs are keyed Out0 to Out7 in order, each with 31 bands running from 20 Hz at
            // band 0 to 20000 Hz at band 30.
            Assert.Equal(Enumerable.Range(0, 8).Select(i => "Out" + i), mess.PeqList.Keys);
            Assert.All(mess.PeqList.Values, b => Assert.Equal(31, b.Length));
            Assert.Equal(20u, mess.PeqList["Out3"][0].Peq.Fc);
            Assert.Equal(20000u, mess.PeqList["Out3"][30].Peq.Fc);
            Assert.Equal(20u, mess.HpfList["Out0"].Hlpf.Fc);
            Assert.Equal(20000u, mess.LpfList["Out0"].Hlpf.Fc);
            // Frm001a's own query: six main inputs, two aux inputs.
            Assert.Equal(6, CSysMess.DB.ExecSql("select * from InSet where proid='P001' and src=0 order by src,xh").Rows.Count);
            Assert.Equal(2, CSysMess.DB.ExecSql("select * from InSet where proid='P001' and src=1 order by src,xh").Rows.Count);
            // 48 cross points are 6 main inputs times 8 outputs; 16 are 2 aux inputs times 8
            // outputs.
            Assert.Equal(48, mess.IOMixerList[0].Count);
            Assert.Equal(16, mess.IOMixerList[1].Count);
            // The subwoofers are fed by both front inputs, each at half level.
            Assert.Equal(0, mess.IOMixerList[0]["In1-Out6"].Mixer.Mute);
            Assert.Equal(-6f, mess.IOMixerList[0]["In1-Out6"].Mixer.Gain);
            Assert.Equal(1, mess.IOMixerList[0]["In2-Out6"].Mixer.Mute);
        }

        [Fact]
        public void FilterTypeListParsesAsThePagesDo()
        {
            DevMess mess = Load();
            DataTable dt = CSysMess.CurDevRow["defdt"] as DataTable;
            // fixedval holds the names and the codes separated by '|', each comma-separated, with
            // line breaks removed first.
            string[] ss = dt.Select("module='HPF' and chntype='Out' and parmname='Type' ")[0]["fixedval"].ToString().Replace("\n", "").Split('|');
            string[] names = ss[0].Split(',');
            string[] codes = ss[1].Split(',');
            Assert.Equal(names.Length, codes.Length);
            string[] families = { "ButterWorth", "Bessel", "Linkwitz" };
            for (int i = 0; i < names.Length; i++)
            {
                // Frm003 builds "Family_" + the slope button's suffix, e.g. "Linkwitz_24dB".
                string[] s = names[i].Split('_');
                // "Linkwitz_24dB" splits into family Linkwitz and slope 24; the next line requires
                // the slope to be written with two digits.
                int slope = int.Parse(s[1].Replace("dB", ""));
                Assert.Equal(s[1], slope.ToString("00") + "dB");
                // No 30 or 42 dB slope may appear in the list.
                Assert.DoesNotContain(slope, new[] { 30, 42 });
                // Frm002 reads the code as hex: family in the high nibble, order slope/6 in the low one.
                Assert.Equal(Array.IndexOf(families, s[0]) * 16 + slope / 6, Convert.ToByte(codes[i], 16));
            }
            Assert.Equal(new[] { "12dB", "24dB", "36dB", "48dB" }, names.Where(n => n.StartsWith("Linkwitz_")).Select(n => n.Split('_')[1]));
            // Type indexes the name list, so the high and low passes of Out0 must start in the
            // same family.
            Assert.Equal(names[mess.HpfList["Out0"].Hlpf.Type].Split('_')[0], names[mess.LpfList["Out0"].Hlpf.Type].Split('_')[0]);
        }

        [Fact]
        public void LinkedPairIsFoundBothWaysAndDelayUnitsConvert()
        {
            Load();
            Assert.Equal("Out7", AppCommon.FindOtherChannel("Out6"));
            Assert.Equal("Out6", AppCommon.FindOtherChannel("Out7"));
            // An output with no partner gives an empty string, not null.
            Assert.Equal("", AppCommon.FindOtherChannel("Out0"));

            // One millisecond converts to 34.3 cm and 13.504 inches (34.3 / 2.54); converting back
            // returns 2.5 ms to four places.
            Assert.Equal(34.3f, AppCommon.MsToOther(1f, "cm"), 3);
            Assert.Equal(13.504f, AppCommon.MsToOther(1f, "in"), 3);
            Assert.Equal(2.5f, AppCommon.OtherToMs(AppCommon.MsToOther(2.5f, "in"), "in"), 4);
            Assert.Equal(2.5f, AppCommon.OtherToMs(AppCommon.MsToOther(2.5f, "cm"), "cm"), 4);
        }

        [Fact]
        public void TextsAndControlTextsFollowTheLanguage()
        {
            Load();
            string[] codes = { "M0006", "M0008", "M0010", "M0011", "M0052", "C0038", "C0071", "C0072", "C0080" };
            // The form is named Frm003 and the button btn_H_Bp, names the crossover page uses, and
            // the button sits inside a panel so SetText has to reach child controls.
            Form form = new Form { Name = "Frm003" };
            Panel pnl = new Panel();
            pnl.Controls.Add(new Button { Name = "btn_H_Bp", Text = "HP" });
            form.Controls.Add(pnl);
            try
            {
                // L001 and L002 are the two languages switched between; the finally block puts
                // L001 back for other tests.
                CSysMess.SysLang = "L001";
                string[] zh = codes.Select(AppCommon.GetText).ToArray();
                AppCommon.SetText(form);
                Assert.Equal("高通", pnl.Controls[0].Text);
                CSysMess.SysLang = "L002";
                string[] en = codes.Select(AppCommon.GetText).ToArray();
                AppCommon.SetText(form);
                Assert.Equal("HP", pnl.Controls[0].Text);
                Assert.Equal("OK", AppCommon.GetText("C0038"));
                // Every code the pages use has its own text in both languages.
                Assert.All(codes.Select((c, i) => new[] { c, zh[i], en[i] }), t => Assert.True(t[1] != t[0] && t[2] != t[0] && t[1] != t[2], t[0]));
            }
            finally
            {
                CSysMess.SysLang = "L001";
                form.Dispose();
            }
        }

        [Fact]
        public void PresetArchiveRestoresEveryParameterAsFramesForTheSlot()
        {
            DevMess mess = Load();
            // The archive of slot 3 is built before the edits below, so it holds the defaults.
            mess.Aarhive[3] = AppCommon.BuildArchive(CSysMess.CurDevRow);
            mess.PeqList["Out2"][5].Peq.Gain = 6f;
            mess.HpfList["Out6"].Hlpf.Fc = 80;
            mess.DelayList["Out1"].Delay.Time = 1.5f;
            mess.IOMixerList[0]["In0-Out0"].Mixer.Mute = 1;

            // Restoring slot 3 with command 6 writes the archived values back into the model and
            // returns one frame per parameter.
            var frames = AppCommon.GetPresetParam(CSysMess.CurDevRow, 6, 3);
            Assert.Equal(0f, mess.PeqList["Out2"][5].Peq.Gain);
            Assert.Equal(20u, mess.HpfList["Out6"].Hlpf.Fc);
            Assert.Equal(0f, mess.DelayList["Out1"].Delay.Time);
            Assert.Equal(0, mess.IOMixerList[0]["In0-Out0"].Mixer.Mute);
            // The archive stays its own copy: editing the restored values leaves it unchanged.
            mess.PeqList["Out2"][5].Peq.Gain = 3f;
            Assert.Equal(0f, mess.Aarhive[3].PeqList["Out2"][5].Peq.Gain);

            // The frame count equals AllParams, and every frame carries command 6 and slot 3.
            Assert.Equal(mess.AllParams().Count(), frames.Count);
            Assert.All(frames, f => Assert.True(f.Cmd == 6 && f.Preset == 3));
        }
    }
}
