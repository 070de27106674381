/*
 * Lists a market's unmatched bets in a grid and lets the user cancel one, cancel all, or modify
 * one by cancelling it and placing a replacement. Render binds the grid and builds the odds
 * ladder; a cell click records betId and either cancels that bet or fills the edit controls, and
 * okPictureBox_Click or removePictureBox_Click then act on betId. The grid's height toggles
 * between 129 (edit controls hidden) and 106 (shown). Render must run before a row is clicked,
 * because odds is only filled there. Errors are passed to the parent BaseForm's error list.
 */
namespace CALTADEX.WindowsApp.UserControls
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Linq;
    using CALTADEX.WindowsApp.Betfair;
    using TL.BetfairAPI.TO;
    using CALTADEX.WindowsApp.Util;
    using System.Collections;
    using System.Drawing;

    public partial class UCUnmatchedBets : BaseUserControl
    {
        /// <summary>
        /// Id of the most recently clicked row; the OK and remove handlers look this id up in the
        /// parent form's current market.
        /// </summary>
        private string betId;
        /// <summary>
        /// Bet type text of the clicked row, captured when a row is opened for editing.
        /// </summary>
        private string betType;
        /// <summary>
        /// Reversed copy of the Betfair odds ladder; its index i matches item i of
        /// oddsDomainUpDown, which is what lets CellClick select an odd by position.
        /// </summary>
        private ArrayList odds;
        /// <summary>
        /// Market passed to the last Render call; only cancelBetsLabel_Click reads it, while the
        /// other handlers use the parent form's CurrentMarket.
        /// </summary>
        private Market market;

        public UCUnmatchedBets()
        {
            InitializeComponent();
        }

        private void UCUnmatchedBets_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns are not generated, so only the designer columns appear, each bound
                // through its DataPropertyName.
                betsDataGridView.AutoGenerateColumns = false;
            }catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        public void Locked()
        {
            try
            {
                // Unbinding the source empties the grid.
                betsDataGridView.DataSource = null;
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        public void toggleSubMenu_Click(object sender, EventArgs e)
        {
            try
            {
                this.SuspendLayout();
                // Collapsing shows image 1 and expanding shows image 0; the Height test runs
                // before Height changes, so both lines see the same state.
                titleButton.ImageIndex = this.Height > 30 ? 1 : 0;
                // The 129-pixel difference between 159 and 30 is the grid's height, so the grid is
                // either fully shown or fully hidden.
                this.Height = this.Height > 30 ? 30 : 159;
                this.ResumeLayout();

                if (this.Height == 30)
                {
                    // The parent shrinks only on collapse; nothing here grows it back on expand.
                    this.Parent.Height -= 129;
                }
                betsDataGridView.Height = 129;
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        private void betsDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {

                if (e.RowIndex >= 0 && betsDataGridView.Rows.Count > e.RowIndex && betsDataGridView.Rows != null)
                {
                    DataGridViewRow box = betsDataGridView.Rows[e.RowIndex];

                    if (box != null)
                    {
                        // string.Concat turns a null cell value into an empty string, so a row
                        // with no type matches neither branch and keeps the default style.
                        if (string.Concat(box.Cells["BetTypeText"].Value) == "LAY")
                        {
                            // Selection colour is set to the same value, so selecting a row does
                            // not change its colour.
                            e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = Color.FromArgb(255, 151, 180);
                        }
                        else if (string.Concat(box.Cells["BetTypeText"].Value) == "BACK")
                        {
                            e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = Color.FromArgb(163, 181, 233);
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

        /// <summary>
        /// Having a handler at all stops the grid from showing its default data-error dialog.
        /// </summary>
        private void betsDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void betsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && betsDataGridView.Rows.Count > e.RowIndex && betsDataGridView.Rows != null)
                {

                    // Stored before the column test, so the remove path and the later OK and
                    // remove buttons all use the clicked row.
                    betId = betsDataGridView.Rows[e.RowIndex].Cells["Id"].Value.ToString();

                    if (e.ColumnIndex == betsDataGridView.Columns["RemoveBet"].Index)
                    {
                        this.SuspendLayout();
                        Market market = ((BaseForm)this.ParentForm).CurrentMarket;
                        if (market != null && market.UnmatchedBets != null)
                        {
                            Bet removeBet = market.UnmatchedBets.FirstOrDefault(l => l.Id == betId);

                            if (removeBet != null)
                            {
                                ((BaseForm)this.ParentForm).CancelBetAsyncRequest(new List<Bet>() { removeBet });
                            }
                        }
                        // Resets the grid to full height, hiding any open edit controls.
                        betsDataGridView.Height = 129;
                        this.ResumeLayout();
                    }
                    else
                    {
                        this.SuspendLayout();
                        betType = betsDataGridView.Rows[e.RowIndex].Cells["BetTypeText"].Value.ToString();
                        // The row's odd is parsed to a double and looked up by value in odds;
                        // since the list and the up-down items share order, the found index
                        // selects the matching text, e.g. 2.5 at index 40 selects item 40.
                        oddsDomainUpDown.SelectedIndex = odds.IndexOf(Convert.ToDouble(betsDataGridView.Rows[e.RowIndex].Cells["OddText"].Value.ToString()));
                        // StakeDouble carries the numeric Stake property, so the box gets two
                        // decimals, e.g. 10 becomes "10.00" (separator per current culture).
                        stakeTextBox.Text = Convert.ToDouble(betsDataGridView.Rows[e.RowIndex].Cells["StakeDouble"].Value).ToString("F2");
                        persistenceCheckBox.Checked = ((BaseForm)this.ParentForm).BetDefinition.BetPersistence == PersistenceType.PERSIST;
                        // Profit is stake times (odds minus 1), e.g. stake 10 at odds 2.5 gives
                        // 15, shown in currency format.
                        profitLabel.Text = (Convert.ToDouble(stakeTextBox.Text) * (Convert.ToDouble(oddsDomainUpDown.Text) - 1)).ToString("C");
                        // The grid was added to Controls first and so sits on top; shrinking it to
                        // 106 uncovers what lay beneath it.
                        betsDataGridView.Height = 106;
                        this.ResumeLayout();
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

        public void Render(Market market)
        {
            try
            {
                this.market = market;
                betsDataGridView.SuspendLayout();
                // Rows come from market.UnmatchedBets; Render is the only place the grid is bound.
                betsDataGridView.DataSource = market.UnmatchedBets;
                betsDataGridView.AllowUserToAddRows = false;
                betsDataGridView.ClearSelection();

                betsDataGridView.Height = 129;
                betsDataGridView.ResumeLayout();

                profitLabel.ForeColor = Color.White;
                // Cloned so that reversing does not reorder the shared BetfairService list.
                odds = (ArrayList)BetfairService.BetfairOdds.Clone();
                odds.Reverse();
                this.oddsDomainUpDown.Items.Clear();
                string s;
                foreach (double x in odds)
                {
                    s = string.Empty;

                    // Precision drops as odds rise: 1.5 shows "1.50", 5.5 shows "5.5" and 30 shows
                    // "30"; values are formatted with the current culture.
                    if (x < 4)
                    {
                        s = string.Format("{0:0.00}", Convert.ToDecimal(x));
                    }
                    else if (x < 20)
                    {
                        s = string.Format("{0:0.0}", Convert.ToDecimal(x));
                    }
                    else
                    {
                        s = string.Format("{0:0}", Convert.ToDecimal(x));
                    }

                    this.oddsDomainUpDown.Items.Add(s);
                }

                // Clears any stake left from an earlier edit.
                stakeTextBox.Text = string.Empty;
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        private void change_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                e.KeyChar = ',';
                e.Handled = false;
            }
        }

        private void changeStake_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits and control keys such as Backspace, a period only if the text holds
            // no period, and a comma only if it holds no comma; for example, after "12," a second
            // comma is rejected.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)
                        && (e.KeyChar != '.' || stakeTextBox.Text.IndexOf(".") >= 0)
                        && (e.KeyChar != ',' || stakeTextBox.Text.IndexOf(",") >= 0))
            {
                e.Handled = true;
                return;
            }

            if (e.KeyChar == '.')
            {
                e.KeyChar = ',';
                e.Handled = false;
            }
        }

        private void okPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                this.SuspendLayout();
                Market market = ((BaseForm)this.ParentForm).CurrentMarket;
                if (market != null && market.UnmatchedBets != null)
                {
                    Bet removeBet = market.UnmatchedBets.FirstOrDefault(l => l.Id == betId);
                    if (removeBet != null)
                    {
                        // The replacement keeps the old bet's selection, side, handicap and wallet
                        // and takes the edited odds and stake; its id is the current tick count,
                        // and the persistence checkbox chooses PERSIST or LAPSE.
                        Bet placeBet = new Bet(DateTime.Now.Ticks.ToString(), "0", market.Id, removeBet.SelectionId, removeBet.Side, Convert.ToDouble(oddsDomainUpDown.Text), Convert.ToDouble(stakeTextBox.Text), false, DateTime.Now, persistenceCheckBox.Checked ? PersistenceType.PERSIST : PersistenceType.LAPSE, removeBet.Handicap, ((BaseForm)this.ParentForm).BetDefinition.FractionalOdds, removeBet.Wallet);
                        ((BaseForm)this.ParentForm).CancelBetAsyncRequest(new List<Bet>() { removeBet });
                        // These strategy fields are copied from the old bet after the cancel
                        // request and before placing, so the new bet carries the same offsets and
                        // stop losses.
                        placeBet.SelectionName = removeBet.SelectionName;
                        placeBet.TicksOffset = removeBet.TicksOffset;
                        placeBet.TickOffsetHedge = removeBet.TickOffsetHedge;
                        placeBet.StopLoss = removeBet.StopLoss;
                        placeBet.StopLossHedge = removeBet.StopLossHedge;

                        ((BaseForm)this.ParentForm).PlaceBet(placeBet);
                    }
                }
                // Hides the edit controls whether or not a matching bet was found.
                betsDataGridView.Height = 129;
                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        private void cancelPictureBox_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Discards the edit by hiding the controls; nothing is sent.
            betsDataGridView.Height = 129;
            this.ResumeLayout();
        }

        private void removePictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                this.SuspendLayout();
                Market market = ((BaseForm)this.ParentForm).CurrentMarket;
                if (market != null && market.UnmatchedBets != null)
                {
                    // betId is looked up again in the current market, so if the bet has meanwhile
                    // left the unmatched list, nothing is cancelled.
                    Bet removeBet = market.UnmatchedBets.FirstOrDefault(l => l.Id == betId);

                    if (removeBet != null)
                    {
                        ((BaseForm)this.ParentForm).CancelBetAsyncRequest(new List<Bet>() { removeBet });
                    }
                }
                betsDataGridView.Height = 129;
                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        private void oddsDomainUpDown_SelectedItemChanged(object sender, EventArgs e)
        {
            try{
                // A non-numeric stake or odd makes a conversion throw; the empty catch then leaves
                // the previous profit text in place.
                profitLabel.Text = ((Convert.ToDouble(oddsDomainUpDown.Text) - 1) * Convert.ToDouble(stakeTextBox.Text)).ToString("C");
            }catch {}
        }

        private void stakeTextBox_TextChanged(object sender, EventArgs e)
        {
            try{
                profitLabel.Text = ((Convert.ToDouble(oddsDomainUpDown.Text) - 1) * Convert.ToDouble(stakeTextBox.Text)).ToString("C");
            }catch {}
        }

        private void link_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Font = new Font(((Label)sender).Font, FontStyle.Regular);
        }

        private void link_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).Font = new Font(((Label)sender).Font, FontStyle.Underline);
        }

        private void cancelBetsLabel_Click(object sender, EventArgs e)
        {
            try
            {
                // ToList snapshots the unmatched bets while the market's lock is held, so the
                // cancel request receives a copy of the list rather than the live one.
                lock (market.LockUnmatchedBets)
                {
                    ((BaseForm)this.ParentForm).CancelBetAsyncRequest(market.UnmatchedBets.ToList());
                }
                
                this.SuspendLayout();
                betsDataGridView.Height = 129;
                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        private void betsDataGridView_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Takes focus when the pointer enters the grid; MouseLeave hands it to the title
                // button.
                betsDataGridView.Focus();
            }catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        private void betsDataGridView_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                titleButton.Focus();
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }
    }
}
