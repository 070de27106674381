using CALTADEX.WindowsApp.CustomControls;

namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCMenu
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMenu));
            this.contentPanel = new System.Windows.Forms.Panel();
            this.marketsPanel = new System.Windows.Forms.Panel();
            this.menuPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.homeButton = new ImageButton();
            this.scrollPanel = new System.Windows.Forms.Panel();
            this.rightScrollButton = new ImageButton();
            this.leftScrollButton = new ImageButton();
            this.contentPanel.SuspendLayout();
            this.menuPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.homeButton)).BeginInit();
            this.scrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightScrollButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftScrollButton)).BeginInit();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.contentPanel.Controls.Add(this.marketsPanel);
            this.contentPanel.Name = "contentPanel";
            // 
            // marketsPanel
            // 
            resources.ApplyResources(this.marketsPanel, "marketsPanel");
            this.marketsPanel.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.marketsPanel.Name = "marketsPanel";
            // 
            // menuPanel
            // 
            resources.ApplyResources(this.menuPanel, "menuPanel");
            this.menuPanel.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.menuPanel.Controls.Add(this.homeButton);
            this.menuPanel.Name = "menuPanel";
            // 
            // homeButton
            // 
            this.homeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.homeButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resources.ApplyResources(this.homeButton, "homeButton");
            this.homeButton.DownImage = null;
            this.homeButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.inicio_hv;
            this.homeButton.Name = "homeButton";
            this.homeButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.inicio_nm;
            this.homeButton.TabStop = false;
            this.homeButton.Tag = "0";
            this.homeButton.TextColor = System.Drawing.Color.White;
            this.homeButton.Click += new System.EventHandler(this.market_Click);
            // 
            // scrollPanel
            // 
            resources.ApplyResources(this.scrollPanel, "scrollPanel");
            this.scrollPanel.BackColor = System.Drawing.Color.Transparent;
            this.scrollPanel.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.base_scroll;
            this.scrollPanel.Controls.Add(this.rightScrollButton);
            this.scrollPanel.Controls.Add(this.leftScrollButton);
            this.scrollPanel.Name = "scrollPanel";
            // 
            // rightScrollButton
            // 
            this.rightScrollButton.BackColor = System.Drawing.Color.FromArgb(61, 70, 84);
            this.rightScrollButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.rightScrollButton.DownImage = global::CALTADEX.WindowsApp.Properties.Resources.dir_hv1;
            this.rightScrollButton.HoverImage = null;
            resources.ApplyResources(this.rightScrollButton, "rightScrollButton");
            this.rightScrollButton.Name = "rightScrollButton";
            this.rightScrollButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.dir_nm1;
            this.rightScrollButton.TabStop = false;
            this.rightScrollButton.TextColor = System.Drawing.Color.Black;
            this.rightScrollButton.Click += new System.EventHandler(this.rightScrollButon_Click);
            // 
            // leftScrollButton
            // 
            this.leftScrollButton.BackColor = System.Drawing.Color.FromArgb(61, 70, 84);
            this.leftScrollButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.leftScrollButton.DownImage = global::CALTADEX.WindowsApp.Properties.Resources.esq_hv1;
            this.leftScrollButton.HoverImage = null;
            resources.ApplyResources(this.leftScrollButton, "leftScrollButton");
            this.leftScrollButton.Name = "leftScrollButton";
            this.leftScrollButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.esq_nm1;
            this.leftScrollButton.TabStop = false;
            this.leftScrollButton.TextColor = System.Drawing.Color.Black;
            this.leftScrollButton.Click += new System.EventHandler(this.leftScrollButton_Click);
            // 
            // UCMenu
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.Controls.Add(this.menuPanel);
            this.Controls.Add(this.scrollPanel);
            this.Controls.Add(this.contentPanel);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCMenu";
            this.Load += new System.EventHandler(this.UCMenu_Load);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.menuPanel.ResumeLayout(false);
            this.menuPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.homeButton)).EndInit();
            this.scrollPanel.ResumeLayout(false);
            this.scrollPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightScrollButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftScrollButton)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel scrollPanel;
        private ImageButton homeButton;
        private ImageButton leftScrollButton;
        private ImageButton rightScrollButton;
        public System.Windows.Forms.FlowLayoutPanel menuPanel;
        public System.Windows.Forms.Panel marketsPanel;
        public System.Windows.Forms.Panel contentPanel;
    }
}
