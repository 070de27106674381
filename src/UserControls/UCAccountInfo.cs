/*
 * Shows the signed-in account's name, available funds and exposure in a sidebar panel, with
 * buttons for logout, settings, help, licence tokens, training mode, the AUSWallet switch and
 * collapsing. Render binds the control's Username, Available and Exposure properties to the user
 * object. Each setter goes through ChangeText, which moves label writes onto the UI thread and
 * masks the funds labels while AUSWallet is on. The AUSWallet toggle and SetPracticeMode clear and
 * rebuild those bindings from the stored user, so Render has to run first. Most handlers cast
 * ParentForm to MainForm, so the control expects to sit on that form, and the collapse button also
 * reaches into a parent UCSidebar.
 */
using System;
using System.Windows.Forms;

namespace CALTADEX.WindowsApp.UserControls {

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Betfair;
    using CustomControls;
    using Languages;
    using Util;
    using Properties;

    /// <summary>
    /// Username, Available and Exposure act as binding targets rather than plain data, because
    /// setting them is what repaints the labels.
    /// </summary>
    public class UCAccountInfo : BaseUserControl {

        #region Fields
        /// <summary>
        /// Holds the last object passed to Render. The AUSWallet toggle and SetPracticeMode rebind
        /// to it, and SetPracticeMode skips rebinding while it is still null.
        /// </summary>
        private BetfairUser user;
        /// <summary>
        /// These are backing values compared in the setters below. refreshInfo_Click and
        /// auxPictureBox_Click overwrite available and exposure with the wait text, so the next
        /// bound value always counts as a change.
        /// </summary>
        private string username = null;
        private string available = null;
        private string exposure = null;

        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label userLabel;
        private Label apisLabel;
        private PictureBox trainingModePictureBox;
        private ImageButton logoutButton;
        private ImageButton optionsButton;
        private ImageButton helpImageButton;
        public Label versionLabel;
        private PictureBox auxPictureBox;
        private PictureBox pictureBox1;
        private Label oddsPingLagel;
        private ImageButton bfAccountImageButton;
        public ToolTip welvonorToolTip;
        private ImageButton sizeButton;
        private Label availableLabel;
        private Label exposureLabel;
        public PictureBox plusPictureBox;
        #endregion

        #region Properties
        /// <summary>
        /// When called off the UI thread, the method re-enters itself through Invoke and returns,
        /// so the label is only written on the thread that owns the control.
        /// </summary>
        private void ChangeText(Control control, string value) {
            if (this.InvokeRequired) {
                this.Invoke(new Action(() => this.ChangeText(control, value)));
                return;
            }

            control.Text = value.ToString();
            // In AUSWallet mode the funds labels show the unavailable text whatever value arrived.
            // The match is on the Name strings assigned in InitializeComponent, so renaming those
            // controls there would end the masking without any error.
            if (((MainForm)this.ParentForm).AUSWallet && (control.Name.Equals("availableLabel") || control.Name.Equals("exposureLabel")))
                control.Text = MainFormStrings.Unavailable;
        }

        public string Username {
            get {
                return username;
            }
            set {
                // The label is written only when the value changes, so a binding that pushes the
                // same string twice leaves the label alone.
                if ((username != value)) {
                    username = value;
                    ChangeText(userLabel, username);
                }
            }
        }

        public string Available {
            get {
                return available;
            }
            set {
                if ((available != value)) {
                    available = value;
                    ChangeText(availableLabel, available);
                }
            }
        }

        public string Exposure {
            get {
                return exposure;
            }
            set {
                if ((exposure != value)) {
                    exposure = value;
                    ChangeText(exposureLabel, exposure);
                }
            }
        }
        #endregion

        public UCAccountInfo() {
            InitializeComponent();
        }

        private void UCAccountInfo_Load(object sender, EventArgs e) {
            // Upper-casing makes the language check case-insensitive, so "pt-PT" and "pt-pt" both
            // pick the Portuguese training image and any other setting picks the English one.
            trainingModePictureBox.Image = (Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ?  Resources.training_off :  Resources.training_off_en);
        }

        /// <summary>
        /// Writes the labels directly, without ChangeText, so callers must already be on the UI
        /// thread.
        /// </summary>
        public void SetAPIsCount(int total, int oddsPing, int betsPing) {
            this.apisLabel.Text = total.ToString();
            this.oddsPingLagel.Text = oddsPing.ToString();
        }

        /// <summary>
        /// Clearing first keeps one binding per property when Render runs again. In training mode
        /// only Username is bound, so the funds labels keep what SetPracticeMode wrote. Failures go
        /// to the parent form's error list instead of propagating.
        /// </summary>
        public void Render(BetfairUser user) {
            try {
                this.user = user;
                this.DataBindings.Clear();
                this.DataBindings.Add(new Binding("Username", user, "Username"));
                if (!((MainForm)this.ParentForm).IsTrainingMode) {
                    this.DataBindings.Add(new Binding("Available", user, "AvailableText"));
                    this.DataBindings.Add(new Binding("Exposure", user, "ExposureText"));
                }
            } catch (Exception exception) {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(exception.ToString());
            }
        }

        private void logoutButton_Click(object sender, EventArgs e) {
            ((MainForm)this.ParentForm).Logout(false);
        }

        /// <summary>
        /// Shows SettingsForm modally and, on OK, copies each control into Settings.Default,
        /// MainForm and the parent's BetDefinition. Cancel leaves them as they were, but the
        /// background colour is reapplied either way.
        /// </summary>
        private void optionsButton_Click(object sender, EventArgs e) {
            try {
                SettingsForm settingsForm = new SettingsForm((MainForm)this.ParentForm);

                if (settingsForm.ShowDialog((MainForm)this.ParentForm) == DialogResult.OK) {
                    Settings.Default.TotalRequestsSetting = Convert.ToInt32(settingsForm.totalRequestNumericUpDown.Value);
                    Settings.Default.PricesIntervalSetting = Convert.ToInt32(settingsForm.pricesNumericUpDown.Value);
                    Settings.Default.WalletIntervalSetting = Convert.ToInt32(settingsForm.walletNumericUpDown.Value);

                    // sons
                    Settings.Default.AllowSoundsSetting = settingsForm.soundCheckBox.Checked;
                    // Each sound setting stores 0 when its checkbox is off. Otherwise it stores
                    // the combo index plus one, or plus five for indexes above 5 when the language
                    // is not pt-pt. For example, index 3 stores 4 in any language, while index 6
                    // stores 7 in pt-pt and 11 otherwise.
                    Settings.Default.MarketSuspendedSoundSetting = (settingsForm.marketSuspendedCheckBox.Checked ? (!Settings.Default.LanguageSetting.ToLower().Equals("pt-pt") && settingsForm.sound1ComboBox.SelectedIndex > 5 ? settingsForm.sound1ComboBox.SelectedIndex + 5 : settingsForm.sound1ComboBox.SelectedIndex + 1) : 0);
                    Settings.Default.MarketBetSoundSetting = (settingsForm.marketBetCheckBox.Checked ? (!Settings.Default.LanguageSetting.ToLower().Equals("pt-pt") && settingsForm.sound2ComboBox.SelectedIndex > 5 ? settingsForm.sound2ComboBox.SelectedIndex + 5 : settingsForm.sound2ComboBox.SelectedIndex + 1) : 0);
                    Settings.Default.PreLiveSoundSetting = settingsForm.preLiveCheckBox.Checked ? (!Settings.Default.LanguageSetting.ToLower().Equals("pt-pt") && settingsForm.sound3ComboBox.SelectedIndex > 5 ? settingsForm.sound3ComboBox.SelectedIndex + 5 : settingsForm.sound3ComboBox.SelectedIndex + 1) : 0;
                    Settings.Default.PreLiveMinutesSetting = Convert.ToInt32(settingsForm.preLiveMinutesNumericUpDown.Value);
                    Settings.Default.MarketStartSoundSetting = (settingsForm.marketStartCheckBox.Checked ? (!Settings.Default.LanguageSetting.ToLower().Equals("pt-pt") && settingsForm.sound4ComboBox.SelectedIndex > 5 ? settingsForm.sound4ComboBox.SelectedIndex + 5 : settingsForm.sound4ComboBox.SelectedIndex + 1) : 0);
                    Settings.Default.MatchedBetSoundSetting = (settingsForm.matchedBetCheckBox.Checked ? (!Settings.Default.LanguageSetting.ToLower().Equals("pt-pt") && settingsForm.sound5ComboBox.SelectedIndex > 5 ? settingsForm.sound5ComboBox.SelectedIndex + 5 : settingsForm.sound5ComboBox.SelectedIndex + 1) : 0);

                    // Combo index 0 means en-GB, and every other index means pt-PT.
                    string lang = (settingsForm.languageComboBox.SelectedIndex == 0) ? "en-GB" : "pt-PT";
                    // A change of language or Australian markets is not applied live. MainForm is
                    // flagged to restart, and the user is told. The choice is compared with the one
                    // already pending, so a pending change can be undone.
                    if (((MainForm)this.ParentForm).Language != lang || ((MainForm)this.ParentForm).ChangeAUSMarkets != settingsForm.ausMarketsCheckBox.Checked) {
                        ((MainForm)this.ParentForm).Language = lang;
                        ((MainForm)this.ParentForm).ChangeAUSMarkets = settingsForm.ausMarketsCheckBox.Checked; // flag
                        ((MainForm)this.ParentForm).ForceRestart = true;

                        MessageForm msgForm = new MessageForm(MainFormStrings.RestartMsg, MainFormStrings.RestartTitle, MessageBoxButtons.OK);
                        msgForm.ShowDialog();
                    }

                    ((BaseForm)this.ParentForm).BetDefinition.ShowHedge = settingsForm.showHedgeCheckBox.Checked;
                    ((BaseForm)this.ParentForm).BetDefinition.CancelBets = settingsForm.cancelBetsCheckBox.Checked;
                    ((BaseForm)this.ParentForm).BetDefinition.LadderStakes = settingsForm.ladderStakesCheckBox.Checked;
                    ((BaseForm)this.ParentForm).BetDefinition.HideTO = settingsForm.hideTOCheckBox.Checked;
                    ((BaseForm)this.ParentForm).BetDefinition.BetAngelLadder = settingsForm.betAngelLadderCheckBox.Checked;

                    // configurações da página do grid
                    Settings.Default.ViewDefaultSetting = settingsForm.marketViewComboBox.SelectedIndex;
                    ((BaseForm)this.ParentForm).BetDefinition.FractionalOdds = settingsForm.fractionalOddsCheckBox.Checked;

                    // teclas de atalho
                    Settings.Default.AllowShortcutKeys = settingsForm.keysCheckBox.Checked;
                    // Shortcut keys are stored as the combo text, not the index, so the saved
                    // value is whatever key name the list displays.
                    Settings.Default.KeyCancelBackBets = settingsForm.key1ComboBox.Text;
                    Settings.Default.KeyCancelLayBets = settingsForm.key2ComboBox.Text;
                    Settings.Default.KeyCancelAllBets = settingsForm.key3ComboBox.Text;
                    Settings.Default.KeyCenterLadders = settingsForm.key4ComboBox.Text;
                    Settings.Default.KeyTrade = settingsForm.key5ComboBox.Text;
                    Settings.Default.KeySwitchStakePlan = settingsForm.key6ComboBox.Text;
                    Settings.Default.KeySwitchStake = settingsForm.key7ComboBox.Text;
                }

                ((MainForm)this.ParentForm).ChangeBackgroundColor(Settings.Default.BackgroundColorSetting);
            } catch (Exception exception) {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(exception.ToString());
            }
        }

        /// <summary>
        /// Wired to the user, available and exposure labels. Clicking does nothing in training
        /// mode.
        /// </summary>
        private void refreshInfo_Click(object sender, EventArgs e) {
            if (!((MainForm)this.ParentForm).IsTrainingMode) {
                // The wait text goes into the backing fields as well as the labels. That way the
                // funds that come back always differ from the stored value, and the setters
                // repaint even when the amount is unchanged.
                this.availableLabel.Text = this.available = this.exposureLabel.Text = this.exposure = MainFormStrings.WaitMsg;
                ((MainForm)this.ParentForm).GetAccountFundsAsyncRequest(((MainForm)this.ParentForm).AUSWallet);
            }
        }

        /// <summary>
        /// There are three paths. In training mode with an expired subscription, it offers renewal
        /// through TokenForm and leaves training mode only if a token is accepted. In training mode
        /// otherwise, it just asks to leave. In live mode, it asks to enter. Each path swaps the
        /// image before calling SetTrainingMode.
        /// </summary>
        private void trainingModeButton_Click(object sender, EventArgs e) {
            try {
                if (((MainForm) this.ParentForm).IsTrainingMode) {
                    if (((MainForm)this.ParentForm).SubscriptionExpired) {
                        // renovar
                        MessageForm question = new MessageForm(MainFormStrings.ExpiredLicenseMsg, MainFormStrings.ExpiredLicenseTitle, MessageBoxButtons.YesNo);
                        if (question.ShowDialog(this) == DialogResult.Yes) {
                            if (new TokenForm((MainForm) this.ParentForm).ShowDialog((MainForm) this.ParentForm) == DialogResult.OK) {
                                ((MainForm)this.ParentForm).SubscriptionExpired = false;
                                DateTime expiresIn = ((MainForm) this.ParentForm).ListAccountSubscriptionTokens("4516");
                                // A MinValue result is treated as no expiry date found, which
                                // hides the expiry label and the plus image.
                                if (expiresIn != DateTime.MinValue) {
                                    versionLabel.Visible = true;
                                    // Days is the whole-day part of the remaining span, so 3 days
                                    // 20 hours shows 3. A date already past gives zero or a
                                    // negative count.
                                    versionLabel.Text = MainFormStrings.ExpiresIn + Environment.NewLine + expiresIn.Subtract(DateTime.Now).Days + MainFormStrings.Days;
                                    plusPictureBox.Visible = true;
                                } else {
                                    versionLabel.Visible = false;
                                    plusPictureBox.Visible = false;
                                }

                                trainingModePictureBox.Image = (Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ? Resources.training_off : Resources.training_off_en);
                                ((MainForm)this.ParentForm).SetTrainingMode(false);
                            }
                        }
                    } else {
                        MessageForm question = new MessageForm(MainFormStrings.TraningModeOffMsg, MainFormStrings.TraningModeTitle, MessageBoxButtons.YesNo);
                        if (question.ShowDialog((MainForm)this.ParentForm) == DialogResult.Yes) {
                            trainingModePictureBox.Image = (Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ? Resources.training_off : Resources.training_off_en);
                            ((MainForm)this.ParentForm).SetTrainingMode(false);
                        }
                    }
                } else {
                    MessageForm question = new MessageForm(MainFormStrings.TraningModeOnMsg, MainFormStrings.TraningModeTitle, MessageBoxButtons.YesNo);
                    if (question.ShowDialog((MainForm)this.ParentForm) == DialogResult.Yes) {
                        trainingModePictureBox.Image = (Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ? Resources.training_on : Resources.training_on_en);
                        ((MainForm)this.ParentForm).SetTrainingMode(true);
                    }
                }
            } catch (Exception exception) {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(exception.ToString());
            }
        }

        /// <summary>
        /// Help opens modally, owned by MainForm, and any failure goes to the error list.
        /// </summary>
        private void helpImageButton_Click(object sender, EventArgs e) {
            try {
                HelpForm helpForm = new HelpForm((MainForm)this.ParentForm);
                helpForm.ShowDialog((MainForm)this.ParentForm);
            } catch (Exception exception) {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(exception.ToString());
            }
        }

        /// <summary>
        /// Regular style on leave and underline on enter make versionLabel behave like a link. Each
        /// call builds a new Font from the current one with only the style replaced.
        /// </summary>
        private void link_MouseLeave(object sender, EventArgs e) {
            ((Label)sender).Font = new Font(((Label)sender).Font, FontStyle.Regular);
        }

        private void link_MouseEnter(object sender, EventArgs e) {
            ((Label)sender).Font = new Font(((Label)sender).Font, FontStyle.Underline);
        }

        /// <summary>
        /// Shared by versionLabel and plusPictureBox. On an accepted token it clears the expired
        /// flag and refreshes the expiry display the same way as the renewal path in
        /// trainingModeButton_Click.
        /// </summary>
        private void versionLabel_Click(object sender, EventArgs e) {
            if (new TokenForm((MainForm) this.ParentForm).ShowDialog((MainForm) this.ParentForm) == DialogResult.OK) {
                ((MainForm)this.ParentForm).SubscriptionExpired = false; // reset
                DateTime expiresIn = ((MainForm)this.ParentForm).ListAccountSubscriptionTokens("4516");
                if (expiresIn != DateTime.MinValue) {
                    versionLabel.Visible = true;
                    versionLabel.Text = MainFormStrings.ExpiresIn + Environment.NewLine + expiresIn.Subtract(DateTime.Now).Days + MainFormStrings.Days;
                    plusPictureBox.Visible = true;
                } else {
                    versionLabel.Visible = false;
                    plusPictureBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// Ignored in training mode. Otherwise it flips AUSWallet, rebinds Available and Exposure
        /// to the matching text properties of the stored user, and swaps the icon. It then shows
        /// the wait text and requests funds for the newly chosen wallet.
        /// </summary>
        public void auxPictureBox_Click(object sender, EventArgs e) {
            if (!((MainForm)this.ParentForm).IsTrainingMode) {
                ((MainForm)this.ParentForm).AUSWallet = !((MainForm)this.ParentForm).AUSWallet;
                // While AUSWallet is on, ChangeText replaces whatever the AUS properties push with
                // the unavailable text. The wait text written below goes straight to the labels
                // and so is not masked.
                if (((MainForm)this.ParentForm).AUSWallet) {
                    this.DataBindings.Clear();
                    this.DataBindings.Add(new Binding("Username", user, "Username"));
                    this.DataBindings.Add(new Binding("Available", user, "AvailableAUSText"));
                    this.DataBindings.Add(new Binding("Exposure", user, "ExposureAUSText"));

                    auxPictureBox.Image = Resources.aus_on;
                } else {
                    this.DataBindings.Clear();
                    this.DataBindings.Add(new Binding("Username", user, "Username"));
                    this.DataBindings.Add(new Binding("Available", user, "AvailableText"));
                    this.DataBindings.Add(new Binding("Exposure", user, "ExposureText"));

                    auxPictureBox.Image = Resources.aus_off;
                }

                this.availableLabel.Text = this.available = this.exposureLabel.Text = this.exposure = MainFormStrings.WaitMsg;
                ((MainForm)this.ParentForm).GetAccountFundsAsyncRequest(((MainForm)this.ParentForm).AUSWallet);
            }
        }

        private void bfAccountImageButton_Click(object sender, EventArgs e) {
            BetfairAccessForm bfAccessForm = new BetfairAccessForm((MainForm)this.ParentForm);
            bfAccessForm.ShowDialog(this);
        }

        /// <summary>
        /// Toggles between the collapsed height 54 and the expanded height 114. Every offset below
        /// is relative, so the two branches must stay exact mirrors; any mismatch would make
        /// positions drift on each click.
        /// </summary>
        private void sizeButton_Click(object sender, EventArgs e) {
            this.SuspendLayout();
            try {
                // Any height above 54 collapses and anything else expands. From 114 this gives 54,
                // and from 54 it gives 114.
                this.Height = (this.Height > 54 ? 54 : 114);

                if (this.Height == 54) {
                    this.BackgroundImage = Resources.account_info_bk_2;
                    sizeButton.NormalImage = Resources.account_bt_down;
                    sizeButton.Location = new Point(62, 42);
                    this.label1.Visible = this.label2.Visible = this.label3.Visible = this.userLabel.Visible = this.availableLabel.Visible = this.exposureLabel.Visible = this.versionLabel.Visible = this.logoutButton.Visible = this.helpImageButton.Visible = false;
                    
                    // Controls that stay visible move up by fixed amounts (7, 64 and 26) to fit
                    // the shorter panel. The favourites and market panels in the parent UCSidebar
                    // then move up and grow by 60, the height freed here, so the sidebar stays
                    // filled.
                    this.trainingModePictureBox.Top = this.trainingModePictureBox.Top - 7;
                    this.apisLabel.Top = this.apisLabel.Top - 64;
                    this.pictureBox1.Top = this.pictureBox1.Top - 64;
                    this.oddsPingLagel.Top = this.oddsPingLagel.Top - 64;
                    this.bfAccountImageButton.Top = this.bfAccountImageButton.Top - 26;
                    this.optionsButton.Top = this.optionsButton.Top - 26;
                    ((UCSidebar)this.Parent).ucFavorites.Top = ((UCSidebar)this.Parent).ucFavorites.Top - 60;
                    ((UCSidebar)this.Parent).ucFavorites.Height = ((UCSidebar)this.Parent).ucFavorites.Height + 60;
                    ((UCSidebar)this.Parent).ucMarketInfo.Top = ((UCSidebar)this.Parent).ucMarketInfo.Top - 60;
                    ((UCSidebar)this.Parent).ucMarketInfo.Height = ((UCSidebar)this.Parent).ucMarketInfo.Height + 60;
                } else {
                    this.BackgroundImage = Resources.account_info_bk;
                    sizeButton.NormalImage = Resources.account_bt_up;
                    sizeButton.Location = new Point(62, 102);
                    this.label1.Visible = this.label2.Visible = this.label3.Visible = this.userLabel.Visible = this.availableLabel.Visible = this.exposureLabel.Visible = this.versionLabel.Visible = this.logoutButton.Visible = this.helpImageButton.Visible = true;
                    
                    this.trainingModePictureBox.Top = this.trainingModePictureBox.Top + 7;
                    this.apisLabel.Top = this.apisLabel.Top + 64;
                    this.pictureBox1.Top = this.pictureBox1.Top + 64;
                    this.oddsPingLagel.Top = this.oddsPingLagel.Top + 64;
                    this.bfAccountImageButton.Top = this.bfAccountImageButton.Top + 26;
                    this.optionsButton.Top = this.optionsButton.Top + 26;
                    ((UCSidebar)this.Parent).ucFavorites.Top = ((UCSidebar)this.Parent).ucFavorites.Top + 60;
                    ((UCSidebar)this.Parent).ucFavorites.Height = ((UCSidebar)this.Parent).ucFavorites.Height - 60;
                    ((UCSidebar)this.Parent).ucMarketInfo.Top = ((UCSidebar)this.Parent).ucMarketInfo.Top + 60;
                    ((UCSidebar)this.Parent).ucMarketInfo.Height = ((UCSidebar)this.Parent).ucMarketInfo.Height - 60;
                }
            } catch (Exception exception) {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(exception.ToString());
            }

            // ResumeLayout sits outside the try, so layout resumes even when a step above throws.
            this.ResumeLayout();
        }

        /// <summary>
        /// With status true, it shows the practice-mode text and leaves the funds unbound. With
        /// status false and a user already rendered, it rebinds to the wallet chosen by AUSWallet
        /// and writes the current values straight to the labels so they update at once. Only the
        /// funds bindings are added back here.
        /// </summary>
        public void SetPracticeMode(bool status) {
            this.DataBindings.Clear();
            if (status) {
                trainingModePictureBox.Image = (Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ? Resources.training_on : Resources.training_on_en);
                availableLabel.Text = MainFormStrings.PracticeMode;
                exposureLabel.Text = "...";
            } else {
                if (user != null) {
                    trainingModePictureBox.Image = (Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ? Resources.training_off : Resources.training_off_en);
                    if (((MainForm)ParentForm).AUSWallet) {
                        this.DataBindings.Add(new Binding("Available", user, "AvailableAUSText"));
                        this.DataBindings.Add(new Binding("Exposure", user, "ExposureAUSText"));
                        availableLabel.Text = user.AvailableAUSText;
                        exposureLabel.Text = user.ExposureAUSText;
                    } else {
                        this.DataBindings.Add(new Binding("Available", user, "AvailableText"));
                        this.DataBindings.Add(new Binding("Exposure", user, "ExposureText"));
                        availableLabel.Text = user.AvailableText;
                        exposureLabel.Text = user.ExposureText;
                    }
                }
            }
        }

        /// <summary>
        /// The designer container owns the tooltip, so disposing it releases that too.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, then applies localized text, sizes and positions from the resource
        /// file through ApplyResources. The Name strings set here are the ones ChangeText compares.
        /// The three info labels share refreshInfo_Click, and plusPictureBox shares
        /// versionLabel_Click.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCAccountInfo));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.userLabel = new Label();
            this.availableLabel = new Label();
            this.exposureLabel = new Label();
            this.apisLabel = new Label();
            this.trainingModePictureBox = new PictureBox();
            this.logoutButton = new ImageButton();
            this.optionsButton = new ImageButton();
            this.helpImageButton = new ImageButton();
            this.versionLabel = new Label();
            this.welvonorToolTip = new ToolTip(this.components);
            this.oddsPingLagel = new Label();
            this.bfAccountImageButton = new ImageButton();
            this.auxPictureBox = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.sizeButton = new ImageButton();
            this.plusPictureBox = new PictureBox();
            ((ISupportInitialize)(this.trainingModePictureBox)).BeginInit();
            ((ISupportInitialize)(this.logoutButton)).BeginInit();
            ((ISupportInitialize)(this.optionsButton)).BeginInit();
            ((ISupportInitialize)(this.helpImageButton)).BeginInit();
            ((ISupportInitialize)(this.bfAccountImageButton)).BeginInit();
            ((ISupportInitialize)(this.auxPictureBox)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.sizeButton)).BeginInit();
            ((ISupportInitialize)(this.plusPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BackColor = Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.BackColor = Color.Transparent;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // userLabel
            // 
            this.userLabel.BackColor = Color.FromArgb(81, 95, 116);
            this.userLabel.Cursor = Cursors.Hand;
            resources.ApplyResources(this.userLabel, "userLabel");
            this.userLabel.Name = "userLabel";
            this.userLabel.Click += new EventHandler(this.refreshInfo_Click);
            // 
            // availableLabel
            // 
            this.availableLabel.BackColor = Color.FromArgb(81, 95, 116);
            this.availableLabel.Cursor = Cursors.Hand;
            resources.ApplyResources(this.availableLabel, "availableLabel");
            this.availableLabel.Name = "availableLabel";
            this.availableLabel.Click += new EventHandler(this.refreshInfo_Click);
            // 
            // exposureLabel
            // 
            this.exposureLabel.AutoEllipsis = true;
            this.exposureLabel.BackColor = Color.FromArgb(81, 95, 116);
            this.exposureLabel.Cursor = Cursors.Hand;
            resources.ApplyResources(this.exposureLabel, "exposureLabel");
            this.exposureLabel.Name = "exposureLabel";
            this.exposureLabel.Click += new EventHandler(this.refreshInfo_Click);
            // 
            // apisLabel
            // 
            resources.ApplyResources(this.apisLabel, "apisLabel");
            this.apisLabel.BackColor = Color.Transparent;
            this.apisLabel.Name = "apisLabel";
            // 
            // trainingModePictureBox
            // 
            this.trainingModePictureBox.Cursor = Cursors.Hand;
            this.trainingModePictureBox.Image = Resources.training_off;
            resources.ApplyResources(this.trainingModePictureBox, "trainingModePictureBox");
            this.trainingModePictureBox.Name = "trainingModePictureBox";
            this.trainingModePictureBox.TabStop = false;
            this.trainingModePictureBox.Click += new EventHandler(this.trainingModeButton_Click);
            // 
            // logoutButton
            // 
            this.logoutButton.BackColor = Color.FromArgb(67, 77, 92);
            this.logoutButton.Cursor = Cursors.Hand;
            this.logoutButton.DialogResult = DialogResult.None;
            this.logoutButton.DownImage = null;
            this.logoutButton.HoverImage = Resources.logout_hv;
            resources.ApplyResources(this.logoutButton, "logoutButton");
            this.logoutButton.Name = "logoutButton";
            this.logoutButton.NormalImage = Resources.log_nm1;
            this.logoutButton.TabStop = false;
            this.logoutButton.TextColor = Color.Black;
            this.welvonorToolTip.SetToolTip(this.logoutButton, resources.GetString("logoutButton.ToolTip"));
            this.logoutButton.Click += new EventHandler(this.logoutButton_Click);
            // 
            // optionsButton
            // 
            this.optionsButton.BackColor = Color.FromArgb(67, 77, 92);
            this.optionsButton.Cursor = Cursors.Hand;
            this.optionsButton.DialogResult = DialogResult.None;
            this.optionsButton.DownImage = null;
            this.optionsButton.HoverImage = Resources.opcoes_hv;
            resources.ApplyResources(this.optionsButton, "optionsButton");
            this.optionsButton.Name = "optionsButton";
            this.optionsButton.NormalImage = Resources.defin_nm1;
            this.optionsButton.TabStop = false;
            this.optionsButton.TextColor = Color.Black;
            this.welvonorToolTip.SetToolTip(this.optionsButton, resources.GetString("optionsButton.ToolTip"));
            this.optionsButton.Click += new EventHandler(this.optionsButton_Click);
            // 
            // helpImageButton
            // 
            this.helpImageButton.BackColor = Color.FromArgb(67, 77, 92);
            this.helpImageButton.Cursor = Cursors.Hand;
            this.helpImageButton.DialogResult = DialogResult.None;
            this.helpImageButton.DownImage = null;
            this.helpImageButton.HoverImage = Resources.help_hv;
            resources.ApplyResources(this.helpImageButton, "helpImageButton");
            this.helpImageButton.Name = "helpImageButton";
            this.helpImageButton.NormalImage = Resources.help_nm;
            this.helpImageButton.TabStop = false;
            this.helpImageButton.TextColor = Color.Black;
            this.welvonorToolTip.SetToolTip(this.helpImageButton, resources.GetString("helpImageButton.ToolTip"));
            this.helpImageButton.Click += new EventHandler(this.helpImageButton_Click);
            // 
            // versionLabel
            // 
            this.versionLabel.BackColor = Color.Transparent;
            this.versionLabel.Cursor = Cursors.Hand;
            resources.ApplyResources(this.versionLabel, "versionLabel");
            this.versionLabel.ForeColor = Color.FromArgb(188, 209, 236);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.MouseLeave += new EventHandler(this.link_MouseLeave);
            this.versionLabel.Click += new EventHandler(this.versionLabel_Click);
            this.versionLabel.MouseEnter += new EventHandler(this.link_MouseEnter);
            // 
            // oddsPingLagel
            // 
            this.oddsPingLagel.BackColor = Color.Transparent;
            resources.ApplyResources(this.oddsPingLagel, "oddsPingLagel");
            this.oddsPingLagel.Name = "oddsPingLagel";
            this.welvonorToolTip.SetToolTip(this.oddsPingLagel, resources.GetString("oddsPingLagel.ToolTip"));
            // 
            // bfAccountImageButton
            // 
            this.bfAccountImageButton.BackColor = Color.FromArgb(67, 77, 92);
            this.bfAccountImageButton.Cursor = Cursors.Hand;
            this.bfAccountImageButton.DialogResult = DialogResult.None;
            this.bfAccountImageButton.DownImage = null;
            this.bfAccountImageButton.HoverImage = Resources.license_hv;
            resources.ApplyResources(this.bfAccountImageButton, "bfAccountImageButton");
            this.bfAccountImageButton.Name = "bfAccountImageButton";
            this.bfAccountImageButton.NormalImage = Resources.license_nm;
            this.bfAccountImageButton.TabStop = false;
            this.bfAccountImageButton.TextColor = Color.Black;
            this.welvonorToolTip.SetToolTip(this.bfAccountImageButton, resources.GetString("bfAccountImageButton.ToolTip"));
            this.bfAccountImageButton.Click += new EventHandler(this.bfAccountImageButton_Click);
            // 
            // auxPictureBox
            // 
            this.auxPictureBox.BackColor = Color.FromArgb(59, 67, 82);
            this.auxPictureBox.Cursor = Cursors.Hand;
            this.auxPictureBox.Image = Resources.aus_off;
            resources.ApplyResources(this.auxPictureBox, "auxPictureBox");
            this.auxPictureBox.Name = "auxPictureBox";
            this.auxPictureBox.TabStop = false;
            this.auxPictureBox.Click += new EventHandler(this.auxPictureBox_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = Resources.ping;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // sizeButton
            // 
            this.sizeButton.Cursor = Cursors.Hand;
            this.sizeButton.DialogResult = DialogResult.None;
            this.sizeButton.DownImage = null;
            this.sizeButton.HoverImage = null;
            resources.ApplyResources(this.sizeButton, "sizeButton");
            this.sizeButton.Name = "sizeButton";
            this.sizeButton.NormalImage = Resources.account_bt_up;
            this.sizeButton.TabStop = false;
            this.sizeButton.TextColor = Color.Black;
            this.sizeButton.Click += new EventHandler(this.sizeButton_Click);
            // 
            // plusPictureBox
            // 
            this.plusPictureBox.Image = Resources.extend2;
            resources.ApplyResources(this.plusPictureBox, "plusPictureBox");
            this.plusPictureBox.Name = "plusPictureBox";
            this.plusPictureBox.TabStop = false;
            this.plusPictureBox.Click += new EventHandler(this.versionLabel_Click);
            // 
            // UCAccountInfo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(32, 39, 49);
            this.BackgroundImage = Resources.account_info_bk;
            this.Controls.Add(this.plusPictureBox);
            this.Controls.Add(this.sizeButton);
            this.Controls.Add(this.bfAccountImageButton);
            this.Controls.Add(this.oddsPingLagel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.auxPictureBox);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.helpImageButton);
            this.Controls.Add(this.optionsButton);
            this.Controls.Add(this.logoutButton);
            this.Controls.Add(this.trainingModePictureBox);
            this.Controls.Add(this.apisLabel);
            this.Controls.Add(this.exposureLabel);
            this.Controls.Add(this.availableLabel);
            this.Controls.Add(this.userLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            resources.ApplyResources(this, "$this");
            this.ForeColor = Color.White;
            this.Name = "UCAccountInfo";
            this.Load += new EventHandler(this.UCAccountInfo_Load);
            ((ISupportInitialize)(this.trainingModePictureBox)).EndInit();
            ((ISupportInitialize)(this.logoutButton)).EndInit();
            ((ISupportInitialize)(this.optionsButton)).EndInit();
            ((ISupportInitialize)(this.helpImageButton)).EndInit();
            ((ISupportInitialize)(this.bfAccountImageButton)).EndInit();
            ((ISupportInitialize)(this.auxPictureBox)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.sizeButton)).EndInit();
            ((ISupportInitialize)(this.plusPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
