namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCMarketTitle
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMarketTitle));
            this.panel1 = new System.Windows.Forms.Panel();
            this.containerPanel = new System.Windows.Forms.Panel();
            this.awayTeamPictureBox = new System.Windows.Forms.PictureBox();
            this.homeTeamPictureBox = new System.Windows.Forms.PictureBox();
            this.keyPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.keyLabel = new System.Windows.Forms.Label();
            this.horsePanel = new System.Windows.Forms.Panel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.horseLabel = new System.Windows.Forms.Label();
            this.matchedLabel = new System.Windows.Forms.Label();
            this.typeImageButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.labelMatchedLabel = new System.Windows.Forms.Label();
            this.leagueLabel = new System.Windows.Forms.Label();
            this.dateLabel = new System.Windows.Forms.Label();
            this.teamsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.homeTeamLabel = new System.Windows.Forms.Label();
            this.awayTeamLabel = new System.Windows.Forms.Label();
            this.scoreLabel = new System.Windows.Forms.Label();
            this.leftSepPictureBox = new System.Windows.Forms.PictureBox();
            this.rightSepPictureBox = new System.Windows.Forms.PictureBox();
            this.scoreTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.secondHalfPanel = new System.Windows.Forms.Panel();
            this.secondHalfTimelineEmptyPanel = new System.Windows.Forms.Panel();
            this.secondHalfTimelineLabel = new System.Windows.Forms.Label();
            this.firstHalfPanel = new System.Windows.Forms.Panel();
            this.firstHalfTimelineEmptyPanel = new System.Windows.Forms.Panel();
            this.firstHalfTimelineLabel = new System.Windows.Forms.Label();
            this.timeElapsedLabel = new System.Windows.Forms.Label();
            this.infoPictureBox = new System.Windows.Forms.PictureBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.tennisTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.titleSet5Label = new System.Windows.Forms.Label();
            this.titleSet4Label = new System.Windows.Forms.Label();
            this.titleSet3Label = new System.Windows.Forms.Label();
            this.titleSet2Label = new System.Windows.Forms.Label();
            this.titleSet1Label = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.p1Set5Label = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.p1Set4Label = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.p1SetsLabel = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.p1ServLabel = new System.Windows.Forms.Panel();
            this.p1InfoLabel = new System.Windows.Forms.Label();
            this.p1Label = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.p1Set3Label = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.p1Set2Label = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.p1Set1Label = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.p2ServLabel = new System.Windows.Forms.Panel();
            this.p2InfoLabel = new System.Windows.Forms.Label();
            this.p2Label = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.panel22 = new System.Windows.Forms.Panel();
            this.p2SetsLabel = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.p2Set1Label = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.p2Set2Label = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.p2Set3Label = new System.Windows.Forms.Label();
            this.panel20 = new System.Windows.Forms.Panel();
            this.p2Set4Label = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.p2Set5Label = new System.Windows.Forms.Label();
            this.titleSepLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.scoresImageList = new System.Windows.Forms.ImageList(this.components);
            this.scoresToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.radioButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.centerLadderPictureBox = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.oddsCalculatorPictureBox = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.marketsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.profitTypeButton = new System.Windows.Forms.Label();
            this.changeLadderOrderPictureBox = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.keyTimer = new System.Windows.Forms.Timer(this.components);
            this.horseTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.containerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.awayTeamPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeTeamPictureBox)).BeginInit();
            this.keyPanel.SuspendLayout();
            this.horsePanel.SuspendLayout();
            this.panel23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typeImageButton)).BeginInit();
            this.teamsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftSepPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightSepPictureBox)).BeginInit();
            this.scoreTableLayoutPanel.SuspendLayout();
            this.secondHalfPanel.SuspendLayout();
            this.secondHalfTimelineEmptyPanel.SuspendLayout();
            this.firstHalfPanel.SuspendLayout();
            this.firstHalfTimelineEmptyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).BeginInit();
            this.tennisTableLayoutPanel.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.panel15.SuspendLayout();
            this.p1ServLabel.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel4.SuspendLayout();
            this.p2ServLabel.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.panel22.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.centerLadderPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oddsCalculatorPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeLadderOrderPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.containerPanel);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Name = "panel1";
            // 
            // containerPanel
            // 
            this.containerPanel.BackColor = System.Drawing.Color.FromArgb(36, 44, 55);
            this.containerPanel.Controls.Add(this.awayTeamPictureBox);
            this.containerPanel.Controls.Add(this.homeTeamPictureBox);
            this.containerPanel.Controls.Add(this.keyPanel);
            this.containerPanel.Controls.Add(this.horsePanel);
            this.containerPanel.Controls.Add(this.matchedLabel);
            this.containerPanel.Controls.Add(this.typeImageButton);
            this.containerPanel.Controls.Add(this.labelMatchedLabel);
            this.containerPanel.Controls.Add(this.leagueLabel);
            this.containerPanel.Controls.Add(this.dateLabel);
            this.containerPanel.Controls.Add(this.teamsTableLayoutPanel);
            this.containerPanel.Controls.Add(this.scoreTableLayoutPanel);
            this.containerPanel.Controls.Add(this.infoPictureBox);
            this.containerPanel.Controls.Add(this.typeLabel);
            this.containerPanel.Controls.Add(this.titleLabel);
            this.containerPanel.Controls.Add(this.tennisTableLayoutPanel);
            resources.ApplyResources(this.containerPanel, "containerPanel");
            this.containerPanel.Name = "containerPanel";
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
            // keyPanel
            // 
            resources.ApplyResources(this.keyPanel, "keyPanel");
            this.keyPanel.BackColor = System.Drawing.Color.FromArgb(51, 59, 69);
            this.keyPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.keyPanel.Controls.Add(this.label3);
            this.keyPanel.Controls.Add(this.keyLabel);
            this.keyPanel.Name = "keyPanel";
            this.keyPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.keyPanel_Paint);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // keyLabel
            // 
            this.keyLabel.BackColor = System.Drawing.Color.FromArgb(65, 73, 82);
            resources.ApplyResources(this.keyLabel, "keyLabel");
            this.keyLabel.Name = "keyLabel";
            // 
            // horsePanel
            // 
            resources.ApplyResources(this.horsePanel, "horsePanel");
            this.horsePanel.BackColor = System.Drawing.Color.FromArgb(36, 44, 55);
            this.horsePanel.Controls.Add(this.panel23);
            this.horsePanel.Name = "horsePanel";
            // 
            // panel23
            // 
            resources.ApplyResources(this.panel23, "panel23");
            this.panel23.BackColor = System.Drawing.Color.FromArgb(36, 44, 55);
            this.panel23.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.horse_bar;
            this.panel23.Controls.Add(this.horseLabel);
            this.panel23.Name = "panel23";
            // 
            // horseLabel
            // 
            this.horseLabel.BackColor = System.Drawing.Color.FromArgb(63, 74, 88);
            resources.ApplyResources(this.horseLabel, "horseLabel");
            this.horseLabel.Name = "horseLabel";
            // 
            // matchedLabel
            // 
            resources.ApplyResources(this.matchedLabel, "matchedLabel");
            this.matchedLabel.AutoEllipsis = true;
            this.matchedLabel.ForeColor = System.Drawing.Color.White;
            this.matchedLabel.Name = "matchedLabel";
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
            // labelMatchedLabel
            // 
            resources.ApplyResources(this.labelMatchedLabel, "labelMatchedLabel");
            this.labelMatchedLabel.AutoEllipsis = true;
            this.labelMatchedLabel.ForeColor = System.Drawing.Color.FromArgb(186, 255, 0);
            this.labelMatchedLabel.Name = "labelMatchedLabel";
            // 
            // leagueLabel
            // 
            this.leagueLabel.AutoEllipsis = true;
            resources.ApplyResources(this.leagueLabel, "leagueLabel");
            this.leagueLabel.Name = "leagueLabel";
            // 
            // dateLabel
            // 
            resources.ApplyResources(this.dateLabel, "dateLabel");
            this.dateLabel.Name = "dateLabel";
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
            this.scoreLabel.ForeColor = System.Drawing.Color.FromArgb(180, 229, 0);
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
            this.secondHalfPanel.BackColor = System.Drawing.Color.FromArgb(36, 44, 55);
            this.secondHalfPanel.Controls.Add(this.secondHalfTimelineEmptyPanel);
            resources.ApplyResources(this.secondHalfPanel, "secondHalfPanel");
            this.secondHalfPanel.Name = "secondHalfPanel";
            // 
            // secondHalfTimelineEmptyPanel
            // 
            resources.ApplyResources(this.secondHalfTimelineEmptyPanel, "secondHalfTimelineEmptyPanel");
            this.secondHalfTimelineEmptyPanel.BackColor = System.Drawing.Color.FromArgb(63, 74, 88);
            this.secondHalfTimelineEmptyPanel.Controls.Add(this.secondHalfTimelineLabel);
            this.secondHalfTimelineEmptyPanel.Name = "secondHalfTimelineEmptyPanel";
            // 
            // secondHalfTimelineLabel
            // 
            this.secondHalfTimelineLabel.BackColor = System.Drawing.Color.FromArgb(158, 210, 0);
            resources.ApplyResources(this.secondHalfTimelineLabel, "secondHalfTimelineLabel");
            this.secondHalfTimelineLabel.Name = "secondHalfTimelineLabel";
            // 
            // firstHalfPanel
            // 
            this.firstHalfPanel.BackColor = System.Drawing.Color.FromArgb(36, 44, 55);
            this.firstHalfPanel.Controls.Add(this.firstHalfTimelineEmptyPanel);
            resources.ApplyResources(this.firstHalfPanel, "firstHalfPanel");
            this.firstHalfPanel.Name = "firstHalfPanel";
            // 
            // firstHalfTimelineEmptyPanel
            // 
            resources.ApplyResources(this.firstHalfTimelineEmptyPanel, "firstHalfTimelineEmptyPanel");
            this.firstHalfTimelineEmptyPanel.BackColor = System.Drawing.Color.FromArgb(63, 74, 88);
            this.firstHalfTimelineEmptyPanel.Controls.Add(this.firstHalfTimelineLabel);
            this.firstHalfTimelineEmptyPanel.Name = "firstHalfTimelineEmptyPanel";
            // 
            // firstHalfTimelineLabel
            // 
            this.firstHalfTimelineLabel.BackColor = System.Drawing.Color.FromArgb(158, 210, 0);
            resources.ApplyResources(this.firstHalfTimelineLabel, "firstHalfTimelineLabel");
            this.firstHalfTimelineLabel.Name = "firstHalfTimelineLabel";
            // 
            // timeElapsedLabel
            // 
            resources.ApplyResources(this.timeElapsedLabel, "timeElapsedLabel");
            this.timeElapsedLabel.Name = "timeElapsedLabel";
            // 
            // infoPictureBox
            // 
            this.infoPictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.goLive;
            resources.ApplyResources(this.infoPictureBox, "infoPictureBox");
            this.infoPictureBox.Name = "infoPictureBox";
            this.infoPictureBox.TabStop = false;
            // 
            // typeLabel
            // 
            this.typeLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.typeLabel, "typeLabel");
            this.typeLabel.Name = "typeLabel";
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.Name = "titleLabel";
            // 
            // tennisTableLayoutPanel
            // 
            resources.ApplyResources(this.tennisTableLayoutPanel, "tennisTableLayoutPanel");
            this.tennisTableLayoutPanel.Controls.Add(this.titleSet5Label, 8, 1);
            this.tennisTableLayoutPanel.Controls.Add(this.titleSet4Label, 7, 1);
            this.tennisTableLayoutPanel.Controls.Add(this.titleSet3Label, 6, 1);
            this.tennisTableLayoutPanel.Controls.Add(this.titleSet2Label, 5, 1);
            this.tennisTableLayoutPanel.Controls.Add(this.titleSet1Label, 4, 1);
            this.tennisTableLayoutPanel.Controls.Add(this.label2, 2, 1);
            this.tennisTableLayoutPanel.Controls.Add(this.panel19, 8, 0);
            this.tennisTableLayoutPanel.Controls.Add(this.panel18, 7, 0);
            this.tennisTableLayoutPanel.Controls.Add(this.panel17, 2, 0);
            this.tennisTableLayoutPanel.Controls.Add(this.panel16, 1, 0);
            this.tennisTableLayoutPanel.Controls.Add(this.panel15, 0, 0);
            this.tennisTableLayoutPanel.Controls.Add(this.panel8, 6, 0);
            this.tennisTableLayoutPanel.Controls.Add(this.panel7, 5, 0);
            this.tennisTableLayoutPanel.Controls.Add(this.panel6, 4, 0);
            this.tennisTableLayoutPanel.Controls.Add(this.panel5, 3, 0);
            this.tennisTableLayoutPanel.Controls.Add(this.panel4, 0, 2);
            this.tennisTableLayoutPanel.Controls.Add(this.panel9, 1, 2);
            this.tennisTableLayoutPanel.Controls.Add(this.panel22, 2, 2);
            this.tennisTableLayoutPanel.Controls.Add(this.panel11, 3, 2);
            this.tennisTableLayoutPanel.Controls.Add(this.panel12, 4, 2);
            this.tennisTableLayoutPanel.Controls.Add(this.panel13, 5, 2);
            this.tennisTableLayoutPanel.Controls.Add(this.panel14, 6, 2);
            this.tennisTableLayoutPanel.Controls.Add(this.panel20, 7, 2);
            this.tennisTableLayoutPanel.Controls.Add(this.panel21, 8, 2);
            this.tennisTableLayoutPanel.Controls.Add(this.titleSepLabel, 0, 1);
            this.tennisTableLayoutPanel.Name = "tennisTableLayoutPanel";
            // 
            // titleSet5Label
            // 
            resources.ApplyResources(this.titleSet5Label, "titleSet5Label");
            this.titleSet5Label.Name = "titleSet5Label";
            // 
            // titleSet4Label
            // 
            resources.ApplyResources(this.titleSet4Label, "titleSet4Label");
            this.titleSet4Label.Name = "titleSet4Label";
            // 
            // titleSet3Label
            // 
            resources.ApplyResources(this.titleSet3Label, "titleSet3Label");
            this.titleSet3Label.Name = "titleSet3Label";
            // 
            // titleSet2Label
            // 
            resources.ApplyResources(this.titleSet2Label, "titleSet2Label");
            this.titleSet2Label.Name = "titleSet2Label";
            // 
            // titleSet1Label
            // 
            resources.ApplyResources(this.titleSet1Label, "titleSet1Label");
            this.titleSet1Label.Name = "titleSet1Label";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel19
            // 
            this.panel19.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel19.Controls.Add(this.p1Set5Label);
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";
            // 
            // p1Set5Label
            // 
            this.p1Set5Label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p1Set5Label, "p1Set5Label");
            this.p1Set5Label.Name = "p1Set5Label";
            // 
            // panel18
            // 
            this.panel18.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel18.Controls.Add(this.p1Set4Label);
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            // 
            // p1Set4Label
            // 
            this.p1Set4Label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p1Set4Label, "p1Set4Label");
            this.p1Set4Label.Name = "p1Set4Label";
            // 
            // panel17
            // 
            this.panel17.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel17.Controls.Add(this.p1SetsLabel);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            // 
            // p1SetsLabel
            // 
            this.p1SetsLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p1SetsLabel, "p1SetsLabel");
            this.p1SetsLabel.Name = "p1SetsLabel";
            // 
            // panel16
            // 
            this.panel16.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel16.Controls.Add(this.pictureBox5);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Image = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_right_sep;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // panel15
            // 
            this.panel15.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel15.Controls.Add(this.p1ServLabel);
            this.panel15.Controls.Add(this.p1Label);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // p1ServLabel
            // 
            this.p1ServLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p1ServLabel, "p1ServLabel");
            this.p1ServLabel.Controls.Add(this.p1InfoLabel);
            this.p1ServLabel.Name = "p1ServLabel";
            // 
            // p1InfoLabel
            // 
            this.p1InfoLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p1InfoLabel, "p1InfoLabel");
            this.p1InfoLabel.Name = "p1InfoLabel";
            // 
            // p1Label
            // 
            this.p1Label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p1Label, "p1Label");
            this.p1Label.Name = "p1Label";
            // 
            // panel8
            // 
            this.panel8.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel8.Controls.Add(this.p1Set3Label);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // p1Set3Label
            // 
            this.p1Set3Label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p1Set3Label, "p1Set3Label");
            this.p1Set3Label.Name = "p1Set3Label";
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel7.Controls.Add(this.p1Set2Label);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // p1Set2Label
            // 
            this.p1Set2Label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p1Set2Label, "p1Set2Label");
            this.p1Set2Label.Name = "p1Set2Label";
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel6.Controls.Add(this.p1Set1Label);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // p1Set1Label
            // 
            this.p1Set1Label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p1Set1Label, "p1Set1Label");
            this.p1Set1Label.Name = "p1Set1Label";
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel5.Controls.Add(this.pictureBox3);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Image = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_left_sep;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel4.Controls.Add(this.p2ServLabel);
            this.panel4.Controls.Add(this.p2Label);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // p2ServLabel
            // 
            this.p2ServLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p2ServLabel, "p2ServLabel");
            this.p2ServLabel.Controls.Add(this.p2InfoLabel);
            this.p2ServLabel.Name = "p2ServLabel";
            // 
            // p2InfoLabel
            // 
            this.p2InfoLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p2InfoLabel, "p2InfoLabel");
            this.p2InfoLabel.Name = "p2InfoLabel";
            // 
            // p2Label
            // 
            this.p2Label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p2Label, "p2Label");
            this.p2Label.Name = "p2Label";
            // 
            // panel9
            // 
            this.panel9.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel9.Controls.Add(this.pictureBox6);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // pictureBox6
            // 
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Image = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_right_sep;
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // panel22
            // 
            this.panel22.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel22.Controls.Add(this.p2SetsLabel);
            resources.ApplyResources(this.panel22, "panel22");
            this.panel22.Name = "panel22";
            // 
            // p2SetsLabel
            // 
            this.p2SetsLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p2SetsLabel, "p2SetsLabel");
            this.p2SetsLabel.Name = "p2SetsLabel";
            // 
            // panel11
            // 
            this.panel11.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel11.Controls.Add(this.pictureBox4);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Image = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_left_sep;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // panel12
            // 
            this.panel12.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel12.Controls.Add(this.p2Set1Label);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // p2Set1Label
            // 
            this.p2Set1Label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p2Set1Label, "p2Set1Label");
            this.p2Set1Label.Name = "p2Set1Label";
            // 
            // panel13
            // 
            this.panel13.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel13.Controls.Add(this.p2Set2Label);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // p2Set2Label
            // 
            this.p2Set2Label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p2Set2Label, "p2Set2Label");
            this.p2Set2Label.Name = "p2Set2Label";
            // 
            // panel14
            // 
            this.panel14.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel14.Controls.Add(this.p2Set3Label);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            // 
            // p2Set3Label
            // 
            this.p2Set3Label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p2Set3Label, "p2Set3Label");
            this.p2Set3Label.Name = "p2Set3Label";
            // 
            // panel20
            // 
            this.panel20.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel20.Controls.Add(this.p2Set4Label);
            resources.ApplyResources(this.panel20, "panel20");
            this.panel20.Name = "panel20";
            // 
            // p2Set4Label
            // 
            this.p2Set4Label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p2Set4Label, "p2Set4Label");
            this.p2Set4Label.Name = "p2Set4Label";
            // 
            // panel21
            // 
            this.panel21.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel21.Controls.Add(this.p2Set5Label);
            resources.ApplyResources(this.panel21, "panel21");
            this.panel21.Name = "panel21";
            // 
            // p2Set5Label
            // 
            this.p2Set5Label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.p2Set5Label, "p2Set5Label");
            this.p2Set5Label.Name = "p2Set5Label";
            // 
            // titleSepLabel
            // 
            resources.ApplyResources(this.titleSepLabel, "titleSepLabel");
            this.titleSepLabel.Name = "titleSepLabel";
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.border_top;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.border_bottom;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::CALTADEX.WindowsApp.Properties.Resources.border_right;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::CALTADEX.WindowsApp.Properties.Resources.border_left;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // scoresImageList
            // 
            this.scoresImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("scoresImageList.ImageStream")));
            this.scoresImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.scoresImageList.Images.SetKeyName(0, "goal.png");
            this.scoresImageList.Images.SetKeyName(1, "yellow.png");
            this.scoresImageList.Images.SetKeyName(2, "red.png");
            // 
            // radioButton
            // 
            this.radioButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.radioButton.DownImage = null;
            this.radioButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.radio_hv;
            resources.ApplyResources(this.radioButton, "radioButton");
            this.radioButton.Name = "radioButton";
            this.radioButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.radio_nm;
            this.radioButton.TabStop = false;
            this.radioButton.TextColor = System.Drawing.Color.Black;
            this.scoresToolTip.SetToolTip(this.radioButton, resources.GetString("radioButton.ToolTip"));
            this.radioButton.Click += new System.EventHandler(this.radioButton_Click);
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
            this.scoresToolTip.SetToolTip(this.centerLadderPictureBox, resources.GetString("centerLadderPictureBox.ToolTip"));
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
            this.scoresToolTip.SetToolTip(this.oddsCalculatorPictureBox, resources.GetString("oddsCalculatorPictureBox.ToolTip"));
            this.oddsCalculatorPictureBox.Click += new System.EventHandler(this.oddsCalculatorPictureBox_Click);
            // 
            // marketsContextMenuStrip
            // 
            this.marketsContextMenuStrip.Name = "marketsContextMenuStrip";
            resources.ApplyResources(this.marketsContextMenuStrip, "marketsContextMenuStrip");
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
            // keyTimer
            // 
            this.keyTimer.Interval = 2000;
            this.keyTimer.Tick += new System.EventHandler(this.keyTimer_Tick);
            // 
            // horseTimer
            // 
            this.horseTimer.Interval = 1000;
            this.horseTimer.Tick += new System.EventHandler(this.horseTimer_Tick);
            // 
            // UCMarketTitle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.Controls.Add(this.radioButton);
            this.Controls.Add(this.changeLadderOrderPictureBox);
            this.Controls.Add(this.centerLadderPictureBox);
            this.Controls.Add(this.oddsCalculatorPictureBox);
            this.Controls.Add(this.profitTypeButton);
            this.Controls.Add(this.panel1);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCMarketTitle";
            this.Load += new System.EventHandler(this.UCMarketTitle_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.containerPanel.ResumeLayout(false);
            this.containerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.awayTeamPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeTeamPictureBox)).EndInit();
            this.keyPanel.ResumeLayout(false);
            this.horsePanel.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.typeImageButton)).EndInit();
            this.teamsTableLayoutPanel.ResumeLayout(false);
            this.teamsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftSepPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightSepPictureBox)).EndInit();
            this.scoreTableLayoutPanel.ResumeLayout(false);
            this.secondHalfPanel.ResumeLayout(false);
            this.secondHalfTimelineEmptyPanel.ResumeLayout(false);
            this.firstHalfPanel.ResumeLayout(false);
            this.firstHalfTimelineEmptyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).EndInit();
            this.tennisTableLayoutPanel.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.panel15.ResumeLayout(false);
            this.p1ServLabel.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel4.ResumeLayout(false);
            this.p2ServLabel.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.panel22.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.centerLadderPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oddsCalculatorPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeLadderOrderPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ImageList scoresImageList;
        private System.Windows.Forms.ToolTip scoresToolTip;
        private System.Windows.Forms.Panel containerPanel;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.TableLayoutPanel teamsTableLayoutPanel;
        private System.Windows.Forms.Label homeTeamLabel;
        private System.Windows.Forms.Label awayTeamLabel;
        private System.Windows.Forms.Label scoreLabel;
        private System.Windows.Forms.TableLayoutPanel scoreTableLayoutPanel;
        private System.Windows.Forms.Panel firstHalfPanel;
        private System.Windows.Forms.Label timeElapsedLabel;
        private System.Windows.Forms.PictureBox infoPictureBox;
        private System.Windows.Forms.Label leagueLabel;
        private System.Windows.Forms.PictureBox leftSepPictureBox;
        private System.Windows.Forms.PictureBox rightSepPictureBox;
        private System.Windows.Forms.Label labelMatchedLabel;
        private CALTADEX.WindowsApp.CustomControls.ImageButton typeImageButton;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label matchedLabel;
        private System.Windows.Forms.ContextMenuStrip marketsContextMenuStrip;
        private System.Windows.Forms.Panel firstHalfTimelineEmptyPanel;
        private System.Windows.Forms.Panel secondHalfPanel;
        private System.Windows.Forms.Panel secondHalfTimelineEmptyPanel;
        private System.Windows.Forms.Label firstHalfTimelineLabel;
        private System.Windows.Forms.Label secondHalfTimelineLabel;
        private System.Windows.Forms.TableLayoutPanel tennisTableLayoutPanel;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label p1Label;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label p1Set1Label;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Label p1SetsLabel;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Label p2Label;
        private System.Windows.Forms.Label p1Set2Label;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Label p2SetsLabel;
        private System.Windows.Forms.Label p2Set1Label;
        private System.Windows.Forms.Label titleSet5Label;
        private System.Windows.Forms.Label titleSet4Label;
        private System.Windows.Forms.Label titleSet3Label;
        private System.Windows.Forms.Label titleSet2Label;
        private System.Windows.Forms.Label titleSet1Label;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label p1Set5Label;
        private System.Windows.Forms.Label p1Set4Label;
        private System.Windows.Forms.Label p1Set3Label;
        private System.Windows.Forms.Label p2Set2Label;
        private System.Windows.Forms.Label p2Set3Label;
        private System.Windows.Forms.Label p2Set4Label;
        private System.Windows.Forms.Label p2Set5Label;
        private System.Windows.Forms.Label titleSepLabel;
        private System.Windows.Forms.Panel p1ServLabel;
        private System.Windows.Forms.Panel p2ServLabel;
        private System.Windows.Forms.Label p1InfoLabel;
        private System.Windows.Forms.Label p2InfoLabel;
        private System.Windows.Forms.Panel keyPanel;
        private System.Windows.Forms.Label keyLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer keyTimer;
        private System.Windows.Forms.Panel horsePanel;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Label horseLabel;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.Timer horseTimer;
        public CALTADEX.WindowsApp.CustomControls.ImageButton changeLadderOrderPictureBox;
        public CALTADEX.WindowsApp.CustomControls.ImageButton centerLadderPictureBox;
        public CALTADEX.WindowsApp.CustomControls.ImageButton oddsCalculatorPictureBox;
        public System.Windows.Forms.Label profitTypeButton;
        private System.Windows.Forms.PictureBox homeTeamPictureBox;
        private System.Windows.Forms.PictureBox awayTeamPictureBox;
        public CALTADEX.WindowsApp.CustomControls.ImageButton radioButton;
    }
}
