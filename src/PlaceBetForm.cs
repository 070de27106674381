/*
 * Shows a borderless dialog that prepares one back or lay bet on a selection. It fills an odds
 * picker from the shared odds ladder, pre-fills the odds and stake, and shows the potential profit
 * for a back bet or the liability for a lay bet. Each change of stake or odds rewrites the what-if
 * profit of the chosen selection and, in ODDS markets, of every other selection. It does this by
 * first subtracting the amounts it added last time, which are held in the stake and profit fields.
 * Confirming builds a Bet, derives tick offset and stop loss from the market's bet settings, hands
 * the bet to the main form and closes. Closing by either button removes this dialog's what-if
 * contribution and hides the what-if display once mainForm.OpenForms is empty.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.CustomControls;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// The form has no border, so dragging is done through titleLabel_MouseDown instead of a window
    /// caption.
    /// </summary>
    public class PlaceBetForm : Form
    {
        #region Fields

        #region Constants

        /// <summary>
        /// These are the Win32 message for a left press in a window's non-client area and the
        /// hit-test code for its caption; sent together, they start a window drag.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        #endregion

        /// <summary>
        /// Sets the sign of every sum: back adds profit to the chosen selection and -stake to the
        /// others, while lay adds the negated profit and +stake.
        /// </summary>
        private Side side;

        /// <summary>
        /// Supplies the bet settings, commission, what-if display, error list and PlaceBet; the
        /// market is read from it once, in the constructor.
        /// </summary>
        private BaseForm mainForm;
        private Market market;

        private Selection selection;

        /// <summary>
        /// Signed amount this dialog last added to every other selection's what-if profit: -stake
        /// for back, +stake for lay. Each update subtracts it before adding the new amount, and
        /// closing subtracts it for good, so it must always match what was actually added.
        /// </summary>
        private double stake;
        /// <summary>
        /// Signed amount last added to the chosen selection's what-if profit: (odds-1)*stake for
        /// back and its negative for lay. It is undone the same way as stake.
        /// </summary>
        private double profit;

        /// <summary>
        /// A reversed copy of BetfairService.BetfairOdds, in the same order as the picker items, so
        /// odds[SelectedIndex] gives the numeric odd when the picker shows fractions. Reversing the
        /// clone leaves the shared list's order as it was.
        /// </summary>
        private ArrayList odds;

        #endregion

        #region Controls

        private IContainer components;
        private Panel panel1;
        private Label betModeLabel;
        private Label label2;
        private Label label1;
        private Label typeLabel;
        private Label profitLabel;
        public DomainUpDown oddsDomainUpDown;
        private ImageButton noImageButton;
        private ImageButton yesImageButton;
        private Label titleLabel;
        private TextBox stakeTextBox;

        #endregion

        /// <summary>
        /// The name and type only feed the title, while betOdd and betStake are the starting
        /// values. Items are added before SelectedIndex is set, because the index is looked up in
        /// odds and must match the picker position.
        /// </summary>
        public PlaceBetForm(Side side, string name, string type, double betOdd, double betStake, BaseForm mainForm, Selection selection)
        {
            InitializeComponent();

            this.mainForm = mainForm;
            market = mainForm.CurrentMarket;
            this.selection = selection;

            odds = (ArrayList)BetfairService.BetfairOdds.Clone();
            odds.Reverse();

            foreach (double odd in odds)
            {
                string odd1 = string.Empty;

                if (mainForm.BetDefinition.FractionalOdds)
                {
                    odd1 = ToolKit.Fractional(odd);
                }
                else
                {
                    // The number of decimals depends on size: two below 4, one below 20, none
                    // above. For example, 2.5 shows as 2.50, 7 as 7.0 and 25 as 25.
                    if (odd < 4)
                        odd1 = string.Format("{0:0.00}", Convert.ToDecimal(odd));
                    else
                        if (odd < 20)
                            odd1 = string.Format("{0:0.0}", Convert.ToDecimal(odd));
                        else
                            odd1 = string.Format("{0:0}", Convert.ToDecimal(odd));
                }

                oddsDomainUpDown.Items.Add(odd1);
            }

            profitLabel.Text = string.Empty;

            this.side = side;

            if (side == Side.BACK)
            {
                panel1.BackColor = Color.FromArgb(163, 181, 233);

                typeLabel.Text = MainFormStrings.BackBet;
                betModeLabel.Text = MainFormStrings.ProfitBet;
            }
            else
            {
                panel1.BackColor = Color.FromArgb(255, 151, 180);

                typeLabel.Text = MainFormStrings.LayBet;
                betModeLabel.Text = MainFormStrings.LiabilitityBet;
            }

            titleLabel.Text = MainFormStrings.Bet + " " + (this.side == Side.BACK ? MainFormStrings.BackBet.ToLower() + ": " : MainFormStrings.LayBet + ": ")
                                                        + name + " ( " + type + " )";

            // Zero means nothing has been added to any what-if profit yet, so the first update has
            // nothing to undo.
            stake = 0;
            profit = 0;

            // The index is the position of BetfairService.GetRealOdd(betOdd) in odds, and setting
            // it raises SelectedItemChanged. If the stake box holds no number yet, the conversion
            // there throws and the empty catch skips the update; setting the stake text next
            // raises TextChanged, which then adds the contribution.
            oddsDomainUpDown.SelectedIndex = odds.IndexOf(BetfairService.GetRealOdd(betOdd));

            stakeTextBox.Text = betStake.ToString("F2");
            // This handler only reformats the text; the sums are done in TextChanged.
            stakeTextBox.LostFocus += new EventHandler(stakeTextBox_LostFocus);
        }

        /// <summary>
        /// Formata o stake com duas casas decimais quando é maior que zero.
        /// </summary>
        void stakeTextBox_LostFocus(object sender, EventArgs e)
        {
            double stakeValue = 0;

            // Only a positive number is rewritten, for example 5 becomes 5.00; any other text
            // stays as typed so the user can correct it.
            if (double.TryParse(stakeTextBox.Text, out stakeValue) && stakeValue > 0)
            {
                stakeTextBox.Text = stakeValue.ToString("F2");
            }
        }

        /// <summary>
        /// Seleciona a caixa de valores.
        /// </summary>
        private void PlaceBetForm_Load(object sender, EventArgs e)
        {
            // Focusing the stake and selecting all of it lets typing replace the pre-filled value
            // at once.
            ActiveControl = stakeTextBox;
            stakeTextBox.SelectAll();
        }

        /// <summary>
        /// Move a form.
        /// </summary>
        private void titleLabel_MouseDown(object sender, MouseEventArgs e)
        {           
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the label's mouse capture lets the sent message be handled as a press
                // on the caption, which starts the system's drag of the form.
                ReleaseCapture();

                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        #region Eventos dos campos da form

        /// <summary>
        /// Converte sempre o ponto para vírgula.
        /// </summary>
        private void change_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                // Leaving Handled false lets the replaced comma reach the picker's text.
                e.KeyChar = ',';
                e.Handled = false;
            }
        }

        /// <summary>
        /// Proteje a caixa de valores para apenas números, ponto e também vírgula
        /// e converte sempre para vírgula.
        /// </summary>
        private void changeStake_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                // A '.' passes only if the text has no '.', and a ',' only if the text has no ','.
                // Any other key that is not a digit or a control character, such as a letter, is
                // swallowed; Backspace passes as a control character.
                if ((e.KeyChar != '.' || stakeTextBox.Text.IndexOf(".") >= 0) && (e.KeyChar != ',' || stakeTextBox.Text.IndexOf(",") >= 0))
                {
                    e.Handled = true;
                    return;
                }
            }
            if (e.KeyChar == '.')
            {
                e.KeyChar = ',';
                e.Handled = false;
            }
        }

        /// <summary>
        /// Recomputes the preview and the what-if profits for the new odds at the current stake. A
        /// conversion that fails, for example on an empty stake, falls into the empty catch before
        /// anything is changed.
        /// </summary>
        private void oddsDomainUpDown_SelectedItemChanged(object sender, EventArgs e)
        {
            try
            {
                // Fractional text such as a fraction string cannot be parsed as a number, so the
                // odd is taken from odds by index; decimal text is parsed directly.
                double value = mainForm.BetDefinition.FractionalOdds ? Convert.ToDouble(odds[oddsDomainUpDown.SelectedIndex]) : Convert.ToDouble(oddsDomainUpDown.Text);
                double stakeValue = Convert.ToDouble(stakeTextBox.Text);

                // The commission factor only scales the displayed back profit; a lay shows its
                // liability unscaled.
                double commission = mainForm.BetDefinition.BetfairCommission ? mainForm.BFCommission : 1;

                // Back at 3.0 for 10 shows (3-1)*10 = 20 times the commission factor; lay at 3.0
                // for 10 shows a liability of 20.
                profitLabel.Text = side == Side.BACK ? ((value - 1) * stakeValue * commission).ToString("C") : ((value - 1) * stakeValue).ToString("C");

                // The old profit comes out and the new one goes in. For example, moving a back bet
                // of 10 from odds 3.0 to 4.0 subtracts 20 and adds 30.
                selection.ProfitWhatIf = selection.ProfitWhatIf - profit + (side == Side.BACK ? (value - 1) * stakeValue : -((value - 1) * stakeValue));
                // A positive what-if value is scaled by BFCommission, while a zero or negative
                // value is kept as it is.
                selection.ProfitWhatIfCommission = selection.ProfitWhatIf > 0 ? selection.ProfitWhatIf * mainForm.BFCommission : selection.ProfitWhatIf;

                // Only ODDS markets touch the other selections: each gets the previous stake field
                // undone and then -stake for back or +stake for lay.
                if (market.BettingType == MarketBettingType.ODDS)
                {
                    foreach (Selection item in (from l in market.Selections where l.Id != selection.Id select l))
                    {
                        item.ProfitWhatIf = item.ProfitWhatIf - stake + (side == Side.BACK ? (- stakeValue) : (stakeValue));
                        item.ProfitWhatIfCommission = item.ProfitWhatIf > 0 ? item.ProfitWhatIf * mainForm.BFCommission : item.ProfitWhatIf;
                    }
                }

                // These are saved last so that the next update and FormClosing undo exactly this
                // contribution.
                stake = side == Side.BACK ? -stakeValue : stakeValue;
                profit = side == Side.BACK ? (value - 1) * stakeValue : -((value - 1) * stakeValue);
            }
            catch { }
        }

        /// <summary>
        /// Does the same sums as the odds handler, driven by the stake. Text that does not parse,
        /// or a stake of zero or less, skips the update, so the last contribution stays in place
        /// until a positive stake is entered.
        /// </summary>
        private void stakeTextBox_TextChanged(object sender, EventArgs e)
        {
            double stakeValue = 0;
            double.TryParse(stakeTextBox.Text, out stakeValue);

            if (stakeValue > 0)
            {
                double value = mainForm.BetDefinition.FractionalOdds ? Convert.ToDouble(odds[oddsDomainUpDown.SelectedIndex]) : Convert.ToDouble(oddsDomainUpDown.Text);

                double stakeValue1 = Convert.ToDouble(stakeTextBox.Text);

                double commission = mainForm.BetDefinition.BetfairCommission ? mainForm.BFCommission : 1;

                profitLabel.Text = side == Side.BACK ? ((value - 1) * stakeValue1 * commission).ToString("C") : ((value - 1) * stakeValue1).ToString("C");

                selection.ProfitWhatIf = selection.ProfitWhatIf - profit + (side == Side.BACK ? (value - 1) * (stakeValue1) : -((value - 1) * stakeValue1));
                selection.ProfitWhatIfCommission = selection.ProfitWhatIf > 0 ? selection.ProfitWhatIf * mainForm.BFCommission : selection.ProfitWhatIf;

                if (market.BettingType == MarketBettingType.ODDS )
                {
                    foreach (Selection item in (from l in market.Selections where l.Id != selection.Id select l))
                    {
                        item.ProfitWhatIf = item.ProfitWhatIf - stake + (side == Side.BACK ? (-stakeValue1) : (stakeValue1));
                        item.ProfitWhatIfCommission = item.ProfitWhatIf > 0 ? item.ProfitWhatIf * mainForm.BFCommission : item.ProfitWhatIf;
                    }
                }

                stake = side == Side.BACK ? - stakeValue1 : stakeValue1;
                profit = side == Side.BACK ? (value - 1) * stakeValue1 : -((value - 1) * stakeValue1);
            }
        }

        /// <summary>
        /// Efectua a aposta, calculando previamente o tick offset e o stop loss
        /// definidos no mercado.
        /// </summary>
        private void yesImageButton_Click(object sender, EventArgs e)
        {
            // Any failure, including odds or a stake that cannot be converted, goes to the main
            // form's error list, and the dialog stays open.
            try
            {
                double oddValue = mainForm.BetDefinition.FractionalOdds ? Convert.ToDouble(odds[oddsDomainUpDown.SelectedIndex]) : Convert.ToDouble(oddsDomainUpDown.Text);
                double stakeValue = Convert.ToDouble(stakeTextBox.Text);

                // The stake is rounded to two decimals here, and all the sums below read bet.Odd
                // and bet.Stake instead of the raw inputs.
                Bet bet = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, side, oddValue,
                                    Math.Round(stakeValue, 2), false, DateTime.Now, mainForm.BetDefinition.BetPersistence, selection.Handicap, 
                                    mainForm.BetDefinition.FractionalOdds, selection.Wallet);

                bet.SelectionName = selection.NameComplete;

                if (side == Side.BACK)
                {
                    // TickOffset and StopLoss are each either a percentage of the stake, when the
                    // matching Stake flag is set, turned into a distance in ladder indexes, or
                    // otherwise used as given; a value of zero skips the setting.
                    if (market.BetDefinition.TickOffset > 0)
                    {
                        if (market.BetDefinition.TickOffsetStake)
                        {
                            if (market.BetDefinition.HedgeTickOffset)
                            {
                                // The hedge form divides the odd by (1 + pct). With TickOffset 10,
                                // odd 3.0 and stake 10, this gives 3.0/1.1 ≈ 2.727, which is
                                // snapped by GetRealOdd; its index distance from 3.0, plus one,
                                // becomes the tick count.
                                double oddStack = bet.Odd / ((bet.Stake * (market.BetDefinition.TickOffset / 100.0) + bet.Stake) / bet.Stake);
                                bet.TicksOffset = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(oddStack))) + 1;
                                bet.TickOffsetHedge = 1;
                            }
                            else
                            {
                                //Profit
                                //(OddB - 1) * StakeB - (StakeB * offSetRedTick)
                                //Comutar o Profit em Odd
                                //(ProfitB / StakeB) + 1

                                double oddProfit = (((bet.Odd - 1) * bet.Stake - bet.Stake * (market.BetDefinition.TickOffset / 100.0)) / bet.Stake) + 1;
                                // The odd comes from the profit minus pct of the stake: odd 3.0,
                                // stake 10 and 10% give ((20-1)/10)+1 = 2.9 before snapping, again
                                // plus one.
                                bet.TicksOffset = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(oddProfit))) + 1;
                                bet.TickOffsetHedge = 0;
                            }
                        }
                        else
                        {
                            // Without the Stake flag, the setting is already a tick count and is
                            // copied together with its hedge flag.
                            bet.TicksOffset = market.BetDefinition.TickOffset;
                            bet.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                        }
                    }

                    if (market.BetDefinition.StopLoss > 0)
                    {
                        if (market.BetDefinition.StopLossStake)
                        {
                            if (market.BetDefinition.HedgeStopLoss)
                            {
                                // The stop loss moves the odd the other way, 3.0/(1-0.1) ≈ 3.333
                                // with StopLoss 10, and the back side adds no +1 to it.
                                double oddStack = (bet.Odd / ((-bet.Stake * (market.BetDefinition.StopLoss / 100.0) + bet.Stake) / bet.Stake));
                                bet.StopLoss = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(oddStack)));
                                bet.StopLossHedge = 1;
                            }
                            else
                            {
                                //Profit
                                //(OddB - 1) * StakeB + (StakeB * offSetRedTick)
                                //Comutar o Profit em Odd
                                //(ProfitB / StakeB) + 1

                                double oddProfit = (((bet.Odd - 1) * bet.Stake - (-bet.Stake * (market.BetDefinition.StopLoss / 100.0))) / bet.Stake) + 1;
                                // Odd 3.0, stake 10 and StopLoss 10 give ((20+1)/10)+1 = 3.1
                                // before snapping.
                                bet.StopLoss = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(oddProfit)));
                                bet.StopLossHedge = 0;
                            }
                        }
                        else
                        {
                            bet.StopLoss = market.BetDefinition.StopLoss;
                            bet.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                        }
                    }
                }
                else
                {
                    //Stake do profit estático
                    stakeValue = stakeValue * (oddValue - 1);

                    // For a lay, the percentages apply to the liability, stakeValue*(odd-1), which
                    // is computed just above; at odd 3.0 and stake 10 it is 20.
                    if (market.BetDefinition.TickOffset > 0)
                    {
                        if (market.BetDefinition.TickOffsetStake)
                        {
                            if (market.BetDefinition.HedgeTickOffset)
                            {
                                // 10% of 20 is 2, so 3.0/((10-2)/10) = 3.75; unlike the back side,
                                // no +1 is added to the tick offset here.
                                double oddStack = bet.Odd / ((bet.Stake - stakeValue * (market.BetDefinition.TickOffset / 100.0)) / bet.Stake);
                                bet.TicksOffset = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(oddStack)));
                                bet.TickOffsetHedge = 1;
                            }
                            else
                            {
                                //Profit
                                //(OddB - 1) * StakeB - (StakeB * offSetRedTick)
                                //Comutar o Profit em Odd
                                //(ProfitB / StakeB) + 1

                                double oddProfit = (((bet.Odd - 1) * bet.Stake + stakeValue * (market.BetDefinition.TickOffset / 100.0)) / bet.Stake) + 1;
                                // The same inputs give ((20+2)/10)+1 = 3.2.
                                bet.TicksOffset = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(oddProfit)));
                                bet.TickOffsetHedge = 0;
                            }
                        }
                        else
                        {
                            bet.TicksOffset = market.BetDefinition.TickOffset;
                            bet.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                        }
                    }

                    if (market.BetDefinition.StopLoss > 0)
                    {
                        if (market.BetDefinition.StopLossStake)
                        {
                            if (market.BetDefinition.HedgeStopLoss)
                            {
                                // The lay stop loss gives 3.0/((10+2)/10) = 2.5 with StopLoss 10,
                                // and here +1 is added.
                                double oddStack = (bet.Odd / ((bet.Stake - (-stakeValue * (market.BetDefinition.StopLoss / 100.0))) / bet.Stake));
                                bet.StopLoss = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(oddStack))) + 1;
                                bet.StopLossHedge = 1;
                            }
                            else
                            {
                                //Profit
                                //(OddB - 1) * StakeB + (StakeB * offSetRedTick)
                                //Comutar o Profit em Odd
                                //(ProfitB / StakeB) + 1

                                double oddProfit = (((bet.Odd - 1) * bet.Stake + (-stakeValue * (market.BetDefinition.StopLoss / 100.0))) / bet.Stake) + 1;
                                // With StopLoss 10 this gives ((20-2)/10)+1 = 2.8, again plus one.
                                bet.StopLoss = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(oddProfit))) + 1;
                                bet.StopLossHedge = 0;
                            }
                        }
                        else
                        {
                            bet.StopLoss = market.BetDefinition.StopLoss;
                            bet.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                        }
                    }
                }

                // Close runs after PlaceBet and raises FormClosing, which removes this dialog's
                // what-if contribution for the placed bet as well.
                mainForm.PlaceBet(bet);

                Close();
            }
            catch (Exception ex)
            {
                mainForm.AddErrorToList(ex.ToString());
            }
        }

        private void noImageButton_Click(object sender, EventArgs e)
        {
            // noImageButton is also the form's CancelButton, so Esc reaches this handler too.
            Close();
        }

        #endregion

        /// <summary>
        /// Remove a form da lista de forms abertas e repõe o profit simulado das seleções.
        /// </summary>
        private void PlaceBetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The form is removed from OpenForms first, so the count checked below covers only
                // the other open forms.
                mainForm.OpenForms.Remove(this);

                // Subtracts the last profit and stake once, and rebuilds the commission view by
                // the same rule as the handlers.
                selection.ProfitWhatIf = selection.ProfitWhatIf - profit;
                selection.ProfitWhatIfCommission = selection.ProfitWhatIf > 0 ? selection.ProfitWhatIf * mainForm.BFCommission : selection.ProfitWhatIf;

                if (market.BettingType == MarketBettingType.ODDS )
                {
                    foreach (Selection item in (from l in market.Selections where l.Id != selection.Id select l))
                    {
                        item.ProfitWhatIf = item.ProfitWhatIf - stake;
                        item.ProfitWhatIfCommission = item.ProfitWhatIf > 0 ? item.ProfitWhatIf * mainForm.BFCommission : item.ProfitWhatIf;
                    }
                }

                if (mainForm.OpenForms.Count == 0)
                {
                    mainForm.HideSelectionProfitWhatIf();
                }
            }
            catch (Exception ex)
            {
                mainForm.AddErrorToList(ex.ToString());
            }
        }

        #region Region Move Form

        /// <summary>
        /// These Win32 imports are used in this class only by the title drag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        private void PlaceBetForm_MouseEnter(object sender, EventArgs e)
        {
            // The dialog is activated as soon as the pointer enters it, so keys go to it without a
            // click.
            Activate();
        }

        #endregion

        #region Windows Form Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, takes their layout from the form's resources and wires every
        /// handler except LostFocus. The yes button is the AcceptButton, so Enter places the bet,
        /// and the no button is the CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PlaceBetForm));
            panel1 = new Panel();
            betModeLabel = new Label();
            label2 = new Label();
            label1 = new Label();
            typeLabel = new Label();
            oddsDomainUpDown = new DomainUpDown();
            profitLabel = new Label();
            titleLabel = new Label();
            stakeTextBox = new TextBox();
            noImageButton = new ImageButton();
            yesImageButton = new ImageButton();
            panel1.SuspendLayout();
            ((ISupportInitialize)noImageButton).BeginInit();
            ((ISupportInitialize)yesImageButton).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(224, 224, 224);
            panel1.Controls.Add(betModeLabel);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(typeLabel);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // betModeLabel
            // 
            betModeLabel.ForeColor = Color.Black;
            resources.ApplyResources(betModeLabel, "betModeLabel");
            betModeLabel.Name = "betModeLabel";
            // 
            // label2
            // 
            label2.ForeColor = Color.Black;
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label1
            // 
            label1.ForeColor = Color.Black;
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // typeLabel
            // 
            resources.ApplyResources(typeLabel, "typeLabel");
            typeLabel.ForeColor = Color.Black;
            typeLabel.Name = "typeLabel";
            // 
            // oddsDomainUpDown
            // 
            resources.ApplyResources(oddsDomainUpDown, "oddsDomainUpDown");
            oddsDomainUpDown.BorderStyle = BorderStyle.FixedSingle;
            oddsDomainUpDown.Name = "oddsDomainUpDown";
            oddsDomainUpDown.SelectedItemChanged += new EventHandler(oddsDomainUpDown_SelectedItemChanged);
            oddsDomainUpDown.KeyPress += new KeyPressEventHandler(change_KeyPress);
            // 
            // profitLabel
            // 
            profitLabel.BackColor = Color.FromArgb(77, 85, 97);
            resources.ApplyResources(profitLabel, "profitLabel");
            profitLabel.Name = "profitLabel";
            // 
            // titleLabel
            // 
            titleLabel.AutoEllipsis = true;
            titleLabel.Cursor = Cursors.SizeAll;
            resources.ApplyResources(titleLabel, "titleLabel");
            titleLabel.Name = "titleLabel";
            titleLabel.MouseDown += new MouseEventHandler(titleLabel_MouseDown);
            // 
            // stakeTextBox
            // 
            stakeTextBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(stakeTextBox, "stakeTextBox");
            stakeTextBox.Name = "stakeTextBox";
            stakeTextBox.TextChanged += new EventHandler(stakeTextBox_TextChanged);
            stakeTextBox.KeyPress += new KeyPressEventHandler(changeStake_KeyPress);
            // 
            // noImageButton
            // 
            noImageButton.BackColor = Color.FromArgb(77, 85, 97);
            noImageButton.Cursor = Cursors.Hand;
            noImageButton.DialogResult = DialogResult.Cancel;
            noImageButton.DownImage = null;
            noImageButton.HoverImage = Resources.bot_hv;
            resources.ApplyResources(noImageButton, "noImageButton");
            noImageButton.Name = "noImageButton";
            noImageButton.NormalImage = Resources.bot_nm;
            noImageButton.TabStop = false;
            noImageButton.TextColor = Color.White;
            noImageButton.Click += new EventHandler(noImageButton_Click);
            // 
            // yesImageButton
            // 
            yesImageButton.BackColor = Color.FromArgb(77, 85, 97);
            yesImageButton.Cursor = Cursors.Hand;
            yesImageButton.DialogResult = DialogResult.None;
            yesImageButton.DownImage = null;
            yesImageButton.HoverImage = Resources.bot_hv;
            resources.ApplyResources(yesImageButton, "yesImageButton");
            yesImageButton.Name = "yesImageButton";
            yesImageButton.NormalImage = Resources.bot_dark;
            yesImageButton.TabStop = false;
            yesImageButton.TextColor = Color.White;
            yesImageButton.Click += new EventHandler(yesImageButton_Click);
            // 
            // PlaceBetForm
            // 
            AcceptButton = yesImageButton;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(37, 47, 62);
            BackgroundImage = Resources.colocar_aposta;
            resources.ApplyResources(this, "$this");
            CancelButton = noImageButton;
            Controls.Add(stakeTextBox);
            Controls.Add(titleLabel);
            Controls.Add(noImageButton);
            Controls.Add(yesImageButton);
            Controls.Add(profitLabel);
            Controls.Add(oddsDomainUpDown);
            Controls.Add(panel1);
            DoubleBuffered = true;
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PlaceBetForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            Load += new EventHandler(PlaceBetForm_Load);
            MouseEnter += new EventHandler(PlaceBetForm_MouseEnter);
            FormClosing += new FormClosingEventHandler(PlaceBetForm_FormClosing);
            panel1.ResumeLayout(false);
            ((ISupportInitialize)noImageButton).EndInit();
            ((ISupportInitialize)yesImageButton).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
