/*
 * Builds the main window around one current device. A one-row table is stored in
 * CSysMess.CurDevRow, and its DevMess is built from the InSet and ParamSet rows for the configured
 * ProId plus AppCommon.OutSetDt. Four pages are added and registered in AppCommon.OpenForm. Each
 * output row gets a channel strip. Selecting a strip points Frm002 and Frm003 at that channel. The
 * connect, language and input pop-up handlers all end by refreshing the pages and the strips'
 * input text from the shared DevMess.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 主窗体：输出通道列表和各功能页面
    /// </summary>
    public class FrmMain : Form
    {
        private MyLightButton btn_Connect;
        private MyLightButton btn_Lang;
        private Panel pnl_Chn;
        private Frm002 frm002;
        private Frm003 frm003;
        private Frm004 frm004;
        private Frm005 frm005;
        private DataTable inSet;

        public FrmMain()
        {
            this.Name = "FrmMain";
            this.Text = "AppClient";
            this.ClientSize = new Size(1300, 724);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.FromArgb(39, 52, 68);

            #region 当前设备
            string proid = ConfigurationManager.AppSettings["ProId"];
            DataTable devs = new DataTable();
            devs.Columns.Add("guid", typeof(string));
            devs.Columns.Add("proid", typeof(string));
            devs.Columns.Add("mess", typeof(object));
            devs.Columns.Add("defdt", typeof(object));
            // Kept as a field because RefreshInput looks up input names in it.
            this.inSet = CSysMess.DB.ExecSql("select * from InSet where proid=@p0 order by src,xh", proid);
            DataTable paramSet = CSysMess.DB.ExecSql("select * from ParamSet where proid=@p0", proid);
            // Every form reads the current device through this row: DevMess goes in "mess" and the
            // ParamSet rows in "defdt".
            CSysMess.CurDevRow = devs.Rows.Add(Guid.NewGuid().ToString(), proid, null, paramSet);
            CSysMess.CurDevRow["mess"] = new DevMess(this.inSet, AppCommon.OutSetDt, paramSet);
            #endregion

            #region 按钮
            this.btn_Connect = new MyLightButton { Name = "btn_Connect", Location = new Point(8, 4), Size = new Size(110, 24), Ellipse = false };
            this.btn_Connect.Click += new EventHandler(this.btn_Connect_Click);
            this.btn_Lang = new MyLightButton { Name = "btn_Lang", Location = new Point(124, 4), Size = new Size(56, 24), Ellipse = false };
            this.btn_Lang.Click += new EventHandler(this.btn_Lang_Click);
            this.Controls.Add(this.btn_Connect);
            this.Controls.Add(this.btn_Lang);
            #endregion

            #region 页面
            // Pages must be in OpenForm before the loop below calls InitilFrom on them.
            this.frm003 = this.AddPage(new Frm003(), 185, 4);
            this.frm002 = this.AddPage(new Frm002(), 185, 88);
            this.frm004 = this.AddPage(new Frm004(), 185, 458);
            this.frm005 = this.AddPage(new Frm005(), 668, 458);
            // The setting must hold a colour text that ColorConverter accepts, such as a colour
            // name. A missing or unparsable value throws here.
            Color color = (Color)new ColorConverter().ConvertFromInvariantString(ConfigurationManager.AppSettings["TrackBarColor"]);
            // Every registered page is cast to IForm; a page that does not implement it fails with
            // a null reference.
            foreach (Form page in AppCommon.OpenForm.Values)
            {
                (page as IForm).InitilFrom();
                if (page is IColorForm)
                    (page as IColorForm).SetColor(color);
            }
            #endregion

            #region 通道
            // Each strip is 28 px tall, so 8 output rows give a 224 px high panel.
            this.pnl_Chn = new Panel { Name = "pnl_Chn", Location = new Point(4, 36), Size = new Size(177, 28 * AppCommon.OutSetDt.Rows.Count) };
            foreach (DataRow dr in AppCommon.OutSetDt.Rows)
            {
                ChControl oc = new ChControl();
                oc.Name = dr["chn"].ToString();
                // The label is one-based: DevMess.Number's result plus one.
                oc.ChnText = "CH " + (DevMess.Number(oc.Name) + 1);
                // A strip is marked linked when its row's "link" column is not empty.
                oc.Link = dr["link"].ToString() != "";
                // The count is taken before the add, so strips land at 0, 28, 56 and so on.
                oc.Location = new Point(0, 28 * this.pnl_Chn.Controls.Count);
                oc.MouseDown += new MouseEventHandler(this.oc_MouseDown);
                oc.OutputClick += new EventHandler(this.oc_Select);
                oc.InputClick += new EventHandler(this.oc_InputClick);
                this.pnl_Chn.Controls.Add(oc);
            }
            this.Controls.Add(this.pnl_Chn);
            #endregion

            // The order matters. Language sets each strip's output text, refresh fills the inputs,
            // then the first strip is selected. An empty OutSetDt makes Controls[0] throw.
            this.SetLanguage();
            this.RefreshForm();
            this.SelectChannel(this.pnl_Chn.Controls[0] as ChControl);
        }

        /// <summary>
        /// Pages are keyed by Name, so a second page with the same Name replaces the first in
        /// OpenForm.
        /// </summary>
        private T AddPage<T>(T page, int x, int y) where T : BaseForm
        {
            page.Location = new Point(x, y);
            this.Controls.Add(page);
            page.Show();
            AppCommon.OpenForm[page.Name] = page;
            return page;
        }

        /// <summary>
        /// 预设调用期间禁止操作
        /// </summary>
        public void SetEnable(bool enable)
        {
            // Only direct children are touched. The progress form is found by its Name, so it
            // stays usable.
            foreach (Control c in this.Controls)
            {
                if (c.Name != "FrmBar")
                    c.Enabled = enable;
            }
        }

        /// <summary>
        /// 刷新全部页面和通道的输入
        /// </summary>
        public void RefreshForm()
        {
            foreach (Form page in AppCommon.OpenForm.Values)
            {
                (page as IForm).RefreshForm();
            }
            foreach (ChControl oc in this.pnl_Chn.Controls)
            {
                this.RefreshInput(oc);
            }
            // The button shows C0082 while online and C0081 otherwise.
            this.btn_Connect.Text = AppCommon.GetText(this.Mess.Online ? "C0082" : "C0081");
        }

        private DevMess Mess
        {
            // Read from CurDevRow on each access, so a replaced DevMess is picked up.
            get { return CSysMess.CurDevRow["mess"] as DevMess; }
        }

        /// <summary>
        /// 通道的输入：未静音的混音
        /// </summary>
        private void RefreshInput(ChControl oc)
        {
            // The current input mode picks which mixer list is used.
            byte mode = this.Mess.Audio.InputMode.Mode;
            // Keys have the form "input-output". For channel "Out3", an unmuted "In0-Out3" and a
            // muted "In1-Out3" give the list ["In0"].
            oc.InputList = this.Mess.IOMixerList[mode].Where(m => m.Key.EndsWith("-" + oc.Name) && m.Value.Mixer.Mute == 0)
                .Select(m => m.Key.Split('-')[0]).ToList();
            // L001 uses the chname column; any other language uses iname.
            string name = CSysMess.SysLang == "L001" ? "chname" : "iname";
            // Names are joined with "+", for example "In0+In2". An input missing from InSet makes
            // [0] throw.
            oc.InText = string.Join("+", oc.InputList.Select(i => this.inSet.Select("chn='" + i + "'")[0][name]));
        }

        #region 通道选择
        /// <summary>
        /// Pressing anywhere on a strip selects it, as a click on its output does.
        /// </summary>
        private void oc_MouseDown(object sender, MouseEventArgs e)
        {
            this.SelectChannel(sender as ChControl);
        }

        private void oc_Select(object sender, EventArgs e)
        {
            this.SelectChannel(sender as ChControl);
        }

        private void SelectChannel(ChControl oc)
        {
            foreach (ChControl c in this.pnl_Chn.Controls)
            {
                // Exactly one strip, the selected one, is marked active.
                c.Activity = c == oc;
            }
            this.frm002.Chn = oc.Name;
            this.frm003.Chn = oc.Name;
            this.frm002.RefreshForm();
            this.frm003.RefreshForm();
            List<string> outlist = new List<string> { oc.Name };
            // An empty string means the channel has no partner, so the filter list holds only this
            // channel.
            string other = AppCommon.FindOtherChannel(oc.Name);
            if (other != "")
                outlist.Add(other);
            this.frm002.SetFilterList(outlist, oc.Name);
        }

        private void oc_InputClick(object sender, EventArgs e)
        {
            ChControl oc = sender as ChControl;
            this.SelectChannel(oc);
            // The pop-up opens to the right of the strip. Closing it rebuilds that strip's input
            // text, because mixer settings may have changed.
            Frm001a frm = new Frm001a(oc.Name, oc);
            frm.Location = oc.PointToScreen(new Point(oc.Width, 0));
            frm.FormClosed += (s, a) => this.RefreshInput(oc);
            frm.Show(this);
        }
        #endregion

        #region 连接和语言
        private void btn_Connect_Click(object sender, EventArgs e)
        {
            if (this.Mess.Online)
            {
                DataSend.Disconnect(CSysMess.CurDevRow);
            }
            else
            {
                try
                {
                    DataSend.Connect(CSysMess.CurDevRow);
                }
                catch (SocketException)
                {
                    // Only socket errors are caught here; the user sees tip M0008.
                    AppCommon.ShowTips("M0008");
                }
            }
            // Runs after both connect and disconnect, so the button text follows Online.
            this.RefreshForm();
        }

        private void btn_Lang_Click(object sender, EventArgs e)
        {
            // Toggles between the two languages L001 and L002.
            CSysMess.SysLang = CSysMess.SysLang == "L001" ? "L002" : "L001";
            this.SetLanguage();
            this.RefreshForm();
        }

        private void SetLanguage()
        {
            foreach (Form page in AppCommon.OpenForm.Values)
            {
                (page as ILangForm).SetLanguage();
            }
            // L001 shows the chname column; any other language shows oname.
            string name = CSysMess.SysLang == "L001" ? "chname" : "oname";
            foreach (ChControl oc in this.pnl_Chn.Controls)
            {
                // Each strip's channel must exist in OutSetDt, or [0] throws.
                oc.OutText = AppCommon.OutSetDt.Select("chn='" + oc.Name + "'")[0][name].ToString();
            }
            this.btn_Lang.Text = AppCommon.GetText("C0083");
        }
        #endregion
    }
}
