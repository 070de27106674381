namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCMarketDetail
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
            this.titleButton = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.nameLabel = new System.Windows.Forms.Label();
            this.typeLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.hedgeLabel = new System.Windows.Forms.Label();
            this.hedgeValueLabel = new System.Windows.Forms.Label();
            this.placeBetTimerLabel = new System.Windows.Forms.Label();
            this.tickOffsetLabel = new System.Windows.Forms.Label();
            this.stopLossLabel = new System.Windows.Forms.Label();
            this.hedgePanel = new System.Windows.Forms.Panel();
            this.stakesPanel = new System.Windows.Forms.Panel();
            this.tickOffsetPanel = new System.Windows.Forms.Panel();
            this.hedgeButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.stakeButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.liabilityButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.profitButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.stake1Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.stake2Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.stake3Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.stake4Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.tickOffsetStakeCheckBox = new System.Windows.Forms.CheckBox();
            this.tickOffsetHedgeCheckBox = new System.Windows.Forms.CheckBox();
            this.stopLossStakeCheckBox = new System.Windows.Forms.CheckBox();
            this.stopLossHedgeCheckBox = new System.Windows.Forms.CheckBox();
            this.tickOffsetNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.stopLossNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.placeBetTimer = new System.Windows.Forms.Timer(this.components);
            this.hedgePanel.SuspendLayout();
            this.stakesPanel.SuspendLayout();
            this.tickOffsetPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hedgeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stakeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liabilityButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.profitButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake1Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake2Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake3Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake4Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tickOffsetNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopLossNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // titleButton
            // 
            this.titleButton.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.titleButton.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.base_aba;
            this.titleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.titleButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleButton.FlatAppearance.BorderSize = 0;
            this.titleButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(96, 122, 139);
            this.titleButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(96, 122, 139);
            this.titleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.titleButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.titleButton.ForeColor = System.Drawing.Color.White;
            this.titleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.titleButton.ImageIndex = 0;
            this.titleButton.ImageList = this.imageList2;
            this.titleButton.Location = new System.Drawing.Point(0, 0);
            this.titleButton.Name = "titleButton";
            this.titleButton.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.titleButton.Size = new System.Drawing.Size(320, 30);
            this.titleButton.TabIndex = 0;
            this.titleButton.Text = CALTADEX.WindowsApp.Languages.MainFormStrings.Market;
            this.titleButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.titleButton.UseVisualStyleBackColor = false;
            this.titleButton.Click += new System.EventHandler(this.toggleSubMenu_Click);
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.Add(global::CALTADEX.WindowsApp.Properties.Resources.up_lista_ext);
            this.imageList2.Images.Add(global::CALTADEX.WindowsApp.Properties.Resources.down_lista_ext);
            // 
            // nameLabel
            // 
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.nameLabel.Location = new System.Drawing.Point(8, 34);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(304, 18);
            this.nameLabel.TabIndex = 1;
            this.nameLabel.Text = "";
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // typeLabel
            // 
            this.typeLabel.BackColor = System.Drawing.Color.Transparent;
            this.typeLabel.Font = new System.Drawing.Font("Arial", 8.25F);
            this.typeLabel.Location = new System.Drawing.Point(8, 54);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(200, 18);
            this.typeLabel.TabIndex = 2;
            this.typeLabel.Text = "";
            this.typeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusLabel
            // 
            this.statusLabel.BackColor = System.Drawing.Color.Transparent;
            this.statusLabel.Font = new System.Drawing.Font("Arial", 8.25F);
            this.statusLabel.Location = new System.Drawing.Point(208, 54);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(104, 18);
            this.statusLabel.TabIndex = 3;
            this.statusLabel.Text = "";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hedgePanel
            // 
            this.hedgePanel.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.hedgePanel.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.normal;
            this.hedgePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hedgePanel.Controls.Add(this.placeBetTimerLabel);
            this.hedgePanel.Controls.Add(this.hedgeButton);
            this.hedgePanel.Controls.Add(this.hedgeLabel);
            this.hedgePanel.Controls.Add(this.hedgeValueLabel);
            this.hedgePanel.Location = new System.Drawing.Point(8, 78);
            this.hedgePanel.Name = "hedgePanel";
            this.hedgePanel.Size = new System.Drawing.Size(304, 64);
            this.hedgePanel.TabIndex = 4;
            // 
            // hedgeButton
            // 
            this.hedgeButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.hedgeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hedgeButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.hedgeButton.DownImage = null;
            this.hedgeButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.hedgeButton.HoverImage = null;
            this.hedgeButton.Location = new System.Drawing.Point(6, 8);
            this.hedgeButton.Name = "hedgeButton";
            this.hedgeButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.trade_inactive;
            this.hedgeButton.Size = new System.Drawing.Size(110, 48);
            this.hedgeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.hedgeButton.TabIndex = 0;
            this.hedgeButton.TabStop = false;
            this.hedgeButton.Text = "Trade";
            this.hedgeButton.TextColor = System.Drawing.Color.White;
            this.hedgeButton.Click += new System.EventHandler(this.hedgeLabel_Click);
            this.hedgeButton.Enabled = false;
            // 
            // hedgeLabel
            // 
            this.hedgeLabel.BackColor = System.Drawing.Color.Transparent;
            this.hedgeLabel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.hedgeLabel.Location = new System.Drawing.Point(122, 4);
            this.hedgeLabel.Name = "hedgeLabel";
            this.hedgeLabel.Size = new System.Drawing.Size(176, 32);
            this.hedgeLabel.TabIndex = 1;
            this.hedgeLabel.Text = "";
            this.hedgeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hedgeValueLabel
            // 
            this.hedgeValueLabel.BackColor = System.Drawing.Color.Transparent;
            this.hedgeValueLabel.Font = new System.Drawing.Font("Arial", 8.25F);
            this.hedgeValueLabel.Location = new System.Drawing.Point(122, 38);
            this.hedgeValueLabel.Name = "hedgeValueLabel";
            this.hedgeValueLabel.Size = new System.Drawing.Size(176, 20);
            this.hedgeValueLabel.TabIndex = 2;
            this.hedgeValueLabel.Text = "";
            this.hedgeValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // placeBetTimerLabel
            // 
            this.placeBetTimerLabel.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.placeBetTimerLabel.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.placeBetTimerLabel.ForeColor = System.Drawing.Color.Gold;
            this.placeBetTimerLabel.Location = new System.Drawing.Point(122, 4);
            this.placeBetTimerLabel.Name = "placeBetTimerLabel";
            this.placeBetTimerLabel.Size = new System.Drawing.Size(176, 52);
            this.placeBetTimerLabel.TabIndex = 3;
            this.placeBetTimerLabel.Text = "";
            this.placeBetTimerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.placeBetTimerLabel.Visible = false;
            // 
            // stakeButton
            // 
            this.stakeButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.stakeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.stakeButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.stakeButton.DownImage = null;
            this.stakeButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.stakeButton.HoverImage = null;
            this.stakeButton.Location = new System.Drawing.Point(8, 150);
            this.stakeButton.Name = "stakeButton";
            this.stakeButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.valor_hv;
            this.stakeButton.Size = new System.Drawing.Size(98, 26);
            this.stakeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.stakeButton.TabIndex = 5;
            this.stakeButton.TabStop = false;
            this.stakeButton.Text = CALTADEX.WindowsApp.Languages.MainFormStrings.Stake;
            this.stakeButton.TextColor = System.Drawing.Color.White;
            this.stakeButton.Click += new System.EventHandler(this.stakeButton_Click);
            // 
            // liabilityButton
            // 
            this.liabilityButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.liabilityButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.liabilityButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.liabilityButton.DownImage = null;
            this.liabilityButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.liabilityButton.HoverImage = null;
            this.liabilityButton.Location = new System.Drawing.Point(111, 150);
            this.liabilityButton.Name = "liabilityButton";
            this.liabilityButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.valor_nm;
            this.liabilityButton.Size = new System.Drawing.Size(98, 26);
            this.liabilityButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.liabilityButton.TabIndex = 6;
            this.liabilityButton.TabStop = false;
            this.liabilityButton.Text = CALTADEX.WindowsApp.Languages.MainFormStrings.Liability;
            this.liabilityButton.TextColor = System.Drawing.Color.White;
            this.liabilityButton.Click += new System.EventHandler(this.liabilityButton_Click);
            // 
            // profitButton
            // 
            this.profitButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.profitButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.profitButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.profitButton.DownImage = null;
            this.profitButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.profitButton.HoverImage = null;
            this.profitButton.Location = new System.Drawing.Point(214, 150);
            this.profitButton.Name = "profitButton";
            this.profitButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.valor_nm;
            this.profitButton.Size = new System.Drawing.Size(98, 26);
            this.profitButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.profitButton.TabIndex = 7;
            this.profitButton.TabStop = false;
            this.profitButton.Text = CALTADEX.WindowsApp.Languages.MainFormStrings.ProfitBet;
            this.profitButton.TextColor = System.Drawing.Color.White;
            this.profitButton.Click += new System.EventHandler(this.profitButton_Click);
            // 
            // stakesPanel
            // 
            this.stakesPanel.Controls.Add(this.stake1Button);
            this.stakesPanel.Controls.Add(this.stake2Button);
            this.stakesPanel.Controls.Add(this.stake3Button);
            this.stakesPanel.Controls.Add(this.stake4Button);
            this.stakesPanel.Location = new System.Drawing.Point(8, 184);
            this.stakesPanel.Name = "stakesPanel";
            this.stakesPanel.Size = new System.Drawing.Size(304, 36);
            this.stakesPanel.TabIndex = 8;
            // 
            // stake1Button
            // 
            this.stake1Button.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.stake1Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.stake1Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.stake1Button.DownImage = null;
            this.stake1Button.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.stake1Button.HoverImage = null;
            this.stake1Button.Location = new System.Drawing.Point(0, 1);
            this.stake1Button.Name = "stake1Button";
            this.stake1Button.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.valor_nm;
            this.stake1Button.Size = new System.Drawing.Size(73, 34);
            this.stake1Button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.stake1Button.TabIndex = 0;
            this.stake1Button.TabStop = false;
            this.stake1Button.Text = "";
            this.stake1Button.TextColor = System.Drawing.Color.White;
            this.stake1Button.Click += new System.EventHandler(this.stake1Button_Click);
            this.stake1Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stake1Button_MouseDown);
            // 
            // stake2Button
            // 
            this.stake2Button.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.stake2Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.stake2Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.stake2Button.DownImage = null;
            this.stake2Button.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.stake2Button.HoverImage = null;
            this.stake2Button.Location = new System.Drawing.Point(77, 1);
            this.stake2Button.Name = "stake2Button";
            this.stake2Button.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.valor_nm;
            this.stake2Button.Size = new System.Drawing.Size(73, 34);
            this.stake2Button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.stake2Button.TabIndex = 1;
            this.stake2Button.TabStop = false;
            this.stake2Button.Text = "";
            this.stake2Button.TextColor = System.Drawing.Color.White;
            this.stake2Button.Click += new System.EventHandler(this.stake2Button_Click);
            this.stake2Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stake2Button_MouseDown);
            // 
            // stake3Button
            // 
            this.stake3Button.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.stake3Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.stake3Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.stake3Button.DownImage = null;
            this.stake3Button.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.stake3Button.HoverImage = null;
            this.stake3Button.Location = new System.Drawing.Point(154, 1);
            this.stake3Button.Name = "stake3Button";
            this.stake3Button.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.valor_nm;
            this.stake3Button.Size = new System.Drawing.Size(73, 34);
            this.stake3Button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.stake3Button.TabIndex = 2;
            this.stake3Button.TabStop = false;
            this.stake3Button.Text = "";
            this.stake3Button.TextColor = System.Drawing.Color.White;
            this.stake3Button.Click += new System.EventHandler(this.stake3Button_Click);
            this.stake3Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stake3Button_MouseDown);
            // 
            // stake4Button
            // 
            this.stake4Button.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.stake4Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.stake4Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.stake4Button.DownImage = null;
            this.stake4Button.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.stake4Button.HoverImage = null;
            this.stake4Button.Location = new System.Drawing.Point(231, 1);
            this.stake4Button.Name = "stake4Button";
            this.stake4Button.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.valor_nm;
            this.stake4Button.Size = new System.Drawing.Size(73, 34);
            this.stake4Button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.stake4Button.TabIndex = 3;
            this.stake4Button.TabStop = false;
            this.stake4Button.Text = "";
            this.stake4Button.TextColor = System.Drawing.Color.White;
            this.stake4Button.Click += new System.EventHandler(this.stake4Button_Click);
            this.stake4Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stake4Button_MouseDown);
            // 
            // tickOffsetPanel
            // 
            this.tickOffsetPanel.Controls.Add(this.tickOffsetLabel);
            this.tickOffsetPanel.Controls.Add(this.tickOffsetNumericUpDown);
            this.tickOffsetPanel.Controls.Add(this.tickOffsetStakeCheckBox);
            this.tickOffsetPanel.Controls.Add(this.tickOffsetHedgeCheckBox);
            this.tickOffsetPanel.Controls.Add(this.stopLossLabel);
            this.tickOffsetPanel.Controls.Add(this.stopLossNumericUpDown);
            this.tickOffsetPanel.Controls.Add(this.stopLossStakeCheckBox);
            this.tickOffsetPanel.Controls.Add(this.stopLossHedgeCheckBox);
            this.tickOffsetPanel.Location = new System.Drawing.Point(8, 299);
            this.tickOffsetPanel.Name = "tickOffsetPanel";
            this.tickOffsetPanel.Size = new System.Drawing.Size(304, 62);
            this.tickOffsetPanel.TabIndex = 9;
            // 
            // tickOffsetLabel
            // 
            this.tickOffsetLabel.BackColor = System.Drawing.Color.Transparent;
            this.tickOffsetLabel.Font = new System.Drawing.Font("Arial", 8.25F);
            this.tickOffsetLabel.Location = new System.Drawing.Point(0, 4);
            this.tickOffsetLabel.Name = "tickOffsetLabel";
            this.tickOffsetLabel.Size = new System.Drawing.Size(80, 22);
            this.tickOffsetLabel.TabIndex = 0;
            this.tickOffsetLabel.Text = "Tick offset";
            this.tickOffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tickOffsetNumericUpDown
            // 
            this.tickOffsetNumericUpDown.Location = new System.Drawing.Point(84, 4);
            this.tickOffsetNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.tickOffsetNumericUpDown.Name = "tickOffsetNumericUpDown";
            this.tickOffsetNumericUpDown.Size = new System.Drawing.Size(56, 22);
            this.tickOffsetNumericUpDown.TabIndex = 1;
            this.tickOffsetNumericUpDown.ValueChanged += new System.EventHandler(this.tickOffset_ValueChanged);
            // 
            // tickOffsetStakeCheckBox
            // 
            this.tickOffsetStakeCheckBox.ForeColor = System.Drawing.Color.White;
            this.tickOffsetStakeCheckBox.Location = new System.Drawing.Point(148, 4);
            this.tickOffsetStakeCheckBox.Name = "tickOffsetStakeCheckBox";
            this.tickOffsetStakeCheckBox.Size = new System.Drawing.Size(50, 22);
            this.tickOffsetStakeCheckBox.TabIndex = 2;
            this.tickOffsetStakeCheckBox.Text = "%";
            this.tickOffsetStakeCheckBox.UseVisualStyleBackColor = false;
            this.tickOffsetStakeCheckBox.CheckedChanged += new System.EventHandler(this.tickOffset_ValueChanged);
            // 
            // tickOffsetHedgeCheckBox
            // 
            this.tickOffsetHedgeCheckBox.ForeColor = System.Drawing.Color.White;
            this.tickOffsetHedgeCheckBox.Location = new System.Drawing.Point(204, 4);
            this.tickOffsetHedgeCheckBox.Name = "tickOffsetHedgeCheckBox";
            this.tickOffsetHedgeCheckBox.Size = new System.Drawing.Size(98, 22);
            this.tickOffsetHedgeCheckBox.TabIndex = 3;
            this.tickOffsetHedgeCheckBox.Text = "Hedge";
            this.tickOffsetHedgeCheckBox.UseVisualStyleBackColor = false;
            this.tickOffsetHedgeCheckBox.CheckedChanged += new System.EventHandler(this.tickOffset_ValueChanged);
            // 
            // stopLossLabel
            // 
            this.stopLossLabel.BackColor = System.Drawing.Color.Transparent;
            this.stopLossLabel.Font = new System.Drawing.Font("Arial", 8.25F);
            this.stopLossLabel.Location = new System.Drawing.Point(0, 34);
            this.stopLossLabel.Name = "stopLossLabel";
            this.stopLossLabel.Size = new System.Drawing.Size(80, 22);
            this.stopLossLabel.TabIndex = 4;
            this.stopLossLabel.Text = "Stop loss";
            this.stopLossLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stopLossNumericUpDown
            // 
            this.stopLossNumericUpDown.Location = new System.Drawing.Point(84, 34);
            this.stopLossNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.stopLossNumericUpDown.Name = "stopLossNumericUpDown";
            this.stopLossNumericUpDown.Size = new System.Drawing.Size(56, 22);
            this.stopLossNumericUpDown.TabIndex = 5;
            this.stopLossNumericUpDown.ValueChanged += new System.EventHandler(this.tickOffset_ValueChanged);
            // 
            // stopLossStakeCheckBox
            // 
            this.stopLossStakeCheckBox.ForeColor = System.Drawing.Color.White;
            this.stopLossStakeCheckBox.Location = new System.Drawing.Point(148, 34);
            this.stopLossStakeCheckBox.Name = "stopLossStakeCheckBox";
            this.stopLossStakeCheckBox.Size = new System.Drawing.Size(50, 22);
            this.stopLossStakeCheckBox.TabIndex = 6;
            this.stopLossStakeCheckBox.Text = "%";
            this.stopLossStakeCheckBox.UseVisualStyleBackColor = false;
            this.stopLossStakeCheckBox.CheckedChanged += new System.EventHandler(this.tickOffset_ValueChanged);
            // 
            // stopLossHedgeCheckBox
            // 
            this.stopLossHedgeCheckBox.ForeColor = System.Drawing.Color.White;
            this.stopLossHedgeCheckBox.Location = new System.Drawing.Point(204, 34);
            this.stopLossHedgeCheckBox.Name = "stopLossHedgeCheckBox";
            this.stopLossHedgeCheckBox.Size = new System.Drawing.Size(98, 22);
            this.stopLossHedgeCheckBox.TabIndex = 7;
            this.stopLossHedgeCheckBox.Text = "Hedge";
            this.stopLossHedgeCheckBox.UseVisualStyleBackColor = false;
            this.stopLossHedgeCheckBox.CheckedChanged += new System.EventHandler(this.tickOffset_ValueChanged);
            // 
            // placeBetTimer
            // 
            this.placeBetTimer.Interval = 1000;
            this.placeBetTimer.Tick += new System.EventHandler(this.placeBetTimer_Tick);
            // 
            // UCMarketDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.Controls.Add(this.tickOffsetPanel);
            this.Controls.Add(this.stakesPanel);
            this.Controls.Add(this.profitButton);
            this.Controls.Add(this.liabilityButton);
            this.Controls.Add(this.stakeButton);
            this.Controls.Add(this.hedgePanel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.titleButton);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCMarketDetail";
            this.Size = new System.Drawing.Size(320, 365);
            this.hedgePanel.ResumeLayout(false);
            this.stakesPanel.ResumeLayout(false);
            this.tickOffsetPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hedgeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stakeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liabilityButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profitButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake1Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake2Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake3Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake4Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tickOffsetNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopLossNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button titleButton;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label hedgeLabel;
        private System.Windows.Forms.Label hedgeValueLabel;
        public System.Windows.Forms.Label placeBetTimerLabel;
        private System.Windows.Forms.Label tickOffsetLabel;
        private System.Windows.Forms.Label stopLossLabel;
        private System.Windows.Forms.Panel hedgePanel;
        private System.Windows.Forms.Panel stakesPanel;
        private System.Windows.Forms.Panel tickOffsetPanel;
        private CALTADEX.WindowsApp.CustomControls.ImageButton hedgeButton;
        private CALTADEX.WindowsApp.CustomControls.ImageButton stakeButton;
        private CALTADEX.WindowsApp.CustomControls.ImageButton liabilityButton;
        private CALTADEX.WindowsApp.CustomControls.ImageButton profitButton;
        private CALTADEX.WindowsApp.CustomControls.ImageButton stake1Button;
        private CALTADEX.WindowsApp.CustomControls.ImageButton stake2Button;
        private CALTADEX.WindowsApp.CustomControls.ImageButton stake3Button;
        private CALTADEX.WindowsApp.CustomControls.ImageButton stake4Button;
        private System.Windows.Forms.CheckBox tickOffsetStakeCheckBox;
        private System.Windows.Forms.CheckBox tickOffsetHedgeCheckBox;
        private System.Windows.Forms.CheckBox stopLossStakeCheckBox;
        private System.Windows.Forms.CheckBox stopLossHedgeCheckBox;
        private System.Windows.Forms.NumericUpDown tickOffsetNumericUpDown;
        private System.Windows.Forms.NumericUpDown stopLossNumericUpDown;
        private System.Windows.Forms.Timer placeBetTimer;
    }
}
