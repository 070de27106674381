namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCMultiBet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMultiBet));
            this.contentPanel = new System.Windows.Forms.Panel();
            this.topPanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.oddLabel = new System.Windows.Forms.Label();
            this.resetButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.label1 = new System.Windows.Forms.Label();
            this.selectCheckBox = new System.Windows.Forms.CheckBox();
            this.layOverroundLabel = new System.Windows.Forms.Label();
            this.backOverroundLabel = new System.Windows.Forms.Label();
            this.modePanel = new System.Windows.Forms.Panel();
            this.bookLabel = new System.Windows.Forms.Label();
            this.dutchLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.stakeTextBox = new System.Windows.Forms.TextBox();
            this.stakePanel = new System.Windows.Forms.Panel();
            this.profitLabel = new System.Windows.Forms.Label();
            this.stakeLabel = new System.Windows.Forms.Label();
            this.betButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resetButton)).BeginInit();
            this.modePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.stakePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.betButton)).BeginInit();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Resize += new System.EventHandler(this.contentPanel_Resize);
            // 
            // topPanel
            // 
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.Controls.Add(this.label4);
            this.topPanel.Controls.Add(this.oddLabel);
            this.topPanel.Controls.Add(this.resetButton);
            this.topPanel.Controls.Add(this.label1);
            this.topPanel.Controls.Add(this.selectCheckBox);
            this.topPanel.Controls.Add(this.layOverroundLabel);
            this.topPanel.Controls.Add(this.backOverroundLabel);
            this.topPanel.Name = "topPanel";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // oddLabel
            // 
            resources.ApplyResources(this.oddLabel, "oddLabel");
            this.oddLabel.Name = "oddLabel";
            // 
            // resetButton
            // 
            resources.ApplyResources(this.resetButton, "resetButton");
            this.resetButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.resetButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.resetButton.DownImage = null;
            this.resetButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.reset_hv;
            this.resetButton.Name = "resetButton";
            this.resetButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.reset_nm;
            this.resetButton.TabStop = false;
            this.resetButton.TextColor = System.Drawing.Color.Black;
            this.resetButton.Click += new System.EventHandler(this.cleanButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // selectCheckBox
            // 
            resources.ApplyResources(this.selectCheckBox, "selectCheckBox");
            this.selectCheckBox.Name = "selectCheckBox";
            this.selectCheckBox.UseVisualStyleBackColor = true;
            this.selectCheckBox.Click += new System.EventHandler(this.selectCheckBox_Click);
            // 
            // layOverroundLabel
            // 
            resources.ApplyResources(this.layOverroundLabel, "layOverroundLabel");
            this.layOverroundLabel.BackColor = System.Drawing.Color.FromArgb(255, 151, 180);
            this.layOverroundLabel.ForeColor = System.Drawing.Color.Black;
            this.layOverroundLabel.Name = "layOverroundLabel";
            this.layOverroundLabel.Click += new System.EventHandler(this.layOverroundLabel_Click);
            // 
            // backOverroundLabel
            // 
            resources.ApplyResources(this.backOverroundLabel, "backOverroundLabel");
            this.backOverroundLabel.BackColor = System.Drawing.Color.FromArgb(163, 181, 233);
            this.backOverroundLabel.ForeColor = System.Drawing.Color.Black;
            this.backOverroundLabel.Name = "backOverroundLabel";
            this.backOverroundLabel.Click += new System.EventHandler(this.backOverroundLabel_Click);
            // 
            // modePanel
            // 
            this.modePanel.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.dutch;
            this.modePanel.Controls.Add(this.bookLabel);
            this.modePanel.Controls.Add(this.dutchLabel);
            resources.ApplyResources(this.modePanel, "modePanel");
            this.modePanel.Name = "modePanel";
            // 
            // bookLabel
            // 
            this.bookLabel.BackColor = System.Drawing.Color.Transparent;
            this.bookLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bookLabel, "bookLabel");
            this.bookLabel.Name = "bookLabel";
            this.bookLabel.Click += new System.EventHandler(this.bookLabel_Click);
            // 
            // dutchLabel
            // 
            this.dutchLabel.BackColor = System.Drawing.Color.Transparent;
            this.dutchLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.dutchLabel, "dutchLabel");
            this.dutchLabel.Name = "dutchLabel";
            this.dutchLabel.Click += new System.EventHandler(this.dutchLabel_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.screen_aposta;
            this.panel1.Controls.Add(this.stakeTextBox);
            this.panel1.Controls.Add(this.stakePanel);
            this.panel1.Name = "panel1";
            // 
            // stakeTextBox
            // 
            this.stakeTextBox.BackColor = System.Drawing.Color.FromArgb(44, 58, 72);
            this.stakeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.stakeTextBox, "stakeTextBox");
            this.stakeTextBox.ForeColor = System.Drawing.Color.White;
            this.stakeTextBox.Name = "stakeTextBox";
            this.stakeTextBox.TextChanged += new System.EventHandler(this.stakeTextBox_TextChanged);
            this.stakeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.stakeTextBox_KeyPress);
            // 
            // stakePanel
            // 
            this.stakePanel.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.stake;
            this.stakePanel.Controls.Add(this.profitLabel);
            this.stakePanel.Controls.Add(this.stakeLabel);
            resources.ApplyResources(this.stakePanel, "stakePanel");
            this.stakePanel.Name = "stakePanel";
            // 
            // profitLabel
            // 
            this.profitLabel.BackColor = System.Drawing.Color.Transparent;
            this.profitLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.profitLabel, "profitLabel");
            this.profitLabel.Name = "profitLabel";
            this.profitLabel.Click += new System.EventHandler(this.profitLabel_Click);
            // 
            // stakeLabel
            // 
            this.stakeLabel.BackColor = System.Drawing.Color.Transparent;
            this.stakeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.stakeLabel, "stakeLabel");
            this.stakeLabel.Name = "stakeLabel";
            this.stakeLabel.Click += new System.EventHandler(this.stakeLabel_Click);
            // 
            // betButton
            // 
            resources.ApplyResources(this.betButton, "betButton");
            this.betButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.betButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.betButton.DownImage = null;
            this.betButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.bet_hv;
            this.betButton.Name = "betButton";
            this.betButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.bet_nm;
            this.betButton.TabStop = false;
            this.betButton.TextColor = System.Drawing.Color.Black;
            this.betButton.Click += new System.EventHandler(this.betButton_Click);
            // 
            // UCMultiBet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(59, 70, 87);
            this.Controls.Add(this.modePanel);
            this.Controls.Add(this.betButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.topPanel);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCMultiBet";
            this.Load += new System.EventHandler(this.UCMultiBet_Load);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resetButton)).EndInit();
            this.modePanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.stakePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.betButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox selectCheckBox;
        private System.Windows.Forms.Label layOverroundLabel;
        private System.Windows.Forms.Label backOverroundLabel;
        private System.Windows.Forms.Panel panel1;
        private CALTADEX.WindowsApp.CustomControls.ImageButton betButton;
        private CALTADEX.WindowsApp.CustomControls.ImageButton resetButton;
        private System.Windows.Forms.Panel modePanel;
        private System.Windows.Forms.Label bookLabel;
        private System.Windows.Forms.Label dutchLabel;
        private System.Windows.Forms.Panel stakePanel;
        private System.Windows.Forms.Label profitLabel;
        private System.Windows.Forms.Label stakeLabel;
        private System.Windows.Forms.TextBox stakeTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label oddLabel;
    }
}
