using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.UserControls;
using Xunit;

namespace CALTADEX.WindowsApp.Tests
{
    /// <summary>
    /// The start-up version check, the login, the refused subscription, the session start with
    /// its account panel and refresh engine, practice mode, logout and exit.
    /// </summary>
    [Collection("App")]
    public class SessionTests
    {
        private readonly AppFixture app;

        public SessionTests(AppFixture app)
        {
            this.app = app;
        }

        private MainForm Main
        {
            get { return this.app.Main; }
        }

        private UCAccountInfo Info
        {
            get { return this.app.Main.ucSidebar.ucAccountInfo; }
        }

        private BetfairUser User
        {
            get { return this.app.Ui(() => AppFixture.Get<BetfairUser>(this.Main, "user")); }
        }

        // J2
        [Fact]
        public void AWrongPasswordOrAnEmptyUsernameShowsTheLoginErrorAndReEnablesTheLogin()
        {
            this.LogOut();
            try
            {
                foreach (string[] login in new[] { new[] { "demo", "wrong" }, new[] { string.Empty, "demo123" } })
                {
                    if (login[0].Length > 0)
                    {
                        app.LogIn(login[0], login[1]);
                    }
                    else
                    {
                        // Enter in the password box logs in as the button does.
                        app.Ui(() =>
                        {
                            AppFixture.Get<TextBox>(Main, "usernameTextBox").Text = login[0];
                            AppFixture.Get<TextBox>(Main, "passwordTextBox").Text = login[1];
                            Call(Main, "login_KeyPress", AppFixture.Get<TextBox>(Main, "passwordTextBox"), new KeyPressEventArgs((char)Keys.Enter));
                        });
                    }
                    Assert.Equal(MainFormStrings.LoginErrorTitle, app.Answer<MessageForm>(DialogResult.OK).Text);
                    Assert.True(AppFixture.WaitFor(() => app.Ui(() => AppFixture.Get<Control>(Main, "loginInfoPanel").Enabled)));
                    Assert.Equal(string.Empty, app.Ui(() => AppFixture.Get<TextBox>(Main, "passwordTextBox").Text));
                    Assert.False(app.Ui(() => AppFixture.Get<bool>(Main, "hasSession")));
                }
            }
            finally
            {
                app.StartSession();
            }
        }

        // J2
        [Fact]
        public void TheLoginStoresTheEncryptedUsernameOnlyWhenAsked()
        {
            this.LogOut();
            try
            {
                foreach (bool save in new[] { true, false })
                {
                    app.Ui(() => AppFixture.Get<CheckBox>(Main, "saveLoginCheckBox").Checked = save);
                    app.LogIn("demo", "demo123");
                    app.Answer<WelcomeForm>(DialogResult.Cancel);
                    Assert.Equal(save, Settings.Default.SaveCredentialsSetting);
                    Assert.Equal(save ? "demo" : string.Empty, save ? Util.AES.Decrypt(Settings.Default.UsernameSetting, string.Empty, "YOUR_SETTINGS_ENCRYPTION_KEY") : Settings.Default.UsernameSetting);
                }
            }
            finally
            {
                app.StartSession();
            }
        }

        /// <summary>
        /// J3. The stand-in refuses every subscription: the welcome form's code goes through
        /// TokenForm, which rejects a code of the wrong length without asking and reports the
        /// refused activation while staying open; no form answers OK and no session starts.
        /// </summary>
        [Fact]
        public void TheRefusedSubscriptionKeepsTheSessionClosed()
        {
            this.LogOut();
            try
            {
                app.LogIn("demo", "demo123");
                WelcomeForm welcome = app.WaitForForm<WelcomeForm>();
                Post(() => AppFixture.Get<Button>(welcome, "codeButton").PerformClick());
                TokenForm token = app.WaitForForm<TokenForm>();

                app.Ui(() => AppFixture.Get<TextBoxBase>(token, "tokenTextBox").Text = "SHORT");
                Post(() => AppFixture.Get<CustomControls.ImageButton>(token, "yesImageButton").PerformClick());
                Assert.Equal(MainFormStrings.InvalidInformation, app.Answer<MessageForm>(DialogResult.OK).Text);

                app.Ui(() => AppFixture.Get<TextBoxBase>(token, "tokenTextBox").Text = "ABCDEFGHIJKLMN");
                Post(() => AppFixture.Get<CustomControls.ImageButton>(token, "yesImageButton").PerformClick());
                Assert.Equal(MainFormStrings.GenericErrorTitle, app.Answer<MessageForm>(DialogResult.OK).Text);
                Assert.Contains("Fail subscription token.", AppFixture.Errors());
                Assert.True(app.Ui(() => token.Visible));

                Post(() => AppFixture.Get<CustomControls.ImageButton>(token, "noImageButton").PerformClick());
                Assert.True(AppFixture.WaitFor(() => !app.Ui(() => token.Visible)));
                Assert.True(app.Ui(() => welcome.Visible));
                Post(() => AppFixture.Get<Button>(welcome, "closeButton").PerformClick());
                Assert.True(AppFixture.WaitFor(() => !app.Ui(() => welcome.Visible)));

                // A subscription already seen as expired gets the register form instead.
                app.Ui(() => { Main.SubscriptionExpired = true; Main.ValidateSubscriptionAsyncRequest("YOUR_APP_ID"); });
                app.Answer<RegisterForm>(DialogResult.Cancel);

                Assert.True(app.Ui(() => AppFixture.Get<Control>(Main, "loginPanel").Visible && AppFixture.Get<Control>(Main, "loginInfoPanel").Enabled));
                Assert.False(app.Ui(() => AppFixture.Get<bool>(Main, "hasSession")));
            }
            finally
            {
                app.Ui(() => Main.SubscriptionExpired = false);
                app.StartSession();
            }
        }

        // J4, J39
        [Fact]
        public void TheSessionShowsTheAccountLoadsTheMarketListsAndStartsTheTimers()
        {
            int mark = Faults().Length;
            app.StartSession();
            Assert.True(AppFixture.WaitFor(() => !app.Ui(() => AppFixture.Get<Control>(Main, "loginPanel").Visible)), "the start-up loading did not finish");
            Assert.Equal("GBP", User.Currency);
            Assert.Equal("demo", app.Ui(() => AppFixture.Get<Label>(Info, "userLabel").Text));
            Assert.True(app.Ui(() => Main.AllMarkets.Count) > 0);
            Assert.True(app.Ui(() => Main.ucHome.ucMarketTree.Controls.Count) > 0);

            // The balance timer fetched the stand-in's UK wallet (the new user starts at 0), the
            // API counter shows the calls of the last tick and starts again from 0. Calls made
            // before the tick count too, so the label shows 7 or more.
            Assert.True(AppFixture.WaitFor(() => User.Available > 0));
            app.Ui(() => { User.APIs = 7; AppFixture.Get<Label>(Info, "apisLabel").Text = ""; });
            int shown = 0;
            Assert.True(AppFixture.WaitFor(() => int.TryParse(app.Ui(() => AppFixture.Get<Label>(Info, "apisLabel").Text), out shown) && shown >= 7), "the API counter was not shown");
            Assert.NotEqual(7, User.APIs);

            // The 60 s list refresh and the 15 min keep-alive, run as their timers run them.
            Call(Main, "allMarketsCallback", (object)null);
            Call(Main, "keepAliveCallback", (object)null);
            Assert.True(app.Ui(() => Main.AllMarkets.Count) > 0);
            Assert.DoesNotContain("MainForm.", Faults().Substring(mark));
        }

        // J5
        [Fact]
        public void TheAccountPanelRefreshesAndSwitchesToTheAustralianWallet()
        {
            app.StartSession();
            app.Ui(() => User.Available = User.AvailableAUS = -1);
            Assert.Equal(MainFormStrings.WaitMsg, app.Ui(() => { Call(Info, "refreshInfo_Click"); return AppFixture.Get<Label>(Info, "availableLabel").Text; }));
            Assert.True(AppFixture.WaitFor(() => User.Available > 0));
            // The reply reaches the label only through its binding to BetfairUser.AvailableText.
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => Regex.Replace(AppFixture.Get<Label>(Info, "availableLabel").Text, @"\D", "") == Regex.Replace(User.Available.ToString("F2"), @"\D", ""))), "the balance label did not follow the funds reply");

            app.Ui(() => Call(Info, "auxPictureBox_Click"));
            try
            {
                Assert.True(app.Ui(() => Main.AUSWallet));
                Assert.True(AppFixture.WaitFor(() => User.AvailableAUS > 0));
            }
            finally
            {
                app.Ui(() => Call(Info, "auxPictureBox_Click"));
            }
            Assert.False(app.Ui(() => Main.AUSWallet));
        }

        /// <summary>
        /// J6. Practice mode is switched on and off after a confirmation; in practice the funds
        /// show the practice text and neither refresh nor the wallet toggle asks the exchange.
        /// A session started in practice shows an alert. Leaving it with an expired subscription
        /// needs an activated code.
        /// </summary>
        [Fact]
        public void PracticeModeIsToggledAfterAConfirmationAndNeedsACodeWhenExpired()
        {
            app.StartSession();
            try
            {
                this.ClickTraining(MainFormStrings.TraningModeOnMsg, DialogResult.Yes);
                Assert.True(app.Ui(() => Main.IsTrainingMode));
                Assert.False(app.Ui(() => Main.ucSidebar.ucActiveMarkets.Visible));
                Assert.Equal(System.Drawing.Color.FromArgb(9, 50, 73), app.Ui(() => Main.BackColor));
                app.Ui(() => { Call(Info, "refreshInfo_Click"); Call(Info, "auxPictureBox_Click"); });
                Assert.Equal(MainFormStrings.PracticeMode, app.Ui(() => AppFixture.Get<Label>(Info, "availableLabel").Text));
                Assert.False(app.Ui(() => Main.AUSWallet));

                // A session started in practice mode shows the alert until it is ticked away.
                Settings.Default.TraningAlert = true;
                Post(() => Call(Main, "startBackgroundWorker_ProgressChanged", null, new System.ComponentModel.ProgressChangedEventArgs(1, DateTime.MinValue)));
                AlertForm alert = app.WaitForForm<AlertForm>();
                app.Ui(() => AppFixture.Get<CheckBox>(alert, "showCheckBox").Checked = true);
                app.Ui(() => AppFixture.Get<Button>(alert, "closeButton").PerformClick());
                Assert.False(Settings.Default.TraningAlert);
                Assert.False(app.Ui(() => Info.versionLabel.Visible));

                app.Ui(() => Main.SubscriptionExpired = true);
                this.ClickTraining(MainFormStrings.ExpiredLicenseMsg, DialogResult.Yes);
                app.Answer<TokenForm>(DialogResult.Cancel);
                Assert.True(app.Ui(() => Main.IsTrainingMode));
                app.Ui(() => Main.SubscriptionExpired = false);

                this.ClickTraining(MainFormStrings.TraningModeOffMsg, DialogResult.No);
                Assert.True(app.Ui(() => Main.IsTrainingMode));
                this.ClickTraining(MainFormStrings.TraningModeOffMsg, DialogResult.Yes);
                Assert.False(app.Ui(() => Main.IsTrainingMode));
                Assert.Equal(System.Drawing.Color.FromArgb(32, 39, 49), app.Ui(() => Main.BackColor));
            }
            finally
            {
                app.Ui(() => { Main.SubscriptionExpired = false; Main.SetTrainingMode(false); });
            }
        }

        // J37
        [Fact]
        public void LogoutAfterConfirmationReturnsToAnEmptyLoginPanel()
        {
            app.StartSession();
            try
            {
                // An open price graph closes first, taking itself off OpenForms.
                OpenGraph();
                Post(() => Call(Info, "logoutButton_Click"));
                app.Answer<MessageForm>(DialogResult.No);
                Assert.True(app.Ui(() => AppFixture.Get<bool>(Main, "hasSession") && Main.OpenForms.Count == 0));

                Post(() => Call(Info, "logoutButton_Click"));
                Assert.Equal(MainFormStrings.WelvonorLogoutTitle, app.Answer<MessageForm>(DialogResult.Yes).Text);
                Assert.False(app.Ui(() => AppFixture.Get<Timer>(Main, "apisTimer").Enabled || AppFixture.Get<CheckBox>(Main, "saveLoginCheckBox").Checked));
                Assert.True(AppFixture.WaitFor(() => Main.BetfairClient.SessionToken == null), "the exchange session was not ended");
                Assert.False(app.Ui(() => AppFixture.Get<bool>(Main, "hasSession")));
                Assert.True(app.Ui(() => AppFixture.Get<Control>(Main, "loginPanel").Visible && AppFixture.Get<Control>(Main, "loginInfoPanel").Enabled));
                Assert.Equal(string.Empty, app.Ui(() => AppFixture.Get<TextBox>(Main, "usernameTextBox").Text + AppFixture.Get<TextBox>(Main, "passwordTextBox").Text));
                Assert.False(app.Ui(() => Main.ucHome.Visible));
            }
            finally
            {
                app.StartSession();
            }
        }

        /// <summary>
        /// J38. With a session the exit asks first; declining keeps the window open and saves
        /// nothing. Accepting logs out and saves the favourites, live-now selections and bet
        /// settings with one Save; the cookie calls fail under Mono inside the handler's catch.
        /// </summary>
        [Fact]
        public void ExitAsksWhenASessionExistsAndThenSavesTheSettingsOnce()
        {
            app.StartSession();
            int mark = Faults().Length;
            int saves = 0;
            // Counted, and cancelled so that the run leaves no settings file behind.
            System.Configuration.SettingsSavingEventHandler counter = (s, e) => { saves++; e.Cancel = true; };
            Settings.Default.SettingsSaving += counter;
            try
            {
                FormClosingEventArgs declined = this.Close(DialogResult.No);
                Assert.True(declined.Cancel);
                Assert.Equal(0, saves);

                app.Ui(() => Main.LiveNowSelections = "|1|");
                OpenGraph();
                FormClosingEventArgs accepted = this.Close(DialogResult.Yes);
                Assert.False(accepted.Cancel);
                Assert.Equal(1, saves);
                Assert.Equal("|1|", Settings.Default.LiveNowSelectionsSetting);
                Assert.StartsWith("|", Settings.Default.HomeFavoritesENSetting);
                Assert.StartsWith("|", Settings.Default.MenuFavoritesENSetting);
                Assert.Same(Main.BetDefinition, Settings.Default.BetDefinitionSetting);
                Assert.True(AppFixture.WaitFor(() => Main.BetfairClient.SessionToken == null), "the exchange session was not ended");
                Assert.DoesNotContain("MainForm.", Faults().Substring(mark));
            }
            finally
            {
                Settings.Default.SettingsSaving -= counter;
                // The handler ran without closing the window: start again from the login.
                app.Ui(() => Main.Logout(true));
                app.StartSession();
            }
        }

        /// <summary>
        /// J1. A newer version is offered; Yes opens the download, whose failure is reported and
        /// closes it; No closes the program, which with a session asks for the exit first.
        /// </summary>
        [Fact]
        public void ANewerVersionIsOfferedAndDecliningItClosesTheProgram()
        {
            app.StartSession();
            Post(() => Call(Main, "ShowUpdate", "99.0.0.0|https://downloads.example/Download/Setup.exe"));
            Assert.Equal(MainFormStrings.NewVersionTitle, app.Answer<MessageForm>(DialogResult.Yes).Text);
            DownloadUpdateForm download = app.WaitForForm<DownloadUpdateForm>();
            MessageForm failure = app.Answer<MessageForm>(DialogResult.OK);
            Assert.Equal(MainFormStrings.InternetFail, app.Ui(() => AppFixture.Get<Label>(failure, "messageLabel").Text));
            Assert.True(AppFixture.WaitFor(() => !app.Ui(() => download.Visible)));

            Post(() => Call(Main, "ShowUpdate", "99.0.0.0|"));
            app.Answer<MessageForm>(DialogResult.No);
            Assert.Equal(MainFormStrings.WelvonorExitTitle, app.Answer<MessageForm>(DialogResult.No).Text);
            Assert.True(app.Ui(() => Main.Visible && AppFixture.Get<bool>(Main, "hasSession")));
        }

        // J40
        [Fact]
        public void CaughtErrorsAreReportedOnlyWhenReportingIsOn()
        {
            Util.StaticAppKeys.ReportLog = false;
            try
            {
                app.Ui(() => Main.AddErrorToList("not reported"));
            }
            finally
            {
                Util.StaticAppKeys.ReportLog = true;
            }
            app.Ui(() => Main.AddErrorToList("reported"));
            Assert.DoesNotContain("not reported", AppFixture.Errors());
            Assert.Contains(" reported" + Environment.NewLine, AppFixture.Errors());
        }

        private void ClickTraining(string question, DialogResult answer)
        {
            Post(() => Call(Info, "trainingModeButton_Click"));
            MessageForm form = app.WaitForForm<MessageForm>();
            Assert.Equal(question, app.Ui(() => AppFixture.Get<Label>(form, "messageLabel").Text));
            app.Answer<MessageForm>(answer);
        }

        private void OpenGraph()
        {
            app.Ui(() =>
            {
                GraphForm graph = new GraphForm(Main, new Selection(47972, "1.100000001", "Arsenal", 0, "1", false, null, "UK"));
                graph.Show(Main);
                Main.OpenForms.Add(graph);
            });
        }

        private FormClosingEventArgs Close(DialogResult answer)
        {
            var e = new FormClosingEventArgs(CloseReason.UserClosing, false);
            IAsyncResult done = Main.BeginInvoke(new Action(() => Call(Main, "MainForm_FormClosing", Main, e)));
            Assert.Equal(MainFormStrings.WelvonorExitTitle, app.Answer<MessageForm>(answer).Text);
            Assert.True(done.AsyncWaitHandle.WaitOne(AppFixture.Timeout));
            return e;
        }

        private void LogOut()
        {
            if (app.Ui(() => AppFixture.Get<bool>(Main, "hasSession")))
                app.Ui(() => Main.Logout(true));
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => AppFixture.Get<Control>(Main, "loginInfoPanel").Enabled)));
        }

        private void Post(Action action)
        {
            Main.BeginInvoke(action);
        }

        private static void Call(object target, string name)
        {
            AppFixture.Call(target, name, null, EventArgs.Empty);
        }

        private static void Call(object target, string name, params object[] arguments)
        {
            AppFixture.Call(target, name, arguments);
        }

        /// <summary>
        /// The reported errors other than the failed fetches from hosts that can't be had here
        /// (version manifest, live-video list) and a timer pass that was still running as the
        /// session ended.
        /// </summary>
        private static string Faults()
        {
            return string.Concat(Regex.Split(AppFixture.Errors(), @"(?m)^(?=\d{4}-\d\d-\d\d \d\d:\d\d:\d\d )").Where(entry => !entry.Contains("System.Net.WebException") && !entry.Contains("NO_SESSION")));
        }
    }
}
