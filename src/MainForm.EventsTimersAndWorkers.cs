/*
 * Handles keyboard shortcuts on the main form, runs the System.Threading timers that poll account
 * funds, background markets, prices, chart indicators, fill-or-kill cancelling, market lists and
 * keep-alive, and drives the startup background worker. The startup worker loads subscription and
 * market data and reports three progress stages to the form, and its completion handler arms every
 * timer. Each timer callback sets the thread culture and acts only while there is a session; most
 * also skip their work while the window is minimized. All timers except keep-alive are one-shot
 * (period Infinite), so a callback re-arms itself with Change; the paths that send an async
 * request leave the timer unarmed here. Exceptions are logged with AddErrorToList rather than
 * rethrown.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.ServiceModel.Web;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.UserControls;
using CALTADEX.WindowsApp.Util;

#endregion

namespace CALTADEX.WindowsApp
{
    public partial class MainForm : BaseForm
    {
        #region Form Events

        /// <summary>
        /// Matching is case-insensitive because each configured key is compared in both its upper
        /// and lower form. Convert.ToChar throws unless the setting is exactly one character, and
        /// the catch below logs that. Only the first matching branch runs, and nothing happens
        /// unless the detail view is shown, home is hidden and shortcuts are allowed.
        /// </summary>
        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (ucDetail.Visible && !ucHome.Visible && Settings.Default.AllowShortcutKeys)
                {
                    // CurrentMarket is read once so every branch works on the same market even if
                    // the selection changes meanwhile.
                    var market = CurrentMarket;
                    if (market != null)
                    {
                        string msgKey;
                        if (e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCancelBackBets.ToUpper())) || e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCancelBackBets.ToLower())))
                        {
                            msgKey = string.Format("'{0}' {1}", Settings.Default.KeyCancelBackBets, MainFormStrings.CancelBackBets);
                            ucDetail.ShowShortcutKey(msgKey);
                            // The count is checked before taking the lock, and the filter plus
                            // ToList run inside it, so CancelBetAsyncRequest receives a new list
                            // that later changes to UnmatchedBets cannot alter.
                            if (market.UnmatchedBets != null && market.UnmatchedBets.Count(l => l.Side == Side.BACK) > 0)
                            {
                                lock (market.LockUnmatchedBets)
                                {
                                    CancelBetAsyncRequest(market.UnmatchedBets.Where(l => l.Side == Side.BACK).ToList());
                                }
                            }
                        }
                        else if (e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCancelLayBets.ToUpper())) || e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCancelLayBets.ToLower())))
                        {
                            msgKey = string.Format("'{0}' {1}", Settings.Default.KeyCancelLayBets, MainFormStrings.CancelLayBets);
                            ucDetail.ShowShortcutKey(msgKey);
                            if (market.UnmatchedBets != null && market.UnmatchedBets.Count(l => l.Side == Side.LAY) > 0)
                            {
                                lock (market.LockUnmatchedBets)
                                {
                                    CancelBetAsyncRequest(market.UnmatchedBets.Where(l => l.Side == Side.LAY).ToList());
                                }
                            }
                        }
                        else if (e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCancelAllBets.ToUpper())) || e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCancelAllBets.ToLower())))
                        {
                            msgKey = string.Format("'{0}' {1}", Settings.Default.KeyCancelAllBets, MainFormStrings.CancelAllBets);
                            ucDetail.ShowShortcutKey(msgKey);
                            if (market.UnmatchedBets != null && market.UnmatchedBets.Count > 0)
                            {
                                lock (market.LockUnmatchedBets)
                                {
                                    CancelBetAsyncRequest(market.UnmatchedBets.ToList());
                                }
                            }
                        }
                        else if (e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCenterLadders.ToUpper())) || e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCenterLadders.ToLower())))
                        {
                            msgKey = string.Format("'{0}' {1}", Settings.Default.KeyCenterLadders, MainFormStrings.CenterLadders);
                            ucDetail.ShowShortcutKey(msgKey);
                            // Only the visible view is centred, with the ladder taking priority;
                            // if neither is visible, only the shortcut message is shown.
                            if (ucDetail.ucLadder.Visible)
                                ucDetail.ucLadder.CenterLadders();
                            else if (ucDetail.ucChart.Visible)
                                ucDetail.ucChart.CenterLadders();
                        }
                        else if (e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyTrade.ToUpper())) || e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyTrade.ToLower())))
                        {
                            msgKey = string.Format("'{0}' {1}", Settings.Default.KeyTrade, "Trade");
                            ucDetail.ShowShortcutKey(msgKey);
                            // Reuses the hedge label's click handler directly, with null sender
                            // and arguments.
                            ucSidebar.ucMarketInfo.ucMarketDetail.hedgeLabel_Click(null, null);
                        }
                        else if (e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeySwitchStakePlan.ToUpper())) || e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeySwitchStakePlan.ToLower())))
                        {
                            msgKey = string.Format("'{0}' {1}", Settings.Default.KeySwitchStakePlan, MainFormStrings.SwitchStakingPlan);
                            ucDetail.ShowShortcutKey(msgKey);
                            // Calls the liability handler when the mode is STAKE, the profit
                            // handler when it is LIABILITY, and the stake handler otherwise, so
                            // repeated presses step through the three buttons.
                            if (BetDefinition.BetStakingMode == StakingMode.STAKE)
                                ucSidebar.ucMarketInfo.ucMarketDetail.liabilityButton_Click(null, null);
                            else if (BetDefinition.BetStakingMode == StakingMode.LIABILITY)
                                ucSidebar.ucMarketInfo.ucMarketDetail.profitButton_Click(null, null);
                            else
                                ucSidebar.ucMarketInfo.ucMarketDetail.stakeButton_Click(null, null);
                        }
                        else if (e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeySwitchStake.ToUpper())) || e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeySwitchStake.ToLower())))
                        {
                            msgKey = string.Format("'{0}' {1}", Settings.Default.KeySwitchStake, MainFormStrings.ChangeStake);
                            ucDetail.ShowShortcutKey(msgKey);
                            // Simulates a right-button press on the fourth stake button, with a
                            // synthesized MouseEventArgs at zero coordinates, by calling its
                            // MouseDown handler.
                            ucSidebar.ucMarketInfo.ucMarketDetail.stake4Button_MouseDown(null, new MouseEventArgs(MouseButtons.Right, 0, 0, 0, 0));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a malformed shortcut setting, is logged and the key press
                // is otherwise ignored.
                AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Ctrl+Tab works even when AllowShortcutKeys is off; the Ctrl/Alt digit bets need that
        /// setting and a visible grid.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (ucDetail.Visible && !ucHome.Visible)
                {
                    // Ctrl+Tab cycles to the next market, wrapping from the last to the first. If
                    // the current market is not in the list, IndexOf gives -1 and the cycle goes
                    // to index 0. KeyCode, as Mono's KeyValue includes the modifiers.
                    if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Tab)
                    {
                        if (markets != null && markets.Count > 1)
                        {
                            var index = markets.IndexOf(CurrentMarket);
                            var nextMarket = index + 1 == markets.Count ? markets[0] : markets[index + 1];
                            // Example: with three markets and the current one at index 2, index +
                            // 1 equals Count, so markets[0] is loaded together with its wallet.
                            GetMarketAsyncRequest(nextMarket.Id, nextMarket.Wallet);
                        }
                    }
                    else if (Settings.Default.AllowShortcutKeys && ucDetail.ucGrid.Visible && (e.Modifiers == Keys.Control || e.Modifiers == Keys.Alt))
                    {

                        var market = CurrentMarket;
                        if (market != null)
                        {
                            // Key code 49 is the digit '1', so Ctrl/Alt + 1..9 maps to grid rows
                            // 0..8. Ctrl places a back bet and Alt places a lay bet.
                            var row = (int)e.KeyCode - 49;
                            // Example: Ctrl+5 gives KeyCode 53, so row 4 and the message "Ctrl
                            // +5". Other keys, including numpad digits whose codes are higher,
                            // fall outside 0..8 and are ignored. Modifiers must be exactly Control
                            // or Alt, so Ctrl+Alt places nothing.
                            if (row > -1 && row < 9)
                            {
                                string msg = string.Format("'{0}' {1}", (e.Modifiers == Keys.Control ? "Ctrl +" : "Alt +") + (row + 1), (e.Modifiers == Keys.Control ? MainFormStrings.BackBetText : MainFormStrings.LayBetText));
                                ucDetail.ShowShortcutKey(msg);
                                ucDetail.ucGrid.PlaceBet((e.Modifiers == Keys.Control ? Side.BACK : Side.LAY), row);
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

        #endregion

        #region Delegates

        private delegate void CancelBetsAsyncCallbackDelegate(IAsyncResult result);

        private delegate void CheckHedgeDelegate(Market market);

        private delegate void CheckPracticeBetsDelegate(Market market);

        private delegate void CheckRealBetsDelegate(Market market, Selection sel, Runner runner);

        #endregion

        #region Service

        /// <summary>
        /// Requests the funds for ausWallet only while the request count user.APIs is below
        /// TotalRequestsSetting and the window is not minimized; otherwise it waits another
        /// WalletIntervalSetting. Without a session nothing re-arms the timer here.
        /// </summary>
        private void accountBalanceCallback(object state)
        {
            // Timer callbacks run on thread-pool threads, so the culture is set again on each
            // entry.
            CultureManager.SetCurrentThreadCulture();
            try
            {
                if (hasSession)
                {
                    if (user.APIs < Settings.Default.TotalRequestsSetting && WindowState != FormWindowState.Minimized)
                    {
                        GetAccountFundsAsyncRequest(ausWallet);
                    }
                    else
                    {
                        accountBalanceTimer.Change(Settings.Default.WalletIntervalSetting, Timeout.Infinite);
                    }
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
                accountBalanceTimer.Change(Settings.Default.WalletIntervalSetting, Timeout.Infinite);
            }
        }

        private void backgroundMarketsTimerCallback(object sender)
        {
            CultureManager.SetCurrentThreadCulture();
            try
            {
                List<Market> backgroundMarkets;
                if (hasSession)
                {
                    if (markets != null && markets.Count > 0 && WindowState != FormWindowState.Minimized)
                    {
                        // Background markets are those that are neither the active market nor
                        // shown in an open popup. The result is never null; an empty list falls to
                        // the branch that retries in two seconds.
                        backgroundMarkets = markets.Count(l => l.Id != activeMarketId && !openMarkets.Exists(o => o.MarketId == l.Id)) <= 0 ? new List<Market>() : markets.Where(l => l.Id != activeMarketId && !openMarkets.Exists(o => o.MarketId == l.Id)).ToList();
                        if (backgroundMarkets != null && backgroundMarkets.Count > 0)
                        {
                            BackgroundMarketsAsyncRequest(backgroundMarkets);
                        }
                        else
                        {
                            backgroundMarketsTimer.Change(2000, Timeout.Infinite);
                        }
                    }
                    else
                    {
                        backgroundMarketsTimer.Change(2000, Timeout.Infinite);
                    }
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
                backgroundMarketsTimer.Change(2000, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Refreshes one market per tick in round-robin order, and only if it is being watched
        /// (active with home hidden, or open in a popup). Ladder and chart views get a ladder
        /// refresh and all other views a grid refresh.
        /// </summary>
        private void marketPricesCallback(object state)
        {
            CultureManager.SetCurrentThreadCulture();
            try
            {
                if (hasSession)
                {
                    if (markets != null && markets.Count > 0 && WindowState != FormWindowState.Minimized)
                    {
                        // Example: with markets A, B, C, B moves to C and C wraps to A. If the
                        // remembered market was removed, IndexOf returns -1, which is not Count -
                        // 1, so index 0 is used.
                        if (currentPricesMarket == null || markets.Count == 1)
                            currentPricesMarket = markets.First();
                        else
                            currentPricesMarket = markets.IndexOf(currentPricesMarket) == markets.Count - 1 ? markets.First() : markets[markets.IndexOf(currentPricesMarket) + 1];

                        if ((currentPricesMarket != null) && ((!ucHome.Visible && currentPricesMarket.Id == activeMarketId) || openMarkets.Exists(l => l.MarketId == currentPricesMarket.Id)))
                        {
                            if (user.APIs < Settings.Default.TotalRequestsSetting)
                            {
                                if (currentPricesMarket.ViewMode == ViewMode.LADDER || currentPricesMarket.ViewMode == ViewMode.CHART)
                                    RefreshLadderAsyncRequest(currentPricesMarket);
                                else
                                    RefreshGridAsyncRequest(currentPricesMarket);
                            }
                            else
                            {
                                // Over the request limit the market is skipped this tick and tried
                                // again after PricesIntervalSetting.
                                marketPricesTimer.Change(Settings.Default.PricesIntervalSetting, Timeout.Infinite);
                            }
                        }
                        else
                        {
                            marketPricesTimer.Change(Settings.Default.PricesIntervalSetting, Timeout.Infinite);
                        }
                    }
                    else
                    {
                        // Resetting makes the next non-empty tick start from the first market.
                        currentPricesMarket = null;
                        marketPricesTimer.Change(Settings.Default.PricesIntervalSetting, Timeout.Infinite);
                    }
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
                marketPricesTimer.Change(Settings.Default.PricesIntervalSetting, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Once per second, appends one indicator sample to each selection that has a back or lay
        /// price, and extends its candlesticks from the back price. The timer is re-armed after the
        /// try block, so errors do not stop the sampling, while without a session or while
        /// minimized the tick does nothing but re-arm.
        /// </summary>
        private void chartCallback(object state)
        {
            CultureManager.SetCurrentThreadCulture();
            try
            {
                if (hasSession && markets != null && markets.Count > 0 && WindowState != FormWindowState.Minimized)
                {
                    foreach (var market in markets)
                    {
                        if (market.Selections != null)
                        {
                            foreach (var sel in market.Selections)
                            {
                                if (sel.BackOdd == null && sel.LayOdd == null)
                                    continue;

                                var average = 1d;
                                var upperBand = 1d;
                                var lowerBand = 1d;
                                var bb = 1d;


                                // Removing before adding keeps the moving window at no more than
                                // 21 prices: at Count 21 one is removed and one added, at 20 one
                                // is only added.
                                if (sel.AvgMovel.Count > 20)
                                    sel.AvgMovel.RemoveAt(0);

                                // When only a lay price exists, 1.01 stands in for the back price
                                // here and in the indicators below.
                                sel.AvgMovel.Add(sel.BackOdd != null ? (double)sel.BackOdd : 1.01);

                                var sum = sel.AvgMovel.Sum();
                                average = sum / sel.AvgMovel.Count;
                                var sumsquares = 0d;
                                foreach (var alp in sel.AvgMovel)
                                {
                                    var point = (double)alp;
                                    sumsquares += Math.Pow(point - average, 2);
                                }
                                // This is the population standard deviation (dividing by N), and
                                // the bands sit two deviations either side. Example: prices 2.0
                                // and 2.2 give average 2.1, sum of squares 0.02, deviation 0.1,
                                // bands 2.3 and 1.9.
                                var standardDeviation = Math.Sqrt(sumsquares / sel.AvgMovel.Count);
                                upperBand = average + 2.0 * standardDeviation;
                                lowerBand = average - 2.0 * standardDeviation;

                                // The sample history is capped the same way, at 301 entries.
                                if (sel.ChartData.Count > 300)
                                    sel.ChartData.RemoveAt(0);

                                // w is the back price minus one and is 0 without a back price. l
                                // converts the lay price with 1 / (1 - 1 / lay) and subtracts one,
                                // and is 0 without a lay price. Example: lay 3.0 gives 1 / (2/3) =
                                // 1.5, so l = 0.5.
                                var w = sel.BackOdd != null ? (double)sel.BackOdd - 1 : 0;
                                var l = sel.LayOdd != null ? 1d / (1d - 1d / (double)sel.LayOdd) - 1 : 0;
                                bb = sel.BackOdd != null ? (double)sel.BackOdd : 1.01;

                                if (sel.ChartData != null && sel.ChartData.Count > 0)
                                {
                                    // The smoothing factor is 2 / (samples + 1), so it shrinks as
                                    // history grows. Example: with 9 stored samples, step is 0.2
                                    // and bb = 0.2 × back + 0.8 × last stored EMA.
                                    var step = (double)2 / (sel.ChartData.Count + 1);
                                    bb = (bb * step) + (sel.ChartData.Last().EMA * (1 - step));
                                }

                                // Every EMA below is seeded from the previous sample's stored EMA (the signal from its stored signal),
                                // or from 0 when there is no history yet.
                                var AntEMA = sel.ChartData != null && sel.ChartData.Count > 0 ? sel.ChartData.Last().EMA : 0;

                                // Both averages start from the same previous value. Example: a
                                // first sample at price 2.0 with seed 0 gives EMA12 = 2 × 2/13 ≈
                                // 0.3077, EMA26 = 2 × 2/27 ≈ 0.1481, so MACD ≈ 0.1596.
                                var EMA12 = EMA(sel.BackOdd != null ? (double)sel.BackOdd : 1.01, 12, AntEMA);
                                var EMA26 = EMA(sel.BackOdd != null ? (double)sel.BackOdd : 1.01, 26, AntEMA);
                                var MACD = EMA12 - EMA26;

                                // The signal line is a 9-step EMA of MACD, and the histogram is
                                // MACD minus that signal.
                                var sinal = EMA(MACD, 9, sel.ChartData != null && sel.ChartData.Count > 0 ? sel.ChartData.Last().RedMACD : 0);
                                var historia = MACD - sinal;


                                // RSI stays 0 on the first sample and whenever both averages are
                                // 0.
                                var RSI = 0d;
                                double UpWin = 0;
                                double DownLoss = 0;

                                if (sel.ChartData != null && sel.ChartData.Count > 0)
                                {

                                    var closer = sel.BackOdd != null ? (double)sel.BackOdd : 1.01;
                                    // A rise blends the gain into the win average with weight 1/14
                                    // and carries the loss average over; a fall does the same for
                                    // the loss, since subtracting the negative change adds the
                                    // drop. Example: previous win 0.1 and price 2.0 to 2.14 gives
                                    // (1.3 + 0.14) / 14 ≈ 0.1029.
                                    if (closer > sel.ChartData.Last().BackOdd)
                                    {
                                        UpWin = Math.Abs((sel.ChartData.Last().RSIWin * 13) + (closer - sel.ChartData.Last().BackOdd)) / 14;
                                        DownLoss = sel.ChartData.Last().RSILoss;
                                    }
                                    else if (closer < sel.ChartData.Last().BackOdd)
                                    {
                                        UpWin = sel.ChartData.Last().RSIWin;
                                        DownLoss = Math.Abs((sel.ChartData.Last().RSILoss * 13) - (closer - sel.ChartData.Last().BackOdd)) / 14;
                                    }
                                    else
                                    {
                                        UpWin = sel.ChartData.Last().RSIWin;
                                        DownLoss = sel.ChartData.Last().RSILoss;
                                    }

                                    // Example: UpWin 0.1 and DownLoss 0.05 give rs 2 and RSI 100 -
                                    // 100/3 ≈ 66.67. Only gains gives 100, only losses gives 0.
                                    if (UpWin != 0 && DownLoss != 0)
                                    {
                                        var rs = UpWin / DownLoss;
                                        RSI = (100 - (100 / (1 + rs)));
                                    }
                                    else if ((UpWin == 0) && (DownLoss != 0))
                                        RSI = 0;
                                    else if ((DownLoss == 0) && (UpWin != 0))
                                        RSI = 100;
                                }

                                // The lay overround is scaled by 100 to a percentage.
                                var ovround = sel.LayOverround * 100;

                                // A missing lay price is stored as 1000. The volume figure is the
                                // amount matched since the previous sample, and is 0 while
                                // TotalMatchedChart is still 0, as on the first sample.
                                sel.ChartData.Add(new ChartData((sel.BackOdd != null ? (double)sel.BackOdd : 1.01), (sel.LayOdd != null ? (double)sel.LayOdd : 1000), (sel.TotalMatchedChart == 0 ? 0 : sel.TotalAmountMatched - sel.TotalMatchedChart), average, upperBand, lowerBand, w, l, bb, MACD, sinal, historia, RSI, UpWin, DownLoss, ovround));
                                sel.TotalMatchedChart = sel.TotalAmountMatched;

                                // Candles come from the back price only. The first candle opens
                                // with all four prices equal; each tick then updates low, high and
                                // close and its Count. When Count reaches 30 a new candle starts
                                // at the current price, and a candle whose Count is already 30 or
                                // more is left unchanged.
                                if (sel.BackOdd != null)
                                {
                                    if (sel.ChartCandlestick.Count == 0)
                                    {
                                        sel.ChartCandlestick.Add(new ChartData((double)sel.BackOdd, (double)sel.BackOdd, (double)sel.BackOdd, (double)sel.BackOdd));
                                    }
                                    else
                                    {
                                        var list = sel.ChartCandlestick.Last();
                                        if (list.Count < 30)
                                        {
                                            list.Low = (double)sel.BackOdd < list.Low ? (double)sel.BackOdd : list.Low;
                                            list.High = (double)sel.BackOdd > list.High ? (double)sel.BackOdd : list.High;
                                            list.Close = (double)sel.BackOdd;
                                            list.Count++;

                                            if (list.Count >= 30)
                                            {
                                                sel.ChartCandlestick.Add(new ChartData((double)sel.BackOdd, (double)sel.BackOdd, (double)sel.BackOdd, (double)sel.BackOdd));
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
                AddErrorToList(ex.ToString());
            }
            // Placed outside the try block so the one-second sampling continues after any failure.
            chartTimer.Change(1000, Timeout.Infinite);
        }

        /// <summary>
        /// Standard exponential smoothing with factor 2 / (step + 1). Example: step 9 gives 0.2, so
        /// the result is 0.2 × odd + 0.8 × lastEMA.
        /// </summary>
        private double EMA(double odd, double step, double lastEMA)
        {
            try
            {
                var t = 2d / (step + 1);
                return (odd * t) + lastEMA * (1 - t);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Cancels each unmatched bet older than fillKill seconds plus the market's bet delay. It
        /// runs every second and only when fillKill is positive. Bets already being cancelled stay
        /// in the list until the next refresh and are skipped; a copy is walked, as the refresh
        /// changes the list.
        /// </summary>
        private void fillKillCallback(object state)
        {
            CultureManager.SetCurrentThreadCulture();
            try
            {
                // Example: with fillKill 5 and a market bet delay of 2, a bet placed more than 7
                // seconds ago is cancelled, each bet in its own CancelBet call. The timer re-arms
                // every second even when fillKill is 0 or there is no session.
                if (hasSession && fillKill > 0 && markets != null && markets.Count > 0 && WindowState != FormWindowState.Minimized)
                {
                    foreach (var market in markets)
                        foreach (var bet in market.UnmatchedBets.Where(l => !l.IsCancel).ToList())
                            if (bet.PlacedDate.AddSeconds(fillKill + market.BetDelay) < DateTime.Now)
                                CancelBet(new List<Bet> { bet });
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
            fillKillTimer.Change(1000, Timeout.Infinite);
        }

        /// <summary>
        /// Stops the timer during the fetch and re-arms it for 60 seconds afterwards. The lists are
        /// fetched only while home is visible and the window is not minimized, in the order
        /// going-live, live, all, then list refresh, with each Australian variant right after its
        /// counterpart when that setting is on. Without a session the timer is not re-armed.
        /// </summary>
        private void allMarketsCallback(object state)
        {
            CultureManager.SetCurrentThreadCulture();
            try
            {
                if (hasSession)
                {
                    allMarketsTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    if (ucHome.Visible && WindowState != FormWindowState.Minimized)
                    {
                        GetGoingLiveMarkets();
                        if (Settings.Default.AustralianMarketsSetting)
                        {
                            GetGoingLiveMarketsAUS();
                        }
                        GetLiveMarkets();
                        if (Settings.Default.AustralianMarketsSetting)
                        {
                            GetLiveMarketsAUS();
                        }
                        GetAllMarkets();
                        if (Settings.Default.AustralianMarketsSetting)
                        {
                            GetAllMarketsAUS();
                        }
                        RefreshList();
                        if (Settings.Default.AustralianMarketsSetting)
                        {
                            RefreshListAUS();
                        }
                    }
                    allMarketsTimer.Change(60000, Timeout.Infinite);
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
                allMarketsTimer.Change(60000, Timeout.Infinite);
            }
        }

        /// <summary>
        /// This timer is periodic (armed with a 900000 ms period at startup), so it needs no
        /// re-arming, and a failure does not stop later calls.
        /// </summary>
        private void keepAliveCallback(object state)
        {
            CultureManager.SetCurrentThreadCulture();
            try
            {
                if (hasSession)
                {
                    KeepAliveAsyncRequest();
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
        }

        #endregion

        #region UI

        /// <summary>
        /// Adding the form to openMarkets before showing it lets the price timer start refreshing
        /// the market at once and makes the background timer skip it. The market's button is
        /// removed from the menu.
        /// </summary>
        public void OpenMarketPopup(UCMarketButton source, Market market)
        {
            try
            {
                var marketPopup = new MarketForm(this, market, bfCommission, BetfairClient);
                openMarkets.Add(marketPopup);
                ucMenu.RemoveMarket(source, false);
                marketPopup.Show();
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
        }

        #endregion

        #region BackgroundWorkers

        /// <summary>
        /// Runs off the UI thread, so results go to the form through ReportProgress, with the
        /// progress value used as a stage number. Stage 1 carries the subscription result, which
        /// the handler casts to DateTime; stage 2 marks the market lists as loaded; and stage 3
        /// carries the event types. Exceptions are not caught here and reach the completion handler
        /// as e.Error.
        /// </summary>
        private void startBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            var ret = ListAccountSubscriptionTokens("4516");
            worker.ReportProgress(1, ret);

            GetLiveVideo();
            GetGoingLiveMarkets();
            if (Settings.Default.AustralianMarketsSetting)
            {
                GetGoingLiveMarketsAUS();
            }
            GetLiveMarkets();
            if (Settings.Default.AustralianMarketsSetting)
            {
                GetLiveMarketsAUS();
            }
            GetAllMarkets();
            if (Settings.Default.AustralianMarketsSetting)
            {
                GetAllMarketsAUS();
            }
            RefreshList();
            if (Settings.Default.AustralianMarketsSetting)
            {
                RefreshListAUS();
            }
            worker.ReportProgress(2);

            var eventTypes = ListEventTypes();
            worker.ReportProgress(3, eventTypes);
        }

        private void startBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                case 1:
                    var subscription = (DateTime)e.UserState;
                    // DateTime.MinValue means no subscription, so the label and icon are hidden.
                    // Otherwise the whole days remaining are shown, e.g. an expiry 10.5 days away
                    // shows 10.
                    if (subscription != DateTime.MinValue)
                    {
                        ucSidebar.ucAccountInfo.versionLabel.Visible = true;
                        ucSidebar.ucAccountInfo.versionLabel.Text = MainFormStrings.ExpiresIn + Environment.NewLine + subscription.Subtract(DateTime.Now).Days + MainFormStrings.Days;
                        ucSidebar.ucAccountInfo.plusPictureBox.Visible = true;
                    }
                    else
                    {
                        ucSidebar.ucAccountInfo.versionLabel.Visible = false;
                        ucSidebar.ucAccountInfo.plusPictureBox.Visible = false;
                    }
                    if (trainingMode && Settings.Default.TraningAlert)
                    {
                        var trainingModeForm = new AlertForm();
                        trainingModeForm.Show(this);
                    }
                    break;
                case 2:
                    ucSidebar.ucFavorites.Refresh(allMarkets);
                    ucHome.Refresh();
                    // The live-scores flag is set before the live-now panel refreshes.
                    hasLiveScores = true;
                    ucHome.ucLiveNow.Refresh();
                    ucSidebar.ucActiveMarkets.Refresh();
                    break;
                case 3:
                    var eventTypes = (IList<EventTypeResult>)e.UserState;
                    if (eventTypes != null && eventTypes.Count > 0)
                    {
                        ucHome.ucMarketTree.Render(eventTypes);
                    }
                    break;
            }
        }

        private void startBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure, no timer is armed and the login is enabled again after the error dialog
            // closes.
            if (e.Error != null)
            {
                AddErrorToList(e.Error.ToString());
                var messageForm = new MessageForm(MainFormStrings.GenericErrorMsg, MainFormStrings.GenericErrorTitle);
                messageForm.ShowDialog(this);
                EnabledLogin();
                return;
            }

            // Balance, chart and fill-kill start at once, prices after PricesIntervalSetting,
            // background markets after 2 seconds and the market lists after 60 seconds. Keep-alive
            // runs every 15 minutes, and the other timers are one-shot and re-armed by their own
            // callbacks.
            accountBalanceTimer.Change(0, Timeout.Infinite);
            allMarketsTimer.Change(60000, Timeout.Infinite);
            marketPricesTimer.Change(Settings.Default.PricesIntervalSetting, Timeout.Infinite);
            backgroundMarketsTimer.Change(2000, Timeout.Infinite);
            chartTimer.Change(0, Timeout.Infinite);
            fillKillTimer.Change(0, Timeout.Infinite);
            keepAliveTimer.Change(900000, 900000);
            Cursor = Cursors.Default;
            loginPanel.Visible = false;
            loadingPanel.Visible = false;
        }

        #endregion
    }
}
