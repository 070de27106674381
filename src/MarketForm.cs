/*
 * Shows one Betfair market in its own window, with the detail control filling the left and a
 * fixed-width market info panel on the right. On load the market is wrapped in a one-item markets
 * list, both controls render it, and the backgrounds are tinted from a user setting; on closing,
 * the main form is asked to remove the market. Most overrides pass a command to whichever child
 * control fits the current market's view mode, while placing and cancelling bets go through the
 * main form. ChangeProfitMode rebuilds per-price hedge figures on every ladder row from the
 * market's back and lay bets. The key handlers map configurable shortcut keys to cancel, center,
 * trade, staking and grid-bet actions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using CALTADEX.WindowsApp.Betfair;
using TL.BetfairAPI;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp
{
    public partial class MarketForm : BaseForm
    {
        /// <summary>
        /// Owner that receives bet placement, cancellation and the remove-market call when this
        /// form closes.
        /// </summary>
        private MainForm mainForm;     
        /// <summary>
        /// The single market this window shows; MarketId and the closing handler read its Id.
        /// </summary>
        private Market market;
        /// <summary>
        /// Backing field for the BetDefinition getter; null means the next read rebuilds it from
        /// the saved settings.
        /// </summary>
        private BetDefinition bDefinition;

        /// <summary>
        /// Takes the market, the commission factor used in hedge figures and the API client from
        /// the caller; no rendering happens until Load.
        /// </summary>
        public MarketForm(MainForm mainForm, Market market, double bfCommission, TL.BetfairAPI.Client betfairClient)
        {
            InitializeComponent();

            // Forces the window handle to exist now rather than when the form is first shown;
            // calls such as Invoke and BeginInvoke on a control need a handle to run.
            if (!this.IsHandleCreated) this.CreateHandle();
           
            this.mainForm = mainForm; 
            this.market = market;
            this.bfCommission = bfCommission;            
            this.BetfairClient = betfairClient;
        }

        private void MarketForm_Load(object sender, EventArgs e)
        {
            // The list is built with this form as its argument and holds only this window's
            // market, so ChangeProfitMode's loop over markets visits exactly one market here.
            markets = new Util.SyncBindingList<Market>(this);
            markets.AllowNew = true;
            markets.AllowRemove = true;
            markets.AllowEdit = true;
            markets.RaiseListChangedEvents = true;

            markets.Add(this.market);
            // Reset so the first read of BetDefinition copies fresh values from
            // Properties.Settings.
            this.bDefinition = null;

            this.activeMarketId = this.market.Id;

            this.Text = market.Name + " ( " + market.Type + " )";

            // Each control's Render call is bracketed by Locked and Unlocked, and the same Locked
            // call is made again in the closing handler.
            ucDetail.Locked();
            ucDetail.Render(market, market.ViewMode, false);
            ucDetail.Unlocked();

            ucMarketInfo.Locked();
            ucMarketInfo.Render(market, false);
            ucMarketInfo.Unlocked();
            // The live score picture is hidden on every load of this window, whatever Render set.
            ucMarketInfo.liveScorePictureBox.Visible = false;

            //Cor de fundo baseado no preferencia user
            int varBackColorSettings = Properties.Settings.Default.BackgroundColorSetting;
            Color BackColorInitial = Color.FromArgb(32, 39, 49);

            // Each channel is the base color plus the setting, clamped to 0..255. For example, a
            // setting of 20 gives (52, 59, 69); a setting of -40 gives R = -8 → 0, G = -1 → 0, B =
            // 9.
            int r = BackColorInitial.R + varBackColorSettings < 0 ? 0 : (BackColorInitial.R + varBackColorSettings) > 255 ? 255 : BackColorInitial.R + varBackColorSettings;
            int g = BackColorInitial.G + varBackColorSettings < 0 ? 0 : (BackColorInitial.G + varBackColorSettings) > 255 ? 255 : BackColorInitial.G + varBackColorSettings;
            int b = BackColorInitial.B + varBackColorSettings < 0 ? 0 : (BackColorInitial.B + varBackColorSettings) > 255 ? 255 : BackColorInitial.B + varBackColorSettings;

            // The same tinted color goes to the form, the detail control, its title bar and the
            // info panel so they match.
            this.BackColor = this.ucDetail.BackColor = this.ucDetail.ucMarketTitle.BackColor = this.ucMarketInfo.BackColor = Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Locks both controls first, then hands the market Id and ManualClose to the main form so
        /// it can drop this market.
        /// </summary>
        private void MarketForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ucDetail.Locked();
            ucMarketInfo.Locked();

            this.mainForm.RemoveMarket(this.market.Id, this.ManualClose);
        }

        /// <summary>
        /// Built lazily on the first read by copying each saved setting into a new BetDefinition.
        /// Assigning one of its properties afterwards therefore does not assign the settings
        /// object's property, and the copy lives until Load resets the field.
        /// </summary>
        public override BetDefinition BetDefinition
        {
            get
            {
                if (this.bDefinition == null)
                {
                    this.bDefinition = new BetDefinition();
                    this.bDefinition.BetfairCommission = Properties.Settings.Default.BetDefinitionSetting.BetfairCommission;
                    this.bDefinition.BetPersistence = Properties.Settings.Default.BetDefinitionSetting.BetPersistence;
                    this.bDefinition.BetStakingMode = Properties.Settings.Default.BetDefinitionSetting.BetStakingMode;
                    this.bDefinition.ConfirmBet = Properties.Settings.Default.BetDefinitionSetting.ConfirmBet;
                    this.bDefinition.CurrentStake = Properties.Settings.Default.BetDefinitionSetting.CurrentStake;
                    this.bDefinition.HedgeStopLoss = Properties.Settings.Default.BetDefinitionSetting.HedgeStopLoss;
                    this.bDefinition.HedgeTickOffset = Properties.Settings.Default.BetDefinitionSetting.HedgeTickOffset;
                    this.bDefinition.ProfitMode = Properties.Settings.Default.BetDefinitionSetting.ProfitMode;
                    this.bDefinition.ReverseLadder = Properties.Settings.Default.BetDefinitionSetting.ReverseLadder;
                    this.bDefinition.RightClickBet = Properties.Settings.Default.BetDefinitionSetting.RightClickBet;
                    this.bDefinition.SimpleGrid = Properties.Settings.Default.BetDefinitionSetting.SimpleGrid;
                    this.bDefinition.Stake1 = Properties.Settings.Default.BetDefinitionSetting.Stake1;
                    this.bDefinition.Stake2 = Properties.Settings.Default.BetDefinitionSetting.Stake2;
                    this.bDefinition.Stake3 = Properties.Settings.Default.BetDefinitionSetting.Stake3;
                    this.bDefinition.Stake4 = Properties.Settings.Default.BetDefinitionSetting.Stake4;
                    this.bDefinition.StopLoss = Properties.Settings.Default.BetDefinitionSetting.StopLoss;
                    this.bDefinition.TickOffset = Properties.Settings.Default.BetDefinitionSetting.TickOffset;
                    this.bDefinition.WOMMode = Properties.Settings.Default.BetDefinitionSetting.WOMMode;
                    this.bDefinition.ProfitMode = Properties.Settings.Default.BetDefinitionSetting.ProfitMode;
                    this.bDefinition.ShowHedge = Properties.Settings.Default.BetDefinitionSetting.ShowHedge;
                    this.bDefinition.CancelBets = Properties.Settings.Default.BetDefinitionSetting.CancelBets;
                    this.bDefinition.LadderStakes = Properties.Settings.Default.BetDefinitionSetting.LadderStakes;
                    this.bDefinition.TraderShark = Properties.Settings.Default.BetDefinitionSetting.TraderShark;
                    this.bDefinition.HideTO = Properties.Settings.Default.BetDefinitionSetting.HideTO;
                    this.bDefinition.BetAngelLadder = Properties.Settings.Default.BetDefinitionSetting.BetAngelLadder;
                }

                return this.bDefinition;
            }
        }

        /// <summary>
        /// Only LADDER and CHART view modes have ladders to center; in any other mode, or with no
        /// current market, nothing happens.
        /// </summary>
        public override void CenterLadders()
        {
            if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.LADDER)
            {
                this.ucDetail.ucLadder.CenterLadders();
            }
            else if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.CHART)
            {
                this.ucDetail.ucChart.CenterLadders();
            }
        }

        /// <summary>
        /// Same dispatch as CenterLadders: LADDER and CHART modes only, other modes do nothing.
        /// </summary>
        public override void ReverseLadders()
        {
            if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.LADDER)
            {
                this.ucDetail.ucLadder.ReverseLadders();
            }
            else if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.CHART)
            {
                this.ucDetail.ucChart.ReverseLadders();
            }
        }

        /// <summary>
        /// Stores the new mode, then recomputes Hedge and HedgeCommission on every LadderInfo row
        /// of every selection. Any exception is logged rather than thrown.
        /// </summary>
        public override void ChangeProfitMode(ProfitType type)
        {
            try
            {
                base.BetDefinition.ProfitMode = type;

                if (this.markets != null)
                {
                    // Reused for each selection; profit and profitPlusComm are reset per selection
                    // in the non-hedge branch.
                    double profit, profitPlusComm, profitPosit, profitNegati;

                    foreach (Market Mkt in this.markets)
                    {
                        //Update Markets
                        if (Mkt.Selections != null)
                        {
                            // Rows are first zeroed, so a selection with no bets ends with Hedge =
                            // 0 in both modes.
                            foreach (Selection selection in Mkt.Selections)
                            {
                                //Remove previous Hedge
                                foreach (LadderInfo value in selection.LadderData)
                                {
                                    value.Hedge = 0;
                                    value.HedgeCommission = 0;
                                }

                                // HEDGE mode adds the effect of each bet at every ladder price;
                                // the other branch nets all bets first, then applies one formula
                                // per price.
                                if (type == ProfitType.HEDGE)
                                {
                                    if (Mkt.BetsBack != null)
                                    {
                                        lock (Mkt.LockBackBets)
                                        {
                                            foreach (Bet bet in Mkt.BetsBack.Where(l => l.SelectionId == selection.Id)) 
                                            {
                                                foreach (LadderInfo value in selection.LadderData)
                                                {
                                                    // For a back bet at odds 3.0 with stake 10, a ladder
                                                    // row at 2.0 gets (3/2)*10 - 10 = 5. Positive sums
                                                    // are scaled by bfCommission in HedgeCommission;
                                                    // negative ones are copied unchanged.
                                                    value.Hedge += ((bet.Odd / value.Odd) * bet.Stake) - bet.Stake;
                                                    value.HedgeCommission = value.Hedge > 0 ? value.Hedge * this.bfCommission : value.Hedge;
                                                }
                                            }
                                        }
                                    }

                                    if (Mkt.BetsLay != null)
                                    {
                                        lock (Mkt.LockLayBets)
                                        {
                                            foreach (Bet bet in Mkt.BetsLay.Where(l => l.SelectionId == selection.Id))
                                            {
                                                foreach (LadderInfo value in selection.LadderData)
                                                {
                                                    // Mirror of the back formula: a lay at 3.0 with
                                                    // stake 10 gives 10 - (3/2)*10 = -5 at a 2.0 row.
                                                    // This is recomputed after every bet, so
                                                    // HedgeCommission reflects the running total.
                                                    value.Hedge += bet.Stake - (bet.Odd / value.Odd) * bet.Stake;
                                                    value.HedgeCommission = value.Hedge > 0 ? value.Hedge * this.bfCommission : value.Hedge;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // profit nets the stakes (back subtracts, lay adds);
                                    // profitPlusComm nets stake*(odds-1), the win amount of each
                                    // bet.
                                    profit = 0;
                                    profitPlusComm = 0;

                                    if (Mkt.BetsBack != null)
                                    {
                                        lock (Mkt.LockBackBets)
                                        {
                                            foreach (Bet bet in Mkt.BetsBack.Where(l => l.SelectionId == selection.Id))
                                            {
                                                // Bets are read while holding the market's lock for
                                                // that side, so the list is not walked while it
                                                // changes under the same lock.
                                                profit -= bet.Stake;
                                                profitPlusComm += bet.Stake * (bet.Odd - 1);
                                            }
                                        }
                                    }

                                    if (Mkt.BetsLay != null)
                                    {
                                        lock (Mkt.LockLayBets)
                                        {
                                            foreach (Bet bet in Mkt.BetsLay.Where(l => l.SelectionId == selection.Id))
                                            {
                                                profit += bet.Stake;
                                                profitPlusComm -= bet.Stake * (bet.Odd - 1);
                                            }
                                        }
                                    }

                                    // When back and lay stakes cancel exactly, profit is 0 and the
                                    // rows keep the zero set at the start.
                                    if (profit != 0)
                                    {
                                        foreach (LadderInfo value in selection.LadderData)
                                        {
                                            if (profit > 0)
                                            {
                                                profitPosit = Math.Abs(profit);

                                                // A net lay position: each row adds the net stake
                                                // times (row odds - 1). For example, profitPlusComm
                                                // = -20 and profit = 10 at a 2.0 row gives -20 + 10
                                                // = -10.
                                                value.Hedge = profitPlusComm + (profitPosit * (value.Odd - 1));
                                                value.HedgeCommission = value.Hedge > 0 ? value.Hedge * this.bfCommission : value.Hedge;
                                            }
                                            else
                                            {
                                                profitNegati = Math.Abs(profit);

                                                // A net back position. For example, back 10 at 3.0
                                                // gives profit = -10 and profitPlusComm = 20; at a
                                                // 2.0 row the result is 20 - 10*1 = 10.
                                                value.Hedge = profitPlusComm - (profitNegati * (value.Odd - 1));
                                                value.HedgeCommission = value.Hedge > 0 ? value.Hedge * this.bfCommission : value.Hedge;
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
                // Errors go to the form's error list instead of propagating into the caller.
                this.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Looks the grid column up by name; a missing column makes the indexer return null and the
        /// call fails there.
        /// </summary>
        public override void HideSelectionProfitWhatIf()
        {
            this.ucDetail.ucGrid.infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = false;
        }

        /// <summary>
        /// Reports the info panel's timer label visibility as is; this getter does not change it.
        /// </summary>
        public override bool IsPlaceBetTimerLabelVisible
        {
            get
            {
                return this.ucMarketInfo.ucMarketDetail.placeBetTimerLabel.Visible;
            }
        }
        
        /// <summary>
        /// Passed straight to the ladder control, whatever the current view mode.
        /// </summary>
        public override void SwitchMarketLadder(long original, long newItem, double newHandicap)
        {
            this.ucDetail.ucLadder.SwitchMarketLadder(original, newItem, newHandicap);
        }

        /// <summary>
        /// Each view switch updates the detail area and the info panel together so both show the
        /// same mode.
        /// </summary>
        public override void SelectedGridView()
        {
            this.ucDetail.ChangeViewMode(ViewMode.GRID); 
            this.ucMarketInfo.ChangeViewMode(ViewMode.GRID);
        }

        public override void SelectedLadderView()
        {
            this.ucDetail.ChangeViewMode(ViewMode.LADDER);
            this.ucMarketInfo.ChangeViewMode(ViewMode.LADDER);
        }

        public override void SelectedMultiBetView()
        {
            this.ucDetail.ChangeViewMode(ViewMode.MULTIBET); 
            this.ucMarketInfo.ChangeViewMode(ViewMode.MULTIBET);
        }

        public override void SelectedBankView()
        {
            this.ucDetail.ChangeViewMode(ViewMode.BANK); 
            this.ucMarketInfo.ChangeViewMode(ViewMode.BANK);
        }

        public override void SelectedChartView()
        {
            this.ucDetail.ChangeViewMode(ViewMode.CHART);
            this.ucMarketInfo.ChangeViewMode(ViewMode.CHART);
        }

        /// <summary>
        /// The ladder receives the slot index; the chart variant takes only the selection and
        /// handicap.
        /// </summary>
        public override void SetMarketLadder(long selectionId, double handicap, int index)
        {
            if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.LADDER)
            {
                this.ucDetail.ucLadder.SetMarketLadder(selectionId, handicap, index);
            }
            else if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.CHART)
            {
                this.ucDetail.ucChart.SetMarketLadder(selectionId, handicap);
            }
        }

        public override void SetActiveSelection(Selection selection)
        {
            this.ucMarketInfo.ucBFGraphSide.SetSelection(selection);
        }

        /// <summary>
        /// Ladder or chart gets the flag by view mode, but the grid, market detail and ladder
        /// selector always get it, whichever mode is active.
        /// </summary>
        public override void SetBetfairCommission(bool status)
        {
            if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.LADDER)
            {
                this.ucDetail.ucLadder.SetBetfairCommission(status);
            }
            else if (this.CurrentMarket != null && this.CurrentMarket.ViewMode == ViewMode.CHART)
            {
                this.ucDetail.ucChart.SetBetfairCommission(status);
            }

            this.ucDetail.ucGrid.SetBetfairCommission(status);
            this.ucMarketInfo.ucMarketDetail.SetBetfairCommission(status);
            this.ucMarketInfo.ucLadderSelector.SetBetfairCommission(status);
        }

        /// <summary>
        /// Passes this form along with the bet so the main form knows which window it came from.
        /// </summary>
        public override void PlaceBet(Bet bet)
        {
            this.mainForm.PlaceBet(bet, this);
        }

        /// <summary>
        /// Returns the main form's async handle unchanged; the key handler below ignores it.
        /// </summary>
        public override IAsyncResult CancelBetAsyncRequest(List<Bet> bets)
        {
            return this.mainForm.CancelBetAsyncRequest(bets);
        }

        public override void CancelBet(List<Bet> bets)
        {
            this.mainForm.CancelBet(bets);
        }

        public override void GetMarketSelectionsAsyncRequest(Market market)
        {
            this.mainForm.GetMarketSelectionsAsyncRequest(market);
        }

        /// <summary>
        /// Id of the single market this window was created for, not of CurrentMarket.
        /// </summary>
        public string MarketId
        {
            get { return this.market.Id; }
        }

        /// <summary>
        /// Compares the typed character against each configured key in a fixed order, so if two
        /// settings share a key the earlier branch wins. A key setting that is not exactly one
        /// character makes Convert.ToChar throw, which the catch logs.
        /// </summary>
        private void MarketForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The master switch; when off, no shortcut in this handler runs.
                if (Properties.Settings.Default.AllowShortcutKeys)
                {
                    Market market = this.CurrentMarket;

                    if (market != null)
                    {
                        #region Cancel Back Bets
                        // Both the upper- and lower-case forms are accepted, so the shortcut works
                        // with or without Shift or Caps Lock.
                        if (e.KeyChar.Equals(Convert.ToChar(Properties.Settings.Default.KeyCancelBackBets.ToUpper())) ||
                                e.KeyChar.Equals(Convert.ToChar(Properties.Settings.Default.KeyCancelBackBets.ToLower())))
                        {
                            string sShortCutKey = string.Format("'{0}' {1}", Properties.Settings.Default.KeyCancelBackBets, MainFormStrings.CancelBackBets);
                            this.ucDetail.ShowShortcutKey(sShortCutKey);
                            
                            // The shortcut label is shown even when there are no unmatched back
                            // bets to cancel.
                            if (market.UnmatchedBets != null && market.UnmatchedBets.Count(l => l.Side == Side.BACK) > 0)
                            {
                                lock (market.LockUnmatchedBets)
                                {
                                    // ToList copies the matching bets while the unmatched-bets
                                    // lock is held, so the request receives a fixed list.
                                    this.CancelBetAsyncRequest(market.UnmatchedBets.Where(l => l.Side == Side.BACK).ToList());
                                }
                            }
                        }

                        #endregion

                        #region Cancel Lay Bets
                        else if (e.KeyChar.Equals(Convert.ToChar(Properties.Settings.Default.KeyCancelLayBets.ToUpper())) ||
                                 e.KeyChar.Equals(Convert.ToChar(Properties.Settings.Default.KeyCancelLayBets.ToLower())))
                        {
                            string sShortCutKey = string.Format("'{0}' {1}", Properties.Settings.Default.KeyCancelLayBets, MainFormStrings.CancelLayBets);
                            this.ucDetail.ShowShortcutKey(sShortCutKey);
                        
                            if (market.UnmatchedBets != null && market.UnmatchedBets.Count(l => l.Side == Side.LAY) > 0)
                            {
                                lock (market.LockUnmatchedBets)
                                {
                                    this.CancelBetAsyncRequest(market.UnmatchedBets.Where(l => l.Side == Side.LAY).ToList());
                                }
                            }
                        }
                        
                        #endregion

                        #region Cancel All Bets
                        else if (e.KeyChar.Equals(Convert.ToChar(Properties.Settings.Default.KeyCancelAllBets.ToUpper())) ||
                                 e.KeyChar.Equals(Convert.ToChar(Properties.Settings.Default.KeyCancelAllBets.ToLower())))
                        {
                            string sShortCutKey = string.Format("'{0}' {1}", Properties.Settings.Default.KeyCancelAllBets, MainFormStrings.CancelAllBets);
                            this.ucDetail.ShowShortcutKey(sShortCutKey);
                            
                            // Unlike the two branches above, this cancels every unmatched bet
                            // regardless of side.
                            if (market.UnmatchedBets != null && market.UnmatchedBets.Count > 0)
                            {
                                lock (market.LockUnmatchedBets)
                                {
                                    this.CancelBetAsyncRequest(market.UnmatchedBets.ToList());
                                }
                            }
                        }
                        
                        #endregion

                        #region Center Ladders
                        else if (e.KeyChar.Equals(Convert.ToChar(Properties.Settings.Default.KeyCenterLadders.ToUpper())) ||
                                 e.KeyChar.Equals(Convert.ToChar(Properties.Settings.Default.KeyCenterLadders.ToLower())))
                        {
                            string sShortCutKey = string.Format("'{0}' {1}", Properties.Settings.Default.KeyCenterLadders, MainFormStrings.CenterLadders);
                            this.ucDetail.ShowShortcutKey(sShortCutKey);
                            
                            // Uses control visibility here rather than the market's view mode, as
                            // CenterLadders does.
                            if (this.ucDetail.ucLadder.Visible)
                            {
                                this.ucDetail.ucLadder.CenterLadders();
                            }
                            else if (this.ucDetail.ucChart.Visible)
                            {
                                this.ucDetail.ucChart.CenterLadders();
                            }
                        }

                        #endregion

                        #region Trade
                        else if (e.KeyChar.Equals(Convert.ToChar(Properties.Settings.Default.KeyTrade.ToUpper())) ||
                                 e.KeyChar.Equals(Convert.ToChar(Properties.Settings.Default.KeyTrade.ToLower())))
                        {
                            string sShortCutKey = string.Format("'{0}' {1}", Properties.Settings.Default.KeyTrade, "Trade");
                            this.ucDetail.ShowShortcutKey(sShortCutKey);

                            // Runs the hedge label's click handler directly with null sender and
                            // args, so that handler must not depend on them.
                            this.ucMarketInfo.ucMarketDetail.hedgeLabel_Click(null, null);
                        }
                        
                        #endregion

                        #region Switch Stake Plan
                        else if (e.KeyChar.Equals(Convert.ToChar(Properties.Settings.Default.KeySwitchStakePlan.ToUpper())) ||
                                 e.KeyChar.Equals(Convert.ToChar(Properties.Settings.Default.KeySwitchStakePlan.ToLower())))
                        {
                            string sShortCutKey = string.Format("'{0}' {1}", Properties.Settings.Default.KeySwitchStakePlan, MainFormStrings.SwitchStakingPlan);
                            this.ucDetail.ShowShortcutKey(sShortCutKey);
                            
                            // Runs the handler for the next button along from the current mode:
                            // STAKE goes to liability, LIABILITY goes to profit, and any other
                            // mode goes to stake.
                            if (base.BetDefinition.BetStakingMode == StakingMode.STAKE)
                            {
                                this.ucMarketInfo.ucMarketDetail.liabilityButton_Click(null, null);
                            }
                            else if (base.BetDefinition.BetStakingMode == StakingMode.LIABILITY)
                            {
                                this.ucMarketInfo.ucMarketDetail.profitButton_Click(null, null);
                            }
                            else
                            {
                                this.ucMarketInfo.ucMarketDetail.stakeButton_Click(null, null);
                            }
                        }
                        
                        #endregion

                        #region Switch Stake
                        else if (e.KeyChar.Equals(Convert.ToChar(Properties.Settings.Default.KeySwitchStake.ToUpper())) ||
                                 e.KeyChar.Equals(Convert.ToChar(Properties.Settings.Default.KeySwitchStake.ToLower())))
                        {
                            string sShortCutKey = string.Format("'{0}' {1}", Properties.Settings.Default.KeySwitchStake, MainFormStrings.ChangeStake);
                            this.ucDetail.ShowShortcutKey(sShortCutKey);

                            // Simulates a right-button mouse down on the fourth stake button with
                            // a zeroed position; the handler receives a null sender.
                            this.ucMarketInfo.ucMarketDetail.stake4Button_MouseDown(null, new MouseEventArgs(MouseButtons.Right, 0, 0, 0, 0));
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                this.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Places grid bets from Ctrl or Alt plus a digit. Modifiers must equal exactly Control or
        /// Alt, so Ctrl+Alt or Ctrl+Shift combinations are ignored.
        /// </summary>
        private void MarketForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (Properties.Settings.Default.AllowShortcutKeys)
                {
                    // Acts only while the grid view is visible; ladder and chart views get no
                    // digit shortcuts.
                    if (this.ucDetail.ucGrid.Visible)
                    {
                        if ((e.Modifiers == Keys.Control) || (e.Modifiers == Keys.Alt))
                        {
                            Market market = this.CurrentMarket;

                            if (market != null)
                            {
                                // KeyCode of the top-row digit keys equals the character code, so
                                // '1'..'9' become 0..8. '0', the numeric keypad keys and anything
                                // else fall outside the range and are ignored.
                                int value = (int)e.KeyCode - '1';

                                //Values 0 to 8
                                if (value > -1 && value < 9)
                                {
                                    // A "PT-PT" language setting, compared case-insensitively via
                                    // ToUpper, selects Portuguese labels; any other value gets
                                    // English.
                                    string type = Properties.Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ?
                                                (e.Modifiers == Keys.Control) ? "Aposta a favor" : "Aposta contra" :
                                                (e.Modifiers == Keys.Control) ? "Back bet" : "Lay bet";

                                    string sShortCutKey = string.Format("'{0}' {1}", (e.Modifiers == Keys.Control ? "Ctrl +" :
                                                                                                                    "Alt +") + (value + 1), type);
                                    this.ucDetail.ShowShortcutKey(sShortCutKey);

                                    // Ctrl places a BACK and Alt a LAY at the digit's zero-based
                                    // index. For example, Ctrl+3 gives value 2, shows "'Ctrl +3'
                                    // Back bet" and calls PlaceBet(Side.BACK, 2).
                                    this.ucDetail.ucGrid.PlaceBet((e.Modifiers == Keys.Control) ? Side.BACK : Side.LAY, value);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.AddErrorToList(ex.ToString());
            }
        }
    }
}
