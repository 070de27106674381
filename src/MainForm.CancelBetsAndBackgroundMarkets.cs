/*
 * Handles the reply to an asynchronous bet-cancel request and starts background price requests for
 * a list of markets. The cancel callback moves itself onto the UI thread and reads the cancel
 * report. For each failed instruction it shows an error dialog. For each successful one it marks
 * the bet cancelled and clears the tick-offset and stop-loss flags on the matching ladder rows.
 * The background request stops its timer, counts one API use, and sends up to two market-book
 * requests, one for "UK" wallet markets and one for "AUS". Both requests pass the original list to
 * BackgroundMarketsAsyncCallback as state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Web;
using System.Windows.Forms;
using TL.BetfairAPI;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp
{
    public partial class MainForm : BaseForm
    {
        #region Cancel Bets

        /// <summary>
        /// Expects result.AsyncState to be the List&lt;Bet&gt; that was sent for cancelling, and
        /// matches report entries back to those bets by Id.
        /// </summary>
        private void CancelBetsAsyncCallback(IAsyncResult result)
        {
            // Called from a worker thread, the method re-enters itself through Invoke so that
            // bound lists and dialogs are only touched on the UI thread, then returns without
            // doing the work itself.
            if (InvokeRequired)
            {
                AsyncCallback d = new AsyncCallback(CancelBetsAsyncCallback);

                try
                {
                    // Invoke blocks until the UI-thread call has finished, and errors raised while
                    // marshalling are logged rather than rethrown.
                    Invoke(d, new object[] { result });
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                }

                return;
            }

            // Culture is per thread, so it is set here on the UI thread before any message text is
            // built.
            Util.CultureManager.SetCurrentThreadCulture();            

            try
            {
                var cancelExecutionReport = BetfairClient.EndCancelOrders(result);

                List<Bet> actions = null;

                // If the state is missing or of another type, actions stays null and the report is
                // read without updating anything.
                if (result.AsyncState != null)
                {
                    if (result.AsyncState is List<Bet>)
                        actions = ((List<Bet>)result.AsyncState);
                }

                if (actions != null && cancelExecutionReport != null)
                {
                    foreach (var cancelBet in cancelExecutionReport.InstructionReports)
                    {
                        // Each failed instruction opens its own modal dialog, so several failures
                        // show one after another.
                        if (cancelBet.Status != InstructionReportStatus.SUCCESS)
                        {
                            new MessageForm(MainFormStrings.GenericErrorMsg + "\r\n" + Convert.ToString(cancelBet.ErrorCode), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                        }
                        else
                        {
                            var lstBets = actions;
                            var bet = lstBets.FirstOrDefault(l => l.Id == cancelBet.Instruction.BetId);

                            if (bet != null)
                            {                                                                
                                bet.IsCancel = true;                            

                                SyncBindingList<Market> lstMarket = (SyncBindingList<Market>)markets;
                                var market = lstMarket.FirstOrDefault(l => l.Id == bet.MarketId);

                                if (market != null)
                                {
                                    SyncBindingList<Selection> lstSelection = market.Selections;
                                    // The selection must match both id and handicap, because one
                                    // runner can appear once for each handicap value.
                                    Selection selection = lstSelection.FirstOrDefault(l => l.Id == bet.SelectionId && l.Handicap == bet.Handicap);
                                    if (selection != null)
                                    {
                                        // Entries hold the bet id, a '|', then a tick count, for
                                        // example "55|3". Find returns the first matching entry.
                                        if (selection.BetsTickOffset.Exists(l => l.Contains(bet.Id + "|")))
                                        {
                                            var info = selection.BetsTickOffset.Find(l => l.Contains(bet.Id + "|"));

                                            int intTickOffset = Convert.ToInt32(info.Split('|')[1]);
                                            // A count of 0 or less means no offset row was
                                            // flagged, so nothing is cleared.
                                            if (intTickOffset > 0)
                                            {
                                                // A back bet looks up its offset row with a negative
                                                // tick count and a lay bet with a positive one. With
                                                // "55|3" on a back bet this calls GetOdd(bet.Odd,
                                                // -3).
                                                var tickOffsetOdd = BetfairService.GetOdd(bet.Odd, bet.Side == Side.BACK ? -intTickOffset : intTickOffset);

                                                // The ladder row is found by exact odd equality, and
                                                // if no row has that odd the flag is simply left as
                                                // it is.
                                                var ladderInfo = selection.LadderData.FirstOrDefault(l => l.Odd == tickOffsetOdd);

                                                if (ladderInfo != null)
                                                    ladderInfo.TickOffset = false;
                                            }
                                        }

                                        if (selection.BetsStopLoss.Exists(l => l.Contains(bet.Id + "|")))
                                        {
                                            var info = selection.BetsStopLoss.Find(l => l.Contains(bet.Id + "|"));

                                            int intStopLoss = Convert.ToInt32(info.Split('|')[1]);
                                            if (intStopLoss > 0)
                                            {
                                                // The stop-loss direction is the reverse of the tick
                                                // offset: a back bet with "55|4" calls
                                                // GetOdd(bet.Odd, 4).
                                                var stopLossOdd = BetfairService.GetOdd(bet.Odd, bet.Side == Side.BACK ? intStopLoss : -intStopLoss);

                                                var ladderInfo = selection.LadderData.FirstOrDefault(l => l.Odd == stopLossOdd);

                                                if (ladderInfo != null)
                                                    ladderInfo.StopLoss = false;
                                            }
                                        }                                        
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AddErrorToList(e.ToString());
            }
        }
        #endregion

        #region Background Markets

        private IAsyncResult BackgroundMarketsAsyncRequest(List<Market> markets)
        {
            IAsyncResult asyncResult = null;

            try
            {
                // Period and due time of -1 stop the timer, so it cannot fire again while these
                // requests are pending.
                backgroundMarketsTimer.Change(-1, -1);

                // Counted once per refresh, even when both a UK and an AUS request are sent.
                user.APIs += 1;

                HashSet<string> hashUK = new HashSet<string>();
                // Only markets whose Wallet is exactly "UK" are included here. Markets in any
                // other wallet than "UK" or "AUS" are never requested.
                HashSet<Market> lstUK = new HashSet<Market>(markets.Where(l => l.Wallet.Equals("UK")));
                foreach (Market market in lstUK)
                    hashUK.Add(market.Id);

                PriceProjection priceProjection = new PriceProjection();
                priceProjection.PriceData = new HashSet<PriceData>() { PriceData.EX_BEST_OFFERS };
                priceProjection.Virtualise = true;

                // The call is skipped when the list has no UK markets.
                if (hashUK.Count > 0)
                    BetfairClient.BeginListMarketBook(hashUK, priceProjection, OrderProjection.ALL, MatchProjection.NO_ROLLUP, user.Currency, false, BackgroundMarketsAsyncCallback, markets);

                HashSet<string> hashAUS = new HashSet<string>();
                HashSet<Market> lstAUS = new HashSet<Market>(markets.Where(l => l.Wallet.Equals("AUS")));
                foreach (Market market in lstAUS)
                    hashAUS.Add(market.Id);

                // The second request gets its own projection object with the same settings.
                priceProjection = new PriceProjection();
                priceProjection.PriceData = new HashSet<PriceData>() { PriceData.EX_BEST_OFFERS };
                priceProjection.Virtualise = true;

                // Identical to the UK call except that the boolean argument is true.
                if (hashAUS.Count > 0)
                    BetfairClient.BeginListMarketBook(hashAUS, priceProjection, OrderProjection.ALL, MatchProjection.NO_ROLLUP, user.Currency, true, BackgroundMarketsAsyncCallback, markets);
            }
            catch (Exception e)
            {
                AddErrorToList(e.ToString());

                // After a failure the timer is restarted as a one-shot that fires after
                // PricesIntervalSetting milliseconds, so polling carries on. On success the timer
                // is left stopped here.
                this.backgroundMarketsTimer.Change(Properties.Settings.Default.PricesIntervalSetting, -1);
            }

            return asyncResult;
        }
        #endregion
    }
}
