using AppControl;

namespace AppClient
{
    partial class Frm004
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm004));
            this.tm_Send = new AppControl.MyTimer();
            this.pnl = new System.Windows.Forms.PictureBox();
            this.Sub = new LevelBar();
            this.Main = new LevelBar();
            this.Out7 = new LevelBar();
            this.Out6 = new LevelBar();
            this.Out5 = new LevelBar();
            this.Out4 = new LevelBar();
            this.Out3 = new LevelBar();
            this.Out2 = new LevelBar();
            this.Out1 = new LevelBar();
            this.Out0 = new LevelBar();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Send)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl)).BeginInit();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Sub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main)).BeginInit();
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
            this.pnl.Controls.Add(this.Sub);
            this.pnl.Controls.Add(this.Main);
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
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(479, 238);
            this.pnl.TabIndex = 0;
            this.pnl.TabStop = false;
            // 
            // Sub
            // 
            this.Sub.BackColor = System.Drawing.Color.Transparent;
            this.Sub.BarLeft = 14;
            this.Sub.LeftRightKeyIncrement = 0.25F;
            this.Sub.Linked = false;
            this.Sub.LinkedShow = false;
            this.Sub.Location = new System.Drawing.Point(57, 39);
            this.Sub.MaxValue = 12F;
            this.Sub.MinValue = 0F;
            this.Sub.MouseWheelIncrement = 0.2F;
            this.Sub.MuteLeft = 15;
            this.Sub.MuteSize = new System.Drawing.Size(15, 14);
            this.Sub.MuteValue = 0;
            this.Sub.Name = "Sub";
            this.Sub.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Sub.NormalHoverImage")));
            this.Sub.NormalImage = ((System.Drawing.Image)(resources.GetObject("Sub.NormalImage")));
            this.Sub.OffsetY = 0;
            this.Sub.Places = 1;
            this.Sub.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Sub.SelectedImage")));
            this.Sub.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Sub.SelectHoverImage")));
            this.Sub.Size = new System.Drawing.Size(44, 198);
            this.Sub.SmallChange = 1F;
            this.Sub.SmallTickFrequency = 2;
            this.Sub.TabIndex = 11;
            this.Sub.TabStop = false;
            this.Sub.Text = "SUB";
            this.Sub.TextEnable = true;
            this.Sub.TickFrequency = 5;
            this.Sub.TickLargeStep = 1;
            this.Sub.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Sub.TrackBarColor = System.Drawing.Color.FromArgb(154, 8, 37);
            this.Sub.TrackerSize = new System.Drawing.Size(14, 16);
            this.Sub.UpDownKeyIncrement = 0.1F;
            this.Sub.Value = 0F;
            this.Sub.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            this.Sub.Click += new System.EventHandler(this.Sub_Click);
            // 
            // Main
            // 
            this.Main.BackColor = System.Drawing.Color.Transparent;
            this.Main.BarLeft = 14;
            this.Main.LeftRightKeyIncrement = 0.2F;
            this.Main.Linked = false;
            this.Main.LinkedShow = false;
            this.Main.Location = new System.Drawing.Point(11, 39);
            this.Main.MaxValue = 12F;
            this.Main.MinValue = -60F;
            this.Main.MouseWheelIncrement = 0.2F;
            this.Main.MuteLeft = 15;
            this.Main.MuteSize = new System.Drawing.Size(15, 14);
            this.Main.MuteValue = 0;
            this.Main.Name = "Main";
            this.Main.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Main.NormalHoverImage")));
            this.Main.NormalImage = ((System.Drawing.Image)(resources.GetObject("Main.NormalImage")));
            this.Main.OffsetY = 0;
            this.Main.Places = 1;
            this.Main.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Main.SelectedImage")));
            this.Main.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Main.SelectHoverImage")));
            this.Main.Size = new System.Drawing.Size(44, 198);
            this.Main.SmallChange = 1F;
            this.Main.SmallTickFrequency = 2;
            this.Main.TabIndex = 10;
            this.Main.TabStop = false;
            this.Main.Text = "主音量";
            this.Main.TextEnable = true;
            this.Main.TickFrequency = 5;
            this.Main.TickLargeStep = 1;
            this.Main.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Main.TrackBarColor = System.Drawing.Color.FromArgb(154, 8, 37);
            this.Main.TrackerSize = new System.Drawing.Size(14, 16);
            this.Main.UpDownKeyIncrement = 0.1F;
            this.Main.Value = -40F;
            this.Main.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            this.Main.Click += new System.EventHandler(this.Main_Click);
            // 
            // Out7
            // 
            this.Out7.BackColor = System.Drawing.Color.Transparent;
            this.Out7.BarLeft = 14;
            this.Out7.LeftRightKeyIncrement = 0.2F;
            this.Out7.Linked = false;
            this.Out7.LinkedShow = true;
            this.Out7.Location = new System.Drawing.Point(425, 39);
            this.Out7.MaxValue = 0F;
            this.Out7.MinValue = -40F;
            this.Out7.MouseWheelIncrement = 0.2F;
            this.Out7.MuteLeft = 15;
            this.Out7.MuteSize = new System.Drawing.Size(15, 14);
            this.Out7.MuteValue = 0;
            this.Out7.Name = "Out7";
            this.Out7.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out7.NormalHoverImage")));
            this.Out7.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out7.NormalImage")));
            this.Out7.OffsetY = 0;
            this.Out7.Places = 1;
            this.Out7.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out7.SelectedImage")));
            this.Out7.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out7.SelectHoverImage")));
            this.Out7.Size = new System.Drawing.Size(44, 198);
            this.Out7.SmallChange = 1F;
            this.Out7.SmallTickFrequency = 2;
            this.Out7.TabIndex = 9;
            this.Out7.TabStop = false;
            this.Out7.Text = "CH 8";
            this.Out7.TextEnable = true;
            this.Out7.TickFrequency = 5;
            this.Out7.TickLargeStep = 1;
            this.Out7.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out7.TrackBarColor = System.Drawing.Color.FromArgb(154, 8, 37);
            this.Out7.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out7.UpDownKeyIncrement = 0.1F;
            this.Out7.Value = -40F;
            this.Out7.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Out6
            // 
            this.Out6.BackColor = System.Drawing.Color.Transparent;
            this.Out6.BarLeft = 14;
            this.Out6.LeftRightKeyIncrement = 0.2F;
            this.Out6.Linked = false;
            this.Out6.LinkedShow = true;
            this.Out6.Location = new System.Drawing.Point(379, 39);
            this.Out6.MaxValue = 0F;
            this.Out6.MinValue = -40F;
            this.Out6.MouseWheelIncrement = 0.2F;
            this.Out6.MuteLeft = 15;
            this.Out6.MuteSize = new System.Drawing.Size(15, 14);
            this.Out6.MuteValue = 0;
            this.Out6.Name = "Out6";
            this.Out6.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out6.NormalHoverImage")));
            this.Out6.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out6.NormalImage")));
            this.Out6.OffsetY = 0;
            this.Out6.Places = 1;
            this.Out6.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out6.SelectedImage")));
            this.Out6.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out6.SelectHoverImage")));
            this.Out6.Size = new System.Drawing.Size(44, 198);
            this.Out6.SmallChange = 1F;
            this.Out6.SmallTickFrequency = 2;
            this.Out6.TabIndex = 8;
            this.Out6.TabStop = false;
            this.Out6.Text = "CH 7";
            this.Out6.TextEnable = true;
            this.Out6.TickFrequency = 5;
            this.Out6.TickLargeStep = 1;
            this.Out6.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out6.TrackBarColor = System.Drawing.Color.FromArgb(154, 8, 37);
            this.Out6.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out6.UpDownKeyIncrement = 0.1F;
            this.Out6.Value = -40F;
            this.Out6.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Out5
            // 
            this.Out5.BackColor = System.Drawing.Color.Transparent;
            this.Out5.BarLeft = 14;
            this.Out5.LeftRightKeyIncrement = 0.2F;
            this.Out5.Linked = false;
            this.Out5.LinkedShow = true;
            this.Out5.Location = new System.Drawing.Point(333, 39);
            this.Out5.MaxValue = 0F;
            this.Out5.MinValue = -40F;
            this.Out5.MouseWheelIncrement = 0.2F;
            this.Out5.MuteLeft = 15;
            this.Out5.MuteSize = new System.Drawing.Size(15, 14);
            this.Out5.MuteValue = 0;
            this.Out5.Name = "Out5";
            this.Out5.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out5.NormalHoverImage")));
            this.Out5.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out5.NormalImage")));
            this.Out5.OffsetY = 0;
            this.Out5.Places = 1;
            this.Out5.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out5.SelectedImage")));
            this.Out5.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out5.SelectHoverImage")));
            this.Out5.Size = new System.Drawing.Size(44, 198);
            this.Out5.SmallChange = 1F;
            this.Out5.SmallTickFrequency = 2;
            this.Out5.TabIndex = 7;
            this.Out5.TabStop = false;
            this.Out5.Text = "CH 6";
            this.Out5.TextEnable = true;
            this.Out5.TickFrequency = 5;
            this.Out5.TickLargeStep = 1;
            this.Out5.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out5.TrackBarColor = System.Drawing.Color.FromArgb(154, 8, 37);
            this.Out5.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out5.UpDownKeyIncrement = 0.1F;
            this.Out5.Value = -40F;
            this.Out5.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Out4
            // 
            this.Out4.BackColor = System.Drawing.Color.Transparent;
            this.Out4.BarLeft = 14;
            this.Out4.LeftRightKeyIncrement = 0.2F;
            this.Out4.Linked = false;
            this.Out4.LinkedShow = true;
            this.Out4.Location = new System.Drawing.Point(287, 39);
            this.Out4.MaxValue = 0F;
            this.Out4.MinValue = -40F;
            this.Out4.MouseWheelIncrement = 0.2F;
            this.Out4.MuteLeft = 15;
            this.Out4.MuteSize = new System.Drawing.Size(15, 14);
            this.Out4.MuteValue = 0;
            this.Out4.Name = "Out4";
            this.Out4.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out4.NormalHoverImage")));
            this.Out4.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out4.NormalImage")));
            this.Out4.OffsetY = 0;
            this.Out4.Places = 1;
            this.Out4.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out4.SelectedImage")));
            this.Out4.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out4.SelectHoverImage")));
            this.Out4.Size = new System.Drawing.Size(44, 198);
            this.Out4.SmallChange = 1F;
            this.Out4.SmallTickFrequency = 2;
            this.Out4.TabIndex = 6;
            this.Out4.TabStop = false;
            this.Out4.Text = "CH 5";
            this.Out4.TextEnable = true;
            this.Out4.TickFrequency = 5;
            this.Out4.TickLargeStep = 1;
            this.Out4.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out4.TrackBarColor = System.Drawing.Color.FromArgb(154, 8, 37);
            this.Out4.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out4.UpDownKeyIncrement = 0.1F;
            this.Out4.Value = -40F;
            this.Out4.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Out3
            // 
            this.Out3.BackColor = System.Drawing.Color.Transparent;
            this.Out3.BarLeft = 14;
            this.Out3.LeftRightKeyIncrement = 0.2F;
            this.Out3.Linked = false;
            this.Out3.LinkedShow = true;
            this.Out3.Location = new System.Drawing.Point(241, 39);
            this.Out3.MaxValue = 0F;
            this.Out3.MinValue = -40F;
            this.Out3.MouseWheelIncrement = 0.2F;
            this.Out3.MuteLeft = 15;
            this.Out3.MuteSize = new System.Drawing.Size(15, 14);
            this.Out3.MuteValue = 0;
            this.Out3.Name = "Out3";
            this.Out3.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out3.NormalHoverImage")));
            this.Out3.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out3.NormalImage")));
            this.Out3.OffsetY = 0;
            this.Out3.Places = 1;
            this.Out3.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out3.SelectedImage")));
            this.Out3.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out3.SelectHoverImage")));
            this.Out3.Size = new System.Drawing.Size(44, 198);
            this.Out3.SmallChange = 1F;
            this.Out3.SmallTickFrequency = 2;
            this.Out3.TabIndex = 5;
            this.Out3.TabStop = false;
            this.Out3.Text = "CH 4";
            this.Out3.TextEnable = true;
            this.Out3.TickFrequency = 5;
            this.Out3.TickLargeStep = 1;
            this.Out3.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out3.TrackBarColor = System.Drawing.Color.FromArgb(154, 8, 37);
            this.Out3.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out3.UpDownKeyIncrement = 0.1F;
            this.Out3.Value = -40F;
            this.Out3.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Out2
            // 
            this.Out2.BackColor = System.Drawing.Color.Transparent;
            this.Out2.BarLeft = 14;
            this.Out2.LeftRightKeyIncrement = 0.2F;
            this.Out2.Linked = false;
            this.Out2.LinkedShow = true;
            this.Out2.Location = new System.Drawing.Point(195, 39);
            this.Out2.MaxValue = 0F;
            this.Out2.MinValue = -40F;
            this.Out2.MouseWheelIncrement = 0.2F;
            this.Out2.MuteLeft = 15;
            this.Out2.MuteSize = new System.Drawing.Size(15, 14);
            this.Out2.MuteValue = 0;
            this.Out2.Name = "Out2";
            this.Out2.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out2.NormalHoverImage")));
            this.Out2.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out2.NormalImage")));
            this.Out2.OffsetY = 0;
            this.Out2.Places = 1;
            this.Out2.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out2.SelectedImage")));
            this.Out2.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out2.SelectHoverImage")));
            this.Out2.Size = new System.Drawing.Size(44, 198);
            this.Out2.SmallChange = 1F;
            this.Out2.SmallTickFrequency = 2;
            this.Out2.TabIndex = 4;
            this.Out2.TabStop = false;
            this.Out2.Text = "CH 3";
            this.Out2.TextEnable = true;
            this.Out2.TickFrequency = 5;
            this.Out2.TickLargeStep = 1;
            this.Out2.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out2.TrackBarColor = System.Drawing.Color.FromArgb(154, 8, 37);
            this.Out2.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out2.UpDownKeyIncrement = 0.1F;
            this.Out2.Value = -40F;
            this.Out2.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Out1
            // 
            this.Out1.BackColor = System.Drawing.Color.Transparent;
            this.Out1.BarLeft = 14;
            this.Out1.LeftRightKeyIncrement = 0.2F;
            this.Out1.Linked = false;
            this.Out1.LinkedShow = true;
            this.Out1.Location = new System.Drawing.Point(149, 39);
            this.Out1.MaxValue = 0F;
            this.Out1.MinValue = -40F;
            this.Out1.MouseWheelIncrement = 0.2F;
            this.Out1.MuteLeft = 15;
            this.Out1.MuteSize = new System.Drawing.Size(15, 14);
            this.Out1.MuteValue = 0;
            this.Out1.Name = "Out1";
            this.Out1.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out1.NormalHoverImage")));
            this.Out1.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out1.NormalImage")));
            this.Out1.OffsetY = 0;
            this.Out1.Places = 1;
            this.Out1.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out1.SelectedImage")));
            this.Out1.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out1.SelectHoverImage")));
            this.Out1.Size = new System.Drawing.Size(44, 198);
            this.Out1.SmallChange = 1F;
            this.Out1.SmallTickFrequency = 2;
            this.Out1.TabIndex = 3;
            this.Out1.TabStop = false;
            this.Out1.Text = "CH 2";
            this.Out1.TextEnable = true;
            this.Out1.TickFrequency = 5;
            this.Out1.TickLargeStep = 1;
            this.Out1.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out1.TrackBarColor = System.Drawing.Color.FromArgb(154, 8, 37);
            this.Out1.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out1.UpDownKeyIncrement = 0.1F;
            this.Out1.Value = -40F;
            this.Out1.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Out0
            // 
            this.Out0.Activity = true;
            this.Out0.BackColor = System.Drawing.Color.Transparent;
            this.Out0.BarLeft = 14;
            this.Out0.LeftRightKeyIncrement = 0.2F;
            this.Out0.Linked = false;
            this.Out0.LinkedShow = true;
            this.Out0.Location = new System.Drawing.Point(103, 39);
            this.Out0.MaxValue = 0F;
            this.Out0.MinValue = -40F;
            this.Out0.MouseWheelIncrement = 0.2F;
            this.Out0.MuteLeft = 15;
            this.Out0.MuteSize = new System.Drawing.Size(15, 14);
            this.Out0.MuteValue = 0;
            this.Out0.Name = "Out0";
            this.Out0.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out0.NormalHoverImage")));
            this.Out0.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out0.NormalImage")));
            this.Out0.OffsetY = 0;
            this.Out0.Places = 1;
            this.Out0.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out0.SelectedImage")));
            this.Out0.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out0.SelectHoverImage")));
            this.Out0.Size = new System.Drawing.Size(44, 198);
            this.Out0.SmallChange = 1F;
            this.Out0.SmallTickFrequency = 2;
            this.Out0.TabIndex = 2;
            this.Out0.TabStop = false;
            this.Out0.Text = "CH 1";
            this.Out0.TextEnable = true;
            this.Out0.TickFrequency = 5;
            this.Out0.TickLargeStep = 1;
            this.Out0.TilteFont = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Out0.TrackBarColor = System.Drawing.Color.FromArgb(154, 8, 37);
            this.Out0.TrackerSize = new System.Drawing.Size(14, 16);
            this.Out0.UpDownKeyIncrement = 0.1F;
            this.Out0.Value = -40F;
            this.Out0.ValueFont = new System.Drawing.Font("Calibri", 8.5F);
            // 
            // Frm004
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ClientSize = new System.Drawing.Size(479, 238);
            this.Controls.Add(this.pnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm004";
            this.Text = "Frm004";
            ((System.ComponentModel.ISupportInitialize)(this.tm_Send)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnl)).EndInit();
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Sub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main)).EndInit();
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

        private System.Windows.Forms.PictureBox pnl;
        private LevelBar Out7;
        private LevelBar Out6;
        private LevelBar Out5;
        private LevelBar Out4;
        private LevelBar Out3;
        private LevelBar Out2;
        private LevelBar Out1;
        private LevelBar Out0;
        private AppControl.MyTimer tm_Send;
        private LevelBar Sub;
        private LevelBar Main;
    }
}
