/*
 * Polls one Betfair market's prices and turns each response into updated market state, sound
 * alerts and triggered orders. RefreshLadderAsyncRequest halts marketPricesTimer, stamps
 * oddsPingDate and starts an asynchronous ListMarketBook call, passing the Market as async state.
 * RefreshGridAsyncCallback reads that state back and finishes a ListMarketBook call. It measures
 * the round trip against oddsPingDate, copies status, prices and volumes onto the Market and its
 * Selections, and fires stop-loss bets whose price has been reached. It then reschedules
 * marketPricesTimer as a one-shot, so polling stays sequential. The three fields are shared by
 * both methods, and oddsPingDate must be set before each request for the ping to mean anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Util;
using System.IO.Compression;
using System.Collections;

namespace CALTADEX.WindowsApp
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Time the latest price request was sent; the callback subtracts it from the current time
        /// to get the round-trip ping.
        /// </summary>
        private DateTime oddsPingDate;
        
        /// <summary>
        /// One-shot price poll timer: it is stopped while a request is in flight and re-armed with
        /// a single due time once the response is handled or the request fails.
        /// </summary>
        private System.Threading.Timer marketPricesTimer;

        /// <summary>
        /// Completes a market book request and applies it to the Market carried in AsyncState;
        /// exceptions are logged, and the timer is re-armed afterwards in every case.
        /// </summary>
        private void RefreshGridAsyncCallback(IAsyncResult result)
        {
            // Applies the app's culture to the thread running this callback before any work is
            // done on it.
            CultureManager.SetCurrentThreadCulture();
            // The ping is taken before the response is parsed, so it counts only network and
            // server time; e.g. a request sent 250 ms ago gives OddsPing 250.
            user.OddsPing = Convert.ToInt32(DateTime.Now.Subtract(oddsPingDate).TotalMilliseconds);

            try
            {
                // request processing of the incomplete call.
                IList<MarketBook> marketBooks = BetfairClient.EndListMarketBook(result);

                // Stays null unless the async state is a Market, which makes the whole update
                // below a no-op.
                Market market = null;

                if (result.AsyncState != null && result.AsyncState is Market)
                {
                    market = (Market)result.AsyncState;
                }

                // Skips all processing when the response is empty or there is no market or
                // selection list to update.
                if (marketBooks != null && marketBooks.Count > 0 && market != null &&
                    market.Selections != null)
                {
                    // Only one market id is requested, so the first book is the book for this
                    // market.
                    MarketBook currentMarket = marketBooks.FirstOrDefault();

                    // atualizar o estado do mercado
                    market.Status = currentMarket.Status;

                    // caso o estado do mercado passe a SUSPENDED
                    if (market.Status == MarketStatus.SUSPENDED)
                    {
                        // executar o alerta (SOM) de SUSPENDED caso o alerta nao tenha sido executado
                        if (!market.PlaySuspendedSound)
                        {
                            // The flag is set before playing so the alert sounds once per
                            // suspension; it is cleared in the else branch, so a later suspension
                            // alerts again.
                            market.PlaySuspendedSound = true;

                            SoundPlayer sound = null;

                            // Maps the user's chosen sound setting to an embedded resource; a
                            // setting value matching no case leaves sound null and plays nothing.
                            switch ((Sounds)Properties.Settings.Default.MarketSuspendedSoundSetting)
                            {
                                case Sounds.VOZ:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.voz);
                                    break;

                                case Sounds.CAIXA:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.caixa);
                                    break;

                                case Sounds.TOM:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.tom1);
                                    break;

                                case Sounds.APITO:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.apito);
                                    break;

                                case Sounds.MOEDA:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.moeda);
                                    break;

                                case Sounds.CAIXA2:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.caixa2);
                                    break;

                                case Sounds.SUSPENDED:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.mercado_suspenso);
                                    break;

                                case Sounds.BET_PLACED:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.aposta_colocada);
                                    break;

                                case Sounds.GOING_PLAY:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.vai_entrar_em_directo);
                                    break;

                                case Sounds.INPLAY:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.em_directo);
                                    break;

                                case Sounds.SUSPENDED_EN:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.market_suspended);
                                    break;

                                case Sounds.BET_PLACED_EN:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.bet_placed);
                                    break;

                                case Sounds.GOING_PLAY_EN:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.market_going_live);
                                    break;

                                case Sounds.INPLAY_EN:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.market_live);
                                    break;
                            }

                            if (sound != null)
                            {
                                // SoundPlayer.Play plays asynchronously, so the callback does not
                                // wait for the sound to finish.
                                sound.Play();
                            }
                        }
                    }
                    else
                    {
                        // Re-arms the suspended alert once the market leaves SUSPENDED.
                        market.PlaySuspendedSound = false;
                    }

                    // executar o alerta (SOM) de PRE LIVE caso o alerta nao tenha sido executado e o tempo seja superior ou igual 
                    if (!market.PlayPreLiveSound)
                    {
                        // Fires once the market start is within the configured lead time; e.g.
                        // with a setting of 5, a market starting in 4 minutes triggers it. Nothing
                        // shown here resets this flag, so it sounds at most once per Market
                        // object.
                        if ((DateTime.Now.AddMinutes(Properties.Settings.Default.PreLiveMinutesSetting) >= market.Date))
                        {
                            market.PlayPreLiveSound = true;

                            SoundPlayer sound = null;

                            // Same sound mapping as the suspended alert, driven by the pre-live
                            // sound setting.
                            switch ((Sounds)Properties.Settings.Default.PreLiveSoundSetting)
                            {
                                case Sounds.VOZ:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.voz);
                                    break;

                                case Sounds.CAIXA:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.caixa);
                                    break;

                                case Sounds.TOM:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.tom1);
                                    break;

                                case Sounds.APITO:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.apito);
                                    break;

                                case Sounds.MOEDA:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.moeda);
                                    break;

                                case Sounds.CAIXA2:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.caixa2);
                                    break;

                                case Sounds.SUSPENDED:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.mercado_suspenso);
                                    break;

                                case Sounds.BET_PLACED:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.aposta_colocada);
                                    break;

                                case Sounds.GOING_PLAY:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.vai_entrar_em_directo);
                                    break;

                                case Sounds.INPLAY:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.em_directo);
                                    break;

                                case Sounds.SUSPENDED_EN:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.market_suspended);
                                    break;

                                case Sounds.BET_PLACED_EN:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.bet_placed);
                                    break;

                                case Sounds.GOING_PLAY_EN:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.market_going_live);
                                    break;

                                case Sounds.INPLAY_EN:
                                    sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.market_live);
                                    break;
                            }

                            if (sound != null)
                            {
                                sound.Play();
                            }
                        }
                    }

                    // executar o alerta (SOM) de INPLAY caso o alerta nao tenha sido executado
                    if (!market.PlayInLiveSound && currentMarket.IsInplay)
                    {
                        // Set before playing so the in-play alert sounds only on the first
                        // response that reports the market in play.
                        market.PlayInLiveSound = true;

                        SoundPlayer sound = null;

                        // Same sound mapping again, driven by the market start sound setting.
                        switch ((Sounds)Properties.Settings.Default.MarketStartSoundSetting)
                        {
                            case Sounds.VOZ:
                                sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.voz);
                                break;

                            case Sounds.CAIXA:
                                sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.caixa);
                                break;

                            case Sounds.TOM:
                                sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.tom1);
                                break;

                            case Sounds.APITO:
                                sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.apito);
                                break;

                            case Sounds.MOEDA:
                                sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.moeda);
                                break;

                            case Sounds.CAIXA2:
                                sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.caixa2);
                                break;

                            case Sounds.SUSPENDED:
                                sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.mercado_suspenso);
                                break;

                            case Sounds.BET_PLACED:
                                sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.aposta_colocada);
                                break;

                            case Sounds.GOING_PLAY:
                                sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.vai_entrar_em_directo);
                                break;

                            case Sounds.INPLAY:
                                sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.em_directo);
                                break;

                            case Sounds.SUSPENDED_EN:
                                sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.market_suspended);
                                break;

                            case Sounds.BET_PLACED_EN:
                                sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.bet_placed);
                                break;

                            case Sounds.GOING_PLAY_EN:
                                sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.market_going_live);
                                break;

                            case Sounds.INPLAY_EN:
                                sound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.market_live);
                                break;
                        }

                        if (sound != null)
                        {
                            sound.Play();
                        }
                    }

                    // In training mode, unmatched bets are cancelled as soon as the market is no
                    // longer OPEN, unless the bet definition asks for persistence.
                    if (market.Status != MarketStatus.OPEN && trainingMode &&
                        BetDefinition.BetPersistence != PersistenceType.PERSIST && market.UnmatchedBets.Count > 0)
                    {
                        // ToList passes a snapshot, so cancelling can change market.UnmatchedBets
                        // without affecting the list being cancelled.
                        CancelBet(market.UnmatchedBets.ToList());
                    }

                    // atualizar o estado do InPlay
                    market.InPlay = currentMarket.IsInplay;

                    // atualizar o estado do BetDelay
                    market.BetDelay = currentMarket.BetDelay;

                    // atualizar a massa total
                    market.TotalMatched = currentMarket.TotalMatched;

                    // Overrounds are sums of implied probabilities (1/odds) over runners matched
                    // to a selection; e.g. two runners both backed at 2.0 give a back overround of
                    // 1.0.
                    double backOverround = 0;
                    double layOverround = 0;

                    foreach (Runner runner in currentMarket.Runners)
                    {
                        // A runner is matched to a selection by both id and handicap; runners with
                        // no matching selection only reach the check further down.
                        Selection selection = market.Selections.FirstOrDefault(l => l.Id == runner.SelectionId && l.Handicap == runner.Handicap);

                        if (selection != null)
                        {
                            // A runner that has never traded gets 0, which also puts it first when
                            // stars are ranked by LastPriceMatched.
                            selection.LastPriceMatched = runner.LastPriceTraded.HasValue ? (double)runner.LastPriceTraded.Value : 0;

                            // Refreshes the selection's ladder from the exchange prices using the
                            // bet definition's WOMMode.
                            selection.UpdateGrid(runner.ExchangePrices, BetDefinition.WOMMode);

                            selection.TotalAmountMatched = runner.TotalMatched;

                            selection.Status = runner.Status;

                            // A missing best back price counts as odds 1, adding a full 1.0 to the
                            // back overround.
                            backOverround += 1 / (selection.BackOdd.HasValue ? (double)selection.BackOdd.Value : 1);

                            // A missing best lay price counts as odds 1000, adding only 0.001 to
                            // the lay overround.
                            layOverround += 1 / (selection.LayOdd.HasValue ? (double)selection.LayOdd.Value : 1000);

                            if (selection.StopLossBets != null && selection.StopLossBets.Count > 0)
                            {
                                // Triggered bets are collected here and removed after the loop,
                                // because removing them inside the foreach would alter the
                                // collection being enumerated.
                                List<Bet> removeBets = new List<Bet>();

                                foreach (Bet bet in selection.StopLossBets)
                                {
                                    /* bet de BACK */
                                    if (bet.Side == Side.BACK)
                                    {
                                        // A BACK stop-loss triggers when the best back price has
                                        // fallen to or below the bet's odds; e.g. a stop at 3.0
                                        // fires once the back price is 2.9.
                                        if (selection.BackOdd.HasValue && selection.BackOdd <= bet.Odd)
                                        {
                                            // Caso exista tick ou offSet, obter os ID da parente e cancelar a mesma

                                            if (!string.IsNullOrEmpty(bet.OriginalBet))
                                            {
                                                // OriginalBets entries are expected to hold the
                                                // parent bet id before their first '|'; an entry
                                                // containing this bet's OriginalBet identifies the
                                                // parent order.
                                                if (selection.OriginalBets.Exists(l => l.Contains(bet.OriginalBet)))
                                                {
                                                    string selectionOriginalBet = selection.OriginalBets.Find(l => l.Contains(bet.OriginalBet));

                                                    // Returns the same entry as selectionOriginalBet,
                                                    // since both use the same predicate on the same
                                                    // list.
                                                    string originalBet = selection.OriginalBets.Find(l => l.Contains(bet.OriginalBet));

                                                    string tickOffsetBetId = originalBet.Substring(0, originalBet.IndexOf("|"));

                                                    // The parent is cancelled only while it is still
                                                    // unmatched and not already cancelled; otherwise its
                                                    // OriginalBets entry is left in place.
                                                    Bet unmatchedBet = market.UnmatchedBets.FirstOrDefault(l => l.Id.ToString().Equals(tickOffsetBetId) && !l.IsMatched && !l.IsCancel);

                                                    if (unmatchedBet != null)
                                                    {
                                                        // remover a ordem original da lista
                                                        selection.OriginalBets.Remove(selectionOriginalBet);

                                                        // cancelar a parente
                                                        CancelBetAsyncRequest(new List<Bet> { unmatchedBet });
                                                    }
                                                }
                                            }

                                            // The ladder row is looked up with the bet's old odds,
                                            // so this must happen before bet.Odd is overwritten
                                            // below.
                                            LadderInfo ladder = selection.LadderData.FirstOrDefault(l => l.Odd == bet.Odd);

                                            if (ladder != null)
                                            {
                                                ladder.StopLoss = false;
                                            }

                                            // The stop bet is re-priced at the current best back
                                            // price so it is placed at a price available now
                                            // rather than at the stop level.
                                            bet.Odd = (double)selection.BackOdd.Value;

                                            // Placed on the open market whose id matches the bet's
                                            // MarketId.
                                            PlaceBet(bet, openMarkets.FirstOrDefault(l => l.MarketId == bet.MarketId));

                                            removeBets.Add(bet);
                                        }
                                    }

                                    /* bet de LAY */
                                    else if (bet.Side == Side.LAY)
                                    {
                                        // A LAY stop-loss mirrors the BACK case, triggering when
                                        // the best lay price has risen to or above the bet's odds;
                                        // e.g. a stop at 3.0 fires at a lay price of 3.1.
                                        if (selection.LayOdd.HasValue && selection.LayOdd >= bet.Odd)
                                        {
                                            // Caso exista tick ou offSet, obter os ID da parente parente e cancelar a mesma

                                            if (!string.IsNullOrEmpty(bet.OriginalBet))
                                            {
                                                if (selection.OriginalBets.Exists(l => l.Contains(bet.OriginalBet)))
                                                {
                                                    string selectionOriginalBet = selection.OriginalBets.Find(l => l.Contains(bet.OriginalBet));

                                                    string originalBet = selection.OriginalBets.Find(l => l.Contains(bet.OriginalBet));

                                                    string tickOffsetBetId = originalBet.Substring(0, originalBet.IndexOf("|"));

                                                    Bet unmatchedBet = market.UnmatchedBets.FirstOrDefault(l => l.Id.ToString().Equals(tickOffsetBetId) && !l.IsMatched && !l.IsCancel);

                                                    if (unmatchedBet != null)
                                                    {
                                                        // remover a ordem original da lista
                                                        selection.OriginalBets.Remove(selectionOriginalBet);

                                                        // cancelar a parente
                                                        CancelBetAsyncRequest(new List<Bet> { unmatchedBet });
                                                    }
                                                }
                                            }

                                            // Looked up with the old odds before the bet is
                                            // re-priced, as in the BACK branch.
                                            LadderInfo ladder = selection.LadderData.FirstOrDefault(l => l.Odd == bet.Odd);

                                            if (ladder != null)
                                            {
                                                ladder.StopLoss = false;
                                            }

                                            // Re-priced at the current best lay price before
                                            // placing.
                                            bet.Odd = (double)selection.LayOdd.Value;

                                            PlaceBet(bet, openMarkets.FirstOrDefault(l => l.MarketId == bet.MarketId));

                                            removeBets.Add(bet);
                                        }
                                    }
                                }

                                // Deletes the triggered bets so they are not placed again on the
                                // next poll.
                                foreach (Bet bet in removeBets)
                                {
                                    selection.StopLossBets.Remove(bet);
                                }
                            }
                        }

                        if (selection != null || runner.ExchangePrices != null)
                        {
                            // In training mode the continue skips real-bet checking for this
                            // runner; practice bets are checked once per market after the loop.
                            if (trainingMode)
                            {
                                continue;
                            }

                            if (selection != null)
                            {
                                // Real bets are checked only for runners that matched a selection.
                                CheckRealBets(market, selection, runner);
                            }
                        }
                    }

                    // atualizar o BackOverround
                    market.BackOverround = backOverround;

                    // atualizar o LayOverround
                    market.LayOverround = layOverround;

                    // atualizar o Star
                    List<Selection> lastOdds = market.Selections.Where(l => l.Status == RunnerStatus.ACTIVE).ToList();

                    // ToList never returns null, so only the count matters here; with no active
                    // selections no stars are changed.
                    if (lastOdds != null && lastOdds.Count > 0)
                    {
                        // Active selections are ranked by ascending last traded price, so the
                        // lowest price gets gold, then silver, then bronze, and the rest get an
                        // empty star.
                        lastOdds = lastOdds.OrderBy(l => l.LastPriceMatched).ToList();
                        for (int i = 0; i < lastOdds.Count; i++)
                        {
                            Selection selection = lastOdds[i];

                            switch (i)
                            {
                                case 0:
                                    selection.Star = CALTADEX.WindowsApp.Properties.Resources.star_gold;
                                    // Inside the for loop, continue just moves on to the next
                                    // selection, as break would.
                                    continue;
                                case 1:
                                    selection.Star = CALTADEX.WindowsApp.Properties.Resources.star_silver;
                                    continue;
                                case 2:
                                    selection.Star = CALTADEX.WindowsApp.Properties.Resources.star_bronze;
                                    continue;

                                default:
                                    selection.Star = CALTADEX.WindowsApp.Properties.Resources.star_empty;
                                    break;
                            }
                        }
                    }

                    // Practice bets are settled only in training mode, after prices and stop
                    // losses have been updated.
                    if (trainingMode)
                    {
                        CheckPracticeBets(market);
                    }

                    // Runs for every market that passed the data checks above, in either mode.
                    CheckHedge(market);
                }
            }
            catch (Exception e)
            {
                // Any failure while applying the response is logged; execution carries on to
                // re-arm the timer, so polling continues.
                AddErrorToList(e.ToString());
            }

            // The next poll is due one interval after the request was sent; e.g. an interval of
            // 1000 ms and a ping of 300 ms waits 700 ms more.
            int tick = Properties.Settings.Default.PricesIntervalSetting - user.OddsPing;

            // A negative wait, where the ping exceeded the interval, becomes 0 for an immediate
            // poll; a period of -1 keeps the timer one-shot.
            marketPricesTimer.Change(tick < 0 ? 0 : tick, -1);
        }

        /// <summary>
        /// Starts the asynchronous price request for one market and returns its IAsyncResult, or
        /// null if starting the request failed.
        /// </summary>
        private IAsyncResult RefreshLadderAsyncRequest(Market market)
        {
            try
            {
                // Stops the timer so no further tick starts a request while this one is in flight;
                // the response handler re-arms it.
                marketPricesTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);

                // Stamped just before the request so the measured ping covers only the call
                // itself.
                oddsPingDate = DateTime.Now;

                // Counts every API request made for the user.
                user.APIs += 1;

                HashSet<string> markets = new HashSet<string>();

                PriceProjection priceProjection = new PriceProjection();

                markets.Add(market.Id);

                // Requests all offered prices and the traded volumes for the market.
                priceProjection.PriceData = new HashSet<PriceData>
                {
                    PriceData.EX_ALL_OFFERS, PriceData.EX_TRADED,
                };

                priceProjection.Virtualise = true;

                // The market is passed as async state so the completion callback knows which
                // Market to update; the wallet flag is true only when the market's Wallet is
                // "AUS".
                return BetfairClient.BeginListMarketBook(markets, priceProjection, OrderProjection.ALL, MatchProjection.NO_ROLLUP,
                    user.Currency, market.Wallet.Equals("AUS"), RefreshLadderAsyncCallback, market);
            }
            catch (Exception e) { 
                // Failure to start the request is logged rather than thrown.
                AddErrorToList(e.ToString());

                // exception happened, so retry after a short delay.
                marketPricesTimer.Change(Properties.Settings.Default.PricesIntervalSetting, Timeout.Infinite);
            }

            // Reached only after an exception; the timer has already been re-armed for a retry.
            return null;
        }

    }
}
