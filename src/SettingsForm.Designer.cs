namespace CALTADEX.WindowsApp
{
    partial class SettingsForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.connectionGroupBox = new System.Windows.Forms.GroupBox();
            this.generalGroupBox = new System.Windows.Forms.GroupBox();
            this.viewGroupBox = new System.Windows.Forms.GroupBox();
            this.soundsGroupBox = new System.Windows.Forms.GroupBox();
            this.keysGroupBox = new System.Windows.Forms.GroupBox();
            this.totalRequestLabel = new System.Windows.Forms.Label();
            this.totalRequestNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.pricesLabel = new System.Windows.Forms.Label();
            this.pricesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.walletLabel = new System.Windows.Forms.Label();
            this.walletNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.languageLabel = new System.Windows.Forms.Label();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.ausMarketsCheckBox = new System.Windows.Forms.CheckBox();
            this.backgroundLabel = new System.Windows.Forms.Label();
            this.backgroundTrackBar = new System.Windows.Forms.TrackBar();
            this.marketViewLabel = new System.Windows.Forms.Label();
            this.marketViewComboBox = new System.Windows.Forms.ComboBox();
            this.fractionalOddsCheckBox = new System.Windows.Forms.CheckBox();
            this.showHedgeCheckBox = new System.Windows.Forms.CheckBox();
            this.cancelBetsCheckBox = new System.Windows.Forms.CheckBox();
            this.ladderStakesCheckBox = new System.Windows.Forms.CheckBox();
            this.hideTOCheckBox = new System.Windows.Forms.CheckBox();
            this.betAngelLadderCheckBox = new System.Windows.Forms.CheckBox();
            this.soundCheckBox = new System.Windows.Forms.CheckBox();
            this.marketSuspendedCheckBox = new System.Windows.Forms.CheckBox();
            this.sound1ComboBox = new System.Windows.Forms.ComboBox();
            this.marketBetCheckBox = new System.Windows.Forms.CheckBox();
            this.sound2ComboBox = new System.Windows.Forms.ComboBox();
            this.preLiveCheckBox = new System.Windows.Forms.CheckBox();
            this.preLiveMinutesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.sound3ComboBox = new System.Windows.Forms.ComboBox();
            this.marketStartCheckBox = new System.Windows.Forms.CheckBox();
            this.sound4ComboBox = new System.Windows.Forms.ComboBox();
            this.matchedBetCheckBox = new System.Windows.Forms.CheckBox();
            this.sound5ComboBox = new System.Windows.Forms.ComboBox();
            this.keysCheckBox = new System.Windows.Forms.CheckBox();
            this.key1Label = new System.Windows.Forms.Label();
            this.key1ComboBox = new System.Windows.Forms.ComboBox();
            this.key2Label = new System.Windows.Forms.Label();
            this.key2ComboBox = new System.Windows.Forms.ComboBox();
            this.key3Label = new System.Windows.Forms.Label();
            this.key3ComboBox = new System.Windows.Forms.ComboBox();
            this.key4Label = new System.Windows.Forms.Label();
            this.key4ComboBox = new System.Windows.Forms.ComboBox();
            this.key5Label = new System.Windows.Forms.Label();
            this.key5ComboBox = new System.Windows.Forms.ComboBox();
            this.key6Label = new System.Windows.Forms.Label();
            this.key6ComboBox = new System.Windows.Forms.ComboBox();
            this.key7Label = new System.Windows.Forms.Label();
            this.key7ComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.connectionGroupBox.SuspendLayout();
            this.generalGroupBox.SuspendLayout();
            this.viewGroupBox.SuspendLayout();
            this.soundsGroupBox.SuspendLayout();
            this.keysGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totalRequestNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pricesNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preLiveMinutesNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // connectionGroupBox
            // 
            this.connectionGroupBox.Controls.Add(this.totalRequestLabel);
            this.connectionGroupBox.Controls.Add(this.totalRequestNumericUpDown);
            this.connectionGroupBox.Controls.Add(this.pricesLabel);
            this.connectionGroupBox.Controls.Add(this.pricesNumericUpDown);
            this.connectionGroupBox.Controls.Add(this.walletLabel);
            this.connectionGroupBox.Controls.Add(this.walletNumericUpDown);
            this.connectionGroupBox.ForeColor = System.Drawing.Color.White;
            this.connectionGroupBox.Location = new System.Drawing.Point(12, 12);
            this.connectionGroupBox.Name = "connectionGroupBox";
            this.connectionGroupBox.Size = new System.Drawing.Size(290, 112);
            this.connectionGroupBox.Text = "Connection";
            // 
            // generalGroupBox
            // 
            this.generalGroupBox.Controls.Add(this.languageLabel);
            this.generalGroupBox.Controls.Add(this.languageComboBox);
            this.generalGroupBox.Controls.Add(this.ausMarketsCheckBox);
            this.generalGroupBox.Controls.Add(this.backgroundLabel);
            this.generalGroupBox.Controls.Add(this.backgroundTrackBar);
            this.generalGroupBox.ForeColor = System.Drawing.Color.White;
            this.generalGroupBox.Location = new System.Drawing.Point(12, 132);
            this.generalGroupBox.Name = "generalGroupBox";
            this.generalGroupBox.Size = new System.Drawing.Size(290, 112);
            this.generalGroupBox.Text = "General";
            // 
            // viewGroupBox
            // 
            this.viewGroupBox.Controls.Add(this.marketViewLabel);
            this.viewGroupBox.Controls.Add(this.marketViewComboBox);
            this.viewGroupBox.Controls.Add(this.fractionalOddsCheckBox);
            this.viewGroupBox.Controls.Add(this.showHedgeCheckBox);
            this.viewGroupBox.Controls.Add(this.cancelBetsCheckBox);
            this.viewGroupBox.Controls.Add(this.ladderStakesCheckBox);
            this.viewGroupBox.Controls.Add(this.hideTOCheckBox);
            this.viewGroupBox.Controls.Add(this.betAngelLadderCheckBox);
            this.viewGroupBox.ForeColor = System.Drawing.Color.White;
            this.viewGroupBox.Location = new System.Drawing.Point(12, 252);
            this.viewGroupBox.Name = "viewGroupBox";
            this.viewGroupBox.Size = new System.Drawing.Size(290, 212);
            this.viewGroupBox.Text = "Market view";
            // 
            // soundsGroupBox
            // 
            this.soundsGroupBox.Controls.Add(this.soundCheckBox);
            this.soundsGroupBox.Controls.Add(this.marketSuspendedCheckBox);
            this.soundsGroupBox.Controls.Add(this.sound1ComboBox);
            this.soundsGroupBox.Controls.Add(this.marketBetCheckBox);
            this.soundsGroupBox.Controls.Add(this.sound2ComboBox);
            this.soundsGroupBox.Controls.Add(this.preLiveCheckBox);
            this.soundsGroupBox.Controls.Add(this.preLiveMinutesNumericUpDown);
            this.soundsGroupBox.Controls.Add(this.sound3ComboBox);
            this.soundsGroupBox.Controls.Add(this.marketStartCheckBox);
            this.soundsGroupBox.Controls.Add(this.sound4ComboBox);
            this.soundsGroupBox.Controls.Add(this.matchedBetCheckBox);
            this.soundsGroupBox.Controls.Add(this.sound5ComboBox);
            this.soundsGroupBox.ForeColor = System.Drawing.Color.White;
            this.soundsGroupBox.Location = new System.Drawing.Point(314, 12);
            this.soundsGroupBox.Name = "soundsGroupBox";
            this.soundsGroupBox.Size = new System.Drawing.Size(300, 192);
            this.soundsGroupBox.Text = "Sounds";
            // 
            // keysGroupBox
            // 
            this.keysGroupBox.Controls.Add(this.keysCheckBox);
            this.keysGroupBox.Controls.Add(this.key1Label);
            this.keysGroupBox.Controls.Add(this.key1ComboBox);
            this.keysGroupBox.Controls.Add(this.key2Label);
            this.keysGroupBox.Controls.Add(this.key2ComboBox);
            this.keysGroupBox.Controls.Add(this.key3Label);
            this.keysGroupBox.Controls.Add(this.key3ComboBox);
            this.keysGroupBox.Controls.Add(this.key4Label);
            this.keysGroupBox.Controls.Add(this.key4ComboBox);
            this.keysGroupBox.Controls.Add(this.key5Label);
            this.keysGroupBox.Controls.Add(this.key5ComboBox);
            this.keysGroupBox.Controls.Add(this.key6Label);
            this.keysGroupBox.Controls.Add(this.key6ComboBox);
            this.keysGroupBox.Controls.Add(this.key7Label);
            this.keysGroupBox.Controls.Add(this.key7ComboBox);
            this.keysGroupBox.ForeColor = System.Drawing.Color.White;
            this.keysGroupBox.Location = new System.Drawing.Point(314, 212);
            this.keysGroupBox.Name = "keysGroupBox";
            this.keysGroupBox.Size = new System.Drawing.Size(300, 252);
            this.keysGroupBox.Text = "Shortcut keys";
            // 
            // totalRequestLabel
            // 
            this.totalRequestLabel.AutoSize = true;
            this.totalRequestLabel.Location = new System.Drawing.Point(10, 24);
            this.totalRequestLabel.Name = "totalRequestLabel";
            this.totalRequestLabel.Text = "API requests limit";
            // 
            // totalRequestNumericUpDown
            // 
            this.totalRequestNumericUpDown.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.totalRequestNumericUpDown.ForeColor = System.Drawing.Color.White;
            this.totalRequestNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.totalRequestNumericUpDown.Location = new System.Drawing.Point(190, 20);
            this.totalRequestNumericUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.totalRequestNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.totalRequestNumericUpDown.Name = "totalRequestNumericUpDown";
            this.totalRequestNumericUpDown.Size = new System.Drawing.Size(86, 20);
            this.totalRequestNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // pricesLabel
            // 
            this.pricesLabel.AutoSize = true;
            this.pricesLabel.Location = new System.Drawing.Point(10, 52);
            this.pricesLabel.Name = "pricesLabel";
            this.pricesLabel.Text = "Prices refresh (ms)";
            // 
            // pricesNumericUpDown
            // 
            this.pricesNumericUpDown.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.pricesNumericUpDown.ForeColor = System.Drawing.Color.White;
            this.pricesNumericUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.pricesNumericUpDown.Location = new System.Drawing.Point(190, 48);
            this.pricesNumericUpDown.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            this.pricesNumericUpDown.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.pricesNumericUpDown.Name = "pricesNumericUpDown";
            this.pricesNumericUpDown.Size = new System.Drawing.Size(86, 20);
            this.pricesNumericUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // walletLabel
            // 
            this.walletLabel.AutoSize = true;
            this.walletLabel.Location = new System.Drawing.Point(10, 80);
            this.walletLabel.Name = "walletLabel";
            this.walletLabel.Text = "Wallet refresh (ms)";
            // 
            // walletNumericUpDown
            // 
            this.walletNumericUpDown.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.walletNumericUpDown.ForeColor = System.Drawing.Color.White;
            this.walletNumericUpDown.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            this.walletNumericUpDown.Location = new System.Drawing.Point(190, 76);
            this.walletNumericUpDown.Maximum = new decimal(new int[] { 600000, 0, 0, 0 });
            this.walletNumericUpDown.Minimum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.walletNumericUpDown.Name = "walletNumericUpDown";
            this.walletNumericUpDown.Size = new System.Drawing.Size(86, 20);
            this.walletNumericUpDown.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // languageLabel
            // 
            this.languageLabel.AutoSize = true;
            this.languageLabel.Location = new System.Drawing.Point(10, 24);
            this.languageLabel.Name = "languageLabel";
            this.languageLabel.Text = "Language";
            // 
            // languageComboBox
            // 
            this.languageComboBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.FormattingEnabled = true;
            this.languageComboBox.ForeColor = System.Drawing.Color.White;
            this.languageComboBox.Items.AddRange(new object[] { "English", "Português" });
            this.languageComboBox.Location = new System.Drawing.Point(130, 20);
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.Size = new System.Drawing.Size(146, 21);
            // 
            // ausMarketsCheckBox
            // 
            this.ausMarketsCheckBox.AutoSize = true;
            this.ausMarketsCheckBox.Location = new System.Drawing.Point(10, 50);
            this.ausMarketsCheckBox.Name = "ausMarketsCheckBox";
            this.ausMarketsCheckBox.Text = "Australian markets";
            this.ausMarketsCheckBox.UseVisualStyleBackColor = true;
            // 
            // backgroundLabel
            // 
            this.backgroundLabel.AutoSize = true;
            this.backgroundLabel.Location = new System.Drawing.Point(10, 82);
            this.backgroundLabel.Name = "backgroundLabel";
            this.backgroundLabel.Text = "Background";
            // 
            // backgroundTrackBar
            // 
            this.backgroundTrackBar.AutoSize = false;
            this.backgroundTrackBar.LargeChange = 8;
            this.backgroundTrackBar.Location = new System.Drawing.Point(90, 76);
            this.backgroundTrackBar.Maximum = 64;
            this.backgroundTrackBar.Minimum = -32;
            this.backgroundTrackBar.Name = "backgroundTrackBar";
            this.backgroundTrackBar.Size = new System.Drawing.Size(186, 28);
            this.backgroundTrackBar.SmallChange = 4;
            this.backgroundTrackBar.TickFrequency = 8;
            this.backgroundTrackBar.Scroll += new System.EventHandler(this.backgroundTrackBar_Scroll);
            // 
            // marketViewLabel
            // 
            this.marketViewLabel.AutoSize = true;
            this.marketViewLabel.Location = new System.Drawing.Point(10, 24);
            this.marketViewLabel.Name = "marketViewLabel";
            this.marketViewLabel.Text = "Default view";
            // 
            // marketViewComboBox
            // 
            this.marketViewComboBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.marketViewComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.marketViewComboBox.FormattingEnabled = true;
            this.marketViewComboBox.ForeColor = System.Drawing.Color.White;
            this.marketViewComboBox.Items.AddRange(new object[] { "Grid", "Ladder", "Chart", "Multi bet", "Bank" });
            this.marketViewComboBox.Location = new System.Drawing.Point(130, 20);
            this.marketViewComboBox.Name = "marketViewComboBox";
            this.marketViewComboBox.Size = new System.Drawing.Size(146, 21);
            // 
            // fractionalOddsCheckBox
            // 
            this.fractionalOddsCheckBox.AutoSize = true;
            this.fractionalOddsCheckBox.Location = new System.Drawing.Point(10, 50);
            this.fractionalOddsCheckBox.Name = "fractionalOddsCheckBox";
            this.fractionalOddsCheckBox.Text = "Fractional odds";
            this.fractionalOddsCheckBox.UseVisualStyleBackColor = true;
            // 
            // showHedgeCheckBox
            // 
            this.showHedgeCheckBox.AutoSize = true;
            this.showHedgeCheckBox.Location = new System.Drawing.Point(10, 76);
            this.showHedgeCheckBox.Name = "showHedgeCheckBox";
            this.showHedgeCheckBox.Text = "Show hedge on the ladder";
            this.showHedgeCheckBox.UseVisualStyleBackColor = true;
            // 
            // cancelBetsCheckBox
            // 
            this.cancelBetsCheckBox.AutoSize = true;
            this.cancelBetsCheckBox.Location = new System.Drawing.Point(10, 102);
            this.cancelBetsCheckBox.Name = "cancelBetsCheckBox";
            this.cancelBetsCheckBox.Text = "Cancel unmatched bets before trading";
            this.cancelBetsCheckBox.UseVisualStyleBackColor = true;
            // 
            // ladderStakesCheckBox
            // 
            this.ladderStakesCheckBox.AutoSize = true;
            this.ladderStakesCheckBox.Location = new System.Drawing.Point(10, 128);
            this.ladderStakesCheckBox.Name = "ladderStakesCheckBox";
            this.ladderStakesCheckBox.Text = "Stake buttons on the ladder";
            this.ladderStakesCheckBox.UseVisualStyleBackColor = true;
            // 
            // hideTOCheckBox
            // 
            this.hideTOCheckBox.AutoSize = true;
            this.hideTOCheckBox.Location = new System.Drawing.Point(10, 154);
            this.hideTOCheckBox.Name = "hideTOCheckBox";
            this.hideTOCheckBox.Text = "Hide tick offset and stop loss";
            this.hideTOCheckBox.UseVisualStyleBackColor = true;
            // 
            // betAngelLadderCheckBox
            // 
            this.betAngelLadderCheckBox.AutoSize = true;
            this.betAngelLadderCheckBox.Location = new System.Drawing.Point(10, 180);
            this.betAngelLadderCheckBox.Name = "betAngelLadderCheckBox";
            this.betAngelLadderCheckBox.Text = "BetAngel ladder colours";
            this.betAngelLadderCheckBox.UseVisualStyleBackColor = true;
            // 
            // soundCheckBox
            // 
            this.soundCheckBox.AutoSize = true;
            this.soundCheckBox.Location = new System.Drawing.Point(10, 22);
            this.soundCheckBox.Name = "soundCheckBox";
            this.soundCheckBox.Text = "Allow sounds";
            this.soundCheckBox.UseVisualStyleBackColor = true;
            // 
            // marketSuspendedCheckBox
            // 
            this.marketSuspendedCheckBox.AutoSize = true;
            this.marketSuspendedCheckBox.Location = new System.Drawing.Point(10, 50);
            this.marketSuspendedCheckBox.Name = "marketSuspendedCheckBox";
            this.marketSuspendedCheckBox.Text = "Market suspended";
            this.marketSuspendedCheckBox.UseVisualStyleBackColor = true;
            // 
            // sound1ComboBox
            // 
            this.sound1ComboBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.sound1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sound1ComboBox.FormattingEnabled = true;
            this.sound1ComboBox.ForeColor = System.Drawing.Color.White;
            this.sound1ComboBox.Items.AddRange(new object[] { "Voice", "Cash register", "Tone", "Whistle", "Coin", "Cash register 2", "Market suspended", "Bet placed", "Going in-play", "In-play" });
            this.sound1ComboBox.Location = new System.Drawing.Point(170, 46);
            this.sound1ComboBox.Name = "sound1ComboBox";
            this.sound1ComboBox.Size = new System.Drawing.Size(120, 21);
            // 
            // marketBetCheckBox
            // 
            this.marketBetCheckBox.AutoSize = true;
            this.marketBetCheckBox.Location = new System.Drawing.Point(10, 78);
            this.marketBetCheckBox.Name = "marketBetCheckBox";
            this.marketBetCheckBox.Text = "Bet placed";
            this.marketBetCheckBox.UseVisualStyleBackColor = true;
            // 
            // sound2ComboBox
            // 
            this.sound2ComboBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.sound2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sound2ComboBox.FormattingEnabled = true;
            this.sound2ComboBox.ForeColor = System.Drawing.Color.White;
            this.sound2ComboBox.Items.AddRange(new object[] { "Voice", "Cash register", "Tone", "Whistle", "Coin", "Cash register 2", "Market suspended", "Bet placed", "Going in-play", "In-play" });
            this.sound2ComboBox.Location = new System.Drawing.Point(170, 74);
            this.sound2ComboBox.Name = "sound2ComboBox";
            this.sound2ComboBox.Size = new System.Drawing.Size(120, 21);
            // 
            // preLiveCheckBox
            // 
            this.preLiveCheckBox.AutoSize = true;
            this.preLiveCheckBox.Location = new System.Drawing.Point(10, 106);
            this.preLiveCheckBox.Name = "preLiveCheckBox";
            this.preLiveCheckBox.Text = "In-play in (min)";
            this.preLiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // preLiveMinutesNumericUpDown
            // 
            this.preLiveMinutesNumericUpDown.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.preLiveMinutesNumericUpDown.ForeColor = System.Drawing.Color.White;
            this.preLiveMinutesNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.preLiveMinutesNumericUpDown.Location = new System.Drawing.Point(124, 103);
            this.preLiveMinutesNumericUpDown.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.preLiveMinutesNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.preLiveMinutesNumericUpDown.Name = "preLiveMinutesNumericUpDown";
            this.preLiveMinutesNumericUpDown.Size = new System.Drawing.Size(40, 20);
            this.preLiveMinutesNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // sound3ComboBox
            // 
            this.sound3ComboBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.sound3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sound3ComboBox.FormattingEnabled = true;
            this.sound3ComboBox.ForeColor = System.Drawing.Color.White;
            this.sound3ComboBox.Items.AddRange(new object[] { "Voice", "Cash register", "Tone", "Whistle", "Coin", "Cash register 2", "Market suspended", "Bet placed", "Going in-play", "In-play" });
            this.sound3ComboBox.Location = new System.Drawing.Point(170, 102);
            this.sound3ComboBox.Name = "sound3ComboBox";
            this.sound3ComboBox.Size = new System.Drawing.Size(120, 21);
            // 
            // marketStartCheckBox
            // 
            this.marketStartCheckBox.AutoSize = true;
            this.marketStartCheckBox.Location = new System.Drawing.Point(10, 134);
            this.marketStartCheckBox.Name = "marketStartCheckBox";
            this.marketStartCheckBox.Text = "Market in-play";
            this.marketStartCheckBox.UseVisualStyleBackColor = true;
            // 
            // sound4ComboBox
            // 
            this.sound4ComboBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.sound4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sound4ComboBox.FormattingEnabled = true;
            this.sound4ComboBox.ForeColor = System.Drawing.Color.White;
            this.sound4ComboBox.Items.AddRange(new object[] { "Voice", "Cash register", "Tone", "Whistle", "Coin", "Cash register 2", "Market suspended", "Bet placed", "Going in-play", "In-play" });
            this.sound4ComboBox.Location = new System.Drawing.Point(170, 130);
            this.sound4ComboBox.Name = "sound4ComboBox";
            this.sound4ComboBox.Size = new System.Drawing.Size(120, 21);
            // 
            // matchedBetCheckBox
            // 
            this.matchedBetCheckBox.AutoSize = true;
            this.matchedBetCheckBox.Location = new System.Drawing.Point(10, 162);
            this.matchedBetCheckBox.Name = "matchedBetCheckBox";
            this.matchedBetCheckBox.Text = "Bet matched";
            this.matchedBetCheckBox.UseVisualStyleBackColor = true;
            // 
            // sound5ComboBox
            // 
            this.sound5ComboBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.sound5ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sound5ComboBox.FormattingEnabled = true;
            this.sound5ComboBox.ForeColor = System.Drawing.Color.White;
            this.sound5ComboBox.Items.AddRange(new object[] { "Voice", "Cash register", "Tone", "Whistle", "Coin", "Cash register 2", "Market suspended", "Bet placed", "Going in-play", "In-play" });
            this.sound5ComboBox.Location = new System.Drawing.Point(170, 158);
            this.sound5ComboBox.Name = "sound5ComboBox";
            this.sound5ComboBox.Size = new System.Drawing.Size(120, 21);
            // 
            // keysCheckBox
            // 
            this.keysCheckBox.AutoSize = true;
            this.keysCheckBox.Location = new System.Drawing.Point(10, 22);
            this.keysCheckBox.Name = "keysCheckBox";
            this.keysCheckBox.Text = "Allow shortcut keys";
            this.keysCheckBox.UseVisualStyleBackColor = true;
            // 
            // key1Label
            // 
            this.key1Label.AutoSize = true;
            this.key1Label.Location = new System.Drawing.Point(10, 54);
            this.key1Label.Name = "key1Label";
            this.key1Label.Text = CALTADEX.WindowsApp.Languages.MainFormStrings.CancelBackBets;
            // 
            // key1ComboBox
            // 
            this.key1ComboBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.key1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.key1ComboBox.FormattingEnabled = true;
            this.key1ComboBox.ForeColor = System.Drawing.Color.White;
            this.key1ComboBox.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
            this.key1ComboBox.Location = new System.Drawing.Point(230, 50);
            this.key1ComboBox.Name = "key1ComboBox";
            this.key1ComboBox.Size = new System.Drawing.Size(60, 21);
            // 
            // key2Label
            // 
            this.key2Label.AutoSize = true;
            this.key2Label.Location = new System.Drawing.Point(10, 82);
            this.key2Label.Name = "key2Label";
            this.key2Label.Text = CALTADEX.WindowsApp.Languages.MainFormStrings.CancelLayBets;
            // 
            // key2ComboBox
            // 
            this.key2ComboBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.key2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.key2ComboBox.FormattingEnabled = true;
            this.key2ComboBox.ForeColor = System.Drawing.Color.White;
            this.key2ComboBox.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
            this.key2ComboBox.Location = new System.Drawing.Point(230, 78);
            this.key2ComboBox.Name = "key2ComboBox";
            this.key2ComboBox.Size = new System.Drawing.Size(60, 21);
            // 
            // key3Label
            // 
            this.key3Label.AutoSize = true;
            this.key3Label.Location = new System.Drawing.Point(10, 110);
            this.key3Label.Name = "key3Label";
            this.key3Label.Text = CALTADEX.WindowsApp.Languages.MainFormStrings.CancelAllBets;
            // 
            // key3ComboBox
            // 
            this.key3ComboBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.key3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.key3ComboBox.FormattingEnabled = true;
            this.key3ComboBox.ForeColor = System.Drawing.Color.White;
            this.key3ComboBox.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
            this.key3ComboBox.Location = new System.Drawing.Point(230, 106);
            this.key3ComboBox.Name = "key3ComboBox";
            this.key3ComboBox.Size = new System.Drawing.Size(60, 21);
            // 
            // key4Label
            // 
            this.key4Label.AutoSize = true;
            this.key4Label.Location = new System.Drawing.Point(10, 138);
            this.key4Label.Name = "key4Label";
            this.key4Label.Text = CALTADEX.WindowsApp.Languages.MainFormStrings.CenterLadders;
            // 
            // key4ComboBox
            // 
            this.key4ComboBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.key4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.key4ComboBox.FormattingEnabled = true;
            this.key4ComboBox.ForeColor = System.Drawing.Color.White;
            this.key4ComboBox.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
            this.key4ComboBox.Location = new System.Drawing.Point(230, 134);
            this.key4ComboBox.Name = "key4ComboBox";
            this.key4ComboBox.Size = new System.Drawing.Size(60, 21);
            // 
            // key5Label
            // 
            this.key5Label.AutoSize = true;
            this.key5Label.Location = new System.Drawing.Point(10, 166);
            this.key5Label.Name = "key5Label";
            this.key5Label.Text = "Trade";
            // 
            // key5ComboBox
            // 
            this.key5ComboBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.key5ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.key5ComboBox.FormattingEnabled = true;
            this.key5ComboBox.ForeColor = System.Drawing.Color.White;
            this.key5ComboBox.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
            this.key5ComboBox.Location = new System.Drawing.Point(230, 162);
            this.key5ComboBox.Name = "key5ComboBox";
            this.key5ComboBox.Size = new System.Drawing.Size(60, 21);
            // 
            // key6Label
            // 
            this.key6Label.AutoSize = true;
            this.key6Label.Location = new System.Drawing.Point(10, 194);
            this.key6Label.Name = "key6Label";
            this.key6Label.Text = CALTADEX.WindowsApp.Languages.MainFormStrings.SwitchStakingPlan;
            // 
            // key6ComboBox
            // 
            this.key6ComboBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.key6ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.key6ComboBox.FormattingEnabled = true;
            this.key6ComboBox.ForeColor = System.Drawing.Color.White;
            this.key6ComboBox.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
            this.key6ComboBox.Location = new System.Drawing.Point(230, 190);
            this.key6ComboBox.Name = "key6ComboBox";
            this.key6ComboBox.Size = new System.Drawing.Size(60, 21);
            // 
            // key7Label
            // 
            this.key7Label.AutoSize = true;
            this.key7Label.Location = new System.Drawing.Point(10, 222);
            this.key7Label.Name = "key7Label";
            this.key7Label.Text = CALTADEX.WindowsApp.Languages.MainFormStrings.ChangeStake;
            // 
            // key7ComboBox
            // 
            this.key7ComboBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.key7ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.key7ComboBox.FormattingEnabled = true;
            this.key7ComboBox.ForeColor = System.Drawing.Color.White;
            this.key7ComboBox.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
            this.key7ComboBox.Location = new System.Drawing.Point(230, 218);
            this.key7ComboBox.Name = "key7ComboBox";
            this.key7ComboBox.Size = new System.Drawing.Size(60, 21);
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.okButton.Location = new System.Drawing.Point(428, 476);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 26);
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = false;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelButton.Location = new System.Drawing.Point(524, 476);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 26);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(626, 514);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.keysGroupBox);
            this.Controls.Add(this.soundsGroupBox);
            this.Controls.Add(this.viewGroupBox);
            this.Controls.Add(this.generalGroupBox);
            this.Controls.Add(this.connectionGroupBox);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.connectionGroupBox.ResumeLayout(false);
            this.connectionGroupBox.PerformLayout();
            this.generalGroupBox.ResumeLayout(false);
            this.generalGroupBox.PerformLayout();
            this.viewGroupBox.ResumeLayout(false);
            this.viewGroupBox.PerformLayout();
            this.soundsGroupBox.ResumeLayout(false);
            this.soundsGroupBox.PerformLayout();
            this.keysGroupBox.ResumeLayout(false);
            this.keysGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totalRequestNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pricesNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preLiveMinutesNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox connectionGroupBox;
        private System.Windows.Forms.GroupBox generalGroupBox;
        private System.Windows.Forms.GroupBox viewGroupBox;
        private System.Windows.Forms.GroupBox soundsGroupBox;
        private System.Windows.Forms.GroupBox keysGroupBox;
        private System.Windows.Forms.Label totalRequestLabel;
        public System.Windows.Forms.NumericUpDown totalRequestNumericUpDown;
        private System.Windows.Forms.Label pricesLabel;
        public System.Windows.Forms.NumericUpDown pricesNumericUpDown;
        private System.Windows.Forms.Label walletLabel;
        public System.Windows.Forms.NumericUpDown walletNumericUpDown;
        private System.Windows.Forms.Label languageLabel;
        public System.Windows.Forms.ComboBox languageComboBox;
        public System.Windows.Forms.CheckBox ausMarketsCheckBox;
        private System.Windows.Forms.Label backgroundLabel;
        private System.Windows.Forms.TrackBar backgroundTrackBar;
        private System.Windows.Forms.Label marketViewLabel;
        public System.Windows.Forms.ComboBox marketViewComboBox;
        public System.Windows.Forms.CheckBox fractionalOddsCheckBox;
        public System.Windows.Forms.CheckBox showHedgeCheckBox;
        public System.Windows.Forms.CheckBox cancelBetsCheckBox;
        public System.Windows.Forms.CheckBox ladderStakesCheckBox;
        public System.Windows.Forms.CheckBox hideTOCheckBox;
        public System.Windows.Forms.CheckBox betAngelLadderCheckBox;
        public System.Windows.Forms.CheckBox soundCheckBox;
        public System.Windows.Forms.CheckBox marketSuspendedCheckBox;
        public System.Windows.Forms.ComboBox sound1ComboBox;
        public System.Windows.Forms.CheckBox marketBetCheckBox;
        public System.Windows.Forms.ComboBox sound2ComboBox;
        public System.Windows.Forms.CheckBox preLiveCheckBox;
        public System.Windows.Forms.NumericUpDown preLiveMinutesNumericUpDown;
        public System.Windows.Forms.ComboBox sound3ComboBox;
        public System.Windows.Forms.CheckBox marketStartCheckBox;
        public System.Windows.Forms.ComboBox sound4ComboBox;
        public System.Windows.Forms.CheckBox matchedBetCheckBox;
        public System.Windows.Forms.ComboBox sound5ComboBox;
        public System.Windows.Forms.CheckBox keysCheckBox;
        private System.Windows.Forms.Label key1Label;
        public System.Windows.Forms.ComboBox key1ComboBox;
        private System.Windows.Forms.Label key2Label;
        public System.Windows.Forms.ComboBox key2ComboBox;
        private System.Windows.Forms.Label key3Label;
        public System.Windows.Forms.ComboBox key3ComboBox;
        private System.Windows.Forms.Label key4Label;
        public System.Windows.Forms.ComboBox key4ComboBox;
        private System.Windows.Forms.Label key5Label;
        public System.Windows.Forms.ComboBox key5ComboBox;
        private System.Windows.Forms.Label key6Label;
        public System.Windows.Forms.ComboBox key6ComboBox;
        private System.Windows.Forms.Label key7Label;
        public System.Windows.Forms.ComboBox key7ComboBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
