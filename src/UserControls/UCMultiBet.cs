/*
 * A Windows Forms control that lists a market's selections as UCMultiBetItem rows and splits one
 * entered amount across the selected, priced runners. It can back them (DUTCHING or BACKTHEFIELD)
 * or lay them (any other mode), with the entered amount treated as a stake or as a target profit.
 * Render binds the overround labels to the market, rebuilds the rows and resets them. Typing in
 * the stake box, or clicking a stake or profit label, runs Calc, which writes Stake and
 * ProfitWhatIf onto the market's Selection objects. The bet button turns each selected priced
 * selection into a Bet for the parent BaseForm, which also receives every caught exception through
 * AddErrorToList.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.CustomControls;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCMultiBet : UserControl
    {
        #region Private properties
        /// <summary>
        /// Market shown by the rows, set by Render and read by Calc, betButton_Click and the
        /// overround re-sorts; it stays null until Render runs.
        /// </summary>
        private CALTADEX.WindowsApp.Betfair.Market market;
        /// <summary>
        /// DUTCHING and BACKTHEFIELD give back stakes in Calc and BACK bets; any other value gives
        /// lay stakes and LAY bets.
        /// </summary>
        private MultiBetModeType modeType;
        private MultiBetStakeType stakeType;
        /// <summary>
        /// Tracks whether topPanel is currently narrowed for contentPanel's vertical scroll bar, so
        /// its width changes only when the scroll bar appears or disappears.
        /// </summary>
        private bool scrollVisible;
        /// <summary>
        /// Last overround text pushed to backOverroundLabel, kept so the setter can skip unchanged
        /// values.
        /// </summary>
        private string backOverround;
        private string layOverround;
        #endregion

        #region Public properties
        public MultiBetModeType ModeType { get { return this.modeType; } }
        public MultiBetStakeType StakeType { get { return this.stakeType; } }

        /// <summary>
        /// Binding updates may arrive off the UI thread, so the call is re-run through Invoke,
        /// which blocks until the UI thread has set the label text.
        /// </summary>
        private void ChangeOverround(Label control, string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => this.ChangeOverround(control, value)));
                return;
            }

            control.Text = value;
        }

        public string BackOverround
        {
            get
            {
                return this.backOverround;
            }
            set
            {
                // Skips both the label write and any cross-thread Invoke when the bound value
                // repeats.
                if (this.backOverround != value)
                {
                    this.backOverround = value;
                    this.ChangeOverround(this.backOverroundLabel, this.backOverround);
                }
            }
        }
        public string LayOverround
        {
            get
            {
                return this.layOverround;
            }
            set
            {
                if (this.layOverround != value)
                {
                    this.layOverround = value;
                    this.ChangeOverround(this.layOverroundLabel, this.layOverround);
                }
            }
        }
        #endregion

        /// <summary>
        /// Serialises Calc, so two runs cannot interleave their resets and accumulations of
        /// ProfitWhatIf on the shared Selection objects.
        /// </summary>
        private object lockCalc = new object();

        #region Constructor
        public UCMultiBet()
        {
            InitializeComponent();
        }
        #endregion

        #region Event
        /// <summary>
        /// Starts in back mode with the entered amount treated as a stake; Render sets the same
        /// defaults again for each new market.
        /// </summary>
        private void UCMultiBet_Load(object sender, EventArgs e)
        {
            this.modeType = MultiBetModeType.DUTCHING;
            this.stakeType = MultiBetStakeType.STAKE;
        }
        /// <summary>
        /// Lets each row release its own state through Locked, then empties the panel so the
        /// overround clicks can rebuild it.
        /// </summary>
        public void Locked()
        {
            foreach (UCMultiBetItem item in this.contentPanel.Controls)
            {
                item.Locked();
            }

            this.contentPanel.Controls.Clear();
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Resets mode, stake type and their images to back with stake, rebinds the overround
        /// labels, reloads the stake, rebuilds one 40-pixel row per selection and then clears all
        /// rows.
        /// </summary>
        public void Render(CALTADEX.WindowsApp.Betfair.Market market)
        {
            try
            {
                this.market = market;
                this.modeType = MultiBetModeType.DUTCHING;
                this.stakeType = MultiBetStakeType.STAKE;

                this.modePanel.BackgroundImage = Resources.dutch;
                this.stakePanel.BackgroundImage = Resources.stake;
                this.stakeLabel.Text = MainFormStrings.Stake;

                // Removes the bindings to the previous market before binding the new one, so the
                // labels follow only the current market.
                this.DataBindings.Clear();
                this.DataBindings.Add(new System.Windows.Forms.Binding("BackOverround", this.market, "BackOverroundText"));
                this.DataBindings.Add(new System.Windows.Forms.Binding("LayOverround", this.market, "LayOverroundText"));

                this.scrollVisible = false;
                // Setting the text fires TextChanged and therefore Calc, but only when the new
                // stake text differs from the old one.
                this.stakeTextBox.Text = ((BaseForm)this.ParentForm).BetDefinition.CurrentStake.ToString();

                this.contentPanel.Controls.Clear();
                if (market != null && market.Selections != null)
                {
                    this.contentPanel.SuspendLayout();
                    // With DockStyle.Top the most recently added control sits uppermost, so adding
                    // in reverse leaves the market's first selection at the top.
                    foreach (var sel in market.Selections.Reverse())
                    {
                        var uc = new UCMultiBetItem();
                        uc.Render(this, sel, market.EventId == "7");
                        uc.Dock = DockStyle.Top;
                        uc.Height = 40;
                        uc.ChangeOddColor(this.modeType == MultiBetModeType.DUTCHING);
                        this.contentPanel.Controls.Add(uc);
                    }
                    this.contentPanel.ResumeLayout();

                    // Narrows topPanel by 17 pixels while contentPanel shows a vertical scroll bar
                    // and restores it when the bar is gone; contentPanel_Resize repeats this
                    // check.
                    if (this.contentPanel.VerticalScroll.Visible)
                    {
                        if (!this.scrollVisible)
                        {
                            this.topPanel.Width = this.contentPanel.Width - 17;
                            this.scrollVisible = true;
                        }
                    }
                    else
                    {
                        if (this.scrollVisible)
                        {
                            this.topPanel.Width = this.contentPanel.Width;
                            this.scrollVisible = false;
                        }
                    }
                }

                // Called directly with null arguments; the handler does not read them.
                this.cleanButton_Click(null, null);
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }
        private void contentPanel_Resize(object sender, EventArgs e)
        {
            if (this.contentPanel.VerticalScroll.Visible)
            {
                if (!this.scrollVisible)
                {
                    this.topPanel.Width = this.contentPanel.Width - 17;
                    this.scrollVisible = true;
                }
            }
            else
            {
                if (this.scrollVisible)
                {
                    this.topPanel.Width = this.contentPanel.Width;
                    this.scrollVisible = false;
                }
            }
        }
        /// <summary>
        /// Recomputes the split from the stake box and the current mode and stake type. It writes
        /// Stake on each selected priced runner and ProfitWhatIf on every runner of the market.
        /// </summary>
        public void Calc()
        {
            try
            {
                lock (this.lockCalc)
                {
                    double dblStake = 0;
                    // Parsed with the current culture; text that does not parse leaves the amount
                    // at 0.
                    double.TryParse(this.stakeTextBox.Text, out dblStake);

                    // ProfitWhatIf is rebuilt from zero by the += and -= below, so it must be
                    // cleared first on every selection, including unselected ones.
                    foreach (var sel in market.Selections)
                    {
                        sel.ProfitWhatIf = 0;
                    }

                    // Sum of the implied probabilities of the selected priced runners. For odds 2
                    // and 4 it is 0.5 + 0.25 = 0.75, shown as a percentage. When nothing is
                    // selected it is 0, and stakes and the label are left as they were.
                    double odd = market.Selections.Where(l => l.Odd.HasValue && l.Selected).Sum(l => 1 / (double)l.Odd.Value);
                    if (odd > 0)
                    {
                        this.oddLabel.Text = odd.ToString("P");

                        double result = 0;
                        // Groups contain one runner fewer than the number selected. For three
                        // runners at 2, 3 and 6, result = 2×3 + 2×6 + 3×6 = 36.
                        var iter = new Combinations<Selection>(market.Selections.Where(l => l.Odd.HasValue && l.Selected).ToList(), market.Selections.Where(l => l.Odd.HasValue && l.Selected).Count() - 1);
                        foreach (var elem in iter)
                        {
                            double resultSel = 1;
                            foreach (var selElem in elem)
                            {
                                resultSel *= selElem.Odd.HasValue ? (double)selElem.Odd.Value : 1;
                            }
                            result += resultSel;
                        }

                        var maxOdd = market.Selections.Where(l => l.Odd.HasValue && l.Selected).Max(l => (double)l.Odd.Value);
                        // Lay amount chosen so that the highest-priced runner's liability equals
                        // the entered amount. Highest odds 4 and 30 entered give value = 4 × 30 /
                        // 3 = 40, a lay stake of 10 at 4 (liability 30) and 20 at 2.
                        var value = maxOdd * (dblStake / (maxOdd - 1));
                        foreach (var sel in market.Selections.Where(l => l.Odd.HasValue && l.Selected))
                        {
                            if (this.modeType == MultiBetModeType.DUTCHING || modeType == MultiBetModeType.BACKTHEFIELD)
                            {
                                if (this.stakeType == MultiBetStakeType.STAKE)
                                {
                                    // Each stake is proportional to the runner's implied
                                    // probability. At odds 2 and 4 with 75 entered (odd 0.75), the
                                    // stakes are 75 × 0.5 / 0.75 = 50 and 75 × 0.25 / 0.75 = 25,
                                    // and either winner returns 100.
                                    sel.Stake = dblStake / (odd / ((double)1 / (double)sel.Odd.Value));
                                }
                                else
                                {
                                    // Scales the split so the profit equals the entered amount. At
                                    // odds 2 and 4 with 25 entered, 1/0.75 − 1 = 1/3, giving
                                    // stakes of 50 and 25 and a profit of 25 on either winner. The
                                    // divisor is positive only while odd is below 1. When the
                                    // commission flag is set, the stake is further divided by the
                                    // parent's BFCommission.
                                    sel.Stake = (((double)1 / (double)sel.Odd.Value) / odd) * dblStake / ((1 / odd) - 1);
                                    if (((BaseForm)this.ParentForm).BetDefinition.BetfairCommission)
                                        sel.Stake /= ((BaseForm)this.ParentForm).BFCommission;
                                }
                                // A back bet wins stake × (odds − 1) if its runner wins and loses
                                // its stake on every other runner. The loop below applies that
                                // loss to all other runners, whether selected or not.
                                sel.ProfitWhatIf += (sel.Stake * ((double)sel.Odd.Value - 1));

                                foreach (var otherSel in market.Selections.Where(l => l.Id != sel.Id))
                                {
                                    otherSel.ProfitWhatIf -= sel.Stake;
                                }
                            }
                            else
                            {
                                if (this.stakeType == MultiBetStakeType.STAKE)
                                {
                                    // Every lay stake is the same value divided by the runner's
                                    // own odds, so each runner's liability is value × (odds − 1) /
                                    // odds.
                                    sel.Stake = value / (double)sel.Odd.Value;
                                }
                                else
                                {
                                    double back = 1;
                                    foreach (var otherSel in market.Selections.Where(l => l.Id != sel.Id && l.Odd.HasValue && l.Selected))
                                    {
                                        back *= otherSel.Odd.HasValue ? (double)otherSel.Odd.Value : 1;
                                    }
                                    // iter yields groups of the selected runners, and result sums
                                    // each group's product of odds. back multiplies the odds of
                                    // every other priced, selected runner. Example: a two-runner
                                    // market at 2 and 4, both selected, 100 entered. If each group
                                    // holds one runner, result is 2 + 4 = 6, so the stakes are 4 ×
                                    // 100 / 6 = 66.67 and 2 × 100 / 6 = 33.33.
                                    sel.Stake = back * dblStake / result;
                                }
                                // Mirror of the back case: a lay loses stake × (odds − 1) if its
                                // runner wins and keeps its stake when any other runner wins.
                                sel.ProfitWhatIf -= (sel.Stake * ((double)sel.Odd.Value - 1));

                                foreach (var otherSel in market.Selections.Where(l => l.Id != sel.Id))
                                {
                                    otherSel.ProfitWhatIf += sel.Stake;
                                }
                            }
                        }

                        // Only positive outcomes are multiplied by the parent's BFCommission;
                        // losses keep their full size.
                        if (((BaseForm)this.ParentForm).BetDefinition.BetfairCommission)
                        {
                            foreach (var itemProfit in market.Selections)
                            {
                                itemProfit.ProfitWhatIf = itemProfit.ProfitWhatIf > 0 ? itemProfit.ProfitWhatIf * ((BaseForm)this.ParentForm).BFCommission : itemProfit.ProfitWhatIf;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Accepts digits, control keys such as backspace, and a '.' or ',' that the box does not
        /// already contain; every other key is swallowed.
        /// </summary>
        private void stakeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && (e.KeyChar != '.' || this.stakeTextBox.Text.IndexOf(".") >= 0) && (e.KeyChar != ',' || this.stakeTextBox.Text.IndexOf(",") >= 0))
            {
                e.Handled = true;
                return;
            }

            // A typed '.' is replaced with ',' before it reaches the text box.
            if (e.KeyChar == '.')
            {
                e.KeyChar = ',';
                e.Handled = false;
            }
        }

        /// <summary>
        /// Every edit, including the one made by Render, recalculates the split immediately.
        /// </summary>
        private void stakeTextBox_TextChanged(object sender, EventArgs e)
        {
            this.Calc();
        }

        /// <summary>
        /// Places one bet per selected priced runner, using the stakes from the most recent Calc.
        /// The id comes from the current clock ticks, and tick offsets and stop losses are zeroed.
        /// </summary>
        private void betButton_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (var sel in market.Selections.Where(l => l.Odd.HasValue && l.Selected))
                {
                    // Side follows the mode just as Calc does. The price is the runner's Odd, and
                    // the size is the stake rounded to 2 decimals with Math.Round's default
                    // midpoint-to-even rule.
                    var bet = new Bet(DateTime.Now.Ticks.ToString(), "0", sel.MarketId, sel.Id, (this.modeType == MultiBetModeType.DUTCHING || modeType == MultiBetModeType.BACKTHEFIELD) ? TL.BetfairAPI.TO.Side.BACK : TL.BetfairAPI.TO.Side.LAY,
                        (double)sel.Odd.Value, Math.Round(sel.Stake,2), false, DateTime.Now, ((BaseForm)this.ParentForm).BetDefinition.BetPersistence, sel.Handicap, ((BaseForm)this.ParentForm).BetDefinition.FractionalOdds, sel.Wallet);
                    bet.SelectionName = sel.NameComplete;
                    bet.TicksOffset = 0;
                    bet.TickOffsetHedge = 0;
                    bet.StopLoss = 0;
                    bet.StopLossHedge = 0;

                    ((BaseForm)this.ParentForm).PlaceBet(bet);
                }                
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Clears every row and recolours its odds for the current mode, blanks the book percentage
        /// and unchecks select-all; Render, the mode clicks and the overround re-sorts call it
        /// directly.
        /// </summary>
        private void cleanButton_Click(object sender, EventArgs e)
        {
            foreach (UCMultiBetItem item in this.contentPanel.Controls)
            {
                item.Clear();
                item.ChangeOddColor(this.modeType == MultiBetModeType.DUTCHING);
            }

            this.oddLabel.Text = string.Empty;

            this.selectCheckBox.Checked = false;
        }

        /// <summary>
        /// Click fires after Checked has toggled. Checking marks every row and recalculates;
        /// unchecking clears every row and blanks the book percentage.
        /// </summary>
        private void selectCheckBox_Click(object sender, EventArgs e)
        {
            if (this.selectCheckBox.Checked)
            {
                foreach (UCMultiBetItem item in this.contentPanel.Controls)
                {
                    item.Selected();
                }

                this.Calc();
                return;
            }

            foreach (UCMultiBetItem item in this.contentPanel.Controls)
            {
                item.Clear();
            }

            this.oddLabel.Text = string.Empty;
        }

        /// <summary>
        /// Switches to back mode and clears all rows; the amount label reads as a stake again.
        /// </summary>
        private void dutchLabel_Click(object sender, EventArgs e)
        {
            this.modeType = MultiBetModeType.DUTCHING;
            this.modePanel.BackgroundImage = Resources.dutch;
            this.cleanButton_Click(null, null);

            this.stakeLabel.Text = MainFormStrings.Stake;
        }

        /// <summary>
        /// Switches to lay mode and clears all rows; in this mode the entered amount acts as the
        /// liability on the highest-priced runner.
        /// </summary>
        private void bookLabel_Click(object sender, EventArgs e)
        {
            this.modeType = MultiBetModeType.BOOKMAKING;
            this.modePanel.BackgroundImage = Resources.book;
            this.cleanButton_Click(null, null);

            this.stakeLabel.Text = MainFormStrings.Liability;
        }

        /// <summary>
        /// Treats the entered amount as the total stake and recalculates without clearing the row
        /// selection.
        /// </summary>
        private void stakeLabel_Click(object sender, EventArgs e)
        {
            this.stakeType = MultiBetStakeType.STAKE;
            this.stakePanel.BackgroundImage = Resources.stake;
            this.Calc();
        }

        /// <summary>
        /// Treats the entered amount as the target profit and recalculates without clearing the row
        /// selection.
        /// </summary>
        private void profitLabel_Click(object sender, EventArgs e)
        {
            this.stakeType = MultiBetStakeType.PROFIT;
            this.stakePanel.BackgroundImage = Resources.profit;
            this.Calc();
        }

        /// <summary>
        /// Rebuilds the rows in descending BackOdd order. Because later Top-docked rows sit higher,
        /// the lowest back price ends up at the top, and the rows are then cleared.
        /// </summary>
        private void backOverroundLabel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Locked();
                if (market != null && market.Selections != null)
                {
                    contentPanel.SuspendLayout();
                    foreach (var sel in market.Selections.OrderByDescending(l => l.BackOdd))
                    {
                        var uc = new UCMultiBetItem();
                        uc.Render(this, sel, market.EventId == "7");
                        uc.Dock = DockStyle.Top;
                        uc.Height = 40;
                        uc.ChangeOddColor(this.modeType == MultiBetModeType.DUTCHING);
                        this.contentPanel.Controls.Add(uc);
                    }
                    contentPanel.ResumeLayout();

                    if (this.contentPanel.VerticalScroll.Visible)
                    {
                        if (!this.scrollVisible)
                        {
                            this.topPanel.Width = this.contentPanel.Width - 17;
                            this.scrollVisible = true;
                        }
                    }
                    else
                    {
                        if (this.scrollVisible)
                        {
                            this.topPanel.Width = this.contentPanel.Width;
                            this.scrollVisible = false;
                        }
                    }
                }

                this.cleanButton_Click(null, null);
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Same rebuild as the back overround click, but ordered by LayOdd.
        /// </summary>
        private void layOverroundLabel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Locked();
                if (market != null && market.Selections != null)
                {
                    contentPanel.SuspendLayout();
                    foreach (var sel in market.Selections.OrderByDescending(l => l.LayOdd))
                    {
                        var uc = new UCMultiBetItem();
                        uc.Render(this, sel, market.EventId == "7");
                        uc.Dock = DockStyle.Top;
                        uc.Height = 40;
                        uc.ChangeOddColor(this.modeType == MultiBetModeType.DUTCHING);
                        this.contentPanel.Controls.Add(uc);
                    }
                    contentPanel.ResumeLayout();

                    if (this.contentPanel.VerticalScroll.Visible)
                    {
                        if (!this.scrollVisible)
                        {
                            this.topPanel.Width = this.contentPanel.Width - 17;
                            this.scrollVisible = true;
                        }
                    }
                    else
                    {
                        if (this.scrollVisible)
                        {
                            this.topPanel.Width = this.contentPanel.Width;
                            this.scrollVisible = false;
                        }
                    }
                }

                this.cleanButton_Click(null, null);
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }
        #endregion
    }
}
