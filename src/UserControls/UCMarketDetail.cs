using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.CustomControls;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp.UserControls
{
    /// <summary>
    /// Sidebar panel of the open market: its status, the Trade button that greens up the market
    /// with the profit it would lock in, the bet-delay countdown, the staking plan (stake,
    /// liability, profit), the four stake buttons, and at the bottom (the 68 pixels the sidebar
    /// cuts off when HideTO is set) the market's tick-offset and stop-loss settings.
    /// </summary>
    public partial class UCMarketDetail : BaseUserControl
    {
        #region Attributes

        private Market market;
        /// <summary>
        /// Whether Profit and Hedge follow the market's net-of-commission figures.
        /// </summary>
        private bool commission;
        private double hedge;
        private double profit;
        private string status;
        private bool isBetDelay;
        /// <summary>
        /// Seconds left on the countdown shown in placeBetTimerLabel.
        /// </summary>
        private int betDelay;
        /// <summary>
        /// The height to go back to when the collapsed panel is opened again; the sidebar sets
        /// different heights per view.
        /// </summary>
        private int expandedHeight = 365;
        /// <summary>
        /// Set while Render fills the tick-offset and stop-loss controls, so their change events
        /// don't write the values back.
        /// </summary>
        private bool loading;

        #endregion Attributes

        #region Properties

        /// <summary>
        /// True while a bet-delay countdown runs; trading is offered only when it is false.
        /// </summary>
        public bool IsBetDelay
        {
            get { return isBetDelay; }
        }

        /// <summary>
        /// Follows the market's CurrentHedgeProfit (or its net-of-commission figure): what the
        /// green-up adds to the profit already locked in.
        /// </summary>
        public double Hedge
        {
            get { return hedge; }
            set
            {
                if (hedge != value)
                {
                    hedge = value;
                    ShowProfit();
                }
            }
        }

        /// <summary>
        /// Follows the market's Profit (or ProfitCommission): the profit on every runner after the
        /// Trade button's balancing bets.
        /// </summary>
        public double Profit
        {
            get { return profit; }
            set
            {
                if (profit != value)
                {
                    profit = value;
                    ShowProfit();
                }
            }
        }

        /// <summary>
        /// Follows the market's StatusText. Unlike Profit, every value pushed redraws the panel.
        /// </summary>
        public string Status
        {
            get { return status; }
            set
            {
                status = value;
                ShowStatus();
            }
        }

        #endregion Properties

        #region Constructors

        public UCMarketDetail()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Public Methods

        public void Locked()
        {
            if (this.market != null)
                this.market.PropertyChanged -= market_PropertyChanged;
            this.market = null;
            this.StopBetDelay();
            this.ChangeTradeStatus(false);
        }

        public void Render(Market market)
        {
            try
            {
                if (this.market != null)
                    this.market.PropertyChanged -= market_PropertyChanged;
                this.market = market;
                BetDefinition betDefinition = ((BaseForm)ParentForm).BetDefinition;

                this.nameLabel.Text = market.Name;
                this.typeLabel.Text = market.Type;

                this.StopBetDelay();
                this.ChangeTradeStatus(false);

                this.commission = betDefinition.BetfairCommission;
                this.market.PropertyChanged += market_PropertyChanged;
                this.ReadProfit(market);
                this.Status = market.StatusText;

                this.RenderStakingMode();
                this.RenderStakes();

                this.loading = true;
                this.tickOffsetNumericUpDown.Value = Math.Max(this.tickOffsetNumericUpDown.Minimum, Math.Min(this.tickOffsetNumericUpDown.Maximum, market.BetDefinition.TickOffset));
                this.tickOffsetStakeCheckBox.Checked = market.BetDefinition.TickOffsetStake;
                this.tickOffsetHedgeCheckBox.Checked = market.BetDefinition.HedgeTickOffset;
                this.stopLossNumericUpDown.Value = Math.Max(this.stopLossNumericUpDown.Minimum, Math.Min(this.stopLossNumericUpDown.Maximum, market.BetDefinition.StopLoss));
                this.stopLossStakeCheckBox.Checked = market.BetDefinition.StopLossStake;
                this.stopLossHedgeCheckBox.Checked = market.BetDefinition.HedgeStopLoss;
                this.loading = false;
            }
            catch (Exception ex)
            {
                this.loading = false;
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Starts the bet-delay countdown (seconds) over the profit display. Trading stays off
        /// until the next hedge check after it ends.
        /// </summary>
        public void AlertBet(int betDelay)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(AlertBet), betDelay);
                return;
            }

            try
            {
                this.isBetDelay = true;
                this.ChangeTradeStatus(false);
                // A second bet during the countdown keeps the longer wait.
                this.betDelay = Math.Max(this.betDelay, betDelay);
                this.placeBetTimerLabel.Visible = true;
                this.placeBetTimerLabel.BringToFront();
                this.hedgePanel.BackgroundImage = Resources.normal;
                this.placeBetTimer.Enabled = false;
                this.DelayBetAlert();
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stops the countdown at once (the bet failed) and shows the profit again.
        /// </summary>
        public void CancelAlertBet()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(CancelAlertBet));
                return;
            }

            this.StopBetDelay();
            this.ShowProfit();
        }

        /// <summary>
        /// Turns the Trade button on or off. It is turned on by the hedge check when the runners'
        /// profits differ and no bet delay runs.
        /// </summary>
        public void ChangeTradeStatus(bool active)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(ChangeTradeStatus), active);
                return;
            }

            if (active)
            {
                if (!this.hedgeButton.Enabled)
                {
                    this.hedgeButton.NormalImage = Resources.trade_nm;
                    this.hedgeButton.BackColor = Color.FromArgb(96, 122, 139);
                    this.hedgeButton.TextColor = Color.White;
                    this.hedgeButton.Cursor = Cursors.Hand;
                    this.hedgeButton.Enabled = true;
                }
            }
            else
            {
                this.hedgeButton.NormalImage = Resources.trade_inactive;
                this.hedgeButton.BackColor = Color.FromArgb(77, 85, 97);
                this.hedgeButton.TextColor = Color.DarkGray;
                this.hedgeButton.Cursor = Cursors.Default;
                this.hedgeButton.Enabled = false;
            }
        }

        /// <summary>
        /// With manage false (ladder and chart views) the stake buttons give way to the ladders'
        /// own stake buttons when BetDefinition.LadderStakes is on; otherwise the ladders bet with
        /// the stake chosen here, so the buttons stay.
        /// </summary>
        public void ManageStakes(bool manage)
        {
            try
            {
                this.stakesPanel.Visible = manage || !((BaseForm)ParentForm).BetDefinition.LadderStakes;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        public void SetBetfairCommission(bool active)
        {
            try
            {
                this.commission = active;
                if (this.market != null)
                    this.ReadProfit(this.market);
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Trade: places the balancing bets that leave the same profit on every runner (the green
        /// up), at the best prices, through the form's PlaceBet. Unmatched bets are cancelled first
        /// when BetDefinition.CancelBets is set. The shortcut keys call this directly (sender and
        /// e null); nothing happens while the Trade button is off or the market is not open. The
        /// button stays off afterwards until the hedge check turns it on again.
        /// </summary>
        public void hedgeLabel_Click(object sender, EventArgs e)
        {
            if (!this.hedgeButton.Enabled)
                return;

            this.ChangeTradeStatus(false);
            try
            {
                BaseForm form = (BaseForm)ParentForm;
                Market market = form.CurrentMarket;
                if (market != null && market.Selections != null && market.Status == MarketStatus.OPEN)
                {
                    if (form.BetDefinition.CancelBets && market.UnmatchedBets != null)
                    {
                        List<Bet> unmatched;
                        lock (market.LockUnmatchedBets)
                        {
                            unmatched = market.UnmatchedBets.ToList();
                        }
                        if (unmatched.Count > 0)
                            form.CancelBet(unmatched);
                    }

                    // BetProfit is a working copy of each runner's profit; the simulated bets below
                    // change it while Profit stays as reported.
                    foreach (Selection s in market.Selections.Where(l => l.Status == RunnerStatus.ACTIVE))
                    {
                        s.BetProfit = s.Profit;
                    }

                    // Runners with bets, lowest profit first. Each bet moves every other runner's
                    // BetProfit, so later runners see the earlier bets.
                    foreach (Selection sel in market.Selections.Where(l => l.HasBet && l.Status == RunnerStatus.ACTIVE).OrderBy(l => l.Profit).ToList())
                    {
                        long maxSel = market.Selections.Where(l => l.Status == RunnerStatus.ACTIVE).OrderByDescending(l => l.BetProfit).First().Id;

                        double selProfit = sel.BetProfit;
                        double profitMax;
                        // Target: the lowest BetProfit among the other runners without bets (the
                        // best one left out), or, when there is none, the highest BetProfit of
                        // the other runners.
                        if (market.Selections.FirstOrDefault(l => l.Id != sel.Id && l.Id != maxSel && !l.HasBet && l.Status == RunnerStatus.ACTIVE) == null)
                            profitMax = market.Selections.Where(l => l.Id != sel.Id && l.Status == RunnerStatus.ACTIVE).OrderByDescending(l => l.BetProfit).First().BetProfit;
                        else
                            profitMax = market.Selections.Where(l => l.Id != sel.Id && l.Id != maxSel && !l.HasBet && l.Status == RunnerStatus.ACTIVE).OrderBy(l => l.BetProfit).First().BetProfit;

                        double diff = Math.Abs(Math.Abs(selProfit) + (selProfit < 0 ? profitMax : -profitMax));

                        if (selProfit < profitMax)
                        {
                            // A back bet raises this runner: a gap of 15 at 3.0 gives a stake of 5,
                            // +10 here and -5 on every other runner. Without a price, 1.01.
                            double odd = sel.BackOdd == null ? 1.01 : (double)sel.BackOdd;
                            double newStake = Math.Abs(diff / odd);

                            sel.BetProfit += newStake * (odd - 1);
                            foreach (Selection exSel in market.Selections.Where(l => l.Id != sel.Id && l.Status == RunnerStatus.ACTIVE))
                            {
                                exSel.BetProfit -= newStake;
                            }

                            this.PlaceHedgeBet(form, market, sel, Side.BACK, odd, newStake);
                        }
                        else if (selProfit > profitMax)
                        {
                            // A lay bet lowers this runner: a gap of 5 at 2.5 gives a stake of 2,
                            // -3 here and +2 on every other runner. Without a price, 1000.
                            double odd = sel.LayOdd == null ? 1000 : (double)sel.LayOdd;
                            double newStake = Math.Abs(diff / odd);

                            sel.BetProfit -= newStake * (odd - 1);
                            foreach (Selection exSel in market.Selections.Where(l => l.Id != sel.Id && l.Status == RunnerStatus.ACTIVE))
                            {
                                exSel.BetProfit += newStake;
                            }

                            this.PlaceHedgeBet(form, market, sel, Side.LAY, odd, newStake);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        public void stakeButton_Click(object sender, EventArgs e)
        {
            this.SetStakingMode(StakingMode.STAKE);
        }

        public void liabilityButton_Click(object sender, EventArgs e)
        {
            this.SetStakingMode(StakingMode.LIABILITY);
        }

        public void profitButton_Click(object sender, EventArgs e)
        {
            this.SetStakingMode(StakingMode.PROFIT);
        }

        /// <summary>
        /// Right button: edits the fourth stake and makes it current. The change-stake shortcut
        /// calls this with a null sender.
        /// </summary>
        public void stake4Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                this.EditStake(4);
        }

        public void toggleSubMenu_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // As in the other sidebar panels, the image is picked from the height before it
            // changes.
            titleButton.ImageIndex = this.Height > 30 ? 1 : 0;
            if (this.Height > 30)
            {
                this.expandedHeight = this.Height;
                this.Height = 30;
            }
            else
            {
                this.Height = this.expandedHeight;
            }
            this.ResumeLayout();
            if (this.Height == 30 && this.Parent != null)
            {
                // Collapsing shrinks the parent by what was hidden; expanding leaves it alone.
                this.Parent.Height -= (this.expandedHeight - 30);
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Status, Profit and Hedge follow the market through its PropertyChanged, which may be
        /// raised on a worker thread. (A simple Binding would do the same on .NET, but Mono's
        /// simple bindings don't listen to INotifyPropertyChanged.)
        /// </summary>
        private void market_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Market market = sender as Market;
            if (market == null || market != this.market)
                return;

            switch (e.PropertyName)
            {
                case "StatusText":
                    this.Status = market.StatusText;
                    break;
                case "Profit":
                case "ProfitCommission":
                case "CurrentHedgeProfit":
                case "CurrentHedgeProfitCommission":
                    this.ReadProfit(market);
                    break;
            }
        }

        private void ReadProfit(Market market)
        {
            this.profit = this.commission ? market.ProfitCommission : market.Profit;
            this.hedge = this.commission ? market.CurrentHedgeProfitCommission : market.CurrentHedgeProfit;
            this.ShowProfit();
        }

        private bool IsOpen()
        {
            return this.market != null ? this.market.Status == MarketStatus.OPEN : "ACTIVE".Equals(this.status);
        }

        /// <summary>
        /// The bindings may push from a worker thread, so the drawing goes to the UI thread.
        /// </summary>
        private void ShowStatus()
        {
            if (this.IsDisposed)
                return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(ShowStatus));
                return;
            }

            this.statusLabel.Text = this.status;
            this.ShowProfit();
        }

        /// <summary>
        /// Profit is shown only for an open market and not during a countdown; the panel is green
        /// for a gain and red for a loss.
        /// </summary>
        private void ShowProfit()
        {
            if (this.IsDisposed)
                return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(ShowProfit));
                return;
            }

            bool open = this.IsOpen();
            this.hedgeLabel.Visible = open;
            this.hedgeValueLabel.Visible = open;
            this.hedgeValueLabel.Text = "Hedge " + this.hedge.ToString("C");

            if (this.isBetDelay)
                return;

            if (!open || Math.Round(this.profit, 2) == 0)
            {
                this.hedgePanel.BackgroundImage = Resources.normal;
                this.hedgeLabel.ForeColor = Color.White;
            }
            else if (this.profit < 0)
            {
                this.hedgePanel.BackgroundImage = Resources.trade_red;
                this.hedgeLabel.ForeColor = Color.FromArgb(255, 151, 180);
            }
            else
            {
                this.hedgePanel.BackgroundImage = Resources.trade_green;
                this.hedgeLabel.ForeColor = Color.FromArgb(128, 255, 128);
            }
            this.hedgeLabel.Text = this.profit.ToString("C");
        }

        private void PlaceHedgeBet(BaseForm form, Market market, Selection sel, Side side, double odd, double stake)
        {
            // Only the stake sent is rounded to cents; the simulation keeps the exact figure.
            Bet bet = new Bet(DateTime.Now.Ticks.ToString(), "0", market.Id, sel.Id, side, odd, Math.Round(stake, 2), false, DateTime.Now, form.BetDefinition.BetPersistence, sel.Handicap, form.BetDefinition.FractionalOdds, sel.Wallet);
            bet.SelectionName = sel.Name;
            bet.IsHedge = true;
            form.PlaceBet(bet);
        }

        /// <summary>
        /// Shows the next second of the countdown and re-arms the timer, or ends the countdown.
        /// </summary>
        private void DelayBetAlert()
        {
            if (this.betDelay > 0)
            {
                this.placeBetTimerLabel.Text = this.betDelay.ToString();
                this.betDelay--;
                this.placeBetTimer.Enabled = true;
            }
            else
            {
                this.StopBetDelay();
                this.ShowProfit();
            }
        }

        private void StopBetDelay()
        {
            this.placeBetTimer.Enabled = false;
            this.isBetDelay = false;
            this.betDelay = 0;
            this.placeBetTimerLabel.Visible = false;
            this.placeBetTimerLabel.Text = string.Empty;
        }

        private void placeBetTimer_Tick(object sender, EventArgs e)
        {
            CultureManager.SetCurrentThreadCulture();
            // Stopped on each tick; DelayBetAlert starts it again while time remains.
            this.placeBetTimer.Enabled = false;
            try
            {
                this.DelayBetAlert();
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// The plan is kept on the form's bet settings, which the grid and ladders read, and on
        /// the market's copy.
        /// </summary>
        private void SetStakingMode(StakingMode mode)
        {
            try
            {
                ((BaseForm)ParentForm).BetDefinition.BetStakingMode = mode;
                if (this.market != null)
                    this.market.BetDefinition.BetStakingMode = mode;
                this.RenderStakingMode();
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        private void RenderStakingMode()
        {
            StakingMode mode = ((BaseForm)ParentForm).BetDefinition.BetStakingMode;
            this.SetSelected(this.stakeButton, mode != StakingMode.LIABILITY && mode != StakingMode.PROFIT);
            this.SetSelected(this.liabilityButton, mode == StakingMode.LIABILITY);
            this.SetSelected(this.profitButton, mode == StakingMode.PROFIT);
        }

        private void RenderStakes()
        {
            BetDefinition betDefinition = ((BaseForm)ParentForm).BetDefinition;
            this.RenderStake(this.stake1Button, betDefinition.Stake1, betDefinition.CurrentStake);
            this.RenderStake(this.stake2Button, betDefinition.Stake2, betDefinition.CurrentStake);
            this.RenderStake(this.stake3Button, betDefinition.Stake3, betDefinition.CurrentStake);
            this.RenderStake(this.stake4Button, betDefinition.Stake4, betDefinition.CurrentStake);
        }

        /// <summary>
        /// Text is the rounded preset, Tag the exact value.
        /// </summary>
        private void RenderStake(ImageButton button, double value, double currentStake)
        {
            button.Text = Math.Round(value, 2).ToString();
            button.Tag = value;
            this.SetSelected(button, Math.Round(value, 2) == Math.Round(currentStake, 2));
        }

        private void SetSelected(ImageButton button, bool selected)
        {
            button.NormalImage = selected ? Resources.valor_hv : Resources.valor_nm;
            button.BackColor = selected ? Color.FromArgb(96, 122, 139) : Color.FromArgb(77, 85, 97);
        }

        private double GetStake(int index)
        {
            BetDefinition betDefinition = ((BaseForm)ParentForm).BetDefinition;
            switch (index)
            {
                case 1: return betDefinition.Stake1;
                case 2: return betDefinition.Stake2;
                case 3: return betDefinition.Stake3;
                default: return betDefinition.Stake4;
            }
        }

        private void SetStake(BetDefinition betDefinition, int index, double value)
        {
            switch (index)
            {
                case 1: betDefinition.Stake1 = value; break;
                case 2: betDefinition.Stake2 = value; break;
                case 3: betDefinition.Stake3 = value; break;
                default: betDefinition.Stake4 = value; break;
            }
        }

        /// <summary>
        /// Makes a preset the current stake, on the form's bet settings and the market's copy.
        /// </summary>
        private void SelectStake(int index)
        {
            try
            {
                double value = Math.Round(this.GetStake(index), 2);
                ((BaseForm)ParentForm).BetDefinition.CurrentStake = value;
                if (this.market != null)
                    this.market.BetDefinition.CurrentStake = value;
                this.RenderStakes();
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Asks for a new value of a preset in StakeForm; a value above zero replaces the preset
        /// and becomes the current stake, anything else shows the invalid-stake message.
        /// </summary>
        private void EditStake(int index)
        {
            try
            {
                StakeForm form = new StakeForm(this.GetStake(index).ToString());
                if (form.ShowDialog(ParentForm) == DialogResult.OK)
                {
                    // Either '.' or ',' is taken as the decimal separator.
                    string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    string text = form.valueTextBox.Text.Trim().Replace(".", separator).Replace(",", separator);
                    double value;
                    if (double.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) && value > 0)
                    {
                        BaseForm baseForm = (BaseForm)ParentForm;
                        this.SetStake(baseForm.BetDefinition, index, value);
                        baseForm.BetDefinition.CurrentStake = Math.Round(value, 2);
                        if (this.market != null)
                        {
                            this.SetStake(this.market.BetDefinition, index, value);
                            this.market.BetDefinition.CurrentStake = Math.Round(value, 2);
                        }
                        this.RenderStakes();
                    }
                    else
                    {
                        new MessageForm(MainFormStrings.StakeDefinitionInvalidMsg, MainFormStrings.StakeDefinitionInvalidTitle).ShowDialog(ParentForm);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        private void stake1Button_Click(object sender, EventArgs e)
        {
            this.SelectStake(1);
        }

        private void stake2Button_Click(object sender, EventArgs e)
        {
            this.SelectStake(2);
        }

        private void stake3Button_Click(object sender, EventArgs e)
        {
            this.SelectStake(3);
        }

        private void stake4Button_Click(object sender, EventArgs e)
        {
            this.SelectStake(4);
        }

        private void stake1Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                this.EditStake(1);
        }

        private void stake2Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                this.EditStake(2);
        }

        private void stake3Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                this.EditStake(3);
        }

        /// <summary>
        /// Tick offset and stop loss apply to the market's next bets (its copy of the settings,
        /// read by the bet entry points) and are kept on the form's settings for the next market.
        /// </summary>
        private void tickOffset_ValueChanged(object sender, EventArgs e)
        {
            if (this.loading || this.market == null)
                return;

            try
            {
                foreach (BetDefinition betDefinition in new BetDefinition[] { this.market.BetDefinition, ((BaseForm)ParentForm).BetDefinition })
                {
                    betDefinition.TickOffset = (int)this.tickOffsetNumericUpDown.Value;
                    betDefinition.TickOffsetStake = this.tickOffsetStakeCheckBox.Checked;
                    betDefinition.HedgeTickOffset = this.tickOffsetHedgeCheckBox.Checked;
                    betDefinition.StopLoss = (int)this.stopLossNumericUpDown.Value;
                    betDefinition.StopLossStake = this.stopLossStakeCheckBox.Checked;
                    betDefinition.HedgeStopLoss = this.stopLossHedgeCheckBox.Checked;
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        #endregion Private Methods
    }
}
