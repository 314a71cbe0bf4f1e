using AppControl;
using System;
using System.Windows.Forms;
namespace AppClient
{
    public partial class Frm003 : BaseForm, IForm, ILangForm
    {
        private MyPanel myPanel1;
        private MyTimer tmHlp;
        private MyPanel pnl_Type;
        private SelectButton btn_Bessel;
        private SelectButton btn_ButterWorth;
        private SelectButton btn_Linkwitz;
        private MyPanel pnl_H;
        private MyPanel pnl_L;
        private SelectButton btnL_48dB;
        private SelectButton btnL_42dB;
        private SelectButton btnL_36dB;
        private SelectButton btnL_30dB;
        private SelectButton btnL_24dB;
        private SelectButton btnL_18dB;
        private SelectButton btnL_12dB;
        private SelectButton btnL_06dB;
        private SelectButton btnH_48dB;
        private SelectButton btnH_42dB;
        private SelectButton btnH_36dB;
        private SelectButton btnH_30dB;
        private SelectButton btnH_24dB;
        private SelectButton btnH_18dB;
        private SelectButton btnH_12dB;
        private SelectButton btnH_06dB;
        private MyPanel pnl_w;
        private SelectButton P_9;
        private SelectButton P_8;
        private SelectButton P_7;
        private SelectButton P_6;
        private SelectButton P_5;
        private SelectButton P_4;
        private SelectButton P_3;
        private SelectButton P_2;
        private MyPanel pnl_R;
        private MyImageButton btn_Del;
        private SelectButton r_9;
        private SelectButton r_8;
        private SelectButton r_7;
        private SelectButton r_6;
        private SelectButton r_5;
        private SelectButton r_4;
        private SelectButton r_3;
        private SelectButton r_2;
        private HlpControl hlp_H;
        private HlpControl hlp_L;
        private SelectButton btn_L_Bp;
        private SelectButton btn_H_Bp;

        private System.ComponentModel.IContainer components = null;

        #region 界面设计
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm003));
            this.myPanel1 = new AppControl.MyPanel();
            this.pnl_R = new AppControl.MyPanel();
            this.btn_Del = new AppControl.MyImageButton();
            this.r_9 = new SelectButton();
            this.r_8 = new SelectButton();
            this.r_7 = new SelectButton();
            this.r_6 = new SelectButton();
            this.r_5 = new SelectButton();
            this.r_4 = new SelectButton();
            this.r_3 = new SelectButton();
            this.r_2 = new SelectButton();
            this.pnl_w = new AppControl.MyPanel();
            this.P_9 = new SelectButton();
            this.P_8 = new SelectButton();
            this.P_7 = new SelectButton();
            this.P_6 = new SelectButton();
            this.P_5 = new SelectButton();
            this.P_4 = new SelectButton();
            this.P_3 = new SelectButton();
            this.P_2 = new SelectButton();
            this.pnl_L = new AppControl.MyPanel();
            this.btn_L_Bp = new SelectButton();
            this.hlp_L = new HlpControl();
            this.btnL_48dB = new SelectButton();
            this.btnL_42dB = new SelectButton();
            this.btnL_36dB = new SelectButton();
            this.btnL_30dB = new SelectButton();
            this.btnL_24dB = new SelectButton();
            this.btnL_18dB = new SelectButton();
            this.btnL_12dB = new SelectButton();
            this.btnL_06dB = new SelectButton();
            this.pnl_H = new AppControl.MyPanel();
            this.btn_H_Bp = new SelectButton();
            this.hlp_H = new HlpControl();
            this.btnH_48dB = new SelectButton();
            this.btnH_42dB = new SelectButton();
            this.btnH_36dB = new SelectButton();
            this.btnH_30dB = new SelectButton();
            this.btnH_24dB = new SelectButton();
            this.btnH_18dB = new SelectButton();
            this.btnH_12dB = new SelectButton();
            this.btnH_06dB = new SelectButton();
            this.pnl_Type = new AppControl.MyPanel();
            this.btn_Bessel = new SelectButton();
            this.btn_ButterWorth = new SelectButton();
            this.btn_Linkwitz = new SelectButton();
            this.tmHlp = new AppControl.MyTimer();
            this.myPanel1.SuspendLayout();
            this.pnl_R.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Del)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_2)).BeginInit();
            this.pnl_w.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.P_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_2)).BeginInit();
            this.pnl_L.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_L_Bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlp_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_48dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_42dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_36dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_30dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_24dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_18dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_12dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_06dB)).BeginInit();
            this.pnl_H.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_H_Bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlp_H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_48dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_42dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_36dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_30dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_24dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_18dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_12dB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_06dB)).BeginInit();
            this.pnl_Type.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Bessel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ButterWorth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Linkwitz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmHlp)).BeginInit();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel1.BorderWith = 0F;
            this.myPanel1.Controls.Add(this.pnl_R);
            this.myPanel1.Controls.Add(this.pnl_w);
            this.myPanel1.Controls.Add(this.pnl_L);
            this.myPanel1.Controls.Add(this.pnl_H);
            this.myPanel1.Controls.Add(this.pnl_Type);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(865, 80);
            this.myPanel1.TabIndex = 2;
            // 
            // pnl_R
            // 
            this.pnl_R.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl_R.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_R.BorderWith = 0F;
            this.pnl_R.Controls.Add(this.btn_Del);
            this.pnl_R.Controls.Add(this.r_9);
            this.pnl_R.Controls.Add(this.r_8);
            this.pnl_R.Controls.Add(this.r_7);
            this.pnl_R.Controls.Add(this.r_6);
            this.pnl_R.Controls.Add(this.r_5);
            this.pnl_R.Controls.Add(this.r_4);
            this.pnl_R.Controls.Add(this.r_3);
            this.pnl_R.Controls.Add(this.r_2);
            this.pnl_R.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_R.Location = new System.Drawing.Point(676, 0);
            this.pnl_R.MouseWheelScroll = true;
            this.pnl_R.Name = "pnl_R";
            this.pnl_R.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_R.Size = new System.Drawing.Size(188, 79);
            this.pnl_R.TabIndex = 7;
            // 
            // btn_Del
            // 
            this.btn_Del.BackColor = System.Drawing.Color.Transparent;
            this.btn_Del.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Del.DisEnableImage = null;
            this.btn_Del.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_Del.DownImage")));
            this.btn_Del.FontColor = System.Drawing.SystemColors.ControlText;
            this.btn_Del.HoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Del.HoverImage")));
            this.btn_Del.IsEnabled = true;
            this.btn_Del.Location = new System.Drawing.Point(162, 8);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Del.NormalImage")));
            this.btn_Del.Size = new System.Drawing.Size(10, 10);
            this.btn_Del.TabIndex = 59;
            this.btn_Del.TabStop = false;
            this.btn_Del.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Del.ToolTipText = null;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // r_9
            // 
            this.r_9.BackColor = System.Drawing.Color.Transparent;
            this.r_9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.r_9.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("r_9.DisEnableImage")));
            this.r_9.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.r_9.FontColor = System.Drawing.Color.White;
            this.r_9.IsEnabled = true;
            this.r_9.Location = new System.Drawing.Point(138, 52);
            this.r_9.Name = "r_9";
            this.r_9.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("r_9.NormalHoverImage")));
            this.r_9.NormalImage = ((System.Drawing.Image)(resources.GetObject("r_9.NormalImage")));
            this.r_9.OffsetX = 0;
            this.r_9.OffsetY = 0;
            this.r_9.Selected = false;
            this.r_9.SelectedImage = ((System.Drawing.Image)(resources.GetObject("r_9.SelectedImage")));
            this.r_9.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("r_9.SelectHoverImage")));
            this.r_9.Size = new System.Drawing.Size(41, 22);
            this.r_9.TabIndex = 58;
            this.r_9.TabStop = false;
            this.r_9.Text = "POS8";
            this.r_9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.r_9.ToolTipText = null;
            // 
            // r_8
            // 
            this.r_8.BackColor = System.Drawing.Color.Transparent;
            this.r_8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.r_8.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("r_8.DisEnableImage")));
            this.r_8.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.r_8.FontColor = System.Drawing.Color.White;
            this.r_8.IsEnabled = true;
            this.r_8.Location = new System.Drawing.Point(94, 52);
            this.r_8.Name = "r_8";
            this.r_8.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("r_8.NormalHoverImage")));
            this.r_8.NormalImage = ((System.Drawing.Image)(resources.GetObject("r_8.NormalImage")));
            this.r_8.OffsetX = 0;
            this.r_8.OffsetY = 0;
            this.r_8.Selected = false;
            this.r_8.SelectedImage = ((System.Drawing.Image)(resources.GetObject("r_8.SelectedImage")));
            this.r_8.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("r_8.SelectHoverImage")));
            this.r_8.Size = new System.Drawing.Size(41, 22);
            this.r_8.TabIndex = 57;
            this.r_8.TabStop = false;
            this.r_8.Text = "POS7";
            this.r_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.r_8.ToolTipText = null;
            // 
            // r_7
            // 
            this.r_7.BackColor = System.Drawing.Color.Transparent;
            this.r_7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.r_7.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("r_7.DisEnableImage")));
            this.r_7.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.r_7.FontColor = System.Drawing.Color.White;
            this.r_7.IsEnabled = true;
            this.r_7.Location = new System.Drawing.Point(50, 52);
            this.r_7.Name = "r_7";
            this.r_7.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("r_7.NormalHoverImage")));
            this.r_7.NormalImage = ((System.Drawing.Image)(resources.GetObject("r_7.NormalImage")));
            this.r_7.OffsetX = 0;
            this.r_7.OffsetY = 0;
            this.r_7.Selected = false;
            this.r_7.SelectedImage = ((System.Drawing.Image)(resources.GetObject("r_7.SelectedImage")));
            this.r_7.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("r_7.SelectHoverImage")));
            this.r_7.Size = new System.Drawing.Size(41, 22);
            this.r_7.TabIndex = 56;
            this.r_7.TabStop = false;
            this.r_7.Text = "POS6";
            this.r_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.r_7.ToolTipText = null;
            // 
            // r_6
            // 
            this.r_6.BackColor = System.Drawing.Color.Transparent;
            this.r_6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.r_6.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("r_6.DisEnableImage")));
            this.r_6.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.r_6.FontColor = System.Drawing.Color.White;
            this.r_6.IsEnabled = true;
            this.r_6.Location = new System.Drawing.Point(6, 52);
            this.r_6.Name = "r_6";
            this.r_6.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("r_6.NormalHoverImage")));
            this.r_6.NormalImage = ((System.Drawing.Image)(resources.GetObject("r_6.NormalImage")));
            this.r_6.OffsetX = 0;
            this.r_6.OffsetY = 0;
            this.r_6.Selected = false;
            this.r_6.SelectedImage = ((System.Drawing.Image)(resources.GetObject("r_6.SelectedImage")));
            this.r_6.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("r_6.SelectHoverImage")));
            this.r_6.Size = new System.Drawing.Size(41, 22);
            this.r_6.TabIndex = 55;
            this.r_6.TabStop = false;
            this.r_6.Text = "POS5";
            this.r_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.r_6.ToolTipText = null;
            // 
            // r_5
            // 
            this.r_5.BackColor = System.Drawing.Color.Transparent;
            this.r_5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.r_5.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("r_5.DisEnableImage")));
            this.r_5.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.r_5.FontColor = System.Drawing.Color.White;
            this.r_5.IsEnabled = true;
            this.r_5.Location = new System.Drawing.Point(138, 25);
            this.r_5.Name = "r_5";
            this.r_5.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("r_5.NormalHoverImage")));
            this.r_5.NormalImage = ((System.Drawing.Image)(resources.GetObject("r_5.NormalImage")));
            this.r_5.OffsetX = 0;
            this.r_5.OffsetY = 0;
            this.r_5.Selected = false;
            this.r_5.SelectedImage = ((System.Drawing.Image)(resources.GetObject("r_5.SelectedImage")));
            this.r_5.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("r_5.SelectHoverImage")));
            this.r_5.Size = new System.Drawing.Size(41, 22);
            this.r_5.TabIndex = 54;
            this.r_5.TabStop = false;
            this.r_5.Text = "POS4";
            this.r_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.r_5.ToolTipText = null;
            // 
            // r_4
            // 
            this.r_4.BackColor = System.Drawing.Color.Transparent;
            this.r_4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.r_4.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("r_4.DisEnableImage")));
            this.r_4.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.r_4.FontColor = System.Drawing.Color.White;
            this.r_4.IsEnabled = true;
            this.r_4.Location = new System.Drawing.Point(94, 25);
            this.r_4.Name = "r_4";
            this.r_4.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("r_4.NormalHoverImage")));
            this.r_4.NormalImage = ((System.Drawing.Image)(resources.GetObject("r_4.NormalImage")));
            this.r_4.OffsetX = 0;
            this.r_4.OffsetY = 0;
            this.r_4.Selected = false;
            this.r_4.SelectedImage = ((System.Drawing.Image)(resources.GetObject("r_4.SelectedImage")));
            this.r_4.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("r_4.SelectHoverImage")));
            this.r_4.Size = new System.Drawing.Size(41, 22);
            this.r_4.TabIndex = 53;
            this.r_4.TabStop = false;
            this.r_4.Text = "POS3";
            this.r_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.r_4.ToolTipText = null;
            // 
            // r_3
            // 
            this.r_3.BackColor = System.Drawing.Color.Transparent;
            this.r_3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.r_3.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("r_3.DisEnableImage")));
            this.r_3.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.r_3.FontColor = System.Drawing.Color.White;
            this.r_3.IsEnabled = true;
            this.r_3.Location = new System.Drawing.Point(50, 25);
            this.r_3.Name = "r_3";
            this.r_3.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("r_3.NormalHoverImage")));
            this.r_3.NormalImage = ((System.Drawing.Image)(resources.GetObject("r_3.NormalImage")));
            this.r_3.OffsetX = 0;
            this.r_3.OffsetY = 0;
            this.r_3.Selected = false;
            this.r_3.SelectedImage = ((System.Drawing.Image)(resources.GetObject("r_3.SelectedImage")));
            this.r_3.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("r_3.SelectHoverImage")));
            this.r_3.Size = new System.Drawing.Size(41, 22);
            this.r_3.TabIndex = 52;
            this.r_3.TabStop = false;
            this.r_3.Text = "POS2";
            this.r_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.r_3.ToolTipText = null;
            // 
            // r_2
            // 
            this.r_2.BackColor = System.Drawing.Color.Transparent;
            this.r_2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.r_2.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("r_2.DisEnableImage")));
            this.r_2.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.r_2.FontColor = System.Drawing.Color.White;
            this.r_2.IsEnabled = true;
            this.r_2.Location = new System.Drawing.Point(6, 25);
            this.r_2.Name = "r_2";
            this.r_2.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("r_2.NormalHoverImage")));
            this.r_2.NormalImage = ((System.Drawing.Image)(resources.GetObject("r_2.NormalImage")));
            this.r_2.OffsetX = 0;
            this.r_2.OffsetY = 0;
            this.r_2.Selected = true;
            this.r_2.SelectedImage = ((System.Drawing.Image)(resources.GetObject("r_2.SelectedImage")));
            this.r_2.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("r_2.SelectHoverImage")));
            this.r_2.Size = new System.Drawing.Size(41, 22);
            this.r_2.TabIndex = 51;
            this.r_2.TabStop = false;
            this.r_2.Text = "POS1";
            this.r_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.r_2.ToolTipText = null;
            // 
            // pnl_w
            // 
            this.pnl_w.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl_w.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_w.BorderWith = 0F;
            this.pnl_w.Controls.Add(this.P_9);
            this.pnl_w.Controls.Add(this.P_8);
            this.pnl_w.Controls.Add(this.P_7);
            this.pnl_w.Controls.Add(this.P_6);
            this.pnl_w.Controls.Add(this.P_5);
            this.pnl_w.Controls.Add(this.P_4);
            this.pnl_w.Controls.Add(this.P_3);
            this.pnl_w.Controls.Add(this.P_2);
            this.pnl_w.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_w.Location = new System.Drawing.Point(494, 0);
            this.pnl_w.MouseWheelScroll = true;
            this.pnl_w.Name = "pnl_w";
            this.pnl_w.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_w.Size = new System.Drawing.Size(182, 79);
            this.pnl_w.TabIndex = 6;
            // 
            // P_9
            // 
            this.P_9.BackColor = System.Drawing.Color.Transparent;
            this.P_9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_9.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_9.DisEnableImage")));
            this.P_9.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.P_9.FontColor = System.Drawing.Color.White;
            this.P_9.IsEnabled = true;
            this.P_9.Location = new System.Drawing.Point(136, 52);
            this.P_9.Name = "P_9";
            this.P_9.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_9.NormalHoverImage")));
            this.P_9.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_9.NormalImage")));
            this.P_9.OffsetX = 0;
            this.P_9.OffsetY = 1;
            this.P_9.Selected = false;
            this.P_9.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_9.SelectedImage")));
            this.P_9.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_9.SelectHoverImage")));
            this.P_9.Size = new System.Drawing.Size(41, 22);
            this.P_9.TabIndex = 58;
            this.P_9.TabStop = false;
            this.P_9.Text = "POS8";
            this.P_9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_9.ToolTipText = null;
            // 
            // P_8
            // 
            this.P_8.BackColor = System.Drawing.Color.Transparent;
            this.P_8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_8.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_8.DisEnableImage")));
            this.P_8.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.P_8.FontColor = System.Drawing.Color.White;
            this.P_8.IsEnabled = true;
            this.P_8.Location = new System.Drawing.Point(92, 52);
            this.P_8.Name = "P_8";
            this.P_8.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_8.NormalHoverImage")));
            this.P_8.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_8.NormalImage")));
            this.P_8.OffsetX = 0;
            this.P_8.OffsetY = 1;
            this.P_8.Selected = false;
            this.P_8.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_8.SelectedImage")));
            this.P_8.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_8.SelectHoverImage")));
            this.P_8.Size = new System.Drawing.Size(41, 22);
            this.P_8.TabIndex = 57;
            this.P_8.TabStop = false;
            this.P_8.Text = "POS7";
            this.P_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_8.ToolTipText = null;
            // 
            // P_7
            // 
            this.P_7.BackColor = System.Drawing.Color.Transparent;
            this.P_7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_7.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_7.DisEnableImage")));
            this.P_7.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.P_7.FontColor = System.Drawing.Color.White;
            this.P_7.IsEnabled = true;
            this.P_7.Location = new System.Drawing.Point(48, 52);
            this.P_7.Name = "P_7";
            this.P_7.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_7.NormalHoverImage")));
            this.P_7.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_7.NormalImage")));
            this.P_7.OffsetX = 0;
            this.P_7.OffsetY = 1;
            this.P_7.Selected = false;
            this.P_7.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_7.SelectedImage")));
            this.P_7.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_7.SelectHoverImage")));
            this.P_7.Size = new System.Drawing.Size(41, 22);
            this.P_7.TabIndex = 56;
            this.P_7.TabStop = false;
            this.P_7.Text = "POS6";
            this.P_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_7.ToolTipText = null;
            // 
            // P_6
            // 
            this.P_6.BackColor = System.Drawing.Color.Transparent;
            this.P_6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_6.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_6.DisEnableImage")));
            this.P_6.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.P_6.FontColor = System.Drawing.Color.White;
            this.P_6.IsEnabled = true;
            this.P_6.Location = new System.Drawing.Point(4, 52);
            this.P_6.Name = "P_6";
            this.P_6.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_6.NormalHoverImage")));
            this.P_6.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_6.NormalImage")));
            this.P_6.OffsetX = 0;
            this.P_6.OffsetY = 1;
            this.P_6.Selected = false;
            this.P_6.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_6.SelectedImage")));
            this.P_6.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_6.SelectHoverImage")));
            this.P_6.Size = new System.Drawing.Size(41, 22);
            this.P_6.TabIndex = 55;
            this.P_6.TabStop = false;
            this.P_6.Text = "POS5";
            this.P_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_6.ToolTipText = null;
            // 
            // P_5
            // 
            this.P_5.BackColor = System.Drawing.Color.Transparent;
            this.P_5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_5.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_5.DisEnableImage")));
            this.P_5.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.P_5.FontColor = System.Drawing.Color.White;
            this.P_5.IsEnabled = true;
            this.P_5.Location = new System.Drawing.Point(136, 25);
            this.P_5.Name = "P_5";
            this.P_5.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_5.NormalHoverImage")));
            this.P_5.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_5.NormalImage")));
            this.P_5.OffsetX = 0;
            this.P_5.OffsetY = 1;
            this.P_5.Selected = false;
            this.P_5.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_5.SelectedImage")));
            this.P_5.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_5.SelectHoverImage")));
            this.P_5.Size = new System.Drawing.Size(41, 22);
            this.P_5.TabIndex = 54;
            this.P_5.TabStop = false;
            this.P_5.Text = "POS4";
            this.P_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_5.ToolTipText = null;
            // 
            // P_4
            // 
            this.P_4.BackColor = System.Drawing.Color.Transparent;
            this.P_4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_4.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_4.DisEnableImage")));
            this.P_4.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.P_4.FontColor = System.Drawing.Color.White;
            this.P_4.IsEnabled = true;
            this.P_4.Location = new System.Drawing.Point(92, 25);
            this.P_4.Name = "P_4";
            this.P_4.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_4.NormalHoverImage")));
            this.P_4.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_4.NormalImage")));
            this.P_4.OffsetX = 0;
            this.P_4.OffsetY = 1;
            this.P_4.Selected = false;
            this.P_4.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_4.SelectedImage")));
            this.P_4.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_4.SelectHoverImage")));
            this.P_4.Size = new System.Drawing.Size(41, 22);
            this.P_4.TabIndex = 53;
            this.P_4.TabStop = false;
            this.P_4.Text = "POS3";
            this.P_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_4.ToolTipText = null;
            // 
            // P_3
            // 
            this.P_3.BackColor = System.Drawing.Color.Transparent;
            this.P_3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_3.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_3.DisEnableImage")));
            this.P_3.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.P_3.FontColor = System.Drawing.Color.White;
            this.P_3.IsEnabled = true;
            this.P_3.Location = new System.Drawing.Point(48, 25);
            this.P_3.Name = "P_3";
            this.P_3.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_3.NormalHoverImage")));
            this.P_3.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_3.NormalImage")));
            this.P_3.OffsetX = 0;
            this.P_3.OffsetY = 1;
            this.P_3.Selected = false;
            this.P_3.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_3.SelectedImage")));
            this.P_3.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_3.SelectHoverImage")));
            this.P_3.Size = new System.Drawing.Size(41, 22);
            this.P_3.TabIndex = 52;
            this.P_3.TabStop = false;
            this.P_3.Text = "POS2";
            this.P_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_3.ToolTipText = null;
            // 
            // P_2
            // 
            this.P_2.BackColor = System.Drawing.Color.Transparent;
            this.P_2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.P_2.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("P_2.DisEnableImage")));
            this.P_2.Font = new System.Drawing.Font("微软雅黑", 7.5F);
            this.P_2.FontColor = System.Drawing.Color.White;
            this.P_2.IsEnabled = true;
            this.P_2.Location = new System.Drawing.Point(4, 25);
            this.P_2.Name = "P_2";
            this.P_2.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("P_2.NormalHoverImage")));
            this.P_2.NormalImage = ((System.Drawing.Image)(resources.GetObject("P_2.NormalImage")));
            this.P_2.OffsetX = 0;
            this.P_2.OffsetY = 1;
            this.P_2.Selected = true;
            this.P_2.SelectedImage = ((System.Drawing.Image)(resources.GetObject("P_2.SelectedImage")));
            this.P_2.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("P_2.SelectHoverImage")));
            this.P_2.Size = new System.Drawing.Size(41, 22);
            this.P_2.TabIndex = 51;
            this.P_2.TabStop = false;
            this.P_2.Text = "POS1";
            this.P_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.P_2.ToolTipText = null;
            // 
            // pnl_L
            // 
            this.pnl_L.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl_L.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_L.BorderWith = 0F;
            this.pnl_L.Controls.Add(this.btn_L_Bp);
            this.pnl_L.Controls.Add(this.hlp_L);
            this.pnl_L.Controls.Add(this.btnL_48dB);
            this.pnl_L.Controls.Add(this.btnL_42dB);
            this.pnl_L.Controls.Add(this.btnL_36dB);
            this.pnl_L.Controls.Add(this.btnL_30dB);
            this.pnl_L.Controls.Add(this.btnL_24dB);
            this.pnl_L.Controls.Add(this.btnL_18dB);
            this.pnl_L.Controls.Add(this.btnL_12dB);
            this.pnl_L.Controls.Add(this.btnL_06dB);
            this.pnl_L.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_L.Location = new System.Drawing.Point(287, 0);
            this.pnl_L.MouseWheelScroll = true;
            this.pnl_L.Name = "pnl_L";
            this.pnl_L.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_L.Size = new System.Drawing.Size(207, 79);
            this.pnl_L.TabIndex = 5;
            // 
            // btn_L_Bp
            // 
            this.btn_L_Bp.BackColor = System.Drawing.Color.Transparent;
            this.btn_L_Bp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_L_Bp.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btn_L_Bp.DisEnableImage")));
            this.btn_L_Bp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_L_Bp.FontColor = System.Drawing.Color.White;
            this.btn_L_Bp.IsEnabled = true;
            this.btn_L_Bp.Location = new System.Drawing.Point(9, 12);
            this.btn_L_Bp.Name = "btn_L_Bp";
            this.btn_L_Bp.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_L_Bp.NormalHoverImage")));
            this.btn_L_Bp.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_L_Bp.NormalImage")));
            this.btn_L_Bp.OffsetX = 0;
            this.btn_L_Bp.OffsetY = 0;
            this.btn_L_Bp.Selected = false;
            this.btn_L_Bp.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_L_Bp.SelectedImage")));
            this.btn_L_Bp.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_L_Bp.SelectHoverImage")));
            this.btn_L_Bp.Size = new System.Drawing.Size(30, 22);
            this.btn_L_Bp.TabIndex = 64;
            this.btn_L_Bp.TabStop = false;
            this.btn_L_Bp.Text = "LP";
            this.btn_L_Bp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_L_Bp.ToolTipText = null;
            this.btn_L_Bp.Click += new System.EventHandler(this.btn_L_Bp_Click);
            // 
            // hlp_L
            // 
            this.hlp_L.Activity = true;
            this.hlp_L.HlpText = "LP";
            this.hlp_L.Location = new System.Drawing.Point(49, 18);
            this.hlp_L.Name = "hlp_L";
            this.hlp_L.Size = new System.Drawing.Size(150, 21);
            this.hlp_L.TabIndex = 60;
            this.hlp_L.TabStop = false;
            this.hlp_L.TrackBarColor = System.Drawing.Color.FromArgb(154, 8, 37);
            this.hlp_L.Value = 20000U;
            this.hlp_L.ValueChanged += new System.EventHandler(this.hlp_L_ValueChanged);
            this.hlp_L.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hlp_L_MouseDown);
            // 
            // btnL_48dB
            // 
            this.btnL_48dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_48dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_48dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_48dB.DisEnableImage")));
            this.btnL_48dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_48dB.FontColor = System.Drawing.Color.White;
            this.btnL_48dB.IsEnabled = true;
            this.btnL_48dB.Location = new System.Drawing.Point(180, 52);
            this.btnL_48dB.Name = "btnL_48dB";
            this.btnL_48dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_48dB.NormalHoverImage")));
            this.btnL_48dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_48dB.NormalImage")));
            this.btnL_48dB.OffsetX = 0;
            this.btnL_48dB.OffsetY = 0;
            this.btnL_48dB.Selected = false;
            this.btnL_48dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_48dB.SelectedImage")));
            this.btnL_48dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_48dB.SelectHoverImage")));
            this.btnL_48dB.Size = new System.Drawing.Size(22, 22);
            this.btnL_48dB.TabIndex = 58;
            this.btnL_48dB.TabStop = false;
            this.btnL_48dB.Text = "48";
            this.btnL_48dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_48dB.ToolTipText = null;
            // 
            // btnL_42dB
            // 
            this.btnL_42dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_42dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_42dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_42dB.DisEnableImage")));
            this.btnL_42dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_42dB.FontColor = System.Drawing.Color.White;
            this.btnL_42dB.IsEnabled = false;
            this.btnL_42dB.Location = new System.Drawing.Point(155, 52);
            this.btnL_42dB.Name = "btnL_42dB";
            this.btnL_42dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_42dB.NormalHoverImage")));
            this.btnL_42dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_42dB.NormalImage")));
            this.btnL_42dB.OffsetX = 0;
            this.btnL_42dB.OffsetY = 0;
            this.btnL_42dB.Selected = false;
            this.btnL_42dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_42dB.SelectedImage")));
            this.btnL_42dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_42dB.SelectHoverImage")));
            this.btnL_42dB.Size = new System.Drawing.Size(22, 22);
            this.btnL_42dB.TabIndex = 57;
            this.btnL_42dB.TabStop = false;
            this.btnL_42dB.Text = "42";
            this.btnL_42dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_42dB.ToolTipText = null;
            // 
            // btnL_36dB
            // 
            this.btnL_36dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_36dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_36dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_36dB.DisEnableImage")));
            this.btnL_36dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_36dB.FontColor = System.Drawing.Color.White;
            this.btnL_36dB.IsEnabled = true;
            this.btnL_36dB.Location = new System.Drawing.Point(130, 52);
            this.btnL_36dB.Name = "btnL_36dB";
            this.btnL_36dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_36dB.NormalHoverImage")));
            this.btnL_36dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_36dB.NormalImage")));
            this.btnL_36dB.OffsetX = 0;
            this.btnL_36dB.OffsetY = 0;
            this.btnL_36dB.Selected = false;
            this.btnL_36dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_36dB.SelectedImage")));
            this.btnL_36dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_36dB.SelectHoverImage")));
            this.btnL_36dB.Size = new System.Drawing.Size(22, 22);
            this.btnL_36dB.TabIndex = 56;
            this.btnL_36dB.TabStop = false;
            this.btnL_36dB.Text = "36";
            this.btnL_36dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_36dB.ToolTipText = null;
            // 
            // btnL_30dB
            // 
            this.btnL_30dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_30dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_30dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_30dB.DisEnableImage")));
            this.btnL_30dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_30dB.FontColor = System.Drawing.Color.White;
            this.btnL_30dB.IsEnabled = false;
            this.btnL_30dB.Location = new System.Drawing.Point(105, 52);
            this.btnL_30dB.Name = "btnL_30dB";
            this.btnL_30dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_30dB.NormalHoverImage")));
            this.btnL_30dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_30dB.NormalImage")));
            this.btnL_30dB.OffsetX = 0;
            this.btnL_30dB.OffsetY = 0;
            this.btnL_30dB.Selected = false;
            this.btnL_30dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_30dB.SelectedImage")));
            this.btnL_30dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_30dB.SelectHoverImage")));
            this.btnL_30dB.Size = new System.Drawing.Size(22, 22);
            this.btnL_30dB.TabIndex = 55;
            this.btnL_30dB.TabStop = false;
            this.btnL_30dB.Text = "30";
            this.btnL_30dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_30dB.ToolTipText = null;
            // 
            // btnL_24dB
            // 
            this.btnL_24dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_24dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_24dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_24dB.DisEnableImage")));
            this.btnL_24dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_24dB.FontColor = System.Drawing.Color.White;
            this.btnL_24dB.IsEnabled = true;
            this.btnL_24dB.Location = new System.Drawing.Point(80, 52);
            this.btnL_24dB.Name = "btnL_24dB";
            this.btnL_24dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_24dB.NormalHoverImage")));
            this.btnL_24dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_24dB.NormalImage")));
            this.btnL_24dB.OffsetX = 0;
            this.btnL_24dB.OffsetY = 0;
            this.btnL_24dB.Selected = false;
            this.btnL_24dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_24dB.SelectedImage")));
            this.btnL_24dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_24dB.SelectHoverImage")));
            this.btnL_24dB.Size = new System.Drawing.Size(22, 22);
            this.btnL_24dB.TabIndex = 54;
            this.btnL_24dB.TabStop = false;
            this.btnL_24dB.Text = "24";
            this.btnL_24dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_24dB.ToolTipText = null;
            // 
            // btnL_18dB
            // 
            this.btnL_18dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_18dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_18dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_18dB.DisEnableImage")));
            this.btnL_18dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_18dB.FontColor = System.Drawing.Color.White;
            this.btnL_18dB.IsEnabled = true;
            this.btnL_18dB.Location = new System.Drawing.Point(55, 52);
            this.btnL_18dB.Name = "btnL_18dB";
            this.btnL_18dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_18dB.NormalHoverImage")));
            this.btnL_18dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_18dB.NormalImage")));
            this.btnL_18dB.OffsetX = 0;
            this.btnL_18dB.OffsetY = 0;
            this.btnL_18dB.Selected = false;
            this.btnL_18dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_18dB.SelectedImage")));
            this.btnL_18dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_18dB.SelectHoverImage")));
            this.btnL_18dB.Size = new System.Drawing.Size(22, 22);
            this.btnL_18dB.TabIndex = 53;
            this.btnL_18dB.TabStop = false;
            this.btnL_18dB.Text = "18";
            this.btnL_18dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_18dB.ToolTipText = null;
            // 
            // btnL_12dB
            // 
            this.btnL_12dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_12dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_12dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_12dB.DisEnableImage")));
            this.btnL_12dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_12dB.FontColor = System.Drawing.Color.White;
            this.btnL_12dB.IsEnabled = true;
            this.btnL_12dB.Location = new System.Drawing.Point(30, 52);
            this.btnL_12dB.Name = "btnL_12dB";
            this.btnL_12dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_12dB.NormalHoverImage")));
            this.btnL_12dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_12dB.NormalImage")));
            this.btnL_12dB.OffsetX = 0;
            this.btnL_12dB.OffsetY = 0;
            this.btnL_12dB.Selected = false;
            this.btnL_12dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_12dB.SelectedImage")));
            this.btnL_12dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_12dB.SelectHoverImage")));
            this.btnL_12dB.Size = new System.Drawing.Size(22, 22);
            this.btnL_12dB.TabIndex = 52;
            this.btnL_12dB.TabStop = false;
            this.btnL_12dB.Text = "12";
            this.btnL_12dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_12dB.ToolTipText = null;
            // 
            // btnL_06dB
            // 
            this.btnL_06dB.BackColor = System.Drawing.Color.Transparent;
            this.btnL_06dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL_06dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnL_06dB.DisEnableImage")));
            this.btnL_06dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL_06dB.FontColor = System.Drawing.Color.White;
            this.btnL_06dB.IsEnabled = true;
            this.btnL_06dB.Location = new System.Drawing.Point(5, 52);
            this.btnL_06dB.Name = "btnL_06dB";
            this.btnL_06dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_06dB.NormalHoverImage")));
            this.btnL_06dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnL_06dB.NormalImage")));
            this.btnL_06dB.OffsetX = 0;
            this.btnL_06dB.OffsetY = 0;
            this.btnL_06dB.Selected = true;
            this.btnL_06dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnL_06dB.SelectedImage")));
            this.btnL_06dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnL_06dB.SelectHoverImage")));
            this.btnL_06dB.Size = new System.Drawing.Size(22, 22);
            this.btnL_06dB.TabIndex = 51;
            this.btnL_06dB.TabStop = false;
            this.btnL_06dB.Text = "6";
            this.btnL_06dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL_06dB.ToolTipText = null;
            // 
            // pnl_H
            // 
            this.pnl_H.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl_H.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_H.BorderWith = 0F;
            this.pnl_H.Controls.Add(this.btn_H_Bp);
            this.pnl_H.Controls.Add(this.hlp_H);
            this.pnl_H.Controls.Add(this.btnH_48dB);
            this.pnl_H.Controls.Add(this.btnH_42dB);
            this.pnl_H.Controls.Add(this.btnH_36dB);
            this.pnl_H.Controls.Add(this.btnH_30dB);
            this.pnl_H.Controls.Add(this.btnH_24dB);
            this.pnl_H.Controls.Add(this.btnH_18dB);
            this.pnl_H.Controls.Add(this.btnH_12dB);
            this.pnl_H.Controls.Add(this.btnH_06dB);
            this.pnl_H.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_H.Location = new System.Drawing.Point(80, 0);
            this.pnl_H.MouseWheelScroll = true;
            this.pnl_H.Name = "pnl_H";
            this.pnl_H.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_H.Size = new System.Drawing.Size(207, 79);
            this.pnl_H.TabIndex = 4;
            // 
            // btn_H_Bp
            // 
            this.btn_H_Bp.BackColor = System.Drawing.Color.Transparent;
            this.btn_H_Bp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_H_Bp.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btn_H_Bp.DisEnableImage")));
            this.btn_H_Bp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_H_Bp.FontColor = System.Drawing.Color.White;
            this.btn_H_Bp.IsEnabled = true;
            this.btn_H_Bp.Location = new System.Drawing.Point(8, 12);
            this.btn_H_Bp.Name = "btn_H_Bp";
            this.btn_H_Bp.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_H_Bp.NormalHoverImage")));
            this.btn_H_Bp.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_H_Bp.NormalImage")));
            this.btn_H_Bp.OffsetX = 0;
            this.btn_H_Bp.OffsetY = 0;
            this.btn_H_Bp.Selected = false;
            this.btn_H_Bp.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_H_Bp.SelectedImage")));
            this.btn_H_Bp.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_H_Bp.SelectHoverImage")));
            this.btn_H_Bp.Size = new System.Drawing.Size(30, 22);
            this.btn_H_Bp.TabIndex = 63;
            this.btn_H_Bp.TabStop = false;
            this.btn_H_Bp.Text = "HP";
            this.btn_H_Bp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_H_Bp.ToolTipText = null;
            this.btn_H_Bp.Click += new System.EventHandler(this.btn_H_Bp_Click);
            // 
            // hlp_H
            // 
            this.hlp_H.Activity = true;
            this.hlp_H.HlpText = "HP";
            this.hlp_H.Location = new System.Drawing.Point(47, 18);
            this.hlp_H.Name = "hlp_H";
            this.hlp_H.Size = new System.Drawing.Size(150, 21);
            this.hlp_H.TabIndex = 59;
            this.hlp_H.TabStop = false;
            this.hlp_H.TrackBarColor = System.Drawing.Color.FromArgb(154, 8, 37);
            this.hlp_H.Value = 20000U;
            this.hlp_H.ValueChanged += new System.EventHandler(this.hlp_H_ValueChanged);
            this.hlp_H.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hlp_H_MouseDown);
            // 
            // btnH_48dB
            // 
            this.btnH_48dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_48dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_48dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_48dB.DisEnableImage")));
            this.btnH_48dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_48dB.FontColor = System.Drawing.Color.White;
            this.btnH_48dB.IsEnabled = true;
            this.btnH_48dB.Location = new System.Drawing.Point(177, 52);
            this.btnH_48dB.Name = "btnH_48dB";
            this.btnH_48dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_48dB.NormalHoverImage")));
            this.btnH_48dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_48dB.NormalImage")));
            this.btnH_48dB.OffsetX = 0;
            this.btnH_48dB.OffsetY = 0;
            this.btnH_48dB.Selected = false;
            this.btnH_48dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_48dB.SelectedImage")));
            this.btnH_48dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_48dB.SelectHoverImage")));
            this.btnH_48dB.Size = new System.Drawing.Size(22, 22);
            this.btnH_48dB.TabIndex = 58;
            this.btnH_48dB.TabStop = false;
            this.btnH_48dB.Text = "48";
            this.btnH_48dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_48dB.ToolTipText = null;
            // 
            // btnH_42dB
            // 
            this.btnH_42dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_42dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_42dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_42dB.DisEnableImage")));
            this.btnH_42dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_42dB.FontColor = System.Drawing.Color.White;
            this.btnH_42dB.IsEnabled = false;
            this.btnH_42dB.Location = new System.Drawing.Point(152, 52);
            this.btnH_42dB.Name = "btnH_42dB";
            this.btnH_42dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_42dB.NormalHoverImage")));
            this.btnH_42dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_42dB.NormalImage")));
            this.btnH_42dB.OffsetX = 0;
            this.btnH_42dB.OffsetY = 0;
            this.btnH_42dB.Selected = false;
            this.btnH_42dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_42dB.SelectedImage")));
            this.btnH_42dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_42dB.SelectHoverImage")));
            this.btnH_42dB.Size = new System.Drawing.Size(22, 22);
            this.btnH_42dB.TabIndex = 57;
            this.btnH_42dB.TabStop = false;
            this.btnH_42dB.Text = "42";
            this.btnH_42dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_42dB.ToolTipText = null;
            // 
            // btnH_36dB
            // 
            this.btnH_36dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_36dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_36dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_36dB.DisEnableImage")));
            this.btnH_36dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_36dB.FontColor = System.Drawing.Color.White;
            this.btnH_36dB.IsEnabled = true;
            this.btnH_36dB.Location = new System.Drawing.Point(127, 52);
            this.btnH_36dB.Name = "btnH_36dB";
            this.btnH_36dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_36dB.NormalHoverImage")));
            this.btnH_36dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_36dB.NormalImage")));
            this.btnH_36dB.OffsetX = 0;
            this.btnH_36dB.OffsetY = 0;
            this.btnH_36dB.Selected = false;
            this.btnH_36dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_36dB.SelectedImage")));
            this.btnH_36dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_36dB.SelectHoverImage")));
            this.btnH_36dB.Size = new System.Drawing.Size(22, 22);
            this.btnH_36dB.TabIndex = 56;
            this.btnH_36dB.TabStop = false;
            this.btnH_36dB.Text = "36";
            this.btnH_36dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_36dB.ToolTipText = null;
            // 
            // btnH_30dB
            // 
            this.btnH_30dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_30dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_30dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_30dB.DisEnableImage")));
            this.btnH_30dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_30dB.FontColor = System.Drawing.Color.White;
            this.btnH_30dB.IsEnabled = false;
            this.btnH_30dB.Location = new System.Drawing.Point(102, 52);
            this.btnH_30dB.Name = "btnH_30dB";
            this.btnH_30dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_30dB.NormalHoverImage")));
            this.btnH_30dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_30dB.NormalImage")));
            this.btnH_30dB.OffsetX = 0;
            this.btnH_30dB.OffsetY = 0;
            this.btnH_30dB.Selected = false;
            this.btnH_30dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_30dB.SelectedImage")));
            this.btnH_30dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_30dB.SelectHoverImage")));
            this.btnH_30dB.Size = new System.Drawing.Size(22, 22);
            this.btnH_30dB.TabIndex = 55;
            this.btnH_30dB.TabStop = false;
            this.btnH_30dB.Text = "30";
            this.btnH_30dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_30dB.ToolTipText = null;
            // 
            // btnH_24dB
            // 
            this.btnH_24dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_24dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_24dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_24dB.DisEnableImage")));
            this.btnH_24dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_24dB.FontColor = System.Drawing.Color.White;
            this.btnH_24dB.IsEnabled = true;
            this.btnH_24dB.Location = new System.Drawing.Point(77, 52);
            this.btnH_24dB.Name = "btnH_24dB";
            this.btnH_24dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_24dB.NormalHoverImage")));
            this.btnH_24dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_24dB.NormalImage")));
            this.btnH_24dB.OffsetX = 0;
            this.btnH_24dB.OffsetY = 0;
            this.btnH_24dB.Selected = false;
            this.btnH_24dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_24dB.SelectedImage")));
            this.btnH_24dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_24dB.SelectHoverImage")));
            this.btnH_24dB.Size = new System.Drawing.Size(22, 22);
            this.btnH_24dB.TabIndex = 54;
            this.btnH_24dB.TabStop = false;
            this.btnH_24dB.Text = "24";
            this.btnH_24dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_24dB.ToolTipText = null;
            // 
            // btnH_18dB
            // 
            this.btnH_18dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_18dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_18dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_18dB.DisEnableImage")));
            this.btnH_18dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_18dB.FontColor = System.Drawing.Color.White;
            this.btnH_18dB.IsEnabled = true;
            this.btnH_18dB.Location = new System.Drawing.Point(52, 52);
            this.btnH_18dB.Name = "btnH_18dB";
            this.btnH_18dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_18dB.NormalHoverImage")));
            this.btnH_18dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_18dB.NormalImage")));
            this.btnH_18dB.OffsetX = 0;
            this.btnH_18dB.OffsetY = 0;
            this.btnH_18dB.Selected = false;
            this.btnH_18dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_18dB.SelectedImage")));
            this.btnH_18dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_18dB.SelectHoverImage")));
            this.btnH_18dB.Size = new System.Drawing.Size(22, 22);
            this.btnH_18dB.TabIndex = 53;
            this.btnH_18dB.TabStop = false;
            this.btnH_18dB.Text = "18";
            this.btnH_18dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_18dB.ToolTipText = null;
            // 
            // btnH_12dB
            // 
            this.btnH_12dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_12dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_12dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_12dB.DisEnableImage")));
            this.btnH_12dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_12dB.FontColor = System.Drawing.Color.White;
            this.btnH_12dB.IsEnabled = true;
            this.btnH_12dB.Location = new System.Drawing.Point(27, 52);
            this.btnH_12dB.Name = "btnH_12dB";
            this.btnH_12dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_12dB.NormalHoverImage")));
            this.btnH_12dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_12dB.NormalImage")));
            this.btnH_12dB.OffsetX = 0;
            this.btnH_12dB.OffsetY = 0;
            this.btnH_12dB.Selected = false;
            this.btnH_12dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_12dB.SelectedImage")));
            this.btnH_12dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_12dB.SelectHoverImage")));
            this.btnH_12dB.Size = new System.Drawing.Size(22, 22);
            this.btnH_12dB.TabIndex = 52;
            this.btnH_12dB.TabStop = false;
            this.btnH_12dB.Text = "12";
            this.btnH_12dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_12dB.ToolTipText = null;
            // 
            // btnH_06dB
            // 
            this.btnH_06dB.BackColor = System.Drawing.Color.Transparent;
            this.btnH_06dB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH_06dB.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btnH_06dB.DisEnableImage")));
            this.btnH_06dB.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH_06dB.FontColor = System.Drawing.Color.White;
            this.btnH_06dB.IsEnabled = true;
            this.btnH_06dB.Location = new System.Drawing.Point(2, 52);
            this.btnH_06dB.Name = "btnH_06dB";
            this.btnH_06dB.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_06dB.NormalHoverImage")));
            this.btnH_06dB.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnH_06dB.NormalImage")));
            this.btnH_06dB.OffsetX = 0;
            this.btnH_06dB.OffsetY = 0;
            this.btnH_06dB.Selected = true;
            this.btnH_06dB.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btnH_06dB.SelectedImage")));
            this.btnH_06dB.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btnH_06dB.SelectHoverImage")));
            this.btnH_06dB.Size = new System.Drawing.Size(22, 22);
            this.btnH_06dB.TabIndex = 51;
            this.btnH_06dB.TabStop = false;
            this.btnH_06dB.Text = "6";
            this.btnH_06dB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH_06dB.ToolTipText = null;
            // 
            // pnl_Type
            // 
            this.pnl_Type.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl_Type.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_Type.BorderWith = 0F;
            this.pnl_Type.Controls.Add(this.btn_Bessel);
            this.pnl_Type.Controls.Add(this.btn_ButterWorth);
            this.pnl_Type.Controls.Add(this.btn_Linkwitz);
            this.pnl_Type.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Type.Location = new System.Drawing.Point(0, 0);
            this.pnl_Type.MouseWheelScroll = true;
            this.pnl_Type.Name = "pnl_Type";
            this.pnl_Type.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_Type.Size = new System.Drawing.Size(80, 79);
            this.pnl_Type.TabIndex = 3;
            // 
            // btn_Bessel
            // 
            this.btn_Bessel.BackColor = System.Drawing.Color.Transparent;
            this.btn_Bessel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Bessel.DisEnableImage = null;
            this.btn_Bessel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Bessel.FontColor = System.Drawing.Color.White;
            this.btn_Bessel.IsEnabled = true;
            this.btn_Bessel.Location = new System.Drawing.Point(3, 40);
            this.btn_Bessel.Name = "btn_Bessel";
            this.btn_Bessel.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Bessel.NormalHoverImage")));
            this.btn_Bessel.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Bessel.NormalImage")));
            this.btn_Bessel.OffsetX = 0;
            this.btn_Bessel.OffsetY = 0;
            this.btn_Bessel.Selected = false;
            this.btn_Bessel.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Bessel.SelectedImage")));
            this.btn_Bessel.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Bessel.SelectHoverImage")));
            this.btn_Bessel.Size = new System.Drawing.Size(14, 14);
            this.btn_Bessel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_Bessel.TabIndex = 44;
            this.btn_Bessel.TabStop = false;
            this.btn_Bessel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Bessel.ToolTipText = null;
            // 
            // btn_ButterWorth
            // 
            this.btn_ButterWorth.BackColor = System.Drawing.Color.Transparent;
            this.btn_ButterWorth.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_ButterWorth.DisEnableImage = null;
            this.btn_ButterWorth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ButterWorth.FontColor = System.Drawing.Color.White;
            this.btn_ButterWorth.IsEnabled = true;
            this.btn_ButterWorth.Location = new System.Drawing.Point(3, 57);
            this.btn_ButterWorth.Name = "btn_ButterWorth";
            this.btn_ButterWorth.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_ButterWorth.NormalHoverImage")));
            this.btn_ButterWorth.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_ButterWorth.NormalImage")));
            this.btn_ButterWorth.OffsetX = 0;
            this.btn_ButterWorth.OffsetY = 0;
            this.btn_ButterWorth.Selected = false;
            this.btn_ButterWorth.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_ButterWorth.SelectedImage")));
            this.btn_ButterWorth.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_ButterWorth.SelectHoverImage")));
            this.btn_ButterWorth.Size = new System.Drawing.Size(14, 14);
            this.btn_ButterWorth.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_ButterWorth.TabIndex = 43;
            this.btn_ButterWorth.TabStop = false;
            this.btn_ButterWorth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_ButterWorth.ToolTipText = null;
            // 
            // btn_Linkwitz
            // 
            this.btn_Linkwitz.BackColor = System.Drawing.Color.Transparent;
            this.btn_Linkwitz.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Linkwitz.DisEnableImage = null;
            this.btn_Linkwitz.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Linkwitz.FontColor = System.Drawing.Color.White;
            this.btn_Linkwitz.IsEnabled = true;
            this.btn_Linkwitz.Location = new System.Drawing.Point(3, 23);
            this.btn_Linkwitz.Name = "btn_Linkwitz";
            this.btn_Linkwitz.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Linkwitz.NormalHoverImage")));
            this.btn_Linkwitz.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Linkwitz.NormalImage")));
            this.btn_Linkwitz.OffsetX = 0;
            this.btn_Linkwitz.OffsetY = 0;
            this.btn_Linkwitz.Selected = true;
            this.btn_Linkwitz.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Linkwitz.SelectedImage")));
            this.btn_Linkwitz.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Linkwitz.SelectHoverImage")));
            this.btn_Linkwitz.Size = new System.Drawing.Size(14, 14);
            this.btn_Linkwitz.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_Linkwitz.TabIndex = 42;
            this.btn_Linkwitz.TabStop = false;
            this.btn_Linkwitz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Linkwitz.ToolTipText = null;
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
            // Frm003
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ClientSize = new System.Drawing.Size(865, 80);
            this.Controls.Add(this.myPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm003";
            this.Text = "Frm003";
            this.myPanel1.ResumeLayout(false);
            this.pnl_R.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Del)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.r_2)).EndInit();
            this.pnl_w.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.P_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_2)).EndInit();
            this.pnl_L.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_L_Bp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlp_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_48dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_42dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_36dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_30dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_24dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_18dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_12dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnL_06dB)).EndInit();
            this.pnl_H.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_H_Bp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlp_H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_48dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_42dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_36dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_30dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_24dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_18dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_12dB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnH_06dB)).EndInit();
            this.pnl_Type.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Bessel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ButterWorth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Linkwitz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmHlp)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
