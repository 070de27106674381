/*
 * Drives one price-ladder panel for a single selection. Render binds the grid to
 * selection.LadderData and the header labels to the selection's properties, then arms a one-shot
 * timer that highlights the last traded price and scrolls it to the middle of the view. Grid
 * events turn clicks into bets sent through ParentForm.PlaceBet, hovering into what-if profits on
 * every selection of ParentForm.CurrentMarket, and drags inside the Matched column into
 * cancel-and-replace of unmatched bets. AlertBet runs a per-second countdown shown in the Matched
 * cell of one price row. The ten stake buttons pick or edit the stake that CurrentStake returns
 * when ladder stakes are on.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCLadderItem : BaseUserControl
    {
        /// <summary>
        /// Stake picked on this ladder's own buttons. Render seeds it from
        /// BetDefinition.CurrentLadderStake, and each stake button handler overwrites it. It is
        /// only read through CurrentStake, and only while LadderStakes is on; otherwise the global
        /// stake applies.
        /// </summary>
        private double stake;
        /// <summary>
        /// One-shot thread-pool timer that is created idle. Render and SetBetfairCommission arm it
        /// for 200 ms. centerLadderCallback then runs on a thread-pool thread, not the UI thread,
        /// which is why CenterLadder and ChangeLastPrice check InvokeRequired and marshal
        /// themselves.
        /// </summary>
        private System.Threading.Timer centerLadderTimer;

        /// <summary>
        /// Signature through which AlertBet re-invokes itself on the UI thread when it is called
        /// from another thread, so its three arguments reach the UI-thread call unchanged.
        /// </summary>
        private delegate void AlertBetDelegate(int betDelay, double odd, TL.BetfairAPI.TO.Side side);
        /// <summary>
        /// Same pattern for delayBetTimer_Tick, matching the EventHandler shape of the timer's Tick
        /// event.
        /// </summary>
        private delegate void delayBetTimer_TickDelegate(object sender, EventArgs e);

        #region Properties

        /// <summary>
        /// Selection this ladder shows, assigned by Render. The grid handlers, the menu switch and
        /// the close button dereference it, so they depend on Render having run first.
        /// </summary>
        private Selection selection;
        /// <summary>
        /// The fields below hold the last value pushed in by data binding. Each property setter
        /// compares against its field, so a binding that pushes an unchanged value causes no
        /// cross-thread label update.
        /// </summary>
        private string selectionName;
        /// <summary>
        /// Profit and whatIf both end up in profitLabel through ChangeText(Control, double), so
        /// whichever of the two setters changed last decides what the label shows.
        /// </summary>
        private double profit;
        private double whatIf;
        private string layOverround;
        private string lastPrice;
        private string backOverround;
        private string totalMatched;
        /// <summary>
        /// Countdowns started by AlertBet. Render replaces it with an empty list, Locked sets it to
        /// null, and AlertBet recreates it when null. The running timers keep their own DelayBet
        /// through their Tag, not through this list.
        /// </summary>
        private List<DelayBet> delayBets;
        /// <summary>
        /// Kept from Render so that a selection switched in through the context menu is rendered
        /// again with the same horse-racing layout.
        /// </summary>
        private bool isHorseRacing;
        /// <summary>
        /// Last image pushed through the Jockey binding, which Render adds only when it is called
        /// with isHorseRacing true.
        /// </summary>
        private Image jockey;

        /// <summary>
        /// Stake used by Lay and Back clicks and by the hover preview. With LadderStakes off every
        /// ladder uses the global BetDefinition.CurrentStake; with it on, this ladder's own stake
        /// field applies, as set by its buttons.
        /// </summary>
        private double CurrentStake
        {
            get
            {
                if (!ParentForm.BetDefinition.LadderStakes)
                    return ParentForm.BetDefinition.CurrentStake;
                else 
                    return stake;
            }
        }

        /// <summary>
        /// Bound by Render to the selection's Image property in horse racing only. The setter
        /// pushes the image through ChangeImage, which handles calls from other threads.
        /// </summary>
        public Image Jockey
        {
            get
            {
                return jockey;
            }
            set
            {
                // Reference comparison: assigning the same Image object again skips the repaint.
                if (jockey != value)
                {
                    jockey = value;
                    ChangeImage(horsePictureBox, jockey);
                }
            }
        }

        /// <summary>
        /// Bound to the selection's NameComplete. The name label is only rewritten when the text
        /// differs from the stored value.
        /// </summary>
        public string SelectionName
        {
            get
            {
                return selectionName;
            }
            set
            {
                if (selectionName != value)
                {
                    selectionName = value;
                    ChangeText(nameLabel, selectionName);
                }
            }
        }

        /// <summary>
        /// Bound one way (DataSourceUpdateMode.Never) to Profit, or to ProfitCommission when
        /// BetfairCommission is on, so the control never writes back into the selection.
        /// </summary>
        public double Profit
        {
            get
            {
                return profit;
            }
            set
            {
                // Exact double comparison; any change, however small, re-renders the label as
                // currency with a sign colour.
                if (profit != value)
                {
                    profit = value;
                    ChangeText(this.profitLabel, profit);
                }
            }
        }

        /// <summary>
        /// Bound to ProfitWhatIf or ProfitWhatIfCommission. The hover handlers change those values
        /// on the selection, and the binding pushes the result here, so the profit label previews
        /// the bet under the cursor.
        /// </summary>
        public double WhatIf
        {
            get
            {
                return whatIf;
            }
            set
            {
                if (whatIf != value)
                {
                    whatIf = value;
                    ChangeText(this.profitLabel, whatIf);
                }
            }
        }

        /// <summary>
        /// Plain text copied into layOverroundLabel. The label may sit on either side of the panel,
        /// because Render and ReverseLadder swap the two overround label positions.
        /// </summary>
        public string LayOverround
        {
            get
            {
                return layOverround;
            }
            set
            {
                if (layOverround != value)
                {
                    layOverround = value;
                    ChangeText(this.layOverroundLabel, layOverround);
                }
            }
        }

        /// <summary>
        /// Bound to LastPriceMatchedText. Setting it goes through ChangeText, which also moves the
        /// highlighted price in the grid when the text parses as a positive number.
        /// </summary>
        public string LastPrice
        {
            get
            {
                return lastPrice;
            }
            set
            {
                if (lastPrice != value)
                {
                    lastPrice = value;
                    ChangeText(this.lastPriceLabel, lastPrice);
                }
            }
        }

        /// <summary>
        /// Bound to BackOverroundText; like the other text properties it only updates its label
        /// when the text changes.
        /// </summary>
        public string BackOverround
        {
            get
            {
                return backOverround;
            }
            set
            {
                if (backOverround != value)
                {
                    backOverround = value;
                    ChangeText(this.backOverroundLabel, backOverround);
                }
            }
        }

        /// <summary>
        /// Bound to TotalMatchedText and written as plain text into totalMatchedLabel.
        /// </summary>
        public string TotalMatched
        {
            get
            {
                return totalMatched;
            }
            set
            {
                if (totalMatched != value)
                {
                    totalMatched = value;
                    ChangeText(this.totalMatchedLabel, totalMatched);
                }
            }
        }

        /// <summary>
        /// Returns 0 before Render has assigned a selection. The context menu compares it with each
        /// selection id to bold the current one, and the menu switch passes it to
        /// SwitchMarketLadder as the old id.
        /// </summary>
        public long SelectionId
        {
            get
            {
                if (this.selection == null)
                    return 0;
                else
                    return this.selection.Id;
            }
        }

        /// <summary>
        /// Also 0 without a selection; passed together with SelectionId to SwitchMarketLadder when
        /// the ladder changes selection.
        /// </summary>
        public double Handicap
        {
            get
            {
                if (this.selection == null)
                    return 0;
                else
                    return this.selection.Handicap;
            }
        }


        #endregion

        #region Constructor

        /// <summary>
        /// Builds the designer controls, then creates the centring timer with due time and period
        /// both -1, so it stays idle until Render or SetBetfairCommission calls Change on it.
        /// </summary>
        public UCLadderItem()
        {
            InitializeComponent();
            
            // Inicialização dos Timers.
            this.centerLadderTimer = new System.Threading.Timer(new TimerCallback(centerLadderCallback), null, -1, -1);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Limpa os Bindings e o DataSource para desativar o ladder e recursos.
        /// </summary>
        public void Locked()
        {
            // Detaches the ladder from its selection: clearing bindings stops the property pushes
            // into the labels, a null DataSource empties the grid, and the countdown list is
            // dropped. The close button and the menu switch call this before hiding or
            // re-rendering the control.
            DataBindings.Clear();
            ladderDataGridView.DataSource = null;
            this.delayBets = null;
        }

        /// <summary>
        /// Alterar o valor do label em Cross Thread
        /// </summary>
        /// <param name="label">Label para alteração</param>
        /// <param name="value">Novo valor do label</param>
        private void ChangeText(Control control, string value)
        {
            // From another thread this re-enters itself through Invoke, which blocks the caller
            // until the UI thread has applied the text; on the UI thread it sets the text
            // directly.
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() =>
                {
                    ChangeText(control, value);
                }));
            }
            else
            {
                // Alterar o Texto do controle
                control.Text = value.ToString();

                // Mudar LastPrice
                if (control.Name.Equals("lastPriceLabel") && !string.IsNullOrEmpty(value) && Convert.ToDouble(value) > 0)
                {
                    ChangeLastPrice(Convert.ToDouble(value));
                }
            }
        }

        /// <summary>
        /// Overload used by the Profit and WhatIf setters. It writes into profitLabel whatever
        /// control is passed, as currency in the current culture.
        /// </summary>
        private void ChangeText(Control control, double value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() =>
                {
                    ChangeText(control, value);
                }));
            }
            else
            {
                this.profitLabel.Text = value.ToString("C");
                // Black at exactly zero, red below zero, forest green above; for example -3.5
                // shows red in the culture's currency format and 0 shows black.
                this.profitLabel.ForeColor = value == 0 ? Color.Black : value < 0 ? Color.Red : Color.ForestGreen;
            }
        }

        /// <summary>
        /// Image counterpart of ChangeText, marshalling through Invoke the same way when called off
        /// the UI thread.
        /// </summary>
        private void ChangeImage(PictureBox control, Image value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() =>
                {
                    ChangeImage(control, value);
                }));
            }
            else
            {
                // A null image falls back to the silk2 resource, so the picture box always shows
                // an image.
                control.Image = value == null ? Properties.Resources.silk2 : value;
            }
        }

        /// <summary>
        /// Load handler. Turning AutoGenerateColumns off keeps DataSource from adding a column per
        /// LadderData property next to the six designer columns; Render sets it again before
        /// binding.
        /// </summary>
        private void UCLadderItem_Load(object sender, EventArgs e)
        {
            try
            {
                this.ladderDataGridView.AutoGenerateColumns = false;               
            }
            catch (Exception ex)
            {
                // Exceptions are appended to the parent form's error list rather than shown; the
                // null check covers a control that has no parent form. The other handlers here
                // follow the same pattern.
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Formatar valores das células
        /// </summary>
        private void ladderDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Runs for every visible cell on each repaint. Most branches only restyle e.CellStyle
            // for this paint pass; the few that write cell.Style make the change last. Columns are
            // matched by index looked up by name, so the branches keep working after DisplayIndex
            // is changed by ReverseLadder.
            try
            {
                // Skips the header row (-1) and row indexes beyond the current row count, which
                // can occur while the data source is being swapped.
                if (e.RowIndex >= 0 && ladderDataGridView.Rows.Count > e.RowIndex)
                {
                    ladderDataGridView.SuspendLayout();

                    // Row kept for reading the Odd cell, which every price-dependent branch below
                    // parses.
                    DataGridViewRow d = ladderDataGridView.Rows[e.RowIndex];

                    if (e.ColumnIndex == ladderDataGridView.Columns["Hedge"].Index)
                    {
                        // Hedge figures are shown only when the selection has profit or ShowHedge
                        // is on; otherwise the text is emptied and painted white so the column
                        // looks blank.
                        if (selection.HasProfit || ParentForm.BetDefinition.ShowHedge)
                        {
                            // Unboxes the bound value, so the Hedge or HedgeCommission property
                            // bound to this column has to yield a double.
                            double value = (double)e.Value;
                            e.Value = ((double)e.Value).ToString("C");
                            e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = value == 0 ? Color.Black : value < 0 ? Color.Red : Color.ForestGreen;
                        
                            // At zero the colour is also written into the cell's own Style, which
                            // persists beyond this paint pass, so the cell stays black rather than
                            // keeping an older colour.
                            if (value == 0)
                                ladderDataGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = ladderDataGridView[e.ColumnIndex, e.RowIndex].Style.SelectionForeColor = Color.Black;
                        }
                        else
                        {
                            e.Value = string.Empty;
                            e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.White;
                        }
                    }
                    else if (e.ColumnIndex == ladderDataGridView.Columns["Lay"].Index)
                    {
                        // Lay column: a Tag on the cell replaces the bound text; otherwise the
                        // background is chosen from the row's price and whether the cell has text.
                        DataGridViewCell c = ladderDataGridView[e.ColumnIndex, e.RowIndex];

                        if (c.Tag == null)
                        {
                            double odd = Convert.ToDouble(d.Cells["Odd"].Value.ToString().Contains("|") ? d.Cells["Odd"].Value.ToString().Substring(0, d.Cells["Odd"].Value.ToString().Replace(".", ",").IndexOf("|")).Replace(".", ",") : d.Cells["Odd"].Value.ToString().Replace(".", ","));
                            string value = e.Value.ToString();

                            // Cells with text are strong pink. Empty cells are tinted light pink
                            // on one side of the best price: with BetAngelLadder on, rows at or
                            // above LayOdd; otherwise rows at or below BackOdd. With BackOdd 3.0,
                            // empty cells at 2.5 and 3.0 are tinted while 3.5 stays white.
                            if (ParentForm.BetDefinition.BetAngelLadder)
                                e.CellStyle.BackColor = !string.IsNullOrEmpty(value) ? Color.FromArgb(255, 151, 180) : selection.LayOdd.HasValue && selection.LayOdd <= odd && selection.LayOdd != null ? Color.FromArgb(253, 223, 232) : Color.White;
                            else
                                e.CellStyle.BackColor = !string.IsNullOrEmpty(value) ? Color.FromArgb(255, 151, 180) : selection.BackOdd.HasValue && selection.BackOdd >= odd && selection.BackOdd != null ? Color.FromArgb(253, 223, 232) : Color.White;
                        }
                        else
                        {
                            // Tag text is shown instead of the bound value and the colours are
                            // left as they are.
                            e.Value = c.Tag.ToString();
                        }
                    }
                    else if (e.ColumnIndex == ladderDataGridView.Columns["Odd"].Index || e.ColumnIndex == ladderDataGridView.Columns["OddFractional"].Index)
                    {
                        // Price columns: decimal Odd and OddFractional share one rule, since
                        // Render makes only one of the two visible.
                        DataGridViewCell c = ladderDataGridView[e.ColumnIndex, e.RowIndex];
                        string value = e.Value.ToString();
                        
                        // Plain prices have no bar; barred values carry a second part that is
                        // displayed instead of the whole text.
                        if (!value.Contains("|"))
                        {
                            // The last traded price is left untouched so the dark highlight
                            // ChangeLastPrice wrote into its Style survives; other plain prices
                            // are forced to white.
                            if (!value.Equals(this.lastPrice))
                                e.CellStyle.BackColor = Color.White;
                        }
                        else
                        {
                            // Only the text after the bar is displayed, and the cell is greyed to
                            // mark it.
                            e.Value = value.Substring(value.IndexOf("|") + 1);
                            e.CellStyle.BackColor = Color.FromArgb(184, 184, 184);
                        }

                        // Selection colour is set equal to the background so a clicked cell does
                        // not look selected.
                        e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                    }
                    else if (e.ColumnIndex == ladderDataGridView.Columns["Back"].Index)
                    {
                        // Back column mirrors the Lay rule in blue: strong blue when the cell has
                        // text, light blue on empty cells at or below BackOdd with BetAngelLadder,
                        // otherwise at or above LayOdd.
                        DataGridViewCell c = ladderDataGridView[e.ColumnIndex, e.RowIndex];

                        if (c.Tag == null)
                        {
                            // Same 'price|label' parsing as in the Lay branch.
                            double odd = Convert.ToDouble(d.Cells["Odd"].Value.ToString().Contains("|") ? d.Cells["Odd"].Value.ToString().Substring(0, d.Cells["Odd"].Value.ToString().Replace(".", ",").IndexOf("|")).Replace(".", ",") : d.Cells["Odd"].Value.ToString().Replace(".", ","));
                            string value = e.Value.ToString();

                            if (ParentForm.BetDefinition.BetAngelLadder)
                                e.CellStyle.BackColor = !string.IsNullOrEmpty(value) ? Color.FromArgb(156, 166, 244) : selection.BackOdd.HasValue && selection.BackOdd >= odd && selection.BackOdd != null ? Color.FromArgb(180, 195, 237) : Color.White;
                            else
                                e.CellStyle.BackColor = !string.IsNullOrEmpty(value) ? Color.FromArgb(156, 166, 244) : selection.LayOdd.HasValue && selection.LayOdd <= odd && selection.LayOdd != null ? Color.FromArgb(180, 195, 237) : Color.White;
                        }
                        else
                        {
                            // Tag text replaces the bound value, as in the Lay branch.
                            e.Value = c.Tag.ToString();
                        }
                    }
                    else if (e.ColumnIndex == ladderDataGridView.Columns["Matched"].Index)
                    {
                        // Matched column carries traded volume and markers; column index 5 is also
                        // where DelayBetAlert writes countdowns.
                        DataGridViewCell c = ladderDataGridView[e.ColumnIndex, e.RowIndex];

                        if (c.Tag == null)
                        {
                            // text keeps the markers for the checks below, while the shown value
                            // drops minus signs.
                            string text = e.Value.ToString();
                            e.Value = e.Value.ToString().Replace("-", string.Empty);

                            if (!text.Contains("|"))
                            {
                                decimal outValue = 0;
                                // Volume shading: 'K' is expanded to thousands and '#' removed
                                // before parsing, so '2K' is 2000 and takes the 1000–3000 shade.
                                // Zero or unparsable text gets the default grey and negative
                                // amounts light blue; since the minus was removed for display,
                                // '-500' shows as 500 on light blue.
                                if (decimal.TryParse(text.Replace("K", "000").Replace("#", ""), out outValue))
                                    e.CellStyle.BackColor = outValue == 0 ? Color.FromArgb(224, 224, 224) : outValue < 0 ? Color.LightBlue : outValue < 1000 ? Color.FromArgb(204, 204, 204) : outValue < 3000 ? Color.FromArgb(184, 184, 184) : Color.FromArgb(164, 164, 164);
                                else
                                    e.CellStyle.BackColor = Color.FromArgb(224, 224, 224);

                                // '@' wins over '#': it paints light green, '#' alone paints
                                // salmon, and both paths strip every marker and minus sign from
                                // the shown text.
                                if (text.Contains("@"))
                                {
                                    e.CellStyle.BackColor = Color.LightGreen;
                                    e.Value = text.Replace("#", string.Empty).Replace("@", string.Empty).Replace("-", string.Empty);
                                }
                                else if (text.Contains("#"))
                                {
                                    e.CellStyle.BackColor = Color.Salmon;
                                    e.Value = text.Replace("#", string.Empty).Replace("@", string.Empty).Replace("-", string.Empty);
                                }
                            }
                            else
                            {
                                // Barred text shows the part after the bar on gold, with the
                                // markers removed but any minus kept.
                                e.Value = text.Substring(text.IndexOf("|") + 1).Replace("#", string.Empty).Replace("@", string.Empty);
                                e.CellStyle.BackColor = Color.Gold;
                            }

                            // As in the price columns, selection colour follows the background.
                            e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                        }
                        else
                        {
                            // Tag is the countdown number DelayBetAlert stores on column 5; it
                            // replaces the bound volume until the countdown clears it.
                            e.Value = c.Tag.ToString();
                        }
                    }     

                    // Pairs with the SuspendLayout above; any exception in between skips it and
                    // goes to the error list.
                    ladderDataGridView.ResumeLayout();
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Tratar o click nas células do ladder e efetuar apostas de HEDGE|LAY|BACK manualmente.
        /// </summary>
        private void ladderDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks act at once: Hedge closes or levels the position, Lay and Back place a bet at
            // the row's price (or open PlaceBetForm when ConfirmBet is on), and the price columns
            // re-centre the ladder. Paths that reach the end clear the grid selection; a closed
            // market returns early after its message.
            try
            {
                if (e.RowIndex >= 0 && ladderDataGridView.Rows.Count > e.RowIndex)
                {
                    DataGridViewRow d = ladderDataGridView.Rows[e.RowIndex];

                    // Row price parsed once here and shared by every branch below.
                    double odd = Convert.ToDouble(d.Cells["Odd"].Value.ToString().Contains("|") ? d.Cells["Odd"].Value.ToString().Substring(0, d.Cells["Odd"].Value.ToString().Replace(".", ",").IndexOf("|")).Replace(".", ",") : d.Cells["Odd"].Value.ToString().Replace(".", ","));
                    
                    if (e.ColumnIndex == ladderDataGridView.Columns["Hedge"].Index)
                    {
                        // Current market from the parent form; nothing happens in this branch when
                        // there is none.
                        Market m = this.ParentForm.CurrentMarket;
                        if (m != null)
                        {                            
                            // Verificar se o status do mercado ainda é ativo
                            if (m.Status != TL.BetfairAPI.TO.MarketStatus.OPEN)
                            {
                                // Any status other than OPEN stops the click with a message that
                                // includes the market's StatusText.
                                new MessageForm(CALTADEX.WindowsApp.Languages.MainFormStrings.GenericErrorMsg + "\r\n" + CALTADEX.WindowsApp.Languages.MainFormStrings.Market + " " + m.StatusText, CALTADEX.WindowsApp.Languages.MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                return;
                            }
                        
                            // In HEDGE mode the bet size is |SessionProfit| / odd on the side that
                            // offsets it: a session profit of -12 at 3.0 backs 4.00, while +12
                            // lays 4.00. A session profit of exactly zero places nothing.
                            if (ParentForm.BetDefinition.ProfitMode == ProfitType.HEDGE)
                            {
                                if (selection.SessionProfit < 0)
                                {
                                    // Rounding to two places can give 0 for a tiny profit, which
                                    // the next check skips.
                                    double size = Math.Round(Math.Abs(selection.SessionProfit) / odd, 2);
                                    if (size > 0)
                                    {
                                        // Cancel Orders
                                        if (this.ParentForm.BetDefinition.CancelBets)
                                        {
                                            // This selection's unmatched bets are cancelled while
                                            // holding the market's LockUnmatchedBets, so the list
                                            // is not changed by other code while it is filtered.
                                            lock (m.LockUnmatchedBets)
                                            {
                                                this.ParentForm.CancelBet(m.UnmatchedBets.Where((l) => { return l.SelectionId == selection.Id; }).ToList());
                                            }
                                        }
                                        
                                        // Clear Original Bets and StopLoss Bets
                                        selection.OriginalBets.Clear();
                                        selection.StopLossBets.Clear();

                                        // Current time ticks give the bet its first identifier;
                                        // the size is the rounded offsetting amount and the bet is
                                        // flagged IsHedge.
                                        Bet b = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, TL.BetfairAPI.TO.Side.BACK, odd, size, false, DateTime.Now, this.ParentForm.BetDefinition.BetPersistence, selection.Handicap, this.ParentForm.BetDefinition.FractionalOdds, selection.Wallet);
                                        b.SelectionName = selection.NameComplete;
                                        b.IsHedge = true;

                                        this.ParentForm.PlaceBet(b);
                                    }                            
                                }
                                else if (selection.SessionProfit > 0)
                                {
                                    // Positive session profit uses the same size formula as the
                                    // negative case, but lays instead of backing.
                                    double size = Math.Round(Math.Abs(selection.SessionProfit) / odd, 2);
                                    if (size > 0)
                                    {
                                        // Cancel Orders
                                        if (this.ParentForm.BetDefinition.CancelBets)
                                        {
                                            lock (m.LockUnmatchedBets)
                                            {
                                                // Same lock-and-cancel step as the back case.
                                                this.ParentForm.CancelBet(m.UnmatchedBets.Where((l) => { return l.SelectionId == selection.Id; }).ToList());
                                            }
                                        }

                                        // Clear Original Bets and StopLoss Bets
                                        selection.OriginalBets.Clear();
                                        selection.StopLossBets.Clear();

                                        // Lay hedge, otherwise built exactly like the back hedge
                                        // above.
                                        Bet b = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, TL.BetfairAPI.TO.Side.LAY, odd, size, false, DateTime.Now, this.ParentForm.BetDefinition.BetPersistence, selection.Handicap, this.ParentForm.BetDefinition.FractionalOdds, selection.Wallet);
                                        b.SelectionName = selection.NameComplete;
                                        b.IsHedge = true;

                                        this.ParentForm.PlaceBet(b);
                                    }                                
                                }
                            }
                            else
                            {
                                // Cancel Orders
                                if (this.ParentForm.BetDefinition.CancelBets)
                                {
                                    lock (m.LockUnmatchedBets)
                                    {
                                        // Outside HEDGE mode the cancel step runs the same way,
                                        // but original and stop-loss bets are not cleared.
                                        this.ParentForm.CancelBet(m.UnmatchedBets.Where((l) => { return l.SelectionId == selection.Id; }).ToList());
                                    }
                                }

                                // Outside HEDGE mode LevelStake drives the bet: positive backs
                                // LevelStake, zero or negative lays its absolute value, at the
                                // clicked price. For example -7.456 lays 7.46.
                                if (selection.LevelStake > 0)
                                {
                                    double backSize = Math.Abs(selection.LevelStake);

                                    // Manual level bet: stake rounded to two places, with the
                                    // parent form's persistence and odds format.
                                    Bet backBet = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, TL.BetfairAPI.TO.Side.BACK, odd, Math.Round(backSize, 2), false, DateTime.Now, ParentForm.BetDefinition.BetPersistence, selection.Handicap, ParentForm.BetDefinition.FractionalOdds, selection.Wallet);
                                    backBet.SelectionName = selection.NameComplete;
                                    backBet.TicksOffset = 0; // Manual Bet not has tick offset
                                    backBet.TickOffsetHedge = 0;
                                    backBet.StopLoss = 0; // Manual Bet not has stoploss
                                    backBet.StopLossHedge = 0;
                                    ParentForm.PlaceBet(backBet);
                                }
                                else
                                {
                                    double layStake = Math.Abs(selection.LevelStake);

                                    // Lay counterpart; a LevelStake of zero reaches this branch
                                    // with a zero stake.
                                    Bet layBet = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, TL.BetfairAPI.TO.Side.LAY, odd, Math.Round(layStake, 2), false, DateTime.Now, ParentForm.BetDefinition.BetPersistence, selection.Handicap, ParentForm.BetDefinition.FractionalOdds, selection.Wallet);
                                    layBet.SelectionName = selection.NameComplete;
                                    layBet.TicksOffset = 0; // Manual Bet not has tick offset
                                    layBet.TickOffsetHedge = 0;
                                    layBet.StopLoss = 0; // Manual Bet not has stoploss
                                    layBet.StopLossHedge = 0;
                                    ParentForm.PlaceBet(layBet);
                                }
                            }
                        }
                    }
                    else if (e.ColumnIndex == ladderDataGridView.Columns["Lay"].Index)
                    {
                        // Lay click. The status check runs only when a market exists.
                        Market m = this.ParentForm.CurrentMarket;

                        // Verificar se o status do mercado ainda é ativo
                        if (m != null && m.Status != TL.BetfairAPI.TO.MarketStatus.OPEN)
                        {
                            new MessageForm(CALTADEX.WindowsApp.Languages.MainFormStrings.GenericErrorMsg + "\r\n" + CALTADEX.WindowsApp.Languages.MainFormStrings.Market + " " + m.StatusText, CALTADEX.WindowsApp.Languages.MainFormStrings.GenericErrorTitle).ShowDialog(this);
                            return;
                        }

                        // In LIABILITY mode the stake is CurrentStake / (odd - 1): 10 of liability
                        // at 3.0 lays 5.00. In other modes CurrentStake is the stake itself.
                        double stake = ParentForm.BetDefinition.BetStakingMode == StakingMode.LIABILITY ? Math.Round(CurrentStake / (odd - 1), 2) : CurrentStake;

                        // With ConfirmBet the bet is only proposed in a non-modal PlaceBetForm
                        // tracked in OpenForms; nothing is placed here.
                        if (ParentForm.BetDefinition.ConfirmBet)
                        {
                            PlaceBetForm f = new PlaceBetForm(TL.BetfairAPI.TO.Side.LAY, selection.Name, this.ParentForm.CurrentMarket.Type, odd, stake, this.ParentForm, selection);
                            this.ParentForm.OpenForms.Add(f);
                            f.Show(this);
                        }
                        else
                        {
                            // Tick-offset and stop-loss options below come from the market's
                            // BetDefinition, not from the parent form's.
                            Bet bet = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, TL.BetfairAPI.TO.Side.LAY, odd, stake, false, DateTime.Now, ParentForm.BetDefinition.BetPersistence, selection.Handicap, ParentForm.BetDefinition.FractionalOdds, selection.Wallet);
                            bet.SelectionName = selection.NameComplete;

                            // Check Tick Offset
                            if (m.BetDefinition.TickOffset > 0)
                            {
                                // TickOffsetStake treats TickOffset as a percentage of
                                // CurrentStake and turns it into a tick count; otherwise
                                // TickOffset is already a tick count.
                                if (m.BetDefinition.TickOffsetStake)
                                {
                                    // Direcionar o ticks para odd de hedge
                                    if (m.BetDefinition.HedgeTickOffset)
                                    {
                                        // Hedge target: odd divided by (stake -
                                        // CurrentStake·pct)/stake. With odd 3.0, stake 10,
                                        // CurrentStake 10 and 20%, the ratio is 0.8 and the target
                                        // 3.75.
                                        double targetOdd = (bet.Odd / ((bet.Stake - (CurrentStake * (m.BetDefinition.TickOffset / 100.0))) / bet.Stake));
                                        // TicksOffset is the distance in BetfairService price
                                        // indices between the bet's odd and the price GetRealOdd
                                        // returns for the target.
                                        bet.TicksOffset = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(targetOdd)));
                                        bet.TickOffsetHedge = 1;
                                    }
                                    else
                                    {
                                        // Non-hedge target: the lay's (odd - 1)·stake plus the
                                        // percentage amount, spread back over the stake. With the
                                        // same numbers 2·10 + 2 = 22, so the target is 22/10 + 1 =
                                        // 3.2.
                                        double MatchProfitOrLoss = ((bet.Odd - 1) * bet.Stake) + CurrentStake * ((double)m.BetDefinition.TickOffset / 100.0);
                                        double targetOdd = (MatchProfitOrLoss / bet.Stake) + 1;
                                        bet.TicksOffset = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(targetOdd)));
                                        bet.TickOffsetHedge = 0;
                                    }
                                }
                                else
                                {
                                    // Plain tick count copied as is; the hedge flag is stored as 1
                                    // or 0.
                                    bet.TicksOffset = m.BetDefinition.TickOffset;
                                    bet.TickOffsetHedge = m.BetDefinition.HedgeTickOffset ? 1 : 0;
                                }
                            }

                            // Check Stop Loss
                            if (m.BetDefinition.StopLoss > 0)
                            {
                                // Stop loss follows the same scheme as tick offset, with a
                                // negative percentage.
                                if (m.BetDefinition.StopLossStake)
                                {
                                    // Direcionar o ticks para odd de hedge
                                    if (m.BetDefinition.HedgeStopLoss)
                                    {
                                        // The negative percentage moves the target the other way:
                                        // 3.0 / ((10 + 2)/10) = 2.5 with the same numbers, and one
                                        // extra tick is added to the distance.
                                        double targetOdd = (bet.Odd / ((bet.Stake - (-CurrentStake * (m.BetDefinition.StopLoss / 100.0))) / bet.Stake));                                            
                                        bet.StopLoss = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(targetOdd))) + 1;
                                        bet.StopLossHedge = 1;
                                    }
                                    else
                                    {
                                        // Non-hedge stop loss: 20 - 2 = 18, target 18/10 + 1 =
                                        // 2.8, plus one tick.
                                        double MatchProfitOrLoss = ((bet.Odd - 1) * bet.Stake) + -CurrentStake * ((double)m.BetDefinition.StopLoss / 100.0);
                                        double targetOdd = (MatchProfitOrLoss / bet.Stake) + 1;
                                        bet.StopLoss = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(targetOdd))) + 1;                                            
                                        bet.StopLossHedge = 0;
                                    }
                                }
                                else
                                {
                                    // Plain stop-loss tick count with its hedge flag as 1 or 0.
                                    bet.StopLoss = m.BetDefinition.StopLoss;
                                    bet.StopLossHedge = m.BetDefinition.HedgeStopLoss ? 1 : 0;
                                }
                            }
                           
                            // Place Bet
                            ParentForm.PlaceBet(bet);
                        }
                    }                    
                    else if (e.ColumnIndex == ladderDataGridView.Columns["Odd"].Index || e.ColumnIndex == ladderDataGridView.Columns["OddFractional"].Index)
                    {
                        // Clicking either price column re-centres on the last traded price, not on
                        // the clicked row.
                        CenterLadder();
                    }
                    else if (e.ColumnIndex == ladderDataGridView.Columns["Back"].Index)
                    {
                        // Back click, mirroring the Lay branch.
                        Market m = this.ParentForm.CurrentMarket;

                        // Verificar se o status do mercado ainda é ativo
                        if (m != null && m.Status != TL.BetfairAPI.TO.MarketStatus.OPEN)
                        {
                            new MessageForm(CALTADEX.WindowsApp.Languages.MainFormStrings.GenericErrorMsg + "\r\n" + CALTADEX.WindowsApp.Languages.MainFormStrings.Market + " " + m.StatusText, CALTADEX.WindowsApp.Languages.MainFormStrings.GenericErrorTitle).ShowDialog(this);
                            return;
                        }

                        // PROFIT mode sizes the back so its winnings equal CurrentStake: 10 at 3.0
                        // backs 5.00, which wins 2·5 = 10. Other modes use CurrentStake directly.
                        double stake = ParentForm.BetDefinition.BetStakingMode == StakingMode.PROFIT ? Math.Round(CurrentStake / (odd - 1), 2) : CurrentStake;

                        if (ParentForm.BetDefinition.ConfirmBet)
                        {
                            // Confirmation form for the back side, registered in OpenForms like
                            // the lay one.
                            PlaceBetForm f = new PlaceBetForm(TL.BetfairAPI.TO.Side.BACK, selection.Name, this.ParentForm.CurrentMarket.Type, odd, stake, this.ParentForm, this.selection);
                            this.ParentForm.OpenForms.Add(f);
                            f.Show(this);
                        }
                        else
                        {
                            // Direct back bet built from the row price and computed stake.
                            Bet bet = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, TL.BetfairAPI.TO.Side.BACK, odd, stake, false, DateTime.Now, ParentForm.BetDefinition.BetPersistence, selection.Handicap, ParentForm.BetDefinition.FractionalOdds, selection.Wallet);
                            bet.SelectionName = selection.NameComplete;

                            // Check Tick Offset
                            if (m.BetDefinition.TickOffset > 0)
                            {
                                if (m.BetDefinition.TickOffsetStake)
                                {
                                    // Direcionar o ticks para odd de hedge
                                    if (m.BetDefinition.HedgeTickOffset)
                                    {
                                        // Back hedge target divides the odd by 1 + pct: 3.0 at 20%
                                        // gives 2.5. Unlike the lay hedge case, one tick is added
                                        // to the distance.
                                        double targetOdd = (bet.Odd / (((bet.Stake * (m.BetDefinition.TickOffset / 100.0)) + bet.Stake) / bet.Stake));
                                        bet.TicksOffset = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(targetOdd))) + 1;
                                        bet.TickOffsetHedge = 1;
                                    }
                                    else
                                    {
                                        // Non-hedge: (2·10) - 2 = 18, target 2.8, plus one tick.
                                        double MatchProfitOrLoss = ((bet.Odd - 1) * bet.Stake) - bet.Stake * ((double)m.BetDefinition.TickOffset / 100.0);
                                        double targetOdd = (MatchProfitOrLoss / bet.Stake) + 1;
                                        bet.TicksOffset = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(targetOdd))) + 1;
                                        bet.TickOffsetHedge = 0;
                                    }
                                }
                                else
                                {
                                    // Plain tick count and flag, as in the Lay branch.
                                    bet.TicksOffset = m.BetDefinition.TickOffset;
                                    bet.TickOffsetHedge = m.BetDefinition.HedgeTickOffset ? 1 : 0;
                                }
                            }

                            // Check Stop Loss
                            if (m.BetDefinition.StopLoss > 0)
                            {
                                if (m.BetDefinition.StopLossStake)
                                {
                                    // Direcionar o ticks para odd de hedge
                                    if (m.BetDefinition.HedgeStopLoss)
                                    {
                                        // Back stop loss divides by 1 - pct: 3.0 at 20% gives
                                        // 3.75, with no extra tick.
                                        double targetOdd = (bet.Odd / (((-bet.Stake * (m.BetDefinition.StopLoss / 100.0)) + bet.Stake) / bet.Stake));                                            
                                        bet.StopLoss = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(targetOdd)));
                                        bet.StopLossHedge = 1;
                                    }
                                    else
                                    {
                                        // The double minus adds the percentage: 20 + 2 = 22,
                                        // target 3.2, with no extra tick.
                                        double MatchProfitOrLoss = ((bet.Odd - 1) * bet.Stake) - -bet.Stake * ((double)m.BetDefinition.StopLoss / 100.0);
                                        double targetOdd = (MatchProfitOrLoss / bet.Stake) + 1;                                            
                                        bet.StopLoss = Math.Abs(BetfairService.GetOddIndex(bet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(targetOdd)));
                                        bet.StopLossHedge = 0;
                                    }
                                }
                                else
                                {
                                    // Plain stop-loss tick count and flag.
                                    bet.StopLoss = m.BetDefinition.StopLoss;
                                    bet.StopLossHedge = m.BetDefinition.HedgeStopLoss ? 1 : 0;
                                }
                            }
                            
                            // Place Bet
                            ParentForm.PlaceBet(bet);
                        }
                    }

                    // Clearing the selection keeps the clicked cell from showing as selected.
                    ladderDataGridView.ClearSelection();
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Detectar o click do mouse nos Matches dos ladders.
        /// </summary>
        /// <param name="sender">Clicado na célula Matched?</param>
        /// <param name="e">Qual célula?</param>
        private void ladderDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Left press on a Matched cell either starts dragging the unmatched bets resting at
            // that price or, when there are none, clears the tick-offset and stop-loss records
            // kept for that price.
            try
            {
                if (this.ParentForm != null)
                {
                    if (e.ColumnIndex == ladderDataGridView.Columns["Matched"].Index && e.Button == MouseButtons.Left)
                    {
                        DataGridViewRow d = ladderDataGridView.Rows[e.RowIndex];
                        // Row price with the same 'price|label' parsing used elsewhere.
                        double odd = Convert.ToDouble(d.Cells["Odd"].Value.ToString().Contains("|") ? d.Cells["Odd"].Value.ToString().Substring(0, d.Cells["Odd"].Value.ToString().Replace(".", ",").IndexOf("|")).Replace(".", ",") : d.Cells["Odd"].Value.ToString().Replace(".", ","));
                        Market m = this.ParentForm.CurrentMarket;

                        if (m != null)
                        {
                            if (m.UnmatchedBets != null)
                            {                                
                                // Only live bets of this selection at exactly this price, compared
                                // as doubles.
                                List<Bet> bets = m.UnmatchedBets.Where((l) => { return l.SelectionId == selection.Id && !l.IsMatched && !l.IsCancel && l.Odd == odd; }).ToList();

                                // DoDragDrop blocks until the drop ends; DragEnter accepts the
                                // List<Bet> payload and DragDrop performs the move.
                                if (bets != null && bets.Count() > 0)
                                {
                                    // Send List to Drag and Drop Drop Function
                                    ((DataGridView)sender).DoDragDrop(bets, DragDropEffects.Copy);
                                }
                                else
                                {
                                    // Clear TickOffset
                                    LadderInfo li = selection.LadderData.FirstOrDefault((l) => { return l.Odd == odd; });
                                    // The bet ids listed on the row are removed from the
                                    // selection's tick-offset and stop-loss sets.
                                    if (li != null)
                                    {
                                        foreach (string t in li.TickOffsetBets)                                        
                                            selection.BetsTickOffset.Remove(t);

                                        foreach (string t in li.StopLossBets)
                                            selection.BetsStopLoss.Remove(t);

                                        if (selection.StopLossBets != null)
                                        {
                                            // ToList snapshots the matches so removing from
                                            // StopLossBets does not disturb the enumeration.
                                            foreach (Bet b in selection.StopLossBets.Where((l) => { return l.Odd == odd; }).ToList())
                                                selection.StopLossBets.Remove(b);
                                        }

                                        // Both row flags are reset after their bets are gone.
                                        li.TickOffset = false;
                                        li.StopLoss = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Iniciar a operação DragAndDrop
        /// </summary>
        /// <param name="sender">Gatilho</param>
        /// <param name="e">Parâmetros do evento</param>
        private void ladderDataGridView_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Only a List<Bet> payload, the type CellMouseDown sends, is accepted; anything
                // else shows the no-drop cursor.
                if (e.Data.GetDataPresent(typeof(System.Collections.Generic.List<Bet>)))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Soltar a bet que está na memória
        /// </summary>
        /// <param name="sender">Gatilho</param>
        /// <param name="e">Parâmetros do evento</param>
        private void ladderDataGridView_DragDrop(object sender, DragEventArgs e)
        {
            // The drop position is taken from the cursor in grid coordinates, and only a Matched
            // cell on a data row is a valid target.
            try
            {
                // Posição que o cursor se encontrava na hora de soltar.
                Point clientPoint = ladderDataGridView.PointToClient(Cursor.Position);
                DataGridView.HitTestInfo hit = ladderDataGridView.HitTest(clientPoint.X, clientPoint.Y);
                if (hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= 0 && hit.ColumnIndex == ladderDataGridView.Columns["Matched"].Index)
                {
                    DataGridViewRow d = ladderDataGridView.Rows[hit.RowIndex];
                    // Target price parsed from the row under the cursor.
                    double otarget = Convert.ToDouble(d.Cells["Odd"].Value.ToString().Contains("|") ? d.Cells["Odd"].Value.ToString().Substring(0, d.Cells["Odd"].Value.ToString().Replace(".", ",").IndexOf("|")).Replace(".", ",") : d.Cells["Odd"].Value.ToString().Replace(".", ","));

                    List<Bet> bets = (List<Bet>)e.Data.GetData(typeof(System.Collections.Generic.List<Bet>));

                    if (bets != null && bets.Count > 0)
                    {
                        // The first bet's price decides how the set is cancelled: a drop on
                        // another price uses CancelBet, a drop on the same price uses
                        // CancelBetAsyncRequest. CellMouseDown gathers bets from a single price,
                        // so the first stands for all.
                        if (bets[0].Odd != otarget)
                            this.ParentForm.CancelBet(bets);
                        else                        
                            this.ParentForm.CancelBetAsyncRequest(bets);                       

                        // Each bet not already at the target is placed again there with its side,
                        // stake, wallet, tick-offset, stop-loss and hedge settings, under id '0'.
                        // A drop on the starting price cancels without re-placing.
                        foreach (Bet b in bets)
                        {
                            if (b.Odd != otarget)
                            {
                                 Bet bet = new Bet("0", "0", b.MarketId, b.SelectionId, b.Side, otarget, b.Stake, false, DateTime.Now, b.PersistenceType, b.Handicap, ParentForm.BetDefinition.FractionalOdds, b.Wallet);
                                bet.SelectionName = b.SelectionName;
                                bet.TicksOffset = b.TicksOffset;
                                bet.TickOffsetHedge = b.TickOffsetHedge;
                                bet.StopLoss = b.StopLoss;
                                bet.StopLossHedge = b.StopLossHedge;
                                bet.IsHedge = b.IsHedge;

                                ParentForm.PlaceBet(bet);
                            }
                        }                       
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Quando coloca o mouse em cima da célula, mostra os values hipoteticos usados para execução do Hedge.
        /// Esse datagridview deve trabalhar com os dados da market.
        /// </summary>
        /// <param name="sender">Gatilho</param>
        /// <param name="e">Parâmetros do evento</param>
        private void ladderDataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Hover preview: every selection's what-if profit is reset to its real profit, then
            // the bet under the cursor is applied on top, and the WhatIf binding shows the result
            // on each ladder. Cells other than Lay or Back leave the plain profits.
            try
            {
                if (e.RowIndex >= 0 && ladderDataGridView.Rows.Count > e.RowIndex)
                {
                    Market m = this.ParentForm.CurrentMarket;
                    if (m != null)
                    {
                        if (m.Selections != null)
                        {
                            // Voltar os Profits para a condição nornal (Hug, APINinja... )
                            foreach (Selection se in m.Selections)
                            {
                                // Reset happens on each cell entered, so previews never add up
                                // across cells.
                                se.ProfitWhatIf = se.Profit;
                                se.ProfitWhatIfCommission = se.ProfitCommission;
                            }

                            // Locate Odd
                            DataGridViewRow d = ladderDataGridView.Rows[e.RowIndex];
                            // Price of the hovered row, parsed as in the click handler.
                            double odd = Convert.ToDouble(d.Cells["Odd"].Value.ToString().Contains("|") ? d.Cells["Odd"].Value.ToString().Substring(0, d.Cells["Odd"].Value.ToString().Replace(".", ",").IndexOf("|")).Replace(".", ",") : d.Cells["Odd"].Value.ToString().Replace(".", ","));

                            if (e.ColumnIndex == ladderDataGridView.Columns["Lay"].Index)
                            {
                                // Lay preview: the hovered selection loses (odd - 1)·s and every
                                // other selection gains s. At 3.0 with s 10 this selection drops
                                // by 20 and the others rise by 10.
                                double s = ParentForm.BetDefinition.BetStakingMode == StakingMode.LIABILITY ? Math.Round(CurrentStake / (odd - 1), 2) : CurrentStake;

                                // Update selected row ProfitWhatIf
                                selection.ProfitWhatIf -= ((odd - 1) * s);
                                // Positive what-if figures are scaled by BFCommission; zero or
                                // negative figures are copied unchanged.
                                selection.ProfitWhatIfCommission = selection.ProfitWhatIf > 0 ? selection.ProfitWhatIf * ParentForm.BFCommission : selection.ProfitWhatIf;

                                // Update others rows ProfitWhatIf
                                foreach (Selection se in m.Selections.Where((l) => { return l.Id != selection.Id; }))
                                {
                                    se.ProfitWhatIf += s;
                                    se.ProfitWhatIfCommission = se.ProfitWhatIf > 0 ? se.ProfitWhatIf * ParentForm.BFCommission : se.ProfitWhatIf;
                                }
                            }
                            else if (e.ColumnIndex == ladderDataGridView.Columns["Back"].Index)
                            {
                                // Back preview is the reverse: with the same numbers this
                                // selection gains 20 and the others lose 10.
                                double s = ParentForm.BetDefinition.BetStakingMode == StakingMode.PROFIT ? Math.Round(CurrentStake / (odd - 1), 2) : CurrentStake;

                                // Update selected row ProfitWhatIf
                                selection.ProfitWhatIf += ((odd - 1) * s);
                                selection.ProfitWhatIfCommission = selection.ProfitWhatIf > 0 ? selection.ProfitWhatIf * ParentForm.BFCommission : selection.ProfitWhatIf;

                                // Update others rows ProfitWhatIf
                                foreach (Selection se in m.Selections.Where((l) => { return l.Id != selection.Id; }))
                                {
                                    se.ProfitWhatIf -= s;
                                    se.ProfitWhatIfCommission = se.ProfitWhatIf > 0 ? se.ProfitWhatIf * ParentForm.BFCommission : se.ProfitWhatIf;
                                }
                            }
                        }                            
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Localiza a odd do último match e centraliza o ladder nela.
        /// </summary>
        public void CenterLadder()
        {
            // Scrolls so the last traded price's row sits mid-view. Rows run in reverse of
            // BetfairOdds order, and half the displayed rows are subtracted: with 20 rows shown
            // and the price on row 100 the first shown row becomes 90, clamped to 0 near the top.
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() =>
                {
                    CenterLadder();
                }));
            }
            else
            {
                // Localizar o Index da Odd
                int marketOddIndex = BetfairService.GetOddIndex(selection.LastPriceMatched);

                // Inverter o Index da Odd, Betfair retorna invertido
                marketOddIndex = BetfairService.BetfairOdds.Count - 1 - marketOddIndex;

                // Calcular o index de posicionamento do ladder
                int centerIndex = marketOddIndex - (ladderDataGridView.DisplayedRowCount(true) / 2);

                // Protecão
                if (centerIndex < 0)
                    centerIndex = 0;

                // Atualizar o FirstDisplayIndex
                ladderDataGridView.FirstDisplayedScrollingRowIndex = centerIndex;

                // Mono's grid only stores FirstDisplayedScrollingRowIndex; making the first and
                // then the last row of that view current scrolls the grid there.
                int lastIndex = Math.Min(ladderDataGridView.Rows.Count - 1, centerIndex + ladderDataGridView.DisplayedRowCount(false) - 1);
                // The Back cell is used for both moves; making it current also selects it, which
                // the next call undoes.
                ladderDataGridView.CurrentCell = ladderDataGridView.Rows[centerIndex].Cells["Back"];
                ladderDataGridView.CurrentCell = ladderDataGridView.Rows[lastIndex].Cells["Back"];
                ladderDataGridView.ClearSelection();
            }
        }

        /// <summary>
        /// Desenha o componente de acordo com as informações da market.
        /// </summary>
        public void Render(Selection selection, bool isHorseRacing)
        {
            // Binds this control to a selection and applies the current BetDefinition options. It
            // can run again on the same control, so the reverse and BetAngelLadder steps check the
            // current column state before changing it.
            try
            {
                this.selection = selection;
                this.isHorseRacing = isHorseRacing;
                // A fresh countdown list; timers started earlier keep running against their own
                // DelayBet objects.
                this.delayBets = new List<DelayBet>();

                // Opções do DataGridView
                ladderDataGridView.AutoGenerateColumns = false;
                // Fixed column and row sizing; widths come from the designer resources.
                this.ladderDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                this.ladderDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                // Hedge (named before binding: Mono's grid keeps the property bound then)
                this.ladderDataGridView.Columns["Hedge"].DataPropertyName = ParentForm.BetDefinition.BetfairCommission ? "HedgeCommission" : "Hedge";

                // Adicionando a referência para a nova Market
                ladderDataGridView.DataSource = this.selection.LadderData;
                // Rows come only from LadderData, so the user cannot add one.
                ladderDataGridView.AllowUserToAddRows = false;
                ladderDataGridView.ClearSelection();
                               
                // Jockey
                this.DataBindings.Clear();
                // Jockey binding only in horse racing, where the name label moves right and
                // narrows to make room for the silk picture.
                if (isHorseRacing)
                {
                    this.DataBindings.Add(new Binding("Jockey", this.selection, "Image"));
                    horsePictureBox.Visible = true;
                    nameLabel.Left = 33;
                    nameLabel.Size = new Size(155, 25);
                }
                else
                {
                    // Without the picture the name label takes the full width from the left edge.
                    horsePictureBox.Visible = false;
                    nameLabel.Left = 7;
                    nameLabel.Size = new Size(187, 25);
                }

                // Name
                this.DataBindings.Add(new Binding("SelectionName", this.selection, "NameComplete"));
                
                // Profit
                this.DataBindings.Add(new Binding("Profit", this.selection, ParentForm.BetDefinition.BetfairCommission ? "ProfitCommission" : "Profit", false, DataSourceUpdateMode.Never));

                // WhatIf
                this.DataBindings.Add(new Binding("WhatIf", this.selection, ParentForm.BetDefinition.BetfairCommission ? "ProfitWhatIfCommission" : "ProfitWhatIf", false, DataSourceUpdateMode.Never));

                // Layer Odd
                this.DataBindings.Add(new Binding("LayOverround", this.selection, "LayOverroundText"));

                // Last Price
                this.DataBindings.Add(new Binding("LastPrice", this.selection, "LastPriceMatchedText"));

                // Back Odd
                this.DataBindings.Add(new Binding("BackOverround", this.selection, "BackOverroundText"));

                // Matched
                this.DataBindings.Add(new Binding("TotalMatched", this.selection, "TotalMatchedText"));

                // Show Fractional Odds
                ladderDataGridView.Columns["Odd"].Visible = !ParentForm.BetDefinition.FractionalOdds;
                // Exactly one of the two price columns is visible, following FractionalOdds.
                ladderDataGridView.Columns["OddFractional"].Visible = ParentForm.BetDefinition.FractionalOdds;

                // Invert Ladders
                if (this.ParentForm.BetDefinition.ReverseLadder && ladderDataGridView.Columns["Back"].DisplayIndex != 1)
                {
                    // The designer puts Lay at display index 1 and Back at 4. Reversing swaps them
                    // and the two overround labels, so Back at index 1 means the ladder is already
                    // reversed and nothing is done twice.
                    this.ladderDataGridView.SuspendLayout();
                    this.ladderDataGridView.Columns["Lay"].DisplayIndex = 4;
                    // Back goes to the front first, as in ReverseLadder, so Mono keeps Odd after it.
                    this.ladderDataGridView.Columns["Back"].DisplayIndex = 0;
                    this.ladderDataGridView.Columns["Back"].DisplayIndex = 1;
                    this.ladderDataGridView.ResumeLayout();
                    this.ladderDataGridView.Refresh();

                    // Overround labels trade places so each stays above its own column.
                    Point p = layOverroundLabel.Location;
                    layOverroundLabel.Location = backOverroundLabel.Location;
                    backOverroundLabel.Location = p;
                }
                else if (!this.ParentForm.BetDefinition.ReverseLadder && ladderDataGridView.Columns["Lay"].DisplayIndex != 1)
                {
                    // Restores the designer order when ReverseLadder is off but an earlier render
                    // reversed it.
                    this.ladderDataGridView.SuspendLayout();
                    this.ladderDataGridView.Columns["Lay"].DisplayIndex = 1;
                    this.ladderDataGridView.Columns["Back"].DisplayIndex = 4;
                    this.ladderDataGridView.ResumeLayout();                    
                    this.ladderDataGridView.Refresh();

                    // Labels swap back with the columns.
                    Point p = layOverroundLabel.Location;
                    layOverroundLabel.Location = backOverroundLabel.Location;
                    backOverroundLabel.Location = p;
                }

                // Inverter os preços
                if (this.ParentForm.BetDefinition.BetAngelLadder && ladderDataGridView.Columns["Back"].DataPropertyName.Equals("BackText"))
                {
                    // BetAngelLadder swaps the bound properties, not the columns: Back shows
                    // LayText and Lay shows BackText. Checking the current name keeps repeated
                    // renders from swapping back; CellFormatting flips its tint rules on the same
                    // flag.
                    ladderDataGridView.Columns["Back"].DataPropertyName = "LayText";
                    ladderDataGridView.Columns["Lay"].DataPropertyName = "BackText";
                }
                else if (!this.ParentForm.BetDefinition.BetAngelLadder && !ladderDataGridView.Columns["Back"].DataPropertyName.Equals("BackText"))
                {                        
                    ladderDataGridView.Columns["Back"].DataPropertyName = "BackText";
                    ladderDataGridView.Columns["Lay"].DataPropertyName = "LayText";
                }

                // Tool Tip
                if (!string.IsNullOrEmpty(selection.Info))                
                    this.tlToolTip.SetToolTip(this.nameLabel, selection.Info);

                // UI Stakes
                this.infoPanel.Height = ParentForm.BetDefinition.LadderStakes ? 105 : 47;

                // Stakes 1 to 10
                if (ParentForm.BetDefinition.LadderStakes)
                {
                    // Verifica se a stake continua na lista e atribui um valor se não estiver.
                    stake = ParentForm.BetDefinition.CurrentLadderStake;                    
                    // The remembered stake falls back to LadderStake1 when it matches none of the
                    // first nine slots and LadderStake10 holds a value different from it.
                    if ((stake != ParentForm.BetDefinition.LadderStake1) && 
                        (stake != ParentForm.BetDefinition.LadderStake2) && 
                        (stake != ParentForm.BetDefinition.LadderStake3) && 
                        (stake != ParentForm.BetDefinition.LadderStake4) && 
                        (stake != ParentForm.BetDefinition.LadderStake5) && 
                        (stake != ParentForm.BetDefinition.LadderStake6) &&
                        (stake != ParentForm.BetDefinition.LadderStake7) &&
                        (stake != ParentForm.BetDefinition.LadderStake8) &&
                        (stake != ParentForm.BetDefinition.LadderStake9) &&
                        (ParentForm.BetDefinition.LadderStake10.HasValue && stake != ParentForm.BetDefinition.LadderStake10))
                        stake = ParentForm.BetDefinition.LadderStake1;

                    // Text
                    stake1Button.Text = Math.Round(ParentForm.BetDefinition.LadderStake1, 2).ToString();
                    // Tag keeps the unrounded double that the click handler converts back into the
                    // stake; Text shows it rounded to two places.
                    stake1Button.Tag = ParentForm.BetDefinition.LadderStake1;
                    // Image
                    stake1Button.NormalImage = ParentForm.BetDefinition.LadderStake1 == stake ? Properties.Resources.valor_hv : Properties.Resources.valor_nm;

                    // Text
                    stake2Button.Text = Math.Round(ParentForm.BetDefinition.LadderStake2, 2).ToString();
                    // Each slot repeats the text, Tag and highlight steps; the slot equal to the
                    // active stake gets the highlighted image.
                    stake2Button.Tag = ParentForm.BetDefinition.LadderStake2;
                    // Image
                    stake2Button.NormalImage = ParentForm.BetDefinition.LadderStake2 == stake ? Properties.Resources.valor_hv : Properties.Resources.valor_nm;

                    // Text
                    stake3Button.Text = Math.Round(ParentForm.BetDefinition.LadderStake3, 2).ToString();
                    stake3Button.Tag = ParentForm.BetDefinition.LadderStake3;
                    // Image
                    stake3Button.NormalImage = ParentForm.BetDefinition.LadderStake3 == stake ? Properties.Resources.valor_hv : Properties.Resources.valor_nm;

                    // Text
                    stake4Button.Text = Math.Round(ParentForm.BetDefinition.LadderStake4, 2).ToString();
                    stake4Button.Tag = ParentForm.BetDefinition.LadderStake4;
                    // Image
                    stake4Button.NormalImage = ParentForm.BetDefinition.LadderStake4 == stake ? Properties.Resources.valor_hv : Properties.Resources.valor_nm;

                    // Text
                    stake5Button.Text = Math.Round(ParentForm.BetDefinition.LadderStake5, 2).ToString();
                    stake5Button.Tag = ParentForm.BetDefinition.LadderStake5;
                    // Image
                    stake5Button.NormalImage = ParentForm.BetDefinition.LadderStake5 == stake ? Properties.Resources.valor_hv : Properties.Resources.valor_nm;

                    // Text
                    stake6Button.Text = Math.Round(ParentForm.BetDefinition.LadderStake6, 2).ToString();
                    stake6Button.Tag = ParentForm.BetDefinition.LadderStake6;
                    // Image
                    stake6Button.NormalImage = ParentForm.BetDefinition.LadderStake6 == stake ? Properties.Resources.valor_hv : Properties.Resources.valor_nm;

                    // Text
                    stake7Button.Text = Math.Round(ParentForm.BetDefinition.LadderStake7, 2).ToString();
                    stake7Button.Tag = ParentForm.BetDefinition.LadderStake7;
                    // Image
                    stake7Button.NormalImage = ParentForm.BetDefinition.LadderStake7 == stake ? Properties.Resources.valor_hv : Properties.Resources.valor_nm;

                    // Text
                    stake8Button.Text = Math.Round(ParentForm.BetDefinition.LadderStake8, 2).ToString();
                    stake8Button.Tag = ParentForm.BetDefinition.LadderStake8;
                    // Image
                    stake8Button.NormalImage = ParentForm.BetDefinition.LadderStake8 == stake ? Properties.Resources.valor_hv : Properties.Resources.valor_nm;

                    // Text
                    stake9Button.Text = Math.Round(ParentForm.BetDefinition.LadderStake9, 2).ToString();
                    stake9Button.Tag = ParentForm.BetDefinition.LadderStake9;
                    // Image
                    stake9Button.NormalImage = ParentForm.BetDefinition.LadderStake9 == stake ? Properties.Resources.valor_hv : Properties.Resources.valor_nm;

                    // Text
                    stake10Button.Text = ParentForm.BetDefinition.LadderStake10.HasValue ? Math.Round(ParentForm.BetDefinition.LadderStake10.Value, 2).ToString() : "...";
                    // An unset LadderStake10 boxes to a null Tag and shows '...', which makes a
                    // left click open the editor instead of selecting it.
                    stake10Button.Tag = ParentForm.BetDefinition.LadderStake10;
                    // Image
                    stake10Button.NormalImage = ParentForm.BetDefinition.LadderStake10 == stake && ParentForm.BetDefinition.LadderStake10.HasValue ? Properties.Resources.valor_hv : Properties.Resources.valor_nm;
                }

                // Centralizar o ladder dentro de 200ms, essa pausa garante que o UI esteja todo carregado.
                this.centerLadderTimer.Change(200, -1);
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Cancela um AlertBet no momento que ele está em execução.
        /// </summary>
        /// <param name="odd">Odd em específico que deseja cancelar.</param>
        public void CancelAlertBet(double odd)
        {
            // Zeroing the counter makes the next timer tick take the clearing path and blank the
            // countdown cell; every countdown at that exact price is affected.
            foreach (DelayBet d in delayBets.Where((l) => { return l.betOdd == odd; }))            
                d.betDelay = 0;            
        }

        /// <summary>
        /// Centraliza o ladder ao clicar no último preço.
        /// </summary>
        private void lastPriceLabel_Click(object sender, EventArgs e)
        {
            // The last-price label works as a shortcut to re-centre on that price.
            CenterLadder();
        }
        
        /// <summary>
        /// Executar o click e trocar as informações da market.
        /// </summary>
        private void oToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Each menu item's Tag holds its Selection; choosing the one already shown does
                // nothing.
                Selection current = (Selection)((ToolStripMenuItem)sender).Tag;
                if (current != null && this.SelectionId != current.Id)
                {
                    // The screen slot index moves to the new selection. SwitchMarketLadder gets
                    // the new id together with the old id and handicap, which have to be read
                    // before Render replaces selection.
                    current.LadderIndex = selection.LadderIndex;
                    selection.LadderIndex = 0;
                    ParentForm.SwitchMarketLadder(current.Id, SelectionId, Handicap);
                    // Locked detaches the old bindings before Render binds the new selection.
                    this.Locked();
                    this.Render(current, isHorseRacing);
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Inverte o ladder de Back para Lay e vice-versa.
        /// </summary>
        public void ReverseLadder()
        {
            // Swaps the two display positions without rebinding, so each call toggles from
            // whatever state the columns are in. From the designer order (Lay 1, Back 4) it ends
            // with Lay at 4 and Back at 1.
            try
            {
                int buffer = ladderDataGridView.Columns["Lay"].DisplayIndex;
                ladderDataGridView.SuspendLayout();
                ladderDataGridView.Columns["Lay"].DisplayIndex = ladderDataGridView.Columns["Back"].DisplayIndex;
                // Back goes to the front first, so that its last move is to the right, which Mono
                // lays out as .NET does (Mono breaks ties in DisplayIndex by column order).
                ladderDataGridView.Columns["Back"].DisplayIndex = 0;
                ladderDataGridView.Columns["Back"].DisplayIndex = buffer;
                ladderDataGridView.ResumeLayout();
                ladderDataGridView.Refresh();

                // The overround labels swap with the columns so each stays above its own side.
                Point p = layOverroundLabel.Location;
                layOverroundLabel.Location = backOverroundLabel.Location;
                backOverroundLabel.Location = p;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }
        #endregion        

        /// <summary>
        /// Evento de click no grafico de performance da market.
        /// </summary>
        private void graphPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                // Non-modal graph window owned by the parent form and tracked in OpenForms.
                GraphForm form = new GraphForm(this.ParentForm, selection);
                form.Show(this.ParentForm);
                ParentForm.OpenForms.Add(form);

            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Evento de click do botão que mostra todas as seleções da market.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu is rebuilt on every click from the market's current selections, so it
                // reflects any change since the last one.
                this.selectionsContextMenuStrip.Items.Clear();
                Market m = this.ParentForm.CurrentMarket;
                if (m != null && m.Selections != null)
                {
                    foreach (Selection s in m.Selections)
                    {
                        // Item text is the selection's name with its BackOddText in brackets; the
                        // current selection is shown bold.
                        ToolStripMenuItem o = new ToolStripMenuItem(s.NameComplete + " [ " + s.BackOddText + " ]");
                        o.Tag = s;
                        if (this.SelectionId == s.Id)
                            o.Font = new Font(o.Font, FontStyle.Bold);

                        // All items share oToolStripMenuItem_Click, which reads the target from
                        // the Tag.
                        o.Click += new EventHandler(oToolStripMenuItem_Click);
                        selectionsContextMenuStrip.Items.Add(o);
                    }
                }

                // Shown at the cursor, relative to the clicked picture.
                selectionsContextMenuStrip.Show((Control)sender, ((Control)sender).PointToClient(Cursor.Position));
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Método para overrinding da pintura das céluas
        /// </summary>
        private void ladderDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
            {}

        /// <summary>
        /// Disparado pelo timer após a renderização para centralizar o ladder da seleção.
        /// </summary>
        /// <param name="state">Não utilizado.</param>
        private void centerLadderCallback(object state)
        {
            // Runs on a thread-pool thread; both calls marshal to the UI thread themselves. The
            // highlight is reapplied from selection.LastPriceMatched even when the bound text has
            // not changed, since the LastPrice setter skips unchanged values.
            try
            {          
                // Atualizar o lastPrice caso não esteja
                ChangeLastPrice(selection.LastPriceMatched);

                // Centralizar o Ladder
                CenterLadder();
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Setar o comportamento do Betfair Commission nas cópias da market.
        /// </summary>
        /// <param name="active">Ativar ou não o Betfair Commission</param>
        public void SetBetfairCommission(bool active)
        {
            // Switches Hedge, Profit and WhatIf between plain and commission figures at run time,
            // matching the choice Render makes from BetfairCommission.
            try
            {
                // Hedge
                ladderDataGridView.Columns["Hedge"].DataPropertyName = active ? "HedgeCommission" : "Hedge";
                // Mono's grid keeps the property it bound when DataSource was set, so it is bound
                // again, and centred and highlighted again as after Render.
                ladderDataGridView.DataSource = null;
                ladderDataGridView.DataSource = this.selection.LadderData;
                this.centerLadderTimer.Change(200, -1);

                // Profit
                DataBindings.Remove(DataBindings["Profit"]);
                // A binding's data member cannot be changed in place, so the old binding is
                // removed and a new one added.
                // They only show the selection's figures: under Mono a removed binding still writes
                // the control's value back as it loses focus, so none writes back (Never).
                DataBindings.Add(new Binding("Profit", this.selection, active ? "ProfitCommission" : "Profit", false, DataSourceUpdateMode.Never));

                // WhatIf
                DataBindings.Remove(DataBindings["WhatIf"]);
                DataBindings.Add(new Binding("WhatIf", this.selection, active ? "ProfitWhatIfCommission" : "ProfitWhatIf", false, DataSourceUpdateMode.Never));
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Realizar uma aposta em delay no ladder.
        /// </summary>
        public void AlertBet(int betDelay, double odd, TL.BetfairAPI.TO.Side side)
        {
            // Starts a countdown of betDelay seconds at one price: the first number appears at
            // once, then one step per second from a WinForms timer whose Tag carries the DelayBet.
            if (this.InvokeRequired)
            {
                try
                {
                    AlertBetDelegate del = new AlertBetDelegate(AlertBet);
                    this.Invoke(del, betDelay, odd, side);
                }
                catch (Exception ex)
                {
                    if (ParentForm != null)
                        ParentForm.AddErrorToList(ex.ToString());
                }
            }
            else
            {
                // With betDelay 3 the cell shows 3 now, 2 and 1 on the next two ticks, and is
                // cleared on the third tick, about three seconds later.
                DelayBet delayBet = new DelayBet(betDelay, odd, side);
                
                // A WinForms timer ticks on the UI thread, so its handler can write the grid
                // directly; it starts disabled and DelayBetAlert enables it.
                System.Windows.Forms.Timer delayBetTimer = new System.Windows.Forms.Timer();
                delayBetTimer.Interval = 1000;
                delayBetTimer.Tag = delayBet;
                delayBetTimer.Tick += new EventHandler(delayBetTimer_Tick);

                // Start Delay Bet
                DelayBetAlert(delayBetTimer);

                // Locked may have set the list to null, so it is recreated here before use.
                if (delayBets == null)
                    delayBets = new List<DelayBet>();

                delayBets.Add(delayBet);
            }
        }

        /// <summary>
        /// Step to evolve delay bet alert
        /// </summary>
        private void delayBetTimer_Tick(object sender, EventArgs e)
        {
            // Tick handler for one countdown timer; each timer handles only the DelayBet in its
            // own Tag.
            if (this.InvokeRequired)
            {
                try
                {
                    delayBetTimer_TickDelegate del = new delayBetTimer_TickDelegate(delayBetTimer_Tick);
                    this.Invoke(del, sender, e);
                }
                catch (Exception ex)
                {
                    if (ParentForm != null)
                        ParentForm.AddErrorToList(ex.ToString());
                }
            }
            else
            {
                CultureManager.SetCurrentThreadCulture();

                ((System.Windows.Forms.Timer)sender).Enabled = false;

                try
                {
                    // The timer was disabled first, so it fires again only if DelayBetAlert
                    // re-enables it; a countdown that reaches zero stops for good.
                    DelayBetAlert((System.Windows.Forms.Timer)sender);
                }
                catch (Exception ex)
                {
                    if (ParentForm != null)
                        ParentForm.AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Mostrar a contagem do delay no ladder.
        /// </summary>
        /// <param name="sender">Referência do timer</param>
        private void DelayBetAlert(System.Windows.Forms.Timer sender)
        {
            try
            {
                // One countdown step for the DelayBet carried by this timer.
                DelayBet delayBet = (DelayBet)sender.Tag;

                // At zero, every row whose column 5 carries an int Tag and whose price equals
                // betOdd is cleared, so overlapping countdowns at that price are wiped together.
                if (delayBet.betDelay <= 0)
                {                    
                    // Limpar todos os delay cell values
                    List<DataGridViewRow> rows = ladderDataGridView.Rows.Cast<DataGridViewRow>().Where((l) => { return l.Cells.Cast<DataGridViewCell>().Where((lc) => { return (lc.ColumnIndex == 5 && lc.Tag != null && lc.Tag is int); }).Count() > 0; }).ToList();
                    if (rows != null)
                    {
                        foreach (DataGridViewRow dgvr in rows)
                        {
                            // Same 'price|label' parsing as in the grid handlers.
                            double odd = Convert.ToDouble(dgvr.Cells["Odd"].Value.ToString().Contains("|") ? dgvr.Cells["Odd"].Value.ToString().Substring(0, dgvr.Cells["Odd"].Value.ToString().Replace(".", ",").IndexOf("|")).Replace(".", ",") : dgvr.Cells["Odd"].Value.ToString().Replace(".", ","));

                            if (odd == delayBet.betOdd)
                            {
                                // Limpar tag
                                dgvr.Cells[5].Tag = null;

                                // Atualizar ladder
                                dgvr.Cells[5].Value = string.Empty;
                                dgvr.Cells[5].Style.ForeColor = dgvr.Cells[5].Style.SelectionForeColor = Color.Black;
                                dgvr.Cells[5].Style.BackColor = dgvr.Cells[5].Style.SelectionBackColor = Color.FromArgb(224, 224, 224);
                            }
                        }
                    }
                }

                // Localizar o index da linha.
                int marketOddIndex = BetfairService.GetOddIndex(delayBet.betOdd);
                // The row index is the reverse of the position in BetfairOdds: with 10 prices,
                // price index 2 is row 7.
                marketOddIndex = BetfairService.BetfairOdds.Count - 1 - marketOddIndex;

                // Positive counter: the number is shown on salmon and stored in the Tag so
                // CellFormatting keeps showing it instead of the volume; then the counter drops by
                // one and the timer is re-armed.
                if (delayBet.betDelay > 0)
                {
                    // Atualizar a célula do ladder.
                    if (ladderDataGridView.Rows.Count > marketOddIndex)
                    {
                        // Atualizar entidade do ladder
                        DataGridViewCell cell = ladderDataGridView[5, marketOddIndex];

                        // Atualizar ladder
                        cell.Value = delayBet.betDelay.ToString();
                        cell.Style.ForeColor = cell.Style.SelectionForeColor = Color.Black;
                        cell.Style.BackColor = cell.Style.SelectionBackColor = Color.Salmon;

                        // Throw Tag
                        cell.Tag = delayBet.betDelay;
                    }

                    // Decrementa o DelayBet
                    delayBet.betDelay--;

                    // Reinicia o timer
                    sender.Enabled = true;
                }
                else if (delayBet.betOdd > 0)
                {
                    // Zero counter: the cell at the computed row is blanked as well, which also
                    // covers a countdown zeroed by CancelAlertBet; a betOdd of 0 or less skips
                    // this.
                    if (ladderDataGridView.Rows.Count > marketOddIndex)
                    {
                        // Atualizar a célula do ladder.
                        DataGridViewCell cell = ladderDataGridView[5, marketOddIndex];

                        // Limpar Tag
                        cell.Tag = null;

                        // Atualizar ladder
                        cell.Value = string.Empty;
                        cell.Style.ForeColor = cell.Style.SelectionForeColor = Color.Black;
                        cell.Style.BackColor = cell.Style.SelectionBackColor = Color.FromArgb(224, 224, 224);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Posiciona o form pai na aba correta quando o mouse está trabalhando nessa seleção
        /// </summary>
        private void ladderDataGridView_MouseEnter(object sender, EventArgs e)
        {
            // Hovering the grid gives it focus and makes this selection the active one on the
            // parent form.
            this.ladderDataGridView.Focus();           
            this.ParentForm.SetActiveSelection(this.selection);
        }

        /// <summary>
        /// Restore ProfitsWhatIf when leave mouse cell
        /// </summary>
        private void ladderDataGridView_MouseLeave(object sender, EventArgs e)
        {
            // Focus moves to the name label so the grid no longer holds it, then every selection's
            // what-if figures return to the real profits, so the profit labels stop previewing.
            nameLabel.Focus();

            try
            {
                Market m = this.ParentForm.CurrentMarket;
                if (m != null && m.Selections != null)
                {
                    // Voltar os Profits para a condição nornal (Hug, APINinja... )
                    foreach (Selection se in m.Selections)
                    {
                        se.ProfitWhatIf = se.Profit;
                        se.ProfitWhatIfCommission = se.ProfitCommission;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Close Button UI
        /// </summary>
        private void closeImageButton_Click(object sender, EventArgs e)
        {
            // Frees the screen slot (LadderIndex 0), detaches the bindings and hides the control;
            // the control stays in its parent.
            selection.LadderIndex = 0;
            this.Locked();
            this.Visible = false;
        }

        /// <summary>
        /// Stakes Buttons
        /// </summary>
        #region Stakes Buttons

        /// <summary>
        /// Stake 1 Click
        /// </summary>
        private void stake1Button_Click(object sender, EventArgs e)
        {
            // Left click selects this slot: only this button gets the highlighted image, and its
            // Tag becomes the stake here and BetDefinition.CurrentLadderStake, which Render reads
            // when seeding the stake.
            try
            {
                stake1Button.NormalImage = Properties.Resources.valor_hv;
                stake2Button.NormalImage = Properties.Resources.valor_nm;
                stake3Button.NormalImage = Properties.Resources.valor_nm;
                stake4Button.NormalImage = Properties.Resources.valor_nm;
                stake5Button.NormalImage = Properties.Resources.valor_nm;
                stake6Button.NormalImage = Properties.Resources.valor_nm;
                stake7Button.NormalImage = Properties.Resources.valor_nm;
                stake8Button.NormalImage = Properties.Resources.valor_nm;
                stake9Button.NormalImage = Properties.Resources.valor_nm;
                stake10Button.NormalImage = Properties.Resources.valor_nm;
                stake = Convert.ToDouble(stake1Button.Tag);
                ParentForm.BetDefinition.CurrentLadderStake = stake;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }            
        }

        /// <summary>
        /// Stake 1 MouseDown
        /// </summary>
        private void stake1Button_MouseDown(object sender, MouseEventArgs e)
        {
            // Right button opens StakeForm with the current value; a positive number replaces this
            // slot's stake and makes it the active one.
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    StakeForm form = new StakeForm(stake1Button.Tag.ToString());
                    DialogResult result = form.ShowDialog(ParentForm);
                    if (result == DialogResult.OK)
                    {
                        double value = 0;
                        // Dots become commas before TryParse in the current culture; zero,
                        // negative and unparsable entries show the invalid-stake message and
                        // change nothing.
                        if (double.TryParse(form.valueTextBox.Text.Replace(".", ","), out value) && value > 0)
                        {
                            stake2Button.NormalImage = Properties.Resources.valor_nm;
                            stake3Button.NormalImage = Properties.Resources.valor_nm;
                            stake4Button.NormalImage = Properties.Resources.valor_nm;
                            stake5Button.NormalImage = Properties.Resources.valor_nm;
                            stake6Button.NormalImage = Properties.Resources.valor_nm;
                            stake7Button.NormalImage = Properties.Resources.valor_nm;
                            stake8Button.NormalImage = Properties.Resources.valor_nm;
                            stake9Button.NormalImage = Properties.Resources.valor_nm;
                            stake10Button.NormalImage = Properties.Resources.valor_nm;

                            // The active stake is rounded to two places while Tag and LadderStake1
                            // keep the value as entered; 12.3456 gives a stake of 12.35 and the
                            // button shows 12.35.
                            stake = Math.Round(value, 2);
                            stake1Button.Text = Math.Round(value, 2).ToString();
                            stake1Button.Tag = value;
                            stake1Button.NormalImage = Properties.Resources.valor_hv;
                            // Written back to the definition so the next Render shows the new
                            // value on this slot.
                            ParentForm.BetDefinition.LadderStake1 = value;
                            ParentForm.BetDefinition.CurrentLadderStake = stake;
                        }
                        else
                        {
                            new MessageForm(CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidMsg, CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidTitle).ShowDialog(ParentForm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 2 Click
        /// </summary>
        private void stake2Button_Click(object sender, EventArgs e)
        {
            // Slot 2, same selection flow as slot 1.
            try
            {
                stake1Button.NormalImage = Properties.Resources.valor_nm;
                stake2Button.NormalImage = Properties.Resources.valor_hv;
                stake3Button.NormalImage = Properties.Resources.valor_nm;
                stake4Button.NormalImage = Properties.Resources.valor_nm;
                stake5Button.NormalImage = Properties.Resources.valor_nm;
                stake6Button.NormalImage = Properties.Resources.valor_nm;
                stake7Button.NormalImage = Properties.Resources.valor_nm;
                stake8Button.NormalImage = Properties.Resources.valor_nm;
                stake9Button.NormalImage = Properties.Resources.valor_nm;
                stake10Button.NormalImage = Properties.Resources.valor_nm;
                stake = Convert.ToDouble(stake2Button.Tag);

                ParentForm.BetDefinition.CurrentLadderStake = stake;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 2 MouseDown
        /// </summary>
        private void stake2Button_MouseDown(object sender, MouseEventArgs e)
        {
            // Slot 2 editing, same flow as slot 1 but saving into LadderStake2.
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    StakeForm form = new StakeForm(stake2Button.Tag.ToString());
                    DialogResult result = form.ShowDialog(ParentForm);
                    if (result == DialogResult.OK)
                    {
                        double value = 0;
                        if (double.TryParse(form.valueTextBox.Text.Replace(".", ","), out value) && value > 0)
                        {
                            stake1Button.NormalImage = Properties.Resources.valor_nm;
                            stake3Button.NormalImage = Properties.Resources.valor_nm;
                            stake4Button.NormalImage = Properties.Resources.valor_nm;
                            stake5Button.NormalImage = Properties.Resources.valor_nm;
                            stake6Button.NormalImage = Properties.Resources.valor_nm;
                            stake7Button.NormalImage = Properties.Resources.valor_nm;
                            stake8Button.NormalImage = Properties.Resources.valor_nm;
                            stake9Button.NormalImage = Properties.Resources.valor_nm;
                            stake10Button.NormalImage = Properties.Resources.valor_nm;

                            stake = Math.Round(value, 2);
                            stake2Button.Text = Math.Round(value, 2).ToString();
                            stake2Button.Tag = value;
                            stake2Button.NormalImage = Properties.Resources.valor_hv;
                            ParentForm.BetDefinition.LadderStake2 = value;
                            ParentForm.BetDefinition.CurrentLadderStake = stake;
                        }
                        else
                        {
                            new MessageForm(CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidMsg, CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidTitle).ShowDialog(ParentForm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 3 Click
        /// </summary>
        private void stake3Button_Click(object sender, EventArgs e)
        {
            // Slot 3, same selection flow as slot 1.
            try
            {
                stake1Button.NormalImage = Properties.Resources.valor_nm;
                stake2Button.NormalImage = Properties.Resources.valor_nm;
                stake3Button.NormalImage = Properties.Resources.valor_hv;
                stake4Button.NormalImage = Properties.Resources.valor_nm;
                stake5Button.NormalImage = Properties.Resources.valor_nm;
                stake6Button.NormalImage = Properties.Resources.valor_nm;
                stake7Button.NormalImage = Properties.Resources.valor_nm;
                stake8Button.NormalImage = Properties.Resources.valor_nm;
                stake9Button.NormalImage = Properties.Resources.valor_nm;
                stake10Button.NormalImage = Properties.Resources.valor_nm;
                stake = Convert.ToDouble(stake3Button.Tag);
                ParentForm.BetDefinition.CurrentLadderStake = stake;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 3 MouseDown
        /// </summary>
        private void stake3Button_MouseDown(object sender, MouseEventArgs e)
        {
            // Slot 3 editing, saving into LadderStake3.
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    StakeForm form = new StakeForm(stake3Button.Tag.ToString());
                    DialogResult result = form.ShowDialog(ParentForm);
                    if (result == DialogResult.OK)
                    {
                        double value = 0;
                        if (double.TryParse(form.valueTextBox.Text.Replace(".", ","), out value) && value > 0)
                        {
                            stake1Button.NormalImage = Properties.Resources.valor_nm;
                            stake2Button.NormalImage = Properties.Resources.valor_nm;
                            stake4Button.NormalImage = Properties.Resources.valor_nm;
                            stake5Button.NormalImage = Properties.Resources.valor_nm;
                            stake6Button.NormalImage = Properties.Resources.valor_nm;
                            stake7Button.NormalImage = Properties.Resources.valor_nm;
                            stake8Button.NormalImage = Properties.Resources.valor_nm;
                            stake9Button.NormalImage = Properties.Resources.valor_nm;
                            stake10Button.NormalImage = Properties.Resources.valor_nm;

                            stake = Math.Round(value, 2);
                            stake3Button.Text = Math.Round(value, 2).ToString();
                            stake3Button.Tag = value;
                            stake3Button.NormalImage = Properties.Resources.valor_hv;
                            ParentForm.BetDefinition.LadderStake3 = value;
                            ParentForm.BetDefinition.CurrentLadderStake = stake;
                        }
                        else
                        {
                            new MessageForm(CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidMsg, CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidTitle).ShowDialog(ParentForm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 4 Click
        /// </summary>
        private void stake4Button_Click(object sender, EventArgs e)
        {
            // Slot 4, same selection flow as slot 1.
            try
            {
                stake1Button.NormalImage = Properties.Resources.valor_nm;
                stake2Button.NormalImage = Properties.Resources.valor_nm;
                stake3Button.NormalImage = Properties.Resources.valor_nm;
                stake4Button.NormalImage = Properties.Resources.valor_hv;
                stake5Button.NormalImage = Properties.Resources.valor_nm;
                stake6Button.NormalImage = Properties.Resources.valor_nm;
                stake7Button.NormalImage = Properties.Resources.valor_nm;
                stake8Button.NormalImage = Properties.Resources.valor_nm;
                stake9Button.NormalImage = Properties.Resources.valor_nm;
                stake10Button.NormalImage = Properties.Resources.valor_nm;
                stake = Convert.ToDouble(stake4Button.Tag);
                ParentForm.BetDefinition.CurrentLadderStake = stake;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 4 MouseDown
        /// </summary>
        private void stake4Button_MouseDown(object sender, MouseEventArgs e)
        {
            // Slot 4 editing, saving into LadderStake4.
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    StakeForm form = new StakeForm(stake4Button.Tag.ToString());
                    DialogResult result = form.ShowDialog(ParentForm);
                    if (result == DialogResult.OK)
                    {
                        double value = 0;
                        if (double.TryParse(form.valueTextBox.Text.Replace(".", ","), out value) && value > 0)
                        {
                            stake1Button.NormalImage = Properties.Resources.valor_nm;
                            stake2Button.NormalImage = Properties.Resources.valor_nm;
                            stake3Button.NormalImage = Properties.Resources.valor_nm;
                            stake5Button.NormalImage = Properties.Resources.valor_nm;
                            stake6Button.NormalImage = Properties.Resources.valor_nm;
                            stake7Button.NormalImage = Properties.Resources.valor_nm;
                            stake8Button.NormalImage = Properties.Resources.valor_nm;
                            stake9Button.NormalImage = Properties.Resources.valor_nm;
                            stake10Button.NormalImage = Properties.Resources.valor_nm;

                            stake = Math.Round(value, 2);                            
                            stake4Button.Text = Math.Round(value, 2).ToString();
                            stake4Button.Tag = value;
                            stake4Button.NormalImage = Properties.Resources.valor_hv;
                            ParentForm.BetDefinition.LadderStake4 = value;
                            ParentForm.BetDefinition.CurrentLadderStake = stake;
                        }
                        else
                        {
                            new MessageForm(CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidMsg, CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidTitle).ShowDialog(ParentForm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 5 Click
        /// </summary>
        private void stake5Button_Click(object sender, EventArgs e)
        {
            // Slot 5, same selection flow as slot 1.
            try
            {
                stake1Button.NormalImage = Properties.Resources.valor_nm;
                stake2Button.NormalImage = Properties.Resources.valor_nm;
                stake3Button.NormalImage = Properties.Resources.valor_nm;
                stake4Button.NormalImage = Properties.Resources.valor_nm;
                stake5Button.NormalImage = Properties.Resources.valor_hv;
                stake6Button.NormalImage = Properties.Resources.valor_nm;
                stake7Button.NormalImage = Properties.Resources.valor_nm;
                stake8Button.NormalImage = Properties.Resources.valor_nm;
                stake9Button.NormalImage = Properties.Resources.valor_nm;
                stake10Button.NormalImage = Properties.Resources.valor_nm;
                stake = Convert.ToDouble(stake5Button.Tag);
                ParentForm.BetDefinition.CurrentLadderStake = stake;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 5 MouseDown
        /// </summary>
        private void stake5Button_MouseDown(object sender, MouseEventArgs e)
        {
            // Slot 5 editing, saving into LadderStake5.
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    StakeForm form = new StakeForm(stake5Button.Tag.ToString());
                    DialogResult result = form.ShowDialog(ParentForm);
                    if (result == DialogResult.OK)
                    {
                        double value = 0;
                        if (double.TryParse(form.valueTextBox.Text.Replace(".", ","), out value) && value > 0)
                        {
                            stake1Button.NormalImage = Properties.Resources.valor_nm;
                            stake2Button.NormalImage = Properties.Resources.valor_nm;
                            stake3Button.NormalImage = Properties.Resources.valor_nm;
                            stake4Button.NormalImage = Properties.Resources.valor_nm;
                            stake6Button.NormalImage = Properties.Resources.valor_nm;
                            stake7Button.NormalImage = Properties.Resources.valor_nm;
                            stake8Button.NormalImage = Properties.Resources.valor_nm;
                            stake9Button.NormalImage = Properties.Resources.valor_nm;
                            stake10Button.NormalImage = Properties.Resources.valor_nm;

                            stake = Math.Round(value, 2);
                            stake5Button.Text = Math.Round(value, 2).ToString();
                            stake5Button.Tag = value;
                            stake5Button.NormalImage = Properties.Resources.valor_hv;
                            ParentForm.BetDefinition.LadderStake5 = value;
                            ParentForm.BetDefinition.CurrentLadderStake = stake;
                        }
                        else
                        {
                            new MessageForm(CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidMsg, CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidTitle).ShowDialog(ParentForm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 6 Click
        /// </summary>
        private void stake6Button_Click(object sender, EventArgs e)
        {
            // Slot 6, same selection flow as slot 1.
            try
            {
                stake1Button.NormalImage = Properties.Resources.valor_nm;
                stake2Button.NormalImage = Properties.Resources.valor_nm;
                stake3Button.NormalImage = Properties.Resources.valor_nm;
                stake4Button.NormalImage = Properties.Resources.valor_nm;
                stake5Button.NormalImage = Properties.Resources.valor_nm;
                stake6Button.NormalImage = Properties.Resources.valor_hv;
                stake7Button.NormalImage = Properties.Resources.valor_nm;
                stake8Button.NormalImage = Properties.Resources.valor_nm;
                stake9Button.NormalImage = Properties.Resources.valor_nm;
                stake10Button.NormalImage = Properties.Resources.valor_nm;
                stake = Convert.ToDouble(stake6Button.Tag);
                ParentForm.BetDefinition.CurrentLadderStake = stake;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 6 MouseDown
        /// </summary>
        private void stake6Button_MouseDown(object sender, MouseEventArgs e)
        {
            // Slot 6 editing, saving into LadderStake6.
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    StakeForm form = new StakeForm(stake6Button.Tag.ToString());
                    DialogResult result = form.ShowDialog(ParentForm);
                    if (result == DialogResult.OK)
                    {
                        double value = 0;
                        if (double.TryParse(form.valueTextBox.Text.Replace(".", ","), out value) && value > 0)
                        {
                            stake1Button.NormalImage = Properties.Resources.valor_nm;
                            stake2Button.NormalImage = Properties.Resources.valor_nm;
                            stake3Button.NormalImage = Properties.Resources.valor_nm;
                            stake4Button.NormalImage = Properties.Resources.valor_nm;
                            stake5Button.NormalImage = Properties.Resources.valor_nm;
                            stake7Button.NormalImage = Properties.Resources.valor_nm;
                            stake8Button.NormalImage = Properties.Resources.valor_nm;
                            stake9Button.NormalImage = Properties.Resources.valor_nm;
                            stake10Button.NormalImage = Properties.Resources.valor_nm;

                            stake = Math.Round(value, 2);
                            stake6Button.Text = Math.Round(value, 2).ToString();
                            stake6Button.Tag = value;
                            stake6Button.NormalImage = Properties.Resources.valor_hv;
                            ParentForm.BetDefinition.LadderStake6 = value;
                            ParentForm.BetDefinition.CurrentLadderStake = stake;
                        }
                        else
                        {
                            new MessageForm(CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidMsg, CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidTitle).ShowDialog(ParentForm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 7 Click
        /// </summary>
        private void stake7Button_Click(object sender, EventArgs e)
        {
            // Slot 7, same selection flow as slot 1.
            try
            {
                stake1Button.NormalImage = Properties.Resources.valor_nm;
                stake2Button.NormalImage = Properties.Resources.valor_nm;
                stake3Button.NormalImage = Properties.Resources.valor_nm;
                stake4Button.NormalImage = Properties.Resources.valor_nm;
                stake5Button.NormalImage = Properties.Resources.valor_nm;
                stake6Button.NormalImage = Properties.Resources.valor_nm;
                stake7Button.NormalImage = Properties.Resources.valor_hv;
                stake8Button.NormalImage = Properties.Resources.valor_nm;
                stake9Button.NormalImage = Properties.Resources.valor_nm;
                stake10Button.NormalImage = Properties.Resources.valor_nm;
                stake = Convert.ToDouble(stake7Button.Tag);
                ParentForm.BetDefinition.CurrentLadderStake = stake;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 7 MouseDown
        /// </summary>
        private void stake7Button_MouseDown(object sender, MouseEventArgs e)
        {
            // Slot 7 editing, saving into LadderStake7.
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    StakeForm form = new StakeForm(stake7Button.Tag.ToString());
                    DialogResult result = form.ShowDialog(ParentForm);
                    if (result == DialogResult.OK)
                    {
                        double value = 0;
                        if (double.TryParse(form.valueTextBox.Text.Replace(".", ","), out value) && value > 0)
                        {
                            stake1Button.NormalImage = Properties.Resources.valor_nm;
                            stake2Button.NormalImage = Properties.Resources.valor_nm;
                            stake3Button.NormalImage = Properties.Resources.valor_nm;
                            stake4Button.NormalImage = Properties.Resources.valor_nm;
                            stake5Button.NormalImage = Properties.Resources.valor_nm;
                            stake6Button.NormalImage = Properties.Resources.valor_nm;
                            stake8Button.NormalImage = Properties.Resources.valor_nm;
                            stake9Button.NormalImage = Properties.Resources.valor_nm;
                            stake10Button.NormalImage = Properties.Resources.valor_nm;

                            stake = Math.Round(value, 2);
                            stake7Button.Text = Math.Round(value, 2).ToString();
                            stake7Button.Tag = value;
                            stake7Button.NormalImage = Properties.Resources.valor_hv;
                            ParentForm.BetDefinition.LadderStake7 = value;
                            ParentForm.BetDefinition.CurrentLadderStake = stake;
                        }
                        else
                        {
                            new MessageForm(CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidMsg, CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidTitle).ShowDialog(ParentForm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 8 Click
        /// </summary>
        private void stake8Button_Click(object sender, EventArgs e)
        {
            // Slot 8, same selection flow as slot 1.
            try
            {
                stake1Button.NormalImage = Properties.Resources.valor_nm;
                stake2Button.NormalImage = Properties.Resources.valor_nm;
                stake3Button.NormalImage = Properties.Resources.valor_nm;
                stake4Button.NormalImage = Properties.Resources.valor_nm;
                stake5Button.NormalImage = Properties.Resources.valor_nm;
                stake6Button.NormalImage = Properties.Resources.valor_nm;
                stake7Button.NormalImage = Properties.Resources.valor_nm;
                stake8Button.NormalImage = Properties.Resources.valor_hv;
                stake9Button.NormalImage = Properties.Resources.valor_nm;
                stake10Button.NormalImage = Properties.Resources.valor_nm;
                stake = Convert.ToDouble(stake8Button.Tag);
                ParentForm.BetDefinition.CurrentLadderStake = stake;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 8 MouseDown
        /// </summary>
        private void stake8Button_MouseDown(object sender, MouseEventArgs e)
        {
            // Slot 8 editing, saving into LadderStake8.
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    StakeForm form = new StakeForm(stake8Button.Tag.ToString());
                    DialogResult result = form.ShowDialog(ParentForm);
                    if (result == DialogResult.OK)
                    {
                        double value = 0;
                        if (double.TryParse(form.valueTextBox.Text.Replace(".", ","), out value) && value > 0)
                        {
                            stake1Button.NormalImage = Properties.Resources.valor_nm;
                            stake2Button.NormalImage = Properties.Resources.valor_nm;
                            stake3Button.NormalImage = Properties.Resources.valor_nm;
                            stake4Button.NormalImage = Properties.Resources.valor_nm;
                            stake5Button.NormalImage = Properties.Resources.valor_nm;
                            stake6Button.NormalImage = Properties.Resources.valor_nm;
                            stake7Button.NormalImage = Properties.Resources.valor_nm;
                            stake9Button.NormalImage = Properties.Resources.valor_nm;
                            stake10Button.NormalImage = Properties.Resources.valor_nm;

                            stake = Math.Round(value, 2);
                            stake8Button.Text = Math.Round(value, 2).ToString();
                            stake8Button.Tag = value;
                            stake8Button.NormalImage = Properties.Resources.valor_hv;
                            ParentForm.BetDefinition.LadderStake8 = value;
                            ParentForm.BetDefinition.CurrentLadderStake = stake;
                        }
                        else
                        {
                            new MessageForm(CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidMsg, CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidTitle).ShowDialog(ParentForm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 9 Click
        /// </summary>
        private void stake9Button_Click(object sender, EventArgs e)
        {
            // Slot 9, same selection flow as slot 1.
            try
            {
                stake1Button.NormalImage = Properties.Resources.valor_nm;
                stake2Button.NormalImage = Properties.Resources.valor_nm;
                stake3Button.NormalImage = Properties.Resources.valor_nm;
                stake4Button.NormalImage = Properties.Resources.valor_nm;
                stake5Button.NormalImage = Properties.Resources.valor_nm;
                stake6Button.NormalImage = Properties.Resources.valor_nm;
                stake7Button.NormalImage = Properties.Resources.valor_nm;
                stake8Button.NormalImage = Properties.Resources.valor_nm;
                stake9Button.NormalImage = Properties.Resources.valor_hv;
                stake10Button.NormalImage = Properties.Resources.valor_nm;
                stake = Convert.ToDouble(stake9Button.Tag);
                ParentForm.BetDefinition.CurrentLadderStake = stake;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 9 MouseDown
        /// </summary>
        private void stake9Button_MouseDown(object sender, MouseEventArgs e)
        {
            // Slot 9 editing, saving into LadderStake9.
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    StakeForm form = new StakeForm(stake9Button.Tag.ToString());
                    DialogResult result = form.ShowDialog(ParentForm);
                    if (result == DialogResult.OK)
                    {
                        double value = 0;
                        if (double.TryParse(form.valueTextBox.Text.Replace(".", ","), out value) && value > 0)
                        {
                            stake1Button.NormalImage = Properties.Resources.valor_nm;
                            stake2Button.NormalImage = Properties.Resources.valor_nm;
                            stake3Button.NormalImage = Properties.Resources.valor_nm;
                            stake4Button.NormalImage = Properties.Resources.valor_nm;
                            stake5Button.NormalImage = Properties.Resources.valor_nm;
                            stake6Button.NormalImage = Properties.Resources.valor_nm;
                            stake7Button.NormalImage = Properties.Resources.valor_nm;
                            stake8Button.NormalImage = Properties.Resources.valor_nm;
                            stake10Button.NormalImage = Properties.Resources.valor_nm;

                            stake = Math.Round(value, 2);
                            stake9Button.Text = Math.Round(value, 2).ToString();
                            stake9Button.Tag = value;
                            stake9Button.NormalImage = Properties.Resources.valor_hv;
                            ParentForm.BetDefinition.LadderStake9 = value;
                            ParentForm.BetDefinition.CurrentLadderStake = stake;
                        }
                        else
                        {
                            new MessageForm(CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidMsg, CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidTitle).ShowDialog(ParentForm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 10 Click
        /// </summary>
        private void stake10Button_Click(object sender, EventArgs e)
        {
            try
            {
                // A null Tag (no LadderStake10 set) turns the left click into the edit dialog,
                // opened with an empty value since string.Concat turns null into an empty string;
                // once a value is saved, later clicks select it like the other slots.
                if (stake10Button.Tag == null)
                {
                    StakeForm form = new StakeForm(string.Concat(stake10Button.Tag));
                    DialogResult result = form.ShowDialog(ParentForm);
                    if (result == DialogResult.OK)
                    {
                        double value = 0;
                        if (double.TryParse(form.valueTextBox.Text.Replace(".", ","), out value) && value > 0)
                        {
                            stake1Button.NormalImage = Properties.Resources.valor_nm;
                            stake2Button.NormalImage = Properties.Resources.valor_nm;
                            stake3Button.NormalImage = Properties.Resources.valor_nm;
                            stake4Button.NormalImage = Properties.Resources.valor_nm;
                            stake5Button.NormalImage = Properties.Resources.valor_nm;
                            stake6Button.NormalImage = Properties.Resources.valor_nm;
                            stake7Button.NormalImage = Properties.Resources.valor_nm;
                            stake8Button.NormalImage = Properties.Resources.valor_nm;
                            stake9Button.NormalImage = Properties.Resources.valor_nm;

                            stake = Math.Round(value, 2);
                            stake10Button.Text = Math.Round(value, 2).ToString();
                            stake10Button.Tag = value;
                            stake10Button.NormalImage = Properties.Resources.valor_hv;
                            ParentForm.BetDefinition.LadderStake10 = value;
                            ParentForm.BetDefinition.CurrentLadderStake = stake;
                        }
                        else
                        {
                            new MessageForm(CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidMsg, CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidTitle).ShowDialog(ParentForm);
                        }
                    }
                }
                else
                {
                    // Tag is set, so this behaves as a plain selection, as for the other slots.
                    stake1Button.NormalImage = Properties.Resources.valor_nm;
                    stake2Button.NormalImage = Properties.Resources.valor_nm;
                    stake3Button.NormalImage = Properties.Resources.valor_nm;
                    stake4Button.NormalImage = Properties.Resources.valor_nm;
                    stake5Button.NormalImage = Properties.Resources.valor_nm;
                    stake6Button.NormalImage = Properties.Resources.valor_nm;
                    stake7Button.NormalImage = Properties.Resources.valor_nm;
                    stake8Button.NormalImage = Properties.Resources.valor_nm;
                    stake9Button.NormalImage = Properties.Resources.valor_nm;
                    stake10Button.NormalImage = Properties.Resources.valor_hv;
                    stake = Convert.ToDouble(stake10Button.Tag);
                    ParentForm.BetDefinition.CurrentLadderStake = stake;
                }
                
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Stake 10 MouseDown
        /// </summary>
        private void stake10Button_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // Right-click editing of slot 10; string.Concat gives an empty starting value
                    // when the Tag is null.
                    StakeForm form = new StakeForm(string.Concat(stake10Button.Tag));
                    DialogResult result = form.ShowDialog(ParentForm);
                    if (result == DialogResult.OK)
                    {
                        double value = 0;
                        if (double.TryParse(form.valueTextBox.Text.Replace(".", ","), out value) && value > 0)
                        {
                            stake1Button.NormalImage = Properties.Resources.valor_nm;
                            stake2Button.NormalImage = Properties.Resources.valor_nm;
                            stake3Button.NormalImage = Properties.Resources.valor_nm;
                            stake4Button.NormalImage = Properties.Resources.valor_nm;
                            stake5Button.NormalImage = Properties.Resources.valor_nm;
                            stake6Button.NormalImage = Properties.Resources.valor_nm;
                            stake7Button.NormalImage = Properties.Resources.valor_nm;
                            stake8Button.NormalImage = Properties.Resources.valor_nm;
                            stake9Button.NormalImage = Properties.Resources.valor_nm;

                            stake = Math.Round(value, 2);
                            stake10Button.Text = Math.Round(value, 2).ToString();
                            stake10Button.Tag = value;
                            stake10Button.NormalImage = Properties.Resources.valor_hv;
                            ParentForm.BetDefinition.LadderStake10 = value;
                            ParentForm.BetDefinition.CurrentLadderStake = stake;
                        }
                        else
                        {
                            new MessageForm(CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidMsg, CALTADEX.WindowsApp.Languages.MainFormStrings.StakeDefinitionInvalidTitle).ShowDialog(ParentForm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ParentForm.AddErrorToList(ex.ToString());
            }
        }
        #endregion        

        /// <summary>
        /// Moves the dark last-price highlight. The row stored in lastPriceLabel.Tag is reset to
        /// white with black text, then the label and Tag take the new price and its row is painted
        /// dark with white text. The colours go into the cell's Style, and CellFormatting leaves
        /// that cell alone because its text equals lastPrice.
        /// </summary>
        private void ChangeLastPrice(double value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() =>
                {
                    ChangeLastPrice(value);
                }));
            }
            else
            {
                // The Tag holds a double only after a first call; before that there is no earlier
                // highlight to remove.
                if (lastPriceLabel.Tag != null && lastPriceLabel.Tag is double)
                {
                    int c = ladderDataGridView.Columns["Odd"].Index;
                    int r = BetfairService.BetfairOdds.Count - 1 - BetfairService.GetOddIndex(Convert.ToDouble(lastPriceLabel.Tag));

                    // Bounds checks skip a price whose reversed index falls outside the grid rows.
                    if (ladderDataGridView.Columns.Count > c && r >= 0 && ladderDataGridView.Rows.Count > r)
                    {
                        ladderDataGridView[c, r].Style.BackColor = Color.White;
                        ladderDataGridView[c, r].Style.ForeColor = Color.Black;
                    }
                }

                // In fractional mode the label shows the selection's fractional text rather than
                // the number passed in.
                lastPriceLabel.Text = ParentForm.BetDefinition.FractionalOdds ? selection.LastPriceMatchedFractionalText : value.ToString();
                lastPriceLabel.Tag = value;

                int cl = ladderDataGridView.Columns["Odd"].Index;
                int rl = BetfairService.BetfairOdds.Count - 1 - BetfairService.GetOddIndex(value);

                // Same bounds check for the new price before painting it.
                if (ladderDataGridView.Columns.Count > cl && rl >= 0 && ladderDataGridView.Rows.Count > rl)
                {
                    ladderDataGridView[cl, rl].Style.BackColor = Color.FromArgb(20, 26, 36);
                    ladderDataGridView[cl, rl].Style.ForeColor = Color.White;
                }
            }            
        }

        /// <summary>
        /// Abrir as informações do cavalo.
        /// </summary>
        private void nameLabel_Click(object sender, EventArgs e)
        {
            // The horse window opens only when the selection carries Form text; otherwise the
            // click does nothing.
            if (!string.IsNullOrEmpty(selection.Form))
            {
                HorseForm f = new HorseForm(ParentForm, selection);
                f.Show(this);
            }
        }
    }
}
