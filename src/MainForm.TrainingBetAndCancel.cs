/*
 * Simulates placing a bet in training mode and cancels bets, either locally in training mode or
 * through the Betfair cancel-orders call, made synchronously or asynchronously. The placement
 * worker waits out the market's bet delay. It then stores the bet as unmatched and updates the
 * ladder row at the bet's odd. It also records the bet's tick-offset and stop-loss settings as
 * "id|value|hedge" strings on the selection and marks the ladder rows those settings point to.
 * Every cancel path reads those same strings back to recompute the target odds and clear the
 * ladder flags, so placement must run before cancellation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Languages;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Util;
using System.Windows.Forms.DataVisualization.Charting;
using CALTADEX.WindowsApp.Properties;
using System.Timers;
using TL.BetfairAPI;
using log4net;
using System.Xml.Serialization;
using Timer = System.Timers.Timer;
using System.Threading;
using System.ComponentModel.Design;
using System.Net.Mail;
using System.Linq.Expressions;
using System.Media;
using System.Security.Authentication;
namespace CALTADEX.WindowsApp
{
    public partial class MainForm : BaseForm
    {
        #region Methods

        /// <summary>
        /// Runs as the background-worker job for a simulated bet, with the Bet passed in as the
        /// argument. The minimum stake is fetched before the null checks, so it is requested even
        /// when no bet, market or selection is found. A missing market or selection ends the job
        /// silently, with no error logged.
        /// </summary>
        private void PlaceTrainingBet_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var minStake = BetfairService.GetMinimumStake(user.Currency);
                var bet = (Bet)e.Argument;
                if (bet != null)
                {
                    var market = markets.FirstOrDefault(l => l.Id == bet.MarketId);
                    if (market != null)
                    {
                        var selection = market.Selections.FirstOrDefault(l => l.Id == bet.SelectionId && l.Handicap == bet.Handicap);
                        if (selection != null)
                        {
                            //Adiciona delay caso a aposta do utilizador seja menor que a aposta minima
                            var delay = bet.Stake < minStake ? market.BetDelay * 3 : market.BetDelay;
                            // The delay is in seconds and blocks only this worker thread. Example:
                            // with BetDelay 5, a stake under the minimum sleeps 15 s and any other
                            // stake sleeps 5 s. With BetDelay 0 there is no wait.
                            Thread.Sleep(delay * 1000);

                            //apostas nao podem ter o mesmo ticks
                            bet.Id = DateTime.Now.Ticks.ToString();
                            bet.PlacedDate = DateTime.Now;
                            // The bet goes into the unmatched list before its odd is adjusted to
                            // the best available price below.
                            market.UnmatchedBetsInsert(bet);

                            #region Sons

                            // A back request at or below the best back price takes that price, and
                            // a lay request at or above the best lay price takes that price.
                            // Example: back at 2.0 with best back 2.1 gives 2.1. Lay at 3.0 with
                            // best lay 2.9 gives 2.9. Comparing against a null price yields false,
                            // so the odd is then left as requested.
                            if ((bet.Side == TL.BetfairAPI.TO.Side.BACK && bet.Odd <= selection.BackOdd) && selection.BackOdd != null)
                            {
                                bet.Odd = selection.BackOdd.Value;
                            }
                            else if ((bet.Side == TL.BetfairAPI.TO.Side.LAY && bet.Odd >= selection.LayOdd) && selection.LayOdd != null)
                            {
                                bet.Odd = selection.LayOdd.Value;
                            }
                            // Only a ladder row with exactly this odd is updated. If no row
                            // matches, the bet gets no queue position.
                            var ladder = selection.LadderData.FirstOrDefault(l => l.Odd == bet.Odd);
                            if (ladder != null)
                            {
                                ladder.BetIds.Add(bet.Id);
                                ladder.OpenStakes += bet.Stake;
                                ladder.QueueSide = bet.Side;
                                // The simulated queue is the row's Back plus Lay plus the own
                                // stake. Example: Back 100, Lay 0 and stake 10 give a queue of
                                // 110.
                                ladder.TrainingQueue = ladder.Back + ladder.Lay + bet.Stake;
                            }

                            SoundPlayer sp = null;
                            // The saved setting is cast to Sounds. A value matching no case leaves
                            // sp null, so no sound plays.
                            switch ((Sounds)Settings.Default.MarketBetSoundSetting)
                            {
                                case Sounds.VOZ:
                                    sp = new SoundPlayer(Properties.Resources.voz);
                                    break;
                                case Sounds.CAIXA:
                                    sp = new SoundPlayer(Properties.Resources.caixa);
                                    break;
                                case Sounds.TOM:
                                    sp = new SoundPlayer(Properties.Resources.tom1);
                                    break;
                                case Sounds.APITO:
                                    sp = new SoundPlayer(Properties.Resources.apito);
                                    break;
                                case Sounds.MOEDA:
                                    sp = new SoundPlayer(Properties.Resources.moeda);
                                    break;
                                case Sounds.CAIXA2:
                                    sp = new SoundPlayer(Properties.Resources.caixa2);
                                    break;
                                case Sounds.SUSPENDED:
                                    sp = new SoundPlayer(Properties.Resources.mercado_suspenso);
                                    break;
                                case Sounds.BET_PLACED:
                                    sp = new SoundPlayer(Properties.Resources.aposta_colocada);
                                    break;
                                case Sounds.GOING_PLAY:
                                    sp = new SoundPlayer(Properties.Resources.vai_entrar_em_directo);
                                    break;
                                case Sounds.INPLAY:
                                    sp = new SoundPlayer(Properties.Resources.em_directo);
                                    break;
                                case Sounds.SUSPENDED_EN:
                                    sp = new SoundPlayer(Properties.Resources.market_suspended);
                                    break;
                                case Sounds.BET_PLACED_EN:
                                    sp = new SoundPlayer(Properties.Resources.bet_placed);
                                    break;
                                case Sounds.GOING_PLAY_EN:
                                    sp = new SoundPlayer(Properties.Resources.market_going_live);
                                    break;
                                case Sounds.INPLAY_EN:
                                    sp = new SoundPlayer(Properties.Resources.market_live);
                                    break;
                            }

                            if (sp != null)
                            {
                                // SoundPlayer.Play returns at once, so the rest of the placement
                                // is not held up by the sound.
                                sp.Play();
                            }

                            #endregion

                            #region TickOffset / StopLoss

                            //gravar apostas e associar linha de stoploss e tickoffset
                            if (!bet.IsHedge)
                            {
                                lock (selection.LockTickOffset)
                                {
                                    selection.BetsTickOffset.Add(bet.Id + "|" + bet.TicksOffset + "|" + bet.TickOffsetHedge);
                                }
                                lock (selection.LockStopLoss)
                                {
                                    selection.BetsStopLoss.Add(bet.Id + "|" + bet.StopLoss + "|" + bet.StopLossHedge);
                                }
                            }

                            // Links the new bet's id to the text in OriginalBet, stored as
                            // "id|original".
                            if (!string.IsNullOrEmpty(bet.OriginalBet))
                            {
                                selection.OriginalBets.Add(bet.Id + "|" + bet.OriginalBet);
                            }

                            // Records are found by the prefix "id|" through Contains. Field 1 is
                            // parsed as an integer; a non-numeric value throws FormatException,
                            // which is logged by the catch at the end. A count of zero or less
                            // marks nothing.
                            if (selection.BetsTickOffset.Exists(l => l.Contains(bet.Id + "|")))
                            {
                                var cod = selection.BetsTickOffset.Find(l => l.Contains(bet.Id + "|"));
                                var tickOffset = Convert.ToInt32(cod.Split('|')[1]);
                                if (tickOffset > 0)
                                {
                                    // The tick offset moves against the bet's side. Example: a
                                    // back at 2.0 with offset 3 calls GetOdd(2.0, -3), and a lay
                                    // calls GetOdd(2.0, 3).
                                    var tickOffsetOdd = BetfairService.GetOdd(bet.Odd, bet.Side == TL.BetfairAPI.TO.Side.BACK ? -tickOffset : tickOffset);
                                    ladder = selection.LadderData.FirstOrDefault(l => l.Odd == tickOffsetOdd);
                                    if (ladder != null)
                                    {
                                        ladder.TickOffset = true;
                                        // The full record string is stored on the row along with
                                        // the flag.
                                        ladder.TickOffsetBets.Add(cod);
                                    }

                                }
                            }

                            // The stop-loss count is read the same way as the tick offset, from
                            // field 1 of the record.
                            if (selection.BetsStopLoss.Exists(l => l.Contains(bet.Id + "|")))
                            {
                                var cod = selection.BetsStopLoss.Find(l => l.Contains(bet.Id + "|"));
                                var stopLoss = Convert.ToInt32(cod.Split('|')[1]);
                                if (stopLoss > 0)
                                {
                                    // The stop loss uses the opposite sign to the tick offset.
                                    // Example: a back at 2.0 with stop loss 4 calls GetOdd(2.0,
                                    // 4), and a lay calls GetOdd(2.0, -4).
                                    var stopLossOdd = BetfairService.GetOdd(bet.Odd, bet.Side == TL.BetfairAPI.TO.Side.BACK ? stopLoss : -stopLoss);
                                    ladder = selection.LadderData.FirstOrDefault(l => l.Odd == stopLossOdd);
                                    if (ladder != null)
                                    {
                                        ladder.StopLoss = true;
                                        ladder.StopLossBets.Add(cod);
                                    }
                                }
                            }

                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the placement is logged and swallowed, so the worker ends
                // normally.
                AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Cancels a list of bets that share one market, since the market is taken from the first
        /// bet's MarketId. A null or empty list returns at once.
        /// </summary>
        public override void CancelBet(List<Bet> bets)
        {
            if (bets == null || bets.Count == 0)
            {
                return;
            }

            try
            {
                var market = markets.FirstOrDefault(l => l.Id == bets[0].MarketId);

                // Training cancels stay local and end here, before the API call counter is
                // touched.
                if (trainingMode)
                {
                    foreach (var bet in bets)
                    {
                        // The bet is flagged cancelled even when its market or selection cannot be
                        // found.
                        bet.IsCancel = true;

                        if (market != null)
                        {
                            var selection = market.Selections.FirstOrDefault(l => l.Id == bet.SelectionId && l.Handicap == bet.Handicap);
                            if (selection != null)
                            {

                                // Recomputes the tick-offset odd from the stored record and the
                                // bet's current odd, the same way placement did. The row is only
                                // matched if bet.Odd has not changed since then. Only the flag is
                                // cleared; the record strings stay in the lists.
                                if (selection.BetsTickOffset.Exists(l => l.Contains(bet.Id + "|")))
                                {
                                    var cod = selection.BetsTickOffset.Find(l => l.Contains(bet.Id + "|"));
                                    var tickOffset = Convert.ToInt32(cod.Split('|')[1]);
                                    if (tickOffset > 0)
                                    {
                                        var tickOffsetOdd = BetfairService.GetOdd(bet.Odd, bet.Side == TL.BetfairAPI.TO.Side.BACK ? -tickOffset : tickOffset);
                                        var ladder = selection.LadderData.FirstOrDefault(l => l.Odd == tickOffsetOdd);
                                        if (ladder != null)
                                        {
                                            ladder.TickOffset = false;
                                        }

                                    }
                                }

                                // Recomputes the stop-loss odd with the sign rule used at
                                // placement and clears that row's flag.
                                if (selection.BetsStopLoss.Exists(l => l.Contains(bet.Id + "|")))
                                {
                                    var cod = selection.BetsStopLoss.Find(l => l.Contains(bet.Id + "|"));
                                    var stopLoss = Convert.ToInt32(cod.Split('|')[1]);
                                    if (stopLoss > 0)
                                    {
                                        var stopLossOdd = BetfairService.GetOdd(bet.Odd, bet.Side == TL.BetfairAPI.TO.Side.BACK ? stopLoss : -stopLoss);
                                        var ladder = selection.LadderData.FirstOrDefault(l => l.Odd == stopLossOdd);
                                        if (ladder != null)
                                        {
                                            ladder.StopLoss = false;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    return;
                }

                // Counts one API request per cancel call, whatever the number of bets.
                user.APIs = user.APIs + 1;

                // Builds one cancel instruction per bet, keyed by the bet's id.
                var cancelInstructions = new List<CancelInstruction>();
                foreach (var bet in bets)
                {
                    var cancelInstruction = new CancelInstruction();
                    cancelInstruction.BetId = bet.Id;
                    cancelInstructions.Add(cancelInstruction);
                }
                // The last argument is true only when the market's Wallet is exactly "AUS".
                CancelExecutionReport report = BetfairClient.InvokeCancelOrders(market.Id, cancelInstructions, market.Wallet.Equals("AUS"));

                #region Cancelar

                // Each instruction report is handled on its own. A failure shows a modal error
                // with the instruction's and the report's error codes and moves to the next
                // report, so the bets that did succeed are still processed.
                if (bets != null && report != null)
                {
                    foreach (var cancelBet in report.InstructionReports)
                    {
                        if (cancelBet.Status != InstructionReportStatus.SUCCESS)
                        {
                            new MessageForm(MainFormStrings.GenericErrorMsg + "\r\n" + cancelBet.ErrorCode + "\r\n" + report.ErrorCode, MainFormStrings.GenericErrorTitle).ShowDialog(this);
                            continue;
                        }

                        // Maps a successful report back to the input bet by id. Only these bets
                        // are flagged cancelled in live mode.
                        var bet = bets.FirstOrDefault(l => l.Id == cancelBet.Instruction.BetId);
                        if (bet != null)
                        {
                            bet.IsCancel = true;
                            var selection = market.Selections.FirstOrDefault(l => l.Id == bet.SelectionId && l.Handicap == bet.Handicap);
                            if (selection != null)
                            {
                                // Clears the tick-offset flag using the same stored record and odd
                                // calculation as the training branch.
                                if (selection.BetsTickOffset.Exists(l => l.Contains(bet.Id + "|")))
                                {
                                    var cod = selection.BetsTickOffset.Find(l => l.Contains(bet.Id + "|"));
                                    var tickOffset = Convert.ToInt32(cod.Split('|')[1]);
                                    if (tickOffset > 0)
                                    {
                                        var tickOffsetOdd = BetfairService.GetOdd(bet.Odd, bet.Side == TL.BetfairAPI.TO.Side.BACK ? -tickOffset : tickOffset);
                                        var ladder = selection.LadderData.FirstOrDefault(l => l.Odd == tickOffsetOdd);
                                        if (ladder != null)
                                        {
                                            ladder.TickOffset = false;
                                        }

                                    }
                                }

                                // Clears the stop-loss flag using the same stored record and odd
                                // calculation as the training branch.
                                if (selection.BetsStopLoss.Exists(l => l.Contains(bet.Id + "|")))
                                {
                                    var cod = selection.BetsStopLoss.Find(l => l.Contains(bet.Id + "|"));
                                    var stopLoss = Convert.ToInt32(cod.Split('|')[1]);
                                    if (stopLoss > 0)
                                    {
                                        var stopLossOdd = BetfairService.GetOdd(bet.Odd, bet.Side == TL.BetfairAPI.TO.Side.BACK ? stopLoss : -stopLoss);
                                        var ladder = selection.LadderData.FirstOrDefault(l => l.Odd == stopLossOdd);
                                        if (ladder != null)
                                        {
                                            ladder.StopLoss = false;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Failures, including those raised while showing results, are logged and not
                // rethrown.
                AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Asynchronous form of CancelBet. It returns null for an empty list, in training mode, or
        /// on an exception, so a null result does not mean the request failed. In live mode it only
        /// starts the request; CancelBetsAsyncCallback receives the outcome.
        /// </summary>
        public override IAsyncResult CancelBetAsyncRequest(List<Bet> bets)
        {
            if (bets == null || bets.Count == 0)
            {
                return null;
            }

            IAsyncResult result;
            try
            {
                var market = markets.FirstOrDefault(l => l.Id == bets[0].MarketId);

                if (trainingMode)
                {
                    // Same local cancellation as in CancelBet: flag each bet and clear its
                    // tick-offset and stop-loss ladder marks.
                    foreach (var bet in bets)
                    {
                        bet.IsCancel = true;

                        if (market != null)
                        {
                            var selection = market.Selections.FirstOrDefault(l => l.Id == bet.SelectionId && l.Handicap == bet.Handicap);
                            if (selection != null)
                            {

                                if (selection.BetsTickOffset.Exists(l => l.Contains(bet.Id + "|")))
                                {
                                    var cod = selection.BetsTickOffset.Find(l => l.Contains(bet.Id + "|"));
                                    var tickOffset = Convert.ToInt32(cod.Split('|')[1]);
                                    if (tickOffset > 0)
                                    {
                                        var tickOffsetOdd = BetfairService.GetOdd(bet.Odd, bet.Side == TL.BetfairAPI.TO.Side.BACK ? -tickOffset : tickOffset);
                                        var ladder = selection.LadderData.FirstOrDefault(l => l.Odd == tickOffsetOdd);
                                        if (ladder != null)
                                        {
                                            ladder.TickOffset = false;
                                        }

                                    }
                                }

                                if (selection.BetsStopLoss.Exists(l => l.Contains(bet.Id + "|")))
                                {
                                    var cod = selection.BetsStopLoss.Find(l => l.Contains(bet.Id + "|"));
                                    var stopLoss = Convert.ToInt32(cod.Split('|')[1]);
                                    if (stopLoss > 0)
                                    {
                                        var stopLossOdd = BetfairService.GetOdd(bet.Odd, bet.Side == TL.BetfairAPI.TO.Side.BACK ? stopLoss : -stopLoss);
                                        var ladder = selection.LadderData.FirstOrDefault(l => l.Odd == stopLossOdd);
                                        if (ladder != null)
                                        {
                                            ladder.StopLoss = false;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    return null;
                }

                // Counted when the request is started, before any answer arrives.
                user.APIs = user.APIs + 1;

                #region Cancelar

                var cancelInstructions = new List<CancelInstruction>();
                foreach (var bet in bets)
                {
                    var cancelInstruction = new CancelInstruction();
                    cancelInstruction.BetId = bet.Id;
                    cancelInstructions.Add(cancelInstruction);
                }
                // The bet list is passed as the async state, so the callback can match the
                // instruction reports back to these Bet objects.
                result = BetfairClient.BeginCancelOrders(market.Id, cancelInstructions, market.Wallet.Equals("AUS"), CancelBetsAsyncCallback, bets);

                #endregion
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
                // A failed start returns null, as the training path does.
                result = null;
            }
            return result;
        }

        #endregion
    }
}
