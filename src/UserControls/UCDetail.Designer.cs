using TL.BetfairAPI.TO;

namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCDetail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDetail));
            this.contentPanel = new System.Windows.Forms.Panel();
            this.marketStatusLabel = new System.Windows.Forms.Label();
            this.ucChart = new UCChart();
            this.ucBank = new UCBank();
            this.ucMultiBet = new UCMultiBet();
            this.ucLadder = new UCLadder();
            this.ucGrid = new UCGrid();
            this.ucLiveNow = new UCLiveNow();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.ucSoccerTitle = new UCSoccerTitle();
            this.ucMarketTitle = new UCMarketTitle();
            this.lockedLabel = new System.Windows.Forms.Label();
            this.contentPanel.SuspendLayout();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Controls.Add(this.marketStatusLabel);
            this.contentPanel.Controls.Add(this.ucChart);
            this.contentPanel.Controls.Add(this.ucBank);
            this.contentPanel.Controls.Add(this.ucMultiBet);
            this.contentPanel.Controls.Add(this.ucLadder);
            this.contentPanel.Controls.Add(this.ucGrid);
            this.contentPanel.Controls.Add(this.ucLiveNow);
            this.contentPanel.Controls.Add(this.titlePanel);
            this.contentPanel.Name = "contentPanel";
            // 
            // marketStatusLabel
            // 
            this.marketStatusLabel.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            resources.ApplyResources(this.marketStatusLabel, "marketStatusLabel");
            this.marketStatusLabel.ForeColor = System.Drawing.Color.White;
            this.marketStatusLabel.Name = "marketStatusLabel";
            // 
            // ucChart
            // 
            this.ucChart.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            resources.ApplyResources(this.ucChart, "ucChart");
            this.ucChart.ForeColor = System.Drawing.Color.Black;
            this.ucChart.Name = "ucChart";
            // 
            // ucBank
            // 
            this.ucBank.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            resources.ApplyResources(this.ucBank, "ucBank");
            this.ucBank.ForeColor = System.Drawing.Color.White;
            this.ucBank.Name = "ucBank";
            // 
            // ucMultiBet
            // 
            this.ucMultiBet.BackColor = System.Drawing.Color.FromArgb(59, 70, 87);
            this.ucMultiBet.BackOverround = null;
            resources.ApplyResources(this.ucMultiBet, "ucMultiBet");
            this.ucMultiBet.ForeColor = System.Drawing.Color.White;
            this.ucMultiBet.LayOverround = null;
            this.ucMultiBet.Name = "ucMultiBet";
            // 
            // ucLadder
            // 
            this.ucLadder.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            resources.ApplyResources(this.ucLadder, "ucLadder");
            this.ucLadder.ForeColor = System.Drawing.Color.Black;
            this.ucLadder.Name = "ucLadder";
            // 
            // ucGrid
            // 
            this.ucGrid.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.ucGrid.BackOverround = null;
            resources.ApplyResources(this.ucGrid, "ucGrid");
            this.ucGrid.ForeColor = System.Drawing.Color.White;
            this.ucGrid.LayOverround = null;
            this.ucGrid.Name = "ucGrid";
            // 
            // ucLiveNow
            // 
            this.ucLiveNow.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            resources.ApplyResources(this.ucLiveNow, "ucLiveNow");
            this.ucLiveNow.ForeColor = System.Drawing.Color.White;
            this.ucLiveNow.Name = "ucLiveNow";
            // 
            // titlePanel
            // 
            this.titlePanel.Controls.Add(this.ucSoccerTitle);
            this.titlePanel.Controls.Add(this.ucMarketTitle);
            resources.ApplyResources(this.titlePanel, "titlePanel");
            this.titlePanel.Name = "titlePanel";
            // 
            // ucSoccerTitle
            // 
            resources.ApplyResources(this.ucSoccerTitle, "ucSoccerTitle");
            this.ucSoccerTitle.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.ucSoccerTitle.ForeColor = System.Drawing.Color.White;
            this.ucSoccerTitle.GoingLive = false;
            this.ucSoccerTitle.InPlay = false;
            this.ucSoccerTitle.Name = "ucSoccerTitle";
            this.ucSoccerTitle.Status = (MarketStatus)1;
            this.ucSoccerTitle.TotalMatched = null;
            // 
            // ucMarketTitle
            // 
            resources.ApplyResources(this.ucMarketTitle, "ucMarketTitle");
            this.ucMarketTitle.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.ucMarketTitle.ForeColor = System.Drawing.Color.White;
            this.ucMarketTitle.GoingLive = false;
            this.ucMarketTitle.InPlay = false;
            this.ucMarketTitle.Name = "ucMarketTitle";
            this.ucMarketTitle.Status = (MarketStatus)1;
            this.ucMarketTitle.TotalMatched = null;
            // 
            // lockedLabel
            // 
            resources.ApplyResources(this.lockedLabel, "lockedLabel");
            this.lockedLabel.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.lockedLabel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lockedLabel.Name = "lockedLabel";
            // 
            // UCDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.lockedLabel);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCDetail";
            this.Load += new System.EventHandler(this.UCDetail_Load);
            this.contentPanel.ResumeLayout(false);
            this.titlePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Label marketStatusLabel;
        public UCLadder ucLadder;
        private System.Windows.Forms.Label lockedLabel;
        public UCGrid ucGrid;
        public UCMultiBet ucMultiBet;
        public UCLiveNow ucLiveNow;
        private UCBank ucBank;
        private System.Windows.Forms.Panel titlePanel;
        public UCSoccerTitle ucSoccerTitle;
        public UCMarketTitle ucMarketTitle;
        public UCChart ucChart;
    }
}
