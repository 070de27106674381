/*
 * Runs the background work of the main form: the callback for each market-book poll, the periodic
 * API-usage display and the startup version check. The poll callback matches each returned market
 * book to a tracked market by id, then updates status, in-play state, prices, overrounds and
 * stop-loss orders, and plays the configured sounds. It hands each market to the real-bet or
 * practice-bet checks, then to the hedge check, and re-arms the one-shot poll timer. The version
 * check runs on a background worker and reads an XML manifest. If a newer build is listed, it
 * shows an update prompt on the UI thread; either way, login is enabled when the worker completes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.UserControls;
using CALTADEX.WindowsApp.Util;


namespace CALTADEX.WindowsApp
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Sidebar control; the stats tick writes API counts and ping values into its account-info
        /// panel.
        /// </summary>
        public UCSidebar ucSidebar;
        /// <summary>
        /// When true, poll results drive the practice-bet check once per market instead of the
        /// real-bet check per selection.
        /// </summary>
        private bool trainingMode;
        /// <summary>
        /// Market windows that are open; the stop-loss code picks the window whose MarketId equals
        /// the bet's market and passes it to PlaceBet.
        /// </summary>
        private List<MarketForm> openMarkets;
        /// <summary>
        /// One-shot timer that drives market polling; the callback re-arms it only after it
        /// finishes, so two polls never overlap.
        /// </summary>
        private System.Threading.Timer backgroundMarketsTimer;
        #region Threads Callback

        /// <summary>
        /// Completes one asynchronous market-book request. The request's AsyncState must be the
        /// List of Market objects being tracked; without it nothing is updated, but the timer is
        /// still re-armed.
        /// </summary>
        private void BackgroundMarketsAsyncCallback(IAsyncResult result)
        {
            // Sets this thread's culture before any resource or formatting work, because this
            // callback runs on whichever thread completes the request.
            CultureManager.SetCurrentThreadCulture();
            try
            {
                // Finishes the request begun with this IAsyncResult and returns one book per
                // requested market; service errors surface here and land in the catch below.
                IList<MarketBook> marketsBook = BetfairClient.EndListMarketBook(result);

                // This local shadows the openMarkets field of MarketForm objects, which is why the
                // stop-loss code writes this.openMarkets.
                List<Market> openMarkets = null;

                if (result.AsyncState != null && result.AsyncState is List<Betfair.Market>)
                {
                    openMarkets = (List<Betfair.Market>)result.AsyncState;
                }

                // Nothing happens on an empty or missing result, or when no tracked markets came
                // through the async state.
                if (marketsBook != null && marketsBook.Count > 0 && openMarkets != null && openMarkets.Count > 0)
                {
                    foreach (MarketBook marketBook in marketsBook)
                    {
                        // Books whose MarketId matches no tracked market are skipped, as are
                        // tracked markets that have no Selections list.
                        Market historyMarket = openMarkets.FirstOrDefault(l => l.Id == marketBook.MarketId);

                        if (historyMarket != null && historyMarket.Selections != null)
                        {
                            historyMarket.Status = marketBook.Status;
                            // PlaySuspendedSound keeps the alert to once per suspension: set on
                            // the first suspended poll and cleared on any poll with another
                            // status. Suspended, suspended, open, suspended therefore plays twice.
                            if (historyMarket.Status == MarketStatus.SUSPENDED)
                            {
                                if (!historyMarket.PlaySuspendedSound)
                                {
                                    historyMarket.PlaySuspendedSound = true;
                                    SoundPlayer playerMarketSuspended = null;
                                    // Maps the stored integer setting to a Sounds value and picks
                                    // the embedded sound; a value outside these cases leaves the
                                    // player null, so no sound plays. The same mapping is repeated
                                    // for the pre-live and in-play alerts.
                                    switch ((Util.Sounds)Settings.Default.MarketSuspendedSoundSetting)
                                    {
                                        case Sounds.VOZ:
                                            playerMarketSuspended = new SoundPlayer(Resources.voz);
                                            break;
                                        case Sounds.CAIXA:
                                            playerMarketSuspended = new SoundPlayer(Resources.caixa);
                                            break;
                                        case Sounds.TOM:
                                            playerMarketSuspended = new SoundPlayer(Resources.tom1);
                                            break;
                                        case Sounds.APITO:
                                            playerMarketSuspended = new SoundPlayer(Resources.apito);
                                            break;
                                        case Sounds.MOEDA:
                                            playerMarketSuspended = new SoundPlayer(Resources.moeda);
                                            break;
                                        case Sounds.CAIXA2:
                                            playerMarketSuspended = new SoundPlayer(Resources.caixa2);
                                            break;
                                        case Sounds.SUSPENDED:
                                            playerMarketSuspended = new SoundPlayer(Resources.mercado_suspenso);
                                            break;
                                        case Sounds.BET_PLACED:
                                            playerMarketSuspended = new SoundPlayer(Resources.aposta_colocada);
                                            break;
                                        case Sounds.GOING_PLAY:
                                            playerMarketSuspended = new SoundPlayer(Resources.vai_entrar_em_directo);
                                            break;
                                        case Sounds.INPLAY:
                                            playerMarketSuspended = new SoundPlayer(Resources.em_directo);
                                            break;
                                        case Sounds.SUSPENDED_EN:
                                            playerMarketSuspended = new SoundPlayer(Resources.market_suspended);
                                            break;
                                        case Sounds.BET_PLACED_EN:
                                            playerMarketSuspended = new SoundPlayer(Resources.bet_placed);
                                            break;
                                        case Sounds.GOING_PLAY_EN:
                                            playerMarketSuspended = new SoundPlayer(Resources.market_going_live);
                                            break;
                                        case Sounds.INPLAY_EN:
                                            playerMarketSuspended = new SoundPlayer(Resources.market_live);
                                            break;
                                    }

                                    if (playerMarketSuspended != null)
                                    {
                                        // Play starts playback on a separate thread and returns at
                                        // once, so the poll is not held up by the sound.
                                        playerMarketSuspended.Play();
                                    }
                                }
                            }
                            else
                            {
                                historyMarket.PlaySuspendedSound = false;
                            }

                            // The pre-live alert fires once, when the start time falls within
                            // PreLiveMinutesSetting of now. With a setting of 5, a market starting
                            // in 10 minutes does not fire; on a later poll when it starts in 4
                            // minutes, it does. This flag is never cleared here, so the alert does
                            // not repeat.
                            if (!historyMarket.PlayPreLiveSound)
                            {
                                if (DateTime.Now.AddMinutes(Settings.Default.PreLiveMinutesSetting) >= historyMarket.Date)
                                {
                                    historyMarket.PlayPreLiveSound = true;
                                    SoundPlayer playerInPlay = null;
                                    switch ((Util.Sounds)Settings.Default.PreLiveSoundSetting)
                                    {
                                        case Sounds.VOZ:
                                            playerInPlay = new SoundPlayer(Resources.voz);
                                            break;
                                        case Sounds.CAIXA:
                                            playerInPlay = new SoundPlayer(Resources.caixa);
                                            break;
                                        case Sounds.TOM:
                                            playerInPlay = new SoundPlayer(Resources.tom1);
                                            break;
                                        case Sounds.APITO:
                                            playerInPlay = new SoundPlayer(Resources.apito);
                                            break;
                                        case Sounds.MOEDA:
                                            playerInPlay = new SoundPlayer(Resources.moeda);
                                            break;
                                        case Sounds.CAIXA2:
                                            playerInPlay = new SoundPlayer(Resources.caixa2);
                                            break;
                                        case Sounds.SUSPENDED:
                                            playerInPlay = new SoundPlayer(Resources.mercado_suspenso);
                                            break;
                                        case Sounds.BET_PLACED:
                                            playerInPlay = new SoundPlayer(Resources.aposta_colocada);
                                            break;
                                        case Sounds.GOING_PLAY:
                                            playerInPlay = new SoundPlayer(Resources.vai_entrar_em_directo);
                                            break;
                                        case Sounds.INPLAY:
                                            playerInPlay = new SoundPlayer(Resources.em_directo);
                                            break;
                                        case Sounds.SUSPENDED_EN:
                                            playerInPlay = new SoundPlayer(Resources.market_suspended);
                                            break;
                                        case Sounds.BET_PLACED_EN:
                                            playerInPlay = new SoundPlayer(Resources.bet_placed);
                                            break;
                                        case Sounds.GOING_PLAY_EN:
                                            playerInPlay = new SoundPlayer(Resources.market_going_live);
                                            break;
                                        case Sounds.INPLAY_EN:
                                            playerInPlay = new SoundPlayer(Resources.market_live);
                                            break;
                                    }

                                    if (playerInPlay != null)
                                    {
                                        playerInPlay.Play();
                                    }
                                }
                            }

                            // The in-play alert fires on the first poll that reports IsInplay;
                            // this flag is also never cleared here.
                            if (!historyMarket.PlayInLiveSound && marketBook.IsInplay)
                            {
                                historyMarket.PlayInLiveSound = true;
                                SoundPlayer player = null;
                                switch ((Util.Sounds)Settings.Default.MarketStartSoundSetting)
                                {
                                    case Sounds.VOZ:
                                        player = new SoundPlayer(Resources.voz);
                                        break;
                                    case Sounds.CAIXA:
                                        player = new SoundPlayer(Resources.caixa);
                                        break;
                                    case Sounds.TOM:
                                        player = new SoundPlayer(Resources.tom1);
                                        break;
                                    case Sounds.APITO:
                                        player = new SoundPlayer(Resources.apito);
                                        break;
                                    case Sounds.MOEDA:
                                        player = new SoundPlayer(Resources.moeda);
                                        break;
                                    case Sounds.CAIXA2:
                                        player = new SoundPlayer(Resources.caixa2);
                                        break;
                                    case Sounds.SUSPENDED:
                                        player = new SoundPlayer(Resources.mercado_suspenso);
                                        break;
                                    case Sounds.BET_PLACED:
                                        player = new SoundPlayer(Resources.aposta_colocada);
                                        break;
                                    case Sounds.GOING_PLAY:
                                        player = new SoundPlayer(Resources.vai_entrar_em_directo);
                                        break;
                                    case Sounds.INPLAY:
                                        player = new SoundPlayer(Resources.em_directo);
                                        break;
                                    case Sounds.SUSPENDED_EN:
                                        player = new SoundPlayer(Resources.market_suspended);
                                        break;
                                    case Sounds.BET_PLACED_EN:
                                        player = new SoundPlayer(Resources.bet_placed);
                                        break;
                                    case Sounds.GOING_PLAY_EN:
                                        player = new SoundPlayer(Resources.market_going_live);
                                        break;
                                    case Sounds.INPLAY_EN:
                                        player = new SoundPlayer(Resources.market_live);
                                        break;
                                }
                                if (player != null)
                                {
                                    player.Play();
                                }
                            }

                            // Copies in-play state, bet delay and total matched after the sound
                            // checks, so the checks above compare against the values from the
                            // previous poll only through their flags.
                            historyMarket.InPlay = marketBook.IsInplay;
                            historyMarket.BetDelay = marketBook.BetDelay;
                            historyMarket.TotalMatched = marketBook.TotalMatched;

                            // Overrounds are summed over the runners matched below. Back odds 2.0
                            // and 3.0 give 0.5 + 0.333 = 0.833. A missing back price counts as
                            // odds 1 and adds a full 1.0; a missing lay price counts as 1000 and
                            // adds only 0.001.
                            Double backOverround = 0,
                                   layOverround = 0;

                            foreach (Runner runner in marketBook.Runners)
                            {
                                // A runner matches a selection only when the ids match, the
                                // handicaps are equal and the runner's handicap is not null; a
                                // runner with a null handicap never matches.
                                Selection selection = historyMarket.Selections.FirstOrDefault(l => l.Id == runner.SelectionId && l.Handicap == runner.Handicap.GetValueOrDefault() && runner.Handicap != null);

                                if (selection != null)
                                {
                                    // Refreshes the selection's price ladder from the exchange
                                    // prices, using the WOM mode in BetDefinition.
                                    selection.UpdateGrid(runner.ExchangePrices, BetDefinition.WOMMode);

                                    selection.TotalAmountMatched = runner.TotalMatched;

                                    // LastPriceMatched becomes 0 when the runner has no last
                                    // traded price.
                                    selection.LastPriceMatched = runner.LastPriceTraded.HasValue ? (double)runner.LastPriceTraded.Value : 0;
                                    selection.Status = runner.Status;

                                    // Reads BackOdd and LayOdd after UpdateGrid, so the overround
                                    // uses the prices just written.
                                    backOverround += 1 / (selection.BackOdd.HasValue ? (double)selection.BackOdd : (double)1);
                                    layOverround += 1 / (selection.LayOdd.HasValue ? (double)selection.LayOdd : (double)1000);

                                    // Stop Loss
                                    if (selection.StopLossBets != null && selection.StopLossBets.Count > 0)
                                    {
                                        // Triggered bets are collected and removed after the loop,
                                        // because removing from StopLossBets while enumerating it
                                        // would throw InvalidOperationException.
                                        List<Bet> betsToRemove = new List<Bet>();
                                        foreach (Bet bet in selection.StopLossBets)
                                        {
                                            if (bet.Side == Side.BACK)
                                            {
                                                // A back stop-loss triggers once the best back price
                                                // falls to or below the bet's trigger odds. For
                                                // example, a trigger at 2.0 fires at a back price of
                                                // 2.0 or 1.9, but not at 2.1.
                                                if (selection.BackOdd != null && selection.BackOdd <= bet.Odd && selection.BackOdd != null)
                                                {
                                                    // Stop Loss foi atingido, falta colocar a aposta
                                                    // primeiro cancelar a ordem original de trigger ou a aposta caso este esteja a corresponder
                                                    if (!string.IsNullOrEmpty(bet.OriginalBet))
                                                    {
                                                        // Entries in OriginalBets are strings that contain
                                                        // the trigger reference; the text before the first
                                                        // "|" is the id of the related bet in UnmatchedBets.
                                                        if (selection.OriginalBets.Exists(l =>
                                                                                              l.Contains(
                                                                                                  bet.OriginalBet)))
                                                        {
                                                            string match =
                                                                selection.OriginalBets.Find(l => l.Contains(bet.OriginalBet));
                                                            string b = selection.OriginalBets.Find(l => l.Contains(bet.OriginalBet));

                                                            string tickOffsetBetId = b.Substring(0,
                                                                                               b.IndexOf("|"));

                                                            // Only a bet that is still neither matched nor
                                                            // cancelled is cancelled, and its OriginalBets entry
                                                            // is removed only in that case.
                                                            Bet betMatched =
                                                                historyMarket.UnmatchedBets.FirstOrDefault(l => l.Id.ToString().Equals(tickOffsetBetId) && !l.IsMatched && !l.IsCancel);
                                                            if (betMatched != null)
                                                            {
                                                                selection.OriginalBets.Remove(match);
                                                                CancelBetAsyncRequest(
                                                                    new List<Bet>()
                                                                        {
                                                                            betMatched
                                                                        });
                                                            }
                                                        }
                                                    }

                                                    // Clears the StopLoss flag on the ladder row at the
                                                    // trigger odds, so the ladder no longer marks that
                                                    // price.
                                                    LadderInfo matchedLadder = selection.LadderData.FirstOrDefault(l => l.Odd == bet.Odd);

                                                    if (matchedLadder != null)
                                                    {
                                                        matchedLadder.StopLoss = false;
                                                    }

                                                    // Re-prices the bet at the current best back price
                                                    // before placing it. The bet then leaves
                                                    // StopLossBets, so it fires only once.
                                                    bet.Odd = (double)selection.BackOdd;
                                                    PlaceBet(bet, this.openMarkets.FirstOrDefault(l => l.MarketId == bet.MarketId));
                                                    betsToRemove.Add(bet);
                                                    // Skips the LAY test below, since this bet is a back
                                                    // bet.
                                                    continue;
                                                }
                                            }

                                            if (bet.Side == Side.LAY)
                                            {
                                                // A lay stop-loss triggers once the best lay price
                                                // rises to or above the trigger odds, the mirror of
                                                // the back case.
                                                if (selection.LayOdd != null && selection.LayOdd >= bet.Odd && selection.LayOdd != null)
                                                {
                                                    // Stop Loss foi atingido, falta colocar a aposta
                                                    // primeiro cancelar a ordem original de trigger ou a aposta caso este esteja a corresponder
                                                    if (!string.IsNullOrEmpty(bet.OriginalBet))
                                                    {
                                                        if (selection.OriginalBets.Exists(l =>
                                                                                              l.Contains(
                                                                                                  bet.OriginalBet)))
                                                        {
                                                            string id =
                                                                selection.OriginalBets.Find(l => l.Contains(bet.OriginalBet));
                                                            string b = selection.OriginalBets.Find(l => l.Contains(bet.OriginalBet));

                                                            string tickOffsetBetId = b.Substring(0,
                                                                                               b.IndexOf("|"));

                                                            Bet betMatched =
                                                                historyMarket.UnmatchedBets.FirstOrDefault(l => l.Id.ToString().Equals(tickOffsetBetId) && !l.IsMatched && !l.IsCancel);
                                                            if (betMatched != null)
                                                            {
                                                                selection.OriginalBets.Remove(id);
                                                                CancelBetAsyncRequest(
                                                                    new List<Bet>()
                                                                        {
                                                                            betMatched
                                                                        });
                                                            }
                                                        }
                                                    }

                                                    LadderInfo matchedLadder = selection.LadderData.FirstOrDefault(l => l.Odd == bet.Odd);

                                                    if (matchedLadder != null)
                                                    {
                                                        matchedLadder.StopLoss = false;
                                                    }

                                                    // Re-prices the bet at the current best lay price,
                                                    // then places it in the matching market window.
                                                    bet.Odd = (double)selection.LayOdd;
                                                    PlaceBet(bet, this.openMarkets.FirstOrDefault(l => l.MarketId == bet.MarketId));

                                                    betsToRemove.Add(bet);
                                                }
                                            }
                                        }

                                        foreach (Bet betToRemove in betsToRemove)
                                        {
                                            selection.StopLossBets.Remove(betToRemove);
                                        }
                                    }

                                    // Real-money bets are checked per selection against the
                                    // runner's data only outside training mode.
                                    if (!trainingMode)
                                    {
                                        CheckRealBets(historyMarket, selection, runner);
                                    }
                                }
                            }

                            // Stores the sums only after every runner has been processed;
                            // unmatched runners add nothing.
                            historyMarket.BackOverround = backOverround;
                            historyMarket.LayOverround = layOverround;

                            if (trainingMode)
                            {
                                // Practice bets are checked once per market after all selections
                                // are updated, so that check sees the fresh prices.
                                CheckPracticeBets(historyMarket);
                            }

                            // verificar hedge
                            CheckHedge(historyMarket);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the update is logged and does not escape; processing of the
                // remaining books in this response stops there.
                AddErrorToList(ex.ToString());
            }

            // Due time 1000 ms with period -1 schedules exactly one more callback a second after
            // this one finishes. It sits outside the try, so polling goes on after an error.
            backgroundMarketsTimer.Change(1000, -1);
        }

        #endregion

        #region Stats Threads

        /// <summary>
        /// Shows the API-call count and pings for the last interval, then resets the counter. Pings
        /// are shown as 0 while no markets are loaded.
        /// </summary>
        private void apisTimer_Tick(object sender, EventArgs e)
        {
            // When raised off the UI thread, it re-invokes itself on the UI thread and returns, so
            // the sidebar is touched only there; a failed Invoke is logged.
            if (InvokeRequired)
            {
                try
                {
                    apisTimer_TickDelegate updateDelegate = apisTimer_Tick;
                    Invoke(updateDelegate, new object[] { sender, e });
                    return;
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                    return;
                }
            }

            CultureManager.SetCurrentThreadCulture();
            ucSidebar.ucAccountInfo.SetAPIsCount(user.APIs, markets == null || markets.Count == 0 ? 0 : user.OddsPing, markets == null || markets.Count == 0 ? 0 : user.BetsPing);
            // Resetting after display makes each tick show only the calls counted since the
            // previous tick.
            user.APIs = 0;
        }

        #endregion

        #region Version

        /// <summary>
        /// Compares the running assembly version with the versions listed in a remote XML manifest,
        /// and starts the update prompt when a newer one is found.
        /// </summary>
        private void checkVersionBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                CultureManager.SetCurrentThreadCulture();

                Version ver = Assembly.GetExecutingAssembly().GetName().Version;

                // New Version
                Version newVersion = null;
                String downloadUrl = string.Empty;

                System.Net.WebRequest request = System.Net.WebRequest.Create("https://downloads.example/Download/Manifest.xml");
                System.Net.WebResponse response = request.GetResponse();
                Stream stream = response.GetResponseStream();
                XmlDocument xmlUpdate = new XmlDocument();
                // With no resolver, loading does not fetch DTDs or other external resources
                // referenced by the manifest.
                xmlUpdate.XmlResolver = null;
                xmlUpdate.Load(stream);
                // SelectNodes("/*/item") matches item elements that are direct children of the
                // root element, whatever the root element is named.
                XmlNodeList xmlNodes = xmlUpdate.SelectNodes("/*/item");

                // Each item with a version newer than the running one overwrites the version and
                // URL pair, so the result is the last such item in document order. Items without a
                // version node are ignored.
                foreach (XmlNode xmlNode in xmlNodes)
                {
                    XmlNode xmlVersionNode = xmlNode.SelectSingleNode("version");

                    if (xmlVersionNode != null)
                    {
                        string version = xmlVersionNode.InnerText;
                        // Version text that does not parse as a Version throws and ends in the
                        // generic-error path below.
                        Version newV = new Version(version);
                        if (newV > ver)
                        {
                            newVersion = newV;
                            XmlNode xmlUrlNode = xmlNode.SelectSingleNode("url");
                            // An item with no url node yields an empty download URL.
                            downloadUrl = xmlUrlNode != null ? xmlUrlNode.InnerText : "";
                        }
                    }
                }

                // The version and URL are joined with "|" into one string, because a thread start
                // takes a single object; ShowUpdate splits them again.
                if (newVersion != null && newVersion > ver)
                {
                    Thread threadShowUpdate = new Thread(ShowUpdate);
                    // The dialog thread is set to STA as Windows Forms requires; ShowUpdate then
                    // marshals onto the UI thread anyway.
                    threadShowUpdate.SetApartmentState(ApartmentState.STA);
                    threadShowUpdate.Start(newVersion + "|" + downloadUrl);
                }
                else
                {
                    // The result stays unset when an update is offered; the prompt thread is
                    // started, not awaited, so this worker completes without waiting for the user.
                    e.Result = false;
                }

            }
            catch (System.Net.WebException wex)
            {
                AddErrorToList(wex.ToString());
                Thread threadShowError = new Thread(ShowError);
                threadShowError.SetApartmentState(ApartmentState.STA);
                threadShowError.Start(MainFormStrings.InternetFail);
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
                Thread threadShowError = new Thread(ShowError);
                threadShowError.SetApartmentState(ApartmentState.STA);
                threadShowError.Start(MainFormStrings.GenericErrorMsg);
            }
        }

        /// <summary>
        /// Runs after DoWork ends in every outcome, so login is enabled whether or not an update
        /// was found or an error occurred.
        /// </summary>
        private void checkVersionBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CultureManager.SetCurrentThreadCulture();
            EnabledLogin();
        }

        /// <summary>
        /// Offers the update found by the version check, then either opens the download window or
        /// closes the main form. The parameter must be "version|url".
        /// </summary>
        private void ShowUpdate(object parameters)
        {
            if (InvokeRequired)
            {
                // Re-enters on the UI thread so the dialogs are owned by this form.
                Invoke(new Action(() => ShowUpdate(parameters)));
                return;
            }

            CultureManager.SetCurrentThreadCulture();

            string newVersion = parameters.ToString().Split('|')[0];
            // Only the text between the first and second "|" is used as the URL.
            string downloadUrl = parameters.ToString().Split('|')[1];

            MessageForm messageFormBoxBoxUpdate =
                new MessageForm(
                         String.Format(MainFormStrings.NewVersionMsg, newVersion.ToString(), Environment.NewLine),
                         MainFormStrings.NewVersionTitle, MessageBoxButtons.YesNo);

            // Yes opens the download window modally; any other answer closes the main form.
            if (messageFormBoxBoxUpdate.ShowDialog(this) == DialogResult.Yes)
            {
                DownloadUpdateForm downloadUpdateForm = new DownloadUpdateForm(downloadUrl);
                try
                {
                    // Errors raised while the download window runs are logged and reported, and
                    // the main form stays open.
                    downloadUpdateForm.ShowDialog(this);
                }
                catch (System.Net.WebException wex)
                {
                    AddErrorToList(wex.ToString());
                    // Already on the UI thread here, so ShowError runs directly without
                    // re-invoking.
                    ShowError(MainFormStrings.InternetFail);
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                    ShowError(MainFormStrings.GenericErrorMsg);
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Takes an object so it can be a thread start target; it shows the message in a modal box
        /// owned by this form on the UI thread.
        /// </summary>
        private void ShowError(object erroMsg)
        {
            if (InvokeRequired)
            {
                // Called from a worker thread, it re-invokes on the UI thread and returns; the
                // Invoke blocks the calling thread until the dialog closes.
                Invoke(new Action(() => ShowError(erroMsg)));
                return;
            }

            CultureManager.SetCurrentThreadCulture();

            MessageForm messageForm = new MessageForm(erroMsg.ToString(), MainFormStrings.GenericErrorTitle);
            messageForm.ShowDialog(this);
        }
        #endregion
    }
}
