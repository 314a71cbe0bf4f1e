/*
 * Edits the current output channel's high-pass and low-pass filters (cutoff, filter family, slope,
 * bypass) in the selected device's DevMess, and saves or recalls presets. The constructor attaches
 * click handlers by walking each panel's controls. InitilFrom builds the type lookup lists from
 * the device's parameter table. RefreshForm and RefreshHlp then copy model state onto the buttons
 * and sliders. Each edit writes to mess, copies the value to the paired channel from
 * AppCommon.FindOtherChannel, sends a frame with command 0x0005 and tells Frm002 to redraw. Preset
 * recall queues frames and sends them one per acknowledgement through ReadForAck.
 */
using DevOperate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AppControl;

namespace AppClient
{
    public partial class Frm003 : BaseForm, IForm, ILangForm
    {
        /// <summary>
        /// InitializeComponent must run first, because the loops below read the panel Controls
        /// collections it fills.
        /// </summary>
        public Frm003()
        {
            InitializeComponent();

            #region types
            // Every SelectButton in pnl_Type is a family button (btn_Linkwitz, btn_ButterWorth,
            // btn_Bessel), so all of them share type_Click.
            foreach (Control cs in pnl_Type.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton btn = cs as SelectButton;
                btn.Click += type_Click;
            }
            #endregion

            #region H

            foreach (Control cs in pnl_H.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton btn = cs as SelectButton;
                // The bypass button btn_H_Bp is skipped because its name contains "btn_" and it
                // already has its own Click handler. The slope buttons are named "btnH_…", which
                // does not contain "btn_", so they get hv_Click. hlp_H is not a SelectButton and
                // is skipped by the check above.
                if (btn.Name.Contains("btn_")) continue;
                btn.Click += hv_Click;
            }
            #endregion // H

            #region L
            foreach (Control cs in pnl_L.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton btn = cs as SelectButton;
                if (btn.Name.Contains("btn_")) continue;
                btn.Click += lv_Click;
            }
            #endregion // L

            #region preset R
            // Buttons P_2..P_9 save presets and r_2..r_9 below recall them. The number after '_'
            // in each name is the preset slot that later handlers parse.
            foreach (Control cs in pnl_w.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton btn = cs as SelectButton;
                btn.Click += p_Click;
            }
            #endregion //preset R

            #region read L
            foreach (Control cs in pnl_R.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton btn = cs as SelectButton;
                btn.Click += read_Click;
            }
            #endregion // read L

            // The designer sets tmHlp.SynchronizingObject to this form, so Elapsed is delivered
            // through the form rather than on a bare timer thread.
            tmHlp.Elapsed += tmHlp_Elapsed;
            // Every acknowledgement raised by DataReceive reaches ReadForAck for as long as this
            // form is subscribed. ReadForAck uses _isRead to ignore the ones that are not part of
            // a recall.
            DataReceive.RecAckEvents += ReadForAck;
        }

        #region 局部变量
        /// <summary>
        /// This is the key into mess.HpfList and mess.LpfList. Every handler reads and writes the
        /// filter of this one channel.
        /// </summary>
        private string _chn = "Out0";          //电平操作的通道
        /// <summary>
        /// hltpList keeps the type strings in table order. Its index is the byte stored in
        /// Hlpf.Type, so list order must match what the device expects. bwList, lwList and bsList
        /// hold only the slope suffixes per family, and their first entry is the fallback in
        /// type_Click.
        /// </summary>
        private List<string> hltpList = new List<string>();
        private List<string> bwList = new List<string>();
        private List<string> lwList = new List<string>();
        private List<string> bsList = new List<string>();
        private List<string> EqhltpList = new List<string>();
        private bool _rw = false;
        /// <summary>
        /// This is true from the first recall frame until the last ack or an error. ReadForAck does
        /// nothing while it is false.
        /// </summary>
        private bool _isRead = false;
        /// <summary>
        /// This queue holds the recall frames still waiting to be sent. ReadForAck takes one item
        /// from it per acknowledgement.
        /// </summary>
        private Queue<DataFrame> _presetFrames = new Queue<DataFrame>();
        private int PresetLoadNo { set; get; }
        public string Chn { set { if (_chn == value) return; _chn = value; } get { return _chn; } }
        #endregion

        #region 获取和刷新界面
        //获取当前设备的基本信息
        public void InitilFrom()
        {

            // Re-initialising always returns the form to channel Out0, whatever Chn was before.
            _chn = "Out0";   //起始通道0

            #region hltp,bw,lw,bs, 建立对应的表
            hltpList.Clear();
            bwList.Clear();
            lwList.Clear();
            bsList.Clear();

            //从param文件中读取对应硬件的信息
            var dt = CSysMess.CurDevRow["defdt"] as DataTable;
            // Only rows[0] is used, so the table must hold at least one HPF/Out/Type row, or the
            // indexing below throws.
            var rows = dt.Select("module='HPF' and chntype='Out' and parmname='Type' ");

            //读取默认的列表
            string str = rows[0]["fixedval"].ToString().Replace("\n", "");
            // fixedval is split on '|'. The first part is the comma list of filter types and the
            // second is the EQ type list. Newlines are removed first so entries split cleanly.
            string[] ss = str.Split('|');

            string[] parmlist = ss[0].Split(',');  //低通高通的类型
            hltpList = parmlist.ToList();            //LPF 预设值得通道

            //headlist为均衡dsp的类型
            EqhltpList = ss[1].Split(',').ToList();

            // Each entry is split on '_' into family and slope. For an entry such as
            // "Bessel_18dB", "18dB" is added to bsList. Entries whose family is not one of the
            // three are kept in hltpList but added to no family list.
            foreach (string strtemp in parmlist)
            {
                string[] s = strtemp.Split('_');
                if (s[0].Equals("ButterWorth"))
                {
                    bwList.Add(s[1]);
                }
                else if (s[0].Equals("Bessel"))
                {
                    bsList.Add(s[1]);
                }
                else if (s[0].Equals("Linkwitz"))
                {
                    lwList.Add(s[1]);
                }
            }
            #endregion
        }
        //刷新UI界面
        public void RefreshForm()
        {
            var mess = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;

            RefreshHlp();

            //预设
            foreach (Control cs in pnl_w.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton btn = cs as SelectButton;
                // Disabled save buttons are left untouched.
                if (btn.IsEnabled == false) continue;

                string[] ss = btn.Name.Split('_');
                // The slot number comes from the name, so "P_5" reads PresetFlag[5]. A flag of 1
                // means the slot holds a saved preset.
                int no = int.Parse(ss[1]);
                btn.Selected = mess.PresetFlag[no] == 1;
            }

            //默认引导
            foreach (Control cs in pnl_R.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton btn = cs as SelectButton;
                string[] ss = btn.Name.Split('_');
                int no = int.Parse(ss[1]);

                // Only the boot preset is shown selected. Recall buttons for empty slots (flag 0)
                // are disabled so they cannot be clicked.
                btn.Selected = mess.BootPreset == no;

                btn.IsEnabled = mess.PresetFlag[no] == 0 ? false : true;
            }


        }
        //刷新 高低通选择
        public void RefreshHlp()
        {
            var mess = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;

            hlp_H.Value = mess.HpfList[_chn].Hlpf.Fc;
            hlp_L.Value = mess.LpfList[_chn].Hlpf.Fc;

            // The stored Type byte indexes hltpList directly. A value at or beyond the list length
            // throws ArgumentOutOfRangeException.
            var htp = hltpList[mess.HpfList[_chn].Hlpf.Type];
            var ltp = hltpList[mess.LpfList[_chn].Hlpf.Type];

            #region types
            var htps = htp.Split('_');
            var ltps = ltp.Split('_');
            // Only the high-pass family decides which family button is lit.
            foreach (Control cs in pnl_Type.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton btn = cs as SelectButton;
                if (btn.Name.Contains(htps[0]))
                {
                    btn.Selected = true;
                }
                else
                {
                    btn.Selected = false;
                }
            }
            #endregion

            #region H
            foreach (Control cs in pnl_H.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton btn = cs as SelectButton;
                if (btn.Name.Contains("btn_")) continue;

                // "btnH_24dB" gives "24dB". Combined with family "Linkwitz", this looks up
                // "Linkwitz_24dB", and the button is enabled only if that type exists.
                var nn = btn.Name.Split('_')[1];
                var name = htps[0] + "_" + nn;
                int index = hltpList.IndexOf(name);
                btn.IsEnabled = index >= 0;//如果没有能找到的情况下不开放

                if (!btn.IsEnabled) continue;
                // Once the 30 and 42 buttons are found in the list, processing stops here. Bypass
                // therefore does not disable them, and their Selected state is left as it was.
                if (btn.Name.Contains("30dB") || btn.Name.Contains("42dB")) continue;
                //如果bypass
                btn.IsEnabled = mess.HpfList[_chn].Hlpf.Bypass == 0;
                if (!btn.IsEnabled) continue;

                // htps[1] is the stored slope, for example "24dB", and it is matched by substring
                // against the button name.
                if (btn.Name.Contains(htps[1]))
                {
                    btn.Selected = true;
                }
                else
                {
                    btn.Selected = false;
                }
            }
            #endregion // H

            #region L
            foreach (Control cs in pnl_L.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton btn = cs as SelectButton;
                if (btn.Name.Contains("btn_")) continue;

                var nn = btn.Name.Split('_')[1];
                // The low-pass availability check also uses the high-pass family (htps), so it
                // assumes both filters of a channel share one family, as type_Click sets.
                var name = htps[0] + "_" + nn;
                int index = hltpList.IndexOf(name);
                btn.IsEnabled = index >= 0;//如果没有能找到的情况下不开放

                if (!btn.IsEnabled) continue;
                if (btn.Name.Contains("30dB") || btn.Name.Contains("42dB")) continue;
                //如果bypass
                btn.IsEnabled = mess.LpfList[_chn].Hlpf.Bypass == 0;
                if (!btn.IsEnabled) continue;
                if (btn.Name.Contains(ltps[1]))
                {
                    btn.Selected = true;
                }
                else
                {
                    btn.Selected = false;
                }
            }
            #endregion // L

            //bypass
            btn_H_Bp.Selected = mess.HpfList[_chn].Hlpf.Bypass == 0;
            // Selected means the filter is active, which is the inverse of the Bypass flag.
            // btn_L_Bp_Click and btn_H_Bp_Click read this state back when the user clicks.
            btn_L_Bp.Selected = mess.LpfList[_chn].Hlpf.Bypass == 0;

            //hlp
            hlp_H.Enabled = mess.HpfList[_chn].Hlpf.Bypass == 0;
            // The cutoff sliders are disabled while their filter is bypassed.
            hlp_L.Enabled = mess.LpfList[_chn].Hlpf.Bypass == 0;

        }
        /// <summary>
        /// Only the two slider values are updated. Family, slope and bypass buttons are left as
        /// they are.
        /// </summary>
        public void RefreshFc()
        {
            var mess = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;
            hlp_H.Value = mess.HpfList[_chn].Hlpf.Fc;
            hlp_L.Value = mess.LpfList[_chn].Hlpf.Fc;
        }
        #endregion
      
    
      
        #region hlp_L事件
        /// <summary>
        /// Handles a change on the high-pass slider. The value is capped at the low-pass cutoff.
        /// For example, with the low pass at 5000 a drag to 8000 is set back to 5000. The result is
        /// stored, copied with Bypass to the paired channel, and drawn on Frm002. Sending is left
        /// to tmHlp.
        /// </summary>
        private void hlp_H_ValueChanged(object sender, EventArgs e)
        {

            var mess = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;
            var frm2 = AppCommon.OpenForm["Frm002"] as Frm002;

            if (Convert.ToUInt32(hlp_H.Value) > mess.LpfList[_chn].Hlpf.Fc) hlp_H.Value = mess.LpfList[_chn].Hlpf.Fc;
            mess.HpfList[_chn].Hlpf.Fc = Convert.ToUInt32(hlp_H.Value);

            //是否有另外的通道选择
            string otherChn = AppCommon.FindOtherChannel(_chn);
            if (otherChn != "")
            {
                // Bypass is copied along with the cutoff so the paired channel ends up identical.
                mess.HpfList[otherChn].Hlpf.Fc = mess.HpfList[_chn].Hlpf.Fc;
                mess.HpfList[otherChn].Hlpf.Bypass = mess.HpfList[_chn].Hlpf.Bypass;
            }

            frm2.RefreshHlp();

            //刷新曲线
            // A pending low-pass send goes out first.
            if (tmHlp.Enabled && tmHlp.HlpfType != "H") tmHlp_Elapsed(tmHlp, null);
            // HlpfType tells tmHlp_Elapsed which filter to send. A slider drag therefore produces
            // a send when the timer fires, not one per value change.
            tmHlp.HlpfType = "H";
            tmHlp.Enabled = true;
        }
        private void hlp_L_ValueChanged(object sender, EventArgs e)
        {

            var mess = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;
            var frm2 = AppCommon.OpenForm["Frm002"] as Frm002;

            // The low-pass cutoff is never allowed below the high-pass cutoff.
            if (Convert.ToUInt32(hlp_L.Value) < mess.HpfList[_chn].Hlpf.Fc) hlp_L.Value = mess.HpfList[_chn].Hlpf.Fc;
            mess.LpfList[_chn].Hlpf.Fc = Convert.ToUInt32(hlp_L.Value);

            //是否有另外的通道选择
            string otherChn = AppCommon.FindOtherChannel(_chn);
            if (otherChn != "")
            {
                mess.LpfList[otherChn].Hlpf.Fc = mess.LpfList[_chn].Hlpf.Fc;
                mess.LpfList[otherChn].Hlpf.Bypass = mess.LpfList[_chn].Hlpf.Bypass;
            }

            frm2.RefreshHlp();

            //刷新曲线
            // A pending high-pass send goes out first.
            if (tmHlp.Enabled && tmHlp.HlpfType != "L") tmHlp_Elapsed(tmHlp, null);
            tmHlp.HlpfType = "L";
            tmHlp.Enabled = true;
        }
        /// <summary>
        /// Sends the pending filter change. It is called by the timer, or directly with a null
        /// argument (which it does not use) when the other slider takes over. Any HlpfType other
        /// than "H", including the initial null, sends the low-pass filter. The timer is disabled
        /// at the end, so each arming produces one send.
        /// </summary>
        private void tmHlp_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            //发送指令
            var mess = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;

            //二个dsp的情况设置对应的
            string otherChn = AppCommon.FindOtherChannel(_chn);
            if (tmHlp.HlpfType == "H")
            {
                DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.HpfList[_chn], 0x0005, false);
                if (otherChn != "")
                {
                    DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.HpfList[otherChn], 0x0005, false);
                }
            }
            else
            {
                DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.LpfList[_chn], 0x0005, false);
                if (otherChn != "")
                {
                    DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.LpfList[otherChn], 0x0005, false);
                }
            }

            tmHlp.Enabled = false;
        }
        /// <summary>
        /// Pressing a slider marks it as the active one through SetActivity.
        /// </summary>
        private void hlp_H_MouseDown(object sender, MouseEventArgs e)
        {
            SetActivity("H");
        }

        private void hlp_L_MouseDown(object sender, MouseEventArgs e)
        {
            SetActivity("L");
        }
        /// <summary>
        /// Exactly one slider is left active. Any argument other than "H" activates the low-pass
        /// slider.
        /// </summary>
        public void SetActivity(string HorL)
        {
            if (HorL == "H")
            {
                hlp_H.Activity = true;
                hlp_L.Activity = false;
            }
            else
            {
                hlp_H.Activity = false;
                hlp_L.Activity = true;
            }
        }
        #endregion 
        #region type btn事件

        /// <summary>
        /// Handles a click on a family button. It keeps the current slopes where the new family has
        /// them. For example, with Linkwitz_24dB selected, clicking Bessel looks for "Bessel_24dB".
        /// If that type is missing, it falls back to "Bessel_" plus bsList[0]. Both filters are
        /// then sent, copied to the paired channel, and redrawn.
        /// </summary>
        private void type_Click(object sender, EventArgs e)
        {
            var btn = sender as SelectButton;
            //重设按钮
            foreach (Control cs in pnl_Type.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton tb = cs as SelectButton;
                tb.Selected = btn.Name == tb.Name ? true : false;
            }

            //发送滤波器设置
            var ss = btn.Name.Split('_');

            var mess = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;
            #region H
            //筛选出已经选择的按钮
            string hf = "";
            // The first selected high-pass slope button supplies the slope. If none is selected,
            // hf stays empty and the lookup below falls back.
            foreach (Control cs in pnl_H.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton temp = cs as SelectButton;
                if (temp.Name.Contains("btn_")) continue;
                string f = temp.Name.Split('_')[1];
                if (!temp.Selected) continue;
                hf = f;
                break;
            }

            //查找出对应的数值
            var dk = ss[1] + "_" + hf;
            int t = hltpList.IndexOf(dk);
            if (t < 0)
            {

                switch (ss[1])
                {
                    case "ButterWorth":
                        dk = ss[1] + "_" + bwList[0];
                        break;
                    case "Bessel":
                        dk = ss[1] + "_" + bsList[0];
                        break;
                    case "Linkwitz":
                        dk = ss[1] + "_" + lwList[0];
                        break;
                }
            }
             // For a known family, dk always names an existing type by this point. An empty
             // fallback list throws at [0] instead.
             t = hltpList.IndexOf(dk);
            mess.HpfList[_chn].Hlpf.Type = (byte)t;

            #endregion // H
            #region L
            //筛选出已经选择的按钮
            string lf = "";
            foreach (Control cs in pnl_L.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton temp = cs as SelectButton;
                if (temp.Name.Contains("btn_")) continue;
                string f = temp.Name.Split('_')[1];
                if (!temp.Selected) continue;
                lf = f;
                break;
            }

            //查找出对应的数值
            var dk1 = ss[1] + "_" + lf;
            int t1 = hltpList.IndexOf(dk1);
            if (t1 < 0)
            {

                switch (ss[1])
                {
                    case "ButterWorth":
                        dk1 = ss[1] + "_" + bwList[0];
                        break;
                    case "Bessel":
                        dk1 = ss[1] + "_" + bsList[0];
                        break;
                    case "Linkwitz":
                        dk1 = ss[1] + "_" + lwList[0];
                        break;
                }
            }
             t1 = hltpList.IndexOf(dk1);
            mess.LpfList[_chn].Hlpf.Type = (byte)t1;

            #endregion // L

            // Frames for this channel are sent before the paired channel is updated.
            DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.HpfList[_chn], 0x0005, false);
            DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.LpfList[_chn], 0x0005, false);
            string otherChn = AppCommon.FindOtherChannel(_chn);
            if (otherChn != "")
            {
                mess.HpfList[otherChn].Hlpf.Type = mess.HpfList[_chn].Hlpf.Type;
                mess.LpfList[otherChn].Hlpf.Type = mess.LpfList[_chn].Hlpf.Type;

                DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.HpfList[otherChn], 0x0005, false);
                DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.LpfList[otherChn], 0x0005, false);
            }

            var frm = AppCommon.OpenForm["Frm002"] as Frm002;
            frm.RefreshHlp();
            // Redrawing from the new Type byte updates which slope buttons are enabled for the
            // chosen family.
            RefreshHlp();
        }
        /// <summary>
        /// Handles a click on a low-pass slope button. It reselects among enabled btnL_ buttons and
        /// looks up the selected family plus the slope, for example "Linkwitz" + "12dB". It then
        /// stores the index, sends it, and copies it to the paired channel. If no family button is
        /// selected, ftype is only the slope, IndexOf returns -1, and the byte cast stores 255.
        /// </summary>
        private void lv_Click(object sender, EventArgs e)
        {
            var btn = sender as SelectButton;
            //重设按钮
            foreach (Control cs in pnl_L.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton temp = cs as SelectButton;
                // The "btnL_" filter leaves out the bypass button. Disabled buttons keep their
                // current selection.
                if (!temp.Name.Contains("btnL_")) continue;

                if (!temp.IsEnabled) continue;
                temp.Selected = btn.Name == temp.Name ? true : false;
            }


            //发送类型
            var mess = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;
            //type 找到类型
            string fn = btn.Name.Split('_')[1];
            string ftype = fn;
            foreach (Control cs in pnl_Type.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton temp = cs as SelectButton;
                if (!temp.Selected) continue;

                ftype = temp.Name.Split('_')[1] + "_" + fn;
                break;
            }


            int index = hltpList.IndexOf(ftype);

            //此处的通道需要按情况分为两种情况二分频
            mess.LpfList[_chn].Hlpf.Type = (byte)index;

            DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.LpfList[_chn], 0x0005, false);
            string otherChn = AppCommon.FindOtherChannel(_chn);
            if (otherChn != "")
            {
                mess.LpfList[otherChn].Hlpf.Type = mess.LpfList[_chn].Hlpf.Type;

                DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.LpfList[otherChn], 0x0005, false);
            }

            var frm = AppCommon.OpenForm["Frm002"] as Frm002;
            frm.RefreshHlp();

        }
        /// <summary>
        /// This is the high-pass counterpart of lv_Click and follows the same lookup and -1
        /// behaviour.
        /// </summary>
        private void hv_Click(object sender, EventArgs e)
        {
            var btn = sender as SelectButton;
            //重设按钮
            foreach (Control cs in pnl_H.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton temp = cs as SelectButton;

                if (!temp.IsEnabled) continue;
                if (!temp.Name.Contains("btnH_")) continue;
                temp.Selected = btn.Name == temp.Name ? true : false;
            }


            //发送类型
            var mess = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;
            //type 找到类型
            string fn = btn.Name.Split('_')[1];
            string ftype = fn;
            foreach (Control cs in pnl_Type.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton temp = cs as SelectButton;
                if (!temp.Selected) continue;

                ftype = temp.Name.Split('_')[1] + "_" + fn;
                break;
            }


            int index = hltpList.IndexOf(ftype);

            //此处的通道需要按情况分为两种情况二分频
            mess.HpfList[_chn].Hlpf.Type = (byte)index;

            DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.HpfList[_chn], 0x0005, false);
            string otherChn = AppCommon.FindOtherChannel(_chn);
            if (otherChn != "")
            {
                mess.HpfList[otherChn].Hlpf.Type = mess.HpfList[_chn].Hlpf.Type;

                DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.HpfList[otherChn], 0x0005, false);
            }

            var frm = AppCommon.OpenForm["Frm002"] as Frm002;
            frm.RefreshHlp();
        }
        /// <summary>
        /// Reads btn_H_Bp.Selected as it stands when Click runs. Selected stores Bypass 0 (filter
        /// active), otherwise Bypass 1. The value is sent, copied to the paired channel, and then
        /// redrawn by RefreshHlp, which also re-enables or disables the slope buttons.
        /// </summary>
        private void btn_H_Bp_Click(object sender, EventArgs e)
        {
            var mess = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;
            mess.HpfList[_chn].Hlpf.Bypass = btn_H_Bp.Selected ? (byte)0x00 : (byte)0x01;

            DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.HpfList[_chn], 0x0005, false);
            string otherChn = AppCommon.FindOtherChannel(_chn);
            if (otherChn != "")
            {
                mess.HpfList[otherChn].Hlpf.Bypass = mess.HpfList[_chn].Hlpf.Bypass;
                DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.HpfList[otherChn], 0x0005, false);
            }

            var frm = AppCommon.OpenForm["Frm002"] as Frm002;
            frm.RefreshHlp();

            hlp_H.Enabled = mess.HpfList[_chn].Hlpf.Bypass == 0;
            RefreshHlp();
        }
        /// <summary>
        /// This is the low-pass counterpart of btn_H_Bp_Click.
        /// </summary>
        private void btn_L_Bp_Click(object sender, EventArgs e)
        {
            var mess = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;
            mess.LpfList[_chn].Hlpf.Bypass = btn_L_Bp.Selected ? (byte)0x00 : (byte)0x01;

            DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.LpfList[_chn], 0x0005, false);
            string otherChn = AppCommon.FindOtherChannel(_chn);
            if (otherChn != "")
            {
                mess.LpfList[otherChn].Hlpf.Bypass = mess.LpfList[_chn].Hlpf.Bypass;
                DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.LpfList[otherChn], 0x0005, false);
            }
            var frm = AppCommon.OpenForm["Frm002"] as Frm002;
            frm.RefreshHlp();


            hlp_L.Enabled = mess.LpfList[_chn].Hlpf.Bypass == 0;
            RefreshHlp();
        }
        #endregion

        #region preset R
        /// <summary>
        /// Saves the current settings into the slot named by the button, for example slot 4 for
        /// P_4. Offline devices are refused. An occupied slot asks for confirmation, and declining
        /// redraws the save buttons from PresetFlag. Otherwise a snapshot is stored locally, a
        /// 0x0009 frame is sent, and the slot is marked used.
        /// </summary>
        private void p_Click(object sender, EventArgs e)
        {
            var btn = sender as SelectButton;
            btn.Selected = true;
            string[] ss = btn.Name.Split('_');
            int no = int.Parse(ss[1]);

            var mess = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;
            if (!mess.Online)
            {
                btn.Selected = false;
                AppCommon.ShowTips("M0008");
                return;
            }


            if (mess.PresetFlag[no] == 1)
            {
                DialogResult res = AppCommon.ShowYesNoQuestion("M0052");

                if (res != DialogResult.Yes)
                {
                    foreach (Control cs in pnl_w.Controls)
                    {
                        if (!(cs is SelectButton)) continue;

                        SelectButton temp = cs as SelectButton;
                        if (temp.IsEnabled == false) continue;

                        string[] ts = temp.Name.Split('_');
                        int k = int.Parse(ts[1]);
                        temp.Selected = mess.PresetFlag[k] == 1;
                        // After a declined overwrite, the selected images of the enabled save
                        // buttons are switched to the save resource.
                        temp.SelectedImage = Properties.Resources.save;
                        temp.SelectHoverImage = Properties.Resources.save;
                    }

                    return;
                }
            }


            //发送preset
            DevOperate.ProPresetSave save = new DevOperate.ProPresetSave();
            save.PresetNo = (byte)no;
            // The preset name is the button's current text encoded as UTF-8. With the designer
            // text, P_4 sends "POS3".
            save.PresetName = System.Text.Encoding.GetEncoding("utf-8").GetBytes(btn.Text);

            DevOperate.DevArchive archive = AppCommon.BuildArchive(CSysMess.CurDevRow);
            mess.Aarhive[no] = archive;
            mess.ArchiveNames[no] = btn.Text;
            DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow, save, 0x0009, false);

            // The slot is marked used as soon as the frame is queued, without waiting for an
            // acknowledgement.
            mess.PresetFlag[no] = 1;

            //刷新
            foreach (Control cs in pnl_R.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton temp = cs as SelectButton;
                ss = temp.Name.Split('_');
                int k = int.Parse(ss[1]);
                temp.Selected = mess.BootPreset == k;

                // Recall buttons are redrawn so the newly filled slot becomes clickable at once.
                temp.IsEnabled = mess.PresetFlag[k] == 0 ? false : true;

            }

            AppCommon.ShowTips("M0010");
        }
        #endregion
        //preset读取档案
        private void read_Click(object sender, EventArgs e)
        {
            // Starts a preset recall after the device is confirmed online and the user agrees. It
            // keeps a snapshot of the current state in Aarhive[20] and builds the parameter frames
            // for the slot. It appends the load frame (0x000A) last and sends only the first frame
            // here. ReadForAck sends the rest one per ack.
            var btn = sender as SelectButton;
            string[] ss = btn.Name.Split('_');
            int no = int.Parse(ss[1]);

            var mess = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;
            if (!mess.Online)
            {
                btn.Selected = false;
                AppCommon.ShowTips("M0008");
                return;
            }
            DialogResult res = AppCommon.ShowYesNoQuestion("M0011");//读取preset中的档案，将会覆盖当前档案，请确认操作
            if (res != DialogResult.Yes)
            {
                btn.Selected = false;
                return;
            }
            btn.Selected = true;
            //发送preset
            //保存当前的所有档案
            mess.Aarhive[20] = AppCommon.BuildArchive(CSysMess.CurDevRow);

            _presetFrames.Clear();
            this.PresetLoadNo = no;

            //preset处理
            mess.PresetIndex = (byte)this.PresetLoadNo;
            // BootPreset is set now, and again when the recall ends.
            mess.BootPreset = (uint)no;

            _presetFrames = AppCommon.GetPresetParam(CSysMess.CurDevRow, 6, (byte)no);

            var load = new ProPresetLoad();
            load.LoadNo = (uint)no;
            PresetLoadNo = no;
            // The load command goes at the tail of the queue, so it is sent only after every
            // parameter frame has been acknowledged.
            _presetFrames.Enqueue(DevOperate.FrameBuild.BuildFrame(CSysMess.CurDevRow,load,0x000A));
            mess.PresetIndex = 0;

            // fm stays null if no open form is named FrmMain, and the calls below would then
            // throw.
            FrmMain fm = null;
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name != "FrmMain") continue;

                fm = f as FrmMain;
                break;
            }

            if (mess.Online)
            {
                
                AppCommon.SetBar(fm);
                FrmBar frmBar = fm.Controls["FrmBar"] as FrmBar;
                // The bar's maximum counts every queued frame, including the load frame, before
                // the first one is removed.
                frmBar.Maximum = _presetFrames.Count;
                _isRead = true;
                // The main form stays disabled until ReadForAck sees the last ack or an error.
                fm.SetEnable(false);

                // VU reading is paused during the recall and turned back on in ReadForAck.
                CSysMess.IsReadVu = false;

                // The frame goes into the send queue of the current device, keyed by its guid.
                // ReadForAck later uses the key from the ack.
                DevOperate.DataSend.DevFrameList[CSysMess.CurDevRow["guid"].ToString()].Enqueue(_presetFrames.Dequeue());
                
            }
            fm.RefreshForm();

        }
        /// <summary>
        /// Acknowledgement handler for the preset recall. Each successful ack sends the next queued
        /// frame, so frames go out strictly one at a time. A non-zero error code during a recall
        /// sends nothing more and ends the recall as the last ack does, so the main form is
        /// usable again.
        /// </summary>
        private void ReadForAck(string key,uint err)
        {
            // Errors outside a recall are dropped here. Successful acks outside a recall are
            // dropped inside the invoked block.
            if (err != 0x00 && !_isRead) return;

            // The block runs through Invoke on the form's thread. Without a window handle the ack
            // is ignored.
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    if (!_isRead) return;

                    var mess = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;
                    FrmMain fm = null;
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.Name != "FrmMain") continue;

                        fm = f as FrmMain;
                        break;
                    }

                    FrmBar frmBar = fm.Controls["FrmBar"] as FrmBar;

                    // An empty queue means the final frame, the load command, has been
                    // acknowledged; an error ends the recall early. This is the point to
                    // re-enable the main form, restore VU reading and close the bar.
                    if (_presetFrames.Count == 0 || err != 0x00)
                    {
                        mess.PresetIndex = 0;
                        mess.BootPreset = (uint)PresetLoadNo;
                        fm.SetEnable(true);
                        _isRead = false;
                        fm.RefreshForm();

                        frmBar.Close();
                        DevOperate.CSysMess.IsReadVu = true;
                    }
                    else
                    {
                        // Progress equals frames already sent. For example, Maximum 10 with 7
                        // frames still queued shows 3.
                        frmBar.BarValue = frmBar.Maximum - _presetFrames.Count;
                        // The next frame goes to the queue named by the ack's key, so the recall
                        // continues on the device that answered.
                        DevOperate.DataSend.DevFrameList[key].Enqueue(_presetFrames.Dequeue());
                    }
                }));
            }
        }
        
        /// <summary>
        /// All visible texts are replaced through AppCommon.SetText. This can also change the
        /// button text that p_Click sends as the preset name.
        /// </summary>
        public void SetLanguage()
        {
            AppCommon.SetText(this);
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED. It paints the form and its child controls
                // double-buffered, which reduces flicker when many buttons redraw.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Opens Frm009 modally and then redraws both preset panels from PresetFlag. On recall
        /// buttons, the boot preset gets the save image and the others get the normal image. Only
        /// buttons enabled before the dialog are revisited, so a recall button that was disabled
        /// stays disabled here.
        /// </summary>
        private void btn_Del_Click(object sender, EventArgs e)
        {
            var mess = CSysMess.CurDevRow["mess"] as DevOperate.DevMess;
            var frm = new Frm009();
            frm.ShowDialog();

            //刷新
            foreach (Control cs in pnl_R.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton temp = cs as SelectButton;

                if (!temp.IsEnabled) continue;
                string[] ss = temp.Name.Split('_');
                int k = int.Parse(ss[1]);
                temp.IsEnabled = mess.PresetFlag[k] == 0 ? false : true;

                if (!temp.IsEnabled) continue;
                temp.Selected = mess.PresetFlag[k] == 1;
                if (mess.BootPreset == k)
                {
                    temp.SelectedImage = Properties.Resources.save;
                    temp.SelectHoverImage = Properties.Resources.save;
                }
                else
                {
                    temp.SelectedImage = Properties.Resources.normal;
                    temp.SelectHoverImage = Properties.Resources.normal;
                }

            }


            //刷新
            foreach (Control cs in pnl_w.Controls)
            {
                if (!(cs is SelectButton)) continue;

                SelectButton temp = cs as SelectButton;

                if (!temp.IsEnabled) continue;
                string[] ss = temp.Name.Split('_');
                int k = int.Parse(ss[1]);
                temp.Selected = mess.PresetFlag[k] == 1;
            }
        }
    }
}
