/*
 * Binds one output channel's parametric EQ bands and high/low-pass filters to two views, the row
 * of EqControl sliders and the EqualizerList graph, and writes every change into the DevMess held
 * in CSysMess.CurDevRow before building device frames with FrameBuild. InitilFrom parses the
 * filter-type tables and graph colours, and RefreshForm then pulls the stored values into both
 * views and rebuilds the level meters. Slider and graph handlers keep the two views and the
 * DevMess in step, copy each edit to the channel that AppCommon.FindOtherChannel pairs with the
 * current one, and redraw that partner's curve when it is overlaid. Drag edits are sent by the
 * tm_Send and tmHlp timers, and mouse-up edits are sent at once. tm_Vu polls levels, and
 * DataReceive.DspVuEvents feeds the answers back into the meters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using AppClient.Properties;
namespace AppClient
{
    public partial class Frm002 : BaseForm, IForm, IColorForm, ILangForm
    {
        /// <summary>
        /// Current output key in the form "OutN". Every handler strips "Out" and parses N, so
        /// "Out3" means channel index 3 and the title "CH 4".
        /// </summary>
        private string _chn = "Out0";
        private string _chnName = "CH 1";
        /// <summary>
        /// True only when every band of the current channel is bypassed. It drives both
        /// btn_Bypass.Selected and Eq.AllByPass.
        /// </summary>
        private bool _eqBypass = true;
        /// <summary>
        /// hltpList holds every filter-type token from the definition table. bwList, lwList and
        /// bsList hold the part after '_' for the ButterWorth, Linkwitz and Bessel families.
        /// </summary>
        private List<string> hltpList = new List<string>();
        private List<string> bwList = new List<string>();
        private List<string> lwList = new List<string>();
        private List<string> bsList = new List<string>();
        /// <summary>
        /// Hex type codes that Eq expects, at the same positions as the tokens. They are indexed by
        /// a filter's stored Type and parsed in base 16, so an entry "0A" would give 10.
        /// </summary>
        private List<string> EqhltpList = new List<string>();

        /// <summary>
        /// 外部赋值
        /// </summary>
        public string Chn { get { return _chn; } set { _chn = value; } }
        /// <summary>
        /// Band index shared by the slider handlers, graph handlers and tm_Send_Elapsed, so the
        /// timed send goes out for the band that was touched last.
        /// </summary>
        private int _eqIndex = 0;
        /// <summary>
        /// Outputs whose curves are overlaid on the graph. Partner-channel redraws happen only when
        /// the partner is in this list.
        /// </summary>
        private List<string> _filterList = new List<string>();
        /// <summary>
        /// Curve colour for each channel index, 11 entries, so InitilFrom colours at most that many
        /// HPF channels.
        /// </summary>
        private Color[] colorlist = new Color[] { Color.Green, Color.FromArgb(255, 255, 255), Color.FromArgb(192, 0, 192),
                                            Color.Red,
                                            Color.FromArgb(156, 116, 132),
                                            Color.FromArgb(145, 230, 232),
                                            Color.FromArgb(255, 192, 255),
                                            Color.FromArgb(185, 244, 45),
                                            Color.FromArgb(103, 165, 216),
                                            Color.Gold,
                                            Color.FromArgb(238, 106, 167) };
        /// <summary>
        /// Hooks every EqControl inside pnl_Eqc to the shared handlers. Each control is told apart
        /// later by the number in its name, so these handlers depend on the designer naming the
        /// sliders eqc_0 to eqc_30.
        /// </summary>
        public Frm002()
        {
            InitializeComponent();
            foreach (Control item in pnl_Eqc.Controls)
            {
                if (!(item is EqControl))
                    continue;
                EqControl _eqc = item as EqControl;
                _eqc.GotFocus += new EventHandler(eqc_GotFocus);
                _eqc.ValueChanged += new EventHandler(eqc_ValueChanged);
                _eqc.MouseDown += new System.Windows.Forms.MouseEventHandler(eqc_MouseDown);
                _eqc.BarMouseUp += new System.Windows.Forms.MouseEventHandler(eqc_BarMouseUp);
            }
            // The meter data arrives through this event. The three timers are hooked here, and the
            // designer sets each timer's SynchronizingObject to this form.
            DataReceive.DspVuEvents += new DevOperate.DataReceive.VuEvents(DspVuEvents);
            tm_Send.Elapsed += new System.Timers.ElapsedEventHandler(tm_Send_Elapsed);
            tmHlp.Elapsed += new System.Timers.ElapsedEventHandler(tmHlp_Elapsed);
            tm_Vu.Elapsed += new System.Timers.ElapsedEventHandler(tm_Vu_Elapsed);
        }
        #region Form Interface
        /// <summary>
        /// Must run before RefreshForm, because RefreshHlp and SetFilterList index EqhltpList and
        /// read Eq.ColorList, and both are filled here.
        /// </summary>
        public void InitilFrom()
        {
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            // Resets the form to the first output and overwrites any value given earlier through
            // Chn.
            _chn = "Out0";
            hltpList.Clear();
            bwList.Clear();
            lwList.Clear();
            bsList.Clear();

            DataTable dt = CSysMess.CurDevRow["defdt"] as DataTable;
            // Takes the first matching row. An empty result makes dr[0] throw.
            DataRow[] dr = dt.Select("module='HPF' and chntype='Out' and parmname='Type' ");
         
            // fixedval holds "tokens|codes": both halves are comma lists, and the tokens look like
            // "Family_Value". A token "Bessel_X" would add "X" to bsList.
            string dealDt = dr[0]["fixedval"].ToString().Replace("\n", "");
            string[] arrDealDt =dealDt.Split('|');
            string[] textArray = arrDealDt[0].Split(',');
            hltpList = textArray.ToList();
            // Needs a '|' in fixedval, or index 1 is out of range.
            EqhltpList = arrDealDt[1].Split(',').ToList();
            foreach (var s in textArray)
            {
                string[] strArray = s.Split('_');
                if (strArray[0].Equals("ButterWorth"))//巴特沃斯
                {
                    bwList.Add(strArray[1]);
                }
                else if (strArray[0].Equals("Bessel"))//贝塞尔
                {
                    bsList.Add(strArray[1]);
                }
                else if (strArray[0].Equals("Linkwitz"))//立克威茨
                {
                    lwList.Add(strArray[1]);
                }
            }
            // One colour per HPF channel key is indexed by position. The current channel's colour
            // also becomes the main curve colour, for example index 0 with _chn "Out0" gives
            // Color.Green.
            Eq.ColorList.Clear();
            int chnIndex = int.Parse(_chn.Replace("Out", ""));
            for (int i = 0; i < _mess.HpfList.Keys.Count; i++)
            {
                if (chnIndex==i)
                {
                    Eq.MainCurveColor = colorlist[i];
                }
                Eq.ColorList.Add(i, colorlist[i]);
            }
        }
        /// <summary>
        /// Order matters: InlitVu disables tm_Vu while it rebuilds the meters, so the timer is
        /// restarted only after it and only when the device is online.
        /// </summary>
        public void RefreshForm()
        {
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            RefreshEq();
            RefreshHlp();
            InlitVu();
            if (_mess.Online) tm_Vu.Enabled = true;
        }
        /// <summary>
        /// 刷新从设备获取的所有均衡信息
        /// </summary>
        private void RefreshEq()
        {
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            _eqBypass = true;
            for (int j = 0; j < _mess.PeqList[_chn].Length; j++)
            {
                // Sliders are found by name. A band with no eqc_j control is skipped, but it still
                // reaches Eq.SetEq on the same pass only when the control exists.
                EqControl _eqc = pnl_Eqc.Controls["eqc_"+j] as EqControl;
                if (_eqc == null)
                {
                    continue;
                }
                _eqc.Gain = _mess.PeqList[_chn][j].Peq.Gain;
                _eqc.Fc = _mess.PeqList[_chn][j].Peq.Fc;
                _eqc.Q = _mess.PeqList[_chn][j].Peq.Q;
                _eqc.Bypass = _mess.PeqList[_chn][j].Peq.Bypass;
                // A single active band, with Bypass 0, clears the all-bypass flag. Thirty-one
                // bands that all have Bypass 1 leave it true.
                if (_mess.PeqList[_chn][j].Peq.Bypass == 0) _eqBypass = false;
                Eq.SetEq(j, _mess.PeqList[_chn][j].Peq.Type, _mess.PeqList[_chn][j].Peq.Fc, _mess.PeqList[_chn][j].Peq.Gain, _mess.PeqList[_chn][j].Peq.Q, _mess.PeqList[_chn][j].Peq.Bypass);
            }
            btn_Bypass.Selected = _eqBypass;
            Eq.AllByPass = _eqBypass;
            // Turns "Out0" into 1, giving the title "CH 1" and the curve colour ColorList[0].
            int index = int.Parse(_chn.Replace("Out",""))+1;
            _chnName = "CH " + index;
            Eq.Text = _chnName;
            Eq.MainCurveColor = Eq.ColorList[index-1];
            Eq.Refresh();
        }
        /// <summary>
        /// 刷新设备获取的高低通
        /// </summary>
        public void RefreshHlp()
        {
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            byte htype = Convert.ToByte(EqhltpList[_mess.HpfList[_chn].Hlpf.Type], 16);
            byte ltype = Convert.ToByte(EqhltpList[_mess.LpfList[_chn].Hlpf.Type], 16);
            Eq.SetHlp("H", _mess.HpfList[_chn].Hlpf.Fc, htype, _mess.HpfList[_chn].Hlpf.Bypass);
            Eq.SetHlp("L", _mess.LpfList[_chn].Hlpf.Fc, ltype, _mess.LpfList[_chn].Hlpf.Bypass);
            SetFilterList(_filterList, _chn);
        }
        /// <summary>
        /// Applies the given colour to the track bar of every slider.
        /// </summary>
        public void SetColor(Color c)
        {
            foreach (Control item in pnl_Eqc.Controls)
            {
                if (!(item is EqControl))
                    continue;
                EqControl _eqc = item as EqControl;
                _eqc.TrackBarColor = c;
            }      
        }
        #endregion
        #region 界面控件UI事件
        /// <summary>
        /// The three mode buttons act as a radio group. Each selects itself, clears the other two
        /// and switches what every slider edits, here the centre frequency.
        /// </summary>
        private void btn_Fre_Click(object sender, EventArgs e)
        {
            btn_Qvalue.Selected = false;
            btn_dB.Selected = false;
            btn_Freq.Selected = true;
            foreach (Control item in pnl_Eqc.Controls)
            {
                if (!(item is EqControl))
                    continue;
                EqControl _eqc = item as EqControl;
                _eqc.ValueType = EqControl.ChangeType.Fc;
            }
        }
        private void btn_Q_Click(object sender, EventArgs e)
        {
            btn_Qvalue.Selected = true;
            btn_dB.Selected = false;
            btn_Freq.Selected = false;
            foreach (Control item in pnl_Eqc.Controls)
            {
                if (!(item is EqControl))
                    continue;
                EqControl _eqc = item as EqControl;
                _eqc.ValueType = EqControl.ChangeType.Q;
            }
        }
        private void btn_dB_Click(object sender, EventArgs e)
        {
            btn_Qvalue.Selected = false;
            btn_dB.Selected = true;
            btn_Freq.Selected = false;
            foreach (Control item in pnl_Eqc.Controls)
            {
                if (!(item is EqControl))
                    continue;
                EqControl _eqc = item as EqControl;
                _eqc.ValueType = EqControl.ChangeType.Gain;
            }
        }
        /// <summary>
        /// Runs on every slider change. It writes the slider's Gain, Bypass, Fc and Q into the band
        /// (for example "eqc_12" gives band 12), redraws that band on the graph and mirrors it to
        /// the partner channel.
        /// </summary>
        private void eqc_ValueChanged(object sender, EventArgs e)
        {
            #region 更新数据发送命令
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            EqControl _eqc = sender as EqControl;
            _eqIndex = int.Parse(_eqc.Name.Replace("eqc_", ""));
            _mess.PeqList[_chn][_eqIndex].Peq.Gain = _eqc.Gain;
            _mess.PeqList[_chn][_eqIndex].Peq.Bypass = _eqc.Bypass;
            _mess.PeqList[_chn][_eqIndex].Peq.Fc = _eqc.Fc;
            _mess.PeqList[_chn][_eqIndex].Peq.Q = _eqc.Q;
            Eq.SetEq(_eqIndex, _mess.PeqList[_chn][_eqIndex].Peq.Type, _mess.PeqList[_chn][_eqIndex].Peq.Fc, _mess.PeqList[_chn][_eqIndex].Peq.Gain, _mess.PeqList[_chn][_eqIndex].Peq.Q, _mess.PeqList[_chn][_eqIndex].Peq.Bypass);
            // An empty string means the channel has no partner. Otherwise the partner's band is
            // replaced by a Clone of this band.
            string anotherChn = AppCommon.FindOtherChannel(_chn);
            if (anotherChn != "")
            {
                _mess.PeqList[anotherChn][_eqIndex].Peq = (Peq)_mess.PeqList[_chn][_eqIndex].Peq.Clone();
                if (_filterList.Contains(anotherChn))
                {
                    int anotherIndex = int.Parse(anotherChn.Replace("Out",""));
                    Eq.SetOtherEq(anotherIndex, _eqIndex, _mess.PeqList[anotherChn][_eqIndex].Peq.Type, _mess.PeqList[anotherChn][_eqIndex].Peq.Fc, _mess.PeqList[anotherChn][_eqIndex].Peq.Gain, _mess.PeqList[anotherChn][_eqIndex].Peq.Q, _mess.PeqList[anotherChn][_eqIndex].Peq.Bypass);
                }
            }
            #endregion

            // Arms the send timer instead of building a frame for each step of a drag.
            // tm_Send_Elapsed sends band _eqIndex and then switches itself off.
            tm_Send.EqIndex = _eqIndex;
            tm_Send.Enabled = true;
        }
        /// <summary>
        /// One-shot send: it builds the frame for the current band and for the partner's copy, then
        /// disables the timer until the next change arms it again.
        /// </summary>
        void tm_Send_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.PeqList[_chn][_eqIndex], 5, false);
            string anotherChn = AppCommon.FindOtherChannel(_chn);
            if (anotherChn != "")
            {
                _mess.PeqList[anotherChn][_eqIndex].Peq = (Peq)_mess.PeqList[_chn][_eqIndex].Peq.Clone();
                FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.PeqList[anotherChn][_eqIndex], 5, false);
            }
            tm_Send.Enabled = false;
        }
        #region Eqc鼠标事件
        /// <summary>
        /// Stops any pending timed send, since this handler stores the final slider values and
        /// builds the frames straight away, for the current band and the mirrored partner band.
        /// </summary>
        private void eqc_BarMouseUp(object sender, MouseEventArgs e)
        {
            tm_Send.Enabled = false;
            EqControl _eqc = sender as EqControl;
            #region 更新数据发送命令
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            _eqIndex = int.Parse(_eqc.Name.Replace("eqc_", ""));
            _mess.PeqList[_chn][_eqIndex].Peq.Gain = _eqc.Gain;
            _mess.PeqList[_chn][_eqIndex].Peq.Bypass = _eqc.Bypass;
            _mess.PeqList[_chn][_eqIndex].Peq.Fc = _eqc.Fc;
            _mess.PeqList[_chn][_eqIndex].Peq.Q = _eqc.Q;
            Eq.SetEq(_eqIndex, _mess.PeqList[_chn][_eqIndex].Peq.Type, _mess.PeqList[_chn][_eqIndex].Peq.Fc, _mess.PeqList[_chn][_eqIndex].Peq.Gain, _mess.PeqList[_chn][_eqIndex].Peq.Q, _mess.PeqList[_chn][_eqIndex].Peq.Bypass);
            FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.PeqList[_chn][_eqIndex], 5, false);
            string anotherChn = AppCommon.FindOtherChannel(_chn);
            if (anotherChn != "")
            {
                _mess.PeqList[anotherChn][_eqIndex].Peq = (Peq)_mess.PeqList[_chn][_eqIndex].Peq.Clone();
                FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.PeqList[anotherChn][_eqIndex], 5, false);
                if (_filterList.Contains(anotherChn))
                {
                    int anotherIndex = int.Parse(anotherChn.Replace("Out",""));
                    Eq.SetOtherEq(anotherIndex, _eqIndex, _mess.PeqList[anotherChn][_eqIndex].Peq.Type, _mess.PeqList[anotherChn][_eqIndex].Peq.Fc, _mess.PeqList[anotherChn][_eqIndex].Peq.Gain, _mess.PeqList[anotherChn][_eqIndex].Peq.Q, _mess.PeqList[anotherChn][_eqIndex].Peq.Bypass);
                }
            }
            #endregion
        }
        /// <summary>
        /// Makes the pressed slider the graph's current band with no graph item selected, and marks
        /// only that slider as active.
        /// </summary>
        private void eqc_MouseDown(object sender, MouseEventArgs e)
        {
            EqControl _eqc = sender as EqControl;
            _eqIndex = int.Parse(_eqc.Name.Replace("eqc_", ""));
            Eq.CurrEqIndex =_eqIndex;
            Eq.SelectType = EqualizerList.Select.None;
            foreach (Control ctrl in pnl_Eqc.Controls)
            {
                if (!(ctrl is EqControl))
                    continue;
                EqControl _eqc1 = ctrl as EqControl;
                _eqc1.Activity = _eqc1.Name == _eqc.Name;
            }
        }
        /// <summary>
        /// Keyboard focus moves the active highlight the same way a click does, matched by control
        /// name.
        /// </summary>
        void eqc_GotFocus(object sender, EventArgs e)
        {
            EqControl _eqc = sender as EqControl;
            foreach (Control ctrl in pnl_Eqc.Controls)
            {
                if (!(ctrl is EqControl))
                    continue;
                EqControl _eqc1 = ctrl as EqControl;
                _eqc1.Activity = _eqc1.Name == _eqc.Name;
            }
        }
        #endregion
        #region 曲线图事件
        /// <summary>
        /// Graph to sliders: reads the dragged point from Eq.MainPeqList, Type included, into the
        /// DevMess, and updates Fc, Gain and Q of the matching eqc control. The mirror and overlay
        /// steps use _eqIndex, and the timed send is armed for CurrEqIndex.
        /// </summary>
        private void Eq_PeqMoved(object sender, EventArgs e)
        {
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            int index = Eq.CurrEqIndex;
            _mess.PeqList[_chn][index].Peq.Bypass =Eq.MainPeqList[index].Bypass;
            _mess.PeqList[_chn][index].Peq.Fc = Eq.MainPeqList[index].Fc;
            _mess.PeqList[_chn][index].Peq.Gain = Eq.MainPeqList[index].Gain;
            _mess.PeqList[_chn][index].Peq.Q = Eq.MainPeqList[index].Q;
            _mess.PeqList[_chn][index].Peq.Type =Eq.MainPeqList[index].Type;
            EqControl _eqc = pnl_Eqc.Controls["eqc_" + Eq.CurrEqIndex] as EqControl;
            _eqc.Fc = _mess.PeqList[_chn][Eq.CurrEqIndex].Peq.Fc;
            _eqc.Gain = _mess.PeqList[_chn][Eq.CurrEqIndex].Peq.Gain;
            _eqc.Q = _mess.PeqList[_chn][Eq.CurrEqIndex].Peq.Q;
            string anotherChn = AppCommon.FindOtherChannel(_chn);
            if (anotherChn != "")
            {
                _mess.PeqList[anotherChn][_eqIndex].Peq = (Peq)_mess.PeqList[_chn][_eqIndex].Peq.Clone();
                if (_filterList.Contains(anotherChn))
                {
                    int anotherIndex = int.Parse(anotherChn.Replace("Out",""));
                    Eq.SetOtherEq(anotherIndex, _eqIndex, _mess.PeqList[anotherChn][_eqIndex].Peq.Type, _mess.PeqList[anotherChn][_eqIndex].Peq.Fc, _mess.PeqList[anotherChn][_eqIndex].Peq.Gain, _mess.PeqList[anotherChn][_eqIndex].Peq.Q, _mess.PeqList[anotherChn][_eqIndex].Peq.Bypass);
                }
            }
            tm_Send.EqIndex = index;
            tm_Send.Enabled = true;
        }
        /// <summary>
        /// Selecting a point on the graph activates and focuses the slider with the same index. The
        /// Focus call also raises eqc_GotFocus.
        /// </summary>
        private void Eq_EqPressed(object sender, EventArgs e)
        {
            _eqIndex = Eq.CurrEqIndex;
            EqControl _eqc = pnl_Eqc.Controls["eqc_" + Eq.CurrEqIndex] as EqControl;
            foreach (Control ctrl in pnl_Eqc.Controls)
            {
                // Casts every child of pnl_Eqc without the type check the other loops use, so it
                // relies on that panel holding only EqControl instances.
                EqControl _eqc1 = ctrl as EqControl;
                _eqc1.Activity = _eqc1.Name == _eqc.Name;
                if (_eqc1.Activity) _eqc1.Focus();
            }
        }
        /// <summary>
        /// Same copy from the graph as Eq_EqMouseUp's drag counterpart, but it sends the band's
        /// frame at once instead of arming tm_Send.
        /// </summary>
        private void Eq_EqMouseUp(object sender, EventArgs e)
        {
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            int index = Eq.CurrEqIndex;
            _mess.PeqList[_chn][index].Peq.Bypass = Eq.MainPeqList[index].Bypass;
            _mess.PeqList[_chn][index].Peq.Fc = Eq.MainPeqList[index].Fc;
            _mess.PeqList[_chn][index].Peq.Gain = Eq.MainPeqList[index].Gain;
            _mess.PeqList[_chn][index].Peq.Q = Eq.MainPeqList[index].Q;
            _mess.PeqList[_chn][index].Peq.Type = Eq.MainPeqList[index].Type;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.PeqList[_chn][index], 5, false);
            string anotherChn = AppCommon.FindOtherChannel(_chn);
            if (anotherChn != "")
            {
                _mess.PeqList[anotherChn][_eqIndex].Peq = (Peq)_mess.PeqList[_chn][_eqIndex].Peq.Clone();
                FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.PeqList[anotherChn][index], 5, false);
                if (_filterList.Contains(anotherChn))
                {
                    int anotherIndex = int.Parse(anotherChn.Replace("Out",""));
                    Eq.SetOtherEq(anotherIndex, _eqIndex, _mess.PeqList[anotherChn][_eqIndex].Peq.Type, _mess.PeqList[anotherChn][_eqIndex].Peq.Fc, _mess.PeqList[anotherChn][_eqIndex].Peq.Gain, _mess.PeqList[anotherChn][_eqIndex].Peq.Q,_mess.PeqList[anotherChn][_eqIndex].Peq.Bypass);
                }
            }
        }
        /// <summary>
        /// Handle drag: MainHLpList[0] is the high-pass handle and [1] the low-pass one. The new Fc
        /// and the current bypass go to the partner channel, which is redrawn only if it has an
        /// overlay entry in HLpList.
        /// </summary>
        private void Eq_HlpMoved(object sender, EventArgs e)
        {
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;

            Frm003 _frm = AppCommon.OpenForm["Frm003"] as Frm003;
            string anotherOut = AppCommon.FindOtherChannel(_chn);
            if (Eq.SelectedHlpItem.HorL == "H")
            {
                _mess.HpfList[_chn].Hlpf.Fc = Eq.MainHLpList[0].Fc;
                if (anotherOut != "")
                {
                    _mess.HpfList[anotherOut].Hlpf.Fc = _mess.HpfList[_chn].Hlpf.Fc;
                    _mess.HpfList[anotherOut].Hlpf.Bypass = _mess.HpfList[_chn].Hlpf.Bypass;
                    int anotherIndex = int.Parse(anotherOut.Replace("Out",""));
                    if (Eq.HLpList.ContainsKey(anotherIndex))
                    {
                        byte htype = Convert.ToByte(EqhltpList[_mess.HpfList[anotherOut].Hlpf.Type], 16);
                        Eq.SetOtherHlp(anotherIndex, "H", _mess.HpfList[anotherOut].Hlpf.Fc, htype, _mess.HpfList[anotherOut].Hlpf.Bypass);
                    }
                }
            }
            else
            {
                _mess.LpfList[_chn].Hlpf.Fc = Eq.MainHLpList[1].Fc;
                if (anotherOut != "")
                {
                    _mess.LpfList[anotherOut].Hlpf.Fc = _mess.LpfList[_chn].Hlpf.Fc;
                    _mess.LpfList[anotherOut].Hlpf.Bypass = _mess.LpfList[_chn].Hlpf.Bypass;
                    int anotherIndex = int.Parse(anotherOut.Replace("Out", ""));
                    if (Eq.HLpList.ContainsKey(anotherIndex))
                    {
                        byte ltype = Convert.ToByte(EqhltpList[_mess.LpfList[anotherOut].Hlpf.Type], 16);
                        Eq.SetOtherHlp(anotherIndex, "L", _mess.LpfList[anotherOut].Hlpf.Fc, ltype, _mess.LpfList[anotherOut].Hlpf.Bypass);
                    }
                }
            }
            // Redraws the handles and overlays and tells Frm003 to update its frequency display.
            // Frm003 must be present in AppCommon.OpenForm, or _frm is null here.
            RefreshHlp();
            _frm.RefreshFc();
            // Records which filter moved so tmHlp_Elapsed sends the high-pass or the low-pass
            // frame.
            tmHlp.HlpfType = Eq.SelectedHlpItem.HorL;
            tmHlp.Enabled = true;
        }
        /// <summary>
        /// Release of a handle: stores the final Fc, sends the filter frame for this channel and
        /// its partner at once, and has Frm003 reload its whole view.
        /// </summary>
        private void Eq_HlpMouseUp(object sender, EventArgs e)
        {
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            string anotherChn = AppCommon.FindOtherChannel(_chn);
            if (Eq.SelectedHlpItem.HorL == "H")
            {
                _mess.HpfList[_chn].Hlpf.Fc = Eq.MainHLpList[0].Fc;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.HpfList[_chn], 5, false);
                if (anotherChn != "")
                {
                    _mess.HpfList[anotherChn].Hlpf.Fc = _mess.HpfList[_chn].Hlpf.Fc;
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.HpfList[anotherChn], 5, false);
                    int anotherIndex = int.Parse(anotherChn.Replace("Out",""));
                    if (Eq.HLpList.ContainsKey(anotherIndex))
                    {
                        byte htype = Convert.ToByte(EqhltpList[_mess.HpfList[anotherChn].Hlpf.Type], 16);
                        Eq.SetOtherHlp(anotherIndex, "H", _mess.HpfList[anotherChn].Hlpf.Fc, htype, _mess.HpfList[anotherChn].Hlpf.Bypass);
                    }
                }
            }
            else
            {
                _mess.LpfList[_chn].Hlpf.Fc = Eq.MainHLpList[1].Fc;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.LpfList[_chn], 5, false);
                if (anotherChn != "")
                {
                    _mess.LpfList[anotherChn].Hlpf.Fc = _mess.LpfList[_chn].Hlpf.Fc;
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.LpfList[anotherChn], 5, false);
                    int anotherIndex = int.Parse(anotherChn.Replace("Out",""));
                    if (Eq.HLpList.ContainsKey(anotherIndex))
                    {
                        byte ltype = Convert.ToByte(EqhltpList[_mess.LpfList[anotherChn].Hlpf.Type], 16);
                        Eq.SetOtherHlp(anotherIndex, "L", _mess.LpfList[anotherChn].Hlpf.Fc, ltype, _mess.LpfList[anotherChn].Hlpf.Bypass);
                    }
                }
            }

            Frm003 _frm = AppCommon.OpenForm["Frm003"] as Frm003;
            _frm.RefreshForm();
        }
        /// <summary>
        /// Tells Frm003 which filter, "H" or "L", was grabbed on the graph.
        /// </summary>
        private void Eq_HLpPressed(object sender, EventArgs e)
        {
            Frm003 _frm = AppCommon.OpenForm["Frm003"] as Frm003;
            _frm.SetActivity(Eq.SelectedHlpItem.HorL);
        }
        /// <summary>
        /// Delayed send for a dragged filter. Any HlpfType other than "H" sends the low-pass lists.
        /// The timer turns itself off after one send.
        /// </summary>
        void tmHlp_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            string anotherChn = AppCommon.FindOtherChannel(_chn);
            if (tmHlp.HlpfType == "H")
            {
                FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.HpfList[_chn], 5, false);
                if (anotherChn != "")
                {
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.HpfList[anotherChn], 5, false);
                }
            }
            else
            {
                FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.LpfList[_chn], 5, false);
                if (anotherChn != "")
                {
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.LpfList[anotherChn], 5, false);
                }
            }
            tmHlp.Enabled = false;
        }
        #endregion
        #endregion
        #region 获取界面控件参数
        #region Bypass
        /// <summary>
        /// Flips the all-bypass state and writes it to every band, 1 for bypassed and 0 for active.
        /// It sends each band's frame and mirrors it to the partner, then updates the sliders and
        /// the graph's bypass marks.
        /// </summary>
        private void btn_Bypass_Click(object sender, EventArgs e)
        {
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            _eqBypass = _eqBypass == true ? false : true;
            //发送数据操作
            string anotherChn = AppCommon.FindOtherChannel(_chn);
            for (int j = 0; j < _mess.PeqList[_chn].Length; j++)
            {
                _mess.PeqList[_chn][j].Peq.Bypass = _eqBypass == true ? (byte)1 : (byte)0;
                FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.PeqList[_chn][j], 5, false);
                if (anotherChn != "")
                {
                    _mess.PeqList[anotherChn][j].Peq = (Peq)_mess.PeqList[_chn][j].Peq.Clone();
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.PeqList[anotherChn][j], 5, false);
                }
                EqControl _eqc = pnl_Eqc.Controls["eqc_" + j] as EqControl;
                if (_eqc == null)
                {
                    continue;
                }
                _eqc.Gain = _mess.PeqList[_chn][j].Peq.Gain;
                _eqc.Fc = _mess.PeqList[_chn][j].Peq.Fc;
                _eqc.Q = _mess.PeqList[_chn][j].Peq.Q;
                _eqc.Bypass = _mess.PeqList[_chn][j].Peq.Bypass;
                if (_mess.PeqList[_chn][j].Peq.Bypass == 0) _eqBypass = false;
                Eq.SetEqBypass(j, _mess.PeqList[_chn][j].Peq.Bypass);
                _eqc.Bypass = _mess.PeqList[_chn][j].Peq.Bypass;
            }
            Eq.AllByPass = _eqBypass;
            btn_Bypass.Selected = _eqBypass;
        }
        #endregion
        #region Reset
        /// <summary>
        /// Restores every band of the current channel, and of its partner by cloning, to the
        /// defaults in defdt. After that the form treats the EQ as not bypassed.
        /// </summary>
        private void ResetEq()
        {
            DataTable sourceDt = CSysMess.CurDevRow["defdt"] as DataTable;
            DataRow[] dr = sourceDt.Select("module='PEQ' and chntype='Out' and parmname='Fc'");
            // The Fc default is a comma list with one value per band, read as FcValues[j], so it
            // needs at least as many entries as the channel has bands.
            string FcData = dr[0]["defvalue"].ToString();
            string[] FcValues = FcData.Split(',');

            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            string str4Filter = "module='PEQ' and chntype='Out'";

            string anotherChn = AppCommon.FindOtherChannel(_chn);
            for (int j = 0; j < _mess.PeqList[_chn].Length; j++)
            {
                // Bypass, Gain, Q and Type share one default for all bands. They are looked up in
                // the same way on every pass and use the first matching row.
                DataRow[] dr0 = sourceDt.Select(str4Filter + " and parmname='Bypass'");
                _mess.PeqList[_chn][j].Peq.Bypass = Convert.ToByte(dr0[0]["defvalue"].ToString());
                _mess.PeqList[_chn][j].Peq.Fc =Convert.ToUInt32(FcValues[j]);
                DataRow[] dr1 = sourceDt.Select(str4Filter + " and parmname='Gain'");
                _mess.PeqList[_chn][j].Peq.Gain = float.Parse(dr1[0]["defvalue"].ToString());
                DataRow[] dr2 = sourceDt.Select(str4Filter + " and parmname='Q'");
                _mess.PeqList[_chn][j].Peq.Q = float.Parse(dr2[0]["defvalue"].ToString());
                DataRow[] dr3 = sourceDt.Select(str4Filter + " and parmname='Type'");
                _mess.PeqList[_chn][j].Peq.Type = Convert.ToByte(dr3[0]["defvalue"].ToString());
                FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.PeqList[_chn][j], 5, false);
                if (anotherChn != "")
                {
                    _mess.PeqList[anotherChn][j].Peq = (Peq)_mess.PeqList[_chn][j].Peq.Clone();
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, _mess.PeqList[anotherChn][j], 5, false);
                }
                EqControl _eqc = pnl_Eqc.Controls["eqc_" + j] as EqControl;
                if (_eqc == null)
                {
                    continue;
                }
                _eqc.Gain = _mess.PeqList[_chn][j].Peq.Gain;
                _eqc.Fc = _mess.PeqList[_chn][j].Peq.Fc;
                _eqc.Q = _mess.PeqList[_chn][j].Peq.Q;
                _eqc.Bypass = _mess.PeqList[_chn][j].Peq.Bypass;
                Eq.SetEq(j, _mess.PeqList[_chn][j].Peq.Type, _mess.PeqList[_chn][j].Peq.Fc, _mess.PeqList[_chn][j].Peq.Gain, _mess.PeqList[_chn][j].Peq.Q, _mess.PeqList[_chn][j].Peq.Bypass);
            }
            _eqBypass = false;
            Eq.AllByPass = _eqBypass;
            btn_Bypass.Selected = _eqBypass;
        }
        /// <summary>
        /// The reset runs only after the user answers Yes to the question box.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            if (AppCommon.ShowYesNoQuestion("M0006") == DialogResult.Yes)
                ResetEq();
        }
        #endregion
        /// <summary>
        /// Rebuilds the graph's overlay curves. It removes every overlay keyed in Eq.PeqList, then
        /// adds filters and bands for each listed output except the current one, which is drawn as
        /// the main curve.
        /// </summary>
        public void SetFilterList(List<string> outlist, string currChn)
        {
            _filterList = outlist;
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            // Copies the keys first, because removing entries from a Dictionary while enumerating
            // it throws.
            int[] keys = Eq.PeqList.Keys.ToArray();
            foreach (int key in keys)
            {
                if (Eq.PeqList.ContainsKey(key))
                    Eq.PeqList.Remove(key);
                if (Eq.HLpList.ContainsKey(key))
                    Eq.HLpList.Remove(key);
            }
            foreach (string item in outlist)
            {
                int index = int.Parse(item.Replace("Out", ""));
                if (item == _chn)
                {
                    continue;
                }
                else
                {
                    // Slot 0 is the high-pass entry and slot 1 the low-pass entry, matching how
                    // MainHLpList is read. Slot 1 gets Type 1 before SetOtherHlp fills both.
                    AppControl.EqualizerList.Hlp[] _hArray = new EqualizerList.Hlp[2];
                    _hArray[1].Type = 1;
                    Eq.HLpList.Add(index, _hArray);
                    byte htype = Convert.ToByte(EqhltpList[_mess.HpfList[item].Hlpf.Type], 16);
                    byte ltype = Convert.ToByte(EqhltpList[_mess.LpfList[item].Hlpf.Type], 16);
                    Eq.SetOtherHlp(index, "H", _mess.HpfList[item].Hlpf.Fc, htype, _mess.HpfList[item].Hlpf.Bypass);
                    Eq.SetOtherHlp(index, "L", _mess.LpfList[item].Hlpf.Fc, ltype, _mess.LpfList[item].Hlpf.Bypass);
                    // One overlay slot per band of that output, filled in order by SetOtherEq.
                    AppControl.EqualizerList.Peq[] _pArray = new EqualizerList.Peq[_mess.PeqList[item].Length];
                    Eq.PeqList.Add(index, _pArray);
                    for (int i = 0; i < _mess.PeqList[item].Length; i++)
                    {
                        Eq.SetOtherEq(index, i, _mess.PeqList[item][i].Peq.Type, _mess.PeqList[item][i].Peq.Fc, _mess.PeqList[item][i].Peq.Gain, _mess.PeqList[item][i].Peq.Q, _mess.PeqList[item][i].Peq.Bypass);
                    }
                }
            }
            // Invalidate(false) repaints the graph without invalidating its child controls.
            Eq.Invalidate(false);
        }
        #endregion
        #region 音量表事件及调用

        /// <summary>
        /// Stops polling and recreates one meter per key of the level list for the current input
        /// mode, on a background that depends on both the mode and the language.
        /// </summary>
        public void InlitVu()
        {
            tm_Vu.Enabled = false;
            tm_Vu.Stop();
            pnl_Level.Controls.Clear();
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            int width = 3, left = 0;
            int top = 1;
            if (_mess.Audio.InputMode.Mode == 0)
            {
                pnl_Level.BackgroundImage = CSysMess.SysLang == "L001" ? Resources.main_ch : Resources.main_en;
            }
            else
            {
                pnl_Level.BackgroundImage =CSysMess.SysLang=="L001"? Resources.aux_ch :Resources.aux_en;
                // In the other input mode the meters start further right and sit further apart.
                width = 3 + 19;
                top = 19;
            }
            foreach (string key in _mess.DspVuList[_mess.Audio.InputMode.Mode].Keys)
            {
                MyInputLevel _il = new MyInputLevel();
                _il.Width = 10;
                _il.Height = 110;
                _il.MinValue = -45.0f;
                _il.MaxValue = 10.0f;
                _il.Value = -80.0f;
                _il.Top =13;
                // Each meter is 10 pixels wide. In mode 0 the left edge is 1 + 13·n, so the third
                // meter (n = 2) sits at 27. In the other mode it is 19 + 32·n, so the second sits
                // at 51.
                _il.Left =top + width * left + _il.Width * left;
                _il.Name = key;
                pnl_Level.Controls.Add(_il);
                left++;
            }
        }
        /// <summary>
        /// Stop and Enabled = false are both set so the timer stays off.
        /// </summary>
        public void StopVu()
        {
            tm_Vu.Stop();
            tm_Vu.Enabled = false;
        }
        public void StartVu()
        {
            tm_Vu.Start();
            tm_Vu.Enabled = true;
        }
        /// <summary>
        /// Polls only while the device is online and meter reading is switched on. The replies come
        /// back through DspVuEvents, not from this call.
        /// </summary>
        void tm_Vu_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            DevMess _mess =CSysMess.CurDevRow["mess"] as DevMess;
            if (!_mess.Online)
                return;
            if (!CSysMess.IsReadVu)
                return;
            FrameBuild.BuildVuFrame(CSysMess.CurDevRow);
        }
        /// <summary>
        /// Reloads every meter of the current mode from DspVuList whatever key was raised. Invoke
        /// runs the update on the form's thread, and the IsHandleCreated check skips calls made
        /// before a handle exists, when Invoke would throw.
        /// </summary>
        private void DspVuEvents(string key)
        {
            if (!this.IsHandleCreated)
                return;
            this.Invoke(new MethodInvoker(() =>
            {
                //显示在界面上
                DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
                foreach (string item in _mess.DspVuList[_mess.Audio.InputMode.Mode].Keys)
                {
                    // Skips keys that have no meter, for example when the mode changed after
                    // InlitVu built the panel.
                    if (!pnl_Level.Controls.ContainsKey(item))
                    {
                        continue;
                    }
                    MyInputLevel _il = pnl_Level.Controls[item] as MyInputLevel;
                    _il.Value = _mess.DspVuList[_mess.Audio.InputMode.Mode][item].DspVu.Level;
                }
            }));
        }
        #endregion
        #region ILangForm 成员

        /// <summary>
        /// Updates text through AppCommon.SetText and picks the same background image as InlitVu,
        /// so a language switch leaves the meters in place.
        /// </summary>
        public void SetLanguage()
        {
            AppCommon.SetText(this);
            DevMess _mess = CSysMess.CurDevRow["mess"] as DevMess;
            if (_mess.Audio.InputMode.Mode == 0)
            {
                pnl_Level.BackgroundImage = CSysMess.SysLang == "L001" ? Resources.main_ch : Resources.main_en;
            }
            else
            {
                pnl_Level.BackgroundImage = CSysMess.SysLang == "L001" ? Resources.aux_ch : Resources.aux_en;
            }
        }
        #endregion
        #region protected
        /// <summary>
        /// With this extended style, Windows paints the form and its children double-buffered,
        /// which reduces flicker while dragging sliders and graph points.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        #endregion
    }
}
