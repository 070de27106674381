/*
 * Processes the reply to an asynchronous market-book price request for this form. The callback
 * moves onto the UI thread, reads the returned book and copies status, in-play flag, bet delay,
 * matched volumes and ladder prices onto the Betfair.Market object that was passed as the request
 * state. Along the way it plays the configured alert sounds for suspension, approaching start time
 * and going in-play, and places stop-loss bets whose trigger price has been reached. It then hands
 * the market to the real-bet, practice-bet and hedge checks. On the UI-thread path the callback
 * always ends by re-arming marketPricesTimer for a single tick.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Media;
using System.Windows.Forms;
using log4net;
using CALTADEX.WindowsApp.Betfair;
using TL.BetfairAPI;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// RefreshCallback
        /// </summary>
        /// <param name="result"></param>
        private void RefreshLadderAsyncCallback(IAsyncResult result)
        {
            /*
                ** When this function was called from another thread we will need delegate and invoke it to aces the Form (this) thread controls
            */

            if (this.InvokeRequired)
            {
                try
                {

                    // Calls this same method again through Invoke, which blocks the calling thread
                    // until the UI thread has run it. On that second pass InvokeRequired is false,
                    // so the else branch does the work.
                    RefreshLadderAsyncCallbackDelegate delegateRLAC = new RefreshLadderAsyncCallbackDelegate(RefreshLadderAsyncCallback);
                    this.Invoke(delegateRLAC, new object[] { result });

                }
                catch (Exception ex)
                {
                    // If marshalling to the UI thread fails, the error is listed and the timer is
                    // re-armed with the full configured interval. The period of -1 means the timer
                    // fires once rather than repeatedly, so polling continues.
                    AddErrorToList(ex.ToString());
                    marketPricesTimer.Change(Properties.Settings.Default.PricesIntervalSetting,-1);
                }
            }
            else
            {
                CultureManager.SetCurrentThreadCulture();
                // Elapsed milliseconds since oddsPingDate, stored on the user before the result is
                // read. The same value is subtracted from the next timer delay at the end of this
                // branch.
                user.OddsPing = Convert.ToInt32(DateTime.Now.Subtract(oddsPingDate).TotalMilliseconds);

                // All result handling stays inside this try, so any failure is only listed. The
                // timer re-arm after the catch still runs, even when the request itself failed.
                try
                {

                    // Completes the asynchronous call. An exception from the request surfaces here
                    // and goes to the catch below.
                    IList<MarketBook> resultMarket = BetfairClient.EndListMarketBook(result);

                    Betfair.Market market = null;

                    /*
                    ** Get the state parameter from the asyncroonous process
                    */
                    if ((result.AsyncState != null) && (result.AsyncState is Betfair.Market))
                    {
                        // The market comes back as the async state of the request. The is-check
                        // already rejects null, so a missing or foreign state leaves market null
                        // and skips all processing below.
                        market = (Betfair.Market)result.AsyncState;                        
                    }


                    /*
                    ** Check the result of the asynchronous Market Prices
                    */
                    if ((resultMarket != null) && (resultMarket.Count > 0) && (market != null))
                    {
                        // Only the first book in the list is read; any others are ignored.
                        MarketBook marketBook = resultMarket.FirstOrDefault();
                        market.Status = marketBook.Status;
                        if (market.Status == MarketStatus.SUSPENDED)
                        {
                            // The flag makes the suspension sound play once per suspension rather
                            // than on every refresh while the market stays suspended.
                            if (!market.PlaySuspendedSound)
                            {
                                market.PlaySuspendedSound = true;
                                SoundPlayer soundPlayerMarketSuspended = null;
                                // The setting holds an integer that is cast to Sounds. A value
                                // matching no case leaves the player null, so nothing plays.
                                // SoundPlayer.Play plays on another thread, so the callback does
                                // not wait for the clip to finish.
                                switch ((Sounds)Properties.Settings.Default.MarketSuspendedSoundSetting)
                                {
                                    case Sounds.VOZ:
                                        soundPlayerMarketSuspended = new System.Media.SoundPlayer(Properties.Resources.voz);
                                        break;
                                    case Sounds.CAIXA:
                                        soundPlayerMarketSuspended = new System.Media.SoundPlayer(Properties.Resources.caixa);
                                        break;
                                    case Sounds.TOM:
                                        soundPlayerMarketSuspended = new System.Media.SoundPlayer(Properties.Resources.tom1);
                                        break;
                                    case Sounds.APITO:
                                        soundPlayerMarketSuspended = new System.Media.SoundPlayer(Properties.Resources.apito);
                                        break;
                                    case Sounds.MOEDA:
                                        soundPlayerMarketSuspended = new System.Media.SoundPlayer(Properties.Resources.moeda);
                                        break;
                                    case Sounds.CAIXA2:
                                        soundPlayerMarketSuspended = new System.Media.SoundPlayer(Properties.Resources.caixa2);
                                        break;
                                    case Sounds.SUSPENDED:
                                        soundPlayerMarketSuspended = new System.Media.SoundPlayer(Properties.Resources.mercado_suspenso);
                                        break;
                                    case Sounds.BET_PLACED:
                                        soundPlayerMarketSuspended = new System.Media.SoundPlayer(Properties.Resources.aposta_colocada);
                                        break;
                                    case Sounds.GOING_PLAY:
                                        soundPlayerMarketSuspended = new System.Media.SoundPlayer(Properties.Resources.vai_entrar_em_directo);
                                        break;
                                    case Sounds.INPLAY:
                                        soundPlayerMarketSuspended = new System.Media.SoundPlayer(Properties.Resources.em_directo);
                                        break;
                                    case Sounds.SUSPENDED_EN:
                                        soundPlayerMarketSuspended = new System.Media.SoundPlayer(Properties.Resources.market_suspended);
                                        break;
                                    case Sounds.BET_PLACED_EN:
                                        soundPlayerMarketSuspended = new System.Media.SoundPlayer(Properties.Resources.bet_placed);
                                        break;
                                    case Sounds.GOING_PLAY_EN:
                                        soundPlayerMarketSuspended = new System.Media.SoundPlayer(Properties.Resources.market_going_live);
                                        break;
                                    case Sounds.INPLAY_EN:
                                        soundPlayerMarketSuspended = new System.Media.SoundPlayer(Properties.Resources.market_live);
                                        break;
                                }
                                if (soundPlayerMarketSuspended != null)
                                {
                                    soundPlayerMarketSuspended.Play();
                                }
                            }
                        }
                        else
                        {
                            // Clearing the flag once the market is no longer suspended lets the
                            // sound play again on the next suspension.
                            market.PlaySuspendedSound = false;
                        }
                        if (!market.PlayPreLiveSound)
                        {
                            // Fires once the start time falls within the configured number of
                            // minutes. Example: start 20:00 with a setting of 5 triggers from
                            // 19:55, and also at any time after the start.
                            if (DateTime.Now.AddMinutes(Properties.Settings.Default.PreLiveMinutesSetting) >= market.Date)
                            {
                                market.PlayPreLiveSound = true;
                                SoundPlayer soundPlayerPreLive = null;
                                // Same sound mapping as for suspension, but chosen by
                                // PreLiveSoundSetting. This method never clears PlayPreLiveSound,
                                // so it plays at most once per market object here.
                                switch ((Sounds)Properties.Settings.Default.PreLiveSoundSetting)
                                {
                                    case Sounds.VOZ:
                                        soundPlayerPreLive = new System.Media.SoundPlayer(Properties.Resources.voz);
                                        break;
                                    case Sounds.CAIXA:
                                        soundPlayerPreLive = new System.Media.SoundPlayer(Properties.Resources.caixa);
                                        break;
                                    case Sounds.TOM:
                                        soundPlayerPreLive = new System.Media.SoundPlayer(Properties.Resources.tom1);
                                        break;
                                    case Sounds.APITO:
                                        soundPlayerPreLive = new System.Media.SoundPlayer(Properties.Resources.apito);
                                        break;
                                    case Sounds.MOEDA:
                                        soundPlayerPreLive = new System.Media.SoundPlayer(Properties.Resources.moeda);
                                        break;
                                    case Sounds.CAIXA2:
                                        soundPlayerPreLive = new System.Media.SoundPlayer(Properties.Resources.caixa2);
                                        break;
                                    case Sounds.SUSPENDED:
                                        soundPlayerPreLive = new System.Media.SoundPlayer(Properties.Resources.mercado_suspenso);
                                        break;
                                    case Sounds.BET_PLACED:
                                        soundPlayerPreLive = new System.Media.SoundPlayer(Properties.Resources.aposta_colocada);
                                        break;
                                    case Sounds.GOING_PLAY:
                                        soundPlayerPreLive = new System.Media.SoundPlayer(Properties.Resources.vai_entrar_em_directo);
                                        break;
                                    case Sounds.INPLAY:
                                        soundPlayerPreLive = new System.Media.SoundPlayer(Properties.Resources.em_directo);
                                        break;
                                    case Sounds.SUSPENDED_EN:
                                        soundPlayerPreLive = new System.Media.SoundPlayer(Properties.Resources.market_suspended);
                                        break;
                                    case Sounds.BET_PLACED_EN:
                                        soundPlayerPreLive = new System.Media.SoundPlayer(Properties.Resources.bet_placed);
                                        break;
                                    case Sounds.GOING_PLAY_EN:
                                        soundPlayerPreLive = new System.Media.SoundPlayer(Properties.Resources.market_going_live);
                                        break;
                                    case Sounds.INPLAY_EN:
                                        soundPlayerPreLive = new System.Media.SoundPlayer(Properties.Resources.market_live);
                                        break;
                                }
                                if (soundPlayerPreLive != null)
                                {
                                    soundPlayerPreLive.Play();
                                }
                            }
                        }
                        // Plays once when the book first reports in-play. As with the pre-live
                        // flag, this method never resets PlayInLiveSound.
                        if (!market.PlayInLiveSound && marketBook.IsInplay)
                        {
                            market.PlayInLiveSound = true;
                            SoundPlayer soundPlayerMarketStart = null;
                            switch ((Sounds)Properties.Settings.Default.MarketStartSoundSetting)
                            {
                                case Sounds.VOZ:
                                    soundPlayerMarketStart = new System.Media.SoundPlayer(Properties.Resources.voz);
                                    break;
                                case Sounds.CAIXA:
                                    soundPlayerMarketStart = new System.Media.SoundPlayer(Properties.Resources.caixa);
                                    break;
                                case Sounds.TOM:
                                    soundPlayerMarketStart = new System.Media.SoundPlayer(Properties.Resources.tom1);
                                    break;
                                case Sounds.APITO:
                                    soundPlayerMarketStart = new System.Media.SoundPlayer(Properties.Resources.apito);
                                    break;
                                case Sounds.MOEDA:
                                    soundPlayerMarketStart = new System.Media.SoundPlayer(Properties.Resources.moeda);
                                    break;
                                case Sounds.CAIXA2:
                                    soundPlayerMarketStart = new System.Media.SoundPlayer(Properties.Resources.caixa2);
                                    break;
                                case Sounds.SUSPENDED:
                                    soundPlayerMarketStart = new System.Media.SoundPlayer(Properties.Resources.mercado_suspenso);
                                    break;
                                case Sounds.BET_PLACED:
                                    soundPlayerMarketStart = new System.Media.SoundPlayer(Properties.Resources.aposta_colocada);
                                    break;
                                case Sounds.GOING_PLAY:
                                    soundPlayerMarketStart = new System.Media.SoundPlayer(Properties.Resources.vai_entrar_em_directo);
                                    break;
                                case Sounds.INPLAY:
                                    soundPlayerMarketStart = new System.Media.SoundPlayer(Properties.Resources.em_directo);
                                    break;
                                case Sounds.SUSPENDED_EN:
                                    soundPlayerMarketStart = new System.Media.SoundPlayer(Properties.Resources.market_suspended);
                                    break;
                                case Sounds.BET_PLACED_EN:
                                    soundPlayerMarketStart = new System.Media.SoundPlayer(Properties.Resources.bet_placed);
                                    break;
                                case Sounds.GOING_PLAY_EN:
                                    soundPlayerMarketStart = new System.Media.SoundPlayer(Properties.Resources.market_going_live);
                                    break;
                                case Sounds.INPLAY_EN:
                                    soundPlayerMarketStart = new System.Media.SoundPlayer(Properties.Resources.market_live);
                                    break;
                            }
                            if (soundPlayerMarketStart != null)
                            {
                                soundPlayerMarketStart.Play();
                            }
                        }
                        if (market.Status != MarketStatus.OPEN)
                        {
                            // Only in training mode: when the market is not OPEN, unmatched bets
                            // are cancelled unless the bet definition asks for persistence.
                            if (trainingMode && BetDefinition.BetPersistence != PersistenceType.PERSIST && market.UnmatchedBets.Count > 0)
                            {
                                CancelBet(market.UnmatchedBets.ToList());
                            }
                        }

                        // Market-level fields are copied straight from the book on every refresh.
                        // The overround sums below are rebuilt from zero each time.
                        market.InPlay = marketBook.IsInplay;
                        market.BetDelay = marketBook.BetDelay;
                        market.TotalMatched = marketBook.TotalMatched;
                        // Each sum adds 1/odds over the matched selections. Example: best back
                        // prices 2.0 and 4.0 give 0.5 + 0.25 = 0.75 for totalBackOverround.
                        double totalBackOverround = 0;
                        double totalLayOverround = 0;
                        foreach (Runner runner in marketBook.Runners)
                        {
                            // Runners are matched on both selection id and handicap, because the
                            // same id can appear once per handicap line. Runners with no matching
                            // selection are skipped entirely.
                            Betfair.Selection selection = market.Selections.FirstOrDefault(l => l.Id == runner.SelectionId && l.Handicap == runner.Handicap);
                            if (selection != null)
                            {
                                // A runner that has never traded reports no last price, which is
                                // stored as 0.
                                selection.LastPriceMatched = runner.LastPriceTraded.HasValue ? (double)runner.LastPriceTraded : 0;
                                // UpdateLadder receives the runner's exchange prices and
                                // BetDefinition.WOMMode, and refreshes the selection's ladder
                                // values. BackOdd and LayOdd are read on the following lines.
                                selection.UpdateLadder(runner.ExchangePrices, BetDefinition.WOMMode);
                                selection.TotalAmountMatched = runner.TotalMatched;
                                selection.Status = runner.Status;
                                // A missing back price counts as odds 1 (adds 1.0), and a missing
                                // lay price counts as odds 1000 (adds 0.001).
                                totalBackOverround += (1 / (selection.BackOdd.HasValue ? (double)selection.BackOdd : 1));
                                totalLayOverround += (1 / (selection.LayOdd.HasValue ? (double)selection.LayOdd : 1000));
                                if (selection.StopLossBets != null && selection.StopLossBets.Count > 0)
                                {
                                    // Triggered bets are collected here and removed only after the
                                    // loop, because removing from StopLossBets inside its own
                                    // foreach would break the enumeration.
                                    List<Betfair.Bet> deleteBets = new List<Betfair.Bet>();
                                    foreach (Betfair.Bet bet in selection.StopLossBets)
                                    {
                                        // A back stop-loss triggers when the best back price is at
                                        // or below the bet's odd. Example: with a stop at 3.0 and
                                        // best back 2.9, it triggers and the bet is placed at 2.9.
                                        if (bet.Side == Side.BACK)
                                        {
                                            /*
                                            ** PLAY.TL-1
                                            */
                                            if (selection.BackOdd.HasValue && selection.BackOdd <= bet.Odd)
                                            {
                                                /*
                                                ** bugfix OffsetOrder   2019-12-11
                                                */
                                                if ((!String.IsNullOrEmpty(bet.OriginalBet)) && (selection.OriginalBets.Exists(l => l.Contains(bet.OriginalBet))))
                                                {
                                                    // The entry in OriginalBets containing
                                                    // bet.OriginalBet is read, and the text before its
                                                    // first "|" is taken as the id of the linked order.
                                                    string orginalBet = selection.OriginalBets.Find(l => l.Contains(bet.OriginalBet));
                                                    string tickOffsetBet = selection.OriginalBets.Find(l => l.Contains(bet.OriginalBet));
                                                    string tickOffsetBetId = tickOffsetBet.Substring(0, tickOffsetBet.IndexOf("|"));
                                                    // The linked order is cancelled only if it is still
                                                    // open in UnmatchedBets, meaning not matched and not
                                                    // already cancelled. Ids are compared as strings.
                                                    Betfair.Bet betOpen = market.UnmatchedBets.FirstOrDefault(l => l.Id.ToString().Equals(tickOffsetBetId) && !l.IsMatched && !l.IsCancel);
                                                    if (betOpen != null)
                                                    {
                                                        // The OriginalBets entry is removed only together
                                                        // with the cancel request, so an entry whose order
                                                        // is no longer open stays in the list.
                                                        selection.OriginalBets.Remove(orginalBet);
                                                        CancelBetAsyncRequest(new List<Betfair.Bet>() { betOpen });
                                                    }
                                                }

                                                // The ladder row is looked up before bet.Odd is
                                                // overwritten below; after that change, the row
                                                // holding the stop-loss marker could no longer be
                                                // found.
                                                Betfair.LadderInfo ladderInfoBack = selection.LadderData.FirstOrDefault(l => l.Odd == bet.Odd);
                                                if (ladderInfoBack != null)
                                                {
                                                    ladderInfoBack.StopLoss = false;
                                                }
                                                // The stop-loss bet is resubmitted at the current
                                                // best price, not its trigger price. The market is
                                                // looked up in openMarkets by id, and PlaceBet
                                                // receives null if it isn't there.
                                                bet.Odd = (double)selection.BackOdd;
                                                PlaceBet(bet, openMarkets.FirstOrDefault(l => l.MarketId == bet.MarketId));
                                                deleteBets.Add(bet);
                                            }
                                        }
                                        else
                                        {
                                            // A lay stop-loss triggers when the best lay price is
                                            // at or above the bet's odd. Example: with a stop at
                                            // 3.0 and best lay 3.1, the bet is placed at 3.1. The
                                            // rest follows the back branch.
                                            if (bet.Side == Side.LAY)
                                            {
                                                /*
                                                ** PLAY.TL-1
                                                */
                                                if (selection.LayOdd.HasValue && selection.LayOdd >= bet.Odd)
                                                {
                                                    /*
                                                    ** bugfix OffsetOrder   2019-12-11
                                                    */
                                                    if ((!String.IsNullOrEmpty(bet.OriginalBet)) && (selection.OriginalBets.Exists(l => l.Contains(bet.OriginalBet))))
                                                    {
                                                        string orginalBet = selection.OriginalBets.Find(l => l.Contains(bet.OriginalBet));
                                                        string tickOffsetBet = selection.OriginalBets.Find(l => l.Contains(bet.OriginalBet));
                                                        string tickOffsetBetId = tickOffsetBet.Substring(0, tickOffsetBet.IndexOf("|"));
                                                        Betfair.Bet betOpen = market.UnmatchedBets.FirstOrDefault(l => l.Id.ToString().Equals(tickOffsetBetId) && !l.IsMatched && !l.IsCancel);
                                                        if (betOpen != null)
                                                        {
                                                            selection.OriginalBets.Remove(orginalBet);
                                                            CancelBetAsyncRequest(new List<Betfair.Bet>() { betOpen });
                                                        }
                                                    }

                                                    Betfair.LadderInfo ladderInfoLay = selection.LadderData.FirstOrDefault(l => l.Odd == bet.Odd);
                                                    if (ladderInfoLay != null)
                                                    {
                                                        ladderInfoLay.StopLoss = false;
                                                    }
                                                    bet.Odd = (double)selection.LayOdd;
                                                    PlaceBet(bet, openMarkets.FirstOrDefault(l => l.MarketId == bet.MarketId));
                                                    deleteBets.Add(bet);
                                                }
                                            }
                                        }
                                    }
                                    // Only bets that were placed on this refresh leave
                                    // StopLossBets; the others wait for a later price update.
                                    foreach (Betfair.Bet bet in deleteBets)
                                    {
                                        selection.StopLossBets.Remove(bet);
                                    }
                                }
                                // Real bets are checked per runner on the UI thread, while
                                // practice bets are checked once per market after the loop.
                                if (!trainingMode)
                                {
                                    CheckRealBets(market, selection, runner);
                                }
                            }
                        }
                        // The totals are stored only after every runner has been processed, so the
                        // market never holds a partial sum.
                        market.BackOverround = totalBackOverround;
                        market.LayOverround = totalLayOverround;
                        if (trainingMode)
                        {
                            // Practice-bet checking starts on a background delegate. The returned
                            // IAsyncResult is not kept, so this callback does not wait for it.
                            CheckPracticeBets(market);
                        }
                        // The hedge check runs in both modes, after all selection prices have been
                        // updated.
                        CheckHedge(market);
                    }

                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                }

                // The next delay is the configured interval minus the last ping, floored at zero.
                // Example: an interval of 1000 with a ping of 300 gives 700; a ping of 1200 gives
                // -200, which becomes 0.
                int msec = Properties.Settings.Default.PricesIntervalSetting - user.OddsPing;
                marketPricesTimer.Change(msec < 0 ? 0 : msec, -1);

            }
        }

        /// <summary>
        /// Starts checkPracticeBetsDelegate asynchronously with no callback and no state. It
        /// returns the IAsyncResult, or null if the call could not be started. The check then runs
        /// off the UI thread on the same market object that later refreshes keep updating.
        /// </summary>
        private IAsyncResult CheckPracticeBets(Betfair.Market market)
        {
            try
            {
                IAsyncResult delegateResult = checkPracticeBetsDelegate.BeginInvoke(market, null, null);
                return delegateResult;

            }catch(Exception ex)
            {
                // A failure to start the delegate is only listed. Callers get null and the refresh
                // carries on.
                AddErrorToList(ex.ToString());
                return null;
            }
        }
    }
}
