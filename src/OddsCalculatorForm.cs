/*
 * Lets the user rate home, draw and away from 1 to 10, turns those ratings into percentages and
 * fair odds, and compares them with the market's current back odds, offering a one-click back bet
 * on each outcome that compares well. Load fills team names, stake and market odds, and the
 * key-press handlers filter what can be typed. The text-changed handlers call Calc, which redraws
 * every result label from the current box contents. Selections are indexed as 0 for home, 1 for
 * away and 2 for draw throughout. Any exception is passed to baseForm.AddErrorToList rather than
 * shown to the user.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
using TL.BetfairAPI.TO;
using System.Windows.Forms.DataVisualization.Charting;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.Languages;

namespace CALTADEX.WindowsApp
{
    public partial class OddsCalculatorForm : Form
    {
        /// <summary>
        /// Owning form, used for error reporting, bet persistence and fractional-odds settings, and
        /// for placing the bet.
        /// </summary>
        BaseForm baseForm;
        Betfair.Market market;
        /// <summary>
        /// Starts false and becomes true once any rating box holds 1 to 10; nothing here sets it
        /// back to false. Stake edits recalculate only after that, so results appear only once a
        /// rating exists.
        /// </summary>
        bool enabled;

        #region Constructors

        public OddsCalculatorForm(BaseForm baseForm, Betfair.Market market)
        {
            InitializeComponent();

            this.baseForm = baseForm;
            this.market = market;
            this.enabled = false;
        }

        #endregion

        #region Events

        /// <summary>
        /// Selections are read by fixed index, so a market with fewer than three selections throws
        /// here and the error is logged. The value labels first show the market odds text, and Calc
        /// overwrites them later.
        /// </summary>
        private void OddsCalculatorForm_Load(object sender, EventArgs e)
        {
            try
            {
                homeTeamLabel.Text = market.HomeTeam;
                separatorLabel.Text = market.Separator;
                awayTeamLabel.Text = market.AwayTeam;
                stakeTextBox.Text = market.BetDefinition.CurrentStake.ToString("F2");

                homeOddLabel.Text = homeValueLabel.Text = market.Selections[0].BackOddText;
                awayOddLabel.Text = awayValueLabel.Text = market.Selections[1].BackOddText;
                drawOddLabel.Text = drawValueLabel.Text = market.Selections[2].BackOddText;
            }
            catch (Exception exc)
            {
                baseForm.AddErrorToList(exc.ToString());
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Digits and control keys such as backspace always pass. A '.' passes only when the text
        /// has no '.', and a ',' passes only when the text has no ','.
        /// </summary>
        private void stakeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !((e.KeyChar == '.' && this.stakeTextBox.Text.IndexOf(".") < 0) || ((e.KeyChar == ',' && this.stakeTextBox.Text.IndexOf(",") < 0))))
            {
                e.Handled = true;
                return;
            }

            // An accepted '.' is rewritten to ',' before it reaches the box, so a typed point is
            // stored as a comma.
            if (e.KeyChar == '.')
            {
                e.KeyChar = ',';
                e.Handled = false;
            }
        }

        /// <summary>
        /// Recalculates only when the text parses to a positive number and a rating has been
        /// entered. An empty box or "0" leaves the labels as they were.
        /// </summary>
        private void stakeTextBox_TextChanged(object sender, EventArgs e)
        {
            double stake = 0;
            if (double.TryParse(((TextBox)sender).Text, out stake) && stake > 0 && this.enabled)
            {
                this.Calc();
            }
        }

        /// <summary>
        /// Rating boxes take only digits and control keys, so a rating can have no sign and no
        /// decimal part.
        /// </summary>
        private void probTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A value outside 1 to 10, such as "0" or "11", skips Calc, so the labels keep their last
        /// results. A valid value enables stake-triggered recalculation.
        /// </summary>
        private void probTextBox_TextChanged(object sender, EventArgs e)
        {
            int teste = 1;
            if (int.TryParse(((TextBox)sender).Text, out teste) && teste > 0 && teste < 11)
            {
                this.enabled = true;
                this.Calc();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Every rating is re-read from its box, and any rating that does not parse or lies outside
        /// 1 to 10 counts as 0. Each probability is its rating divided by the sum of the three. For
        /// example, home 6, draw 2 and away 2 give a total of 10, so home shows 60.00% and its fair
        /// odd is 1/0.6 ≈ 1.667 before GetRealOdd adjusts it. When all three ratings are 0, nothing
        /// is updated.
        /// </summary>
        private void Calc()
        {
            try
            {
                int home = 0;
                int.TryParse(this.homeTextBox.Text, out home);
                home = (home < 1 || home > 10) ? 0 : home;

                int draw = 0;
                int.TryParse(this.drawTextBox.Text, out draw);
                draw = (draw < 1 || draw > 10) ? 0 : draw;

                int away = 0;
                int.TryParse(this.awayTextBox.Text, out away);
                away = (away < 1 || away > 10) ? 0 : away;

                int total = home + draw + away;

                if (total > 0)
                {
                    this.homeProbLabel.Text = System.Convert.ToDouble(((double)home) / total).ToString("P");
                    this.drawProbLabel.Text = System.Convert.ToDouble(((double)draw) / total).ToString("P");
                    this.awayProbLabel.Text = System.Convert.ToDouble(((double)away) / total).ToString("P");

                    // A zero rating leaves the fair-odd label blank instead of computing 1/0.
                    this.homeCalcLabel.Text = home > 0 ? BetfairService.GetRealOdd(1 / System.Convert.ToDouble(((double)home) / total)).ToString("F2") : string.Empty;
                    this.drawCalcLabel.Text = draw > 0 ? BetfairService.GetRealOdd(1 / System.Convert.ToDouble(((double)draw) / total)).ToString("F2") : string.Empty;
                    this.awayCalcLabel.Text = away > 0 ? BetfairService.GetRealOdd(1 / System.Convert.ToDouble(((double)away) / total)).ToString("F2") : string.Empty;

                    // The value label appears only when home has a rating and the market has a
                    // back odd. If the adjusted fair odd is above the market back odd, the outcome
                    // is marked as no value and its bet label is hidden. Otherwise, including when
                    // the two are equal, it is marked as value and the bet label is shown. For
                    // example, a fair odd of 1.67 against a back odd of 1.80 shows value.
                    if (home > 0 && this.market.Selections[0].BackOdd.HasValue)
                    {
                        this.homeValueLabel.Visible = true;
                        if (BetfairService.GetRealOdd(1 / System.Convert.ToDouble(((double)home) / total)) > this.market.Selections[0].BackOdd)
                        {
                            this.homeValueLabel.Image = Properties.Resources.odd_red;
                            this.homeValueLabel.Text = MainFormStrings.NoValue;
                            this.homeBetLabel.Visible = false;
                        }
                        else
                        {
                            this.homeValueLabel.Image = Properties.Resources.odd_green;
                            this.homeValueLabel.Text = MainFormStrings.HasValue;
                            this.homeBetLabel.Visible = true;
                            this.homeBetLabel.Image = this.market.Selections[0].BackAmount >= System.Convert.ToDouble(this.stakeTextBox.Text) ? Properties.Resources.bet_green : Properties.Resources.bet_yellow;
                            this.homeBetLabel.Text = string.Concat(MainFormStrings.Bet, Environment.NewLine, string.Format(MainFormStrings.Available, this.market.Selections[0].BackAmount, CultureManager.CurrentCulture.NumberFormat.CurrencySymbol));
                        }
                    }
                    else
                    {
                        this.homeValueLabel.Visible = false;
                        this.homeBetLabel.Visible = false;
                    }

                    // Same comparison for away, using selection index 1.
                    if (away > 0 && this.market.Selections[1].BackOdd.HasValue)
                    {
                        this.awayValueLabel.Visible = true;
                        if (BetfairService.GetRealOdd(1 / System.Convert.ToDouble(((double)away) / total)) > this.market.Selections[1].BackOdd)
                        {
                            this.awayValueLabel.Image = Properties.Resources.odd_red;
                            this.awayValueLabel.Text = MainFormStrings.NoValue;
                            this.awayBetLabel.Visible = false;
                        }
                        else
                        {
                            this.awayValueLabel.Image = Properties.Resources.odd_green;
                            this.awayValueLabel.Text = MainFormStrings.HasValue;
                            this.awayBetLabel.Visible = true;
                            this.awayBetLabel.Image = this.market.Selections[1].BackAmount >= System.Convert.ToDouble(this.stakeTextBox.Text) ? Properties.Resources.bet_green : Properties.Resources.bet_yellow;
                            this.awayBetLabel.Text = string.Concat(MainFormStrings.Bet, Environment.NewLine, string.Format(MainFormStrings.Available, this.market.Selections[1].BackAmount, CultureManager.CurrentCulture.NumberFormat.CurrencySymbol));
                        }
                    }
                    else
                    {
                        this.awayValueLabel.Visible = false;
                        this.awayBetLabel.Visible = false;
                    }

                    // Same comparison for draw, using selection index 2.
                    if (draw > 0 && this.market.Selections[2].BackOdd.HasValue)
                    {
                        this.drawValueLabel.Visible = true;
                        if (BetfairService.GetRealOdd(1 / System.Convert.ToDouble(((double)draw) / total)) > this.market.Selections[2].BackOdd)
                        {
                            this.drawValueLabel.Image = Properties.Resources.odd_red;
                            this.drawValueLabel.Text = MainFormStrings.NoValue;
                            this.drawBetLabel.Visible = false;
                        }
                        else
                        {
                            this.drawValueLabel.Image = Properties.Resources.odd_green;
                            this.drawValueLabel.Text = MainFormStrings.HasValue;
                            this.drawBetLabel.Visible = true;
                            this.drawBetLabel.Image = this.market.Selections[2].BackAmount >= System.Convert.ToDouble(this.stakeTextBox.Text) ? Properties.Resources.bet_green : Properties.Resources.bet_yellow;
                            this.drawBetLabel.Text = string.Concat(MainFormStrings.Bet, Environment.NewLine, string.Format(MainFormStrings.Available, this.market.Selections[2].BackAmount, CultureManager.CurrentCulture.NumberFormat.CurrencySymbol));
                        }
                    }
                    else
                    {
                        this.drawValueLabel.Visible = false;
                        this.drawBetLabel.Visible = false;
                    }
                }
            }
            catch (Exception exc)
            {
                // An exception here stops the update part way through, so some labels may keep
                // results from an earlier call.
                baseForm.AddErrorToList(exc.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Places a back bet on selection 0 at its current market back odd, with the stake rounded
        /// to two decimals and an id taken from the current tick count. The tick offsets and stop
        /// losses are zeroed. The form closes only if PlaceBet returns. A missing back odd makes
        /// .Value throw, and that error is logged with the form left open.
        /// </summary>
        private void homeBetLabel_Click(object sender, EventArgs e)
        {
            try
            {
                double odd = market.Selections[0].BackOdd.Value;
                double stake = System.Convert.ToDouble(this.stakeTextBox.Text);
                Bet bet = new Bet(DateTime.Now.Ticks.ToString(), "0", market.Id, market.Selections[0].Id, Side.BACK, odd, Math.Round(stake, 2), false, DateTime.Now, baseForm.BetDefinition.BetPersistence, market.Selections[0].Handicap, baseForm.BetDefinition.FractionalOdds, market.Wallet);
                bet.SelectionName = market.Selections[0].NameComplete;
                bet.TicksOffset = 0;
                bet.TickOffsetHedge = 0;
                bet.StopLoss = 0;
                bet.StopLossHedge = 0;

                baseForm.PlaceBet(bet);
                this.Close();
            }
            catch (Exception exc)
            {
                baseForm.AddErrorToList(exc.ToString());
            }
        }

        /// <summary>
        /// Same as the home bet, but for the draw at selection index 2.
        /// </summary>
        private void drawBetLabel_Click(object sender, EventArgs e)
        {
            try
            {
                double odd = market.Selections[2].BackOdd.Value;
                double stake = System.Convert.ToDouble(this.stakeTextBox.Text);
                Bet bet = new Bet(DateTime.Now.Ticks.ToString(), "0", market.Id, market.Selections[2].Id, Side.BACK, odd, Math.Round(stake, 2), false, DateTime.Now, baseForm.BetDefinition.BetPersistence, market.Selections[2].Handicap, baseForm.BetDefinition.FractionalOdds, market.Wallet);
                bet.SelectionName = market.Selections[2].NameComplete;
                bet.TicksOffset = 0;
                bet.TickOffsetHedge = 0;
                bet.StopLoss = 0;
                bet.StopLossHedge = 0;

                baseForm.PlaceBet(bet);
                this.Close();
            }
            catch (Exception exc)
            {
                baseForm.AddErrorToList(exc.ToString());
            }
        }

        /// <summary>
        /// Same as the home bet, but for away at selection index 1.
        /// </summary>
        private void awayBetLabel_Click(object sender, EventArgs e)
        {
            try
            {
                double odd = market.Selections[1].BackOdd.Value;
                double stake = System.Convert.ToDouble(this.stakeTextBox.Text);
                Bet bet = new Bet(DateTime.Now.Ticks.ToString(), "0", market.Id, market.Selections[1].Id, Side.BACK, odd, Math.Round(stake, 2), false, DateTime.Now, baseForm.BetDefinition.BetPersistence, market.Selections[1].Handicap, baseForm.BetDefinition.FractionalOdds, market.Wallet);
                bet.SelectionName = market.Selections[1].NameComplete;
                bet.TicksOffset = 0;
                bet.TickOffsetHedge = 0;
                bet.StopLoss = 0;
                bet.StopLossHedge = 0;

                baseForm.PlaceBet(bet);
                this.Close();
            }
            catch (Exception exc)
            {
                baseForm.AddErrorToList(exc.ToString());
            }
        }

    }
}
