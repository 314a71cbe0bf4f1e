/*
 * Lets the user edit a delay time for each of eight output channels of the current device, stored
 * in milliseconds in its DevMess but shown in ms, cm or inch as picked by the unit buttons.
 * RefreshForm loads each bar's range, step sizes and value in the chosen unit. Bar edits are
 * converted back to ms and stored, and channels in _linkList move by the same offset, clamped to
 * their range. Delay frames are held back by tm_Send and sent in one batch. Mute clicks write
 * Gain.Phase and send gain frames at once, first flushing any pending delay send.
 */
namespace AppClient
{
    using AppControl;
    using DevOperate;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Frm005 : BaseForm, IForm, IColorForm, ILangForm
    {
        private MyPanel pnl;
        private LevelBar Out7;
        private LevelBar Out6;
        private LevelBar Out5;
        private LevelBar Out4;
        private LevelBar Out3;
        private LevelBar Out2;
        private LevelBar Out1;
        private LevelBar Out0;
        private MyTimer tm_Send;
        private SelectButton btn_inch;
        private SelectButton btn_cm;
        private SelectButton btn_ms;
        /// <summary>
        /// One of "ms", "cm" or "inch", taken from the clicked unit button's name; every switch
        /// below matches only these three values.
        /// </summary>
        private string unit = "ms";
        /// <summary>
        /// Names of bars whose Linked flag is on, kept in step by level_LinkClick; each name
        /// appears at most once.
        /// </summary>
        private List<string> _linkList = new List<string>();
        /// <summary>
        /// Name of the active bar; level_MouseDown compares against it and ignores a press on the
        /// bar that is already active.
        /// </summary>
        private string _chn = "Out0";
        private IContainer components = null;

        public Frm005()
        {
            this.InitializeComponent();
            LevelBar lvl;
            // Only LevelBar children get these handlers; the unit buttons in the same panel are
            // skipped.
            foreach (Control c in this.pnl.Controls)
            {
                if (!(c is LevelBar)) continue;
                lvl = c as LevelBar;
                lvl.ValueChanged += new EventHandler(this.level_ValueChanged);
                lvl.MuteButtonClick += new EventHandler(this.level_MuteButtonClick);
                lvl.MouseDown += new MouseEventHandler(this.level_MouseDown);
                lvl.Click += new EventHandler(this.level_Click);
                lvl.LinkClick += new EventHandler(this.level_LinkClick);
            }
            // The designer sets a 200 ms interval, and the timer stays off until
            // level_ValueChanged turns it on.
            this.tm_Send.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_Send_Elapsed);

        }

        public void InitilFrom()
        {
            // Marks only Out0 active, as pressing it does.
            this.level_MouseDown(this.Out0, null);
            _chn = "Out0";
        }

        /// <summary>
        /// The range and step sizes are fixed in ms (0 to 25, steps 0.021 and 0.042) and converted
        /// to the chosen unit. The range is set before Value, so Value always goes into a range in
        /// the same unit.
        /// </summary>
        public void RefreshForm()
        {
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            float maxVal = 25;
            float minVal = 0;
            LevelBar lvl;
            foreach (Control c in this.pnl.Controls)
            {
                if (!(c is LevelBar)) continue;
                lvl = c as LevelBar;
                // The mute state comes from Gain.Phase and does not depend on the unit.
                lvl.MuteValue = mess.GainList[lvl.Name].Gain.Phase;

                switch (unit)
                {
                    case "ms":
                        lvl.MaxValue = maxVal;
                        lvl.MinValue = minVal;
                        lvl.UpDownKeyIncrement = 0.021f;
                        lvl.LeftRightKeyIncrement = 0.042f;
                        lvl.MouseWheelIncrement = 0.042f;
                        lvl.Value = mess.DelayList[lvl.Name].Delay.Time;
                        break;
                    case "cm":
                        lvl.MaxValue =AppCommon.MsToOther( maxVal,"cm");
                        lvl.MinValue = AppCommon.MsToOther(minVal, "cm");
                        lvl.UpDownKeyIncrement = AppCommon.MsToOther(0.021f, "cm");
                        lvl.LeftRightKeyIncrement = AppCommon.MsToOther(0.042f, "cm");
                        lvl.MouseWheelIncrement = AppCommon.MsToOther(0.042f, "cm");
                        lvl.Value = AppCommon.MsToOther(mess.DelayList[lvl.Name].Delay.Time, "cm");
                        break;
                    case "inch":
                        lvl.MaxValue = AppCommon.MsToOther(maxVal, "in");
                        lvl.MinValue = AppCommon.MsToOther(minVal, "in");
                        lvl.UpDownKeyIncrement = AppCommon.MsToOther(0.021f, "in");
                        lvl.LeftRightKeyIncrement = AppCommon.MsToOther(0.042f, "in");
                        lvl.MouseWheelIncrement = AppCommon.MsToOther(0.042f, "in");
                        lvl.Value = AppCommon.MsToOther(mess.DelayList[lvl.Name].Delay.Time, "in");
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the moved bar's value back in ms and applies the same change to linked bars.
        /// Example in ms: Out0 goes from 3.0 to 3.5, so the offset is 0.5. A linked bar at 24.8 is
        /// clamped to 25, and one at 1.0 becomes 1.5. The clamping can change the spacing between
        /// linked channels.
        /// </summary>
        private void level_ValueChanged(object sender, EventArgs e)
        {
            LevelBar lvl = sender as LevelBar;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;

            // The offset is taken in the displayed unit, before the stored time is overwritten,
            // because it is measured against the old stored value.
            float offset = 0;
            switch (unit)
            {
                case "ms":
                    offset = lvl.Value - mess.DelayList[lvl.Name].Delay.Time;
                    mess.DelayList[lvl.Name].Delay.Time = lvl.Value;
                    break;
                case "cm":
                    offset = lvl.Value - AppCommon.MsToOther(mess.DelayList[lvl.Name].Delay.Time, "cm");
                    mess.DelayList[lvl.Name].Delay.Time = AppCommon.OtherToMs(lvl.Value, "cm");
                    break;
                case "inch":
                    offset = lvl.Value - AppCommon.MsToOther(mess.DelayList[lvl.Name].Delay.Time, "in");
                    mess.DelayList[lvl.Name].Delay.Time = AppCommon.OtherToMs(lvl.Value, "in");
                    break;
            }

            //判断是否联动
            if (_linkList.Count > 0 && _linkList.Contains(lvl.Name))
            {
                LevelBar o;
                foreach (string s in _linkList)
                {
                    if (s == lvl.Name) continue;
                     // The bar is looked up by its control name, which matches its key in
                     // DelayList.
                     o = this.pnl.Controls[s] as LevelBar;
                    // The limits are in the displayed unit because RefreshForm set them that way.
                    if (o.Value + offset > o.MaxValue) { o.Value = o.MaxValue; }
                    else if (o.Value + offset < o.MinValue) { o.Value = o.MinValue; }
                    else { o.Value += offset; }
                    // The clamped value is stored back in ms, so the stored time matches what the
                    // linked bar shows.
                    switch (unit)
                    {
                        case "ms":
                            mess.DelayList[s].Delay.Time = o.Value;
                            break;
                        case "cm":
                            mess.DelayList[s].Delay.Time = AppCommon.OtherToMs(o.Value, "cm");
                            break;
                        case "inch":
                            mess.DelayList[s].Delay.Time = AppCommon.OtherToMs(o.Value, "in");
                            break;
                    }
                }
            }
            // Only the last edited channel is remembered. The Elapsed handler sends it together
            // with every linked channel, so several quick edits of one channel lead to one send;
            // a send still pending for another channel goes out first.
            if (this.tm_Send.Enabled && this.tm_Send.Channel != lvl.Name) this.tm_Send_Elapsed(this.tm_Send, null);
            this.tm_Send.Channel = lvl.Name;
            this.tm_Send.Enabled = true;

        }

        /// <summary>
        /// Gain frames are built right away instead of waiting for the timer. A linked bar takes
        /// the clicked bar's MuteValue, both on screen and in GainList.
        /// </summary>
        private void level_MuteButtonClick(object sender, EventArgs e)
        {
            // Sends a pending delay change first; the gain frames below do not carry it.
            if (this.tm_Send.Enabled) this.tm_Send_Elapsed(this.tm_Send, null);
            LevelBar lvl = sender as LevelBar;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            mess.GainList[lvl.Name].Gain.Phase = lvl.MuteValue;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.GainList[lvl.Name], 5, false);

            if (_linkList.Contains(lvl.Name))
            {
                LevelBar o;
                foreach (string s in _linkList)
                {
                    if (s == lvl.Name) continue;
                    mess.GainList[s].Gain.Phase = lvl.MuteValue;
                    o = this.pnl.Controls[s] as LevelBar;
                    o.MuteValue = lvl.MuteValue;
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.GainList[s], 5, false);
                }
            }
        }

        /// <summary>
        /// Makes the pressed bar the only active one. The event args are not read, so InitilFrom
        /// can pass null.
        /// </summary>
        private void level_MouseDown(object sender, MouseEventArgs e)
        {

            LevelBar lvl = sender as LevelBar;
            if (lvl.Name == _chn) return;
            _chn = lvl.Name;
            LevelBar o;
            foreach (Control c in this.pnl.Controls)
            {
                if (!(c is LevelBar)) continue;
                o = c as LevelBar;
                o.Activity = (o.Name == _chn ? true : false);
            }
        }

        /// <summary>
        /// Builds a delay frame for the pending channel and, if it is linked, one for each other
        /// linked channel. Turning the timer off afterwards clears the pending state. The other
        /// handlers also call this directly to flush a pending send.
        /// </summary>
        private void tm_Send_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.DelayList[tm_Send.Channel], 5, false);
            if (_linkList.Count > 0 && _linkList.Contains(tm_Send.Channel))
            {
                foreach (string s in _linkList)
                {
                    if (s == tm_Send.Channel) continue;
                    FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.DelayList[s], 5, false);
                }
            }
            this.tm_Send.Enabled = false;
        }


        /// <summary>
        /// Reads the bar's Linked flag after the click and adds or removes the bar's name to match.
        /// The Contains checks keep a repeated click from adding a name twice.
        /// </summary>
        private void level_LinkClick(object sender, EventArgs e)
        {
            LevelBar lvl = sender as LevelBar;
            if (lvl.Linked)
            {
                if (!_linkList.Contains(lvl.Name)) _linkList.Add(lvl.Name);
            }
            else
            {
                if (_linkList.Contains(lvl.Name)) _linkList.Remove(lvl.Name);
            }
        }

        /// <summary>
        /// Only the bars' track colour changes; the unit buttons keep their images.
        /// </summary>
        public void SetColor(Color c)
        {
            LevelBar lvl;
            foreach (Control o in this.pnl.Controls)
            {
                if (!(o is LevelBar)) continue;
                lvl = o as LevelBar;
                lvl.TrackBarColor = c;
            }
        }

        /// <summary>
        /// Sets the bar active without clearing the others or changing _chn; level_MouseDown does
        /// both.
        /// </summary>
        private void level_Click(object sender, EventArgs e)
        {
            LevelBar lvl = sender as LevelBar;
            lvl.Activity = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds WS_EX_COMPOSITED, so Windows paints the form and its child controls with
                // double buffering.
                createParams.ExStyle |= 0x2000000;
                return createParams;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Designer layout: bars Out0 to Out7 are labelled CH 1 to CH 8, with a range of 0 to 25,
        /// and MS is pre-selected to match unit. RefreshForm replaces the step sizes set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm005));
            this.tm_Send = new AppControl.MyTimer();
            this.pnl = new AppControl.MyPanel();
            this.btn_inch = new AppClient.SelectButton();
            this.btn_cm = new AppClient.SelectButton();
            this.btn_ms = new AppClient.SelectButton();
            this.Out7 = new AppClient.LevelBar();
            this.Out6 = new AppClient.LevelBar();
            this.Out5 = new AppClient.LevelBar();
            this.Out4 = new AppClient.LevelBar();
            this.Out3 = new AppClient.LevelBar();
            this.Out2 = new AppClient.LevelBar();
            this.Out1 = new AppClient.LevelBar();
            this.Out0 = new AppClient.LevelBar();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Send)).BeginInit();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_inch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out0)).BeginInit();
            this.SuspendLayout();
            // 
            // tm_Send
            // 
            this.tm_Send.Channel = null;
            this.tm_Send.EqIndex = 0;
            this.tm_Send.HlpfType = "0";
            this.tm_Send.Interval = 200D;
            this.tm_Send.SynchronizingObject = this;
            this.tm_Send.Tag = null;
            // 
            // pnl
            // 
            this.pnl.BackColor = System.Drawing.Color.Transparent;
            this.pnl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.CurveEdge;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pnl.BorderWith = 0F;
            this.pnl.Controls.Add(this.btn_inch);
            this.pnl.Controls.Add(this.btn_cm);
            this.pnl.Controls.Add(this.btn_ms);
            this.pnl.Controls.Add(this.Out7);
            this.pnl.Controls.Add(this.Out6);
            this.pnl.Controls.Add(this.Out5);
            this.pnl.Controls.Add(this.Out4);
            this.pnl.Controls.Add(this.Out3);
            this.pnl.Controls.Add(this.Out2);
            this.pnl.Controls.Add(this.Out1);
            this.pnl.Controls.Add(this.Out0);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(0);
            this.pnl.Size = new System.Drawing.Size(386, 238);
            this.pnl.TabIndex = 0;
            // 
            // btn_inch
            // 
            this.btn_inch.BackColor = System.Drawing.Color.Transparent;
            this.btn_inch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_inch.DisEnableImage = null;
            this.btn_inch.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_inch.FontColor = System.Drawing.Color.White;
            this.btn_inch.IsEnabled = true;
            this.btn_inch.Location = new System.Drawing.Point(237, 12);
            this.btn_inch.Name = "btn_inch";
            this.btn_inch.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_inch.NormalHoverImage")));
            this.btn_inch.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_inch.NormalImage")));
            this.btn_inch.OffsetX = 0;
            this.btn_inch.OffsetY = -1;
            this.btn_inch.Selected = false;
            this.btn_inch.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_inch.SelectedImage")));
            this.btn_inch.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_inch.SelectHoverImage")));
            this.btn_inch.Size = new System.Drawing.Size(46, 22);
            this.btn_inch.TabIndex = 59;
            this.btn_inch.TabStop = false;
            this.btn_inch.Text = "INCH";
            this.btn_inch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_inch.ToolTipText = null;
            this.btn_inch.Click += new System.EventHandler(this.unit_Click);
            // 
            // btn_cm
            // 
            this.btn_cm.BackColor = System.Drawing.Color.Transparent;
            this.btn_cm.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_cm.DisEnableImage = null;
            this.btn_cm.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_cm.FontColor = System.Drawing.Color.White;
            this.btn_cm.IsEnabled = true;
            this.btn_cm.Location = new System.Drawing.Point(184, 12);
            this.btn_cm.Name = "btn_cm";
            this.btn_cm.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_cm.NormalHoverImage")));
            this.btn_cm.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_cm.NormalImage")));
            this.btn_cm.OffsetX = 0;
            this.btn_cm.OffsetY = -1;
            this.btn_cm.Selected = false;
            this.btn_cm.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_cm.SelectedImage")));
            this.btn_cm.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_cm.SelectHoverImage")));
            this.btn_cm.Size = new System.Drawing.Size(46, 22);
            this.btn_cm.TabIndex = 58;
            this.btn_cm.TabStop = false;
            this.btn_cm.Text = "CM";
            this.btn_cm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_cm.ToolTipText = null;
            this.btn_cm.Click += new System.EventHandler(this.unit_Click);
            // 
            // btn_ms
            // 
            this.btn_ms.BackColor = System.Drawing.Color.Transparent;
            this.btn_ms.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_ms.DisEnableImage = null;
            this.btn_ms.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ms.FontColor = System.Drawing.Color.White;
            this.btn_ms.IsEnabled = true;
            this.btn_ms.Location = new System.Drawing.Point(132, 12);
            this.btn_ms.Name = "btn_ms";
            this.btn_ms.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_ms.NormalHoverImage")));
            this.btn_ms.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_ms.NormalImage")));
            this.btn_ms.OffsetX = 0;
            this.btn_ms.OffsetY = -1;
            this.btn_ms.Selected = true;
            this.btn_ms.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_ms.SelectedImage")));
            this.btn_ms.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_ms.SelectHoverImage")));
            this.btn_ms.Size = new System.Drawing.Size(46, 22);
            this.btn_ms.TabIndex = 57;
            this.btn_ms.TabStop = false;
            this.btn_ms.Text = "MS";
            this.btn_ms.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_ms.ToolTipText = null;
            this.btn_ms.Click += new System.EventHandler(this.unit_Click);
            // 
            // Out7
            // 
            this.Out7.BackColor = System.Drawing.Color.Transparent;
            this.Out7.BarLeft = 14;
            this.Out7.LeftRightKeyIncrement = 0.04F;
            this.Out7.Linked = false;
            this.Out7.LinkedShow = true;
            this.Out7.Location = new System.Drawing.Point(329, 39);
            this.Out7.MaxValue = 25F;
            this.Out7.MinValue = 0F;
            this.Out7.MouseWheelIncrement = 0.04F;
            this.Out7.MuteLeft = 7;
            this.Out7.MuteSize = new System.Drawing.Size(30, 14);
            this.Out7.MuteValue = 0;
            this.Out7.Name = "Out7";
            this.Out7.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out7.NormalHoverImage")));
            this.Out7.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out7.NormalImage")));
            this.Out7.OffsetY = 0;
            this.Out7.Places = 2;
            this.Out7.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out7.SelectedImage")));
            this.Out7.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out7.SelectHoverImage")));
            this.Out7.Size = new System.Drawing.Size(44, 198);
            this.Out7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out7.SmallChange = 2F;
            this.Out7.SmallTickFrequency = 2;
            this.Out7.TabIndex = 9;
            this.Out7.TabStop = false;
            this.Out7.Text = "CH 8";
            this.Out7.TextEnable = true;
            this.Out7.TickFrequency = 5;
            this.Out7.TickLargeStep = 1;
            this.Out7.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out7.TrackBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(8)))), ((int)(((byte)(37)))));
            this.Out7.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out7.UpDownKeyIncrement = 0.02F;
            this.Out7.Value = 1F;
            this.Out7.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Out6
            // 
            this.Out6.BackColor = System.Drawing.Color.Transparent;
            this.Out6.BarLeft = 14;
            this.Out6.LeftRightKeyIncrement = 0.04F;
            this.Out6.Linked = false;
            this.Out6.LinkedShow = true;
            this.Out6.Location = new System.Drawing.Point(283, 39);
            this.Out6.MaxValue = 25F;
            this.Out6.MinValue = 0F;
            this.Out6.MouseWheelIncrement = 0.04F;
            this.Out6.MuteLeft = 7;
            this.Out6.MuteSize = new System.Drawing.Size(30, 14);
            this.Out6.MuteValue = 0;
            this.Out6.Name = "Out6";
            this.Out6.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out6.NormalHoverImage")));
            this.Out6.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out6.NormalImage")));
            this.Out6.OffsetY = 0;
            this.Out6.Places = 2;
            this.Out6.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out6.SelectedImage")));
            this.Out6.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out6.SelectHoverImage")));
            this.Out6.Size = new System.Drawing.Size(44, 198);
            this.Out6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out6.SmallChange = 2F;
            this.Out6.SmallTickFrequency = 2;
            this.Out6.TabIndex = 8;
            this.Out6.TabStop = false;
            this.Out6.Text = "CH 7";
            this.Out6.TextEnable = true;
            this.Out6.TickFrequency = 5;
            this.Out6.TickLargeStep = 1;
            this.Out6.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out6.TrackBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(8)))), ((int)(((byte)(37)))));
            this.Out6.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out6.UpDownKeyIncrement = 0.02F;
            this.Out6.Value = 0F;
            this.Out6.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Out5
            // 
            this.Out5.BackColor = System.Drawing.Color.Transparent;
            this.Out5.BarLeft = 14;
            this.Out5.LeftRightKeyIncrement = 0.04F;
            this.Out5.Linked = false;
            this.Out5.LinkedShow = true;
            this.Out5.Location = new System.Drawing.Point(237, 39);
            this.Out5.MaxValue = 25F;
            this.Out5.MinValue = 0F;
            this.Out5.MouseWheelIncrement = 0.04F;
            this.Out5.MuteLeft = 7;
            this.Out5.MuteSize = new System.Drawing.Size(30, 14);
            this.Out5.MuteValue = 0;
            this.Out5.Name = "Out5";
            this.Out5.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out5.NormalHoverImage")));
            this.Out5.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out5.NormalImage")));
            this.Out5.OffsetY = 0;
            this.Out5.Places = 2;
            this.Out5.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out5.SelectedImage")));
            this.Out5.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out5.SelectHoverImage")));
            this.Out5.Size = new System.Drawing.Size(44, 198);
            this.Out5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out5.SmallChange = 2F;
            this.Out5.SmallTickFrequency = 2;
            this.Out5.TabIndex = 7;
            this.Out5.TabStop = false;
            this.Out5.Text = "CH 6";
            this.Out5.TextEnable = true;
            this.Out5.TickFrequency = 5;
            this.Out5.TickLargeStep = 1;
            this.Out5.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out5.TrackBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(8)))), ((int)(((byte)(37)))));
            this.Out5.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out5.UpDownKeyIncrement = 0.02F;
            this.Out5.Value = 0F;
            this.Out5.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Out4
            // 
            this.Out4.BackColor = System.Drawing.Color.Transparent;
            this.Out4.BarLeft = 14;
            this.Out4.LeftRightKeyIncrement = 0.04F;
            this.Out4.Linked = false;
            this.Out4.LinkedShow = true;
            this.Out4.Location = new System.Drawing.Point(191, 39);
            this.Out4.MaxValue = 25F;
            this.Out4.MinValue = 0F;
            this.Out4.MouseWheelIncrement = 0.04F;
            this.Out4.MuteLeft = 7;
            this.Out4.MuteSize = new System.Drawing.Size(30, 14);
            this.Out4.MuteValue = 0;
            this.Out4.Name = "Out4";
            this.Out4.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out4.NormalHoverImage")));
            this.Out4.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out4.NormalImage")));
            this.Out4.OffsetY = 0;
            this.Out4.Places = 2;
            this.Out4.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out4.SelectedImage")));
            this.Out4.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out4.SelectHoverImage")));
            this.Out4.Size = new System.Drawing.Size(44, 198);
            this.Out4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out4.SmallChange = 2F;
            this.Out4.SmallTickFrequency = 2;
            this.Out4.TabIndex = 6;
            this.Out4.TabStop = false;
            this.Out4.Text = "CH 5";
            this.Out4.TextEnable = true;
            this.Out4.TickFrequency = 5;
            this.Out4.TickLargeStep = 1;
            this.Out4.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out4.TrackBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(8)))), ((int)(((byte)(37)))));
            this.Out4.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out4.UpDownKeyIncrement = 0.02F;
            this.Out4.Value = 0F;
            this.Out4.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Out3
            // 
            this.Out3.BackColor = System.Drawing.Color.Transparent;
            this.Out3.BarLeft = 14;
            this.Out3.LeftRightKeyIncrement = 0.04F;
            this.Out3.Linked = false;
            this.Out3.LinkedShow = true;
            this.Out3.Location = new System.Drawing.Point(145, 39);
            this.Out3.MaxValue = 25F;
            this.Out3.MinValue = 0F;
            this.Out3.MouseWheelIncrement = 0.04F;
            this.Out3.MuteLeft = 7;
            this.Out3.MuteSize = new System.Drawing.Size(30, 14);
            this.Out3.MuteValue = 0;
            this.Out3.Name = "Out3";
            this.Out3.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out3.NormalHoverImage")));
            this.Out3.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out3.NormalImage")));
            this.Out3.OffsetY = 0;
            this.Out3.Places = 2;
            this.Out3.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out3.SelectedImage")));
            this.Out3.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out3.SelectHoverImage")));
            this.Out3.Size = new System.Drawing.Size(44, 198);
            this.Out3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out3.SmallChange = 2F;
            this.Out3.SmallTickFrequency = 2;
            this.Out3.TabIndex = 5;
            this.Out3.TabStop = false;
            this.Out3.Text = "CH 4";
            this.Out3.TextEnable = true;
            this.Out3.TickFrequency = 5;
            this.Out3.TickLargeStep = 1;
            this.Out3.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out3.TrackBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(8)))), ((int)(((byte)(37)))));
            this.Out3.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out3.UpDownKeyIncrement = 0.02F;
            this.Out3.Value = 0F;
            this.Out3.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Out2
            // 
            this.Out2.BackColor = System.Drawing.Color.Transparent;
            this.Out2.BarLeft = 14;
            this.Out2.LeftRightKeyIncrement = 0.04F;
            this.Out2.Linked = false;
            this.Out2.LinkedShow = true;
            this.Out2.Location = new System.Drawing.Point(99, 39);
            this.Out2.MaxValue = 25F;
            this.Out2.MinValue = 0F;
            this.Out2.MouseWheelIncrement = 0.04F;
            this.Out2.MuteLeft = 7;
            this.Out2.MuteSize = new System.Drawing.Size(30, 14);
            this.Out2.MuteValue = 0;
            this.Out2.Name = "Out2";
            this.Out2.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out2.NormalHoverImage")));
            this.Out2.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out2.NormalImage")));
            this.Out2.OffsetY = 0;
            this.Out2.Places = 2;
            this.Out2.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out2.SelectedImage")));
            this.Out2.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out2.SelectHoverImage")));
            this.Out2.Size = new System.Drawing.Size(44, 198);
            this.Out2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out2.SmallChange = 2F;
            this.Out2.SmallTickFrequency = 2;
            this.Out2.TabIndex = 4;
            this.Out2.TabStop = false;
            this.Out2.Text = "CH 3";
            this.Out2.TextEnable = true;
            this.Out2.TickFrequency = 5;
            this.Out2.TickLargeStep = 1;
            this.Out2.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out2.TrackBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(8)))), ((int)(((byte)(37)))));
            this.Out2.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out2.UpDownKeyIncrement = 0.02F;
            this.Out2.Value = 0F;
            this.Out2.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Out1
            // 
            this.Out1.BackColor = System.Drawing.Color.Transparent;
            this.Out1.BarLeft = 14;
            this.Out1.LeftRightKeyIncrement = 0.04F;
            this.Out1.Linked = false;
            this.Out1.LinkedShow = true;
            this.Out1.Location = new System.Drawing.Point(53, 39);
            this.Out1.MaxValue = 25F;
            this.Out1.MinValue = 0F;
            this.Out1.MouseWheelIncrement = 0.04F;
            this.Out1.MuteLeft = 7;
            this.Out1.MuteSize = new System.Drawing.Size(30, 14);
            this.Out1.MuteValue = 0;
            this.Out1.Name = "Out1";
            this.Out1.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out1.NormalHoverImage")));
            this.Out1.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out1.NormalImage")));
            this.Out1.OffsetY = 0;
            this.Out1.Places = 2;
            this.Out1.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out1.SelectedImage")));
            this.Out1.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out1.SelectHoverImage")));
            this.Out1.Size = new System.Drawing.Size(44, 198);
            this.Out1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out1.SmallChange = 2F;
            this.Out1.SmallTickFrequency = 2;
            this.Out1.TabIndex = 3;
            this.Out1.TabStop = false;
            this.Out1.Text = "CH 2";
            this.Out1.TextEnable = true;
            this.Out1.TickFrequency = 5;
            this.Out1.TickLargeStep = 1;
            this.Out1.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out1.TrackBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(8)))), ((int)(((byte)(37)))));
            this.Out1.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out1.UpDownKeyIncrement = 0.02F;
            this.Out1.Value = 0F;
            this.Out1.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Out0
            // 
            this.Out0.Activity = true;
            this.Out0.BackColor = System.Drawing.Color.Transparent;
            this.Out0.BarLeft = 14;
            this.Out0.LeftRightKeyIncrement = 0.04F;
            this.Out0.Linked = false;
            this.Out0.LinkedShow = true;
            this.Out0.Location = new System.Drawing.Point(7, 39);
            this.Out0.MaxValue = 25F;
            this.Out0.MinValue = 0F;
            this.Out0.MouseWheelIncrement = 0.04F;
            this.Out0.MuteLeft = 7;
            this.Out0.MuteSize = new System.Drawing.Size(30, 14);
            this.Out0.MuteValue = 0;
            this.Out0.Name = "Out0";
            this.Out0.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out0.NormalHoverImage")));
            this.Out0.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out0.NormalImage")));
            this.Out0.OffsetY = 0;
            this.Out0.Places = 2;
            this.Out0.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out0.SelectedImage")));
            this.Out0.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out0.SelectHoverImage")));
            this.Out0.Size = new System.Drawing.Size(44, 198);
            this.Out0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out0.SmallChange = 2F;
            this.Out0.SmallTickFrequency = 2;
            this.Out0.TabIndex = 2;
            this.Out0.TabStop = false;
            this.Out0.Text = "CH 1";
            this.Out0.TextEnable = true;
            this.Out0.TickFrequency = 5;
            this.Out0.TickLargeStep = 1;
            this.Out0.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out0.TrackBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(8)))), ((int)(((byte)(37)))));
            this.Out0.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out0.UpDownKeyIncrement = 0.02F;
            this.Out0.Value = 0F;
            this.Out0.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Frm005
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ClientSize = new System.Drawing.Size(386, 238);
            this.Controls.Add(this.pnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm005";
            this.Text = "Frm005";
            ((System.ComponentModel.ISupportInitialize)(this.tm_Send)).EndInit();
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_inch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out0)).EndInit();
            this.ResumeLayout(false);
        }

        private string _chnValue;
        /// <summary>
        /// Only stores and returns _chnValue; it is separate from _chn, which tracks the active
        /// bar.
        /// </summary>
        public string Chn { set { _chnValue = value; } get { return _chnValue; } }

        /// <summary>
        /// The unit is the text after the underscore in the button name, so btn_inch gives "inch",
        /// which the conversion calls pass on as "in". Only the matching button is shown as
        /// selected, and RefreshForm then converts every bar.
        /// </summary>
        private void unit_Click(object sender, EventArgs e)
        {
            SelectButton btn = sender as SelectButton;
            string[] ss = btn.Name.Split('_');
            unit = ss[1];
            switch (ss[1])
            {
                case "ms":
                    this.btn_cm.Selected = false;
                    this.btn_inch.Selected = false;
                    this.btn_ms.Selected = true;
                    break;
                case "cm":
                    this.btn_cm.Selected = true;
                    this.btn_inch.Selected = false;
                    this.btn_ms.Selected = false;
                    break;
                case "inch":
                    this.btn_cm.Selected = false;
                    this.btn_inch.Selected = true;
                    this.btn_ms.Selected = false;
                    break;
            }
            RefreshForm();
        }

        /// <summary>
        /// Passes the whole form to AppCommon.SetText.
        /// </summary>
        public void SetLanguage()
        {
            AppCommon.SetText(this);
        }
    }
}
