namespace AppClient
{
    partial class HlpControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HlpControl));
            this.tBar = new AppControl.MyNewTrackBar();
            this.upText = new AppClient.UpDownText();
            this.btn_Text = new AppClient.SelectButton();
            ((System.ComponentModel.ISupportInitialize)(this.upText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Text)).BeginInit();
            this.SuspendLayout();
            // 
            // tBar
            // 
            this.tBar.Activity = false;
            this.tBar.ActivityImage = ((System.Drawing.Image)(resources.GetObject("tBar.ActivityImage")));
            this.tBar.BackColor = System.Drawing.Color.Transparent;
            this.tBar.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tBar.DefaultValue = 0;
            this.tBar.DoubleClickDefault = false;
            this.tBar.EnableImage = ((System.Drawing.Image)(resources.GetObject("tBar.EnableImage")));
            this.tBar.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.tBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(176)))), ((int)(((byte)(207)))));
            this.tBar.HideTrackLine = true;
            this.tBar.HoverImage = ((System.Drawing.Image)(resources.GetObject("tBar.HoverImage")));
            this.tBar.IndentHeight = 1;
            this.tBar.IndentWidth = 0;
            this.tBar.Location = new System.Drawing.Point(3, 4);
            this.tBar.Maximum = 1500;
            this.tBar.Minimum = -4000;
            this.tBar.Name = "tBar";
            this.tBar.NormalImage = ((System.Drawing.Image)(resources.GetObject("tBar.NormalImage")));
            this.tBar.pressedImage = ((System.Drawing.Image)(resources.GetObject("tBar.pressedImage")));
            this.tBar.Size = new System.Drawing.Size(101, 17);
            this.tBar.SmallTickFrequency = 200;
            this.tBar.SmallTickWidth = 5;
            this.tBar.TabIndex = 37;
            this.tBar.TabStop = false;
            this.tBar.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(176)))), ((int)(((byte)(207)))));
            this.tBar.TickFrequency = 600;
            this.tBar.TickMultiple = 100;
            this.tBar.TrackBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(8)))), ((int)(((byte)(37)))));
            this.tBar.TrackBorder = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(52)))), ((int)(((byte)(68)))));
            this.tBar.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBar.TrackerImage = true;
            this.tBar.TrackerSize = new System.Drawing.Size(12, 15);
            this.tBar.TrackInnerBorder = System.Drawing.Color.Silver;
            this.tBar.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(52)))), ((int)(((byte)(68)))));
            this.tBar.TrackLineHeight = 6;
            this.tBar.Value = 0;
            // 
            // upText
            // 
            this.upText.BackColor = System.Drawing.Color.Transparent;
            this.upText.ButtonIncrement = 1F;
            this.upText.DownImage = ((System.Drawing.Image)(resources.GetObject("upText.DownImage")));
            this.upText.DownPressImage = ((System.Drawing.Image)(resources.GetObject("upText.DownPressImage")));
            this.upText.DrawImage = false;
            this.upText.Font = new System.Drawing.Font("Calibri", 9F);
            this.upText.ForeColor = System.Drawing.Color.White;
            this.upText.LeftRightKeyIncrement = 2F;
            this.upText.Lines = new string[] {
        "20000.0dB"};
            this.upText.Location = new System.Drawing.Point(110, 6);
            this.upText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upText.MaxValue = 20000F;
            this.upText.MinValue = 20F;
            this.upText.MouseWheelIncrement = 2F;
            this.upText.Name = "upText";
            this.upText.Places = 1;
            this.upText.ReadOnly = false;
            this.upText.ShowBorder = false;
            this.upText.ShowDownButton = false;
            this.upText.ShowUpDown = false;
            this.upText.Size = new System.Drawing.Size(42, 15);
            this.upText.TabIndex = 35;
            this.upText.TabStop = false;
            this.upText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upText.TextBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(44)))), ((int)(((byte)(43)))));
            this.upText.TextImage = ((System.Drawing.Image)(resources.GetObject("upText.TextImage")));
            this.upText.Unit = "dB";
            this.upText.UpDownKeyIncrement = 1F;
            this.upText.UpImage = ((System.Drawing.Image)(resources.GetObject("upText.UpImage")));
            this.upText.UpPressImage = ((System.Drawing.Image)(resources.GetObject("upText.UpPressImage")));
            this.upText.Value = 20000F;
            // 
            // btn_Text
            // 
            this.btn_Text.BackColor = System.Drawing.Color.Transparent;
            this.btn_Text.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Text.DisEnableImage = null;
            this.btn_Text.Enabled = false;
            this.btn_Text.Font = new System.Drawing.Font("Prosto", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Text.FontColor = System.Drawing.Color.White;
            this.btn_Text.IsEnabled = true;
            this.btn_Text.Location = new System.Drawing.Point(2, 1);
            this.btn_Text.Name = "btn_Text";
            this.btn_Text.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Text.NormalHoverImage")));
            this.btn_Text.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Text.NormalImage")));
            this.btn_Text.OffsetX = 0;
            this.btn_Text.OffsetY = 0;
            this.btn_Text.Selected = true;
            this.btn_Text.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Text.SelectedImage")));
            this.btn_Text.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Text.SelectHoverImage")));
            this.btn_Text.Size = new System.Drawing.Size(30, 22);
            this.btn_Text.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_Text.TabIndex = 33;
            this.btn_Text.TabStop = false;
            this.btn_Text.Text = "HP";
            this.btn_Text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Text.ToolTipText = null;
            this.btn_Text.Visible = false;
            // 
            // HlpControl
            // 
            this.Controls.Add(this.upText);
            this.Controls.Add(this.tBar);
            this.Controls.Add(this.btn_Text);
            this.Name = "HlpControl";
            this.Size = new System.Drawing.Size(149, 24);
            ((System.ComponentModel.ISupportInitialize)(this.upText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Text)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private UpDownText upText;
        private SelectButton btn_Text;
        private AppControl.MyNewTrackBar tBar;
    }
}
