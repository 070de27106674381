/*
 * Runs the main window's session with the exchange client: checking the subscription for an
 * application id, loading account details to open a session, keeping it alive, polling wallet
 * balances and logging out. Each asynchronous Begin call finishes in a callback. The callback
 * re-invokes itself on the UI thread through Invoke, sets the thread culture, then calls the
 * matching End method. A valid subscription, or an OK from the token, welcome or register form,
 * leads to GetAccountDetailsAsyncRequest, whose callback builds the user, renders the main
 * controls and starts a background worker. It also collects live-video event ids and merges
 * upcoming markets into the shared allMarkets list under its lock.
 */
namespace CALTADEX.WindowsApp
{
    using Betfair;
    using TL.BetfairAPI;
    using TL.BetfairAPI.TO;
    using Languages;
    using Properties;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;
    using UserControls;
    using Util;

    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Completes the subscription-token query; AsyncState must hold the application version id
        /// string used to pick the matching subscription. A matching subscription with a valid
        /// token goes straight to account details. A match with no valid token marks the
        /// subscription expired and offers a retry through the token form or training mode. No
        /// match shows the login panel plus a welcome or register form.
        /// </summary>
        private void ValidateSubscriptionAsyncCallback(IAsyncResult asyncResult)
        {
            // Invoke re-enters this method on the UI thread. There the else branch catches its own
            // errors, so this catch mainly sees failures of the marshalling itself.
            if (InvokeRequired)
            {
                try
                {
                    ValidateSubscriptionAsyncCallbackDelegate d = ValidateSubscriptionAsyncCallback;
                    Invoke(d, asyncResult);
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());

                    new MessageForm(MainFormStrings.GenericErrorMsg, MainFormStrings.GenericErrorTitle).ShowDialog(this);
                    EnabledLogin();
                }
            }
            else
            {
                // Set before any message form is built, so dialogs on this thread use the chosen
                // culture.
                CultureManager.SetCurrentThreadCulture();
                try
                {
                    string appId = (string)asyncResult.AsyncState;
                    IList<AccountSubscription> responses = BetfairClient.EndListAccountSubscriptionTokens(asyncResult);
                    // FirstOrDefault yields null when no subscription carries appId, which sends
                    // control to the welcome/register branch below.
                    AccountSubscription response = responses.FirstOrDefault(l => l.ApplicationVersionId == appId);
                    if (response != null)
                    {
                        // A null token list counts as having no valid token. One VALID token among
                        // any number of others is enough to continue.
                        if (response.SubscriptionTokens != null && response.SubscriptionTokens.Count(l => l.SubscriptionStatus == SubscriptionStatus.VALID) > 0)
                        {
                            GetAccountDetailsAsyncRequest();
                        }
                        else
                        {
                            // The flag stays set on the form, so a later pass that finds no
                            // matching subscription shows the register form instead of the welcome
                            // form.
                            subscriptionExpired = true;
                            MessageForm form = new MessageForm(MainFormStrings.ExpiredLicenseMsg, MainFormStrings.ExpiredLicenseTitle, MessageBoxButtons.RetryCancel);
                            if (form.ShowDialog(this) == DialogResult.Yes)
                            {
                                TokenForm tokenForm = new TokenForm(this);
                                if (tokenForm.ShowDialog(this) == DialogResult.OK)
                                {
                                    GetAccountDetailsAsyncRequest();
                                }
                                else
                                {
                                    loginPanel.Visible = true;
                                    loginPanel.BringToFront();
                                    EnabledLogin();
                                }
                            }
                            else
                            {
                                // Declining does not end the flow: it switches to training mode
                                // and starts a fresh login with the typed credentials.
                                SetTrainingMode(true);
                                LoginAsyncRequest(usernameTextBox.Text, passwordTextBox.Text, "YOUR_APP_KEY", "YOUR_APP_ID");
                            }
                        }
                    }
                    else
                    {
                        loginPanel.Visible = true;
                        loginPanel.BringToFront();
                        EnabledLogin();

                        // The login panel is shown first, so it is already in place behind the
                        // dialog if the user closes it without OK.
                        if (!subscriptionExpired)
                        {
                            WelcomeForm welcomeForm = new WelcomeForm(this);
                            if (welcomeForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                            {
                                GetAccountDetailsAsyncRequest();
                            }
                        }
                        else
                        {
                            RegisterForm registerForm = new RegisterForm(this);
                            if (registerForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                            {
                                GetAccountDetailsAsyncRequest();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());

                    new MessageForm(MainFormStrings.GenericErrorMsg, MainFormStrings.GenericErrorTitle).ShowDialog(this);
                    EnabledLogin();
                }
            }
        }

        /// <summary>
        /// Ends the session. With forceLogout true the confirmation dialog is skipped, because ||
        /// short-circuits before ShowDialog. Otherwise nothing changes unless the user answers Yes.
        /// </summary>
        public void Logout(bool forceLogout)
        {
            try
            {
                // Loops over a copy, so the loop is not disturbed if closing a form changes
                // OpenForms.
                foreach (Form openForm in new List<Form>(OpenForms))
                {
                    openForm.Close();
                }

                MessageForm form = new MessageForm(MainFormStrings.WelvonorLogoutMsg, MainFormStrings.WelvonorLogoutTitle, MessageBoxButtons.YesNo);
                if (forceLogout || form.ShowDialog(this) == DialogResult.Yes)
                {
                    // Failures while hiding controls or sending the logout are only logged. The
                    // session flags, login panel and timers below are still reset.
                    try
                    {
                        ucHome.Visible = false;
                        ucHome.Locked();
                        ucDetail.Visible = false;
                        ucDetail.Locked();
                        ucSidebar.ucMarketInfo.Visible = false;
                        ucSidebar.ucMarketInfo.Locked();

                        apisTimer.Enabled = false;

                        // No callback is passed and the returned IAsyncResult is ignored, so the
                        // logout is sent without waiting for or checking its result.
                        LogoutAsyncRequest();

                        if (markets != null)
                        {
                            markets.Clear();
                        }

                        ucMenu.RemoveAllMarkets();
                    }
                    catch (Exception ex)
                    {
                        AddErrorToList(ex.ToString());
                    }

                    // Cleared after the inner try, so the window counts as logged out even when
                    // the logout request failed.
                    hasSession = false;

                    loginPanel.Visible = true;
                    loginPanel.BringToFront();
                    EnabledLogin();

                    usernameTextBox.Text = string.Empty;
                    passwordTextBox.Text = string.Empty;
                    saveLoginCheckBox.Checked = false;
                    usernameTextBox.Focus();

                    // Passing Timeout.Infinite as both due time and period stops each threading
                    // timer. apisTimer above is instead switched off through Enabled.
                    accountBalanceTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    backgroundMarketsTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    marketPricesTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    chartTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    fillKillTimer.Change(Timeout.Infinite, Timeout.Infinite);

                    allMarketsTimer.Change(Timeout.Infinite, Timeout.Infinite);

                }
            }
            catch (Exception ex2)
            {
                AddErrorToList(ex2.ToString());
            }
        }

        /// <summary>
        /// Counts one API call on the current user before sending. On a synchronous failure it logs
        /// and returns null.
        /// </summary>
        private IAsyncResult LogoutAsyncRequest()
        {
            try
            {
                user.APIs++;
                return BetfairClient.BeginLogout();
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Unlike the logout and funds requests, this does not add to user.APIs. It returns null
        /// after logging if the call cannot be started.
        /// </summary>
        public IAsyncResult KeepAliveAsyncRequest()
        {
            try
            {
                return BetfairClient.BeginKeepAlive(KeepAliveAsyncCallback, null);
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Marshals to the UI thread and only ends the call. A failed keep-alive is logged, and
        /// nothing here retries it or ends the session.
        /// </summary>
        private void KeepAliveAsyncCallback(IAsyncResult asyncResult)
        {
            if (InvokeRequired)
            {
                try
                {
                    KeepAliveCallbackDelegate c = KeepAliveAsyncCallback;
                    Invoke(c, asyncResult);
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                }
            }
            else
            {
                CultureManager.SetCurrentThreadCulture();
                try
                {
                    BetfairClient.EndKeepAlive(asyncResult);
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Entry point for opening a session once the subscription check or a registration form
        /// succeeds. Returns null after logging if the request cannot start.
        /// </summary>
        public IAsyncResult GetAccountDetailsAsyncRequest()
        {
            try
            {
                return BetfairClient.BeginGetAccountDetails(GetAccountDetailsAsyncCallback);
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Marks the session and login as active before reading the response, so both flags are set
        /// even if EndGetAccountDetails returns null.
        /// </summary>
        private void GetAccountDetailsAsyncCallback(IAsyncResult asyncResult)
        {
            if (InvokeRequired)
            {
                try
                {
                    GetAccountDetailsAsyncCallbackDelegate b = GetAccountDetailsAsyncCallback;
                    Invoke(b, asyncResult);
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                }
            }
            else
            {
                CultureManager.SetCurrentThreadCulture();
                try
                {
                    hasSession = true;
                    hasLogin = true;
                    // Fallback used when the response is null. In that case userCommission also
                    // keeps its previous value.
                    string currency = "EUR";

                    AccountDetailsResponse response = BetfairClient.EndGetAccountDetails(asyncResult);
                    if (response != null)
                    {
                        currency = response.currencyCode;
                        userCommission = response.discountRate;
                    }

                    // Replaces any earlier user object, so balances and counters from a previous
                    // session are not carried over through it.
                    user = new BetfairUser(username, password, currency);
                    CultureManager.LoadApplicationCurrency(user.Currency);
                    // Culture is set again after loading the currency, so this thread formats with
                    // the newly loaded currency.
                    CultureManager.SetCurrentThreadCulture();

                    apisTimer.Enabled = true;
                    ucHome.Visible = true;
                    ucHome.RenderHome();
                    ucMenu.Visible = true;
                    // The menu gets "pt" only when LanguageSetting equals "PT-PT" after ToUpper,
                    // for example "pt-PT" gives "pt" while "pt-BR" gives "en".
                    ucMenu.Render(Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ? "pt" : "en");
                    ucSidebar.Visible = true;
                    ucSidebar.Render(user);
                    ucDetail.Visible = false;
                    ucDetail.Locked();

                    ucSidebar.ucActiveMarkets.Render();

                    // Started last, after the controls are rendered. RunWorkerAsync throws
                    // InvalidOperationException if the worker is still busy, and the catch below
                    // then logs it.
                    startBackgroundWorker.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Synchronous check that blocks the calling thread. Returns the latest expiry among VALID
        /// tokens for appId. It returns DateTime.MinValue when no subscription matches, none is
        /// valid, training mode is on, or the call throws.
        /// </summary>
        public DateTime ListAccountSubscriptionTokens(string appId)
        {
            DateTime dateTime = DateTime.MinValue;
            try
            {
                IList<AccountSubscription> responses = BetfairClient.InvokeListAccountSubscriptionTokens();
                AccountSubscription response = responses.FirstOrDefault(l => l.ApplicationVersionId == appId);
                if (response != null)
                {
                    var validTokens = response.SubscriptionTokens.Where(l => l.SubscriptionStatus == SubscriptionStatus.VALID);
                    if (validTokens != null && validTokens.Count() > 0 && !this.trainingMode)
                    {
                        // Picks the furthest expiry: with valid tokens expiring at T1 and a later
                        // T2, the result is T2.
                        dateTime = validTokens.OrderByDescending(l => l.ExpiryDateTime).FirstOrDefault().ExpiryDateTime;
                    }
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }

            return dateTime;
        }

        /// <summary>
        /// Stops the balance timer before sending, so no second funds request starts while this one
        /// is pending; the callback re-arms it. isAUSWallet is passed both as the argument and as
        /// AsyncState so the callback knows which wallet answered.
        /// </summary>
        public IAsyncResult GetAccountFundsAsyncRequest(bool isAUSWallet)
        {
            try
            {
                this.accountBalanceTimer.Change(Timeout.Infinite, Timeout.Infinite);

                user.APIs++;
                return BetfairClient.BeginGetAccountFunds(isAUSWallet, GetAccountFundsAsyncCallback, isAUSWallet);
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
                // Re-armed as a one-shot, with WalletIntervalSetting as the due time and no
                // period, so polling continues after a failed start.
                this.accountBalanceTimer.Change(Settings.Default.WalletIntervalSetting, Timeout.Infinite);
                return null;
            }
        }

        /// <summary>
        /// Writes the returned balance and exposure into the main or AUS fields of user. It then
        /// re-arms the one-shot balance timer.
        /// </summary>
        private void GetAccountFundsAsyncCallback(IAsyncResult result)
        {
            if (InvokeRequired)
            {
                try
                {
                    GetAccountFundsAsyncCallbackDelegate b = GetAccountFundsAsyncCallback;
                    Invoke(b, result);
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                    // Re-arms here too, so a marshalling failure does not stop balance polling for
                    // good.
                    this.accountBalanceTimer.Change(Settings.Default.WalletIntervalSetting, Timeout.Infinite);
                }
            }
            else
            {
                CultureManager.SetCurrentThreadCulture();
                try
                {
                    AccountFundsResponse response = BetfairClient.EndGetAccountFunds(result);

                    bool isAUSWallet = false;
                    // Any AsyncState that is not a bool is treated as the main wallet.
                    if (result != null && result.AsyncState != null && result.AsyncState is Boolean)
                    {
                        isAUSWallet = (bool)result.AsyncState;
                    }

                    if (response != null)
                    {
                        if (isAUSWallet)
                        {
                            user.AvailableAUS = response.availableToBetBalance;
                            user.ExposureAUS = response.exposure;
                        }
                        else
                        {
                            user.Available = response.availableToBetBalance;
                            user.Exposure = response.exposure;
                        }
                    }
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                }

                // Outside the try, so the timer is re-armed whether the response was read, was
                // null or threw.
                this.accountBalanceTimer.Change(Settings.Default.WalletIntervalSetting, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Sends a MarketFilter with no criteria set. Returns null, not an empty list, when the
        /// request throws, so callers must check for null.
        /// </summary>
        private IList<EventTypeResult> ListEventTypes()
        {
            IList<EventTypeResult> eventTypes = null;
            try
            {
                user.APIs++;
                MarketFilter marketFilter = new MarketFilter();
                eventTypes = BetfairClient.InvokeListEventTypes(marketFilter);
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
            return eventTypes;
        }

        /// <summary>
        /// Downloads a script and splits its text on "=new clip(". It keeps each fragment
        /// containing "new Array(", ")" and ",", and takes the second-to-last comma field as an
        /// event id. For example, "a,b,123,x" yields "123". New ids are appended to
        /// liveVideoEventIds and duplicates are skipped.
        /// </summary>
        private void GetLiveVideo()
        {
            CultureManager.SetCurrentThreadCulture();
            try
            {
                // The lock is held for the whole download as well as the list update, so other
                // code locking lockliveVideoEventIds waits for the network call.
                lock (lockliveVideoEventIds)
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://livevideo.betfair.com/quickjscript/events_lib.js");
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    string result = reader.ReadToEnd();

                    reader.Close();
                    response.Close();

                    if (!string.IsNullOrEmpty(result) && result.Contains("new clip("))
                    {
                        string[] lines = result.Split(new string[] { "=new clip(" }, StringSplitOptions.None);
                        foreach (string line in lines)
                        {
                            if (line.Contains("new Array(") && line.Contains(")") && line.Contains(","))
                            {
                                string[] splits = line.Split(',');
                                // A kept fragment always has at least one comma, so splits has at
                                // least two entries and this index is never negative.
                                string id = splits[splits.Length - 2];
                                if (!string.IsNullOrEmpty(id) && !liveVideoEventIds.Contains(id))
                                {
                                    liveVideoEventIds.Add(id);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Requests markets of type WIN or MATCH_ODDS for the listed event type ids, with
        /// turn-in-play enabled, starting within a window around now. Results are sorted by
        /// MAXIMUM_TRADED. Each result becomes a Market tagged "UK" and marked GoingLive.
        /// </summary>
        private void GetGoingLiveMarkets()
        {
            try
            {
                user.APIs++;
                MarketFilter filter = new MarketFilter();
                filter.EventTypeIds = new HashSet<string> { "1", "2", "4", "3503", "6422", "6423", "7511", "7522", "7524" };
                filter.MarketTypeCodes = new HashSet<string> { "WIN", "MATCH_ODDS" };
                filter.TurnInPlayEnabled = true;
                filter.MarketStartTime = new TimeRange();
                // UTC time is formatted with a literal Z suffix.
                filter.MarketStartTime.From = DateTime.UtcNow.AddMinutes(-5).ToString("yyyy-MM-ddTHH:mm:ss.000Z");
                // At 12:00:00 UTC the window is 11:55:00.000Z to 18:00:00.000Z. Milliseconds are
                // always written as 000.
                filter.MarketStartTime.To = DateTime.UtcNow.AddHours(6).ToString("yyyy-MM-ddTHH:mm:ss.000Z");
                HashSet<MarketProjection> hashSet = new HashSet<MarketProjection>
                {
                    MarketProjection.EVENT,
                    MarketProjection.MARKET_START_TIME,
                    MarketProjection.RUNNER_DESCRIPTION,
                    MarketProjection.COMPETITION,
                    MarketProjection.EVENT_TYPE
                };

                // Apart from TurnInPlayEnabled and the region tag, this final false is the only
                // difference from the call in GetGoingLiveMarketsAUS, which passes true.
                var marketCatalogues = BetfairClient.InvokeListMarketCatalogue(filter, hashSet, MarketSort.MAXIMUM_TRADED, BetfairClient.Locale, false);

                // Markets are built in a local list first. An exception while building any of them
                // therefore leaves allMarkets untouched, since the merge below is never reached.
                List<Market> goingLiveMarkets = new List<Market>();

                foreach (var marketCatalogue in marketCatalogues)
                {
                    // Relies on ids already gathered by GetLiveVideo. Before that has run, every
                    // market gets false.
                    bool hasLiveVideo = this.LiveVideoEventIds.Contains(marketCatalogue.Event.Id);

                    // With a venue, the name is venue plus country code, for example venue V and
                    // code CC give "V (CC)"; otherwise the event name is used. Competition name
                    // falls back to that same string or empty. Competition id falls back to the
                    // raw venue or "".
                    Market market = new Market(
                                            marketCatalogue.MarketId,
                                            marketCatalogue.EventType.Id,
                                            marketCatalogue.Event.Id,
                                            string.IsNullOrEmpty(marketCatalogue.Event.Venue) ? marketCatalogue.Event.Name : marketCatalogue.Event.Venue + " (" + marketCatalogue.Event.CountryCode + ")",
                                            marketCatalogue.EventType.Name,
                                            marketCatalogue.Competition != null ? marketCatalogue.Competition.Name : !string.IsNullOrEmpty(marketCatalogue.Event.Venue) ? marketCatalogue.Event.Venue + " (" + marketCatalogue.Event.CountryCode + ")" : string.Empty,
                                            marketCatalogue.Competition != null ? marketCatalogue.Competition.Id : marketCatalogue.Event.Venue != null ? marketCatalogue.Event.Venue : "",
                                            marketCatalogue.MarketName,
                                            marketCatalogue.MarketStartTime, "UK", hasLiveVideo);

                    // Home and away are the first two runners by SortPriority. They are set only
                    // when there are at least two runners and EventId is neither of the two listed
                    // values.
                    if (market.EventId != "7" && market.EventId != "4339")
                    {
                        if (marketCatalogue.Runners != null && marketCatalogue.Runners.Count > 1)
                        {
                            market.HomeTeam = marketCatalogue.Runners.OrderBy(l => l.SortPriority).ToList()[0].RunnerName;
                            market.AwayTeam = marketCatalogue.Runners.OrderBy(l => l.SortPriority).ToList()[1].RunnerName;
                        }
                    }

                    market.GoingLive = true;

                    goingLiveMarkets.Add(market);
                }

                // New ids are appended. A market already present only has GoingLive set, keeping
                // its other fields. A duplicate id within this batch also takes the else branch.
                lock (lockAllMarktes)
                {
                    foreach (Market market in goingLiveMarkets)
                    {
                        if (!allMarkets.Exists(l => l.Id == market.Id))
                        {
                            allMarkets.Add(market);
                        }
                        else
                        {
                            allMarkets.FirstOrDefault(l => l.Id == market.Id).GoingLive = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Same as GetGoingLiveMarkets except that no turn-in-play filter is set, the catalogue
        /// call passes true, and markets are tagged "AUS".
        /// </summary>
        private void GetGoingLiveMarketsAUS()
        {
            try
            {
                user.APIs++;
                MarketFilter filter = new MarketFilter();
                filter.EventTypeIds = new HashSet<string> { "1", "2", "4", "3503", "6422", "6423", "7511", "7522", "7524" };
                filter.MarketTypeCodes = new HashSet<string> { "WIN", "MATCH_ODDS" };
                filter.MarketStartTime = new TimeRange();
                filter.MarketStartTime.From = DateTime.UtcNow.AddMinutes(-5).ToString("yyyy-MM-ddTHH:mm:ss.000Z");
                filter.MarketStartTime.To = DateTime.UtcNow.AddHours(6).ToString("yyyy-MM-ddTHH:mm:ss.000Z");
                HashSet<MarketProjection> hashSet = new HashSet<MarketProjection> {
                    MarketProjection.EVENT,
                    MarketProjection.MARKET_START_TIME,
                    MarketProjection.RUNNER_DESCRIPTION,
                    MarketProjection.COMPETITION,
                    MarketProjection.EVENT_TYPE
                };

                // The final true is the only argument that differs from the call in
                // GetGoingLiveMarkets.
                var marketCatalogues = BetfairClient.InvokeListMarketCatalogue(filter, hashSet, MarketSort.MAXIMUM_TRADED, BetfairClient.Locale, true);

                List<Market> goingLiveMarkets = new List<Market>();

                foreach (var marketCatalogue in marketCatalogues)
                {
                    // Shares the id list filled by GetLiveVideo with the other going-live method,
                    // so markets from both calls are flagged the same way.
                    bool hasLiveVideo = this.LiveVideoEventIds.Contains(marketCatalogue.Event.Id);

                    Market market = new Market(
                                            marketCatalogue.MarketId,
                                            marketCatalogue.EventType.Id,
                                            marketCatalogue.Event.Id,
                                            string.IsNullOrEmpty(marketCatalogue.Event.Venue) ? marketCatalogue.Event.Name : marketCatalogue.Event.Venue + " (" + marketCatalogue.Event.CountryCode + ")",
                                            marketCatalogue.EventType.Name,
                                            marketCatalogue.Competition != null ? marketCatalogue.Competition.Name : !string.IsNullOrEmpty(marketCatalogue.Event.Venue) ? marketCatalogue.Event.Venue + " (" + marketCatalogue.Event.CountryCode + ")" : string.Empty,
                                            marketCatalogue.Competition != null ? marketCatalogue.Competition.Id : marketCatalogue.Event.Venue != null ? marketCatalogue.Event.Venue : "",
                                            marketCatalogue.MarketName,
                                            marketCatalogue.MarketStartTime, "AUS", hasLiveVideo);

                    // The same two EventId values are excluded from getting home and away names as
                    // in the other going-live method.
                    if (market.EventId != "7" && market.EventId != "4339")
                    {
                        if (marketCatalogue.Runners != null && marketCatalogue.Runners.Count > 1)
                        {
                            market.HomeTeam = marketCatalogue.Runners.OrderBy(l => l.SortPriority).ToList()[0].RunnerName;
                            market.AwayTeam = marketCatalogue.Runners.OrderBy(l => l.SortPriority).ToList()[1].RunnerName;
                        }
                    }

                    market.GoingLive = true;

                    goingLiveMarkets.Add(market);
                }

                // Uses the same lock and merge as the other going-live method. A market id
                // returned by both calls ends up once in allMarkets, with the region tag from
                // whichever call added it first.
                lock (lockAllMarktes)
                {
                    foreach (Market market in goingLiveMarkets)
                    {
                        if (!allMarkets.Exists(l => l.Id == market.Id))
                        {
                            allMarkets.Add(market);
                        }
                        else
                        {
                            allMarkets.FirstOrDefault(l => l.Id == market.Id).GoingLive = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
        }
    }
}
