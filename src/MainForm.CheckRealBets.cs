/*
 * Reconciles one selection's live exchange orders and matches with the market's local bet lists,
 * ladder rows and profit figures, always finishing on the UI thread. Executable orders first
 * become unmatched entries, and existing unmatched entries are then refreshed or dropped against
 * the same orders. New match fragments go into BetsBack or BetsLay. Each unprocessed matched entry
 * is then folded once into hedge and profit values. Each matched entry with a tick-offset or
 * stop-loss entry gets one follow-up order. State is guarded by market and selection lock objects
 * nested inside LockCheckBets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TL.BetfairAPI.TO;
using TL.BetfairAPI;
using System.Linq;
using log4net;
using CALTADEX.WindowsApp.Util;
using System.Runtime;
using System.Timers;
using System.IO.Compression;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Expects market, sel and runner to describe the same selection: sel.Id and sel.Handicap
        /// filter every local list, while runner supplies Orders and Matches. Null Orders or
        /// Matches count as empty. Nothing is returned; results land in the market's bet lists,
        /// sel's ladder and hedge rows, its profit fields and the sidebar widget.
        /// </summary>
        private void InvokeCheckRealBets(Market market, Selection sel, Runner runner)
        {
            // A call from a non-UI thread re-enters this same method through Invoke. Invoke is
            // synchronous, so the calling thread waits until the UI-thread pass has finished.
            if (this.InvokeRequired)
            {
                try
                {
                    var d = new InvokeCheckRealBetsDelegate(this.InvokeCheckRealBets);
                    // The array order must match the delegate's parameters. Errors inside the pass
                    // are caught in the else branch, so only failures of the marshalling itself,
                    // such as a form without a window handle, reach this catch.
                    this.Invoke(d, new object[] { market, sel, runner });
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
                    // LockCheckBets makes two passes of this method for one market run one after
                    // the other. Every other lock taken below is nested inside it:
                    // LockUnmatchedBets, then LockBackBets or LockLayBets with LockHedge,
                    // LockTickOffset and LockStopLoss inside those.
                    lock (market.LockCheckBets)
                    {
                        // The empty fallback keeps the rest of the pass running. With no orders,
                        // every unmatched entry of this selection is dropped in the reconciliation
                        // step below.
                        List<TL.BetfairAPI.TO.Order> orders = runner.Orders != null ? runner.Orders : new List<TL.BetfairAPI.TO.Order>();
                        foreach (var order in orders.Where(l => l.Status == OrderStatus.EXECUTABLE))
                        {
                            // An order is identified by bet id plus selection id plus handicap.
                            // Once inserted, the same order seen on a later pass is skipped here
                            // and only updated by the reconciliation step.
                            var unmatchedBet = market.UnmatchedBets.FirstOrDefault(l => l.Id == order.BetId && l.SelectionId == sel.Id && l.Handicap == sel.Handicap);
                            if (unmatchedBet == null)
                            {
                                // Transaction id "0" and the false argument mark an unmatched
                                // entry; matched entries below pass a match id and true.
                                // PlacedDate.Value throws when the order has no placed date, and
                                // the outer catch then abandons the rest of this pass.
                                var bet = new Bet(order.BetId,
                                "0",
                                market.Id,
                                sel.Id,
                                order.Side,
                                order.Price,
                                order.Size,
                                false, order.PlacedDate.Value, order.PersistenceType, 0, BetDefinition.FractionalOdds, sel.Wallet);
                                bet.SelectionName = sel.NameComplete;
                                // BetsTickOffset holds pipe-separated text: bet id, tick count,
                                // hedge flag. The search for the id followed by "|" picks this
                                // bet's entry. Example: "123|3|1" gives TicksOffset 3 and
                                // TickOffsetHedge 1. A non-numeric field makes Convert.ToInt32
                                // throw, ending the pass.
                                lock (sel.LockTickOffset)
                                {
                                    if (sel.BetsTickOffset.Exists(l => l.Contains(bet.Id + "|")))
                                    {
                                        var tickOffset = sel.BetsTickOffset.Find(l => l.Contains(bet.Id + "|"));
                                        bet.TicksOffset = Convert.ToInt32(tickOffset.Split('|')[1]);
                                        bet.TickOffsetHedge = Convert.ToInt32(tickOffset.Split('|')[2]);
                                    }
                                }

                                // BetsStopLoss uses the same id|ticks|hedge layout, copied into
                                // StopLoss and StopLossHedge.
                                lock (sel.LockStopLoss)
                                {
                                    if (sel.BetsStopLoss.Exists(l => l.Contains(bet.Id + "|")))
                                    {
                                        var stoploss = sel.BetsStopLoss.Find(l => l.Contains(bet.Id + "|"));
                                        bet.StopLoss = Convert.ToInt32(stoploss.Split('|')[1]);
                                        bet.StopLossHedge = Convert.ToInt32(stoploss.Split('|')[2]);
                                    }
                                }
                                // After insertion the order counts as known, so later passes skip
                                // this whole block for it.
                                market.UnmatchedBetsInsert(bet);

                                // The row is matched by exact equality with the bet's odd; if no
                                // row has that odd, nothing is recorded. The recorded bet id is
                                // how later steps find the row again after the odd changes or the
                                // bet matches. Queue is the row's Back plus Lay volume minus this
                                // stake. Example: Back 50, Lay 0, stake 10 gives Queue 40.
                                var laddderInfo = sel.LadderData.FirstOrDefault(l => l.Odd == bet.Odd);
                                if (laddderInfo != null)
                                {
                                    laddderInfo.BetIds.Add(bet.Id);
                                    laddderInfo.OpenStakes += bet.Stake;
                                    laddderInfo.QueueSide = bet.Side;
                                    laddderInfo.Queue = laddderInfo.Back + laddderInfo.Lay - bet.Stake;
                                }

                                // This marks the row where the tick-offset order would go. The
                                // count is negated for BACK and kept positive for LAY, the same
                                // signs used when the order is placed for matched bets below. The
                                // row flagged here is therefore the one cleared there. A zero or
                                // negative count marks nothing.
                                if (sel.BetsTickOffset.Exists(l => l.Contains(bet.Id + "|")))
                                {
                                    var tickOffset = sel.BetsTickOffset.Find(l => l.Contains(bet.Id + "|"));
                                    var offset = Convert.ToInt32(tickOffset.Split('|')[1]);
                                    if (offset > 0)
                                    {
                                        var offsetOdd = BetfairService.GetOdd(bet.Odd, bet.Side == Side.BACK ? -offset : offset);
                                        var ladderTo = sel.LadderData.FirstOrDefault(l => l.Odd == offsetOdd);
                                        if (ladderTo != null)
                                        {
                                            ladderTo.TickOffset = true;
                                            ladderTo.TickOffsetBets.Add(tickOffset);
                                        }
                                    }
                                }

                                // Stop-loss markers use the opposite signs to tick offsets:
                                // positive for BACK, negated for LAY. These are the same signs
                                // used when the stop-loss order is built below.
                                if (sel.BetsStopLoss.Exists(l => l.Contains(bet.Id + "|")))
                                {
                                    var stopLoss = sel.BetsStopLoss.Find(l => l.Contains(bet.Id + "|"));
                                    var offset = Convert.ToInt32(stopLoss.Split('|')[1]);
                                    if (offset > 0)
                                    {
                                        var offsetOdd = BetfairService.GetOdd(bet.Odd, (bet.Side == Side.BACK ? offset : -offset));
                                        var ladderSL = sel.LadderData.FirstOrDefault(l => l.Odd == offsetOdd);
                                        if (ladderSL != null)
                                        {
                                            ladderSL.StopLoss = true;
                                            ladderSL.StopLossBets.Add(stopLoss);
                                        }
                                    }
                                }

                                // The widget receives 0 for a new unmatched bet; new back and lay
                                // matches below pass 1 and 2.
                                ucSidebar.ucMarketInfo.OpenBetsWidget(0);
                            }
                        }

                        // Each local unmatched entry for this selection is checked against the
                        // same executable orders. Found entries take the exchange's price and open
                        // size. Entries whose bet id is no longer among the executable orders are
                        // dropped.
                        if (market.UnmatchedBets != null)
                        {                            
                            // Removals are collected first because removing from UnmatchedBets
                            // while enumerating it throws. They are applied after
                            // LockUnmatchedBets is released, through UnmatchedBetsRemove.
                            var listToRemove = new List<Bet>();
                            lock (market.LockUnmatchedBets)
                            {

                                foreach (var bet in market.UnmatchedBets.Where(l => l.SelectionId == sel.Id && l.Handicap == sel.Handicap))
                                {
                                    var order = orders.Where(l => l.Status == OrderStatus.EXECUTABLE).FirstOrDefault(l => l.BetId == bet.Id);
                                    if (order != null)
                                    {
                                        bet.Odd = order.Price;
                                        // Stake becomes remaining plus cancelled size, and both
                                        // must have values. Example: SizeRemaining 4 and
                                        // SizeCancelled 1 leave a stake of 5.
                                        bet.Stake = order.SizeRemaining.Value + order.SizeCancelled.Value;                                        
                                        bet.IsMatched = false;
                                    }
                                    else
                                    {
                                        listToRemove.Add(bet);
                                    }
                                }
                            }

                            foreach (var bet in listToRemove)
                            {
                                // The row is found by recorded bet id rather than by odd, because
                                // Odd may have been refreshed above. OpenStakes is only reduced
                                // while positive, then clamped at zero with Queue cleared.
                                // Example: OpenStakes 6 minus stake 10 gives -4, which becomes 0
                                // with Queue 0.
                                var laddderInfo = sel.LadderData.FirstOrDefault(l => l.BetIds.Contains(bet.Id));
                                if (laddderInfo != null)
                                {
                                    laddderInfo.OpenStakes -= (laddderInfo.OpenStakes > 0 ? bet.Stake : 0);
                                    if (laddderInfo.OpenStakes <= 0)
                                    {
                                        laddderInfo.OpenStakes = 0;
                                        laddderInfo.Queue = 0;
                                    }
                                }
                                market.UnmatchedBetsRemove(bet);
                            }
                        }

                        // Each match is one matched fragment of a bet. Null Matches count as none.
                        var matches = runner.Matches != null ? runner.Matches : new List<TL.BetfairAPI.TO.Match>();
                        foreach (var match in matches)
                        {
                            if (match.Side == Side.BACK)
                            {
                                // Matched entries are keyed by bet id plus match id. One bet
                                // matched in several fragments therefore yields one BetsBack entry
                                // per fragment, and an already recorded fragment is skipped.
                                if (market.BetsBack.FirstOrDefault(l => l.Id == match.BetId && l.TransactionId == match.MatchId && l.SelectionId == sel.Id && l.Handicap == sel.Handicap) == null)
                                {
                                    // The entry takes the fragment's price, size and match date,
                                    // with LAPSE persistence and the matched flag true.
                                    var bet = new Bet(
                                                match.BetId,
                                                match.MatchId,
                                                market.Id,
                                                sel.Id,
                                                match.Side,
                                                match.Price,
                                                match.Size,
                                                true,
                                                match.MatchDate,
                                                PersistenceType.LAPSE, 0, BetDefinition.FractionalOdds, sel.Wallet);
                                    bet.SelectionName = sel.NameComplete;
                                    market.BetsBackInsert(bet);

                                    // The fragment's size comes off the open stake of the row that
                                    // recorded this bet id. The result is clamped at zero with
                                    // Queue cleared, but without the positive-only guard used for
                                    // dropped unmatched bets.
                                    var laddderInfo = sel.LadderData.FirstOrDefault(l => l.BetIds.Contains(bet.Id));
                                    if (laddderInfo != null)
                                    {
                                        laddderInfo.OpenStakes -= bet.Stake;
                                        if (laddderInfo.OpenStakes <= 0)
                                        {
                                            laddderInfo.OpenStakes = 0;
                                            laddderInfo.Queue = 0;
                                        }
                                    }

                                    ucSidebar.ucMarketInfo.OpenBetsWidget(1);
                                }
                            }
                            else if (match.Side == Side.LAY)
                            {
                                // Lay fragments mirror the back case and are recorded in BetsLay,
                                // with widget value 2.
                                if (market.BetsLay.FirstOrDefault(l => l.Id == match.BetId && l.TransactionId == match.MatchId && l.SelectionId == sel.Id && l.Handicap == sel.Handicap) == null)
                                {
                                    var bet = new Bet(
                                        match.BetId,
                                        match.MatchId,
                                        market.Id,
                                        sel.Id,
                                        match.Side,
                                        match.Price,
                                        match.Size,
                                        true,
                                        match.MatchDate, PersistenceType.LAPSE, 0, BetDefinition.FractionalOdds, sel.Wallet);
                                    bet.SelectionName = sel.NameComplete;
                                    market.BetsLayInsert(bet);

                                    var laddderInfo = sel.LadderData.FirstOrDefault(l => l.BetIds.Contains(bet.Id));
                                    if (laddderInfo != null)
                                    {
                                        laddderInfo.OpenStakes -= bet.Stake;
                                        if (laddderInfo.OpenStakes <= 0)
                                        {
                                            laddderInfo.OpenStakes = 0;
                                            laddderInfo.Queue = 0;
                                        }
                                    }

                                    ucSidebar.ucMarketInfo.OpenBetsWidget(2);
                                }
                            }
                        }

                        // Each matched back entry of this selection is folded into hedge and
                        // profit figures once. IsProcessed tracks this, so repeated passes do not
                        // count a fragment twice.
                        if (market.BetsBack != null)
                        {
                            lock (market.LockBackBets)
                            {
                                foreach (var bet in market.BetsBack.Where(l => !l.IsProcessed && l.SelectionId == sel.Id && l.Handicap == sel.Handicap))
                                {
                                    // LockHedge guards the Hedge values of the ladder and hedge
                                    // rows. Here it is always taken inside LockBackBets or
                                    // LockLayBets.
                                    lock (market.LockHedge)
                                    {
                                        foreach (var ladderInfo in sel.LadderData)
                                        {
                                            // In HEDGE mode each row adds Odd / row.Odd * Stake -
                                            // Stake. Example: back 10 at 3.0 against a row at 2.0
                                            // adds 3.0 / 2.0 * 10 - 10 = 5.
                                            if (base.BetDefinition.ProfitMode == ProfitType.HEDGE)
                                            {
                                                ladderInfo.Hedge += (bet.Odd / ladderInfo.Odd * bet.Stake) - bet.Stake;
                                                // The bfCommission factor applies only to positive
                                                // hedges; zero or negative values are copied
                                                // unchanged.
                                                ladderInfo.HedgeCommission = ladderInfo.Hedge > 0 ? ladderInfo.Hedge * bfCommission : ladderInfo.Hedge;
                                            }
                                            else
                                            {
                                                // Otherwise the row adds the back win, Stake * (Odd
                                                // - 1), minus the same stake times (row.Odd - 1).
                                                // Example: back 10 at 3.0 against a row at 2.0 adds
                                                // 10 * 2 - 10 * 1 = 10.
                                                var stake1 = bet.Stake;
                                                var stake2 = bet.Stake * (bet.Odd - 1);
                                                var absStake1 = Math.Abs(stake1);
                                                ladderInfo.Hedge += (stake2) - (absStake1 * (ladderInfo.Odd - 1));
                                                ladderInfo.HedgeCommission = ladderInfo.Hedge > 0 ? ladderInfo.Hedge * bfCommission : ladderInfo.Hedge;
                                            }
                                        }

                                        // HedgeData rows always use the HEDGE formula, whatever
                                        // ProfitMode is.
                                        foreach (var ladderInfo in sel.HedgeData)
                                        {
                                            ladderInfo.Hedge += (bet.Odd / ladderInfo.Odd * bet.Stake) - bet.Stake;
                                            ladderInfo.HedgeCommission = ladderInfo.Hedge > 0 ? ladderInfo.Hedge * bfCommission : ladderInfo.Hedge;
                                        }

                                        // Profit gains the net win Stake * (Odd - 1), and
                                        // SessionProfit gains Odd * Stake. Example: back 10 at 3.0
                                        // adds 20 to Profit and 30 to SessionProfit.
                                        sel.SessionProfit += bet.Odd * bet.Stake;
                                        sel.Profit += bet.Stake * (bet.Odd - 1);
                                        sel.ProfitCommission = sel.Profit > 0 ? sel.Profit * bfCommission : sel.Profit;

                                        // In an ODDS market every other selection's Profit drops
                                        // by the stake, 10 in the example above, with its
                                        // commission figure recomputed.
                                        if (market.BettingType == MarketBettingType.ODDS)
                                        {
                                            foreach (var innerSelection in market.Selections.Where(l => l.Id != sel.Id))
                                            {
                                                innerSelection.Profit -= bet.Stake;
                                                innerSelection.ProfitCommission = innerSelection.Profit > 0 ? innerSelection.Profit * bfCommission : innerSelection.Profit;
                                            }
                                        }

                                        // Setting IsProcessed inside the lock makes the next
                                        // pass's filter skip this entry.
                                        bet.IsProcessed = true;
                                        sel.HasBet = true;

                                        // Only entries whose PlacedDate is less than one minute
                                        // old make a sound; older ones are folded in silently.
                                        if (bet.PlacedDate.AddMinutes(1) > DateTime.Now)
                                        {
                                            System.Media.SoundPlayer player = null;

                                            // The stored setting is cast to Sounds, and each case
                                            // picks one embedded sound. A value with no case
                                            // leaves player null, so nothing plays.
                                            // SoundPlayer.Play returns without waiting for the
                                            // sound to end.
                                            switch ((Sounds)Properties.Settings.Default.MatchedBetSoundSetting)
                                            {
                                                case Sounds.VOZ:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.voz);
                                                    break;
                                                case Sounds.CAIXA:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.caixa);
                                                    break;
                                                case Sounds.TOM:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.tom1);
                                                    break;
                                                case Sounds.APITO:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.apito);
                                                    break;
                                                case Sounds.MOEDA:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.moeda);
                                                    break;
                                                case Sounds.CAIXA2:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.caixa2);
                                                    break;
                                                case Sounds.SUSPENDED:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.mercado_suspenso);
                                                    break;
                                                case Sounds.BET_PLACED:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.aposta_colocada);
                                                    break;
                                                case Sounds.GOING_PLAY:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.vai_entrar_em_directo);
                                                    break;
                                                case Sounds.INPLAY:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.em_directo);
                                                    break;
                                                case Sounds.SUSPENDED_EN:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.market_suspended);
                                                    break;
                                                case Sounds.BET_PLACED_EN:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.bet_placed);
                                                    break;
                                                case Sounds.GOING_PLAY_EN:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.market_going_live);
                                                    break;
                                                case Sounds.INPLAY_EN:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.market_live);
                                                    break;
                                            }

                                            if (player != null)
                                                player.Play();
                                        }
                                    }
                                }

                                // Every back entry of the selection, processed or not, is checked
                                // for follow-ups. ProcessTO and ProcessSL limit each follow-up to
                                // one per entry. Because fragments are separate entries, each
                                // fragment gets its own follow-up.
                                foreach (var bet in market.BetsBack.Where(l => l.SelectionId == sel.Id && l.Handicap == sel.Handicap))
                                {
                                    // keyID joins bet id and match id and is passed into each
                                    // follow-up Bet, tying it to this fragment.
                                    var keyID = bet.Id + "|" + bet.TransactionId;
                                    // Each follow-up block has its own try, so a bad entry is
                                    // logged without skipping the other block or the remaining
                                    // bets.
                                    try
                                    {
                                        lock (sel.LockTickOffset)
                                        {
                                            if (sel.BetsTickOffset.Exists(l => l.Contains(bet.Id + "|")) && !bet.ProcessTO)
                                            {
                                                var tickOffset = sel.BetsTickOffset.Find(l => l.Contains(bet.Id + "|"));
                                                var offset = Convert.ToInt32(tickOffset.Split('|')[1]);
                                                // This closes the back fragment with a LAY at the
                                                // tick-shifted odd. With hedge flag "1", the stake
                                                // is scaled by the ratio of the two odds and rounded
                                                // to cents. Example: back 10 at 3.0 with a shifted
                                                // odd of 2.5 gives 3.0 / 2.5 * 10 = 12.00. Without
                                                // the flag, the stake stays 10.
                                                if (offset > 0)
                                                {
                                                    var hedged = tickOffset.Split('|')[2].Equals("1");

                                                    var odd = BetfairService.GetOdd(bet.Odd, -offset);
                                                    var stake = hedged ? Math.Round(((bet.Odd / odd) * bet.Stake), 2) : bet.Stake;

                                                    // The new bet id is DateTime.Now.Ticks as text.
                                                    // PlaceBet receives the open market whose MarketId
                                                    // matches, or null if none matches.
                                                    var tickOffsetBet = new Bet(
                                                        DateTime.Now.Ticks.ToString(),
                                                        "0",
                                                        sel.MarketId,
                                                        sel.Id,
                                                        Side.LAY,
                                                        odd,
                                                        stake,
                                                        false, DateTime.Now, BetDefinition.BetPersistence, 0, keyID, BetDefinition.FractionalOdds, sel.Wallet);
                                                    tickOffsetBet.SelectionName = sel.NameComplete;
                                                    tickOffsetBet.IsHedge = hedged;
                                                    this.PlaceBet(tickOffsetBet, this.openMarkets.FirstOrDefault(l => l.MarketId == tickOffsetBet.MarketId));

                                                    // GetOdd is called with the same signed count as
                                                    // when the marker was set, so this clears that row's
                                                    // TickOffset flag.
                                                    var laddderInfo = sel.LadderData.FirstOrDefault(l => l.Odd == odd);
                                                    if (laddderInfo != null)
                                                    {
                                                        laddderInfo.TickOffset = false;
                                                    }
                                                }
                                                // ProcessTO is set even when the count is zero or
                                                // negative, so such an entry is consumed without
                                                // placing anything.
                                                bet.ProcessTO = true;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        this.AddErrorToList(ex.ToString());
                                    }

                                    try
                                    {
                                        lock (sel.LockStopLoss)
                                        {
                                            // The stop-loss follow-up is a LAY at GetOdd(bet.Odd,
                                            // offset) with the same stake rule. It is not placed,
                                            // only added to sel.StopLossBets.
                                            if (sel.BetsStopLoss.Exists(l => l.Contains(bet.Id + "|")) && !bet.ProcessSL)
                                            {
                                                var stopLoss = sel.BetsStopLoss.Find(l => l.Contains(bet.Id + "|"));
                                                var offset = Convert.ToInt32(stopLoss.Split('|')[1]);
                                                if (offset > 0)
                                                {
                                                    var hedged = stopLoss.Split('|')[2].Equals("1");

                                                    var odd = BetfairService.GetOdd(bet.Odd, offset);
                                                    var stake = hedged ? Math.Round(((bet.Odd / odd) * bet.Stake), 2) : bet.Stake;

                                                    var stopLossBet = new Bet(
                                                        DateTime.Now.Ticks.ToString(),
                                                        "0",
                                                        sel.MarketId,
                                                        sel.Id,
                                                        Side.LAY,
                                                        odd,
                                                        stake, false, DateTime.Now, BetDefinition.BetPersistence, 0, keyID, BetDefinition.FractionalOdds, sel.Wallet);
                                                    stopLossBet.SelectionName = sel.NameComplete;
                                                    stopLossBet.IsHedge = hedged;
                                                    sel.StopLossBets.Add(stopLossBet);                                                    

                                                }
                                                // As with ProcessTO, the entry is consumed even when
                                                // no order was built.
                                                bet.ProcessSL = true;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        this.AddErrorToList(ex.ToString());
                                    }

                                    // OriginalBets entries start with a bet id. The text after the
                                    // first "|" is compared with OriginalBet of the queued
                                    // stop-loss orders. A match removes that queued order and
                                    // clears the StopLoss flag on the row at its odd. This runs on
                                    // every pass for every back entry.
                                    if (sel.OriginalBets.Exists(l => l.IndexOf(bet.Id.ToString()) == 0))
                                    {
                                        var betInfo = sel.OriginalBets.Find(l => l.IndexOf(bet.Id.ToString()) == 0);
                                        var stopLossInfo = betInfo.Substring(betInfo.IndexOf("|") + 1);

                                        var stopLossBet = sel.StopLossBets.Find(l => l.OriginalBet.Equals(stopLossInfo));
                                        if (stopLossBet != null)
                                        {
                                            sel.StopLossBets.Remove(stopLossBet);

                                            var laddderInfo = sel.LadderData.FirstOrDefault(l => l.Odd == stopLossBet.Odd);
                                            if (laddderInfo != null)
                                            {
                                                laddderInfo.StopLoss = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The lay side mirrors the back side with signs reversed, under
                        // LockLayBets.
                        if (market.BetsLay != null)
                        {
                            lock (market.LockLayBets)
                            {
                                foreach (var bet in market.BetsLay.Where(l => !l.IsProcessed && l.SelectionId == sel.Id && l.Handicap == sel.Handicap))
                                {
                                    lock (market.LockHedge)
                                    {
                                        foreach (var ladderInfo in sel.LadderData)
                                        {
                                            if (base.BetDefinition.ProfitMode == ProfitType.HEDGE)
                                            {
                                                // In HEDGE mode each row adds Stake - Odd / row.Odd
                                                // * Stake. Example: lay 10 at 3.0 against a row at
                                                // 2.0 adds 10 - 15 = -5.
                                                ladderInfo.Hedge += (bet.Stake) - (bet.Odd / ladderInfo.Odd * bet.Stake);
                                                ladderInfo.HedgeCommission = ladderInfo.Hedge > 0 ? ladderInfo.Hedge * bfCommission : ladderInfo.Hedge;
                                            }
                                            else
                                            {
                                                // Otherwise the row adds minus the lay liability
                                                // plus the same stake times (row.Odd - 1). Example:
                                                // lay 10 at 3.0 against a row at 2.0 adds -10 * 2 +
                                                // 10 * 1 = -10.
                                                var stake1 = bet.Stake;
                                                var stake2 = -bet.Stake * (bet.Odd - 1);
                                                var absStake1 = Math.Abs(stake1);
                                                ladderInfo.Hedge += (stake2) + (absStake1 * (ladderInfo.Odd - 1));
                                                ladderInfo.HedgeCommission = ladderInfo.Hedge > 0 ? ladderInfo.Hedge * bfCommission : ladderInfo.Hedge;
                                            }
                                        }

                                        foreach (var ladderInfo in sel.HedgeData)
                                        {
                                            ladderInfo.Hedge += (bet.Stake) - (bet.Odd / ladderInfo.Odd * bet.Stake);
                                            ladderInfo.HedgeCommission = ladderInfo.Hedge > 0 ? ladderInfo.Hedge * bfCommission : ladderInfo.Hedge;
                                        }

                                        // Profit loses the liability Stake * (Odd - 1), and
                                        // SessionProfit loses Odd * Stake. Example: lay 10 at 3.0
                                        // takes 20 and 30 off.
                                        sel.SessionProfit -= bet.Odd * bet.Stake;
                                        sel.Profit -= bet.Stake * (bet.Odd - 1);
                                        sel.ProfitCommission = sel.Profit > 0 ? sel.Profit * bfCommission : sel.Profit;

                                        // In an ODDS market every other selection's Profit gains
                                        // the lay stake.
                                        if (market.BettingType == MarketBettingType.ODDS)
                                        {
                                            foreach (var innerSelection in market.Selections.Where(l => l.Id != sel.Id))
                                            {
                                                innerSelection.Profit += bet.Stake;
                                                innerSelection.ProfitCommission = innerSelection.Profit > 0 ? innerSelection.Profit * bfCommission : innerSelection.Profit;
                                            }
                                        }

                                        bet.IsProcessed = true;
                                        sel.HasBet = true;

                                        // The one-minute rule and sound setting match the back
                                        // side.
                                        if (bet.PlacedDate.AddMinutes(1) > DateTime.Now)
                                        {
                                            System.Media.SoundPlayer player = null;

                                            switch ((Sounds)Properties.Settings.Default.MatchedBetSoundSetting)
                                            {
                                                case Sounds.VOZ:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.voz);
                                                    break;
                                                case Sounds.CAIXA:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.caixa);
                                                    break;
                                                case Sounds.TOM:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.tom1);
                                                    break;
                                                case Sounds.APITO:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.apito);
                                                    break;
                                                case Sounds.MOEDA:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.moeda);
                                                    break;
                                                case Sounds.CAIXA2:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.caixa2);
                                                    break;
                                                case Sounds.SUSPENDED:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.mercado_suspenso);
                                                    break;
                                                case Sounds.BET_PLACED:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.aposta_colocada);
                                                    break;
                                                case Sounds.GOING_PLAY:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.vai_entrar_em_directo);
                                                    break;
                                                case Sounds.INPLAY:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.em_directo);
                                                    break;
                                                case Sounds.SUSPENDED_EN:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.market_suspended);
                                                    break;
                                                case Sounds.BET_PLACED_EN:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.bet_placed);
                                                    break;
                                                case Sounds.GOING_PLAY_EN:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.market_going_live);
                                                    break;
                                                case Sounds.INPLAY_EN:
                                                    player = new System.Media.SoundPlayer(Properties.Resources.market_live);
                                                    break;
                                            }

                                            if (player != null)
                                                player.Play();
                                        }
                                    }
                                }

                                // Lay fragments get BACK follow-ups. The tick offset uses
                                // GetOdd(bet.Odd, offset) and is placed at once. The stop loss
                                // uses the negated count and is only queued.
                                foreach (var bet in market.BetsLay.Where(l => l.SelectionId == sel.Id && l.Handicap == sel.Handicap))
                                {
                                    var keyID = bet.Id + "|" + bet.TransactionId;
                                    try
                                    {
                                        lock (sel.LockTickOffset)
                                        {
                                            if (sel.BetsTickOffset.Exists(l => l.Contains(bet.Id + "|")) && !bet.ProcessTO)
                                            {
                                                var tickOffset = sel.BetsTickOffset.Find(l => l.Contains(bet.Id + "|"));
                                                var offset = Convert.ToInt32(tickOffset.Split('|')[1]);
                                                if (offset > 0)
                                                {
                                                    var hedged = tickOffset.Split('|')[2].Equals("1");

                                                    var odd = BetfairService.GetOdd(bet.Odd, offset);
                                                    // The stake rule is the same. Example: hedged lay 10
                                                    // at 3.0 with a shifted odd of 3.5 gives 3.0 / 3.5 *
                                                    // 10, rounded to 8.57.
                                                    var stake = hedged ? Math.Round(((bet.Odd / odd) * bet.Stake), 2) : bet.Stake;

                                                    var tickOffsetBet = new Bet(
                                                        DateTime.Now.Ticks.ToString(),
                                                        "0",
                                                        sel.MarketId,
                                                        sel.Id,
                                                        Side.BACK,
                                                        odd,
                                                        stake,
                                                        false, DateTime.Now, BetDefinition.BetPersistence, 0, keyID, BetDefinition.FractionalOdds, sel.Wallet);
                                                    tickOffsetBet.SelectionName = sel.NameComplete;
                                                    tickOffsetBet.IsHedge = hedged;
                                                    this.PlaceBet(tickOffsetBet, this.openMarkets.FirstOrDefault(l => l.MarketId == tickOffsetBet.MarketId));

                                                    var laddderInfo = sel.LadderData.FirstOrDefault(l => l.Odd == odd);
                                                    if (laddderInfo != null)
                                                    {
                                                        laddderInfo.TickOffset = false;
                                                    }
                                                }
                                                bet.ProcessTO = true;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        this.AddErrorToList(ex.ToString());
                                    }

                                    try
                                    {
                                        lock (sel.LockStopLoss)
                                        {
                                            if (sel.BetsStopLoss.Exists(l => l.Contains(bet.Id + "|")) && !bet.ProcessSL)
                                            {
                                                var stopLoss = sel.BetsStopLoss.Find(l => l.Contains(bet.Id + "|"));
                                                var offset = Convert.ToInt32(stopLoss.Split('|')[1]);
                                                if (offset > 0)
                                                {
                                                    var hedged = stopLoss.Split('|')[2].Equals("1");

                                                    // The negated count matches the sign used when this
                                                    // lay bet's StopLoss marker was set.
                                                    var odd = BetfairService.GetOdd(bet.Odd, -offset);
                                                    var stake = hedged ? Math.Round(((bet.Odd / odd) * bet.Stake), 2) : bet.Stake;

                                                    var stopLossBet = new Bet(
                                                        DateTime.Now.Ticks.ToString(),
                                                        "0",
                                                        sel.MarketId,
                                                        sel.Id,
                                                        Side.BACK,
                                                        odd,
                                                        stake, false, DateTime.Now, BetDefinition.BetPersistence, 0, keyID, BetDefinition.FractionalOdds, sel.Wallet);
                                                    stopLossBet.SelectionName = sel.NameComplete;
                                                    stopLossBet.IsHedge = hedged;
                                                    sel.StopLossBets.Add(stopLossBet);

                                                }
                                                bet.ProcessSL = true;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        this.AddErrorToList(ex.ToString());
                                    }

                                    // The OriginalBets cleanup is the same as for back entries.
                                    if (sel.OriginalBets.Exists(l => l.IndexOf(bet.Id.ToString()) == 0))
                                    {
                                        var betInfo = sel.OriginalBets.Find(l => l.IndexOf(bet.Id.ToString()) == 0);
                                        var stopLossInfo = betInfo.Substring(betInfo.IndexOf("|") + 1);

                                        var stopLossBet = sel.StopLossBets.Find(l => l.OriginalBet.Equals(stopLossInfo));
                                        if (stopLossBet != null)
                                        {
                                            sel.StopLossBets.Remove(stopLossBet);

                                            var laddderInfo = sel.LadderData.FirstOrDefault(l => l.Odd == stopLossBet.Odd);
                                            if (laddderInfo != null)
                                            {
                                                laddderInfo.StopLoss = false;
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
                    // An exception not caught by the inner blocks ends the pass here and is
                    // logged. Changes already made, including IsProcessed, ProcessTO and ProcessSL
                    // flags, stay in place.
                    AddErrorToList(ex.ToString());
                }
            }
        }
    }
}
