/*
 * Fetches Betfair market data for the main form and turns it into the form's own market objects
 * and panels. GetMarketAsyncRequest starts a catalogue request and passes the open flag as the
 * async state. GetMarketAsyncCallback moves itself onto the UI thread, builds and stores a Market
 * from the first catalogue returned, adds it to the menu and, when open is set, renders and
 * unlocks the panels. GetMarketSelectionsAsyncRequest fetches the catalogue again and waits for
 * it, to fill in team names for live scores. RefreshGridAsyncRequest pauses the price timer and
 * starts a market book request, and every request adds one to user.APIs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using System.Windows.Forms;
using System.Threading;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.Betfair;
using System.Media;
using System.Collections;

namespace CALTADEX.WindowsApp
{
    public partial class MainForm : BaseForm
    {
        #region Async Requests
        /// <summary>
        /// Returns the pending IAsyncResult, or null when the market is already open or the request
        /// could not be started. The wallet text "AUS" picks the Australian endpoint flag, and any
        /// other value picks the other one.
        /// </summary>
        public IAsyncResult GetMarketAsyncRequest(string marketId, string wallet, bool open)
        {
            try
            {

                // The API counter goes up before the duplicate check, so a request that is skipped
                // for an already open market is still counted.
                user.APIs++;
                // An already open market returns early, before any panel is locked, so nothing
                // needs unlocking on this path.
                if (openMarkets.Exists(l => l.MarketId == marketId))
                    return null;
                #region Filter
                // Panels are locked while the catalogue is fetched; they are unlocked in the
                // callback after rendering, or when the request or callback fails.
                if (open)
                {
                    this.ucHome.Visible = false;
                    this.ucHome.Locked();
                    this.ucDetail.Visible = true;
                    this.ucDetail.Locked();
                    this.ucSidebar.ucMarketInfo.Visible = true;
                    this.ucSidebar.ucMarketInfo.Locked();
                    this.ucSidebar.ucFavorites.Visible = false;
                    this.ucSidebar.ucActiveMarkets.Visible = false;
                    this.ucSidebar.ucActiveMarkets.Locked();
                }

                // The filter holds only the one market id, so at most one catalogue is expected
                // back, and the callback uses only the first one.
                MarketFilter filter = new MarketFilter { MarketIds = new HashSet<string> { marketId } };
                var ProjectionsToSend = new HashSet<MarketProjection> { MarketProjection.EVENT_TYPE, MarketProjection.COMPETITION, MarketProjection.EVENT, MarketProjection.MARKET_START_TIME, MarketProjection.MARKET_DESCRIPTION, MarketProjection.RUNNER_DESCRIPTION, MarketProjection.RUNNER_METADATA };
                // The open flag is passed as the async state so the callback can tell whether to
                // render and unlock the panels.
                return BetfairClient.BeginListMarketCatalogue(filter, ProjectionsToSend, MarketSort.FIRST_TO_START, wallet.Equals("AUS"), GetMarketAsyncCallback, open);
                #endregion
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
                // Only the panels that the open branch locked and that show the market are
                // unlocked again here; ucHome and ucActiveMarkets are left as they are.
                if (open)
                {
                    this.ucSidebar.ucMarketInfo.Unlocked();
                    this.ucDetail.Unlocked();
                }
                return null;
            }
        }
        private void GetMarketAsyncCallback(IAsyncResult result)
        {
            // The callback may arrive on a worker thread, so it calls itself again through Invoke
            // and runs the else branch on the UI thread, which waits until that call has finished.
            if (this.InvokeRequired)
            {
                try
                {
                    GetMarketAsyncCallbackDelegate d = new GetMarketAsyncCallbackDelegate(GetMarketAsyncCallback);
                    this.Invoke(d, new object[] { result });
                }
                catch (Exception ex) { AddErrorToList(ex.ToString()); }
            }
            else
            {
                CultureManager.SetCurrentThreadCulture();
                // If the async state is missing or is not a bool, the callback acts as if the
                // market was opened and will render it.
                bool open = true;
                if (result.AsyncState != null && result.AsyncState is bool)
                    open = (bool)result.AsyncState;
                try
                {
                    IList<MarketCatalogue> catalogues = BetfairClient.EndListMarketCatalogue(result);
                    if (catalogues != null && catalogues.Count > 0)
                    {
                        var catalogue = catalogues.FirstOrDefault();

                        // The market list is created on the first successful callback and is
                        // reused after that.
                        if (markets == null)
                        {
                            markets = new SyncBindingList<CALTADEX.WindowsApp.Betfair.Market>(this);
                            markets.AllowNew = true;
                            markets.AllowRemove = true;
                            markets.AllowEdit = true;
                            markets.RaiseListChangedEvents = true;
                        }


                        // activeMarketId is set before CurrentMarket is read. If that returns a
                        // market, no new one is built, and only the menu and render steps below
                        // run.
                        activeMarketId = catalogue.MarketId;
                        var market = CurrentMarket;
                        if (market == null)
                        {

                            if (catalogue.Description.IsDiscountAllowed)
                            {
                                // The base rate is reduced by the user's commission percentage.
                                // With a base rate of 5 and a user commission of 20 this works out
                                // as (100 - (5 * 80) / 100) / 100 = (100 - 4) / 100.
                                bfCommission = (100 - ((catalogue.Description.MarketBaseRate * (100 - userCommission)) / 100)) / 100;
                            }
                            else
                            {
                                bfCommission = (100 - catalogue.Description.MarketBaseRate) / 100;
                            }

                            string venue = String.Empty;
                            // With no venue the event name is used. Otherwise the venue and
                            // country are joined, so Ascot and GB give "Ascot (GB)".
                            if (String.IsNullOrEmpty(catalogue.Event.Venue))
                                venue = catalogue.Event.Name;
                            else
                                venue = catalogue.Event.Venue + " (" + catalogue.Event.CountryCode + ")";

                            bool goinglive = catalogue.Description.IsTurnInPlayEnabled;

                            string competitionName = String.Empty;
                            // The competition name is tried first, then the venue text, and
                            // otherwise it stays empty. venueId below follows the same order,
                            // using the competition id or the bare venue.
                            if (catalogue.Competition != null)
                                competitionName = catalogue.Competition.Name;
                            else if (!String.IsNullOrEmpty(catalogue.Event.Venue))
                                competitionName = catalogue.Event.Venue + " (" + catalogue.Event.CountryCode + ")";

                            string venueId = String.Empty;
                            if (catalogue.Competition != null)
                                venueId = catalogue.Competition.Id;
                            else if (catalogue.Event.Venue != null)
                                venueId = catalogue.Event.Venue;

                            bool liveVideo = liveVideoEventIds.Contains(catalogue.Event.Id);

                            market = new Betfair.Market
                            (catalogue.MarketId,
                            catalogue.EventType.Id,
                            catalogue.Event.Id,
                            venue,
                            catalogue.EventType.Name,
                            competitionName,
                            venueId,
                            catalogue.MarketName,
                            catalogue.Description.MarketTime,
                            catalogue.MarketId.IndexOf("1.") == 0 ? "UK" : "AUS",
                            liveVideo,
                            catalogue.Description.IsPersistenceEnabled,
                            catalogue.Description.IsBspMarket,
                            catalogue.Description.BettingType,
                            catalogue.Description.Rules);

                            // The default view mode is stored in settings as text and is parsed
                            // into the ViewMode enum by name. A name that does not match throws,
                            // and the outer catch handles it.
                            market.ViewMode = (CALTADEX.WindowsApp.Util.ViewMode)Enum.Parse(typeof(CALTADEX.WindowsApp.Util.ViewMode), CALTADEX.WindowsApp.Properties.Settings.Default.ViewDefaultSetting.ToString());

                            market.GoingLive = goinglive;
                            market.ScoreId = GetLiveScoreId(market.ParentId);
                            market.StartMarket(this);
                            market.BetDefinition = BetDefinition;

                            // Event ids "7" and "4339" are left out of home and away naming. For
                            // other events, only market types whose upper-case name contains one
                            // of the four match-odds style words are given team names.
                            if (market.EventId != "7" && market.EventId != "4339")
                            {
                                if (market.Type.ToUpper().Contains("PROBABILIDADES") || market.Type.ToUpper().Contains("MATCH ODDS") || market.Type.ToUpper().Contains("REGULAR TIME MATCH ODDS") || market.Type.ToUpper().Contains("MONEYLINE"))
                                {
                                    if (catalogue.Runners != null && catalogue.Runners.Count > 1)
                                    {
                                        // The runners are sorted by SortPriority, and the first
                                        // two become home and away. That is why at least two
                                        // runners are needed.
                                        market.HomeTeam = catalogue.Runners.OrderBy(l => l.SortPriority).ToList()[0].RunnerName;
                                        market.AwayTeam = catalogue.Runners.OrderBy(l => l.SortPriority).ToList()[1].RunnerName;
                                    }
                                }
                            }

                            foreach (var runner in catalogue.Runners)
                            {
                                // A runner is added only if no selection with the same id and
                                // handicap exists yet, so a repeated runner cannot create a
                                // duplicate row.
                                if (market.Selections.FirstOrDefault(l => l.Id == runner.SelectionId && l.Handicap == runner.Handicap) == null)
                                {
                                    market.Selections.Add(new CALTADEX.WindowsApp.Betfair.Selection(
                                          runner.SelectionId, market.Id,
                                          runner.RunnerName, runner.Handicap,
                                          market.EventId, BetDefinition.FractionalOdds, market.EventId == "7" ? runner.Metadata : null, market.Wallet));
                                }
                            }

                            // For these four event ids, with at least two selections, team names
                            // for scores are fetched. That call waits for its own request, so the
                            // callback is held up until it finishes.
                            if (market.EventId == "1" || market.EventId == "7511" || market.EventId == "7522" || market.EventId == "7524")
                            {
                                if (market.Selections != null && market.Selections.Count > 1)
                                {
                                    GetMarketSelectionsAsyncRequest(market);
                                }
                            }
                            markets.Add(market);
                        }

                        // The menu gets the market whether it was just built or already existed,
                        // and the open flag is passed on.
                        ucMenu.AddMarket(market, open);

                        if (open)
                        {
                            // The account panel handler runs unless the AUS wallet is off and the
                            // market's wallet is UK.
                            if (!ausWallet && market.Wallet != "UK")
                                this.ucSidebar.ucAccountInfo.auxPictureBox_Click(null, null);
                            else if (ausWallet)
                                this.ucSidebar.ucAccountInfo.auxPictureBox_Click(null, null);

                            // The panels are unlocked right after each one renders, which balances
                            // the locks set in GetMarketAsyncRequest.
                            this.ucSidebar.ucMarketInfo.Render(market);
                            this.ucSidebar.ucMarketInfo.Unlocked();
                            this.ucDetail.Render(market, market.ViewMode);
                            this.ucDetail.Unlocked();

                        }
                    }
                    else if (open)
                    {
                        // An empty or null result still unlocks the panels, so an opened market
                        // whose catalogue came back empty does not leave them stuck.
                        this.ucSidebar.ucMarketInfo.Unlocked();
                        this.ucDetail.Unlocked();
                    }
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                    if (open)
                    {
                        this.ucSidebar.ucMarketInfo.Unlocked();
                        this.ucDetail.Unlocked();
                    }
                }
            }
        }
        /// <summary>
        /// Errors are only logged here, so a failed lookup leaves ScoreHomeTeam and ScoreAwayTeam
        /// as they were.
        /// </summary>
        public override void GetMarketSelectionsAsyncRequest(CALTADEX.WindowsApp.Betfair.Market market)
        {
            try
            {
                user.APIs++;
                MarketFilter filter = new MarketFilter { MarketIds = new HashSet<string> { market.Id } };
                var ProjectionsToSend = new HashSet<MarketProjection> { MarketProjection.EVENT, MarketProjection.MARKET_DESCRIPTION };

                // This call returns the catalogues directly rather than through a callback, and it
                // asks for them in English.
                var catalogues = BetfairClient.InvokeListMarketCatalogue(filter, ProjectionsToSend, MarketSort.FIRST_TO_START, "en", market.Wallet.Equals("AUS"));
                if (catalogues != null && catalogues.Count > 0)
                {
                    var catalogue = catalogues.FirstOrDefault();

                    if (market.Type.ToUpper().Contains("PROBABILIDADES") || market.Type.ToUpper().Contains("MATCH ODDS") || market.Type.ToUpper().Contains("REGULAR TIME MATCH ODDS") || market.Type.ToUpper().Contains("MONEYLINE"))
                    {
                        if (catalogue.Runners != null && catalogue.Runners.Count > 1)
                        {
                            // For match-odds style markets, the first two runners by SortPriority
                            // give the names, with two short club names written out in full. The
                            // method then returns without looking at the event name.
                            market.ScoreHomeTeam = catalogue.Runners.OrderBy(l => l.SortPriority).ToList()[0].RunnerName.Replace("Man Utd", "Manchester United").Replace("Man City", "Manchester City");
                            market.ScoreAwayTeam = catalogue.Runners.OrderBy(l => l.SortPriority).ToList()[1].RunnerName.Replace("Man Utd", "Manchester United").Replace("Man City", "Manchester City");
                            return;
                        }
                    }

                    string evt = catalogue.Event.Name;

                    // Everything up to and including the last backslash is dropped, so only the
                    // last part of the event name is split.
                    if (evt.Contains("\\"))
                        evt = evt.Substring(evt.LastIndexOf("\\") + 1);

                    // The separators are tried in this order: " v ", then " x ", then " @ ". With
                    // "Arsenal v Chelsea", home becomes Arsenal and away becomes Chelsea. If the
                    // separator appears more than once, away gets only the second part.
                    if (evt.Contains(" v "))
                    {
                        market.ScoreHomeTeam = evt.Split(new string[] { " v " }, StringSplitOptions.None)[0];
                        market.ScoreAwayTeam = evt.Split(new string[] { " v " }, StringSplitOptions.None)[1];
                    }
                    else if (evt.Contains(" x "))
                    {
                        market.ScoreHomeTeam = evt.Split(new string[] { " x " }, StringSplitOptions.None)[0];
                        market.ScoreAwayTeam = evt.Split(new string[] { " x " }, StringSplitOptions.None)[1];
                    }
                    else if (evt.Contains(" @ "))
                    {
                        market.ScoreHomeTeam = evt.Split(new string[] { " @ " }, StringSplitOptions.None)[0];
                        market.ScoreAwayTeam = evt.Split(new string[] { " @ " }, StringSplitOptions.None)[1];
                    }
                }
            }
            catch (Exception ex) { AddErrorToList(ex.ToString()); }
        }
        private IAsyncResult RefreshGridAsyncRequest(CALTADEX.WindowsApp.Betfair.Market market)
        {
            try
            {
                // Both the due time and the period are set to Infinite, which stops the price
                // timer while this request is running. This method does not start it again on
                // success.
                marketPricesTimer.Change(Timeout.Infinite, Timeout.Infinite);

                // The time of this price request is saved before it is sent.
                oddsPingDate = DateTime.Now;

                user.APIs++;
                HashSet<string> marketIds = new HashSet<string> { market.Id };
                var priceProjection = new PriceProjection { PriceData = new HashSet<PriceData> { PriceData.EX_BEST_OFFERS }, Virtualise = true };
                // The request asks for best offers with virtualised prices, all orders without
                // rollup, in the user's currency. The market is passed as the state for
                // RefreshGridAsyncCallback.
                return BetfairClient.BeginListMarketBook(marketIds, priceProjection, OrderProjection.ALL, MatchProjection.NO_ROLLUP, user.Currency, market.Wallet.Equals("AUS"), RefreshGridAsyncCallback, market);
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
                // On failure the timer is set to fire once after the configured price interval, so
                // a later refresh can still run.
                marketPricesTimer.Change(Settings.Default.PricesIntervalSetting, Timeout.Infinite);
                return null;
            }

        }
        #endregion
    }
}
