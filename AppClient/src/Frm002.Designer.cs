using AppControl;

namespace AppClient
{
    partial class Frm002
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm002));
            AppControl.HlpItem hlpItem1 = new AppControl.HlpItem();
            AppControl.HlpItem hlpItem2 = new AppControl.HlpItem();
            this.pnl_Level = new AppControl.MyPanel();
            this.Eq = new AppControl.EqualizerList();
            this.myPanel1 = new AppControl.MyPanel();
            this.pnl_Eqc = new AppControl.MyPanel();
            this.eqc_30 = new EqControl();
            this.eqc_29 = new EqControl();
            this.eqc_28 = new EqControl();
            this.eqc_27 = new EqControl();
            this.eqc_26 = new EqControl();
            this.eqc_25 = new EqControl();
            this.eqc_24 = new EqControl();
            this.eqc_23 = new EqControl();
            this.eqc_22 = new EqControl();
            this.eqc_21 = new EqControl();
            this.eqc_20 = new EqControl();
            this.eqc_19 = new EqControl();
            this.eqc_18 = new EqControl();
            this.eqc_17 = new EqControl();
            this.eqc_16 = new EqControl();
            this.eqc_15 = new EqControl();
            this.eqc_14 = new EqControl();
            this.eqc_13 = new EqControl();
            this.eqc_12 = new EqControl();
            this.eqc_11 = new EqControl();
            this.eqc_10 = new EqControl();
            this.eqc_9 = new EqControl();
            this.eqc_8 = new EqControl();
            this.eqc_7 = new EqControl();
            this.eqc_6 = new EqControl();
            this.eqc_5 = new EqControl();
            this.eqc_4 = new EqControl();
            this.eqc_3 = new EqControl();
            this.eqc_2 = new EqControl();
            this.eqc_1 = new EqControl();
            this.eqc_0 = new EqControl();
            this.myPanel2 = new AppControl.MyPanel();
            this.btn_Qvalue = new SelectButton();
            this.btn_dB = new SelectButton();
            this.btn_Freq = new SelectButton();
            this.btn_Reset = new AppControl.MyImageButton();
            this.btn_Bypass = new SelectButton();
            this.tmHlp = new AppControl.MyTimer();
            this.tm_Send = new AppControl.MyTimer();
            this.tm_Vu = new AppControl.MyTimer();
            EqControl[] eqcList = new EqControl[] {
                this.eqc_0, this.eqc_1, this.eqc_2, this.eqc_3, this.eqc_4, this.eqc_5, this.eqc_6, this.eqc_7,
                this.eqc_8, this.eqc_9, this.eqc_10, this.eqc_11, this.eqc_12, this.eqc_13, this.eqc_14, this.eqc_15,
                this.eqc_16, this.eqc_17, this.eqc_18, this.eqc_19, this.eqc_20, this.eqc_21, this.eqc_22, this.eqc_23,
                this.eqc_24, this.eqc_25, this.eqc_26, this.eqc_27, this.eqc_28, this.eqc_29, this.eqc_30 };
            ((System.ComponentModel.ISupportInitialize)(this.Eq)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.pnl_Eqc.SuspendLayout();
            for (int i = eqcList.Length - 1; i >= 0; i--)
            {
                ((System.ComponentModel.ISupportInitialize)(eqcList[i])).BeginInit();
            }
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Qvalue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Freq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Reset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Bypass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmHlp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Send)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Vu)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Level
            // 
            this.pnl_Level.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_Level.BackgroundImage")));
            this.pnl_Level.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl_Level.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl_Level.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_Level.Location = new System.Drawing.Point(881, 6);
            this.pnl_Level.MouseWheelScroll = true;
            this.pnl_Level.Name = "pnl_Level";
            this.pnl_Level.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_Level.Size = new System.Drawing.Size(83, 141);
            this.pnl_Level.TabIndex = 9;
            // 
            // Eq
            // 
            this.Eq.ActiveItemColor = System.Drawing.Color.Yellow;
            this.Eq.AllByPass = false;
            this.Eq.AllVisible = true;
            this.Eq.BackColor = System.Drawing.Color.Transparent;
            this.Eq.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Eq.BackgroundImage")));
            this.Eq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Eq.BrightLineColor = System.Drawing.Color.Silver;
            this.Eq.BtnTextFont = new System.Drawing.Font("微软雅黑", 8F);
            this.Eq.ChnFont = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold);
            this.Eq.ChnFontColor = System.Drawing.Color.White;
            this.Eq.ColorList = ((System.Collections.Generic.Dictionary<int, System.Drawing.Color>)(resources.GetObject("Eq.ColorList")));
            this.Eq.CurrEqIndex = 0;
            this.Eq.DarkLineColor = System.Drawing.Color.Silver;
            this.Eq.DecCount = 12;
            for (int i = 0; i < 31; i++)
            {
                this.Eq.EqItems.Add(CreateEqItem(resources, i));
            }
            this.Eq.EqItemSize = new System.Drawing.Size(8, 8);
            this.Eq.EqType = AppControl.EqualizerList.OprateType.Peq;
            this.Eq.FcPlaces = ((byte)(0));
            this.Eq.Font = new System.Drawing.Font("宋体", 8.5F);
            this.Eq.FontColor = System.Drawing.SystemColors.ControlText;
            this.Eq.FormStyle = AppControl.EqualizerList.EqStyle.Normal;
            hlpItem1.BackColor = System.Drawing.Color.FromArgb(82, 128, 118);
            hlpItem1.Bypass = ((byte)(0));
            hlpItem1.Fc = ((ushort)(0));
            hlpItem1.HlpIndex = 0;
            hlpItem1.HorL = "H";
            hlpItem1.IsSelect = false;
            hlpItem1.MouseState = AppControl.ControlState.Normal;
            hlpItem1.Name = "0_H";
            hlpItem1.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("hlpItem1.Rectangle")));
            hlpItem1.Slope = ((byte)(0));
            hlpItem1.Tag = null;
            hlpItem1.Text = "H";
            hlpItem1.Type = ((byte)(0));
            hlpItem1.Visible = true;
            hlpItem2.BackColor = System.Drawing.Color.FromArgb(82, 128, 118);
            hlpItem2.Bypass = ((byte)(0));
            hlpItem2.Fc = ((ushort)(0));
            hlpItem2.HlpIndex = 0;
            hlpItem2.HorL = "L";
            hlpItem2.IsSelect = false;
            hlpItem2.MouseState = AppControl.ControlState.Normal;
            hlpItem2.Name = "0_L";
            hlpItem2.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("hlpItem2.Rectangle")));
            hlpItem2.Slope = ((byte)(0));
            hlpItem2.Tag = null;
            hlpItem2.Text = "L";
            hlpItem2.Type = ((byte)(0));
            hlpItem2.Visible = true;
            this.Eq.HlpItems.Add(hlpItem1);
            this.Eq.HlpItems.Add(hlpItem2);
            this.Eq.HlpItemSize = new System.Drawing.Size(10, 10);
            this.Eq.IsDrawText = false;
            this.Eq.ItemColor = System.Drawing.Color.FromArgb(82, 128, 118);
            this.Eq.ItemDiffColor = false;
            this.Eq.Location = new System.Drawing.Point(5, 2);
            this.Eq.MainCurveColor = System.Drawing.Color.FromArgb(0, 100, 0);
            this.Eq.MaxGain = 15;
            this.Eq.MaxTickGain = 18;
            this.Eq.MinGain = -15;
            this.Eq.MinTickGain = -18;
            this.Eq.Name = "Eq";
            this.Eq.PeqBtnColorList = ((System.Collections.Generic.List<System.Drawing.Color>)(resources.GetObject("Eq.PeqBtnColorList")));
            this.Eq.PStyte = AppControl.EqualizerList.PointStyle.Circle;
            this.Eq.SelectedHlpIndex = 0;
            this.Eq.SelectType = AppControl.EqualizerList.Select.None;
            this.Eq.ShowLockMenu = false;
            this.Eq.ShowPhase = false;
            this.Eq.Size = new System.Drawing.Size(872, 150);
            this.Eq.SteptGain = 3;
            this.Eq.TabIndex = 8;
            this.Eq.TableBottom = 20F;
            this.Eq.TableLeft = 35F;
            this.Eq.TableRight = 10F;
            this.Eq.TableTop = 8F;
            this.Eq.TabStop = false;
            this.Eq.TextFont = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Eq.TickColor = System.Drawing.Color.FromArgb(199, 210, 216);
            this.Eq.TickStept = 2;
            this.Eq.PeqMoved += new System.EventHandler(this.Eq_PeqMoved);
            this.Eq.HlpMoved += new System.EventHandler(this.Eq_HlpMoved);
            this.Eq.EqPressed += new System.EventHandler(this.Eq_EqPressed);
            this.Eq.HLpPressed += new System.EventHandler(this.Eq_HLpPressed);
            this.Eq.HlpMouseUp += new System.EventHandler(this.Eq_HlpMouseUp);
            this.Eq.EqMouseUp += new System.EventHandler(this.Eq_EqMouseUp);
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel1.BorderWith = 0F;
            this.myPanel1.Controls.Add(this.pnl_Eqc);
            this.myPanel1.Controls.Add(this.myPanel2);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPanel1.Location = new System.Drawing.Point(0, 178);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(1107, 188);
            this.myPanel1.TabIndex = 7;
            // 
            // pnl_Eqc
            // 
            this.pnl_Eqc.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Eqc.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl_Eqc.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_Eqc.BorderWith = 0F;
            for (int i = eqcList.Length - 1; i >= 0; i--)
            {
                this.pnl_Eqc.Controls.Add(eqcList[i]);
            }
            this.pnl_Eqc.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Eqc.Location = new System.Drawing.Point(30, 0);
            this.pnl_Eqc.MouseWheelScroll = true;
            this.pnl_Eqc.Name = "pnl_Eqc";
            this.pnl_Eqc.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_Eqc.Size = new System.Drawing.Size(1027, 187);
            this.pnl_Eqc.TabIndex = 8;
            // 
            // eqc_0 .. eqc_30
            // 
            for (int i = eqcList.Length - 1; i >= 0; i--)
            {
                InitEqControl(eqcList[i], i);
            }
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel2.BorderWith = 0F;
            this.myPanel2.Controls.Add(this.btn_Qvalue);
            this.myPanel2.Controls.Add(this.btn_dB);
            this.myPanel2.Controls.Add(this.btn_Freq);
            this.myPanel2.Controls.Add(this.btn_Reset);
            this.myPanel2.Controls.Add(this.btn_Bypass);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.myPanel2.Location = new System.Drawing.Point(1057, 0);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel2.Size = new System.Drawing.Size(49, 187);
            this.myPanel2.TabIndex = 0;
            // 
            // btn_Qvalue
            // 
            this.btn_Qvalue.BackColor = System.Drawing.Color.Transparent;
            this.btn_Qvalue.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Qvalue.DisEnableImage = null;
            this.btn_Qvalue.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.btn_Qvalue.FontColor = System.Drawing.Color.White;
            this.btn_Qvalue.IsEnabled = true;
            this.btn_Qvalue.Location = new System.Drawing.Point(1, 128);
            this.btn_Qvalue.Name = "btn_Qvalue";
            this.btn_Qvalue.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Qvalue.NormalHoverImage")));
            this.btn_Qvalue.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Qvalue.NormalImage")));
            this.btn_Qvalue.OffsetX = 0;
            this.btn_Qvalue.OffsetY = -2;
            this.btn_Qvalue.Selected = false;
            this.btn_Qvalue.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Qvalue.SelectedImage")));
            this.btn_Qvalue.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Qvalue.SelectHoverImage")));
            this.btn_Qvalue.Size = new System.Drawing.Size(33, 18);
            this.btn_Qvalue.TabIndex = 35;
            this.btn_Qvalue.TabStop = false;
            this.btn_Qvalue.Text = "Q";
            this.btn_Qvalue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Qvalue.ToolTipText = null;
            this.btn_Qvalue.Click += new System.EventHandler(this.btn_Q_Click);
            // 
            // btn_dB
            // 
            this.btn_dB.BackColor = System.Drawing.Color.Transparent;
            this.btn_dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_dB.DisEnableImage = null;
            this.btn_dB.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.btn_dB.FontColor = System.Drawing.Color.White;
            this.btn_dB.IsEnabled = true;
            this.btn_dB.Location = new System.Drawing.Point(1, 106);
            this.btn_dB.Name = "btn_dB";
            this.btn_dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_dB.NormalHoverImage")));
            this.btn_dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_dB.NormalImage")));
            this.btn_dB.OffsetX = 0;
            this.btn_dB.OffsetY = -2;
            this.btn_dB.Selected = true;
            this.btn_dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_dB.SelectedImage")));
            this.btn_dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_dB.SelectHoverImage")));
            this.btn_dB.Size = new System.Drawing.Size(33, 18);
            this.btn_dB.TabIndex = 34;
            this.btn_dB.TabStop = false;
            this.btn_dB.Text = "dB";
            this.btn_dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_dB.ToolTipText = null;
            this.btn_dB.Click += new System.EventHandler(this.btn_dB_Click);
            // 
            // btn_Freq
            // 
            this.btn_Freq.BackColor = System.Drawing.Color.Transparent;
            this.btn_Freq.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Freq.DisEnableImage = null;
            this.btn_Freq.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.btn_Freq.FontColor = System.Drawing.Color.White;
            this.btn_Freq.IsEnabled = true;
            this.btn_Freq.Location = new System.Drawing.Point(1, 84);
            this.btn_Freq.Name = "btn_Freq";
            this.btn_Freq.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Freq.NormalHoverImage")));
            this.btn_Freq.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Freq.NormalImage")));
            this.btn_Freq.OffsetX = 0;
            this.btn_Freq.OffsetY = -2;
            this.btn_Freq.Selected = false;
            this.btn_Freq.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Freq.SelectedImage")));
            this.btn_Freq.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Freq.SelectHoverImage")));
            this.btn_Freq.Size = new System.Drawing.Size(33, 18);
            this.btn_Freq.TabIndex = 33;
            this.btn_Freq.TabStop = false;
            this.btn_Freq.Text = "FREQ";
            this.btn_Freq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Freq.ToolTipText = null;
            this.btn_Freq.Click += new System.EventHandler(this.btn_Fre_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.BackColor = System.Drawing.Color.Transparent;
            this.btn_Reset.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Reset.DisEnableImage = null;
            this.btn_Reset.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_Reset.DownImage")));
            this.btn_Reset.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Reset.HoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Reset.HoverImage")));
            this.btn_Reset.IsEnabled = true;
            this.btn_Reset.Location = new System.Drawing.Point(7, 50);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Reset.NormalImage")));
            this.btn_Reset.Size = new System.Drawing.Size(15, 14);
            this.btn_Reset.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_Reset.TabIndex = 31;
            this.btn_Reset.TabStop = false;
            this.btn_Reset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Reset.ToolTipText = null;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // btn_Bypass
            // 
            this.btn_Bypass.BackColor = System.Drawing.Color.Transparent;
            this.btn_Bypass.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Bypass.DisEnableImage = null;
            this.btn_Bypass.Font = new System.Drawing.Font("Arial Narrow", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Bypass.FontColor = System.Drawing.Color.White;
            this.btn_Bypass.IsEnabled = true;
            this.btn_Bypass.Location = new System.Drawing.Point(7, 22);
            this.btn_Bypass.Name = "btn_Bypass";
            this.btn_Bypass.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Bypass.NormalHoverImage")));
            this.btn_Bypass.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Bypass.NormalImage")));
            this.btn_Bypass.OffsetX = 0;
            this.btn_Bypass.OffsetY = 0;
            this.btn_Bypass.Selected = false;
            this.btn_Bypass.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Bypass.SelectedImage")));
            this.btn_Bypass.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Bypass.SelectHoverImage")));
            this.btn_Bypass.Size = new System.Drawing.Size(15, 14);
            this.btn_Bypass.TabIndex = 29;
            this.btn_Bypass.TabStop = false;
            this.btn_Bypass.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Bypass.ToolTipText = null;
            this.btn_Bypass.Click += new System.EventHandler(this.btn_Bypass_Click);
            // 
            // tmHlp
            // 
            this.tmHlp.Channel = null;
            this.tmHlp.EqIndex = 0;
            this.tmHlp.HlpfType = null;
            this.tmHlp.Interval = 150D;
            this.tmHlp.SynchronizingObject = this;
            this.tmHlp.Tag = null;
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
            // tm_Vu
            // 
            this.tm_Vu.Channel = null;
            this.tm_Vu.EqIndex = 0;
            this.tm_Vu.HlpfType = "0";
            this.tm_Vu.Interval = 75D;
            this.tm_Vu.SynchronizingObject = this;
            this.tm_Vu.Tag = null;
            // 
            // Frm002
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ClientSize = new System.Drawing.Size(1107, 366);
            this.Controls.Add(this.pnl_Level);
            this.Controls.Add(this.Eq);
            this.Controls.Add(this.myPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm002";
            this.Text = "Frm002";
            ((System.ComponentModel.ISupportInitialize)(this.Eq)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.pnl_Eqc.ResumeLayout(false);
            for (int i = eqcList.Length - 1; i >= 0; i--)
            {
                ((System.ComponentModel.ISupportInitialize)(eqcList[i])).EndInit();
            }
            this.myPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Qvalue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Freq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Reset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Bypass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmHlp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Send)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Vu)).EndInit();
            this.ResumeLayout(false);
        }

        private static AppControl.EqItem CreateEqItem(System.ComponentModel.ComponentResourceManager resources, int index)
        {
            AppControl.EqItem item = new AppControl.EqItem();
            item.BackColor = System.Drawing.Color.FromArgb(82, 128, 118);
            item.Bypass = ((byte)(0));
            item.EqIndex = index;
            item.Fc = 0u;
            item.Gain = 0F;
            item.HoverImage = null;
            item.IsSelect = false;
            item.MouseState = AppControl.ControlState.Normal;
            item.Name = index.ToString();
            item.NorImage = null;
            item.Q = 0F;
            item.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
            item.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem" + (index + 1) + ".Rectangle")));
            item.SelectedHoverImage = null;
            item.SelectedImage = null;
            item.Tag = null;
            item.Text = (index + 1).ToString();
            item.Type = ((byte)(0));
            return item;
        }

        private static void InitEqControl(EqControl eqc, int index)
        {
            eqc.Activity = index == 0;
            eqc.BackColor = System.Drawing.Color.Transparent;
            eqc.Bypass = 0;
            eqc.DefaultValue = 0F;
            eqc.Fc = 22000u;
            eqc.Gain = 0F;
            eqc.IndexText = "";
            eqc.LeftRightKeyIncrement = 0.02F;
            eqc.Location = new System.Drawing.Point(5 + 33 * index, 3);
            eqc.MaxValue = 15F;
            eqc.MinValue = -15F;
            eqc.MouseWheelIncrement = 0.2F;
            eqc.Name = "eqc_" + index;
            eqc.Peq = true;
            eqc.Q = 0.27F;
            eqc.Size = new System.Drawing.Size(33, 160);
            eqc.TabIndex = index;
            eqc.TabStop = false;
            eqc.TextFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            eqc.TrackBarColor = System.Drawing.Color.FromArgb(154, 8, 37);
            eqc.UpDownKeyIncrement = 0.1F;
            eqc.ValueForeColor = System.Drawing.Color.White;
            eqc.ValueType = EqControl.ChangeType.Gain;
        }

        private AppControl.MyPanel myPanel1;
        private AppControl.MyPanel pnl_Eqc;
        private EqControl eqc_30;
        private EqControl eqc_29;
        private EqControl eqc_28;
        private EqControl eqc_27;
        private EqControl eqc_26;
        private EqControl eqc_25;
        private EqControl eqc_24;
        private EqControl eqc_23;
        private EqControl eqc_22;
        private EqControl eqc_21;
        private EqControl eqc_20;
        private EqControl eqc_19;
        private EqControl eqc_18;
        private EqControl eqc_17;
        private EqControl eqc_16;
        private EqControl eqc_15;
        private EqControl eqc_14;
        private EqControl eqc_13;
        private EqControl eqc_12;
        private EqControl eqc_11;
        private EqControl eqc_10;
        private EqControl eqc_9;
        private EqControl eqc_8;
        private EqControl eqc_7;
        private EqControl eqc_6;
        private EqControl eqc_5;
        private EqControl eqc_4;
        private EqControl eqc_3;
        private EqControl eqc_2;
        private EqControl eqc_1;
        private EqControl eqc_0;
        private AppControl.MyPanel myPanel2;
        private SelectButton btn_Bypass;
        private AppControl.MyImageButton btn_Reset;
        private SelectButton btn_Freq;
        private SelectButton btn_Qvalue;
        private SelectButton btn_dB;
        private AppControl.MyTimer tmHlp;
        private AppControl.MyTimer tm_Send;
        private AppControl.EqualizerList Eq;
        private AppControl.MyPanel pnl_Level;
        private AppControl.MyTimer tm_Vu;
    }
}
