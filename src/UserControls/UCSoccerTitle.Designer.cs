namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCSoccerTitle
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSoccerTitle));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.rakingLabel = new System.Windows.Forms.Label();
            this.statsLabel = new System.Windows.Forms.Label();
            this.rankingButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.statsPictureBox = new System.Windows.Forms.PictureBox();
            this.matchedLabel = new System.Windows.Forms.Label();
            this.labelMatchedLabel = new System.Windows.Forms.Label();
            this.typeImageButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.changeLadderOrderPictureBox = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.centerLadderPictureBox = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.oddsCalculatorPictureBox = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.profitTypeButton = new System.Windows.Forms.Label();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.dataPictureBox = new System.Windows.Forms.PictureBox();
            this.dateLabel = new System.Windows.Forms.Label();
            this.leagueLabel = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.statsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.awayShotsLabel = new System.Windows.Forms.Label();
            this.homeShotsLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.shotsPanel = new System.Windows.Forms.Panel();
            this.shotsLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.awayFoulsLabel = new System.Windows.Forms.Label();
            this.homeFoulsLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.foulsPanel = new System.Windows.Forms.Panel();
            this.foulsLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.awayBallLabel = new System.Windows.Forms.Label();
            this.homeBallLabel = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.ballPanel = new System.Windows.Forms.Panel();
            this.ballLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.awaySavesLabel = new System.Windows.Forms.Label();
            this.homeSavesLabel = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.savesPanel = new System.Windows.Forms.Panel();
            this.savesLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.awayCornersLabel = new System.Windows.Forms.Label();
            this.homeCornersLabel = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cornersPanel = new System.Windows.Forms.Panel();
            this.cornersLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.awayOffsidesLabel = new System.Windows.Forms.Label();
            this.homeOffsidesLabel = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.offsidesPanel = new System.Windows.Forms.Panel();
            this.offsidesLabel = new System.Windows.Forms.Label();
            this.teamsPanel = new System.Windows.Forms.Panel();
            this.keyPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.keyLabel = new System.Windows.Forms.Label();
            this.commentsImgLabel = new System.Windows.Forms.Label();
            this.scoreTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.secondHalfPanel = new System.Windows.Forms.Panel();
            this.secondHalfTimelineEmptyPanel = new System.Windows.Forms.Panel();
            this.secondHalfTimelineLabel = new System.Windows.Forms.Label();
            this.firstHalfPanel = new System.Windows.Forms.Panel();
            this.firstHalfTimelineEmptyPanel = new System.Windows.Forms.Panel();
            this.firstHalfTimelineLabel = new System.Windows.Forms.Label();
            this.timeElapsedLabel = new System.Windows.Forms.Label();
            this.teamsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.homeTeamLabel = new System.Windows.Forms.Label();
            this.awayTeamLabel = new System.Windows.Forms.Label();
            this.scoreLabel = new System.Windows.Forms.Label();
            this.leftSepPictureBox = new System.Windows.Forms.PictureBox();
            this.rightSepPictureBox = new System.Windows.Forms.PictureBox();
            this.awayTeamPictureBox = new System.Windows.Forms.PictureBox();
            this.homeTeamPictureBox = new System.Windows.Forms.PictureBox();
            this.commentariesLabel = new System.Windows.Forms.Label();
            this.league2Label = new System.Windows.Forms.Label();
            this.date2Label = new System.Windows.Forms.Label();
            this.infoPictureBox = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.scoresImageList = new System.Windows.Forms.ImageList(this.components);
            this.marketsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.scoresToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.keyTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rankingButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statsPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeImageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeLadderOrderPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.centerLadderPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oddsCalculatorPictureBox)).BeginInit();
            this.infoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataPictureBox)).BeginInit();
            this.panel7.SuspendLayout();
            this.statsTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.shotsPanel.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.foulsPanel.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.ballPanel.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.savesPanel.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.cornersPanel.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.offsidesPanel.SuspendLayout();
            this.teamsPanel.SuspendLayout();
            this.keyPanel.SuspendLayout();
            this.scoreTableLayoutPanel.SuspendLayout();
            this.secondHalfPanel.SuspendLayout();
            this.secondHalfTimelineEmptyPanel.SuspendLayout();
            this.firstHalfPanel.SuspendLayout();
            this.firstHalfTimelineEmptyPanel.SuspendLayout();
            this.teamsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftSepPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightSepPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.awayTeamPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeTeamPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).BeginInit();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(44)))), ((int)(((byte)(55)))));
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.contentPanel);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.leftPanel);
            this.panel1.Name = "panel1";
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.ls_soccer_bottom;
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.rakingLabel);
            this.contentPanel.Controls.Add(this.statsLabel);
            this.contentPanel.Controls.Add(this.rankingButton);
            this.contentPanel.Controls.Add(this.statsPictureBox);
            this.contentPanel.Controls.Add(this.matchedLabel);
            this.contentPanel.Controls.Add(this.labelMatchedLabel);
            this.contentPanel.Controls.Add(this.typeImageButton);
            this.contentPanel.Controls.Add(this.changeLadderOrderPictureBox);
            this.contentPanel.Controls.Add(this.centerLadderPictureBox);
            this.contentPanel.Controls.Add(this.oddsCalculatorPictureBox);
            this.contentPanel.Controls.Add(this.profitTypeButton);
            this.contentPanel.Controls.Add(this.infoPanel);
            this.contentPanel.Controls.Add(this.panel7);
            this.contentPanel.Controls.Add(this.teamsPanel);
            this.contentPanel.Controls.Add(this.infoPictureBox);
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Name = "contentPanel";
            // 
            // rakingLabel
            // 
            resources.ApplyResources(this.rakingLabel, "rakingLabel");
            this.rakingLabel.Name = "rakingLabel";
            // 
            // statsLabel
            // 
            resources.ApplyResources(this.statsLabel, "statsLabel");
            this.statsLabel.Name = "statsLabel";
            // 
            // rankingButton
            // 
            resources.ApplyResources(this.rankingButton, "rankingButton");
            this.rankingButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rankingButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.rankingButton.DownImage = null;
            this.rankingButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.stats_hv;
            this.rankingButton.Name = "rankingButton";
            this.rankingButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.stats_nm;
            this.rankingButton.TabStop = false;
            this.rankingButton.TextColor = System.Drawing.Color.Black;
            this.rankingButton.Click += new System.EventHandler(this.rankingButton_Click);
            // 
            // statsPictureBox
            // 
            resources.ApplyResources(this.statsPictureBox, "statsPictureBox");
            this.statsPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.statsPictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.dados_nm;
            this.statsPictureBox.Name = "statsPictureBox";
            this.statsPictureBox.TabStop = false;
            this.statsPictureBox.Click += new System.EventHandler(this.statsPictureBox_Click);
            // 
            // matchedLabel
            // 
            resources.ApplyResources(this.matchedLabel, "matchedLabel");
            this.matchedLabel.AutoEllipsis = true;
            this.matchedLabel.ForeColor = System.Drawing.Color.White;
            this.matchedLabel.Name = "matchedLabel";
            // 
            // labelMatchedLabel
            // 
            resources.ApplyResources(this.labelMatchedLabel, "labelMatchedLabel");
            this.labelMatchedLabel.AutoEllipsis = true;
            this.labelMatchedLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.labelMatchedLabel.Name = "labelMatchedLabel";
            // 
            // typeImageButton
            // 
            resources.ApplyResources(this.typeImageButton, "typeImageButton");
            this.typeImageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.typeImageButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.typeImageButton.DownImage = null;
            this.typeImageButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.mercado_hv;
            this.typeImageButton.Name = "typeImageButton";
            this.typeImageButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.mercado_nm;
            this.typeImageButton.TabStop = false;
            this.typeImageButton.TextColor = System.Drawing.Color.White;
            this.typeImageButton.Click += new System.EventHandler(this.typeLabel_Click);
            // 
            // changeLadderOrderPictureBox
            // 
            this.changeLadderOrderPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.changeLadderOrderPictureBox.DialogResult = System.Windows.Forms.DialogResult.None;
            this.changeLadderOrderPictureBox.DownImage = null;
            this.changeLadderOrderPictureBox.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.BL_hv;
            resources.ApplyResources(this.changeLadderOrderPictureBox, "changeLadderOrderPictureBox");
            this.changeLadderOrderPictureBox.Name = "changeLadderOrderPictureBox";
            this.changeLadderOrderPictureBox.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.BL_nm;
            this.changeLadderOrderPictureBox.TabStop = false;
            this.changeLadderOrderPictureBox.TextColor = System.Drawing.Color.Black;
            this.changeLadderOrderPictureBox.Click += new System.EventHandler(this.changeLadderOrderPictureBox_Click);
            // 
            // centerLadderPictureBox
            // 
            this.centerLadderPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.centerLadderPictureBox.DialogResult = System.Windows.Forms.DialogResult.None;
            this.centerLadderPictureBox.DownImage = null;
            this.centerLadderPictureBox.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.centrar_hv;
            resources.ApplyResources(this.centerLadderPictureBox, "centerLadderPictureBox");
            this.centerLadderPictureBox.Name = "centerLadderPictureBox";
            this.centerLadderPictureBox.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.centrar_nm;
            this.centerLadderPictureBox.TabStop = false;
            this.centerLadderPictureBox.TextColor = System.Drawing.Color.Black;
            this.centerLadderPictureBox.Click += new System.EventHandler(this.centerLadderPictureBox_Click);
            // 
            // oddsCalculatorPictureBox
            // 
            this.oddsCalculatorPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.oddsCalculatorPictureBox.DialogResult = System.Windows.Forms.DialogResult.None;
            this.oddsCalculatorPictureBox.DownImage = null;
            this.oddsCalculatorPictureBox.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.calc_hv;
            resources.ApplyResources(this.oddsCalculatorPictureBox, "oddsCalculatorPictureBox");
            this.oddsCalculatorPictureBox.Name = "oddsCalculatorPictureBox";
            this.oddsCalculatorPictureBox.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.calc_nm;
            this.oddsCalculatorPictureBox.TabStop = false;
            this.oddsCalculatorPictureBox.TextColor = System.Drawing.Color.Black;
            this.oddsCalculatorPictureBox.Click += new System.EventHandler(this.oddsCalculatorPictureBox_Click);
            // 
            // profitTypeButton
            // 
            this.profitTypeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.profitTypeButton, "profitTypeButton");
            this.profitTypeButton.ForeColor = System.Drawing.Color.Black;
            this.profitTypeButton.Image = global::CALTADEX.WindowsApp.Properties.Resources.level_nm;
            this.profitTypeButton.Name = "profitTypeButton";
            this.profitTypeButton.Click += new System.EventHandler(this.profitTypeButton_Click);
            // 
            // infoPanel
            // 
            this.infoPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(33)))), ((int)(((byte)(41)))));
            this.infoPanel.Controls.Add(this.dataPictureBox);
            this.infoPanel.Controls.Add(this.dateLabel);
            this.infoPanel.Controls.Add(this.leagueLabel);
            resources.ApplyResources(this.infoPanel, "infoPanel");
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBorder_Paint);
            // 
            // dataPictureBox
            // 
            this.dataPictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.i;
            resources.ApplyResources(this.dataPictureBox, "dataPictureBox");
            this.dataPictureBox.Name = "dataPictureBox";
            this.dataPictureBox.TabStop = false;
            // 
            // dateLabel
            // 
            resources.ApplyResources(this.dateLabel, "dateLabel");
            this.dateLabel.Name = "dateLabel";
            // 
            // leagueLabel
            // 
            this.leagueLabel.AutoEllipsis = true;
            resources.ApplyResources(this.leagueLabel, "leagueLabel");
            this.leagueLabel.Name = "leagueLabel";
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(33)))), ((int)(((byte)(41)))));
            this.panel7.Controls.Add(this.statsTableLayoutPanel);
            this.panel7.Name = "panel7";
            this.panel7.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBorder_Paint);
            // 
            // statsTableLayoutPanel
            // 
            resources.ApplyResources(this.statsTableLayoutPanel, "statsTableLayoutPanel");
            this.statsTableLayoutPanel.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.statsTableLayoutPanel.Controls.Add(this.tableLayoutPanel3, 2, 0);
            this.statsTableLayoutPanel.Controls.Add(this.tableLayoutPanel4, 4, 0);
            this.statsTableLayoutPanel.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.statsTableLayoutPanel.Controls.Add(this.tableLayoutPanel6, 2, 1);
            this.statsTableLayoutPanel.Controls.Add(this.tableLayoutPanel8, 4, 1);
            this.statsTableLayoutPanel.Name = "statsTableLayoutPanel";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.awayShotsLabel, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.homeShotsLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.shotsPanel, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // awayShotsLabel
            // 
            resources.ApplyResources(this.awayShotsLabel, "awayShotsLabel");
            this.awayShotsLabel.Name = "awayShotsLabel";
            this.tableLayoutPanel2.SetRowSpan(this.awayShotsLabel, 2);
            // 
            // homeShotsLabel
            // 
            resources.ApplyResources(this.homeShotsLabel, "homeShotsLabel");
            this.homeShotsLabel.Name = "homeShotsLabel";
            this.tableLayoutPanel2.SetRowSpan(this.homeShotsLabel, 2);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // shotsPanel
            // 
            this.shotsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(153)))), ((int)(((byte)(187)))));
            this.shotsPanel.Controls.Add(this.shotsLabel);
            resources.ApplyResources(this.shotsPanel, "shotsPanel");
            this.shotsPanel.Name = "shotsPanel";
            // 
            // shotsLabel
            // 
            resources.ApplyResources(this.shotsLabel, "shotsLabel");
            this.shotsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(74)))), ((int)(((byte)(92)))));
            this.shotsLabel.Name = "shotsLabel";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.awayFoulsLabel, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.homeFoulsLabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label7, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.foulsPanel, 1, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // awayFoulsLabel
            // 
            resources.ApplyResources(this.awayFoulsLabel, "awayFoulsLabel");
            this.awayFoulsLabel.Name = "awayFoulsLabel";
            this.tableLayoutPanel3.SetRowSpan(this.awayFoulsLabel, 2);
            // 
            // homeFoulsLabel
            // 
            resources.ApplyResources(this.homeFoulsLabel, "homeFoulsLabel");
            this.homeFoulsLabel.Name = "homeFoulsLabel";
            this.tableLayoutPanel3.SetRowSpan(this.homeFoulsLabel, 2);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // foulsPanel
            // 
            this.foulsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(153)))), ((int)(((byte)(187)))));
            this.foulsPanel.Controls.Add(this.foulsLabel);
            resources.ApplyResources(this.foulsPanel, "foulsPanel");
            this.foulsPanel.Name = "foulsPanel";
            // 
            // foulsLabel
            // 
            resources.ApplyResources(this.foulsLabel, "foulsLabel");
            this.foulsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(74)))), ((int)(((byte)(92)))));
            this.foulsLabel.Name = "foulsLabel";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.awayBallLabel, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.homeBallLabel, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label11, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.ballPanel, 1, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // awayBallLabel
            // 
            resources.ApplyResources(this.awayBallLabel, "awayBallLabel");
            this.awayBallLabel.Name = "awayBallLabel";
            this.tableLayoutPanel4.SetRowSpan(this.awayBallLabel, 2);
            // 
            // homeBallLabel
            // 
            resources.ApplyResources(this.homeBallLabel, "homeBallLabel");
            this.homeBallLabel.Name = "homeBallLabel";
            this.tableLayoutPanel4.SetRowSpan(this.homeBallLabel, 2);
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // ballPanel
            // 
            this.ballPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(153)))), ((int)(((byte)(187)))));
            this.ballPanel.Controls.Add(this.ballLabel);
            resources.ApplyResources(this.ballPanel, "ballPanel");
            this.ballPanel.Name = "ballPanel";
            // 
            // ballLabel
            // 
            resources.ApplyResources(this.ballLabel, "ballLabel");
            this.ballLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(74)))), ((int)(((byte)(92)))));
            this.ballLabel.Name = "ballLabel";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.awaySavesLabel, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.homeSavesLabel, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.label15, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.savesPanel, 1, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // awaySavesLabel
            // 
            resources.ApplyResources(this.awaySavesLabel, "awaySavesLabel");
            this.awaySavesLabel.Name = "awaySavesLabel";
            this.tableLayoutPanel5.SetRowSpan(this.awaySavesLabel, 2);
            // 
            // homeSavesLabel
            // 
            resources.ApplyResources(this.homeSavesLabel, "homeSavesLabel");
            this.homeSavesLabel.Name = "homeSavesLabel";
            this.tableLayoutPanel5.SetRowSpan(this.homeSavesLabel, 2);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // savesPanel
            // 
            this.savesPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(153)))), ((int)(((byte)(187)))));
            this.savesPanel.Controls.Add(this.savesLabel);
            resources.ApplyResources(this.savesPanel, "savesPanel");
            this.savesPanel.Name = "savesPanel";
            // 
            // savesLabel
            // 
            resources.ApplyResources(this.savesLabel, "savesLabel");
            this.savesLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(74)))), ((int)(((byte)(92)))));
            this.savesLabel.Name = "savesLabel";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.awayCornersLabel, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.homeCornersLabel, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.label19, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.cornersPanel, 1, 1);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // awayCornersLabel
            // 
            resources.ApplyResources(this.awayCornersLabel, "awayCornersLabel");
            this.awayCornersLabel.Name = "awayCornersLabel";
            this.tableLayoutPanel6.SetRowSpan(this.awayCornersLabel, 2);
            // 
            // homeCornersLabel
            // 
            resources.ApplyResources(this.homeCornersLabel, "homeCornersLabel");
            this.homeCornersLabel.Name = "homeCornersLabel";
            this.tableLayoutPanel6.SetRowSpan(this.homeCornersLabel, 2);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // cornersPanel
            // 
            this.cornersPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(153)))), ((int)(((byte)(187)))));
            this.cornersPanel.Controls.Add(this.cornersLabel);
            resources.ApplyResources(this.cornersPanel, "cornersPanel");
            this.cornersPanel.Name = "cornersPanel";
            // 
            // cornersLabel
            // 
            resources.ApplyResources(this.cornersLabel, "cornersLabel");
            this.cornersLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(74)))), ((int)(((byte)(92)))));
            this.cornersLabel.Name = "cornersLabel";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.awayOffsidesLabel, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.homeOffsidesLabel, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.label25, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.offsidesPanel, 1, 1);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // awayOffsidesLabel
            // 
            resources.ApplyResources(this.awayOffsidesLabel, "awayOffsidesLabel");
            this.awayOffsidesLabel.Name = "awayOffsidesLabel";
            this.tableLayoutPanel8.SetRowSpan(this.awayOffsidesLabel, 2);
            // 
            // homeOffsidesLabel
            // 
            resources.ApplyResources(this.homeOffsidesLabel, "homeOffsidesLabel");
            this.homeOffsidesLabel.Name = "homeOffsidesLabel";
            this.tableLayoutPanel8.SetRowSpan(this.homeOffsidesLabel, 2);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // offsidesPanel
            // 
            this.offsidesPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(153)))), ((int)(((byte)(187)))));
            this.offsidesPanel.Controls.Add(this.offsidesLabel);
            resources.ApplyResources(this.offsidesPanel, "offsidesPanel");
            this.offsidesPanel.Name = "offsidesPanel";
            // 
            // offsidesLabel
            // 
            resources.ApplyResources(this.offsidesLabel, "offsidesLabel");
            this.offsidesLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(74)))), ((int)(((byte)(92)))));
            this.offsidesLabel.Name = "offsidesLabel";
            // 
            // teamsPanel
            // 
            resources.ApplyResources(this.teamsPanel, "teamsPanel");
            this.teamsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(33)))), ((int)(((byte)(41)))));
            this.teamsPanel.Controls.Add(this.keyPanel);
            this.teamsPanel.Controls.Add(this.commentsImgLabel);
            this.teamsPanel.Controls.Add(this.scoreTableLayoutPanel);
            this.teamsPanel.Controls.Add(this.teamsTableLayoutPanel);
            this.teamsPanel.Controls.Add(this.awayTeamPictureBox);
            this.teamsPanel.Controls.Add(this.homeTeamPictureBox);
            this.teamsPanel.Controls.Add(this.commentariesLabel);
            this.teamsPanel.Controls.Add(this.league2Label);
            this.teamsPanel.Controls.Add(this.date2Label);
            this.teamsPanel.Name = "teamsPanel";
            this.teamsPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBorder_Paint);
            // 
            // keyPanel
            // 
            resources.ApplyResources(this.keyPanel, "keyPanel");
            this.keyPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(59)))), ((int)(((byte)(69)))));
            this.keyPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.keyPanel.Controls.Add(this.label3);
            this.keyPanel.Controls.Add(this.keyLabel);
            this.keyPanel.Name = "keyPanel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // keyLabel
            // 
            this.keyLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(73)))), ((int)(((byte)(82)))));
            resources.ApplyResources(this.keyLabel, "keyLabel");
            this.keyLabel.Name = "keyLabel";
            // 
            // commentsImgLabel
            // 
            this.commentsImgLabel.AutoEllipsis = true;
            this.commentsImgLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(84)))), ((int)(((byte)(99)))));
            resources.ApplyResources(this.commentsImgLabel, "commentsImgLabel");
            this.commentsImgLabel.Image = global::CALTADEX.WindowsApp.Properties.Resources.comments;
            this.commentsImgLabel.Name = "commentsImgLabel";
            // 
            // scoreTableLayoutPanel
            // 
            resources.ApplyResources(this.scoreTableLayoutPanel, "scoreTableLayoutPanel");
            this.scoreTableLayoutPanel.Controls.Add(this.secondHalfPanel, 2, 0);
            this.scoreTableLayoutPanel.Controls.Add(this.firstHalfPanel, 0, 0);
            this.scoreTableLayoutPanel.Controls.Add(this.timeElapsedLabel, 1, 0);
            this.scoreTableLayoutPanel.Name = "scoreTableLayoutPanel";
            this.scoreTableLayoutPanel.SizeChanged += new System.EventHandler(this.scoreTableLayoutPanel_SizeChanged);
            // 
            // secondHalfPanel
            // 
            this.secondHalfPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(33)))), ((int)(((byte)(41)))));
            this.secondHalfPanel.Controls.Add(this.secondHalfTimelineEmptyPanel);
            resources.ApplyResources(this.secondHalfPanel, "secondHalfPanel");
            this.secondHalfPanel.Name = "secondHalfPanel";
            // 
            // secondHalfTimelineEmptyPanel
            // 
            resources.ApplyResources(this.secondHalfTimelineEmptyPanel, "secondHalfTimelineEmptyPanel");
            this.secondHalfTimelineEmptyPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(88)))));
            this.secondHalfTimelineEmptyPanel.Controls.Add(this.secondHalfTimelineLabel);
            this.secondHalfTimelineEmptyPanel.Name = "secondHalfTimelineEmptyPanel";
            // 
            // secondHalfTimelineLabel
            // 
            this.secondHalfTimelineLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(57)))));
            resources.ApplyResources(this.secondHalfTimelineLabel, "secondHalfTimelineLabel");
            this.secondHalfTimelineLabel.Name = "secondHalfTimelineLabel";
            // 
            // firstHalfPanel
            // 
            this.firstHalfPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(33)))), ((int)(((byte)(41)))));
            this.firstHalfPanel.Controls.Add(this.firstHalfTimelineEmptyPanel);
            resources.ApplyResources(this.firstHalfPanel, "firstHalfPanel");
            this.firstHalfPanel.Name = "firstHalfPanel";
            // 
            // firstHalfTimelineEmptyPanel
            // 
            resources.ApplyResources(this.firstHalfTimelineEmptyPanel, "firstHalfTimelineEmptyPanel");
            this.firstHalfTimelineEmptyPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(74)))), ((int)(((byte)(88)))));
            this.firstHalfTimelineEmptyPanel.Controls.Add(this.firstHalfTimelineLabel);
            this.firstHalfTimelineEmptyPanel.Name = "firstHalfTimelineEmptyPanel";
            // 
            // firstHalfTimelineLabel
            // 
            this.firstHalfTimelineLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(57)))));
            resources.ApplyResources(this.firstHalfTimelineLabel, "firstHalfTimelineLabel");
            this.firstHalfTimelineLabel.Name = "firstHalfTimelineLabel";
            // 
            // timeElapsedLabel
            // 
            resources.ApplyResources(this.timeElapsedLabel, "timeElapsedLabel");
            this.timeElapsedLabel.Name = "timeElapsedLabel";
            // 
            // teamsTableLayoutPanel
            // 
            resources.ApplyResources(this.teamsTableLayoutPanel, "teamsTableLayoutPanel");
            this.teamsTableLayoutPanel.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.teamsTableLayoutPanel.Controls.Add(this.homeTeamLabel, 0, 0);
            this.teamsTableLayoutPanel.Controls.Add(this.awayTeamLabel, 4, 0);
            this.teamsTableLayoutPanel.Controls.Add(this.scoreLabel, 2, 0);
            this.teamsTableLayoutPanel.Controls.Add(this.leftSepPictureBox, 1, 0);
            this.teamsTableLayoutPanel.Controls.Add(this.rightSepPictureBox, 3, 0);
            this.teamsTableLayoutPanel.Name = "teamsTableLayoutPanel";
            // 
            // homeTeamLabel
            // 
            this.homeTeamLabel.AutoEllipsis = true;
            this.homeTeamLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.homeTeamLabel, "homeTeamLabel");
            this.homeTeamLabel.Name = "homeTeamLabel";
            // 
            // awayTeamLabel
            // 
            this.awayTeamLabel.AutoEllipsis = true;
            this.awayTeamLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.awayTeamLabel, "awayTeamLabel");
            this.awayTeamLabel.Name = "awayTeamLabel";
            // 
            // scoreLabel
            // 
            this.scoreLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scoreLabel, "scoreLabel");
            this.scoreLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(229)))), ((int)(((byte)(0)))));
            this.scoreLabel.Name = "scoreLabel";
            // 
            // leftSepPictureBox
            // 
            resources.ApplyResources(this.leftSepPictureBox, "leftSepPictureBox");
            this.leftSepPictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_right_sep;
            this.leftSepPictureBox.Name = "leftSepPictureBox";
            this.leftSepPictureBox.TabStop = false;
            // 
            // rightSepPictureBox
            // 
            resources.ApplyResources(this.rightSepPictureBox, "rightSepPictureBox");
            this.rightSepPictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_left_sep;
            this.rightSepPictureBox.Name = "rightSepPictureBox";
            this.rightSepPictureBox.TabStop = false;
            // 
            // awayTeamPictureBox
            // 
            resources.ApplyResources(this.awayTeamPictureBox, "awayTeamPictureBox");
            this.awayTeamPictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.team_logo;
            this.awayTeamPictureBox.Name = "awayTeamPictureBox";
            this.awayTeamPictureBox.TabStop = false;
            // 
            // homeTeamPictureBox
            // 
            this.homeTeamPictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.team_logo;
            resources.ApplyResources(this.homeTeamPictureBox, "homeTeamPictureBox");
            this.homeTeamPictureBox.Name = "homeTeamPictureBox";
            this.homeTeamPictureBox.TabStop = false;
            // 
            // commentariesLabel
            // 
            resources.ApplyResources(this.commentariesLabel, "commentariesLabel");
            this.commentariesLabel.AutoEllipsis = true;
            this.commentariesLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(84)))), ((int)(((byte)(99)))));
            this.commentariesLabel.Name = "commentariesLabel";
            // 
            // league2Label
            // 
            resources.ApplyResources(this.league2Label, "league2Label");
            this.league2Label.AutoEllipsis = true;
            this.league2Label.Name = "league2Label";
            // 
            // date2Label
            // 
            resources.ApplyResources(this.date2Label, "date2Label");
            this.date2Label.AutoEllipsis = true;
            this.date2Label.Name = "date2Label";
            // 
            // infoPictureBox
            // 
            this.infoPictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.goLive;
            resources.ApplyResources(this.infoPictureBox, "infoPictureBox");
            this.infoPictureBox.Name = "infoPictureBox";
            this.infoPictureBox.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.ls_soccer_top;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(44)))), ((int)(((byte)(55)))));
            this.panel3.Controls.Add(this.rightPanel);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // rightPanel
            // 
            this.rightPanel.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.ls_soccer_right_small2;
            resources.ApplyResources(this.rightPanel, "rightPanel");
            this.rightPanel.Name = "rightPanel";
            // 
            // leftPanel
            // 
            this.leftPanel.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.ls_soccer_left_small2;
            resources.ApplyResources(this.leftPanel, "leftPanel");
            this.leftPanel.Name = "leftPanel";
            // 
            // scoresImageList
            // 
            this.scoresImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("scoresImageList.ImageStream")));
            this.scoresImageList.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(33)))), ((int)(((byte)(41)))));
            this.scoresImageList.Images.SetKeyName(0, "goal.png");
            this.scoresImageList.Images.SetKeyName(1, "yellow.png");
            this.scoresImageList.Images.SetKeyName(2, "red.png");
            this.scoresImageList.Images.SetKeyName(3, "substituicao.png");
            // 
            // marketsContextMenuStrip
            // 
            this.marketsContextMenuStrip.Name = "marketsContextMenuStrip";
            resources.ApplyResources(this.marketsContextMenuStrip, "marketsContextMenuStrip");
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.label21, 2, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.tableLayoutPanel7.SetRowSpan(this.label21, 2);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // keyTimer
            // 
            this.keyTimer.Interval = 2000;
            this.keyTimer.Tick += new System.EventHandler(this.keyTimer_Tick);
            // 
            // UCSoccerTitle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            this.Controls.Add(this.panel1);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCSoccerTitle";
            this.Load += new System.EventHandler(this.UCSoccerTitle_Load);
            this.panel1.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rankingButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statsPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeImageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeLadderOrderPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.centerLadderPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oddsCalculatorPictureBox)).EndInit();
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataPictureBox)).EndInit();
            this.panel7.ResumeLayout(false);
            this.statsTableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.shotsPanel.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.foulsPanel.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ballPanel.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.savesPanel.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.cornersPanel.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.offsidesPanel.ResumeLayout(false);
            this.teamsPanel.ResumeLayout(false);
            this.keyPanel.ResumeLayout(false);
            this.scoreTableLayoutPanel.ResumeLayout(false);
            this.secondHalfPanel.ResumeLayout(false);
            this.secondHalfTimelineEmptyPanel.ResumeLayout(false);
            this.firstHalfPanel.ResumeLayout(false);
            this.firstHalfTimelineEmptyPanel.ResumeLayout(false);
            this.teamsTableLayoutPanel.ResumeLayout(false);
            this.teamsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftSepPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightSepPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.awayTeamPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeTeamPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel rightPanel;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.PictureBox infoPictureBox;
        private CALTADEX.WindowsApp.CustomControls.ImageButton typeImageButton;
        private System.Windows.Forms.Label matchedLabel;
        private System.Windows.Forms.Label labelMatchedLabel;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel teamsPanel;
        private System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Label leagueLabel;
        private System.Windows.Forms.Label dateLabel;
        public System.Windows.Forms.Label profitTypeButton;
        private System.Windows.Forms.PictureBox homeTeamPictureBox;
        private System.Windows.Forms.PictureBox awayTeamPictureBox;
        private System.Windows.Forms.TableLayoutPanel teamsTableLayoutPanel;
        private System.Windows.Forms.Label homeTeamLabel;
        private System.Windows.Forms.Label awayTeamLabel;
        private System.Windows.Forms.Label scoreLabel;
        private System.Windows.Forms.PictureBox leftSepPictureBox;
        private System.Windows.Forms.PictureBox rightSepPictureBox;
        private System.Windows.Forms.TableLayoutPanel scoreTableLayoutPanel;
        private System.Windows.Forms.Panel secondHalfPanel;
        private System.Windows.Forms.Panel secondHalfTimelineEmptyPanel;
        private System.Windows.Forms.Label secondHalfTimelineLabel;
        private System.Windows.Forms.Panel firstHalfPanel;
        private System.Windows.Forms.Panel firstHalfTimelineEmptyPanel;
        private System.Windows.Forms.Label firstHalfTimelineLabel;
        private System.Windows.Forms.Label timeElapsedLabel;
        private System.Windows.Forms.Label league2Label;
        private System.Windows.Forms.Label date2Label;
        private System.Windows.Forms.ImageList scoresImageList;
        private System.Windows.Forms.ContextMenuStrip marketsContextMenuStrip;
        private System.Windows.Forms.ToolTip scoresToolTip;
        private System.Windows.Forms.Timer keyTimer;
        private System.Windows.Forms.Panel keyPanel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label keyLabel;
        private System.Windows.Forms.TableLayoutPanel statsTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label homeShotsLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label awayShotsLabel;
        private System.Windows.Forms.Panel shotsPanel;
        private System.Windows.Forms.Label shotsLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label awayFoulsLabel;
        private System.Windows.Forms.Label homeFoulsLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel foulsPanel;
        private System.Windows.Forms.Label foulsLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label awayBallLabel;
        private System.Windows.Forms.Label homeBallLabel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel ballPanel;
        private System.Windows.Forms.Label ballLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label awaySavesLabel;
        private System.Windows.Forms.Label homeSavesLabel;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel savesPanel;
        private System.Windows.Forms.Label savesLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label awayCornersLabel;
        private System.Windows.Forms.Label homeCornersLabel;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel cornersPanel;
        private System.Windows.Forms.Label cornersLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label awayOffsidesLabel;
        private System.Windows.Forms.Label homeOffsidesLabel;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel offsidesPanel;
        private System.Windows.Forms.Label offsidesLabel;
        public CALTADEX.WindowsApp.CustomControls.ImageButton oddsCalculatorPictureBox;
        public CALTADEX.WindowsApp.CustomControls.ImageButton centerLadderPictureBox;
        public CALTADEX.WindowsApp.CustomControls.ImageButton changeLadderOrderPictureBox;
        private System.Windows.Forms.PictureBox statsPictureBox;
        private CALTADEX.WindowsApp.CustomControls.ImageButton rankingButton;
        private System.Windows.Forms.Label statsLabel;
        private System.Windows.Forms.Label rakingLabel;
        private System.Windows.Forms.Label commentariesLabel;
        private System.Windows.Forms.Label commentsImgLabel;
        private System.Windows.Forms.PictureBox dataPictureBox;
    }
}
