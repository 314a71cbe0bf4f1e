/*
 * A popup form that picks which input channels feed one output, sets each channel's phase, and
 * writes the result into the current device's mixer table. On load it reads InSet rows for the
 * current project and input mode and adds one MixItem per row to the flow panel. Each item's
 * selection and phase come from the mixer entry keyed "channel-output". Clicking an item makes it
 * the active one and syncs the phase button, and the phase button writes its value back to that
 * item. OK applies the choices and sends frames, while losing focus cancels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevOperate;
using System.Resources;

namespace AppClient
{
    public class Frm001a : AppControl.Win8Form
    {
        string _output;
        private FlowLayoutPanel flp;
        private SelectButton btn_Phase;
        private SelectButton btn_Mix;
        private SelectButton btn_OK;
        /// <summary>
        /// Its Name is the output part of mixer keys on OK, and its InputList holds the inputs
        /// routed before this dialog; OK replaces that list.
        /// </summary>
        ChControl _oc = null;
        private IContainer components = null;

        public Frm001a(string output, ChControl oc)
        {
            _output = output;
            _oc = oc;

            InitializeComponent();
        }

        void Frm001a_Load(object sender, EventArgs e)
        {
            DevMess CurDevEdit = CSysMess.CurDevRow["mess"] as DevMess;

            // Single quotes are doubled so the project id stays inside the SQL string literal; the
            // numeric mode is inserted unquoted.
            string proid = Convert.ToString(CSysMess.CurDevRow["proid"]).Replace("'", "''");
            DataTable dt = CSysMess.DB.ExecSql("select * from InSet where proid='" + proid + "' and src=" + CurDevEdit.Audio.InputMode.Mode + " order by src,xh");
            foreach (DataRow dr in dt.Rows)
            {
                MixItem item = new MixItem();
                item.Name = dr["chn"].ToString();
                item.Output = _output;
                item.MKey = item.Name + "-" + _output;

                // A channel starts selected when its mixer entry for this output is unmuted; a row
                // with no matching key makes the dictionary indexer throw.
                item.Selected = CurDevEdit.IOMixerList[CurDevEdit.Audio.InputMode.Mode][item.MKey].Mixer.Mute == 0;
                string tname = CSysMess.SysLang == "L001" ? "chname" : "iname";
                item.MText = dr[tname].ToString();
                item.Phase = CurDevEdit.IOMixerList[CurDevEdit.Audio.InputMode.Mode][item.MKey].Mixer.Phase;
                item.Click += new EventHandler(item_Click);

                flp.Controls.Add(item);
            }

            // The first item is made active so the phase button has a target before any click.
            if (flp.Controls.Count > 0)
            {
                MixItem item = flp.Controls[0] as MixItem;
                item.Acted = true;

                // Selected means phase 0 with the label "180°"; otherwise the designer's blue "0°"
                // look is kept.
                btn_Phase.Selected = item.Phase == 0;
                if (btn_Phase.Selected) btn_Phase.FontColor = Color.White;
                btn_Phase.Text = btn_Phase.Selected ? "180°" : "0°";
            }

            btn_Mix.Enabled = false;
            btn_Mix.Text = AppCommon.GetText("C0080");

            btn_OK.Text = AppCommon.GetText("C0038");

            // Phase editing is only allowed in input mode 0.
            btn_Phase.IsEnabled = CurDevEdit.Audio.InputMode.Mode == 0;
        }

        void item_Click(object sender, EventArgs e)
        {
            DevMess CurDevEdit = CSysMess.CurDevRow["mess"] as DevMess;
            MixItem item = sender as MixItem;

            // Items are matched by Name, so only the clicked channel stays active unless names
            // repeat.
            foreach (Control ctrl in flp.Controls)
            {
                MixItem i = ctrl as MixItem;
                i.Acted = i.Name == item.Name;
            }

            btn_Phase.IsEnabled = CurDevEdit.Audio.InputMode.Mode == 0;
            if (CurDevEdit.Audio.InputMode.Mode == 0)
            {
                btn_Phase.Selected = item.Phase == 0;
                btn_Phase.FontColor = btn_Phase.Selected ? Color.White : Color.FromArgb(0, 162, 233);
                btn_Phase.Text = btn_Phase.Selected ? "180°" : "0°";
            }
        }

        [Description("关闭时触发")]
        [Category("附加属性")]
        public event EventHandler MClosed;
        /// <summary>
        /// Losing focus counts as cancel; MClosed is raised after the form has closed.
        /// </summary>
        private void Frm001a_Deactivate(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();

            if (MClosed != null)
                MClosed(this, e);
        }

        private void btn_Phase_Click(object sender, EventArgs e)
        {
            // Uses the first active item and does nothing when the panel is empty.
            MixItem item = null;

            foreach (Control ctrl in flp.Controls)
            {
                MixItem mi = ctrl as MixItem;
                if (!mi.Acted)
                    continue;
                item = mi;
                break;
            }
            if (item == null)
                return;

            // The phase is only stored on the item here; it reaches the mixer table when OK is
            // pressed.
            byte phase = btn_Phase.Selected ? (byte)0 : (byte)1;
            item.Phase = phase;

            btn_Phase.FontColor = btn_Phase.Selected ? Color.White : Color.FromArgb(0, 162, 233);
            btn_Phase.Text = btn_Phase.Selected ? "180°" : "0°";
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            DevMess CurDevEdit = CSysMess.CurDevRow["mess"] as DevMess;
            Dictionary<string, ProIOMixer> dict = CurDevEdit.IOMixerList[CurDevEdit.Audio.InputMode.Mode];

            // Every previously routed input is muted and sent with code 0x1A first, so channels
            // the user deselected end up muted.
            if (_oc.InputList.Count > 0)
            {
                foreach (string i in _oc.InputList)
                {
                    string tmpKey = i + "-" + _oc.Name;

                    dict[tmpKey].Mixer.Mute = 1;
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, dict[tmpKey], 0x1A, false);
                }
            }

            List<string> clist = new List<string>();
            foreach (Control ctrl in flp.Controls)
            {
                MixItem item = ctrl as MixItem;
                if (!item.Selected)
                    continue;

                clist.Add(item.Name);

                dict[item.MKey].Mixer.Phase = item.Phase;
                dict[item.MKey].Mixer.Mute = 0;
            }

            // Copies the chosen phase to every output of each selected channel. For example, IN1
            // at phase 1 on OUT2 also sets IN1-OUT1 to phase 1.
            foreach (string k in dict.Keys)
            {
                string chnName = k.Split('-')[0];
                if (!clist.Contains(chnName))
                    continue;

                dict[k].Mixer.Phase = dict[chnName + "-" + _oc.Name].Mixer.Phase;
            }

            _oc.InputList = clist;

            // The gain splits the level equally. With 4 inputs, 20·log10(0.25) ≈ −12.04, so each
            // gets −12.0 dB. With nothing selected the loop below sends nothing.
            float percent = 1.0f / clist.Count;
            double gain = 20.0 * Math.Log10(percent);
            foreach (string i in clist)
            {
                string tmpKey = i + "-" + _oc.Name;

                dict[tmpKey].Mixer.Gain = (float)Math.Round(gain, 1);
                FrameBuild.BuildFrame(CSysMess.CurDevRow, dict[tmpKey], 0x1A, false);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with a fixed 108×200 size; btn_Mix stays disabled and only shows a
        /// label.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm001a));
            this.flp = new FlowLayoutPanel();
            this.btn_OK = new SelectButton();
            this.btn_Mix = new SelectButton();
            this.btn_Phase = new SelectButton();
            ((ISupportInitialize)(this.btn_OK)).BeginInit();
            ((ISupportInitialize)(this.btn_Mix)).BeginInit();
            ((ISupportInitialize)(this.btn_Phase)).BeginInit();
            this.SuspendLayout();
            // 
            // flp
            // 
            this.flp.Location = new Point(6, 38);
            this.flp.Margin = new Padding(0);
            this.flp.Name = "flp";
            this.flp.Size = new Size(95, 130);
            this.flp.TabIndex = 4;
            // 
            // btn_OK
            // 
            this.btn_OK.BackColor = Color.Transparent;
            this.btn_OK.DialogResult = DialogResult.None;
            this.btn_OK.DisEnableImage = null;
            this.btn_OK.Font = new Font("微软雅黑", 7.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_OK.FontColor = Color.FromArgb(0, 162, 233);
            this.btn_OK.IsEnabled = true;
            this.btn_OK.Location = new Point(39, 174);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.NormalHoverImage = ((Image)(resources.GetObject("btn_OK.NormalHoverImage")));
            this.btn_OK.NormalImage = ((Image)(resources.GetObject("btn_OK.NormalImage")));
            this.btn_OK.OffsetX = 0;
            this.btn_OK.OffsetY = 0;
            this.btn_OK.Selected = false;
            this.btn_OK.SelectedImage = ((Image)(resources.GetObject("btn_OK.SelectedImage")));
            this.btn_OK.SelectHoverImage = ((Image)(resources.GetObject("btn_OK.SelectHoverImage")));
            this.btn_OK.Size = new Size(30, 16);
            this.btn_OK.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btn_OK.TabIndex = 7;
            this.btn_OK.TabStop = false;
            this.btn_OK.Text = "确定";
            this.btn_OK.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_OK.ToolTipText = null;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            // 
            // btn_Mix
            // 
            this.btn_Mix.BackColor = Color.Transparent;
            this.btn_Mix.DialogResult = DialogResult.None;
            this.btn_Mix.DisEnableImage = null;
            this.btn_Mix.Enabled = false;
            this.btn_Mix.Font = new Font("微软雅黑", 7.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Mix.FontColor = Color.FromArgb(0, 162, 233);
            this.btn_Mix.IsEnabled = true;
            this.btn_Mix.Location = new Point(74, 21);
            this.btn_Mix.Name = "btn_Mix";
            this.btn_Mix.NormalHoverImage = ((Image)(resources.GetObject("btn_Mix.NormalHoverImage")));
            this.btn_Mix.NormalImage = ((Image)(resources.GetObject("btn_Mix.NormalImage")));
            this.btn_Mix.OffsetX = 0;
            this.btn_Mix.OffsetY = 0;
            this.btn_Mix.Selected = false;
            this.btn_Mix.SelectedImage = ((Image)(resources.GetObject("btn_Mix.SelectedImage")));
            this.btn_Mix.SelectHoverImage = ((Image)(resources.GetObject("btn_Mix.SelectHoverImage")));
            this.btn_Mix.Size = new Size(27, 14);
            this.btn_Mix.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btn_Mix.TabIndex = 6;
            this.btn_Mix.TabStop = false;
            this.btn_Mix.Text = "合频";
            this.btn_Mix.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_Mix.ToolTipText = null;
            // 
            // btn_Phase
            // 
            this.btn_Phase.BackColor = Color.Transparent;
            this.btn_Phase.DialogResult = DialogResult.None;
            this.btn_Phase.DisEnableImage = ((Image)(resources.GetObject("btn_Phase.DisEnableImage")));
            this.btn_Phase.Font = new Font("微软雅黑", 7.5F);
            this.btn_Phase.FontColor = Color.FromArgb(0, 162, 233);
            this.btn_Phase.IsEnabled = true;
            this.btn_Phase.Location = new Point(8, 21);
            this.btn_Phase.Name = "btn_Phase";
            this.btn_Phase.NormalHoverImage = ((Image)(resources.GetObject("btn_Phase.NormalHoverImage")));
            this.btn_Phase.NormalImage = ((Image)(resources.GetObject("btn_Phase.NormalImage")));
            this.btn_Phase.OffsetX = 0;
            this.btn_Phase.OffsetY = 0;
            this.btn_Phase.Selected = false;
            this.btn_Phase.SelectedImage = ((Image)(resources.GetObject("btn_Phase.SelectedImage")));
            this.btn_Phase.SelectHoverImage = ((Image)(resources.GetObject("btn_Phase.SelectHoverImage")));
            this.btn_Phase.Size = new Size(27, 14);
            this.btn_Phase.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btn_Phase.TabIndex = 5;
            this.btn_Phase.TabStop = false;
            this.btn_Phase.Text = "0°";
            this.btn_Phase.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_Phase.ToolTipText = null;
            this.btn_Phase.Click += new EventHandler(this.btn_Phase_Click);
            // 
            // Frm001a
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.BorderWidth = 3;
            this.CanResize = false;
            this.CaptionFont = new Font("Prosto", 6.5F);
            this.CaptionHeight = 15;
            this.ClientSize = new Size(108, 200);
            this.ControlBox = false;
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Mix);
            this.Controls.Add(this.btn_Phase);
            this.Controls.Add(this.flp);
            this.Font = new Font("宋体", 9F);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(108, 200);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(108, 200);
            this.Name = "Frm001a";
            this.RoundStyle = AppControl.RoundStyle.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "CH INPUT SETTING";
            this.Deactivate += new EventHandler(this.Frm001a_Deactivate);
            this.Load += new EventHandler(this.Frm001a_Load);
            ((ISupportInitialize)(this.btn_OK)).EndInit();
            ((ISupportInitialize)(this.btn_Mix)).EndInit();
            ((ISupportInitialize)(this.btn_Phase)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
