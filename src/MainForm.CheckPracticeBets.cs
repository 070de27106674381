/*
 * Runs one pass of matching and bookkeeping for a market's bets on the UI thread, under
 * market.LockCheckBets. Unmatched bets are filled wholly or partly into the back or lay lists when
 * the selection's current price reaches them or their ladder row's TrainingQueue turns negative;
 * cancelled and fully filled ones are then removed. Each newly filled bet then updates ladder and
 * hedge rows, selection profits and a sound, and is flagged IsProcessed so it is booked once.
 * Finally each filled bet consumes its tick-offset entry, placing an opposite bet, and its
 * stop-loss entry, queuing one, and linked pending stop losses are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Media;
using System.Data;
using System.Security.Cryptography;

using CALTADEX.WindowsApp.Util;
using TL.BetfairAPI;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Properties;
using System.Net.Mail;
using log4net;

namespace CALTADEX.WindowsApp
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-enters itself through
        /// Control.Invoke, which blocks until the UI-thread run ends, so every list and ladder
        /// change below happens on the UI thread. Errors are passed to AddErrorToList rather than
        /// thrown. A failure ends the rest of the pass but does not reach the caller.
        /// </summary>
        private void InvokeCheckPracticeBets(Market market)
        {
            if (InvokeRequired)
            {
                try
                {
                    InvokeCheckPracticeBetsDelegate d = new InvokeCheckPracticeBetsDelegate(InvokeCheckPracticeBets);
                    // Invoke passes market as the only argument. Exceptions inside the UI-thread
                    // run are caught there, so this catch sees failures of the marshalling itself,
                    // such as calling Invoke on a form that is already disposed.
                    this.Invoke(d, new object[] { market });
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                }
            }
            else
            {
                try
                {
                    // LockCheckBets makes whole passes for one market run one at a time. The finer
                    // locks taken below are held while the individual lists and ladder rows are
                    // read and changed.
                    lock (market.LockCheckBets)
                    {
                        #region Practice Bets

                        if (market.UnmatchedBets != null)
                        {
                            // Bets to drop from UnmatchedBets are gathered here and removed only
                            // after the enumeration ends, because removing them inside the foreach
                            // would change the collection being iterated. Both cancelled bets and
                            // bets filled in full end up in this list.
                            List<Bet> processedUnmatchedBets = new List<Bet>();

                            lock (market.LockUnmatchedBets)
                            {
                                foreach (var bet in market.UnmatchedBets)
                                {
                                    // Cancelled bets skip matching. They still go through the
                                    // removal pass below, which also releases their share of the
                                    // ladder row's OpenStakes.
                                    if (bet.IsCancel) { processedUnmatchedBets.Add(bet); continue; }
                                    // A selection is identified by both Id and Handicap. A bet
                                    // with no matching selection is left untouched and stays
                                    // unmatched.
                                    var selection = market.Selections.FirstOrDefault(l => l.Id == bet.SelectionId && l.Handicap == bet.Handicap);
                                    if (selection != null)
                                    {
                                        var ladderData = selection.LadderData;

                                        // The ladder row is the one whose BetIds list holds this
                                        // bet. It may be null, and then only a price cross can
                                        // fill the bet, always for the full stake.
                                        var ladderInfo = ladderData.FirstOrDefault(l => l.BetIds.Contains(bet.Id));

                                        // A back bet fills when the current BackOdd is at or above
                                        // its requested odd, or when its ladder row's
                                        // TrainingQueue has gone negative. For example, a back at
                                        // 2.50 fills once BackOdd is 2.52. A null BackOdd blocks
                                        // both routes.
                                        if (bet.Side == TL.BetfairAPI.TO.Side.BACK && selection.BackOdd != null && 
                                            (bet.Odd <= (double)selection.BackOdd ||
                                            (ladderInfo != null && ladderInfo.TrainingQueue < 0)))
                                        {
                                            // Fill size: a price cross, a missing ladder row, or a
                                            // negative TrainingQueue at least as large as the
                                            // stake fills everything. Otherwise the fill is the
                                            // queue's magnitude. Example with stake 10 and no
                                            // cross: TrainingQueue -4 gives a fill of 4, and
                                            // TrainingQueue -12 gives 10.
                                            var stake = bet.Odd <= (double)selection.BackOdd || ladderInfo == null || Math.Abs(ladderInfo.TrainingQueue) >= bet.Stake ? bet.Stake : Math.Abs(ladderInfo.TrainingQueue);
                                            // On a cross the bet takes the current BackOdd, which
                                            // is at or above the requested odd, so the filled bet
                                            // records the better price. A fill driven only by the
                                            // queue keeps the bet's own odd.
                                            if (bet.Odd <= (double)selection.BackOdd && selection.BackOdd != null)
                                            {
                                                bet.Odd = (double)selection.BackOdd;
                                            }

                                            // A full fill moves the bet object itself into
                                            // BetsBack and marks it for removal from the unmatched
                                            // list.
                                            if (stake == bet.Stake)
                                            {
                                                processedUnmatchedBets.Add(bet);

                                                market.BetsBackInsert(bet);

                                            }
                                            else if (ladderInfo != null)
                                            {
                                                // TrainingQueue is negative here, so adding it
                                                // shrinks the remaining stake. With stake 10 and
                                                // queue -4, 6 stays unmatched on the original bet,
                                                // which remains in UnmatchedBets for later passes,
                                                // and a new Bet for 4 goes to BetsBack.
                                                bet.Stake = bet.Stake + ladderInfo.TrainingQueue;

                                                // The partial bet copies the parent's identity and
                                                // price, carrying only the filled stake. Because it
                                                // shares the parent's Id, tick-offset and stop-loss
                                                // entries keyed by that Id are found for it as well.
                                                Bet partialBet = new Bet(bet.Id, bet.TransactionId, bet.MarketId, bet.SelectionId, bet.Side, bet.Odd, stake, true, bet.PlacedDate, bet.PersistenceType, bet.Handicap, BetDefinition.FractionalOdds, bet.Wallet);
                                                partialBet.SelectionName = selection.Name;
                                                market.BetsBackInsert(partialBet);

                                                // The filled amount leaves the row's OpenStakes, for
                                                // example 10 minus a fill of 4 leaves 6.
                                                // TrainingQueue is zeroed so the same negative queue
                                                // is not used again on the next pass. Once nothing
                                                // is left open, Queue is reset too.
                                                ladderInfo.OpenStakes -= stake;
                                                ladderInfo.TrainingQueue = 0;
                                                if (ladderInfo.OpenStakes <= 0)
                                                {
                                                    ladderInfo.OpenStakes = 0;
                                                    ladderInfo.Queue = 0;
                                                }
                                            }
                                            // OpenBetsWidget receives 1 after a back fill, 2 after
                                            // a lay fill, and 0 for a bet seen unfilled for the
                                            // first time.
                                            ucSidebar.ucMarketInfo.OpenBetsWidget(1);

                                            // Setting IsAlert here means a bet that was partly
                                            // filled now will not trigger the code-0 widget call
                                            // on later passes.
                                            bet.IsAlert = true;

                                            // continue skips the lay test and the unfilled branch,
                                            // so each bet is judged by one side only.
                                            continue;
                                        }

                                        // Mirror of the back test. A lay fills when the current
                                        // LayOdd is at or below its requested odd, or on a
                                        // negative TrainingQueue; for example, a lay at 3.00 fills
                                        // once LayOdd is 2.98. A null LayOdd blocks both routes.
                                        if (bet.Side == TL.BetfairAPI.TO.Side.LAY && selection.LayOdd != null && 
                                            (bet.Odd >= (double)selection.LayOdd ||
                                            (ladderInfo != null && ladderInfo.TrainingQueue < 0)))
                                        {
                                            // Same fill-size rule as on the back side, with the
                                            // cross tested as bet.Odd >= LayOdd.
                                            var stake = bet.Odd >= (double)selection.LayOdd || ladderInfo == null || Math.Abs(ladderInfo.TrainingQueue) >= bet.Stake ? bet.Stake : Math.Abs(ladderInfo.TrainingQueue);
                                            if (bet.Odd >= (double)selection.LayOdd && selection.LayOdd != null)
                                            {
                                                // A crossed lay takes the current LayOdd, which is
                                                // at or below the requested odd, so the filled lay
                                                // records the lower price.
                                                bet.Odd = (double)selection.LayOdd;
                                            }

                                            if (stake == bet.Stake)
                                            {
                                                processedUnmatchedBets.Add(bet);
                                                
                                                market.BetsLayInsert(bet);

                                            }
                                            else if (ladderInfo != null)
                                            {
                                                // As on the back side, the remaining stake shrinks
                                                // by the queue's magnitude. A partial bet for the
                                                // filled amount, sharing the parent's Id, is
                                                // inserted into BetsLay, and the row's OpenStakes
                                                // and queues are adjusted the same way.
                                                bet.Stake = bet.Stake + ladderInfo.TrainingQueue;

                                                Bet partialBet = new Bet(bet.Id, bet.TransactionId, bet.MarketId, bet.SelectionId, bet.Side, bet.Odd, stake, true, bet.PlacedDate, bet.PersistenceType, bet.Handicap, BetDefinition.FractionalOdds, bet.Wallet);
                                                partialBet.SelectionName = selection.Name;
                                                market.BetsLayInsert(partialBet);
                                                
                                                ladderInfo.OpenStakes -= stake;
                                                ladderInfo.TrainingQueue = 0;
                                                if (ladderInfo.OpenStakes <= 0)
                                                {
                                                    ladderInfo.OpenStakes = 0;
                                                    ladderInfo.Queue = 0;
                                                }

                                            }
                                            ucSidebar.ucMarketInfo.OpenBetsWidget(2);

                                            bet.IsAlert = true;

                                            continue;
                                        }

                                        // A bet that neither fills nor was alerted before notifies
                                        // the widget once with 0. IsAlert keeps later passes quiet
                                        // for that bet.
                                        if (!bet.IsAlert)
                                        {
                                            ucSidebar.ucMarketInfo.OpenBetsWidget(0);
                                            bet.IsAlert = true;
                                        }
                                    }
                                }
                            }

                            // Removal pass. Each removed bet's stake comes off its ladder row's
                            // OpenStakes, but only while OpenStakes is positive. When OpenStakes
                            // reaches zero or below, the row is cleared: OpenStakes, Queue and
                            // TrainingQueue all set to 0. Example: OpenStakes 10 and a filled
                            // stake of 10 leave 0 and reset the row.
                            foreach (var bet in processedUnmatchedBets)
                            {
                                // The selection and ladder row are looked up again by the same
                                // keys used in the matching loop.
                                var selection = market.Selections.FirstOrDefault(l => l.Id == bet.SelectionId && l.Handicap == bet.Handicap);
                                var ladderInfo = selection.LadderData.FirstOrDefault(l => l.BetIds.Contains(bet.Id));
                                if (ladderInfo != null)
                                {
                                    ladderInfo.OpenStakes -= ladderInfo.OpenStakes > 0 ? bet.Stake : 0;
                                    if (ladderInfo.OpenStakes <= 0)
                                    {
                                        ladderInfo.OpenStakes = 0;
                                        ladderInfo.Queue = 0;
                                        ladderInfo.TrainingQueue = 0;
                                    }
                                }

                                // UnmatchedBetsRemove is given the same bet object that was
                                // enumerated. A partly filled parent is never added to the list,
                                // so it stays unmatched with its reduced stake.
                                market.UnmatchedBetsRemove(bet);
                            }
                        }

                        // Matched back bets: each one not yet IsProcessed is booked once into the
                        // ladder, hedge and profit figures. The IsProcessed flag is what stops a
                        // second booking on the next pass.
                        if (market.BetsBack != null)
                        {
                            lock (market.LockBackBets)
                            {
                                foreach (var bet in market.BetsBack.Where(l => !l.IsProcessed))
                                {
                                    var selection = market.Selections.FirstOrDefault(l => l.Id == bet.SelectionId && l.Handicap == bet.Handicap);
                                    if (selection != null)
                                    {
                                        // LockHedge is held while the Hedge and Profit figures
                                        // change. One bet changes rows on its own selection and,
                                        // in the blocks below, on other selections of the market
                                        // too.
                                        lock (market.LockHedge)
                                        {
                                            bet.IsMatched = true;
                                            foreach (var ladderInfo in selection.LadderData)
                                            {
                                                // In HEDGE mode, each row gains the profit of
                                                // hedging this back with a lay at the row's odd:
                                                // Odd/rowOdd*Stake - Stake. Example: back 10 at 3.0
                                                // with a row at 2.0 gives 3/2*10 - 10 = 5. A row at
                                                // 3.0 gets 0, and rows above it go negative.
                                                if (BetDefinition.ProfitMode == ProfitType.HEDGE)
                                                {
                                                    ladderInfo.Hedge += bet.Odd / ladderInfo.Odd * bet.Stake - bet.Stake;
                                                    // A positive hedge is scaled by bfCommission. A zero
                                                    // or negative hedge is copied unchanged.
                                                    ladderInfo.HedgeCommission = ladderInfo.Hedge > 0 ? ladderInfo.Hedge * bfCommission : ladderInfo.Hedge;
                                                }
                                                else 
                                                {
                                                    // Otherwise, each row gets the result if the
                                                    // selection wins after the same stake is laid back
                                                    // at the row's odd: winnings Stake*(Odd-1) minus lay
                                                    // liability Stake*(rowOdd-1). Example: back 10 at
                                                    // 3.0 with a row at 2.0 gives 20 - 10 = 10.
                                                    var tradeStakeNoMG = -bet.Stake;

                                                    var winTradeProfitNoMG = (bet.Stake * (bet.Odd - 1));
                                                    var loseTradeProfitNoMG = Math.Abs(tradeStakeNoMG);
                                                    
                                                    ladderInfo.Hedge += winTradeProfitNoMG - loseTradeProfitNoMG * (ladderInfo.Odd - 1);
                                                    ladderInfo.HedgeCommission = ladderInfo.Hedge > 0 ? ladderInfo.Hedge * bfCommission : ladderInfo.Hedge;
                                                }
                                            }

                                            // HedgeData rows always use the HEDGE formula,
                                            // whatever ProfitMode is set to.
                                            foreach (var ladderInfo in selection.HedgeData)
                                            {
                                                ladderInfo.Hedge += bet.Odd / ladderInfo.Odd * bet.Stake - bet.Stake;
                                                ladderInfo.HedgeCommission = ladderInfo.Hedge > 0 ? ladderInfo.Hedge * bfCommission : ladderInfo.Hedge;
                                            }

                                            // In a two-runner market in HEDGE mode with
                                            // TraderShark on, the back is also reflected on the
                                            // other runner's ladder as a lay with equal liability
                                            // there.
                                            if (BetDefinition.TraderShark && market.Selections.Count == 2 && BetDefinition.ProfitMode == ProfitType.HEDGE)
                                            {
                                                var secondSelection = market.Selections.FirstOrDefault(l => l.Id != bet.SelectionId);

                                                // hedgeOdd is the complementary price 1/(1-1/Odd),
                                                // passed through BetfairService.GetRealOdd.
                                                // hedgeStake makes that lay's liability equal the
                                                // back stake. Example: back 10 at 3.0 gives
                                                // 1/(1-1/3) = 1.5, and if GetRealOdd keeps 1.5,
                                                // hedgeStake is 10/0.5 = 20.
                                                var hedgeOdd = BetfairService.GetRealOdd(1 / (1 - 1 / bet.Odd));

                                                var hedgeStake = bet.Stake / (hedgeOdd - 1);

                                                foreach (var ladderInfo in secondSelection.LadderData)
                                                {
                                                    // Each row on the other runner gains hedgeStake -
                                                    // hedgeOdd/rowOdd*hedgeStake. In the example, a row
                                                    // at 2.0 gets 20 - 15 = 5, the same figure the
                                                    // backed runner's 2.0 row got above.
                                                    ladderInfo.Hedge += hedgeStake - hedgeOdd / ladderInfo.Odd * hedgeStake;
                                                    ladderInfo.HedgeCommission = ladderInfo.Hedge > 0 ? ladderInfo.Hedge * bfCommission : ladderInfo.Hedge;
                                                }
                                            }

                                            // SessionProfit adds the full return Odd*Stake, while
                                            // Profit adds only the net win Stake*(Odd-1). A back
                                            // of 10 at 3.0 adds 30 and 20.
                                            selection.SessionProfit += bet.Odd * bet.Stake;
                                            
                                            selection.Profit += bet.Stake * (bet.Odd - 1);
                                            selection.ProfitCommission = selection.Profit > 0 ? selection.Profit * bfCommission : selection.Profit;

                                            // In an ODDS market the back stake is lost if any
                                            // other runner wins, so each other selection's Profit
                                            // drops by the stake, -10 in the example. In other
                                            // betting types only the backed selection changes.
                                            if (market.BettingType == MarketBettingType.ODDS)
                                            {
                                                foreach (var selectionAdd in market.Selections.Where(l => l.Id != selection.Id))
                                                {
                                                    selectionAdd.Profit -= bet.Stake;
                                                    selectionAdd.ProfitCommission = selectionAdd.Profit > 0 ? selectionAdd.Profit * bfCommission : selectionAdd.Profit;
                                                }
                                            }

                                            // IsProcessed stops this bet being booked again.
                                            // HasBet marks the selection as holding a matched bet.
                                            bet.IsProcessed = true;
                                            selection.HasBet = true;

                                            // The matched-bet sound comes from the
                                            // MatchedBetSoundSetting value cast to Sounds. A value
                                            // with no case leaves bfSound null, so no sound plays.
                                            // SoundPlayer.Play returns at once, and one sound
                                            // starts for each bet booked in this loop.
                                            SoundPlayer bfSound = null;
                                            switch ((Sounds)CALTADEX.WindowsApp.Properties.Settings.Default.MatchedBetSoundSetting)
                                            {
                                                case Sounds.VOZ:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.voz);
                                                    break;
                                                case Sounds.CAIXA:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.caixa);
                                                    break;
                                                case Sounds.TOM:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.tom1);
                                                    break;
                                                case Sounds.APITO:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.apito);
                                                    break;
                                                case Sounds.MOEDA:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.moeda);
                                                    break;
                                                case Sounds.CAIXA2:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.caixa2);
                                                    break;
                                                case Sounds.SUSPENDED:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.mercado_suspenso);
                                                    break;
                                                case Sounds.BET_PLACED:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.aposta_colocada);
                                                    break;
                                                case Sounds.GOING_PLAY:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.vai_entrar_em_directo);
                                                    break;
                                                case Sounds.INPLAY:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.em_directo);
                                                    break;
                                                case Sounds.SUSPENDED_EN:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.market_suspended);
                                                    break;
                                                case Sounds.BET_PLACED_EN:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.bet_placed);
                                                    break;
                                                case Sounds.GOING_PLAY_EN:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.market_going_live);
                                                    break;
                                                case Sounds.INPLAY_EN:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.market_live);
                                                    break;
                                            }

                                            if (bfSound != null)
                                            {
                                                bfSound.Play();
                                            }
                                        }
                                    }
                                }

                                // Follow-up pass over every back bet, whether booked now or
                                // earlier. betInfo joins Id and TransactionId with '|' and is
                                // passed to the constructor of each follow-up bet created here.
                                foreach (var bet in market.BetsBack)
                                {
                                    string betInfo = bet.Id + "|" + bet.TransactionId;
                                    var selection = market.Selections.FirstOrDefault(l => l.Id == bet.SelectionId && l.Handicap == bet.Handicap);
                                    if (selection != null)
                                    {
                                        try
                                        {
                                            // Tick-offset entries are strings found by the
                                            // substring Id followed by '|'. Field 1 is a tick
                                            // count and field 2 is "1" for a hedged follow-up.
                                            // ProcessTO makes each bet consume its entry once. The
                                            // flag is set even when the tick count is zero or
                                            // negative, so such an entry is marked done without
                                            // placing anything.
                                            lock (selection.LockTickOffset)
                                            {
                                                if (selection.BetsTickOffset.Exists(l => l.Contains(bet.Id + "|")) && !bet.ProcessTO)
                                                {
                                                    string tickOffset = selection.BetsTickOffset.Find(l => l.Contains(bet.Id + "|"));
                                                    // Convert.ToInt32 throws on a non-numeric field, and
                                                    // Split indexing throws on a short entry. Either
                                                    // lands in the catch below, which logs the error and
                                                    // goes on to the stop-loss check for the same bet.
                                                    // ProcessTO stays unset, so the entry is tried again
                                                    // next pass.
                                                    int tickOffsetValue = Convert.ToInt32(tickOffset.Split('|')[1]);
                                                    if (tickOffsetValue > 0)
                                                    {
                                                        bool tickOffsetIsHedge = tickOffset.Split('|')[2].Equals("1");

                                                        // For a back, the offset is a lay on the same
                                                        // selection at GetOdd with a negative tick count,
                                                        // the opposite direction to the stop loss below. A
                                                        // hedged follow-up scales the stake to
                                                        // Odd/offsetOdd*Stake rounded to 2 places; otherwise
                                                        // the stake is copied. Example: back 10 at 3.0 with
                                                        // an offset price of 2.5 lays 12.00.
                                                        var tickOffsetOdd = BetfairService.GetOdd(bet.Odd, -tickOffsetValue);
                                                        var tickOffsetStake = tickOffsetIsHedge ? Math.Round(bet.Odd / tickOffsetOdd * bet.Stake, 2) : bet.Stake;

                                                        // The new bet's Id is the current DateTime ticks as
                                                        // text, and its TransactionId is "0". It is placed
                                                        // straight away through PlaceBet with the open
                                                        // market whose MarketId matches.
                                                        var mpi = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, TL.BetfairAPI.TO.Side.LAY, tickOffsetOdd, tickOffsetStake, false, DateTime.Now, BetDefinition.BetPersistence, selection.Handicap, betInfo, BetDefinition.FractionalOdds, selection.Wallet);
                                                        mpi.SelectionName = selection.NameComplete;
                                                        mpi.IsHedge = tickOffsetIsHedge;

                                                        PlaceBet(mpi, openMarkets.FirstOrDefault(l => l.MarketId == mpi.MarketId));

                                                        // After placement, the ladder row at the offset
                                                        // price has its TickOffset flag cleared. The row is
                                                        // found by exact double equality with the odd
                                                        // returned by GetOdd.
                                                        var ladderInfo = selection.LadderData.FirstOrDefault(l => l.Odd == tickOffsetOdd);
                                                        if (ladderInfo != null)
                                                        {
                                                            ladderInfo.TickOffset = false;
                                                        }
                                                    }
                                                    bet.ProcessTO = true;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            AddErrorToList(ex.ToString());
                                        }

                                        try
                                        {
                                            // Stop-loss entries use the same string layout,
                                            // guarded by a ProcessSL flag. The bet is built like
                                            // the tick-offset bet, but with the tick count applied
                                            // positively to the back's odd. It is only stored in
                                            // selection.StopLossBets and is not placed here.
                                            lock (selection.LockStopLoss)
                                            {
                                                if (selection.BetsStopLoss.Exists(l => l.Contains(bet.Id + "|")) && !bet.ProcessSL)
                                                {
                                                    string stopLoss = selection.BetsStopLoss.Find(l => l.Contains(bet.Id + "|"));
                                                    int stopLossValue = Convert.ToInt32(stopLoss.Split('|')[1]);
                                                    if (stopLossValue > 0)
                                                    {
                                                        bool stopLossIsHedge = stopLoss.Split('|')[2].Equals("1");

                                                        var stopLossOdd = BetfairService.GetOdd(bet.Odd, stopLossValue); //loss
                                                        // Hedged stop-loss stakes use the same
                                                        // Odd/stopLossOdd*Stake scaling. For a back with a
                                                        // higher stop price this gives less than the
                                                        // original stake: 10 at 3.0 against a stop price of
                                                        // 4.0 gives 7.50.
                                                        var stopLossStake = stopLossIsHedge ? Math.Round(bet.Odd / stopLossOdd * bet.Stake, 2) : bet.Stake;

                                                        var mpi = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, TL.BetfairAPI.TO.Side.LAY, stopLossOdd, stopLossStake, false, DateTime.Now, BetDefinition.BetPersistence, selection.Handicap, betInfo, BetDefinition.FractionalOdds, selection.Wallet);
                                                        mpi.SelectionName = selection.NameComplete;
                                                        mpi.IsHedge = stopLossIsHedge;

                                                        selection.StopLossBets.Add(mpi);
                                                    }

                                                    bet.ProcessSL = true;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            AddErrorToList(ex.ToString());
                                        }

                                        // An OriginalBets entry that starts with this bet's Id
                                        // links it to another bet. The text after its first '|' is
                                        // compared with each queued stop-loss bet's OriginalBet,
                                        // and a match is dropped from StopLossBets with its ladder
                                        // row's StopLoss flag cleared. This runs on every pass
                                        // without a flag; once the stop-loss bet is gone, Find
                                        // returns null and nothing more happens.
                                        if (selection.OriginalBets.Exists(l => l.IndexOf(bet.Id.ToString()) == 0))
                                        {
                                            string selectionOriginalBet = selection.OriginalBets.Find(l => l.IndexOf(bet.Id.ToString()) == 0);
                                            // Example: an entry "A|B|T" for bet A yields "B|T",
                                            // which matches a queued stop-loss bet whose
                                            // OriginalBet is "B|T".
                                            string stopLossInfo = selectionOriginalBet.Substring(selectionOriginalBet.IndexOf("|") + 1);
                                            var stopLossBet = selection.StopLossBets.Find(l => l.OriginalBet.Equals(stopLossInfo));
                                            if (stopLossBet != null)
                                            {
                                                selection.StopLossBets.Remove(stopLossBet);
                                                var ladderInfo = selection.LadderData.FirstOrDefault(l => l.Odd == stopLossBet.Odd);
                                                if (ladderInfo != null)
                                                {
                                                    ladderInfo.StopLoss = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Matched lay bets are booked the same way as back bets above, with every
                        // sign reversed.
                        if (market.BetsLay != null)
                        {
                            lock (market.LockLayBets)
                            {
                                foreach (var bet in market.BetsLay.Where(l => !l.IsProcessed))
                                {
                                    var selection = market.Selections.FirstOrDefault(l => l.Id == bet.SelectionId && l.Handicap == bet.Handicap);
                                    if (selection != null)
                                    {
                                        lock (market.LockHedge)
                                        {
                                            bet.IsMatched = true;
                                            foreach (var ladderInfo in selection.LadderData)
                                            {
                                                // HEDGE mode for a lay: Stake - Odd/rowOdd*Stake.
                                                // Example: lay 10 at 3.0 gives 10 - 15 = -5 against
                                                // a row at 2.0, and 10 - 7.5 = 2.5 against a row at
                                                // 4.0.
                                                if (BetDefinition.ProfitMode == ProfitType.HEDGE)
                                                {
                                                    ladderInfo.Hedge += bet.Stake - bet.Odd / ladderInfo.Odd * bet.Stake;
                                                    ladderInfo.HedgeCommission = ladderInfo.Hedge > 0 ? ladderInfo.Hedge * bfCommission : ladderInfo.Hedge;
                                                }
                                                else
                                                {
                                                    // Other mode: the lay liability -Stake*(Odd-1) plus
                                                    // Stake*(rowOdd-1) from backing the same stake at
                                                    // the row's odd. Example: lay 10 at 3.0 with a row
                                                    // at 2.0 gives -20 + 10 = -10.
                                                    var tradeStakeNoMG = bet.Stake;

                                                    var winTradeProfitNoMG = -bet.Stake * (bet.Odd - 1);
                                                    var loseTradeProfitNoMG = Math.Abs(tradeStakeNoMG);

                                                    ladderInfo.Hedge += winTradeProfitNoMG + loseTradeProfitNoMG * (ladderInfo.Odd - 1);
                                                    ladderInfo.HedgeCommission = ladderInfo.Hedge > 0 ? ladderInfo.Hedge * bfCommission : ladderInfo.Hedge;
                                                }
                                            }

                                            foreach (var ladderInfo in selection.HedgeData)
                                            {
                                                ladderInfo.Hedge += bet.Stake - bet.Odd / ladderInfo.Odd * bet.Stake;
                                                ladderInfo.HedgeCommission = ladderInfo.Hedge > 0 ? ladderInfo.Hedge * bfCommission : ladderInfo.Hedge;
                                            }

                                            if (BetDefinition.TraderShark && market.Selections.Count == 2 && BetDefinition.ProfitMode == ProfitType.HEDGE)
                                            {
                                                // As in the back block, the other runner is the
                                                // selection with a different Id, whatever its Handicap.
                                                var secondSelection = market.Selections.FirstOrDefault(l => l.Id != bet.SelectionId);

                                                // The lay is mirrored as a back on the other runner.
                                                // With a lay of 10 at 3.0, hedgeOdd is 1.5 (if
                                                // GetRealOdd keeps it) and hedgeStake is 20, as in
                                                // the back block; each row then gets the
                                                // sign-reversed change.
                                                var hedgeOdd = BetfairService.GetRealOdd(1 / (1 - 1 / bet.Odd));

                                                var hedgeStake = bet.Stake / (hedgeOdd - 1);

                                                foreach (var ladderInfo in secondSelection.LadderData)
                                                {
                                                    // Example: a row at 2.0 gets 1.5/2*20 - 20 = -5,
                                                    // equal to what the laid runner's own 2.0 row
                                                    // received.
                                                    ladderInfo.Hedge += hedgeOdd / ladderInfo.Odd * hedgeStake - hedgeStake;
                                                    ladderInfo.HedgeCommission = ladderInfo.Hedge > 0 ? ladderInfo.Hedge * bfCommission : ladderInfo.Hedge;
                                                }
                                            }

                                            // A lay of 10 at 3.0 takes 30 off SessionProfit and 20
                                            // off Profit. In an ODDS market, every other selection
                                            // gains the 10 stake.
                                            selection.SessionProfit -= bet.Odd * bet.Stake;
                                            
                                            selection.Profit -= bet.Stake * (bet.Odd - 1);
                                            selection.ProfitCommission = selection.Profit > 0 ? selection.Profit * bfCommission : selection.Profit;

                                            if (market.BettingType == MarketBettingType.ODDS)
                                            {
                                                foreach (var selectionAdd in market.Selections.Where(l => l.Id != selection.Id))
                                                {
                                                    selectionAdd.Profit += bet.Stake;
                                                    selectionAdd.ProfitCommission = selectionAdd.Profit > 0 ? selectionAdd.Profit * bfCommission : selectionAdd.Profit;
                                                }
                                            }

                                            bet.IsProcessed = true;
                                            selection.HasBet = true;

                                            // The sound is chosen exactly as for matched back
                                            // bets.
                                            SoundPlayer bfSound = null;
                                            switch ((Sounds)CALTADEX.WindowsApp.Properties.Settings.Default.MatchedBetSoundSetting)
                                            {
                                                case Sounds.VOZ:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.voz);
                                                    break;
                                                case Sounds.CAIXA:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.caixa);
                                                    break;
                                                case Sounds.TOM:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.tom1);
                                                    break;
                                                case Sounds.APITO:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.apito);
                                                    break;
                                                case Sounds.MOEDA:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.moeda);
                                                    break;
                                                case Sounds.CAIXA2:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.caixa2);
                                                    break;
                                                case Sounds.SUSPENDED:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.mercado_suspenso);
                                                    break;
                                                case Sounds.BET_PLACED:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.aposta_colocada);
                                                    break;
                                                case Sounds.GOING_PLAY:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.vai_entrar_em_directo);
                                                    break;
                                                case Sounds.INPLAY:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.em_directo);
                                                    break;
                                                case Sounds.SUSPENDED_EN:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.market_suspended);
                                                    break;
                                                case Sounds.BET_PLACED_EN:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.bet_placed);
                                                    break;
                                                case Sounds.GOING_PLAY_EN:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.market_going_live);
                                                    break;
                                                case Sounds.INPLAY_EN:
                                                    bfSound = new SoundPlayer(CALTADEX.WindowsApp.Properties.Resources.market_live);
                                                    break;
                                            }

                                            if (bfSound != null)
                                            {
                                                bfSound.Play();
                                            }
                                        }
                                    }
                                }
                                
                                // Follow-up pass for lay bets. Tick offsets back the selection
                                // using a positive tick count on GetOdd, and stop losses use a
                                // negative one, the reverse of the back pass. Placement, the
                                // ProcessTO and ProcessSL flags, and the OriginalBets cleanup work
                                // the same way.
                                foreach (var bet in market.BetsLay)
                                {
                                    string betInfo = bet.Id + "|" + bet.TransactionId ;
                                    var selection = market.Selections.FirstOrDefault(l => l.Id == bet.SelectionId && l.Handicap == bet.Handicap);
                                    if (selection != null)
                                    {

                                        try
                                        {
                                            lock (selection.LockTickOffset)
                                            {
                                                if (selection.BetsTickOffset.Exists(l => l.Contains(bet.Id + "|")) && !bet.ProcessTO)
                                                {
                                                    string tickOffset = selection.BetsTickOffset.Find(l => l.Contains(bet.Id + "|"));
                                                    int tickOffsetValue = Convert.ToInt32(tickOffset.Split('|')[1]);
                                                    if (tickOffsetValue > 0)
                                                    {
                                                        bool tickOffsetIsHedge = tickOffset.Split('|')[2].Equals("1");

                                                        var tickOffsetOdd = BetfairService.GetOdd(bet.Odd, tickOffsetValue);
                                                        // Example of hedged scaling: a lay of 10 at 3.0 with
                                                        // an offset price of 3.5 backs 3/3.5*10, which
                                                        // rounds to 8.57.
                                                        var tickOffsetStake = tickOffsetIsHedge ? Math.Round(bet.Odd / tickOffsetOdd * bet.Stake, 2) : bet.Stake;

                                                        var mpi = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, TL.BetfairAPI.TO.Side.BACK, tickOffsetOdd, tickOffsetStake, false, DateTime.Now, BetDefinition.BetPersistence, selection.Handicap, betInfo, BetDefinition.FractionalOdds, selection.Wallet);
                                                        mpi.SelectionName = selection.NameComplete;
                                                        mpi.IsHedge = tickOffsetIsHedge;

                                                        PlaceBet(mpi, openMarkets.FirstOrDefault(l => l.MarketId == mpi.MarketId));

                                                        var ladderInfo = selection.LadderData.FirstOrDefault(l => l.Odd == tickOffsetOdd);
                                                        if (ladderInfo != null)
                                                        {
                                                            ladderInfo.TickOffset = false;
                                                        }
                                                    }

                                                    bet.ProcessTO = true;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            AddErrorToList(ex.ToString());
                                        }

                                        try
                                        {
                                            lock (selection.LockStopLoss)
                                            {
                                                if (selection.BetsStopLoss.Exists(l => l.Contains(bet.Id + "|")) && !bet.ProcessSL)
                                                {
                                                    string stopLoss = selection.BetsStopLoss.Find(l => l.Contains(bet.Id + "|"));
                                                    int stopLossValue = Convert.ToInt32(stopLoss.Split('|')[1]);
                                                    if (stopLossValue > 0)
                                                    {
                                                        bool stopLossIsHedge = stopLoss.Split('|')[2].Equals("1");

                                                        var stopLossOdd = BetfairService.GetOdd(bet.Odd, -stopLossValue); //loss
                                                        // A hedged stop loss at a lower price raises the
                                                        // stake: a lay of 10 at 3.0 against 2.5 backs 12.00.
                                                        var stopLossStake = stopLossIsHedge ? Math.Round(bet.Odd / stopLossOdd * bet.Stake, 2) : bet.Stake;

                                                        var mpi = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, TL.BetfairAPI.TO.Side.BACK, stopLossOdd, stopLossStake, false, DateTime.Now, BetDefinition.BetPersistence, selection.Handicap, betInfo, BetDefinition.FractionalOdds, selection.Wallet);
                                                        mpi.SelectionName = selection.NameComplete;
                                                        mpi.IsHedge = stopLossIsHedge;

                                                        selection.StopLossBets.Add(mpi);
                                                    }

                                                    bet.ProcessSL = true;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            AddErrorToList(ex.ToString());
                                        }

                                        // A linked pending stop loss is removed as in the back
                                        // pass.
                                        if (selection.OriginalBets.Exists(l => l.IndexOf(bet.Id.ToString()) == 0))
                                        {
                                            string selectionOriginalBet = selection.OriginalBets.Find(l => l.IndexOf(bet.Id.ToString()) == 0);
                                            string stopLossInfo = selectionOriginalBet.Substring(selectionOriginalBet.IndexOf("|") + 1);
                                            var stopLossBet = selection.StopLossBets.Find(l => l.OriginalBet.Equals(stopLossInfo));
                                            if (stopLossBet != null)
                                            {
                                                selection.StopLossBets.Remove(stopLossBet);
                                                var ladderInfo = selection.LadderData.FirstOrDefault(l => l.Odd == stopLossBet.Odd);
                                                if (ladderInfo != null)
                                                {
                                                    ladderInfo.StopLoss = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            
                        }

                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    // An exception outside the per-bet try blocks ends the pass here, and the lock
                    // statements release their locks as it leaves them. Bets already booked keep
                    // their IsProcessed flag, so the next pass does not book them twice.
                    AddErrorToList(ex.ToString());
                }
            }
        }
    }
}
