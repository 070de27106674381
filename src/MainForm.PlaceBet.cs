/*
 * Recalculates each selection's level and hedge figures for a market, and checks and sends bet
 * requests. The delegate in checkHedgeDelegate is started on a worker thread by CheckHedge, while
 * InvokeCheckHedge moves itself onto the UI thread before it computes anything. The calculation
 * holds the market's hedge lock and, inside it, the back and lay bet locks. It writes the results
 * onto the Selection and Market objects and then enables or disables trading on either the sidebar
 * or the matching MarketForm. PlaceBet checks a bet against the loaded markets and shows any
 * bet-delay alerts. It then either hands the bet to a training BackgroundWorker or builds a LIMIT
 * PlaceInstruction for BetfairClient.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.UserControls;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Runs the delegate in checkHedgeDelegate asynchronously with no callback and no state. It
        /// returns the IAsyncResult, or null after logging if BeginInvoke throws.
        /// </summary>
        private IAsyncResult CheckHedge(Market market)
        {
            try
            {
                return checkHedgeDelegate.BeginInvoke(market, null, null);
            }
            catch (Exception exc)
            {
                AddErrorToList(exc.ToString());
                return null;
            }
        }

        /// <summary>
        /// When called off the UI thread, it calls itself again through Control.Invoke, which
        /// blocks the caller until the UI thread has finished the calculation. On the UI thread it
        /// computes the figures directly.
        /// </summary>
        private void InvokeCheckHedge(Market market)
        {
            // Check if the calling thread has ownership of the Control.
            if (this.InvokeRequired)
            {
                try
                {
                    InvokeCheckHedgeDelegate d = new InvokeCheckHedgeDelegate(InvokeCheckHedge);
                    this.Invoke(d, new object[] { market });
                }
                catch (Exception exc)
                {
                    AddErrorToList(exc.ToString());
                }
            }
            else
            {
                try
                {
                    // Serialises recalculation per market. The back and lay bet locks are always
                    // taken inside this one, so the lock order is hedge first, then bets.
                    lock (market.LockHedge)
                    {
                        double profit = 0;

                        bool hasProfitDifference = false;

                        // First() throws on a market with no selections. The catch below then only
                        // logs the error.
                        double firstProfit = market.Selections.First().Profit;

                        foreach (Selection sel in market.Selections)
                        {
                            // HedgeProfit starts as a copy of Profit, and the ODDS redistribution
                            // further down then shifts it.
                            sel.HedgeProfit = sel.Profit;

                            // A gap of more than 0.05 from the first selection marks the profits
                            // as uneven, for example 10.00 against 10.10. Against 10.04 nothing is
                            // marked. Uneven profits enable the redistribution and keep trading
                            // enabled below.
                            if (Math.Abs(firstProfit - sel.Profit) > 0.05)
                            {
                                hasProfitDifference = true;
                            }

                            // Unless the ODDS loop overwrites it, the market profit ends up as the
                            // last selection's Profit.
                            profit = sel.Profit;

                            // levelStake nets stakes, with backs subtracted and lays added. level
                            // is the net result if this selection wins. hedge sums the per-bet
                            // result of closing each bet at the current opposite price.
                            double levelStake = 0;
                            double level = 0;
                            double hedge = 0;
                            if (market.BetsBack != null)
                            {
                                lock (market.LockBackBets)
                                {
                                    foreach (Bet l in market.BetsBack.Where(l => l.SelectionId == sel.Id && l.Handicap == sel.Handicap))
                                    {
                                        levelStake -= l.Stake;
                                        level += l.Stake * (l.Odd - 1);
                                        // For a back of 10 at 3.0 against a lay price of 2.0, this
                                        // adds 3/2*10-10 = 5. A missing LayOdd divides by 1000,
                                        // which gives roughly minus the stake.
                                        hedge += l.Odd / (sel.LayOdd == null ? 1000 : Convert.ToDouble(sel.LayOdd)) * l.Stake - l.Stake;
                                    }
                                }
                            }
                            if (market.BetsLay != null)
                            {
                                lock (market.LockLayBets)
                                {
                                    foreach (Bet l in market.BetsLay.Where(l => l.SelectionId == sel.Id && l.Handicap == sel.Handicap))
                                    {
                                        levelStake += l.Stake;
                                        level -= l.Stake * (l.Odd - 1);
                                        // For a lay of 10 at 2.0 against a back price of 2.5, this
                                        // adds 10-0.8*10 = 2. A missing BackOdd uses 1, which
                                        // gives 10-2*10 = -10.
                                        hedge += l.Stake - l.Odd / (sel.BackOdd == null ? 1 : Convert.ToDouble(sel.BackOdd)) * l.Stake;
                                    }
                                }
                            }

                            sel.LevelStake = levelStake;

                            // With a levelStake of zero, sel.Level is not assigned and keeps
                            // whatever value it already had.
                            if (levelStake != 0)
                            {
                                if (levelStake > 0)
                                {
                                    double tmpStake = Math.Abs(levelStake);
                                    // A net lay position is levelled by backing the net stake. For
                                    // example, a lay of 10 at 2.5 gives a level of -15 and a
                                    // levelStake of 10, and with a back price of 3.0 the Level is
                                    // -15+10*2 = 5. A missing price falls back to 1.01.
                                    double backOdd = sel.BackOdd == null ? 1.01 : Convert.ToDouble(sel.BackOdd);
                                    sel.Level = level + tmpStake * (backOdd - 1);
                                }
                                else
                                {
                                    double tmpStake = Math.Abs(levelStake);
                                    // A net back position is levelled by laying the net stake at
                                    // the lay price, which falls back to 1000.
                                    double layOdd = sel.LayOdd == null ? 1000 : Convert.ToDouble(sel.LayOdd);
                                    sel.Level = level - tmpStake * (layOdd - 1);
                                }
                            }
                            // Positive values are scaled by bfCommission, while losses are kept
                            // unchanged. The same rule is used for the hedge and market figures.
                            sel.LevelCommission = sel.Level > 0 ? sel.Level * bfCommission : sel.Level;
                            sel.Hedge = hedge;
                            sel.HedgeCommission = sel.Hedge > 0 ? sel.Hedge * bfCommission : sel.Hedge;
                        }

                        // Only ODDS markets get the redistribution and the profit updates. Every
                        // other betting type just has trading disabled.
                        if (market.BettingType == MarketBettingType.ODDS)
                        {
                            // OrderBy buffers the filtered selections when the loop starts, so
                            // clearing HasBet inside the loop does not change which selections are
                            // visited. Selections with bets are visited from lowest to highest
                            // Profit.
                            foreach (Selection sel in market.Selections.Where(l => l.HasBet).OrderBy(l => l.Profit))
                            {
                                if (hasProfitDifference)
                                {
                                    // This is recomputed on every pass, because earlier passes
                                    // have already moved the HedgeProfit values.
                                    long maxSel = market.Selections.OrderByDescending(l => l.HedgeProfit).First().Id;

                                    double maxButSel;

                                    // The target is the lowest HedgeProfit among the other
                                    // selections without a bet, excluding the current best. If
                                    // none exist, it falls back to the highest HedgeProfit among
                                    // all other selections.
                                    if (market.Selections.FirstOrDefault(l => l.Id != sel.Id && l.Id != maxSel && !l.HasBet) == null)
                                    {
                                        maxButSel = market.Selections.Where(l => l.Id != sel.Id).OrderByDescending(l => l.HedgeProfit).First().HedgeProfit;
                                    }
                                    else
                                    {
                                        maxButSel = market.Selections.Where(l => l.Id != sel.Id	&& l.Id != maxSel && !l.HasBet).OrderBy(l => l.HedgeProfit).First().HedgeProfit;
                                    }

                                    double minSel = maxButSel;

                                    // Here sel sits below the target, so it gains odd-1 per unit
                                    // of stake while every other selection loses the stake. For
                                    // example, with H=-20, a target of 10 and an odd of 3, the
                                    // stake is (20+10)/3 = 10. sel becomes -20+20 = 0 and the
                                    // target becomes 10-10 = 0.
                                    if (sel.HedgeProfit < minSel)
                                    {
                                        double layOdd = sel.BackOdd == null ? 1.01 : Convert.ToDouble(sel.BackOdd);

                                        double newHedgeStake = Math.Abs((Math.Abs(sel.HedgeProfit) + (sel.HedgeProfit >= 0 ? -minSel : minSel)) / layOdd);

                                        sel.HedgeProfit += newHedgeStake * (layOdd - 1);

                                        foreach (Selection l in market.Selections.Where(l => l.Id != sel.Id))
                                        {
                                            l.HedgeProfit -= newHedgeStake;
                                        }
                                    }
                                    else if (sel.HedgeProfit > minSel)
                                    {
                                        // Here sel sits above the target, so it loses odd-1 per
                                        // unit of stake while the others gain it. For example,
                                        // with H=30, a target of 10 and an odd of 2, the stake is
                                        // (30-10)/2 = 10. sel becomes 30-10 = 20 and the target
                                        // becomes 10+10 = 20.
                                        double backOdd = sel.LayOdd == null ? 1000 : Convert.ToDouble(sel.LayOdd);
                                        double newHedgeStake = Math.Abs((Math.Abs(sel.HedgeProfit) + (sel.HedgeProfit >= 0 ? -minSel : minSel)) / backOdd);

                                        sel.HedgeProfit -= newHedgeStake * (backOdd - 1);

                                        foreach (Selection l in market.Selections.Where(l => l.Id != sel.Id))
                                        {
                                            l.HedgeProfit += newHedgeStake;
                                        }
                                    }

                                    // The market profit takes the adjusted value of the last
                                    // selection processed, which is the one that had the highest
                                    // original Profit.
                                    profit = sel.HedgeProfit;
                                }
                                else
                                {
                                    // When profits are already even, every selection with a bet
                                    // has its HasBet flag cleared.
                                    sel.HasBet = false;
                                }
                            }

                            market.Profit = profit;
                            market.ProfitCommission = market.Profit > 0 ? market.Profit * bfCommission : market.Profit;

                            if (hasProfitDifference)
                            {
                                // CurrentProfit is only refreshed in the even-profit branch. The
                                // hedge gain is therefore measured against the profit recorded the
                                // last time the profits were level.
                                market.CurrentHedgeProfit = market.Profit - market.CurrentProfit;
                                market.CurrentHedgeProfitCommission = market.CurrentHedgeProfit > 0 ? market.CurrentHedgeProfit * bfCommission : market.CurrentHedgeProfit;

                                if (market.Id == activeMarketId)
                                {
                                    // Trading is enabled unless the detail control is showing a
                                    // bet delay. For markets not shown in the main window, the
                                    // matching MarketForm is used, and if no such form is open
                                    // nothing changes.
                                    ucSidebar.ucMarketInfo.ucMarketDetail.ChangeTradeStatus(!ucSidebar.ucMarketInfo.ucMarketDetail.IsBetDelay);
                                }
                                else
                                {
                                    MarketForm marketForm = openMarkets.FirstOrDefault(l => l.MarketId == market.Id);
                                    if (marketForm != null)
                                    {
                                        marketForm.ucMarketInfo.ucMarketDetail.ChangeTradeStatus(!marketForm.ucMarketInfo.ucMarketDetail.IsBetDelay);
                                    }
                                }
                            }
                            else
                            {
                                market.CurrentHedgeProfit = 0;
                                market.CurrentHedgeProfitCommission = 0;

                                // This records the level profit that later hedge gains are
                                // measured against.
                                market.CurrentProfit = market.Profit;

                                if (market.Id == activeMarketId)
                                {
                                    ucSidebar.ucMarketInfo.ucMarketDetail.ChangeTradeStatus(false);
                                }
                                else
                                {
                                    MarketForm marketForm = openMarkets.FirstOrDefault(l => l.MarketId == market.Id);
                                    if (marketForm != null)
                                    {
                                        marketForm.ucMarketInfo.ucMarketDetail.ChangeTradeStatus(false);
                                    }
                                }
                            }
                        }
                        else if (market.Id == activeMarketId)
                        {
                            ucSidebar.ucMarketInfo.ucMarketDetail.ChangeTradeStatus(false);
                        }
                        else
                        {
                            MarketForm marketForm = openMarkets.FirstOrDefault(l => l.MarketId == market.Id);
                            if (marketForm != null)
                            {
                                marketForm.ucMarketInfo.ucMarketDetail.ChangeTradeStatus(false);
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    AddErrorToList(exc.ToString());
                }
            }
        }

        /// <summary>
        /// A null form means the alerts go to the main window's views, and only when this market is
        /// the active one.
        /// </summary>
        public override void PlaceBet(Bet bet)
        {
            PlaceBet(bet, null);
        }

        public override void PlaceBet(Bet bet, MarketForm marketForm)
        {
            try
            {
                // Stakes below the currency minimum are allowed, but they get the special price,
                // size and delay handling further down.
                double minimumStake = BetfairService.GetMinimumStake(user.Currency);
                
                // Zero and negative stakes are dropped silently, with no dialog.
                if (bet.Stake <= 0)
                {
                    return;
                }

                Market market = markets.FirstOrDefault(l => l.Id == bet.MarketId);

                // An unknown market, or a selection and handicap pair that is not in the market,
                // is also dropped silently.
                if (market == null || market.Selections == null || market.Selections.FirstOrDefault(l => l.Id == bet.SelectionId && l.Handicap == bet.Handicap) == null)
                {
                    return;
                }

                if (market.Status != MarketStatus.OPEN)
                {
                    // Shows a modal error owned by this form that includes the market's status
                    // text.
                    new MessageForm(MainFormStrings.GenericErrorMsg + "\r\n" + MainFormStrings.Market + " " + market.StatusText, MainFormStrings.GenericErrorTitle).ShowDialog(this);
                    return;
                }

                // The market is looked up again, and this time a missing market produces an error
                // dialog.
                market = markets.FirstOrDefault(l => l.Id == bet.MarketId);
                if (market == null)
                {
                    new MessageForm(MainFormStrings.GenericErrorMsg, MainFormStrings.GenericErrorTitle).ShowDialog(this);
                    return;
                }

                // This lookup matches the selection by Id only, without the handicap.
                Selection selection = market.Selections.FirstOrDefault(l => l.Id == bet.SelectionId);
                if (selection == null)
                {
                    new MessageForm(MainFormStrings.GenericErrorMsg, MainFormStrings.GenericErrorTitle).ShowDialog(this);
                    return;
                }

                // A sub-minimum stake is sent at 1000 for a back or 1.01 for a lay. If the
                // selection's current price already equals that value, the bet is refused with an
                // error.
                if (bet.Stake < minimumStake)
                {
                    if ((bet.Side == Side.BACK && (selection.BackOdd != null && (double)selection.BackOdd == 1000d)) ||
                        (bet.Side == Side.LAY && (selection.LayOdd != null && (double)selection.LayOdd == 1.01)))
                    {
                        new MessageForm(MainFormStrings.GenericErrorMsg, MainFormStrings.GenericErrorTitle).ShowDialog(this);
                        return;
                    }
                }

                if (market.BetDelay > 0)
                {
                    // Sub-minimum stakes get twice the delay, so a BetDelay of 5 alerts for 10
                    // seconds.
                    int delaySec = bet.Stake < minimumStake ? market.BetDelay * 2 : market.BetDelay;

                    if (marketForm == null)
                    {
                        if (activeMarketId == market.Id)
                        {
                            // The alert goes to the ladder or the chart, depending on the market's
                            // view mode. The market detail panel is alerted in either case.
                            if (market.ViewMode == ViewMode.LADDER)
                            {
                                ucDetail.ucLadder.AlertBet(delaySec, bet.Odd, bet.SelectionId, bet.Side);
                            }
                            else if (market.ViewMode == ViewMode.CHART)
                            {
                                ucDetail.ucChart.AlertBet(delaySec, bet.Odd, bet.SelectionId, bet.Side);
                            }
                            ucSidebar.ucMarketInfo.ucMarketDetail.AlertBet(delaySec);
                        }
                    }
                    else
                    {
                        if (market.ViewMode == ViewMode.LADDER)
                        {
                            marketForm.ucDetail.ucLadder.AlertBet(delaySec, bet.Odd, bet.SelectionId, bet.Side);
                        }
                        else if (market.ViewMode == ViewMode.CHART)
                        {
                            marketForm.ucDetail.ucChart.AlertBet(delaySec, bet.Odd, bet.SelectionId, bet.Side);
                        }
                        marketForm.ucMarketInfo.ucMarketDetail.AlertBet(delaySec);
                    }
                }
                
                // In training mode no request is sent. Instead, a new, unretained BackgroundWorker
                // runs PlaceTrainingBet_DoWork with the bet as its argument.
                if (trainingMode)
                {
                    System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker();
                    backgroundWorker.DoWork += PlaceTrainingBet_DoWork;
                    backgroundWorker.RunWorkerAsync(bet);
                }
                else
                {
                    PlaceBetAsyncRequest(bet, marketForm);
                }
            }
            catch (Exception exc)
            {
                AddErrorToList(exc.ToString());
            }
        }

        /// <summary>
        /// Each call increments user.APIs before it builds the request. The bet is stored on the
        /// form so that the callback, which receives the bet as its async state, can reach it.
        /// </summary>
        private IAsyncResult PlaceBetAsyncRequest(Bet bet, MarketForm marketForm)
        {
            try
            {
                user.APIs++;
                double minimumStake = BetfairService.GetMinimumStake(user.Currency);
                bet.MarketForm = marketForm;
                // A sub-minimum stake is raised to the minimum and placed at an extreme price. For
                // example, with a minimum of 2, a back of 0.5 at 3.0 is sent as a size of 2 at
                // 1000. The size is rounded to two decimals.
                double size = bet.Stake < minimumStake ? minimumStake : bet.Stake;
                double price = bet.Stake < minimumStake ? bet.Side == Side.BACK ? 1000d : 1.01 : bet.Odd;

                PlaceInstruction pi = new PlaceInstruction
                {
                    OrderType = OrderType.LIMIT,
                    SelectionId = bet.SelectionId,
                    Handicap = bet.Handicap,
                    Side = bet.Side,
                    LimitOrder = new LimitOrder
                    {
                        Size = Math.Round(size, 2),
                        Price = price,
                        PersistenceType = bet.PersistenceType
                    }
                };

                var piList = new List<PlaceInstruction>
                {
                    pi
                };
                // Sends a single instruction to the Betfair client, and a Wallet of "AUS" sets the
                // wallet flag. The callback is PlaceBetsAsyncCallback, and on an exception the
                // error is logged and null is returned.
                return BetfairClient.BeginPlaceOrders(bet.MarketId, piList, bet.Wallet.Equals("AUS"), PlaceBetsAsyncCallback, bet);
            }
            catch (Exception exc)
            {
                AddErrorToList(exc.ToString());
                return null;
            }
        }
    }
}
