/*
 * Handles the completion of asynchronous Betfair order calls on the form's UI thread, turning each
 * execution report into alert resets, error dialogs, sounds and per-selection bookkeeping. Each
 * callback calls itself again through Invoke when it runs off the UI thread, gets the Bet back
 * from the async state, and reads only the first instruction report. When a placed bet's stake is
 * below the currency's minimum, a chain starts: UpdateBetAsyncRequest cancels part of the bet's
 * size, UpdateBetAsyncCallback then calls ReplaceBetAsyncRequest to reprice it at bet.Odd, and
 * ReplaceBetAsyncCallback does the success work for the bet id the replace returns. Bet.NewBetId
 * carries the bet id between those steps, and exceptions are logged through AddErrorToList rather
 * than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TL.BetfairAPI;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.UserControls;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.Properties;
using TL.BetfairAPI.TO;
using System.Reflection;

namespace CALTADEX.WindowsApp
{
    public partial class MainForm : BaseForm
    {
        #region Callback PlaceBet

        /// <summary>
        /// Completion callback for a place-orders call. It may run on a worker thread, so it first
        /// moves onto the UI thread and does all control and dialog work there.
        /// </summary>
        private void PlaceBetsAsyncCallback(IAsyncResult result)
        {
            // Invoke blocks the calling thread until the inner call finishes on the UI thread,
            // where InvokeRequired is false and the else branch runs. The inner branch catches its
            // own errors, so this catch only sees failures of the Invoke call itself.
            if (InvokeRequired)
            {
                try
                {
                    PlaceBetsAsyncCallbackDelegate method = new PlaceBetsAsyncCallbackDelegate(PlaceBetsAsyncCallback);
                    Invoke(method, new object[] { result });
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
                    // EndPlaceOrders completes the call this callback belongs to. Anything it
                    // throws lands in the catch at the end and is only logged.
                    PlaceExecutionReport reportBets = BetfairClient.EndPlaceOrders(result);
                    Bet bet = null;
                    // The Bet travels as the async state object. If that object is missing or of
                    // another type, bet stays null, and after the report is read nothing else
                    // happens: no dialog and no alert reset.
                    if (result.AsyncState != null && result.AsyncState is Bet)
                    {
                        bet = (Bet)result.AsyncState;
                    }
                    MarketForm mFrm = null;
                    if (bet != null && reportBets != null)
                    {
                        // A non-null MarketForm sends alert resets to that separate market
                        // window's controls. A null one sends them to the main form's own detail
                        // and sidebar controls.
                        mFrm = (MarketForm)bet.MarketForm;
                        // The market is looked up by id in the form's markets list. If it is no
                        // longer there, the generic error dialog is shown below, even when the bet
                        // succeeded.
                        Market market = markets.FirstOrDefault(l => l.Id == bet.MarketId);
                        if (bet != null && reportBets != null && reportBets.InstructionReports != null && reportBets.InstructionReports.Count > 0 && market != null)
                        {
                            // Only the first instruction report is examined, so any further
                            // instructions in the same call are ignored.
                            PlaceInstructionReport report = reportBets.InstructionReports[0];
                            if (report.Status != InstructionReportStatus.SUCCESS)
                            {
                                // The pending alert for this selection and odd is cleared on
                                // whichever view is active, ladder or chart. Any other view mode
                                // only gets the market detail alert cleared.
                                if (mFrm == null)
                                {
                                    if (market.ViewMode == Util.ViewMode.LADDER)
                                    {
                                        ucDetail.ucLadder.CancelAlertBet(bet.SelectionId, bet.Odd);
                                    }
                                    else if (market.ViewMode == Util.ViewMode.CHART)
                                    {
                                        ucDetail.ucChart.CancelAlertBet(bet.SelectionId, bet.Odd);
                                    }
                                    ucSidebar.ucMarketInfo.ucMarketDetail.CancelAlertBet();
                                }
                                else
                                {
                                    if (market.ViewMode == Util.ViewMode.LADDER)
                                    {
                                        mFrm.ucDetail.ucLadder.CancelAlertBet(bet.SelectionId, bet.Odd);
                                    }
                                    else if (market.ViewMode == Util.ViewMode.CHART)
                                    {
                                        mFrm.ucDetail.ucChart.CancelAlertBet(bet.SelectionId, bet.Odd);
                                    }
                                    mFrm.ucMarketInfo.ucMarketDetail.CancelAlertBet();
                                }
                                // The dialog shows the instruction's error code and then the
                                // report-level error code, each on its own line. ShowDialog blocks
                                // the UI thread until the user closes it.
                                new MessageForm(MainFormStrings.GenericErrorMsg + "\r\n" + report.ErrorCode.ToString() + "\r\n" + reportBets.ErrorCode.ToString(), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                            }
                            else
                            {
                                // The minimum stake depends on the user's account currency.
                                double minimumStake = BetfairService.GetMinimumStake(user.Currency);
                                String Id = report.BetId;

                                // Example: a minimum of 2.00 and a bet.Stake of 0.50 gives a
                                // cancelUpdateStake of 1.50 to cancel from the placed bet. This
                                // branch plays no sound and records no selection bookkeeping;
                                // ReplaceBetAsyncCallback does that once the repriced bet exists.
                                if (bet.Stake < minimumStake)
                                {
                                    // Missing amount to reach minimum bet
                                    double cancelUpdateStake = minimumStake - bet.Stake;

                                    // Saving bet Id and Stake, the bet is then reduced and repriced
                                    bet.NewBetId = Id;
                                    // UpdateBet and UpdateStake are set on the Bet object here but
                                    // are not read by these callbacks.
                                    bet.UpdateBet = true;
                                    bet.UpdateStake = minimumStake;

                                    // Starts the cancel, which leads to UpdateBetAsyncCallback and
                                    // then to the replace. The returned IAsyncResult is not kept.
                                    UpdateBetAsyncRequest(bet, cancelUpdateStake);
                                }
                                else
                                {
                                    System.Media.SoundPlayer player = null;
                                    // The stored setting is cast to Sounds. A value that matches
                                    // none of the cases leaves player null, so nothing plays.
                                    switch ((Sounds)Settings.Default.MarketBetSoundSetting)
                                    {
                                        case Sounds.VOZ:
                                            player = new System.Media.SoundPlayer(Resources.voz);
                                            break;
                                        case Sounds.CAIXA:
                                            player = new System.Media.SoundPlayer(Resources.caixa);
                                            break;
                                        case Sounds.TOM:
                                            player = new System.Media.SoundPlayer(Resources.tom1);
                                            break;
                                        case Sounds.APITO:
                                            player = new System.Media.SoundPlayer(Resources.apito);
                                            break;
                                        case Sounds.MOEDA:
                                            player = new System.Media.SoundPlayer(Resources.moeda);
                                            break;
                                        case Sounds.CAIXA2:
                                            player = new System.Media.SoundPlayer(Resources.caixa2);
                                            break;
                                        case Sounds.SUSPENDED:
                                            player = new System.Media.SoundPlayer(Resources.mercado_suspenso);
                                            break;
                                        case Sounds.BET_PLACED:
                                            player = new System.Media.SoundPlayer(Resources.aposta_colocada);
                                            break;
                                        case Sounds.GOING_PLAY:
                                            player = new System.Media.SoundPlayer(Resources.vai_entrar_em_directo);
                                            break;
                                        case Sounds.INPLAY:
                                            player = new System.Media.SoundPlayer(Resources.em_directo);
                                            break;
                                        case Sounds.SUSPENDED_EN:
                                            player = new System.Media.SoundPlayer(Resources.market_suspended);
                                            break;
                                        case Sounds.BET_PLACED_EN:
                                            player = new System.Media.SoundPlayer(Resources.bet_placed);
                                            break;
                                        case Sounds.GOING_PLAY_EN:
                                            player = new System.Media.SoundPlayer(Resources.market_going_live);
                                            break;
                                        case Sounds.INPLAY_EN:
                                            player = new System.Media.SoundPlayer(Resources.market_live);
                                            break;
                                    }
                                    // SoundPlayer.Play plays the sound on another thread, so the
                                    // UI thread does not wait for it to finish.
                                    if (player != null)
                                    {
                                        player.Play();
                                    }
                                    // Bookkeeping is recorded against the bet id returned by the
                                    // placement.
                                    if (market != null && market.Selections != null)
                                    {
                                        // The selection must match both id and handicap, so the
                                        // same runner under a different handicap is a separate
                                        // entry. If nothing matches, no bookkeeping is recorded.
                                        Selection selection = market.Selections.FirstOrDefault(l => l.Id == bet.SelectionId && l.Handicap == bet.Handicap);
                                        if (selection != null)
                                        {
                                            // Hedge bets get no tick-offset or stop-loss entries.
                                            // Each non-hedge bet adds a pipe-separated string of
                                            // bet id, value and hedge value; for example 3 ticks
                                            // with a hedge of 2 gives "id|3|2".
                                            if (!bet.IsHedge)
                                            {
                                                // Each list has its own lock object on the
                                                // selection, so these additions are serialized with
                                                // any other code that locks the same objects.
                                                lock (selection.LockTickOffset)
                                                {
                                                    selection.BetsTickOffset.Add(Id + "|" + bet.TicksOffset + "|" + bet.TickOffsetHedge);
                                                }
                                                lock (selection.LockStopLoss)
                                                {
                                                    selection.BetsStopLoss.Add(Id + "|" + bet.StopLoss + "|" + bet.StopLossHedge);
                                                }
                                            }
                                            // An entry of the form "betId|originalBet" is added
                                            // only when the bet names an original bet, and this
                                            // add takes no lock.
                                            if (!String.IsNullOrEmpty(bet.OriginalBet))
                                            {
                                                selection.OriginalBets.Add(Id + "|" + bet.OriginalBet);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reached when the report has no instruction reports or the market was
                            // not found. A null report or a null bet skips this dialog entirely.
                            new MessageForm(MainFormStrings.GenericErrorMsg, MainFormStrings.GenericErrorTitle).ShowDialog(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors while handling the report are logged to the error list instead of
                    // being shown or rethrown.
                    AddErrorToList(ex.ToString());
                }
            }
        }

        #endregion

        #region Callback UpdateBet

        /// <summary>
        /// Begins a Betfair cancel-orders call that reduces the size of the bet stored in
        /// bet.NewBetId by cancelStake. UpdateBetAsyncCallback is the completion and bet is the
        /// async state; the method returns null if starting the call throws.
        /// </summary>
        private IAsyncResult UpdateBetAsyncRequest(Bet bet, Double cancelStake)
        {
            try
            {
                // user.APIs counts requests. It is incremented before the call, so it also counts
                // a call whose start then fails.
                user.APIs++;
                List<CancelInstruction> instructions = new List<CancelInstruction>();
                CancelInstruction instruction = new CancelInstruction();
                instruction.BetId = bet.NewBetId;
                // SizeReduction is rounded to two decimals with Math.Round's default
                // round-half-to-even rule: 1.125 becomes 1.12 and 1.375 becomes 1.38.
                instruction.SizeReduction = Math.Round(cancelStake, 2);
                instructions.Add(instruction);
                // The wallet flag passed to the client is true only when bet.Wallet equals "AUS".
                // A null Wallet throws here and ends in the catch, which logs it and returns null.
                return BetfairClient.BeginCancelOrders(bet.MarketId, instructions, bet.Wallet.Equals("AUS"), UpdateBetAsyncCallback, bet);
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Completion callback for the size-reduction cancel. It makes the same UI-thread move as
        /// the place callback, and on success it hands the bet on for repricing.
        /// </summary>
        private void UpdateBetAsyncCallback(IAsyncResult result)
        {
            if (InvokeRequired)
            {
                try
                {
                    UpdateBetAsyncCallbackDelegate method = new UpdateBetAsyncCallbackDelegate(UpdateBetAsyncCallback);
                    Invoke(method, new object[] { result });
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
                    CancelExecutionReport reportBets = BetfairClient.EndCancelOrders(result);
                    Bet bet = null;
                    if (result.AsyncState != null && result.AsyncState is Bet)
                    {
                        bet = (Bet)result.AsyncState;
                    }
                    // Unlike the place callback, a missing bet or report falls through to the
                    // generic error dialog here, and no market lookup is done.
                    if (bet != null && reportBets != null && reportBets.InstructionReports != null && reportBets.InstructionReports.Count > 0)
                    {
                        CancelInstructionReport report = reportBets.InstructionReports.FirstOrDefault();
                        // Only the first report decides the outcome. A failed cancel shows both
                        // error codes but clears no alert on the ladder, chart or market detail.
                        if (report.Status != InstructionReportStatus.SUCCESS)
                        {
                            new MessageForm(MainFormStrings.GenericErrorMsg + "\r\n" + report.ErrorCode.ToString() + "\r\n" + reportBets.ErrorCode.ToString(), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                        }
                        else
                        {
                            // The bet is repriced under the same NewBetId. The chain stops here if
                            // the cancel failed.
                            ReplaceBetAsyncRequest(bet);
                        }
                    }
                    else
                    {
                        new MessageForm(MainFormStrings.GenericErrorMsg, MainFormStrings.GenericErrorTitle).ShowDialog(this);
                    }
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                }
            }
        }

        #endregion
        
        #region Callback ReplaceBet

        /// <summary>
        /// Begins a replace-orders call that moves the bet in bet.NewBetId to the price bet.Odd,
        /// with ReplaceBetAsyncCallback as the completion and bet as the state. It counts the
        /// request in user.APIs and returns null if starting the call throws.
        /// </summary>
        private IAsyncResult ReplaceBetAsyncRequest(Bet bet)
        {
            try
            {
                user.APIs++;
                List<ReplaceInstruction> instructions = new List<ReplaceInstruction>();
                ReplaceInstruction instruction = new ReplaceInstruction();
                instruction.BetId = bet.NewBetId;
                // NewPrice is bet.Odd as it stands, with no rounding or tick adjustment here.
                instruction.NewPrice = bet.Odd;
                instructions.Add(instruction);
                // The wallet flag follows the same exact "AUS" comparison as the cancel request.
                return BetfairClient.BeginReplaceOrders(bet.MarketId, instructions, bet.Wallet.Equals("AUS"), ReplaceBetAsyncCallback, bet);
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Completion callback for the replace. It mirrors PlaceBetsAsyncCallback's thread
        /// handling, failure handling and success bookkeeping, but has no minimum-stake check, so
        /// the place, cancel and replace chain ends here.
        /// </summary>
        private void ReplaceBetAsyncCallback(IAsyncResult result)
        {
            if (InvokeRequired)
            {
                try
                {
                    ReplaceBetAsyncCallbackDelegate method = new ReplaceBetAsyncCallbackDelegate(ReplaceBetAsyncCallback);
                    Invoke(method, new object[] { result });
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
                    // Failures from EndReplaceOrders go to the catch at the end and are only
                    // logged.
                    ReplaceExecutionReport reportBets = BetfairClient.EndReplaceOrders(result);
                    Bet bet = null;
                    if (result.AsyncState != null && result.AsyncState is Bet)
                    {
                        bet = (Bet)result.AsyncState;
                    }
                    MarketForm mFrm = null;
                    // As in the place callback, a null bet or report ends handling silently, and a
                    // non-null MarketForm decides which window's controls get alert resets.
                    if (bet != null && reportBets != null)
                    {
                        mFrm = (MarketForm)bet.MarketForm;
                        Market market = markets.FirstOrDefault(l => l.Id == bet.MarketId);
                        if (bet != null && reportBets != null && reportBets.InstructionReports != null && reportBets.InstructionReports.Count > 0 && market != null)
                        {
                            // Only the first replace report is used.
                            ReplaceInstructionReport report = reportBets.InstructionReports[0];
                            // A failed reprice clears the pending alert on the active view and the
                            // market detail, as a failed placement does, and then shows both error
                            // codes.
                            if (report.Status != InstructionReportStatus.SUCCESS)
                            {
                                if (mFrm == null)
                                {
                                    if (market.ViewMode == Util.ViewMode.LADDER)
                                    {
                                        ucDetail.ucLadder.CancelAlertBet(bet.SelectionId, bet.Odd);
                                    }
                                    else if (market.ViewMode == Util.ViewMode.CHART)
                                    {
                                        ucDetail.ucChart.CancelAlertBet(bet.SelectionId, bet.Odd);
                                    }
                                    ucSidebar.ucMarketInfo.ucMarketDetail.CancelAlertBet();
                                }
                                else
                                {
                                    if (market.ViewMode == Util.ViewMode.LADDER)
                                    {
                                        mFrm.ucDetail.ucLadder.CancelAlertBet(bet.SelectionId, bet.Odd);
                                    }
                                    else if (market.ViewMode == Util.ViewMode.CHART)
                                    {
                                        mFrm.ucDetail.ucChart.CancelAlertBet(bet.SelectionId, bet.Odd);
                                    }
                                    mFrm.ucMarketInfo.ucMarketDetail.CancelAlertBet();
                                }
                                new MessageForm(MainFormStrings.GenericErrorMsg + "\r\n" + report.ErrorCode.ToString() + "\r\n" + reportBets.ErrorCode.ToString(), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                            }
                            else
                            {
                                // The bet id comes from the placement report nested in the replace
                                // report, which is the id of the order the replace created, not
                                // bet.NewBetId. All bookkeeping strings below use it.
                                String Id = report.PlaceInstructionReport.BetId;
                                System.Media.SoundPlayer player = null;
                                // The sound is chosen as for a direct placement; an unmatched
                                // setting plays nothing.
                                switch ((Sounds)Settings.Default.MarketBetSoundSetting)
                                {
                                    case Sounds.VOZ:
                                        player = new System.Media.SoundPlayer(Resources.voz);
                                        break;
                                    case Sounds.CAIXA:
                                        player = new System.Media.SoundPlayer(Resources.caixa);
                                        break;
                                    case Sounds.TOM:
                                        player = new System.Media.SoundPlayer(Resources.tom1);
                                        break;
                                    case Sounds.APITO:
                                        player = new System.Media.SoundPlayer(Resources.apito);
                                        break;
                                    case Sounds.MOEDA:
                                        player = new System.Media.SoundPlayer(Resources.moeda);
                                        break;
                                    case Sounds.CAIXA2:
                                        player = new System.Media.SoundPlayer(Resources.caixa2);
                                        break;
                                    case Sounds.SUSPENDED:
                                        player = new System.Media.SoundPlayer(Resources.mercado_suspenso);
                                        break;
                                    case Sounds.BET_PLACED:
                                        player = new System.Media.SoundPlayer(Resources.aposta_colocada);
                                        break;
                                    case Sounds.GOING_PLAY:
                                        player = new System.Media.SoundPlayer(Resources.vai_entrar_em_directo);
                                        break;
                                    case Sounds.INPLAY:
                                        player = new System.Media.SoundPlayer(Resources.em_directo);
                                        break;
                                    case Sounds.SUSPENDED_EN:
                                        player = new System.Media.SoundPlayer(Resources.market_suspended);
                                        break;
                                    case Sounds.BET_PLACED_EN:
                                        player = new System.Media.SoundPlayer(Resources.bet_placed);
                                        break;
                                    case Sounds.GOING_PLAY_EN:
                                        player = new System.Media.SoundPlayer(Resources.market_going_live);
                                        break;
                                    case Sounds.INPLAY_EN:
                                        player = new System.Media.SoundPlayer(Resources.market_live);
                                        break;
                                }
                                if (player != null)
                                {
                                    player.Play();
                                }
                                if (market != null && market.Selections != null)
                                {
                                    // The selection is matched on id and handicap together;
                                    // without a match nothing is recorded.
                                    Selection selection = market.Selections.FirstOrDefault(l => l.Id == bet.SelectionId && l.Handicap == bet.Handicap);
                                    if (selection != null)
                                    {
                                        // The hedge rule and pipe-separated format are the same as
                                        // in the place callback, but keyed by the replaced bet's
                                        // id.
                                        if (!bet.IsHedge)
                                        {
                                            lock (selection.LockTickOffset)
                                            {
                                                selection.BetsTickOffset.Add(Id + "|" + bet.TicksOffset + "|" + bet.TickOffsetHedge);
                                            }
                                            lock (selection.LockStopLoss)
                                            {
                                                selection.BetsStopLoss.Add(Id + "|" + bet.StopLoss + "|" + bet.StopLossHedge);
                                            }
                                        }
                                        // The original-bet link is recorded without a lock, as in
                                        // the place callback.
                                        if (!String.IsNullOrEmpty(bet.OriginalBet))
                                        {
                                            selection.OriginalBets.Add(Id + "|" + bet.OriginalBet);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Shown when the replace returned no instruction reports or the market
                            // is no longer in markets.
                            new MessageForm(MainFormStrings.GenericErrorMsg, MainFormStrings.GenericErrorTitle).ShowDialog(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions while handling the replace result are only added to the error
                    // list.
                    AddErrorToList(ex.ToString());
                }
            }
        }

        #endregion
    }
}
