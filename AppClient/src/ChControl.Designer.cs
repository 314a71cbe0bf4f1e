namespace AppClient
{
    partial class ChControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChControl));
            this.btn_Link = new AppClient.SelectButton();
            this.btn_ChnText = new AppClient.SelectButton();
            this.btn_OutText = new AppClient.SelectButton();
            this.btn_InText = new AppClient.SelectButton();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Link)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChnText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OutText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_InText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Link
            // 
            this.btn_Link.BackColor = System.Drawing.Color.Transparent;
            this.btn_Link.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Link.DisEnableImage = null;
            this.btn_Link.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Link.FontColor = System.Drawing.Color.White;
            this.btn_Link.IsEnabled = true;
            this.btn_Link.Location = new System.Drawing.Point(183, 2);
            this.btn_Link.Name = "btn_Link";
            this.btn_Link.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Link.NormalHoverImage")));
            this.btn_Link.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Link.NormalImage")));
            this.btn_Link.OffsetX = 0;
            this.btn_Link.OffsetY = 0;
            this.btn_Link.Selected = false;
            this.btn_Link.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Link.SelectedImage")));
            this.btn_Link.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Link.SelectHoverImage")));
            this.btn_Link.Size = new System.Drawing.Size(18, 18);
            this.btn_Link.TabIndex = 3;
            this.btn_Link.TabStop = false;
            this.btn_Link.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Link.ToolTipText = null;
            this.btn_Link.Visible = false;
            // 
            // btn_ChnText
            // 
            this.btn_ChnText.BackColor = System.Drawing.Color.Transparent;
            this.btn_ChnText.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_ChnText.DisEnableImage = null;
            this.btn_ChnText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ChnText.FontColor = System.Drawing.Color.White;
            this.btn_ChnText.IsEnabled = true;
            this.btn_ChnText.Location = new System.Drawing.Point(137, 1);
            this.btn_ChnText.Name = "btn_ChnText";
            this.btn_ChnText.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_ChnText.NormalHoverImage")));
            this.btn_ChnText.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_ChnText.NormalImage")));
            this.btn_ChnText.OffsetX = 0;
            this.btn_ChnText.OffsetY = -1;
            this.btn_ChnText.Selected = false;
            this.btn_ChnText.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_ChnText.SelectedImage")));
            this.btn_ChnText.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_ChnText.SelectHoverImage")));
            this.btn_ChnText.Size = new System.Drawing.Size(33, 22);
            this.btn_ChnText.TabIndex = 2;
            this.btn_ChnText.TabStop = false;
            this.btn_ChnText.Text = "CH1";
            this.btn_ChnText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_ChnText.ToolTipText = null;
            this.btn_ChnText.Click += new System.EventHandler(this.btn_ChnText_Click);
            // 
            // btn_OutText
            // 
            this.btn_OutText.BackColor = System.Drawing.Color.Transparent;
            this.btn_OutText.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_OutText.DisEnableImage = null;
            this.btn_OutText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OutText.FontColor = System.Drawing.Color.White;
            this.btn_OutText.IsEnabled = true;
            this.btn_OutText.Location = new System.Drawing.Point(47, 1);
            this.btn_OutText.Name = "btn_OutText";
            this.btn_OutText.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_OutText.NormalHoverImage")));
            this.btn_OutText.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_OutText.NormalImage")));
            this.btn_OutText.OffsetX = 3;
            this.btn_OutText.OffsetY = -1;
            this.btn_OutText.Selected = false;
            this.btn_OutText.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_OutText.SelectedImage")));
            this.btn_OutText.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_OutText.SelectHoverImage")));
            this.btn_OutText.Size = new System.Drawing.Size(89, 22);
            this.btn_OutText.TabIndex = 1;
            this.btn_OutText.TabStop = false;
            this.btn_OutText.Text = "Subwoofer R";
            this.btn_OutText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OutText.ToolTipText = null;
            // 
            // btn_InText
            // 
            this.btn_InText.BackColor = System.Drawing.Color.Transparent;
            this.btn_InText.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_InText.DisEnableImage = ((System.Drawing.Image)(resources.GetObject("btn_InText.DisEnableImage")));
            this.btn_InText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_InText.FontColor = System.Drawing.Color.White;
            this.btn_InText.IsEnabled = true;
            this.btn_InText.Location = new System.Drawing.Point(0, 1);
            this.btn_InText.Name = "btn_InText";
            this.btn_InText.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_InText.NormalHoverImage")));
            this.btn_InText.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_InText.NormalImage")));
            this.btn_InText.OffsetX = 1;
            this.btn_InText.OffsetY = -1;
            this.btn_InText.Selected = false;
            this.btn_InText.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_InText.SelectedImage")));
            this.btn_InText.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_InText.SelectHoverImage")));
            this.btn_InText.Size = new System.Drawing.Size(46, 22);
            this.btn_InText.TabIndex = 0;
            this.btn_InText.TabStop = false;
            this.btn_InText.Text = "FL";
            this.btn_InText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_InText.ToolTipText = null;
            // 
            // ChControl
            // 
            this.Controls.Add(this.btn_Link);
            this.Controls.Add(this.btn_ChnText);
            this.Controls.Add(this.btn_OutText);
            this.Controls.Add(this.btn_InText);
            this.Size = new System.Drawing.Size(175, 24);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Link)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChnText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OutText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_InText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private SelectButton btn_InText;
        private SelectButton btn_OutText;
        private SelectButton btn_ChnText;
        private SelectButton btn_Link;
    }
}
