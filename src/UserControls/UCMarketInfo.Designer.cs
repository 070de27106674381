namespace CALTADEX.WindowsApp.UserControls {
    partial class UCMarketInfo {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMarketInfo));
            this.infoPanel = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.ucNextMarkets = new CALTADEX.WindowsApp.UserControls.UCNextMarkets();
            this.ucLayBets = new CALTADEX.WindowsApp.UserControls.UCLayBets();
            this.ucBackBets = new CALTADEX.WindowsApp.UserControls.UCBackBets();
            this.ucUnmatchedBets = new CALTADEX.WindowsApp.UserControls.UCUnmatchedBets();
            this.ucBetDefinition = new CALTADEX.WindowsApp.UserControls.UCBetDefinition();
            this.ucBFGraphSide = new CALTADEX.WindowsApp.UserControls.UCBFGraphSide();
            this.ucLadderSelector = new CALTADEX.WindowsApp.UserControls.UCLadderSelector();
            this.ucLiveVideo = new CALTADEX.WindowsApp.UserControls.UCLiveVideo();
            this.ucControlTools = new CALTADEX.WindowsApp.UserControls.UCControlTools();
            this.ucMarketDetail = new CALTADEX.WindowsApp.UserControls.UCMarketDetail();
            this.lockedLabel = new System.Windows.Forms.Label();
            this.tlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.chartButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.multiButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.ladderButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.gridButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.downButton = new CALTADEX.WindowsApp.CustomControls.RepeatButton();
            this.upButton = new CALTADEX.WindowsApp.CustomControls.RepeatButton();
            this.viewsPanel = new System.Windows.Forms.Panel();
            this.restoreImageButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.liveScorePictureBox = new System.Windows.Forms.PictureBox();
            this.sidebarContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.detalhesDoMercadoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.automatismosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.betfairLiveVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.definiçõesDaEscadaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gráficoDaBetfairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.definiçãoDeApostasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apostasNãoCorrespondidasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apostasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.correspoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mercadosSemelhantesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ladderButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridButton)).BeginInit();
            this.viewsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.restoreImageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveScorePictureBox)).BeginInit();
            this.sidebarContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            resources.ApplyResources(this.infoPanel, "infoPanel");
            this.infoPanel.Controls.Add(this.contentPanel);
            this.infoPanel.Name = "infoPanel";
            // 
            // contentPanel
            // 
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Controls.Add(this.ucNextMarkets);
            this.contentPanel.Controls.Add(this.ucLayBets);
            this.contentPanel.Controls.Add(this.ucBackBets);
            this.contentPanel.Controls.Add(this.ucUnmatchedBets);
            this.contentPanel.Controls.Add(this.ucBetDefinition);
            this.contentPanel.Controls.Add(this.ucBFGraphSide);
            this.contentPanel.Controls.Add(this.ucLadderSelector);
            this.contentPanel.Controls.Add(this.ucLiveVideo);
            this.contentPanel.Controls.Add(this.ucControlTools);
            this.contentPanel.Controls.Add(this.ucMarketDetail);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Resize += new System.EventHandler(this.contentPanel_Resize);
            this.contentPanel.Move += new System.EventHandler(this.contentPanel_Move);
            // 
            // ucNextMarkets
            // 
            this.ucNextMarkets.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.ucNextMarkets, "ucNextMarkets");
            this.ucNextMarkets.ForeColor = System.Drawing.Color.White;
            this.ucNextMarkets.Name = "ucNextMarkets";
            // 
            // ucLayBets
            // 
            this.ucLayBets.Avg = null;
            this.ucLayBets.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.ucLayBets, "ucLayBets");
            this.ucLayBets.ForeColor = System.Drawing.Color.Black;
            this.ucLayBets.Name = "ucLayBets";
            // 
            // ucBackBets
            // 
            this.ucBackBets.Avg = null;
            this.ucBackBets.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.ucBackBets, "ucBackBets");
            this.ucBackBets.ForeColor = System.Drawing.Color.Black;
            this.ucBackBets.Name = "ucBackBets";
            // 
            // ucUnmatchedBets
            // 
            this.ucUnmatchedBets.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.ucUnmatchedBets, "ucUnmatchedBets");
            this.ucUnmatchedBets.ForeColor = System.Drawing.Color.Black;
            this.ucUnmatchedBets.Name = "ucUnmatchedBets";
            // 
            // ucBetDefinition
            // 
            this.ucBetDefinition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.ucBetDefinition, "ucBetDefinition");
            this.ucBetDefinition.ForeColor = System.Drawing.Color.White;
            this.ucBetDefinition.Name = "ucBetDefinition";
            // 
            // ucBFGraphSide
            // 
            this.ucBFGraphSide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.ucBFGraphSide, "ucBFGraphSide");
            this.ucBFGraphSide.ForeColor = System.Drawing.Color.Black;
            this.ucBFGraphSide.Name = "ucBFGraphSide";
            // 
            // ucLadderSelector
            // 
            this.ucLadderSelector.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.ucLadderSelector, "ucLadderSelector");
            this.ucLadderSelector.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.ucLadderSelector.Name = "ucLadderSelector";
            // 
            // ucLiveVideo
            // 
            this.ucLiveVideo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.ucLiveVideo, "ucLiveVideo");
            this.ucLiveVideo.ForeColor = System.Drawing.Color.White;
            this.ucLiveVideo.Name = "ucLiveVideo";
            // 
            // ucControlTools
            // 
            this.ucControlTools.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.ucControlTools, "ucControlTools");
            this.ucControlTools.ForeColor = System.Drawing.Color.White;
            this.ucControlTools.Name = "ucControlTools";
            // 
            // ucMarketDetail
            // 
            this.ucMarketDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.ucMarketDetail, "ucMarketDetail");
            this.ucMarketDetail.ForeColor = System.Drawing.Color.White;
            this.ucMarketDetail.Hedge = 0D;
            this.ucMarketDetail.Name = "ucMarketDetail";
            this.ucMarketDetail.Profit = 0D;
            this.ucMarketDetail.Status = "ACTIVE";
            // 
            // lockedLabel
            // 
            this.lockedLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            resources.ApplyResources(this.lockedLabel, "lockedLabel");
            this.lockedLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lockedLabel.Name = "lockedLabel";
            // 
            // chartButton
            // 
            this.chartButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(77)))), ((int)(((byte)(92)))));
            this.chartButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chartButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.chartButton.DownImage = null;
            this.chartButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.chart_hv;
            resources.ApplyResources(this.chartButton, "chartButton");
            this.chartButton.Name = "chartButton";
            this.chartButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.chart_nm;
            this.chartButton.TabStop = false;
            this.chartButton.Tag = "4";
            this.chartButton.TextColor = System.Drawing.Color.Black;
            this.tlToolTip.SetToolTip(this.chartButton, resources.GetString("chartButton.ToolTip"));
            this.chartButton.Click += new System.EventHandler(this.viewButton_Click);
            // 
            // multiButton
            // 
            this.multiButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(77)))), ((int)(((byte)(92)))));
            this.multiButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.multiButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.multiButton.DownImage = null;
            this.multiButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.multi_hv;
            resources.ApplyResources(this.multiButton, "multiButton");
            this.multiButton.Name = "multiButton";
            this.multiButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.multi_nm;
            this.multiButton.TabStop = false;
            this.multiButton.Tag = "3";
            this.multiButton.TextColor = System.Drawing.Color.Black;
            this.tlToolTip.SetToolTip(this.multiButton, resources.GetString("multiButton.ToolTip"));
            this.multiButton.Click += new System.EventHandler(this.viewButton_Click);
            // 
            // ladderButton
            // 
            this.ladderButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(77)))), ((int)(((byte)(92)))));
            this.ladderButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ladderButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ladderButton.DownImage = null;
            this.ladderButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.ladder_hv;
            resources.ApplyResources(this.ladderButton, "ladderButton");
            this.ladderButton.Name = "ladderButton";
            this.ladderButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.ladder_nm;
            this.ladderButton.TabStop = false;
            this.ladderButton.Tag = "2";
            this.ladderButton.TextColor = System.Drawing.Color.Black;
            this.tlToolTip.SetToolTip(this.ladderButton, resources.GetString("ladderButton.ToolTip"));
            this.ladderButton.Click += new System.EventHandler(this.viewButton_Click);
            // 
            // gridButton
            // 
            this.gridButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(77)))), ((int)(((byte)(92)))));
            this.gridButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.gridButton.DownImage = null;
            this.gridButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.grid_hv;
            resources.ApplyResources(this.gridButton, "gridButton");
            this.gridButton.Name = "gridButton";
            this.gridButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.grid_nm;
            this.gridButton.TabStop = false;
            this.gridButton.Tag = "1";
            this.gridButton.TextColor = System.Drawing.Color.Black;
            this.tlToolTip.SetToolTip(this.gridButton, resources.GetString("gridButton.ToolTip"));
            this.gridButton.Click += new System.EventHandler(this.viewButton_Click);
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
            // viewsPanel
            // 
            this.viewsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            this.viewsPanel.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.grid_ladder;
            resources.ApplyResources(this.viewsPanel, "viewsPanel");
            this.viewsPanel.Controls.Add(this.chartButton);
            this.viewsPanel.Controls.Add(this.restoreImageButton);
            this.viewsPanel.Controls.Add(this.multiButton);
            this.viewsPanel.Controls.Add(this.ladderButton);
            this.viewsPanel.Controls.Add(this.gridButton);
            this.viewsPanel.Controls.Add(this.liveScorePictureBox);
            this.viewsPanel.Name = "viewsPanel";
            // 
            // restoreImageButton
            // 
            this.restoreImageButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(77)))), ((int)(((byte)(92)))));
            this.restoreImageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.restoreImageButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.restoreImageButton.DownImage = null;
            this.restoreImageButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.restore_hv;
            resources.ApplyResources(this.restoreImageButton, "restoreImageButton");
            this.restoreImageButton.Name = "restoreImageButton";
            this.restoreImageButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.restore_nm;
            this.restoreImageButton.TabStop = false;
            this.restoreImageButton.TextColor = System.Drawing.Color.Black;
            this.restoreImageButton.Click += new System.EventHandler(this.restoreImageButton_Click);
            // 
            // liveScorePictureBox
            // 
            this.liveScorePictureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(77)))), ((int)(((byte)(92)))));
            this.liveScorePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.liveScorePictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.livescore_on;
            resources.ApplyResources(this.liveScorePictureBox, "liveScorePictureBox");
            this.liveScorePictureBox.Name = "liveScorePictureBox";
            this.liveScorePictureBox.TabStop = false;
            this.liveScorePictureBox.Click += new System.EventHandler(this.liveScorePictureBox_Click);
            // 
            // sidebarContextMenuStrip
            // 
            this.sidebarContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detalhesDoMercadoToolStripMenuItem,
            this.automatismosToolStripMenuItem,
            this.betfairLiveVideoToolStripMenuItem,
            this.definiçõesDaEscadaToolStripMenuItem,
            this.gráficoDaBetfairToolStripMenuItem,
            this.definiçãoDeApostasToolStripMenuItem,
            this.apostasNãoCorrespondidasToolStripMenuItem,
            this.apostasToolStripMenuItem,
            this.correspoToolStripMenuItem,
            this.mercadosSemelhantesToolStripMenuItem});
            this.sidebarContextMenuStrip.Name = "sidebarContextMenuStrip";
            resources.ApplyResources(this.sidebarContextMenuStrip, "sidebarContextMenuStrip");
            // 
            // detalhesDoMercadoToolStripMenuItem
            // 
            this.detalhesDoMercadoToolStripMenuItem.Checked = true;
            this.detalhesDoMercadoToolStripMenuItem.CheckOnClick = true;
            this.detalhesDoMercadoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.detalhesDoMercadoToolStripMenuItem.Name = "detalhesDoMercadoToolStripMenuItem";
            resources.ApplyResources(this.detalhesDoMercadoToolStripMenuItem, "detalhesDoMercadoToolStripMenuItem");
            this.detalhesDoMercadoToolStripMenuItem.Tag = "1";
            this.detalhesDoMercadoToolStripMenuItem.CheckedChanged += new System.EventHandler(this.toolStripMenuItem_CheckedChanged);
            // 
            // automatismosToolStripMenuItem
            // 
            this.automatismosToolStripMenuItem.Checked = true;
            this.automatismosToolStripMenuItem.CheckOnClick = true;
            this.automatismosToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.automatismosToolStripMenuItem.Name = "automatismosToolStripMenuItem";
            resources.ApplyResources(this.automatismosToolStripMenuItem, "automatismosToolStripMenuItem");
            this.automatismosToolStripMenuItem.Tag = "2";
            this.automatismosToolStripMenuItem.CheckedChanged += new System.EventHandler(this.toolStripMenuItem_CheckedChanged);
            // 
            // betfairLiveVideoToolStripMenuItem
            // 
            this.betfairLiveVideoToolStripMenuItem.Checked = true;
            this.betfairLiveVideoToolStripMenuItem.CheckOnClick = true;
            this.betfairLiveVideoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.betfairLiveVideoToolStripMenuItem.Name = "betfairLiveVideoToolStripMenuItem";
            resources.ApplyResources(this.betfairLiveVideoToolStripMenuItem, "betfairLiveVideoToolStripMenuItem");
            this.betfairLiveVideoToolStripMenuItem.Tag = "10";
            this.betfairLiveVideoToolStripMenuItem.CheckedChanged += new System.EventHandler(this.toolStripMenuItem_CheckedChanged);
            // 
            // definiçõesDaEscadaToolStripMenuItem
            // 
            this.definiçõesDaEscadaToolStripMenuItem.Checked = true;
            this.definiçõesDaEscadaToolStripMenuItem.CheckOnClick = true;
            this.definiçõesDaEscadaToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.definiçõesDaEscadaToolStripMenuItem.Name = "definiçõesDaEscadaToolStripMenuItem";
            resources.ApplyResources(this.definiçõesDaEscadaToolStripMenuItem, "definiçõesDaEscadaToolStripMenuItem");
            this.definiçõesDaEscadaToolStripMenuItem.Tag = "3";
            this.definiçõesDaEscadaToolStripMenuItem.CheckedChanged += new System.EventHandler(this.toolStripMenuItem_CheckedChanged);
            // 
            // gráficoDaBetfairToolStripMenuItem
            // 
            this.gráficoDaBetfairToolStripMenuItem.Checked = true;
            this.gráficoDaBetfairToolStripMenuItem.CheckOnClick = true;
            this.gráficoDaBetfairToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gráficoDaBetfairToolStripMenuItem.Name = "gráficoDaBetfairToolStripMenuItem";
            resources.ApplyResources(this.gráficoDaBetfairToolStripMenuItem, "gráficoDaBetfairToolStripMenuItem");
            this.gráficoDaBetfairToolStripMenuItem.Tag = "4";
            this.gráficoDaBetfairToolStripMenuItem.CheckedChanged += new System.EventHandler(this.toolStripMenuItem_CheckedChanged);
            // 
            // definiçãoDeApostasToolStripMenuItem
            // 
            this.definiçãoDeApostasToolStripMenuItem.Checked = true;
            this.definiçãoDeApostasToolStripMenuItem.CheckOnClick = true;
            this.definiçãoDeApostasToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.definiçãoDeApostasToolStripMenuItem.Name = "definiçãoDeApostasToolStripMenuItem";
            resources.ApplyResources(this.definiçãoDeApostasToolStripMenuItem, "definiçãoDeApostasToolStripMenuItem");
            this.definiçãoDeApostasToolStripMenuItem.Tag = "5";
            this.definiçãoDeApostasToolStripMenuItem.CheckedChanged += new System.EventHandler(this.toolStripMenuItem_CheckedChanged);
            // 
            // apostasNãoCorrespondidasToolStripMenuItem
            // 
            this.apostasNãoCorrespondidasToolStripMenuItem.Checked = true;
            this.apostasNãoCorrespondidasToolStripMenuItem.CheckOnClick = true;
            this.apostasNãoCorrespondidasToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.apostasNãoCorrespondidasToolStripMenuItem.Name = "apostasNãoCorrespondidasToolStripMenuItem";
            resources.ApplyResources(this.apostasNãoCorrespondidasToolStripMenuItem, "apostasNãoCorrespondidasToolStripMenuItem");
            this.apostasNãoCorrespondidasToolStripMenuItem.Tag = "6";
            this.apostasNãoCorrespondidasToolStripMenuItem.CheckedChanged += new System.EventHandler(this.toolStripMenuItem_CheckedChanged);
            // 
            // apostasToolStripMenuItem
            // 
            this.apostasToolStripMenuItem.Checked = true;
            this.apostasToolStripMenuItem.CheckOnClick = true;
            this.apostasToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.apostasToolStripMenuItem.Name = "apostasToolStripMenuItem";
            resources.ApplyResources(this.apostasToolStripMenuItem, "apostasToolStripMenuItem");
            this.apostasToolStripMenuItem.Tag = "7";
            this.apostasToolStripMenuItem.CheckedChanged += new System.EventHandler(this.toolStripMenuItem_CheckedChanged);
            // 
            // correspoToolStripMenuItem
            // 
            this.correspoToolStripMenuItem.Checked = true;
            this.correspoToolStripMenuItem.CheckOnClick = true;
            this.correspoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.correspoToolStripMenuItem.Name = "correspoToolStripMenuItem";
            resources.ApplyResources(this.correspoToolStripMenuItem, "correspoToolStripMenuItem");
            this.correspoToolStripMenuItem.Tag = "8";
            this.correspoToolStripMenuItem.CheckedChanged += new System.EventHandler(this.toolStripMenuItem_CheckedChanged);
            // 
            // mercadosSemelhantesToolStripMenuItem
            // 
            this.mercadosSemelhantesToolStripMenuItem.Checked = true;
            this.mercadosSemelhantesToolStripMenuItem.CheckOnClick = true;
            this.mercadosSemelhantesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mercadosSemelhantesToolStripMenuItem.Name = "mercadosSemelhantesToolStripMenuItem";
            resources.ApplyResources(this.mercadosSemelhantesToolStripMenuItem, "mercadosSemelhantesToolStripMenuItem");
            this.mercadosSemelhantesToolStripMenuItem.Tag = "9";
            this.mercadosSemelhantesToolStripMenuItem.CheckedChanged += new System.EventHandler(this.toolStripMenuItem_CheckedChanged);
            // 
            // UCMarketInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            this.ContextMenuStrip = this.sidebarContextMenuStrip;
            this.Controls.Add(this.lockedLabel);
            this.Controls.Add(this.infoPanel);
            this.Controls.Add(this.downButton);
            this.Controls.Add(this.upButton);
            this.Controls.Add(this.viewsPanel);
            this.Name = "UCMarketInfo";
            this.Load += new System.EventHandler(this.UCMarketInfo_Load);
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            this.contentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ladderButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridButton)).EndInit();
            this.viewsPanel.ResumeLayout(false);
            this.viewsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.restoreImageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveScorePictureBox)).EndInit();
            this.sidebarContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Panel viewsPanel;
        private CALTADEX.WindowsApp.CustomControls.RepeatButton upButton;
        private CALTADEX.WindowsApp.CustomControls.RepeatButton downButton;
        private System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Panel contentPanel;
        private UCLayBets ucLayBets;
        private UCBackBets ucBackBets;
        private UCUnmatchedBets ucUnmatchedBets;
        private UCBetDefinition ucBetDefinition;
        private UCLiveVideo ucLiveVideo;
        public UCMarketDetail ucMarketDetail;
        private System.Windows.Forms.Label lockedLabel;
        public System.Windows.Forms.PictureBox liveScorePictureBox;
        private UCNextMarkets ucNextMarkets;
        private System.Windows.Forms.ToolTip tlToolTip;
        public UCLadderSelector ucLadderSelector;
        private CALTADEX.WindowsApp.CustomControls.ImageButton gridButton;
        private CALTADEX.WindowsApp.CustomControls.ImageButton ladderButton;
        private CALTADEX.WindowsApp.CustomControls.ImageButton multiButton;
        private CALTADEX.WindowsApp.CustomControls.ImageButton restoreImageButton;
        public UCBFGraphSide ucBFGraphSide;
        private CALTADEX.WindowsApp.CustomControls.ImageButton chartButton;
        public UCControlTools ucControlTools;
        private System.Windows.Forms.ContextMenuStrip sidebarContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem detalhesDoMercadoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem automatismosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gráficoDaBetfairToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem definiçãoDeApostasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem apostasNãoCorrespondidasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem apostasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem correspoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem definiçõesDaEscadaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mercadosSemelhantesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem betfairLiveVideoToolStripMenuItem;
    }
}
