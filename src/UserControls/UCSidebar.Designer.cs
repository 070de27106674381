namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCSidebar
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
            this.ucAccountInfo = new CALTADEX.WindowsApp.UserControls.UCAccountInfo();
            this.ucFavorites = new CALTADEX.WindowsApp.UserControls.UCFavorites();
            this.ucActiveMarkets = new CALTADEX.WindowsApp.UserControls.UCLiveNow();
            this.ucMarketInfo = new CALTADEX.WindowsApp.UserControls.UCMarketInfo();
            this.SuspendLayout();
            // 
            // ucAccountInfo
            // 
            this.ucAccountInfo.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.ucAccountInfo.ForeColor = System.Drawing.Color.White;
            this.ucAccountInfo.Location = new System.Drawing.Point(0, 0);
            this.ucAccountInfo.Name = "ucAccountInfo";
            this.ucAccountInfo.Size = new System.Drawing.Size(338, 114);
            this.ucAccountInfo.TabIndex = 0;
            // 
            // ucFavorites
            // 
            this.ucFavorites.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.ucFavorites.ForeColor = System.Drawing.Color.White;
            this.ucFavorites.Location = new System.Drawing.Point(0, 114);
            this.ucFavorites.Name = "ucFavorites";
            this.ucFavorites.Size = new System.Drawing.Size(338, 256);
            this.ucFavorites.TabIndex = 1;
            // 
            // ucActiveMarkets
            // 
            this.ucActiveMarkets.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.ucActiveMarkets.ForeColor = System.Drawing.Color.White;
            this.ucActiveMarkets.Location = new System.Drawing.Point(0, 370);
            this.ucActiveMarkets.Name = "ucActiveMarkets";
            this.ucActiveMarkets.Size = new System.Drawing.Size(338, 230);
            this.ucActiveMarkets.TabIndex = 2;
            // 
            // ucMarketInfo
            // 
            this.ucMarketInfo.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.ucMarketInfo.ForeColor = System.Drawing.Color.White;
            this.ucMarketInfo.Location = new System.Drawing.Point(0, 114);
            this.ucMarketInfo.Name = "ucMarketInfo";
            this.ucMarketInfo.Size = new System.Drawing.Size(338, 486);
            this.ucMarketInfo.TabIndex = 3;
            this.ucMarketInfo.Visible = false;
            // 
            // UCSidebar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.Size = new System.Drawing.Size(338, 600);
            this.Controls.Add(this.ucMarketInfo);
            this.Controls.Add(this.ucActiveMarkets);
            this.Controls.Add(this.ucFavorites);
            this.Controls.Add(this.ucAccountInfo);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCSidebar";
            this.ResumeLayout(false);
        }

        #endregion

        public UCAccountInfo ucAccountInfo;
        public UCFavorites ucFavorites;
        public UCMarketInfo ucMarketInfo;
        public UCLiveNow ucActiveMarkets;
    }
}
