namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCFavorites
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCFavorites));
            this.leaguesPanel = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.titleFavPictureBox = new System.Windows.Forms.PictureBox();
            this.downButton = new CALTADEX.WindowsApp.CustomControls.RepeatButton();
            this.upButton = new CALTADEX.WindowsApp.CustomControls.RepeatButton();
            this.leaguesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleFavPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // leaguesPanel
            // 
            resources.ApplyResources(this.leaguesPanel, "leaguesPanel");
            this.leaguesPanel.Controls.Add(this.contentPanel);
            this.leaguesPanel.Name = "leaguesPanel";
            // 
            // contentPanel
            // 
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Resize += new System.EventHandler(this.contentPanel_Resize);
            this.contentPanel.Move += new System.EventHandler(this.contentPanel_Move);
            // 
            // titleFavPictureBox
            // 
            this.titleFavPictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.merc_favs;
            resources.ApplyResources(this.titleFavPictureBox, "titleFavPictureBox");
            this.titleFavPictureBox.Name = "titleFavPictureBox";
            this.titleFavPictureBox.TabStop = false;
            // 
            // downButton
            // 
            resources.ApplyResources(this.downButton, "downButton");
            this.downButton.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scroll_down;
            this.downButton.FlatAppearance.BorderSize = 0;
            this.downButton.Interval = 100;
            this.downButton.Name = "downButton";
            this.downButton.UseVisualStyleBackColor = true;
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // upButton
            // 
            this.upButton.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scroll_up;
            resources.ApplyResources(this.upButton, "upButton");
            this.upButton.FlatAppearance.BorderSize = 0;
            this.upButton.Interval = 100;
            this.upButton.Name = "upButton";
            this.upButton.UseVisualStyleBackColor = true;
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            // 
            // UCFavorites
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.Controls.Add(this.leaguesPanel);
            this.Controls.Add(this.downButton);
            this.Controls.Add(this.titleFavPictureBox);
            this.Controls.Add(this.upButton);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCFavorites";
            this.Load += new System.EventHandler(this.UCFavorites_Load);
            this.leaguesPanel.ResumeLayout(false);
            this.leaguesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleFavPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CALTADEX.WindowsApp.CustomControls.RepeatButton upButton;
        private CALTADEX.WindowsApp.CustomControls.RepeatButton downButton;
        private System.Windows.Forms.PictureBox titleFavPictureBox;
        private System.Windows.Forms.Panel leaguesPanel;
        public System.Windows.Forms.Panel contentPanel;
    }
}
