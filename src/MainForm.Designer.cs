namespace CALTADEX.WindowsApp
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ucMenu = new CALTADEX.WindowsApp.UserControls.UCMenu();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.ucHome = new CALTADEX.WindowsApp.UserControls.UCHome();
            this.ucDetail = new CALTADEX.WindowsApp.UserControls.UCDetail();
            this.ucSidebar = new CALTADEX.WindowsApp.UserControls.UCSidebar();
            this.loginPanel = new System.Windows.Forms.Panel();
            this.loginInfoPanel = new System.Windows.Forms.Panel();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.saveLoginCheckBox = new System.Windows.Forms.CheckBox();
            this.loginButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.accountLinkLabel = new System.Windows.Forms.Label();
            this.subscriptionLinkLabel = new System.Windows.Forms.Label();
            this.loadingPanel = new System.Windows.Forms.Panel();
            this.loadingLabel = new System.Windows.Forms.Label();
            this.loadingProgressBar = new System.Windows.Forms.ProgressBar();
            this.apisTimer = new System.Windows.Forms.Timer(this.components);
            this.startBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.checkVersionBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.mainTableLayoutPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.loginPanel.SuspendLayout();
            this.loginInfoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loginButton)).BeginInit();
            this.loadingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 338F));
            this.mainTableLayoutPanel.Controls.Add(this.ucMenu, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.contentPanel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.ucSidebar, 1, 1);
            this.mainTableLayoutPanel.SetColumnSpan(this.ucMenu, 2);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 2;
            // Row 0 holds the menu: 50 high, and UCMenu raises it to 91 while market tabs are open.
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(1264, 762);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // ucMenu
            // 
            this.ucMenu.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.ucMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMenu.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucMenu.ForeColor = System.Drawing.Color.White;
            this.ucMenu.Location = new System.Drawing.Point(0, 0);
            this.ucMenu.Margin = new System.Windows.Forms.Padding(0);
            this.ucMenu.Name = "ucMenu";
            this.ucMenu.Size = new System.Drawing.Size(1264, 50);
            this.ucMenu.TabIndex = 0;
            this.ucMenu.Visible = false;
            // 
            // contentPanel
            // 
            // Home and market detail share the middle cell; MainForm shows one of them at a time.
            this.contentPanel.Controls.Add(this.ucDetail);
            this.contentPanel.Controls.Add(this.ucHome);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 50);
            this.contentPanel.Margin = new System.Windows.Forms.Padding(0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(926, 712);
            this.contentPanel.TabIndex = 1;
            // 
            // ucHome
            // 
            this.ucHome.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.ucHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucHome.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucHome.ForeColor = System.Drawing.Color.White;
            this.ucHome.Location = new System.Drawing.Point(0, 0);
            this.ucHome.Margin = new System.Windows.Forms.Padding(0);
            this.ucHome.Name = "ucHome";
            this.ucHome.Size = new System.Drawing.Size(926, 712);
            this.ucHome.TabIndex = 0;
            this.ucHome.Visible = false;
            // 
            // ucDetail
            // 
            this.ucDetail.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.ucDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDetail.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDetail.ForeColor = System.Drawing.Color.White;
            this.ucDetail.Location = new System.Drawing.Point(0, 0);
            this.ucDetail.Margin = new System.Windows.Forms.Padding(0);
            this.ucDetail.Name = "ucDetail";
            this.ucDetail.Size = new System.Drawing.Size(926, 712);
            this.ucDetail.TabIndex = 1;
            this.ucDetail.Visible = false;
            // 
            // ucSidebar
            // 
            this.ucSidebar.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.ucSidebar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSidebar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucSidebar.ForeColor = System.Drawing.Color.White;
            this.ucSidebar.Location = new System.Drawing.Point(926, 50);
            this.ucSidebar.Margin = new System.Windows.Forms.Padding(0);
            this.ucSidebar.Name = "ucSidebar";
            this.ucSidebar.Size = new System.Drawing.Size(338, 712);
            this.ucSidebar.TabIndex = 2;
            this.ucSidebar.Visible = false;
            // 
            // loginPanel
            // 
            this.loginPanel.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.loginPanel.Controls.Add(this.loadingPanel);
            this.loginPanel.Controls.Add(this.loginInfoPanel);
            this.loginPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loginPanel.Location = new System.Drawing.Point(0, 0);
            this.loginPanel.Name = "loginPanel";
            this.loginPanel.Size = new System.Drawing.Size(1264, 762);
            this.loginPanel.TabIndex = 1;
            // 
            // loginInfoPanel
            // 
            // Anchor None keeps the box centred when the window is resized.
            this.loginInfoPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.loginInfoPanel.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.loginInfoPanel.Controls.Add(this.usernameLabel);
            this.loginInfoPanel.Controls.Add(this.usernameTextBox);
            this.loginInfoPanel.Controls.Add(this.passwordLabel);
            this.loginInfoPanel.Controls.Add(this.passwordTextBox);
            this.loginInfoPanel.Controls.Add(this.saveLoginCheckBox);
            this.loginInfoPanel.Controls.Add(this.loginButton);
            this.loginInfoPanel.Controls.Add(this.accountLinkLabel);
            this.loginInfoPanel.Controls.Add(this.subscriptionLinkLabel);
            this.loginInfoPanel.Enabled = false;
            this.loginInfoPanel.Location = new System.Drawing.Point(482, 231);
            this.loginInfoPanel.Name = "loginInfoPanel";
            this.loginInfoPanel.Size = new System.Drawing.Size(300, 240);
            this.loginInfoPanel.TabIndex = 0;
            // 
            // usernameLabel
            // 
            this.usernameLabel.AutoSize = true;
            this.usernameLabel.BackColor = System.Drawing.Color.Transparent;
            this.usernameLabel.ForeColor = System.Drawing.Color.White;
            this.usernameLabel.Location = new System.Drawing.Point(20, 20);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.Username;
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.BackColor = System.Drawing.Color.White;
            this.usernameTextBox.ForeColor = System.Drawing.Color.Black;
            this.usernameTextBox.Location = new System.Drawing.Point(20, 38);
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(260, 20);
            this.usernameTextBox.TabIndex = 0;
            this.usernameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.login_KeyPress);
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.BackColor = System.Drawing.Color.Transparent;
            this.passwordLabel.ForeColor = System.Drawing.Color.White;
            this.passwordLabel.Location = new System.Drawing.Point(20, 68);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.Password;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.BackColor = System.Drawing.Color.White;
            this.passwordTextBox.ForeColor = System.Drawing.Color.Black;
            this.passwordTextBox.Location = new System.Drawing.Point(20, 86);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(260, 20);
            this.passwordTextBox.TabIndex = 1;
            this.passwordTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.login_KeyPress);
            // 
            // saveLoginCheckBox
            // 
            this.saveLoginCheckBox.AutoSize = true;
            this.saveLoginCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.saveLoginCheckBox.ForeColor = System.Drawing.Color.White;
            this.saveLoginCheckBox.Location = new System.Drawing.Point(20, 116);
            this.saveLoginCheckBox.Name = "saveLoginCheckBox";
            this.saveLoginCheckBox.TabIndex = 2;
            this.saveLoginCheckBox.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.SaveLogin;
            this.saveLoginCheckBox.UseVisualStyleBackColor = false;
            // 
            // loginButton
            // 
            this.loginButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.loginButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.loginButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.loginButton.DownImage = null;
            this.loginButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.entrar_hover;
            this.loginButton.Location = new System.Drawing.Point(20, 148);
            this.loginButton.Name = "loginButton";
            this.loginButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.entrar_hover;
            this.loginButton.Size = new System.Drawing.Size(260, 36);
            this.loginButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.loginButton.TabIndex = 3;
            this.loginButton.TabStop = false;
            this.loginButton.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.WaitMsg;
            this.loginButton.TextColor = System.Drawing.Color.White;
            this.loginButton.Click += new System.EventHandler(this.loginButton_Click);
            // 
            // accountLinkLabel
            // 
            this.accountLinkLabel.AutoSize = true;
            this.accountLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.accountLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.accountLinkLabel.ForeColor = System.Drawing.Color.White;
            this.accountLinkLabel.Location = new System.Drawing.Point(20, 200);
            this.accountLinkLabel.Name = "accountLinkLabel";
            this.accountLinkLabel.Tag = "https://myaccount.betfair.com/";
            this.accountLinkLabel.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.BetfairAccountLink;
            this.accountLinkLabel.Click += new System.EventHandler(this.openUrl_Click);
            this.accountLinkLabel.MouseEnter += new System.EventHandler(this.link_MouseEnter);
            this.accountLinkLabel.MouseLeave += new System.EventHandler(this.link_MouseLeave);
            // 
            // subscriptionLinkLabel
            // 
            this.subscriptionLinkLabel.AutoSize = true;
            this.subscriptionLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.subscriptionLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.subscriptionLinkLabel.ForeColor = System.Drawing.Color.White;
            this.subscriptionLinkLabel.Location = new System.Drawing.Point(180, 200);
            this.subscriptionLinkLabel.Name = "subscriptionLinkLabel";
            this.subscriptionLinkLabel.Tag = "http://www.subscriptions.example/Subscription/";
            this.subscriptionLinkLabel.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.SubscribeLink;
            this.subscriptionLinkLabel.Click += new System.EventHandler(this.openUrl_Click);
            this.subscriptionLinkLabel.MouseEnter += new System.EventHandler(this.link_MouseEnter);
            this.subscriptionLinkLabel.MouseLeave += new System.EventHandler(this.link_MouseLeave);
            // 
            // loadingPanel
            // 
            this.loadingPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.loadingPanel.BackColor = System.Drawing.Color.Transparent;
            this.loadingPanel.Controls.Add(this.loadingLabel);
            this.loadingPanel.Controls.Add(this.loadingProgressBar);
            this.loadingPanel.Location = new System.Drawing.Point(482, 481);
            this.loadingPanel.Name = "loadingPanel";
            this.loadingPanel.Size = new System.Drawing.Size(300, 50);
            this.loadingPanel.TabIndex = 1;
            // 
            // loadingLabel
            // 
            this.loadingLabel.BackColor = System.Drawing.Color.Transparent;
            this.loadingLabel.ForeColor = System.Drawing.Color.White;
            this.loadingLabel.Location = new System.Drawing.Point(0, 0);
            this.loadingLabel.Name = "loadingLabel";
            this.loadingLabel.Size = new System.Drawing.Size(300, 20);
            this.loadingLabel.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.WaitMsg;
            this.loadingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // loadingProgressBar
            // 
            this.loadingProgressBar.Location = new System.Drawing.Point(20, 26);
            this.loadingProgressBar.MarqueeAnimationSpeed = 30;
            this.loadingProgressBar.Name = "loadingProgressBar";
            this.loadingProgressBar.Size = new System.Drawing.Size(260, 12);
            this.loadingProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // apisTimer
            // 
            this.apisTimer.Interval = 1000;
            this.apisTimer.Tick += new System.EventHandler(this.apisTimer_Tick);
            // 
            // startBackgroundWorker
            // 
            this.startBackgroundWorker.WorkerReportsProgress = true;
            this.startBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.startBackgroundWorker_DoWork);
            this.startBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.startBackgroundWorker_ProgressChanged);
            this.startBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.startBackgroundWorker_RunWorkerCompleted);
            // 
            // checkVersionBackgroundWorker
            // 
            this.checkVersionBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.checkVersionBackgroundWorker_DoWork);
            this.checkVersionBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.checkVersionBackgroundWorker_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.ClientSize = new System.Drawing.Size(1264, 762);
            this.Controls.Add(this.loginPanel);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1024, 600);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Welvonor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.loginInfoPanel.ResumeLayout(false);
            this.loginInfoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loginButton)).EndInit();
            this.loadingPanel.ResumeLayout(false);
            this.loginPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        public CALTADEX.WindowsApp.UserControls.UCMenu ucMenu;
        private System.Windows.Forms.Panel contentPanel;
        public CALTADEX.WindowsApp.UserControls.UCHome ucHome;
        private CALTADEX.WindowsApp.UserControls.UCDetail ucDetail;
        private System.Windows.Forms.Panel loginPanel;
        private System.Windows.Forms.Panel loginInfoPanel;
        private System.Windows.Forms.Label usernameLabel;
        private System.Windows.Forms.TextBox usernameTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.CheckBox saveLoginCheckBox;
        private CALTADEX.WindowsApp.CustomControls.ImageButton loginButton;
        private System.Windows.Forms.Label accountLinkLabel;
        private System.Windows.Forms.Label subscriptionLinkLabel;
        private System.Windows.Forms.Panel loadingPanel;
        private System.Windows.Forms.Label loadingLabel;
        private System.Windows.Forms.ProgressBar loadingProgressBar;
        private System.Windows.Forms.Timer apisTimer;
        private System.ComponentModel.BackgroundWorker startBackgroundWorker;
        private System.ComponentModel.BackgroundWorker checkVersionBackgroundWorker;
    }
}
