/*
 * The main window for an exchange client. The constructor loads the saved settings, creates the
 * API client, and creates the timers in a parked state. Logging in is a chain of calls: the click
 * handler calls LoginAsyncRequest, whose callback moves itself onto the UI thread, ends the login
 * and then starts ValidateSubscriptionAsyncRequest. Every failure on that chain logs the error,
 * shows a message and calls EnabledLogin to restore the login panel. The remaining members pass
 * view commands to the ladder, chart or grid controls according to CurrentMarket.ViewMode, and
 * reset or recompute per-selection profit and hedge figures across this.markets. Closing asks for
 * confirmation, logs out, saves favourites and settings, and blanks the session cookies.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.CustomControls;
using CALTADEX.WindowsApp.UserControls;
using System.Drawing;
using System.Net;
using System.Web;
using log4net;
using System.Diagnostics;

namespace CALTADEX.WindowsApp
{
    public partial class MainForm : BaseForm
    {
        #region Fields

        /// <summary>
        /// Read on close: when true, the user must confirm the exit and a logout request is sent.
        /// </summary>
        private bool hasSession;
        /// <summary>
        /// When true, closing writes favourites, live-now selections, the bet definition and any
        /// forced language or market change to settings, then saves them.
        /// </summary>
        private bool hasLogin;
        private bool hasLiveScores;
        private bool ausWallet;
        /// <summary>
        /// Cleared at the start of every login attempt in loginButton_Click.
        /// </summary>
        private bool subscriptionExpired;
        /// <summary>
        /// Only when this is true does closing copy language and changeAUSMarkets back into the
        /// settings.
        /// </summary>
        private bool forceRestart;
        private bool changeAUSMarkets;
        /// <summary>
        /// Kept in step with ShowLiveScoreSetting by the ActiveLiveScore setter.
        /// </summary>
        private bool activeLiveScore;
        private int fillKill;
        private int timeZone;
        private int liveNowSortColumnIndex;
        private string username;
        private string password;
        /// <summary>
        /// Loaded from LanguageSetting. The favourites keys chosen on close depend on the stored
        /// setting, not on this field.
        /// </summary>
        private string language;
        /// <summary>
        /// Read from settings at construction and written back on close when a login exists.
        /// </summary>
        private string liveNowSelections;
        private double userCommission;
        private Market currentPricesMarket;
        private List<Market> allMarkets;
        private object lockAllMarktes;
        private List<string> liveVideoEventIds;
        private object lockliveVideoEventIds;
        /// <summary>
        /// Maps live-score ids (keys) to market ids (values). GetLiveScoreMarketId looks up by key;
        /// GetLiveScoreId scans the values.
        /// </summary>
        private Hashtable livescoreMarkets;
        /// <summary>
        /// On close, leagues are saved in descending ControlIndex order and sports buttons in
        /// ascending order.
        /// </summary>
        private List<UCLeague> favoritesOrder;
        private List<UCMarketButton> sportsOrder;
        /// <summary>
        /// Closed when a login starts, if set.
        /// </summary>
        private Form aboutForm;

        /// <summary>
        /// System.Threading.Timer callbacks run on thread-pool threads, not on the UI thread.
        /// </summary>
        private System.Threading.Timer accountBalanceTimer;
        private System.Threading.Timer allMarketsTimer;
        private System.Threading.Timer chartTimer;
        private System.Threading.Timer fillKillTimer;
        private System.Threading.Timer keepAliveTimer;

        /// <summary>
        /// Assigned once in the constructor so the same delegate instances are reused on each call.
        /// </summary>
        private CheckHedgeDelegate checkHedgeDelegate;
        private CheckPracticeBetsDelegate checkPracticeBetsDelegate;

        #endregion

        #region Delegates

        /// <summary>
        /// Signatures used to re-enter async completion handlers on the UI thread through
        /// Control.Invoke; LoginAsyncCallback and its delegate below follow this pattern.
        /// </summary>
        private delegate void ValidateSubscriptionAsyncCallbackDelegate(IAsyncResult asyncResult);
        private delegate void KeepAliveCallbackDelegate(IAsyncResult asyncResult);
        private delegate void GetAccountDetailsAsyncCallbackDelegate(IAsyncResult asyncResult);
        private delegate void GetAccountFundsAsyncCallbackDelegate(IAsyncResult result);
        private delegate void RefreshLadderAsyncCallbackDelegate(IAsyncResult result);
        private delegate void PlaceBetsAsyncCallbackDelegate(IAsyncResult result);
        private delegate void UpdateBetAsyncCallbackDelegate(IAsyncResult result);
        private delegate void ReplaceBetAsyncCallbackDelegate(IAsyncResult result);
        private delegate void GetMarketAsyncCallbackDelegate(IAsyncResult result);
        private delegate void apisTimer_TickDelegate(object sender, EventArgs e);
        private delegate void InvokeCheckRealBetsDelegate(Market market, Selection sel, TL.BetfairAPI.TO.Runner runner);
        private delegate void InvokeCheckHedgeDelegate(Market market);
        private delegate void InvokeCheckPracticeBetsDelegate(Market market);

        /// <summary>
        /// Sets a browser cookie; used on exit to blank the session cookies. Where wininet.dll does
        /// not exist the call throws, and the closing handler's catch absorbs it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        private static extern bool InternetSetCookie(string url, string name, string data);

        #endregion

        #region Constructor

        /// <summary>
        /// Collections and lock objects are created before anything else can touch them. The client
        /// and timers exist from construction, but the timers stay idle until a session starts.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            this.openMarkets = new List<MarketForm>();
            this.allMarkets = new List<Market>();
            this.lockAllMarktes = new object();
            this.liveVideoEventIds = new List<string>();
            this.lockliveVideoEventIds = new object();
            this.livescoreMarkets = new Hashtable();
            this.favoritesOrder = new List<UCLeague>();
            this.sportsOrder = new List<UCMarketButton>();

            // Settings are read once here. From then on, changes live in the fields until
            // MainForm_FormClosing writes some of them back.
            this.language = Properties.Settings.Default.LanguageSetting;
            this.changeAUSMarkets = Properties.Settings.Default.AustralianMarketsSetting;
            this.liveNowSelections = Properties.Settings.Default.LiveNowSelectionsSetting;
            this.activeLiveScore = Properties.Settings.Default.ShowLiveScoreSetting;
            this.timeZone = Properties.Settings.Default.TimeZoneSetting;
            // UCLiveNow.Render marks column 2 (start time) as the sort column.
            this.liveNowSortColumnIndex = 2;

            // Must exist before LoginAsyncRequest runs, since every request goes through it.
            this.BetfairClient = new TL.BetfairAPI.Client();

            // The timers are one-shot and parked until the session starts; the code re-arms them
            // with Change.
            this.accountBalanceTimer = new System.Threading.Timer(this.accountBalanceCallback, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            this.allMarketsTimer = new System.Threading.Timer(this.allMarketsCallback, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            this.chartTimer = new System.Threading.Timer(this.chartCallback, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            this.fillKillTimer = new System.Threading.Timer(this.fillKillCallback, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            this.keepAliveTimer = new System.Threading.Timer(this.keepAliveCallback, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            this.marketPricesTimer = new System.Threading.Timer(this.marketPricesCallback, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            this.backgroundMarketsTimer = new System.Threading.Timer(this.backgroundMarketsTimerCallback, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);

            this.checkHedgeDelegate = this.InvokeCheckHedge;
            this.checkPracticeBetsDelegate = this.InvokeCheckPracticeBets;
            this.checkRealBetsDelegate = this.InvokeCheckRealBets;

            // The username is stored encrypted by loginButton_Click, and only when the box was
            // ticked.
            if (Properties.Settings.Default.SaveCredentialsSetting)
            {
                // Restores the tick so that the next login keeps saving the username.
                this.saveLoginCheckBox.Checked = true;

                if (!string.IsNullOrEmpty(Properties.Settings.Default.UsernameSetting))
                {
                    try
                    {
                        // If decryption fails, the error is logged, the box stays empty and
                        // construction carries on.
                        this.usernameTextBox.Text = Util.AES.Decrypt(Properties.Settings.Default.UsernameSetting, string.Empty, "YOUR_SETTINGS_ENCRYPTION_KEY");
                    }
                    catch (Exception ex)
                    {
                        AddErrorToList(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// The login stays disabled until the version check has finished; its completion handler
        /// enables it. It starts here because the check reports through Invoke, which needs the
        /// window handle.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.checkVersionBackgroundWorker.RunWorkerAsync();

            // PromoForm stores its "don't show again" choice in ShowPromoSetting.
            if (Properties.Settings.Default.ShowPromoSetting)
            {
                new PromoForm().Show(this);
            }
        }

        #endregion

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Iterates over a copy, so forms leaving OpenForms while closing do not break the
                // enumeration.
                foreach (Form closeForm in new List<Form>(this.OpenForms))
                {
                    closeForm.Close();
                }
                MessageForm m;
                string favorites;
                if (this.hasSession)
                {
                    m = new MessageForm(Languages.MainFormStrings.WelvonorExitMsg, Languages.MainFormStrings.WelvonorExitTitle, MessageBoxButtons.YesNo);
                    // Any answer other than Yes cancels the close and returns before anything is
                    // logged out or saved.
                    if (m.ShowDialog(this) != DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                // The API timer is stopped before the logout request, so no further timer ticks
                // run after logout.
                this.apisTimer.Enabled = false;
                if (this.hasSession)
                {
                    this.LogoutAsyncRequest();
                }

                if (this.hasLogin)
                {
                    // Builds a pipe-delimited string with a leading and a trailing pipe. For
                    // example, leagues with Info "A" and "B" give "|A|B|", and an empty list gives
                    // "|".
                    favorites = "|";
                    foreach (UCLeague league in this.favoritesOrder.OrderByDescending(l => l.ControlIndex))
                    {
                        favorites += league.Info + "|";
                    }
                    // This check runs before the forced language is written below, so the
                    // favourites go to the key of the language currently in effect: pt-pt (any
                    // case) uses the Portuguese key, and any other language uses the EN key.
                    if (Properties.Settings.Default.LanguageSetting.ToLower().Equals("pt-pt"))
                    {
                        Properties.Settings.Default.HomeFavoritesSetting = favorites;
                    }
                    else
                    {
                        Properties.Settings.Default.HomeFavoritesENSetting = favorites;
                    }

                    favorites = "|";
                    // Sports buttons are ordered by ascending ControlIndex, the reverse of the
                    // league order above.
                    foreach (UCMarketButton menuOption in this.sportsOrder.OrderBy(l => l.ControlIndex))
                    {
                        favorites += menuOption.Info + "|";
                    }
                    if (Properties.Settings.Default.LanguageSetting.ToLower().Equals("pt-pt"))
                    {
                        Properties.Settings.Default.MenuFavoritesSetting = favorites;
                    }
                    else
                    {
                        Properties.Settings.Default.MenuFavoritesENSetting = favorites;
                    }

                    // A new language or Australian-markets choice is persisted only when a restart
                    // is forced.
                    if (this.forceRestart)
                    {
                        Properties.Settings.Default.LanguageSetting = this.language;

                        Properties.Settings.Default.AustralianMarketsSetting = this.changeAUSMarkets;
                    }

                    Properties.Settings.Default.LiveNowSelectionsSetting = this.liveNowSelections;

                    Properties.Settings.Default.BetDefinitionSetting = this.BetDefinition;

                    // Save is only reached when a login exists. Without one, the values set in
                    // this block are not stored.
                    Properties.Settings.Default.Save();
                }

                // The same empty-valued session cookie string is written to each of the four
                // sites, replacing any stored session value.
                var cookie = new System.Net.Cookie("ssoid", string.Empty);
                InternetSetCookie("https://livevideo.betfair.com/", null, cookie.ToString());
                InternetSetCookie("https://myaccount.betfair.com/", null, cookie.ToString());
                InternetSetCookie("https://accountservices.betfair.com/", null, cookie.ToString());
                InternetSetCookie("https://uk.site.sports.betfair.com/", null, cookie.ToString());
            }
            catch
            {
            }
        }

        private void loginButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the about window, if one is open, before the login starts.
                if (this.aboutForm != null)
                {
                    this.aboutForm.Close();
                }

                // Puts the panel into its waiting state; EnabledLogin reverses each of these
                // changes.
                this.loadingPanel.Visible = true;
                this.loadingPanel.BringToFront();
                this.Cursor = Cursors.WaitCursor;
                this.loginInfoPanel.Enabled = false;
                this.usernameTextBox.BackColor = System.Drawing.Color.White;
                this.passwordTextBox.BackColor = System.Drawing.Color.White;
                this.saveLoginCheckBox.BackColor = System.Drawing.Color.Transparent;
                this.saveLoginCheckBox.ForeColor = System.Drawing.Color.White;
                this.loginButton.NormalImage = Properties.Resources.entrar_hover;
                this.loginButton.Text = Languages.MainFormStrings.WaitMsg;
                this.subscriptionExpired = false;

                // Leaves practice mode. That also clears tracked bets and profits on every loaded
                // market and restores the user background colour.
                this.SetTrainingMode(false);

                // These assignments only change the in-memory settings; the Save call shown in
                // this file is in MainForm_FormClosing.
                Properties.Settings.Default.SaveCredentialsSetting = this.saveLoginCheckBox.Checked;

                if (this.saveLoginCheckBox.Checked)
                {
                    // The username is stored encrypted only when the box is ticked, and is cleared
                    // otherwise. The password is never written to settings here.
                    Properties.Settings.Default.UsernameSetting = Util.AES.Encrypt(this.usernameTextBox.Text, string.Empty, "YOUR_SETTINGS_ENCRYPTION_KEY");
                }
                else
                {
                    Properties.Settings.Default.UsernameSetting = string.Empty;
                }

                // Starts the login asynchronously and returns at once; LoginAsyncCallback
                // continues the flow. The catch below only sees exceptions thrown while starting
                // the request.
                this.LoginAsyncRequest(this.usernameTextBox.Text, this.passwordTextBox.Text, "YOUR_BETFAIR_APP_KEY", "YOUR_APP_ID");
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());

                new MessageForm(Languages.MainFormStrings.GenericErrorMsg, Languages.MainFormStrings.GenericErrorTitle).ShowDialog(this);
                this.EnabledLogin();
            }
        }

        private void login_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter behaves like a click. The handler is given null sender and args, which it does
            // not use.
            if (e.KeyChar == (char)Keys.Enter)
            {
                this.loginButton_Click(null, null);
            }
        }

        /// <summary>
        /// Replaces the font with a copy of the current one that has only the style changed,
        /// removing the hover underline.
        /// </summary>
        private void link_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Font = new Font(((Label)sender).Font, FontStyle.Regular);
        }

        /// <summary>
        /// Gives the label a hover effect by underlining a copy of its current font.
        /// </summary>
        private void link_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).Font = new Font(((Label)sender).Font, FontStyle.Underline);
        }

        private void openUrl_Click(object sender, EventArgs e)
        {
            // The label's Tag carries the target. Process.Start hands it to the shell, which opens
            // it with the default handler.
            string link = ((Label)sender).Tag.ToString();

            System.Diagnostics.Process.Start(link);
        }

        /// <summary>
        /// Restores the panel after a login ends. The password box is always emptied; focus goes to
        /// it when a saved username is shown, otherwise to the username box.
        /// </summary>
        public void EnabledLogin()
        {
            this.loadingPanel.Visible = false;
            this.Cursor = Cursors.Default;
            this.loginInfoPanel.Enabled = true;
            this.loginButton.NormalImage = Properties.Resources.entrar;
            this.loginButton.Text = Languages.MainFormStrings.LoginMsg;
            this.passwordTextBox.Text = string.Empty;

            if (this.saveLoginCheckBox.Checked && !string.IsNullOrEmpty(this.usernameTextBox.Text))
            {
                this.passwordTextBox.Focus();
            }
            else
            {
                this.usernameTextBox.Focus();
            }
        }

        /// <summary>
        /// Backed by trainingMode, which only SetTrainingMode changes in this class.
        /// </summary>
        public bool IsTrainingMode
        {
            get { return this.trainingMode; }
        }

        public string LiveNowSelections
        {
            get { return this.liveNowSelections; }
            set { this.liveNowSelections = value; }
        }

        public int LiveNowSortColumnIndex
        {
            get { return this.liveNowSortColumnIndex; }
            set { this.liveNowSortColumnIndex = value; }
        }

        public bool AUSWallet
        {
            get { return this.ausWallet; }
            set { this.ausWallet = value; }
        }

        public List<string> LiveVideoEventIds
        {
            get
            {
                lock (lockliveVideoEventIds)
                {
                    return this.liveVideoEventIds;
                }
            }
        }

        public List<UCLeague> FavoritesOrder
        {
            get { return this.favoritesOrder; }
        }

        public List<UCMarketButton> SportsOrder
        {
            get { return this.sportsOrder; }
        }

        public bool ForceRestart
        {
            get { return this.forceRestart; }
            set { this.forceRestart = value; }
        }

        public string Language
        {
            get { return this.language; }
            set { this.language = value; }
        }

        public int TimeZone
        {
            get { return this.timeZone; }
            set { this.timeZone = value; }
        }

        /// <summary>
        /// Read-only here; nothing in this class assigns hasLiveScores.
        /// </summary>
        public bool HasLiveScores
        {
            get { return this.hasLiveScores; }
        }

        public bool SubscriptionExpired
        {
            get { return this.subscriptionExpired; }
            set { this.subscriptionExpired = value; }
        }

        public int FillKill
        {
            get { return this.fillKill; }
            set { this.fillKill = value; }
        }

        public bool ChangeAUSMarkets
        {
            get { return this.changeAUSMarkets; }
            set { this.changeAUSMarkets = value; }
        }

        /// <summary>
        /// Returns the Hashtable instance itself, so entries added by callers are seen by the two
        /// live-score lookups.
        /// </summary>
        public Hashtable LivescoreMarkets
        {
            get { return livescoreMarkets; }
        }

        /// <summary>
        /// Switches between real and practice mode. In practice mode the account panel shows
        /// practice mode and the active markets list is hidden.
        /// </summary>
        public void SetTrainingMode(bool status)
        {
            this.trainingMode = status;

            this.ucSidebar.ucAccountInfo.SetPracticeMode(status);
            this.ucSidebar.ucActiveMarkets.Visible = !status;

            if (this.trainingMode)
            {
                // Practice mode uses one fixed dark blue for all main panels; real mode uses the
                // user's brightness factor instead.
                this.BackColor = this.ucMenu.BackColor = this.ucMenu.menuPanel.BackColor = this.ucMenu.contentPanel.BackColor = this.ucMenu.marketsPanel.BackColor = this.ucHome.BackColor = this.ucHome.headerPanel.BackColor = this.ucHome.ucMarketTree.BackColor = this.ucDetail.BackColor = this.ucDetail.ucMarketTitle.BackColor = this.ucSidebar.BackColor = this.ucSidebar.ucAccountInfo.BackColor = this.ucSidebar.ucFavorites.BackColor = this.ucSidebar.ucMarketInfo.BackColor = System.Drawing.Color.FromArgb(9, 50, 73);
            }
            else
            {
                this.ChangeBackgroundColor(Properties.Settings.Default.BackgroundColorSetting);
            }

            // Switching mode in either direction zeroes profits, hedges and bet lists on every
            // market, so figures from one mode do not carry into the other. An exception is logged
            // and stops the reset part way.
            try
            {
                if (this.markets != null)
                {
                    foreach (Market market in this.markets)
                    {
                        market.Profit = 0;
                        market.UnmatchedBets.Clear();
                        market.BetsBack.Clear();
                        market.BetsLay.Clear();

                        // Markets whose Selections is null only get their market-level totals and
                        // bet lists cleared.
                        if (market.Selections != null)
                        {
                            foreach (Selection selection in market.Selections)
                            {
                                selection.Profit = 0;
                                selection.ProfitCommission = 0;
                                selection.ProfitWhatIf = 0;
                                selection.ProfitWhatIfCommission = 0;
                                selection.Level = 0;
                                selection.LevelCommission = 0;
                                selection.Hedge = 0;
                                selection.HedgeCommission = 0;
                                selection.BetsTickOffset.Clear();
                                selection.BetsStopLoss.Clear();
                                selection.OriginalBets.Clear();
                                selection.StopLossBets.Clear();

                                foreach (LadderInfo ladder in selection.LadderData)
                                {
                                    ladder.Hedge = 0;
                                    ladder.HedgeCommission = 0;
                                }

                                foreach (LadderInfo hedge in selection.HedgeData)
                                {
                                    hedge.Hedge = 0;
                                    hedge.HedgeCommission = 0;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Looks up the market by id; an unknown id does nothing. The market's MarketForm is
        /// removed from openMarkets but not closed. With restore set, the market goes back to the
        /// menu and stays in markets; without it, the market is dropped from markets.
        /// </summary>
        public void RemoveMarket(string marketId, bool restore)
        {
            Market market = this.markets.FirstOrDefault(l => l.Id == marketId);

            if (market != null)
            {
                MarketForm marketForm = this.openMarkets.FirstOrDefault(l => l.MarketId == market.Id);

                if (marketForm != null)
                {
                    this.openMarkets.Remove(marketForm);
                }

                if (restore)
                {
                    this.ucMenu.AddMarket(market, false);
                }
                else
                {
                    this.markets.Remove(market);
                }
            }
        }

        public List<Market> AllMarkets
        {
            get { return this.allMarkets; }
        }

        /// <summary>
        /// Writes the setting directly. The changeAUSMarkets field, which is what closing persists,
        /// is left unchanged.
        /// </summary>
        public void ActiveAUSMarkets(bool status)
        {
            Properties.Settings.Default.AustralianMarketsSetting = status;
        }

        /// <summary>
        /// Returns to the home view: detail and market info are hidden and reset, while favourites
        /// and active markets are shown and redrawn. activeMarketId becomes "0", the same value
        /// GetLiveScoreMarketId returns for an unknown score id.
        /// </summary>
        public void Locked()
        {
            this.ucHome.Visible = true;
            this.ucDetail.Visible = false;
            this.ucDetail.Locked();
            this.ucSidebar.ucMarketInfo.Visible = false;
            this.ucSidebar.ucMarketInfo.Locked();
            this.ucSidebar.ucFavorites.Visible = true;
            this.ucSidebar.ucActiveMarkets.Visible = true;
            this.ucSidebar.ucActiveMarkets.Render();
            this.activeMarketId = "0";
        }

        /// <summary>
        /// Returns "0" when the score id has no mapped market.
        /// </summary>
        public string GetLiveScoreMarketId(string scoreId)
        {
            if (!this.livescoreMarkets.Contains(scoreId))
            {
                return "0";
            }
            return this.livescoreMarkets[scoreId].ToString();
        }

        /// <summary>
        /// Linear scan over the values. If several scores map to the same market, the key returned
        /// is the first one found in Hashtable enumeration order, which is unspecified. Returns an
        /// empty string when there is no match.
        /// </summary>
        public string GetLiveScoreId(string marketId)
        {
            foreach (DictionaryEntry score in this.livescoreMarkets)
            {
                if (score.Value.ToString().Equals(marketId))
                {
                    return score.Key.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Shifts each channel of the base colour (32, 39, 49) by factor and clamps the result to
        /// 0..255. Factor 20 gives (52, 59, 69); factor -40 gives (0, 0, 9), because 32-40 and
        /// 39-40 clamp to 0.
        /// </summary>
        public void ChangeBackgroundColor(int factor)
        {
            Color currentColor = Color.FromArgb(32, 39, 49);
            
            int r = currentColor.R + factor < 0 ? 0 : currentColor.R + factor > 255 ? 255 : currentColor.R + factor;
            int g = currentColor.G + factor < 0 ? 0 : currentColor.G + factor > 255 ? 255 : currentColor.G + factor;
            int b = currentColor.B + factor < 0 ? 0 : currentColor.B + factor > 255 ? 255 : currentColor.B + factor;

            // Applies the colour to the same set of controls that practice mode recolours.
            this.BackColor = this.ucMenu.BackColor = this.ucMenu.menuPanel.BackColor = this.ucMenu.contentPanel.BackColor = this.ucMenu.marketsPanel.BackColor = this.ucHome.BackColor = this.ucHome.headerPanel.BackColor = this.ucHome.ucMarketTree.BackColor = this.ucDetail.BackColor = this.ucDetail.ucMarketTitle.BackColor = this.ucSidebar.BackColor = this.ucSidebar.ucAccountInfo.BackColor = this.ucSidebar.ucFavorites.BackColor = this.ucSidebar.ucMarketInfo.BackColor = Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Sends the request to the ladder or the chart depending on the current market's view
        /// mode. Other modes, or no current market, do nothing.
        /// </summary>
        public override void CenterLadders()
        {
            if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.LADDER)
            {
                this.ucDetail.ucLadder.CenterLadders();                
            }
            else if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.CHART)
            {
                this.ucDetail.ucChart.CenterLadders();
            }
        }

        public override void ReverseLadders()
        {
            if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.LADDER)
            {
                this.ucDetail.ucLadder.ReverseLadders();
            }
            else if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.CHART)
            {
                this.ucDetail.ucChart.ReverseLadders();
            }
        }

        /// <summary>
        /// Stores the new mode in BetDefinition, which closing saves, and then rebuilds every
        /// ladder price's Hedge and HedgeCommission for every selection from that selection's back
        /// and lay bets.
        /// </summary>
        public override void ChangeProfitMode(ProfitType type)
        {
            try
            {
                this.BetDefinition.ProfitMode = type;

                if (this.markets != null)
                {
                    double value;
                    double absValue;

                    foreach (Market market in this.markets)
                    {
                        if (market.Selections != null)
                        {
                            foreach (Selection selection in market.Selections)
                            {
                                // Every selection's ladder values are zeroed first, so a selection
                                // with no bets ends with 0 in either mode.
                                foreach (LadderInfo ladder in selection.LadderData)
                                {
                                    ladder.Hedge = 0;
                                    ladder.HedgeCommission = 0;
                                }

                                // HEDGE mode adds each bet's result for each ladder price. A back
                                // bet of 10 at 3.0 against ladder price 2.0 gives 3/2*10-10 = 5; a
                                // lay bet of 10 at 3.0 at the same price gives 10-15 = -5.
                                if (type == ProfitType.HEDGE)
                                {
                                    if (market.BetsBack != null)
                                    {
                                        // The market's bet-list lock is held while the list is
                                        // enumerated.
                                        lock (market.LockBackBets)
                                        {
                                            foreach (Bet bet in market.BetsBack.Where(l => l.SelectionId == selection.Id))
                                            {
                                                foreach (LadderInfo ladder in selection.LadderData)
                                                {
                                                    ladder.Hedge += bet.Odd / ladder.Odd * bet.Stake - bet.Stake;
                                                    // Recomputed after every bet, so the final value
                                                    // reflects the running total. Positive amounts are
                                                    // multiplied by bfCommission; losses are kept as
                                                    // they are.
                                                    ladder.HedgeCommission = ladder.Hedge > 0 ? ladder.Hedge * this.bfCommission : ladder.Hedge;
                                                }
                                            }
                                        }
                                    }

                                    if (market.BetsLay != null)
                                    {
                                        lock (market.LockLayBets)
                                        {
                                            foreach (Bet bet in market.BetsLay.Where(l => l.SelectionId == selection.Id))
                                            {
                                                foreach (LadderInfo ladder in selection.LadderData)
                                                {
                                                    ladder.Hedge += bet.Stake - bet.Odd / ladder.Odd * bet.Stake;
                                                    ladder.HedgeCommission = ladder.Hedge > 0 ? ladder.Hedge * this.bfCommission : ladder.Hedge;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // value is the net stake (back subtracts, lay adds). absValue
                                    // is the net result if the selection wins: back stake*(odd-1)
                                    // minus lay stake*(odd-1).
                                    value = 0;
                                    absValue = 0;
                                    
                                    if (market.BetsBack != null)
                                    {
                                        lock (market.LockBackBets)
                                        {
                                            foreach (Bet bet in market.BetsBack.Where(l => l.SelectionId == selection.Id))
                                            {
                                                value -= bet.Stake;
                                                absValue += bet.Stake * (bet.Odd - 1);
                                            }
                                        }
                                    }

                                    if (market.BetsLay != null)
                                    {
                                        lock (market.LockLayBets)
                                        {
                                            foreach (Bet bet in market.BetsLay.Where(l => l.SelectionId == selection.Id))
                                            {
                                                value += bet.Stake;
                                                absValue -= bet.Stake * (bet.Odd - 1);
                                            }
                                        }
                                    }

                                    // When back and lay stakes net to zero, the ladder values stay
                                    // at 0 from the reset above.
                                    if (value != 0)
                                    {
                                        foreach (LadderInfo ladder in selection.LadderData)
                                        {
                                            // Both branches work out to absValue +
                                            // value*(ladder.Odd-1). For example, one back bet of
                                            // 10 at 3.0 gives value -10 and absValue 20; at ladder
                                            // price 2.0 that is 20-10 = 10, and at 4.0 it is 20-30
                                            // = -10.
                                            if (value > 0)
                                            {
                                                double abs = Math.Abs(value);

                                                ladder.Hedge = absValue + (abs * (ladder.Odd - 1));
                                                ladder.HedgeCommission = ladder.Hedge > 0 ? ladder.Hedge * this.bfCommission : ladder.Hedge;
                                            }
                                            else
                                            {
                                                double abs = Math.Abs(value);

                                                ladder.Hedge = absValue - (abs * (ladder.Odd - 1));
                                                ladder.HedgeCommission = ladder.Hedge > 0 ? ladder.Hedge * this.bfCommission : ladder.Hedge;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Hides the grid column by its name.
        /// </summary>
        public override void HideSelectionProfitWhatIf()
        {
            this.ucDetail.ucGrid.infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = false;
        }

        /// <summary>
        /// Reports whether the bet-timer label in the sidebar market detail is showing.
        /// </summary>
        public override bool IsPlaceBetTimerLabelVisible
        {
            get { return this.ucSidebar.ucMarketInfo.ucMarketDetail.placeBetTimerLabel.Visible; }
        }

        /// <summary>
        /// The chart path receives only the original selection id and the new handicap; newItem is
        /// passed only to the ladder.
        /// </summary>
        public override void SwitchMarketLadder(long original, long newItem, double newHandicap)
        {
            if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.LADDER)
            {
                this.ucDetail.ucLadder.SwitchMarketLadder(original, newItem, newHandicap);
            }
            else if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.CHART)
            {
                this.ucDetail.ucChart.SetMarketLadder(original, newHandicap);
            }
        }

        /// <summary>
        /// Setting the value updates the field, the stored setting and the detail control together.
        /// </summary>
        public override bool ActiveLiveScore
        {
            get
            {
                return this.activeLiveScore;
            }
            set
            {
                this.activeLiveScore = value;

                Properties.Settings.Default.ShowLiveScoreSetting = value;

                this.ucDetail.ActiveLivescore(value);
            }
        }

        /// <summary>
        /// The detail area and the sidebar market info are switched to the same mode so they stay
        /// consistent; each Selected*View method below does the same for its own mode.
        /// </summary>
        public override void SelectedGridView()
        {
            this.ucDetail.ChangeViewMode(ViewMode.GRID);
            this.ucSidebar.ucMarketInfo.ChangeViewMode(ViewMode.GRID);
        }

        public override void SelectedLadderView()
        {
            this.ucDetail.ChangeViewMode(ViewMode.LADDER);
            this.ucSidebar.ucMarketInfo.ChangeViewMode(ViewMode.LADDER);
        }

        public override void SelectedMultiBetView()
        {
            this.ucDetail.ChangeViewMode(ViewMode.MULTIBET);
            this.ucSidebar.ucMarketInfo.ChangeViewMode(ViewMode.MULTIBET);
        }

        public override void SelectedBankView()
        {
            this.ucDetail.ChangeViewMode(ViewMode.BANK);
            this.ucSidebar.ucMarketInfo.ChangeViewMode(ViewMode.BANK);
        }

        public override void SelectedChartView()
        {
            this.ucDetail.ChangeViewMode(ViewMode.CHART);
            this.ucSidebar.ucMarketInfo.ChangeViewMode(ViewMode.CHART);
        }

        /// <summary>
        /// Like the other routed commands, only the ladder receives the index; the chart gets the
        /// id and handicap.
        /// </summary>
        public override void SetMarketLadder(long selectionId, double handicap, int index)
        {
            if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.LADDER)
            {
                this.ucDetail.ucLadder.SetMarketLadder(selectionId, handicap, index);
            }
            else if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.CHART)
            {
                this.ucDetail.ucChart.SetMarketLadder(selectionId, handicap);
            }
        }

        public override void SetActiveSelection(Selection selection)
        {
            this.ucSidebar.ucMarketInfo.ucBFGraphSide.SetSelection(selection);
        }

        /// <summary>
        /// The ladder or chart is updated according to the view mode, while the grid, market detail
        /// and ladder selector are always updated.
        /// </summary>
        public override void SetBetfairCommission(bool status)
        {
            if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.LADDER)
            {
                this.ucDetail.ucLadder.SetBetfairCommission(status);
            }
            else if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.CHART)
            {
                this.ucDetail.ucChart.SetBetfairCommission(status);
            }

            this.ucDetail.ucGrid.SetBetfairCommission(status);
            this.ucSidebar.ucMarketInfo.ucMarketDetail.SetBetfairCommission(status);
            this.ucSidebar.ucMarketInfo.ucLadderSelector.SetBetfairCommission(status);
        }
        
        /// <summary>
        /// Passes appId as the async state so that the callback can forward it to the subscription
        /// check. Returns null after restoring the login panel if starting the request throws.
        /// </summary>
        public IAsyncResult LoginAsyncRequest(string username, string password, string appKey, string appId)
        {
            try
            {
                return this.BetfairClient.BeginLogin(username, password, appKey, this.LoginAsyncCallback, appId);
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());

                new MessageForm(Languages.MainFormStrings.GenericErrorMsg, Languages.MainFormStrings.GenericErrorTitle).ShowDialog(this);
                this.EnabledLogin();
            }

            return null;
        }

        private delegate void LoginAsyncCallbackDelegate(IAsyncResult asyncResult);

        /// <summary>
        /// Completion may arrive on a non-UI thread. In that case the method calls itself again
        /// through Invoke, which blocks until the UI thread has run the else branch.
        /// </summary>
        private void LoginAsyncCallback(IAsyncResult asyncResult)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    LoginAsyncCallbackDelegate invokeDelegate = new LoginAsyncCallbackDelegate(this.LoginAsyncCallback);
                    this.Invoke(invokeDelegate, asyncResult);
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());

                    new MessageForm(Languages.MainFormStrings.GenericErrorMsg, Languages.MainFormStrings.GenericErrorTitle).ShowDialog(this);
                    this.EnabledLogin();
                }
            }
            else
            {
                // Sets the culture on the UI thread before any messages are shown.
                Util.CultureManager.SetCurrentThreadCulture();

                try
                {
                    // The appId that LoginAsyncRequest supplied as state.
                    string appId = (string)asyncResult.AsyncState;

                    // Exceptions from EndLogin are handled by the generic error path below.
                    bool success = this.BetfairClient.EndLogin(asyncResult);

                    if (success)
                    {
                        // The credentials are read from the boxes when the callback runs, not when
                        // the click happened.
                        this.username = this.usernameTextBox.Text;
                        this.password = this.passwordTextBox.Text;

                        // The login panel stays in its waiting state while the subscription check
                        // continues the chain.
                        this.ValidateSubscriptionAsyncRequest(appId);
                    }
                    else
                    {
                        // False means the login was refused. The user sees the login error, and
                        // the panel is restored with the password cleared.
                        MessageForm m = new MessageForm(Languages.MainFormStrings.LoginErrorMsg, Languages.MainFormStrings.LoginErrorTitle);
                        m.ShowDialog(this);
                        this.EnabledLogin();
                    }
                }
                catch (Exception ex)
                {                    
                    AddErrorToList(ex.ToString());

                    new MessageForm(Languages.MainFormStrings.GenericErrorMsg, Languages.MainFormStrings.GenericErrorTitle).ShowDialog(this);
                    this.EnabledLogin();
                }
            }
        }

        /// <summary>
        /// Requests the account's subscription tokens and passes appId through as the async state
        /// to ValidateSubscriptionAsyncCallback. If starting the request throws, the login panel is
        /// restored and null is returned, the same as for the login.
        /// </summary>
        public IAsyncResult ValidateSubscriptionAsyncRequest(string appId)
        {
            try
            {
                return this.BetfairClient.BeginListAccountSubscriptionTokens(this.ValidateSubscriptionAsyncCallback, appId);
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());

                new MessageForm(Languages.MainFormStrings.GenericErrorMsg, Languages.MainFormStrings.GenericErrorTitle).ShowDialog(this);
                this.EnabledLogin();
            }

            return null;
        }
    }
}
