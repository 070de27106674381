/*
 * Shows a market's selections in a price grid bound to market.Selections and turns mouse presses
 * on price cells into bets, either sent straight to the parent form's PlaceBet or opened in a
 * PlaceBetForm for confirmation. Render stores the market in a field and binds the grid and the
 * two overround header texts; the mouse handlers and the public PlaceBet then find each row's
 * Selection in that same stored market by Id and Handicap. Hovering a price cell writes a what-if
 * profit into every selection's ProfitWhatIf fields, and the leave, press and header-hover paths
 * reset those fields from Profit and show or hide the what-if column. Staking, confirmation and
 * grid layout settings come from the parent form's BetDefinition, while tick offset and stop loss
 * settings come from the market's own BetDefinition, and the handlers cast ParentForm to BaseForm
 * throughout. Most handlers pass exceptions to the parent form's AddErrorToList, while
 * CellMouseEnter swallows them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.Languages;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Properties;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCGrid : BaseUserControl
    {
        /// <summary>
        /// The market last given to Render. The press, hover and formatting handlers look up
        /// selections in it, and its Selections list is also the grid's DataSource, so the what-if
        /// column reads its values from the same Selection objects that CellMouseEnter changes.
        /// </summary>
        private Market market;
        /// <summary>
        /// Last text set through BackOverround, kept so the setter can tell whether the bound value
        /// really changed before touching the column header.
        /// </summary>
        private string backOverround;
        /// <summary>
        /// Last text set through LayOverround, kept for the same change test as the back value.
        /// </summary>
        private string layOverround;

        /// <summary>
        /// Bound by Render to the market's BackOverroundText; each new value becomes the header
        /// text of the SelectionBackOdd3 column, the leftmost back price column in the designer's
        /// order.
        /// </summary>
        public string BackOverround
        {
            get { return backOverround; }
            set
            {
                // Comparing first means a binding refresh that carries the same text does no
                // header work and no cross-thread Invoke.
                if (backOverround != value)
                {
                    backOverround = value;

                    // The column is found by its designer name, so that name must match for
                    // ChangeOverround to receive a column at all.
                    ChangeOverround(infoDataGridView.Columns["SelectionBackOdd3"], backOverround);
                }
            }
        }

        /// <summary>
        /// Bound by Render to the market's LayOverroundText; each new value becomes the header text
        /// of the SelectionLayOdd3 column, the rightmost lay price column.
        /// </summary>
        public string LayOverround
        {
            get { return layOverround; }
            set
            {
                // Same change test as BackOverround, so repeated identical values leave the lay
                // header alone.
                if (layOverround != value)
                {
                    layOverround = value;

                    // The lay header is found by its designer name in the same way as the back
                    // one.
                    ChangeOverround(infoDataGridView.Columns["SelectionLayOdd3"], layOverround);
                }
            }
        }

        /// <summary>
        /// Writes an overround text into one of the two outer price column headers: the back header
        /// is left-aligned and the lay header right-aligned, so the two texts sit toward the
        /// outside edges of the price block. A column with any other name is ignored.
        /// </summary>
        private void ChangeOverround(DataGridViewColumn control, string value)
        {
            // When called from a thread other than the one that owns the control, Invoke reruns
            // the same call on the owning thread and waits for it; the return then stops the
            // original call from touching the header from the wrong thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() => { ChangeOverround(control, value); }));
                return;
            }

            // The choice is made on the column's Name, so one method serves both overround
            // properties and decides the alignment for each.
            if (control.Name.Equals("SelectionBackOdd3"))
            {
                control.HeaderText = value;
                control.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else if (control.Name.Equals("SelectionLayOdd3"))
            {
                control.HeaderText = value;
                control.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// InitializeComponent builds the twenty grid columns, the grid-size toggle picture box and
        /// the tooltip, and wires the grid events to the handlers below; it must run before any
        /// member touches infoDataGridView.
        /// </summary>
        public UCGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Turns off automatic column generation, so binding market.Selections fills only the
        /// designer's columns through their DataPropertyName values instead of adding a column for
        /// every public property of Selection.
        /// </summary>
        private void UCGrid_Load(object sender, EventArgs e)
        {
            try
            {
                infoDataGridView.AutoGenerateColumns = false;
            }
            catch (Exception ex)
            {
                // Errors go to the parent form's error list; when the control has no parent form
                // they are dropped without notice.
                if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Empties the grid and drops the overround header bindings, so later changes to the market
        /// no longer reach the headers. The market field is left as it was, so handlers that read
        /// it still see the old market, and only Render sets a new DataSource in this class.
        /// </summary>
        public void Locked()
        {
            DataBindings.Clear();
            infoDataGridView.DataSource = null;
        }

        /// <summary>
        /// Runs for every cell the grid formats: adds tooltips to name and image cells, colors the
        /// SelectionWOM, profit, what-if and level cells, and then, in any column, tints rows whose
        /// selection name carries a removed or winner tag. Changes go through e.Value and
        /// e.CellStyle, so only the display changes and the bound data is untouched.
        /// </summary>
        private void infoDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Header cells (row -1) and any row index beyond the current row count are skipped
                // before a row is read.
                if (e.RowIndex >= 0 && infoDataGridView.Rows.Count > e.RowIndex)
                {
                    // The Contains checks let the handler tolerate a column that is missing; &&
                    // binds tighter than ||, so each name check pairs with its own index test.
                    if (infoDataGridView.Columns.Contains("SelectionName") && e.ColumnIndex == infoDataGridView.Columns["SelectionName"].Index || infoDataGridView.Columns.Contains("Image") && e.ColumnIndex == infoDataGridView.Columns["Image"].Index)
                    {
                        if (market != null && market.Selections != null)
                        {
                            // Unboxing casts: the bound Id must be a long and Handicap a double,
                            // otherwise an InvalidCastException lands in the catch and the cell
                            // gets no tooltip. The handicap is part of the lookup key, so rows
                            // that share an Id are told apart by their handicap.
                            long selectionId = (long)infoDataGridView.Rows[e.RowIndex].Cells["SelectionId"].Value;
                            double handicap = (double)infoDataGridView.Rows[e.RowIndex].Cells["Handicap"].Value;
                            // The first selection whose Id and Handicap both equal the row's
                            // values is used; the handicap comparison is exact equality of
                            // doubles.
                            Selection s = market.Selections.FirstOrDefault(l => l.Id == selectionId && l.Handicap == handicap);

                            // An empty or null Info sets an empty tooltip, which replaces any text
                            // a previous formatting pass left on this cell.
                            infoDataGridView[e.ColumnIndex, e.RowIndex].ToolTipText = !string.IsNullOrEmpty(s.Info) ? s.Info : string.Empty;
                        }
                    }
                    else if (infoDataGridView.Columns.Contains("SelectionWOM") && e.ColumnIndex == infoDataGridView.Columns["SelectionWOM"].Index)
                    {
                        DataGridViewRow row = infoDataGridView.Rows[e.RowIndex];

                        // The value is the text from OverroundGridText, compared with "50%" as a
                        // string, not as a number: "62%" ranks above and takes the first color,
                        // "38%" ranks below and takes the second, and exactly "50%" stays black.
                        string wom = row.Cells["SelectionWOM"].Value.ToString();

                        e.CellStyle.ForeColor = wom.CompareTo("50%") > 0 ? Color.FromArgb(113, 139, 192) : wom.CompareTo("50%") < 0 ? Color.FromArgb(177, 78, 158) : Color.Black;
                        // Copying the color to SelectionForeColor keeps the text color the same
                        // when the row is selected, matching the designer styles that use
                        // identical normal and selection colors.
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }
                    else if (infoDataGridView.Columns.Contains("SelectionProfit") && e.ColumnIndex == infoDataGridView.Columns["SelectionProfit"].Index)
                    {
                        DataGridViewRow row = infoDataGridView.Rows[e.RowIndex];

                        // The bound value, Profit or ProfitCommission depending on Render, is
                        // rounded to two places before both the currency text and the sign test,
                        // so -0.004 rounds to zero and shows in the neutral color instead of red.
                        double value = Math.Round((double)row.Cells["SelectionProfit"].Value, 2);

                        // "C" uses the current culture's currency symbol and decimals; assigning
                        // e.Value changes only what this cell displays.
                        e.Value = value.ToString("C");
                        // Zero uses the grid's dark text color, a loss red, a gain green, for both
                        // normal and selected rows.
                        e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = value == 0 ? Color.FromArgb(56, 67, 81) : value < 0 ? Color.Red : Color.ForestGreen;
                    }
                    else if (infoDataGridView.Columns.Contains("SelectionProfitWhatIf") && e.ColumnIndex == infoDataGridView.Columns["SelectionProfitWhatIf"].Index)
                    {
                        DataGridViewRow row = infoDataGridView.Rows[e.RowIndex];

                        // Same rounding as the profit column for the what-if value that
                        // CellMouseEnter recomputes on hover, so a preview of 9.996 shows as 10.00
                        // and is colored as a gain.
                        double value = Math.Round((double)row.Cells["SelectionProfitWhatIf"].Value, 2);

                        e.Value = value.ToString("C");

                        // Same three-way coloring as the profit column: dark for zero, red below,
                        // green above.
                        e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = value == 0 ? Color.FromArgb(56, 67, 81) : value < 0 ? Color.Red : Color.ForestGreen;
                    }
                    else if (infoDataGridView.Columns.Contains("SelectionLevel") && e.ColumnIndex == infoDataGridView.Columns["SelectionLevel"].Index)
                    {
                        DataGridViewRow row = infoDataGridView.Rows[e.RowIndex];

                        // The level value, Level or LevelCommission depending on the commission
                        // setting, is rounded to two places before the tests below.
                        double value = Math.Round((double)row.Cells["SelectionLevel"].Value, 2);

                        e.Value = value.ToString("C");
                        // A non-zero level gets white text because its background changes below;
                        // zero keeps the dark text of the other cells.
                        e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = value == 0 ? Color.FromArgb(56, 67, 81) : Color.White;
                        // Negative levels get a red background, positive ones green, and zero the
                        // light grey of the surrounding cells, both for normal and selected rows.
                        e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = value == 0 ? Color.FromArgb(246, 246, 246) : value < 0 ? Color.FromArgb(174, 29, 36) : Color.FromArgb(155, 200, 0);
                    }

                    // This part runs for every column after the column-specific formatting, so for
                    // tagged rows its background overrides the colors set above. It reads the
                    // displayed name, so the tag has to be part of the NameText value.
                    string name = infoDataGridView.Rows[e.RowIndex].Cells["SelectionName"].Value.ToString();

                    // Portuguese and English tags are both matched, so a row is tinted whichever
                    // of the two languages produced the name.
                    if (name.Contains("[Removido]") || name.Contains("[Removed]") || name.Contains("[Vencedor]") || name.Contains("[Winner]"))
                    {
                        // A removed tag gives 0 and a winner tag 1; a name carrying both counts as
                        // removed because the removed test is made first.
                        int status = name.Contains("[Removido]") || name.Contains("[Removed]") ? 0 : 1;

                        // Winner rows get a green tint and removed rows a pink tint in every cell,
                        // price cells included, for normal and selected states.
                        e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = status == 1 ? Color.FromArgb(204, 230, 146) : Color.FromArgb(248, 193, 193);

                        // For tagged rows the level, SelectionWOM and matched volume cells are
                        // blanked, leaving only the tint in those cells.
                        if (e.ColumnIndex == infoDataGridView.Columns["SelectionLevel"].Index ||
                            e.ColumnIndex == infoDataGridView.Columns["SelectionWOM"].Index ||
                            e.ColumnIndex == infoDataGridView.Columns["SelectionTotalMatched"].Index)
                        {
                            e.Value = string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// An empty handler still counts as handling DataError, so the grid does not show its
        /// default error dialog when a bound value cannot be displayed; ShowCellErrors and
        /// ShowRowErrors are off in the designer as well.
        /// </summary>
        private void infoDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Custom-paints only the column header row: price headers get a background image with the
        /// header text drawn over it, and every other header is painted with a fixed set of parts.
        /// Data cells fall through to default painting. The numbers follow the designer's AddRange
        /// order: 9 and 10 are SelectionBackOdd3 and SelectionBackOdd2, 11 SelectionBackOdd, 13
        /// SelectionLayOdd, 14 and 15 SelectionLayOdd2 and SelectionLayOdd3, so reordering columns
        /// in the designer moves these images.
        /// </summary>
        private void infoDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Row index -1 is the column header row; all other rows keep the grid's normal
            // painting.
            if (e.RowIndex == -1)
            {
                if (e.ColumnIndex == 9 || e.ColumnIndex == 10)
                {
                    // The image is drawn first and only ContentForeground is painted after it, so
                    // the header text, such as the overround set by ChangeOverround, appears on
                    // top of the image.
                    e.Graphics.DrawImage(Resources.back, e.CellBounds);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.ContentForeground);

                    if (e.ColumnIndex == 10)
                    {
                        e.Graphics.DrawString(string.Empty, e.CellStyle.Font, Brushes.White, e.CellBounds.X + 2, e.CellBounds.Y + 2, StringFormat.GenericDefault);
                    }

                    // Handled tells the grid not to paint the header itself, which would cover the
                    // image.
                    e.Handled = true;
                }
                else if (e.ColumnIndex == 11)
                {
                    // The best back header image depends on the language setting: "PT-PT" in any
                    // letter case selects one image, every other value the English one.
                    e.Graphics.DrawImage(Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ? Resources.back_sel : Resources.back_sel_en, e.CellBounds);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.ContentForeground);
                    // Marked handled for the same reason as the outer back headers.
                    e.Handled = true;
                }
                else if (e.ColumnIndex == 13)
                {
                    // Same language choice for the best lay header image, with its own pair of
                    // images.
                    e.Graphics.DrawImage(Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ? Resources.lay_sel : Resources.lay_Sel_en, e.CellBounds);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.ContentForeground);
                    e.Handled = true;
                }
                else if (e.ColumnIndex == 14 || e.ColumnIndex == 15)
                {
                    // The two outer lay headers share one image, as the two outer back headers do.
                    e.Graphics.DrawImage(Resources.lay, e.CellBounds);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.ContentForeground);

                    if (e.ColumnIndex == 15)
                    {
                        e.Graphics.DrawString(string.Empty, e.CellStyle.Font, Brushes.White, e.CellBounds.X + 2, e.CellBounds.Y + 2, StringFormat.GenericDefault);
                    }

                    // Marked handled so the image stays visible.
                    e.Handled = true;
                }
                else
                {
                    // Remaining headers, such as Sep, the profit columns and the name, are painted
                    // with these explicit parts and flagged handled, so no default header painting
                    // runs anywhere in the header row.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Focus moves to the grid as soon as the pointer enters it; MouseLeave hands focus back to
        /// the user control.
        /// </summary>
        private void infoDataGridView_MouseEnter(object sender, EventArgs e)
        {
            infoDataGridView.Focus();
        }

        /// <summary>
        /// Leaving the grid with no dialogs registered in the parent form's OpenForms ends the
        /// what-if preview: every selection's what-if values go back to its real profit and the
        /// what-if column is hidden. While a PlaceBetForm or GraphForm is listed in OpenForms, the
        /// preview stays as it is.
        /// </summary>
        private void infoDataGridView_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                //Set Focus to Control for enable scroll with MouseWheel.
                Focus();
                // OpenForms.Count == 0 is the test for no registered dialog; HorseForm is never
                // added to OpenForms, so it does not hold the preview.
                if (market != null && market.Selections != null && ((BaseForm)ParentForm).OpenForms.Count == 0)
                {
                    foreach (Selection s in market.Selections)
                    {
                        // Both plain and commission what-if values are reset because Render and
                        // SetBetfairCommission decide which of the two the column displays.
                        s.ProfitWhatIf = s.Profit;
                        s.ProfitWhatIfCommission = s.ProfitCommission;
                    }

                    // Hiding the column is the last step, after the values have already been
                    // reset.
                    infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including a failed cast of ParentForm, are logged only when a parent
                // form exists.
                if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Handles mouse presses on data cells. Left button: opens a graph or horse form from the
        /// Graph and name columns, bets at the pressed price on the six price columns, and places a
        /// levelling bet from the level column. Right button, only when RightClickBet is on: the
        /// same six price columns place the opposite side at the pressed price. Each price bet
        /// either opens PlaceBetForm for confirmation or is built here and handed to the parent
        /// form's PlaceBet.
        /// </summary>
        private void infoDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                //Remove RowHeader Row
                if (e.RowIndex > -1)
                {
                    // Only data rows reach this point; the row is read before any button test, so
                    // every press on a data row pays for the lookup below.
                    DataGridViewRow row = infoDataGridView.Rows[e.RowIndex];

                    // Same lookup key as CellFormatting; a row whose Id or Handicap is not a long
                    // or double throws into the catch before anything opens.
                    long selectionId = (long)row.Cells["SelectionId"].Value;
                    double handicap = (double)row.Cells["Handicap"].Value;

                    if (market != null && market.Selections != null)
                    {
                        // FirstOrDefault returns null when no selection matches, and then the
                        // press does nothing.
                        Selection s = market.Selections.FirstOrDefault(l => l.Id == selectionId && l.Handicap == handicap);

                        // ParentForm is checked here once, and every BaseForm cast in the branches
                        // below depends on it.
                        if (s != null && e.RowIndex >= 0 && infoDataGridView.Rows.Count > e.RowIndex && ParentForm != null)
                        {
                            if (e.Button == MouseButtons.Left)
                            {
                                // The graph opens non-modal, owned by the parent form, and is
                                // registered in OpenForms, so hover previews and the MouseLeave
                                // reset pause while it is listed.
                                if (e.ColumnIndex == infoDataGridView.Columns["Graph"].Index)
                                {
                                    GraphForm frm = new GraphForm((BaseForm)ParentForm, s);
                                    frm.Show(ParentForm);
                                    ((BaseForm)ParentForm).OpenForms.Add(frm);
                                }
                                else if (e.ColumnIndex == infoDataGridView.Columns["SelectionName"].Index && !string.IsNullOrEmpty(s.Form))
                                {
                                    // The name column opens a form only when the selection has
                                    // Form text; it is owned by this control and not added to
                                    // OpenForms, so hover previews carry on while it is open.
                                    HorseForm frm = new HorseForm((BaseForm)ParentForm, s);
                                    frm.Show(this);
                                }
                                else if (e.ColumnIndex == infoDataGridView.Columns["SelectionBackOdd"].Index)
                                {
                                    // Any status other than OPEN shows a modal message with the
                                    // market's status text and places nothing; the return also
                                    // skips the ClearSelection at the end of the left-button
                                    // branch.
                                    if (market.Status != MarketStatus.OPEN)
                                    {
                                        new MessageForm(string.Concat(MainFormStrings.GenericErrorMsg, "\r\n", MainFormStrings.Market, " ", market.StatusText), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                        return;
                                    }

                                    // With no back price the odd falls back to 1.01, but a null
                                    // BackOdd also forces the confirmation form below, so the
                                    // fallback only prefills that form and never reaches PlaceBet
                                    // directly.
                                    double odd = Convert.ToDouble(s.BackOdd ?? 1.01);
                                    // In PROFIT mode CurrentStake is the wanted profit, so the
                                    // stake is CurrentStake / (odd − 1): 10 at 3.0 gives 5, which
                                    // wins 10. Any other mode uses CurrentStake as the stake. At
                                    // the 1.01 fallback the same rule gives about 1000 for a
                                    // CurrentStake of 10.
                                    double size = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.PROFIT ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake;

                                    // Confirmation is forced whenever the pressed price is
                                    // missing, whatever ConfirmBet says.
                                    if (((BaseForm)ParentForm).BetDefinition.ConfirmBet || s.BackOdd == null)
                                    {
                                        // A fresh preview starts from the real profit unless one
                                        // is already showing while another dialog is registered,
                                        // so opening a second PlaceBetForm keeps the preview of
                                        // the first.
                                        if (!infoDataGridView.Columns["SelectionProfitWhatIf"].Visible || ((BaseForm)ParentForm).OpenForms.Count == 0)
                                        {
                                            foreach (Selection s1 in market.Selections)
                                            {
                                                s1.ProfitWhatIf = s1.Profit;
                                                s1.ProfitWhatIfCommission = s1.ProfitCommission;
                                            }
                                            // The what-if column is shown before the form opens so
                                            // the preview is visible while the bet is being
                                            // confirmed.
                                            infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;
                                        }

                                        // The form gets the side, selection name, the parent
                                        // form's current market type, the unrounded size and the
                                        // odd; registering it in OpenForms stops MouseLeave and
                                        // CellMouseEnter from resetting the preview while it is
                                        // listed.
                                        PlaceBetForm frm = new PlaceBetForm(Side.BACK, s.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, size, (BaseForm)ParentForm, s);
                                        ((BaseForm)ParentForm).OpenForms.Add(frm);
                                        frm.Show(this);
                                    }
                                    else
                                    {
                                        // Direct bet: the first argument is the current tick count
                                        // as text, the stake is rounded to two places, and
                                        // persistence and fractional-odds settings come from the
                                        // parent form's BetDefinition, while market id, selection
                                        // id, handicap and wallet come from the selection.
                                        Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.BACK, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                        // The bet carries NameComplete rather than the Name passed
                                        // to the confirmation form.
                                        betPlaced.SelectionName = s.NameComplete;

                                        // Tick offset and stop loss are read from the market's own
                                        // BetDefinition, not from the parent form's one used for
                                        // staking; a value of zero or less leaves the bet's tick
                                        // offset fields as the Bet constructor set them.
                                        if (market.BetDefinition.TickOffset > 0)
                                        {
                                            // With TickOffsetStake set the setting is a percentage
                                            // of the stake turned into a tick count from the bet
                                            // price; without it the setting already is a tick
                                            // count.
                                            if (market.BetDefinition.TickOffsetStake)
                                            {
                                                if (market.BetDefinition.HedgeTickOffset)
                                                {
                                                    // The stake cancels out, leaving Odd / (1 +
                                                    // TickOffset/100): 3.0 with TickOffset 10 gives
                                                    // about 2.727. GetRealOdd maps that to a price, and
                                                    // the absolute gap between the GetOddIndex results
                                                    // for the bet price and that price, plus one,
                                                    // becomes TicksOffset.
                                                    double tickOffsetallLoss = betPlaced.Odd / (((betPlaced.Stake * (market.BetDefinition.TickOffset / 100d)) + betPlaced.Stake) / betPlaced.Stake);

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetallLoss))) + 1;
                                                    // TickOffsetHedge 1 marks the hedged variant, 0 the
                                                    // plain one; the value is set together with
                                                    // TicksOffset in every branch.
                                                    betPlaced.TickOffsetHedge = 1;
                                                }
                                                else
                                                {
                                                    // Simplifies to Odd − TickOffset/100: 3.0 with
                                                    // TickOffset 10 gives 2.9, then turned into an index
                                                    // gap plus one in the same way as the hedged case.
                                                    double tickOffsetProfit = ((betPlaced.Odd - 1) * betPlaced.Stake - betPlaced.Stake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake + 1;

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetProfit))) + 1;
                                                    betPlaced.TickOffsetHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                // The setting is copied as ticks and the hedge flag
                                                // follows HedgeTickOffset directly.
                                                betPlaced.TicksOffset = market.BetDefinition.TickOffset;
                                                betPlaced.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                                            }
                                        }

                                        // Stop loss follows the same pattern as the tick offset,
                                        // with the percentage applied in the opposite direction;
                                        // zero or less leaves the stop loss fields as constructed.
                                        if (market.BetDefinition.StopLoss > 0)
                                        {
                                            if (market.BetDefinition.StopLossStake)
                                            {
                                                if (market.BetDefinition.HedgeStopLoss)
                                                {
                                                    // Simplifies to Odd / (1 − StopLoss/100): 3.0 with
                                                    // StopLoss 10 gives about 3.333. Here the index gap
                                                    // is used without adding one, while the back tick
                                                    // offset adds one.
                                                    double stopLossllLoss = betPlaced.Odd / (((-betPlaced.Stake * (market.BetDefinition.StopLoss / 100d)) + betPlaced.Stake) / betPlaced.Stake);

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossllLoss)));
                                                    betPlaced.StopLossHedge = 1;
                                                }
                                                else
                                                {
                                                    // The double minus adds, giving Odd + StopLoss/100:
                                                    // 3.0 with StopLoss 10 gives 3.1, turned into an
                                                    // index gap without adding one.
                                                    double stopLossProfit = ((betPlaced.Odd - 1) * betPlaced.Stake - -betPlaced.Stake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake + 1;

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossProfit)));
                                                    betPlaced.StopLossHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                // Without StopLossStake the setting is copied as
                                                // ticks and the hedge flag follows HedgeStopLoss.
                                                betPlaced.StopLoss = market.BetDefinition.StopLoss;
                                                betPlaced.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                                            }
                                        }

                                        ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                    }
                                }
                                else if (e.ColumnIndex == infoDataGridView.Columns["SelectionBackOdd2"].Index)
                                {
                                    // Same steps as the best back column, but every test, fallback
                                    // and price here uses the second back price, BackOdd2.
                                    if (market.Status != MarketStatus.OPEN)
                                    {
                                        new MessageForm(string.Concat(MainFormStrings.GenericErrorMsg, "\r\n", MainFormStrings.Market, " ", market.StatusText), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                        return;
                                    }

                                    // A missing BackOdd2 falls back to 1.01 and, through the test
                                    // below, always opens the confirmation form.
                                    double odd = Convert.ToDouble(s.BackOdd2 ?? 1.01);
                                    // PROFIT sizing as on the best back column: a CurrentStake of
                                    // 20 at 5.0 gives 20 / 4 = 5, which wins 20.
                                    double size = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.PROFIT ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake;

                                    // Confirmation is forced when BackOdd2 itself is missing, even
                                    // if the best back price exists.
                                    if (((BaseForm)ParentForm).BetDefinition.ConfirmBet || s.BackOdd2 == null)
                                    {
                                        // Same preview reset rule as the best back column: skipped
                                        // only when the column is visible and a dialog is
                                        // registered.
                                        if (!infoDataGridView.Columns["SelectionProfitWhatIf"].Visible || ((BaseForm)ParentForm).OpenForms.Count == 0)
                                        {
                                            foreach (Selection s1 in market.Selections)
                                            {
                                                s1.ProfitWhatIf = s1.Profit;
                                                s1.ProfitWhatIfCommission = s1.ProfitCommission;
                                            }
                                            infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;
                                        }

                                        // The confirmation form opens at the second price and is
                                        // registered in OpenForms.
                                        PlaceBetForm frm = new PlaceBetForm(Side.BACK, s.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, size, (BaseForm)ParentForm, s);
                                        ((BaseForm)ParentForm).OpenForms.Add(frm);
                                        frm.Show(this);
                                    }
                                    else
                                    {
                                        // Direct back bet at BackOdd2 with the stake rounded to
                                        // two places, built the same way as at the best price.
                                        Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.BACK, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                        betPlaced.SelectionName = s.NameComplete;

                                        // Tick offset settings come from the market's
                                        // BetDefinition, as on the best back column.
                                        if (market.BetDefinition.TickOffset > 0)
                                        {
                                            if (market.BetDefinition.TickOffsetStake)
                                            {
                                                if (market.BetDefinition.HedgeTickOffset)
                                                {
                                                    // Same hedged target as the best back column: 2.0
                                                    // with TickOffset 5 gives 2.0 / 1.05 ≈ 1.905,
                                                    // converted to an index gap plus one.
                                                    double tickOffsetallLoss = betPlaced.Odd / (((betPlaced.Stake * (market.BetDefinition.TickOffset / 100d)) + betPlaced.Stake) / betPlaced.Stake);

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetallLoss))) + 1;
                                                    betPlaced.TickOffsetHedge = 1;
                                                }
                                                else
                                                {
                                                    // Same plain target: Odd − TickOffset/100, so 2.0
                                                    // with TickOffset 5 gives 1.95.
                                                    double tickOffsetProfit = ((betPlaced.Odd - 1) * betPlaced.Stake - betPlaced.Stake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake + 1;

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetProfit))) + 1;
                                                    betPlaced.TickOffsetHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.TicksOffset = market.BetDefinition.TickOffset;
                                                betPlaced.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                                            }
                                        }

                                        if (market.BetDefinition.StopLoss > 0)
                                        {
                                            if (market.BetDefinition.StopLossStake)
                                            {
                                                if (market.BetDefinition.HedgeStopLoss)
                                                {
                                                    // Same hedged stop loss target Odd / (1 −
                                                    // StopLoss/100): 2.0 with StopLoss 20 gives 2.5, gap
                                                    // used without adding one.
                                                    double stopLossllLoss = betPlaced.Odd / (((-betPlaced.Stake * (market.BetDefinition.StopLoss / 100d)) + betPlaced.Stake) / betPlaced.Stake);

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossllLoss)));
                                                    betPlaced.StopLossHedge = 1;
                                                }
                                                else
                                                {
                                                    // Same plain stop loss target Odd + StopLoss/100:
                                                    // 2.0 with StopLoss 20 gives 2.2.
                                                    double stopLossProfit = ((betPlaced.Odd - 1) * betPlaced.Stake - -betPlaced.Stake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake + 1;

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossProfit)));
                                                    betPlaced.StopLossHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.StopLoss = market.BetDefinition.StopLoss;
                                                betPlaced.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                                            }
                                        }

                                        ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                    }
                                }
                                else if (e.ColumnIndex == infoDataGridView.Columns["SelectionBackOdd3"].Index)
                                {
                                    // Third back price column; same steps again, driven by
                                    // BackOdd3.
                                    if (market.Status != MarketStatus.OPEN)
                                    {
                                        new MessageForm(string.Concat(MainFormStrings.GenericErrorMsg, "\r\n", MainFormStrings.Market, " ", market.StatusText), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                        return;
                                    }

                                    // A missing BackOdd3 falls back to 1.01 and forces the
                                    // confirmation form.
                                    double odd = Convert.ToDouble(s.BackOdd3 ?? 1.01);
                                    // PROFIT sizing: a CurrentStake of 6 at 4.0 gives 6 / 3 = 2;
                                    // other modes stake 6 directly.
                                    double size = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.PROFIT ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake;

                                    // Confirmation is forced when BackOdd3 is missing.
                                    if (((BaseForm)ParentForm).BetDefinition.ConfirmBet || s.BackOdd3 == null)
                                    {
                                        // Same preview reset rule as the other left-click back
                                        // columns.
                                        if (!infoDataGridView.Columns["SelectionProfitWhatIf"].Visible || ((BaseForm)ParentForm).OpenForms.Count == 0)
                                        {
                                            foreach (Selection s1 in market.Selections)
                                            {
                                                s1.ProfitWhatIf = s1.Profit;
                                                s1.ProfitWhatIfCommission = s1.ProfitCommission;
                                            }
                                            infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;
                                        }

                                        // Confirmation form at the third back price, registered in
                                        // OpenForms.
                                        PlaceBetForm frm = new PlaceBetForm(Side.BACK, s.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, size, (BaseForm)ParentForm, s);
                                        ((BaseForm)ParentForm).OpenForms.Add(frm);
                                        frm.Show(this);
                                    }
                                    else
                                    {
                                        // Direct back bet at BackOdd3, stake rounded to two
                                        // places.
                                        Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.BACK, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                        betPlaced.SelectionName = s.NameComplete;

                                        // Tick offset and stop loss below repeat the best back
                                        // column's rules exactly.
                                        if (market.BetDefinition.TickOffset > 0)
                                        {
                                            if (market.BetDefinition.TickOffsetStake)
                                            {
                                                if (market.BetDefinition.HedgeTickOffset)
                                                {
                                                    // Hedged back target Odd / (1 + TickOffset/100), gap
                                                    // plus one.
                                                    double tickOffsetallLoss = betPlaced.Odd / (((betPlaced.Stake * (market.BetDefinition.TickOffset / 100d)) + betPlaced.Stake) / betPlaced.Stake);

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetallLoss))) + 1;
                                                    betPlaced.TickOffsetHedge = 1;
                                                }
                                                else
                                                {
                                                    // Plain back target Odd − TickOffset/100, gap plus
                                                    // one.
                                                    double tickOffsetProfit = ((betPlaced.Odd - 1) * betPlaced.Stake - betPlaced.Stake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake + 1;

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetProfit))) + 1;
                                                    betPlaced.TickOffsetHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.TicksOffset = market.BetDefinition.TickOffset;
                                                betPlaced.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                                            }
                                        }

                                        if (market.BetDefinition.StopLoss > 0)
                                        {
                                            if (market.BetDefinition.StopLossStake)
                                            {
                                                if (market.BetDefinition.HedgeStopLoss)
                                                {
                                                    // Hedged stop loss target Odd / (1 − StopLoss/100),
                                                    // gap without adding one.
                                                    double stopLossllLoss = betPlaced.Odd / (((-betPlaced.Stake * (market.BetDefinition.StopLoss / 100d)) + betPlaced.Stake) / betPlaced.Stake);

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossllLoss)));
                                                    betPlaced.StopLossHedge = 1;
                                                }
                                                else
                                                {
                                                    // Plain stop loss target Odd + StopLoss/100, gap
                                                    // without adding one.
                                                    double stopLossProfit = ((betPlaced.Odd - 1) * betPlaced.Stake - -betPlaced.Stake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake + 1;

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossProfit)));
                                                    betPlaced.StopLossHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.StopLoss = market.BetDefinition.StopLoss;
                                                betPlaced.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                                            }
                                        }

                                        ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                    }
                                }
                                else if (e.ColumnIndex == infoDataGridView.Columns["SelectionLayOdd"].Index)
                                {
                                    // Best lay column: same flow as the back columns but placing
                                    // LAY bets, with lay sizing and lay tick-offset formulas.
                                    if (market.Status != MarketStatus.OPEN)
                                    {
                                        new MessageForm(string.Concat(MainFormStrings.GenericErrorMsg, "\r\n", MainFormStrings.Market, " ", market.StatusText), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                        return;
                                    }

                                    // A missing lay price falls back to 1000, and as on the back
                                    // side the null price forces the form, so 1000 only prefills
                                    // it.
                                    double odd = Convert.ToDouble(s.LayOdd ?? 1000);
                                    // In LIABILITY mode CurrentStake is the amount at risk, so the
                                    // stake is CurrentStake / (odd − 1): 10 at 5.0 gives 2.5,
                                    // risking 10. Other modes stake CurrentStake directly. At the
                                    // 1000 fallback, 10 / 999 is about 0.01.
                                    double size = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.LIABILITY ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake;

                                    // Confirmation is forced when LayOdd is missing.
                                    if (((BaseForm)ParentForm).BetDefinition.ConfirmBet || s.LayOdd == null)
                                    {
                                        // Same preview reset rule as the left-click back columns.
                                        if (!infoDataGridView.Columns["SelectionProfitWhatIf"].Visible || ((BaseForm)ParentForm).OpenForms.Count == 0)
                                        {
                                            foreach (Selection s1 in market.Selections)
                                            {
                                                s1.ProfitWhatIf = s1.Profit;
                                                s1.ProfitWhatIfCommission = s1.ProfitCommission;
                                            }
                                            infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;
                                        }

                                        // Confirmation form for a LAY bet at the best lay price,
                                        // registered in OpenForms.
                                        PlaceBetForm frm = new PlaceBetForm(Side.LAY, s.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, size, (BaseForm)ParentForm, s);
                                        ((BaseForm)ParentForm).OpenForms.Add(frm);
                                        frm.Show(this);
                                    }
                                    else
                                    {
                                        // Direct LAY bet at the best lay price, stake rounded to
                                        // two places.
                                        Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.LAY, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                        betPlaced.SelectionName = s.NameComplete;

                                        // Lay tick offsets use both the bet's Stake and the parent
                                        // form's CurrentStake, which differ in LIABILITY mode.
                                        if (market.BetDefinition.TickOffset > 0)
                                        {
                                            if (market.BetDefinition.TickOffsetStake)
                                            {
                                                if (market.BetDefinition.HedgeTickOffset)
                                                {
                                                    // Target is Odd / ((Stake −
                                                    // CurrentStake·TickOffset/100) / Stake). With Odd
                                                    // 3.0, Stake and CurrentStake 10 and TickOffset 10
                                                    // that is 3.0 / 0.9 ≈ 3.333. Here the index gap is
                                                    // used without adding one.
                                                    double tickOffsetLoss = betPlaced.Odd / (((betPlaced.Stake - ((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake));

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetLoss)));
                                                    betPlaced.TickOffsetHedge = 1;
                                                }
                                                else
                                                {
                                                    // Target is ((Odd − 1)·Stake +
                                                    // CurrentStake·TickOffset/100) / Stake + 1; with the
                                                    // same numbers (20 + 1) / 10 + 1 = 3.1, gap without
                                                    // adding one.
                                                    double tickOffsetProfit = ((betPlaced.Odd - 1) * betPlaced.Stake + ((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake + 1;
                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetProfit)));
                                                    betPlaced.TickOffsetHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.TicksOffset = market.BetDefinition.TickOffset;
                                                betPlaced.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                                            }
                                        }

                                        // Lay stop loss mirrors the lay tick offset with the
                                        // percentage applied in the opposite direction.
                                        if (market.BetDefinition.StopLoss > 0)
                                        {
                                            if (market.BetDefinition.StopLossStake)
                                            {
                                                if (market.BetDefinition.HedgeStopLoss)
                                                {
                                                    // The double minus adds: Odd / ((Stake +
                                                    // CurrentStake·StopLoss/100) / Stake). Odd 3.0,
                                                    // Stake and CurrentStake 10, StopLoss 10 gives 3.0 /
                                                    // 1.1 ≈ 2.727, and here the gap is increased by one.
                                                    double stopLossLoss = betPlaced.Odd / (((betPlaced.Stake - -((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake));

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossLoss))) + 1;
                                                    betPlaced.StopLossHedge = 1;
                                                }
                                                else
                                                {
                                                    // Adding a negative gives ((Odd − 1)·Stake −
                                                    // CurrentStake·StopLoss/100) / Stake + 1: (20 − 1) /
                                                    // 10 + 1 = 2.9, gap plus one.
                                                    double stopLossProfit = ((betPlaced.Odd - 1) * betPlaced.Stake + -((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake + 1;
                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossProfit))) + 1;
                                                    betPlaced.StopLossHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                // Without StopLossStake the setting is copied as
                                                // ticks.
                                                betPlaced.StopLoss = market.BetDefinition.StopLoss;
                                                betPlaced.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                                            }
                                        }

                                        ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                    }
                                }
                                else if (e.ColumnIndex == infoDataGridView.Columns["SelectionLayOdd2"].Index)
                                {
                                    // Second lay price column; same steps as the best lay column,
                                    // driven by LayOdd2.
                                    if (market.Status != MarketStatus.OPEN)
                                    {
                                        new MessageForm(string.Concat(MainFormStrings.GenericErrorMsg, "\r\n", MainFormStrings.Market, " ", market.StatusText), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                        return;
                                    }

                                    // A missing LayOdd2 falls back to 1000 and forces the form.
                                    double odd = Convert.ToDouble(s.LayOdd2 ?? 1000);
                                    // LIABILITY sizing: 12 at 4.0 gives 12 / 3 = 4, so the bet
                                    // risks 12.
                                    double size = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.LIABILITY ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake;

                                    // Confirmation is forced when LayOdd2 is missing.
                                    if (((BaseForm)ParentForm).BetDefinition.ConfirmBet || s.LayOdd2 == null)
                                    {
                                        if (!infoDataGridView.Columns["SelectionProfitWhatIf"].Visible || ((BaseForm)ParentForm).OpenForms.Count == 0)
                                        {
                                            foreach (Selection s1 in market.Selections)
                                            {
                                                s1.ProfitWhatIf = s1.Profit;
                                                s1.ProfitWhatIfCommission = s1.ProfitCommission;
                                            }
                                            infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;
                                        }

                                        // Confirmation form for a LAY bet at the second lay price.
                                        PlaceBetForm frm = new PlaceBetForm(Side.LAY, s.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, size, (BaseForm)ParentForm, s);
                                        ((BaseForm)ParentForm).OpenForms.Add(frm);
                                        frm.Show(this);
                                    }
                                    else
                                    {
                                        // Direct LAY bet at LayOdd2, stake rounded to two places.
                                        Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.LAY, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                        betPlaced.SelectionName = s.NameComplete;

                                        if (market.BetDefinition.TickOffset > 0)
                                        {
                                            if (market.BetDefinition.TickOffsetStake)
                                            {
                                                if (market.BetDefinition.HedgeTickOffset)
                                                {
                                                    // Same hedged lay tick target as the best lay
                                                    // column; with Odd 2.0, Stake 10, CurrentStake 10
                                                    // and TickOffset 20: 2.0 / 0.8 = 2.5, gap without
                                                    // adding one.
                                                    double tickOffsetLoss = betPlaced.Odd / (((betPlaced.Stake - ((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake));

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetLoss)));
                                                    betPlaced.TickOffsetHedge = 1;
                                                }
                                                else
                                                {
                                                    // Same plain lay tick target; with those numbers (10
                                                    // + 2) / 10 + 1 = 2.2.
                                                    double tickOffsetProfit = ((betPlaced.Odd - 1) * betPlaced.Stake + ((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake + 1;
                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetProfit)));
                                                    betPlaced.TickOffsetHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.TicksOffset = market.BetDefinition.TickOffset;
                                                betPlaced.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                                            }
                                        }

                                        if (market.BetDefinition.StopLoss > 0)
                                        {
                                            if (market.BetDefinition.StopLossStake)
                                            {
                                                if (market.BetDefinition.HedgeStopLoss)
                                                {
                                                    // Same hedged lay stop loss; with Odd 2.0, Stake and
                                                    // CurrentStake 10, StopLoss 20: 2.0 / 1.2 ≈ 1.667,
                                                    // gap plus one.
                                                    double stopLossLoss = betPlaced.Odd / (((betPlaced.Stake - -((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake));

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossLoss))) + 1;
                                                    betPlaced.StopLossHedge = 1;
                                                }
                                                else
                                                {
                                                    // Same plain lay stop loss; with those numbers (10 −
                                                    // 2) / 10 + 1 = 1.8, gap plus one.
                                                    double stopLossProfit = ((betPlaced.Odd - 1) * betPlaced.Stake + -((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake + 1;
                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossProfit))) + 1;
                                                    betPlaced.StopLossHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.StopLoss = market.BetDefinition.StopLoss;
                                                betPlaced.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                                            }
                                        }

                                        ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                    }
                                }
                                else if (e.ColumnIndex == infoDataGridView.Columns["SelectionLayOdd3"].Index)
                                {
                                    // Third lay price column; same steps, driven by LayOdd3.
                                    if (market.Status != MarketStatus.OPEN)
                                    {
                                        new MessageForm(string.Concat(MainFormStrings.GenericErrorMsg, "\r\n", MainFormStrings.Market, " ", market.StatusText), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                        return;
                                    }

                                    // A missing LayOdd3 falls back to 1000 and forces the form.
                                    double odd = Convert.ToDouble(s.LayOdd3 ?? 1000);
                                    // LIABILITY sizing as on the other lay columns; other modes
                                    // stake CurrentStake directly.
                                    double size = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.LIABILITY ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake;

                                    // Confirmation is forced when LayOdd3 is missing.
                                    if (((BaseForm)ParentForm).BetDefinition.ConfirmBet || s.LayOdd3 == null)
                                    {
                                        if (!infoDataGridView.Columns["SelectionProfitWhatIf"].Visible || ((BaseForm)ParentForm).OpenForms.Count == 0)
                                        {
                                            foreach (Selection s1 in market.Selections)
                                            {
                                                s1.ProfitWhatIf = s1.Profit;
                                                s1.ProfitWhatIfCommission = s1.ProfitCommission;
                                            }
                                            infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;
                                        }

                                        // Confirmation form for a LAY bet at the third lay price.
                                        PlaceBetForm frm = new PlaceBetForm(Side.LAY, s.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, size, (BaseForm)ParentForm, s);
                                        ((BaseForm)ParentForm).OpenForms.Add(frm);
                                        frm.Show(this);
                                    }
                                    else
                                    {
                                        // Direct LAY bet at LayOdd3, stake rounded to two places.
                                        Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.LAY, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                        betPlaced.SelectionName = s.NameComplete;

                                        if (market.BetDefinition.TickOffset > 0)
                                        {
                                            if (market.BetDefinition.TickOffsetStake)
                                            {
                                                if (market.BetDefinition.HedgeTickOffset)
                                                {
                                                    // Hedged lay tick target, gap without adding one, as
                                                    // on the other lay columns.
                                                    double tickOffsetLoss = betPlaced.Odd / (((betPlaced.Stake - ((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake));

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetLoss)));
                                                    betPlaced.TickOffsetHedge = 1;
                                                }
                                                else
                                                {
                                                    // Plain lay tick target, gap without adding one.
                                                    double tickOffsetProfit = ((betPlaced.Odd - 1) * betPlaced.Stake + ((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake + 1;
                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetProfit)));
                                                    betPlaced.TickOffsetHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.TicksOffset = market.BetDefinition.TickOffset;
                                                betPlaced.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                                            }
                                        }

                                        if (market.BetDefinition.StopLoss > 0)
                                        {
                                            if (market.BetDefinition.StopLossStake)
                                            {
                                                if (market.BetDefinition.HedgeStopLoss)
                                                {
                                                    // Hedged lay stop loss target, gap plus one.
                                                    double stopLossLoss = betPlaced.Odd / (((betPlaced.Stake - -((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake));

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossLoss))) + 1;
                                                    betPlaced.StopLossHedge = 1;
                                                }
                                                else
                                                {
                                                    // Plain lay stop loss target, gap plus one.
                                                    double stopLossProfit = ((betPlaced.Odd - 1) * betPlaced.Stake + -((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake + 1;
                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossProfit))) + 1;
                                                    betPlaced.StopLossHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.StopLoss = market.BetDefinition.StopLoss;
                                                betPlaced.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                                            }
                                        }

                                        ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                    }
                                }
                                else if (e.ColumnIndex == infoDataGridView.Columns["SelectionLevel"].Index)
                                {
                                    // Level column: places the selection's LevelStake as a single
                                    // bet after the same market status check as the price columns.
                                    if (market.Status != MarketStatus.OPEN)
                                    {
                                        new MessageForm(string.Concat(MainFormStrings.GenericErrorMsg, "\r\n", MainFormStrings.Market, " ", market.StatusText), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                        return;
                                    }

                                    // A LevelStake of zero places nothing. The sign picks the
                                    // side: positive backs at the best back price, negative lays
                                    // at the best lay price. There is no confirmation form and
                                    // ConfirmBet is not read on this path.
                                    if (s.LevelStake != 0)
                                    {
                                        if (s.LevelStake > 0)
                                        {
                                            // The stake is the absolute LevelStake, rounded to two
                                            // places when the bet is built: 4.256 becomes 4.26.
                                            double size = Math.Abs(s.LevelStake);
                                            // With no back price this uses 1.01 directly, since no
                                            // form is opened on this path.
                                            double odd = Convert.ToDouble(s.BackOdd ?? 1.01);

                                            Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.BACK, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                            betPlaced.SelectionName = s.NameComplete;

                                            // All four tick offset and stop loss fields are
                                            // zeroed, so the market's tick offset and stop loss
                                            // settings never apply to a levelling bet.
                                            betPlaced.TicksOffset = 0;
                                            betPlaced.TickOffsetHedge = 0;
                                            betPlaced.StopLoss = 0;
                                            betPlaced.StopLossHedge = 0;

                                            ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                        }
                                        else
                                        {
                                            // Negative LevelStake: the absolute value is the lay
                                            // stake, so −4.256 lays 4.26.
                                            double size = Math.Abs(s.LevelStake);
                                            // With no lay price this uses 1000 directly.
                                            double odd = Convert.ToDouble(s.LayOdd ?? 1000);

                                            // LAY bet with the same zeroed tick offset and stop
                                            // loss fields as the back case.
                                            Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.LAY, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                            betPlaced.SelectionName = s.NameComplete;

                                            betPlaced.TicksOffset = 0;
                                            betPlaced.TickOffsetHedge = 0;
                                            betPlaced.StopLoss = 0;
                                            betPlaced.StopLossHedge = 0;

                                            ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                        }
                                    }
                                }

                                // Runs after every left-button press that did not return early, so
                                // the pressed cell does not stay highlighted.
                                infoDataGridView.ClearSelection();
                            }
                            else if (e.Button == MouseButtons.Right && ((BaseForm)ParentForm).BetDefinition.RightClickBet)
                            {
                                // Right-click reverses the side: the best back column places a LAY
                                // bet at the best back price, sized by the LIABILITY rule used for
                                // lays.
                                if (e.ColumnIndex == infoDataGridView.Columns["SelectionBackOdd"].Index)
                                {
                                    // Same status check as on the left button; the return skips
                                    // the ClearSelection below.
                                    if (market.Status != MarketStatus.OPEN)
                                    {
                                        new MessageForm(string.Concat(MainFormStrings.GenericErrorMsg, "\r\n", MainFormStrings.Market, " ", market.StatusText), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                        return;
                                    }

                                    // A missing back price falls back to 1.01 here too and forces
                                    // the confirmation form.
                                    double odd = Convert.ToDouble(s.BackOdd ?? 1.01);
                                    // LIABILITY sizing on a back price: 10 at 3.0 gives 10 / 2 =
                                    // 5; in PROFIT or any other mode the stake is CurrentStake.
                                    double size = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.LIABILITY ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake;

                                    // Confirmation is forced when BackOdd is missing.
                                    if (((BaseForm)ParentForm).BetDefinition.ConfirmBet || s.BackOdd == null)
                                    {
                                        // On the right button the preview is reset only when the
                                        // what-if column is hidden; OpenForms is not consulted, so
                                        // an already visible preview is kept.
                                        if (!infoDataGridView.Columns["SelectionProfitWhatIf"].Visible)
                                        {
                                            foreach (Selection s1 in market.Selections)
                                            {
                                                s1.ProfitWhatIf = s1.Profit;
                                                s1.ProfitWhatIfCommission = s1.ProfitCommission;
                                            }
                                            infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;
                                        }

                                        // Confirmation form for a LAY bet at the back price,
                                        // registered in OpenForms.
                                        PlaceBetForm frm = new PlaceBetForm(Side.LAY, s.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, size, (BaseForm)ParentForm, s);
                                        ((BaseForm)ParentForm).OpenForms.Add(frm);
                                        frm.Show(this);
                                    }
                                    else
                                    {
                                        // Direct LAY bet at the best back price, stake rounded to
                                        // two places.
                                        Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.LAY, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                        betPlaced.SelectionName = s.NameComplete;

                                        // Tick offset and stop loss use the lay formulas, with the
                                        // parent form's CurrentStake alongside the bet's Stake.
                                        if (market.BetDefinition.TickOffset > 0)
                                        {
                                            if (market.BetDefinition.TickOffsetStake)
                                            {
                                                if (market.BetDefinition.HedgeTickOffset)
                                                {
                                                    // Hedged lay tick target Odd / ((Stake −
                                                    // CurrentStake·TickOffset/100) / Stake), gap without
                                                    // adding one.
                                                    double tickOffsetLoss = betPlaced.Odd / (((betPlaced.Stake - ((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake));

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetLoss)));
                                                    betPlaced.TickOffsetHedge = 1;
                                                }
                                                else
                                                {
                                                    // Plain lay tick target ((Odd − 1)·Stake +
                                                    // CurrentStake·TickOffset/100) / Stake + 1, gap
                                                    // without adding one.
                                                    double tickOffsetProfit = ((betPlaced.Odd - 1) * betPlaced.Stake + ((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake + 1;

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetProfit)));
                                                    betPlaced.TickOffsetHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.TicksOffset = market.BetDefinition.TickOffset;
                                                betPlaced.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                                            }
                                        }

                                        if (market.BetDefinition.StopLoss > 0)
                                        {
                                            if (market.BetDefinition.StopLossStake)
                                            {
                                                if (market.BetDefinition.HedgeStopLoss)
                                                {
                                                    // Hedged lay stop loss target Odd / ((Stake +
                                                    // CurrentStake·StopLoss/100) / Stake), gap plus one.
                                                    double stopLossLoss = betPlaced.Odd / (((betPlaced.Stake - -((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake));
                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossLoss))) + 1;
                                                    betPlaced.StopLossHedge = 1;
                                                }
                                                else
                                                {
                                                    // Plain lay stop loss target ((Odd − 1)·Stake −
                                                    // CurrentStake·StopLoss/100) / Stake + 1, gap plus
                                                    // one.
                                                    double stopLossProfit = ((betPlaced.Odd - 1) * betPlaced.Stake + -((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake + 1;
                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossProfit))) + 1;
                                                    betPlaced.StopLossHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.StopLoss = market.BetDefinition.StopLoss;
                                                betPlaced.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                                            }
                                        }

                                        ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                    }
                                }
                                else if (e.ColumnIndex == infoDataGridView.Columns["SelectionBackOdd2"].Index)
                                {
                                    // Right-click on the second back column: LAY bet at BackOdd2.
                                    if (market.Status != MarketStatus.OPEN)
                                    {
                                        new MessageForm(string.Concat(MainFormStrings.GenericErrorMsg, "\r\n", MainFormStrings.Market, " ", market.StatusText), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                        return;
                                    }

                                    // A missing BackOdd2 falls back to 1.01 and forces the form.
                                    double odd = Convert.ToDouble(s.BackOdd2 ?? 1.01);
                                    // LIABILITY sizing on the second back price: 8 at 5.0 gives 2.
                                    double size = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.LIABILITY ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake;

                                    if (((BaseForm)ParentForm).BetDefinition.ConfirmBet || s.BackOdd2 == null)
                                    {
                                        // Preview reset only when the what-if column is hidden, as
                                        // for every right-click column.
                                        if (!infoDataGridView.Columns["SelectionProfitWhatIf"].Visible)
                                        {
                                            foreach (Selection s1 in market.Selections)
                                            {
                                                s1.ProfitWhatIf = s1.Profit;
                                                s1.ProfitWhatIfCommission = s1.ProfitCommission;
                                            }
                                            infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;
                                        }

                                        // Confirmation form for a LAY bet at BackOdd2.
                                        PlaceBetForm frm = new PlaceBetForm(Side.LAY, s.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, size, (BaseForm)ParentForm, s);
                                        ((BaseForm)ParentForm).OpenForms.Add(frm);
                                        frm.Show(this);
                                    }
                                    else
                                    {
                                        // Direct LAY bet at BackOdd2, stake rounded to two places.
                                        Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.LAY, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                        betPlaced.SelectionName = s.NameComplete;

                                        if (market.BetDefinition.TickOffset > 0)
                                        {
                                            if (market.BetDefinition.TickOffsetStake)
                                            {
                                                if (market.BetDefinition.HedgeTickOffset)
                                                {
                                                    // Hedged lay tick target, gap without adding one.
                                                    double tickOffsetLoss = betPlaced.Odd / (((betPlaced.Stake - ((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake));

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetLoss)));
                                                    betPlaced.TickOffsetHedge = 1;
                                                }
                                                else
                                                {
                                                    // Plain lay tick target, gap without adding one.
                                                    double tickOffsetProfit = ((betPlaced.Odd - 1) * betPlaced.Stake + ((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake + 1;
                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetProfit)));
                                                    betPlaced.TickOffsetHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.TicksOffset = market.BetDefinition.TickOffset;
                                                betPlaced.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                                            }
                                        }

                                        if (market.BetDefinition.StopLoss > 0)
                                        {
                                            if (market.BetDefinition.StopLossStake)
                                            {
                                                if (market.BetDefinition.HedgeStopLoss)
                                                {
                                                    // Hedged lay stop loss target, gap plus one.
                                                    double stopLossLoss = betPlaced.Odd / (((betPlaced.Stake - -((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake));
                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossLoss))) + 1;
                                                    betPlaced.StopLossHedge = 1;
                                                }
                                                else
                                                {
                                                    // Plain lay stop loss target, gap plus one.
                                                    double stopLossProfit = ((betPlaced.Odd - 1) * betPlaced.Stake + -((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake + 1;
                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossProfit))) + 1;
                                                    betPlaced.StopLossHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.StopLoss = market.BetDefinition.StopLoss;
                                                betPlaced.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                                            }
                                        }

                                        ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                    }
                                }
                                else if (e.ColumnIndex == infoDataGridView.Columns["SelectionBackOdd3"].Index)
                                {
                                    // Right-click on the third back column: LAY bet at BackOdd3.
                                    if (market.Status != MarketStatus.OPEN)
                                    {
                                        new MessageForm(string.Concat(MainFormStrings.GenericErrorMsg, "\r\n", MainFormStrings.Market, " ", market.StatusText), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                        return;
                                    }

                                    // A missing BackOdd3 falls back to 1.01 and forces the form.
                                    double odd = Convert.ToDouble(s.BackOdd3 ?? 1.01);
                                    // LIABILITY sizing on the third back price; other modes stake
                                    // CurrentStake directly.
                                    double size = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.LIABILITY ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake;

                                    if (((BaseForm)ParentForm).BetDefinition.ConfirmBet || s.BackOdd3 == null)
                                    {
                                        // Preview reset only when the column is hidden.
                                        if (!infoDataGridView.Columns["SelectionProfitWhatIf"].Visible)
                                        {
                                            foreach (Selection s1 in market.Selections)
                                            {
                                                s1.ProfitWhatIf = s1.Profit;
                                                s1.ProfitWhatIfCommission = s1.ProfitCommission;
                                            }
                                            infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;
                                        }

                                        // Confirmation form for a LAY bet at BackOdd3.
                                        PlaceBetForm frm = new PlaceBetForm(Side.LAY, s.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, size, (BaseForm)ParentForm, s);
                                        ((BaseForm)ParentForm).OpenForms.Add(frm);
                                        frm.Show(this);
                                    }
                                    else
                                    {
                                        // Direct LAY bet at BackOdd3, stake rounded to two places.
                                        Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.LAY, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                        betPlaced.SelectionName = s.NameComplete;

                                        if (market.BetDefinition.TickOffset > 0)
                                        {
                                            if (market.BetDefinition.TickOffsetStake)
                                            {
                                                if (market.BetDefinition.HedgeTickOffset)
                                                {
                                                    // Hedged lay tick target, gap without adding one.
                                                    double tickOffsetLoss = betPlaced.Odd / (((betPlaced.Stake - ((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake));

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetLoss)));
                                                    betPlaced.TickOffsetHedge = 1;
                                                }
                                                else
                                                {
                                                    // Plain lay tick target, gap without adding one.
                                                    double tickOffsetProfit = ((betPlaced.Odd - 1) * betPlaced.Stake + ((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake + 1;
                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetProfit)));
                                                    betPlaced.TickOffsetHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.TicksOffset = market.BetDefinition.TickOffset;
                                                betPlaced.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                                            }
                                        }

                                        if (market.BetDefinition.StopLoss > 0)
                                        {
                                            if (market.BetDefinition.StopLossStake)
                                            {
                                                if (market.BetDefinition.HedgeStopLoss)
                                                {
                                                    // Hedged lay stop loss target, gap plus one.
                                                    double stopLossLoss = betPlaced.Odd / (((betPlaced.Stake - -((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake));

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossLoss))) + 1;
                                                    betPlaced.StopLossHedge = 1;
                                                }
                                                else
                                                {
                                                    // Plain lay stop loss target, gap plus one.
                                                    double stopLossProfit = ((betPlaced.Odd - 1) * betPlaced.Stake + -((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake + 1;
                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossProfit))) + 1;
                                                    betPlaced.StopLossHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.StopLoss = market.BetDefinition.StopLoss;
                                                betPlaced.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                                            }
                                        }

                                        ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                    }
                                }
                                else if (e.ColumnIndex == infoDataGridView.Columns["SelectionLayOdd"].Index)
                                {
                                    // Right-click on the best lay column places a BACK bet at the
                                    // best lay price, sized by the PROFIT rule used for backs and
                                    // with the back tick-offset formulas.
                                    if (market.Status != MarketStatus.OPEN)
                                    {
                                        new MessageForm(string.Concat(MainFormStrings.GenericErrorMsg, "\r\n", MainFormStrings.Market, " ", market.StatusText), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                        return;
                                    }

                                    // A missing lay price falls back to 1000 and forces the
                                    // confirmation form.
                                    double odd = Convert.ToDouble(s.LayOdd ?? 1000);
                                    // PROFIT sizing on a lay price: a CurrentStake of 10 at 6.0
                                    // gives 10 / 5 = 2, which wins 10.
                                    double size = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.PROFIT ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake;

                                    if (((BaseForm)ParentForm).BetDefinition.ConfirmBet || s.LayOdd == null)
                                    {
                                        // Preview reset only when the what-if column is hidden.
                                        if (!infoDataGridView.Columns["SelectionProfitWhatIf"].Visible)
                                        {
                                            foreach (Selection s1 in market.Selections)
                                            {
                                                s1.ProfitWhatIf = s1.Profit;
                                                s1.ProfitWhatIfCommission = s1.ProfitCommission;
                                            }
                                            infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;
                                        }

                                        // Confirmation form for a BACK bet at the lay price,
                                        // registered in OpenForms.
                                        PlaceBetForm frm = new PlaceBetForm(Side.BACK, s.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, size, (BaseForm)ParentForm, s);
                                        ((BaseForm)ParentForm).OpenForms.Add(frm);
                                        frm.Show(this);
                                    }
                                    else
                                    {
                                        // Direct BACK bet at the best lay price, stake rounded to
                                        // two places.
                                        Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.BACK, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                        betPlaced.SelectionName = s.NameComplete;

                                        if (market.BetDefinition.TickOffset > 0)
                                        {
                                            if (market.BetDefinition.TickOffsetStake)
                                            {
                                                if (market.BetDefinition.HedgeTickOffset)
                                                {
                                                    // Back formula: Odd / (1 + TickOffset/100), gap plus
                                                    // one; 6.0 with TickOffset 20 gives 5.0.
                                                    double tickOffsetallLoss = betPlaced.Odd / (((betPlaced.Stake * (market.BetDefinition.TickOffset / 100d)) + betPlaced.Stake) / betPlaced.Stake);

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetallLoss))) + 1;
                                                    betPlaced.TickOffsetHedge = 1;
                                                }
                                                else
                                                {
                                                    // Back formula Odd − TickOffset/100: 6.0 with 20
                                                    // gives 5.8, gap plus one.
                                                    double tickOffsetProfit = ((betPlaced.Odd - 1) * betPlaced.Stake - betPlaced.Stake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake + 1;

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetProfit))) + 1;
                                                    betPlaced.TickOffsetHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.TicksOffset = market.BetDefinition.TickOffset;
                                                betPlaced.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                                            }
                                        }

                                        if (market.BetDefinition.StopLoss > 0)
                                        {
                                            if (market.BetDefinition.StopLossStake)
                                            {
                                                if (market.BetDefinition.HedgeStopLoss)
                                                {
                                                    // Back stop loss Odd / (1 − StopLoss/100): 6.0 with
                                                    // 20 gives 7.5, gap without adding one.
                                                    double stopLossllLoss = betPlaced.Odd / (((-betPlaced.Stake * (market.BetDefinition.StopLoss / 100d)) + betPlaced.Stake) / betPlaced.Stake);

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossllLoss)));
                                                    betPlaced.StopLossHedge = 1;
                                                }
                                                else
                                                {
                                                    // Back stop loss Odd + StopLoss/100: 6.0 with 20
                                                    // gives 6.2, gap without adding one.
                                                    double stopLossProfit = ((betPlaced.Odd - 1) * betPlaced.Stake - -betPlaced.Stake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake + 1;

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossProfit)));
                                                    betPlaced.StopLossHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.StopLoss = market.BetDefinition.StopLoss;
                                                betPlaced.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                                            }
                                        }

                                        ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                    }
                                }
                                else if (e.ColumnIndex == infoDataGridView.Columns["SelectionLayOdd2"].Index)
                                {
                                    // Right-click on the second lay column: BACK bet at LayOdd2.
                                    if (market.Status != MarketStatus.OPEN)
                                    {
                                        new MessageForm(string.Concat(MainFormStrings.GenericErrorMsg, "\r\n", MainFormStrings.Market, " ", market.StatusText), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                        return;
                                    }

                                    // A missing LayOdd2 falls back to 1000 and forces the form.
                                    double odd = Convert.ToDouble(s.LayOdd2 ?? 1000);
                                    // PROFIT sizing on the second lay price.
                                    double size = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.PROFIT ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake;

                                    if (((BaseForm)ParentForm).BetDefinition.ConfirmBet || s.LayOdd2 == null)
                                    {
                                        // Preview reset only when the column is hidden.
                                        if (!infoDataGridView.Columns["SelectionProfitWhatIf"].Visible)
                                        {
                                            foreach (Selection s1 in market.Selections)
                                            {
                                                s1.ProfitWhatIf = s1.Profit;
                                                s1.ProfitWhatIfCommission = s1.ProfitCommission;
                                            }
                                            infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;
                                        }

                                        // Confirmation form for a BACK bet at LayOdd2.
                                        PlaceBetForm frm = new PlaceBetForm(Side.BACK, s.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, size, (BaseForm)ParentForm, s);
                                        ((BaseForm)ParentForm).OpenForms.Add(frm);
                                        frm.Show(this);
                                    }
                                    else
                                    {
                                        // Direct BACK bet at LayOdd2, stake rounded to two places.
                                        Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.BACK, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                        betPlaced.SelectionName = s.NameComplete;

                                        if (market.BetDefinition.TickOffset > 0)
                                        {
                                            if (market.BetDefinition.TickOffsetStake)
                                            {
                                                if (market.BetDefinition.HedgeTickOffset)
                                                {
                                                    // Back hedged tick target, gap plus one.
                                                    double tickOffsetallLoss = betPlaced.Odd / (((betPlaced.Stake * (market.BetDefinition.TickOffset / 100d)) + betPlaced.Stake) / betPlaced.Stake);

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetallLoss))) + 1;
                                                    betPlaced.TickOffsetHedge = 1;
                                                }
                                                else
                                                {
                                                    // Back plain tick target, gap plus one.
                                                    double tickOffsetProfit = ((betPlaced.Odd - 1) * betPlaced.Stake - betPlaced.Stake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake + 1;

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetProfit))) + 1;
                                                    betPlaced.TickOffsetHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.TicksOffset = market.BetDefinition.TickOffset;
                                                betPlaced.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                                            }
                                        }

                                        if (market.BetDefinition.StopLoss > 0)
                                        {
                                            if (market.BetDefinition.StopLossStake)
                                            {
                                                if (market.BetDefinition.HedgeStopLoss)
                                                {
                                                    // Back hedged stop loss target, gap without adding
                                                    // one.
                                                    double stopLossllLoss = betPlaced.Odd / (((-betPlaced.Stake * (market.BetDefinition.StopLoss / 100d)) + betPlaced.Stake) / betPlaced.Stake);

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossllLoss)));
                                                    betPlaced.StopLossHedge = 1;
                                                }
                                                else
                                                {
                                                    // Back plain stop loss target, gap without adding
                                                    // one.
                                                    double stopLossProfit = ((betPlaced.Odd - 1) * betPlaced.Stake - -betPlaced.Stake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake + 1;

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossProfit)));
                                                    betPlaced.StopLossHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.StopLoss = market.BetDefinition.StopLoss;
                                                betPlaced.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                                            }
                                        }

                                        ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                    }
                                }
                                else if (e.ColumnIndex == infoDataGridView.Columns["SelectionLayOdd3"].Index)
                                {
                                    // Right-click on the third lay column: BACK bet at LayOdd3.
                                    if (market.Status != MarketStatus.OPEN)
                                    {
                                        new MessageForm(string.Concat(MainFormStrings.GenericErrorMsg, "\r\n", MainFormStrings.Market, " ", market.StatusText), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                        return;
                                    }

                                    // A missing LayOdd3 falls back to 1000 and forces the form.
                                    double odd = Convert.ToDouble(s.LayOdd3 ?? 1000);
                                    // PROFIT sizing on the third lay price.
                                    double size = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.PROFIT ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake;

                                    if (((BaseForm)ParentForm).BetDefinition.ConfirmBet || s.LayOdd3 == null)
                                    {
                                        // Preview reset only when the column is hidden.
                                        if (!infoDataGridView.Columns["SelectionProfitWhatIf"].Visible)
                                        {
                                            foreach (Selection s1 in market.Selections)
                                            {
                                                s1.ProfitWhatIf = s1.Profit;
                                                s1.ProfitWhatIfCommission = s1.ProfitCommission;
                                            }
                                            infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;
                                        }

                                        // Confirmation form for a BACK bet at LayOdd3.
                                        PlaceBetForm frm = new PlaceBetForm(Side.BACK, s.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, size, (BaseForm)ParentForm, s);
                                        ((BaseForm)ParentForm).OpenForms.Add(frm);
                                        frm.Show(this);
                                    }
                                    else
                                    {
                                        // Direct BACK bet at LayOdd3, stake rounded to two places.
                                        Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.BACK, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                        betPlaced.SelectionName = s.NameComplete;

                                        if (market.BetDefinition.TickOffset > 0)
                                        {
                                            if (market.BetDefinition.TickOffsetStake)
                                            {
                                                if (market.BetDefinition.HedgeTickOffset)
                                                {
                                                    // Back hedged tick target, gap plus one.
                                                    double tickOffsetallLoss = betPlaced.Odd / (((betPlaced.Stake * (market.BetDefinition.TickOffset / 100d)) + betPlaced.Stake) / betPlaced.Stake);

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetallLoss))) + 1;
                                                    betPlaced.TickOffsetHedge = 1;
                                                }
                                                else
                                                {
                                                    // Back plain tick target, gap plus one.
                                                    double tickOffsetProfit = ((betPlaced.Odd - 1) * betPlaced.Stake - betPlaced.Stake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake + 1;

                                                    betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetProfit))) + 1;
                                                    betPlaced.TickOffsetHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.TicksOffset = market.BetDefinition.TickOffset;
                                                betPlaced.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                                            }
                                        }

                                        if (market.BetDefinition.StopLoss > 0)
                                        {
                                            if (market.BetDefinition.StopLossStake)
                                            {
                                                if (market.BetDefinition.HedgeStopLoss)
                                                {
                                                    // Back hedged stop loss target, gap without adding
                                                    // one.
                                                    double stopLossllLoss = betPlaced.Odd / (((-betPlaced.Stake * (market.BetDefinition.StopLoss / 100d)) + betPlaced.Stake) / betPlaced.Stake);

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossllLoss)));
                                                    betPlaced.StopLossHedge = 1;
                                                }
                                                else
                                                {
                                                    // Back plain stop loss target, gap without adding
                                                    // one.
                                                    double stopLossProfit = ((betPlaced.Odd - 1) * betPlaced.Stake - -betPlaced.Stake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake + 1;

                                                    betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossProfit)));
                                                    betPlaced.StopLossHedge = 0;
                                                }
                                            }
                                            else
                                            {
                                                betPlaced.StopLoss = market.BetDefinition.StopLoss;
                                                betPlaced.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                                            }
                                        }

                                        ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                    }
                                }

                                // Clears the highlight after right-button handling too, unless a
                                // status check returned early.
                                infoDataGridView.ClearSelection();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookup, a form constructor or PlaceBet is logged and leaves
                // the grid as it was.
                if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Previews what betting the hovered price at the current stake would do to each
        /// selection's profit, writing the result into the ProfitWhatIf fields the what-if column
        /// shows, and then tells the parent form which selection is active. It only previews when
        /// no dialog is registered in OpenForms.
        /// </summary>
        private void infoDataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Layout is suspended around the column visibility changes and resumed after the
            // catch.
            infoDataGridView.SuspendLayout();

            try
            {
                // While the parent's place-bet timer label is visible the preview column is hidden
                // and nothing else happens for this hover.
                if (((BaseForm)ParentForm).IsPlaceBetTimerLabelVisible)
                {
                    infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = false;
                }
                else if (e.RowIndex > -1 && ((BaseForm)ParentForm).OpenForms.Count == 0)
                {
                    // Data rows only, and only with no dialog registered; a registered
                    // PlaceBetForm keeps its own preview untouched.
                    DataGridViewRow row = infoDataGridView.Rows[e.RowIndex];

                    // Same Id and Handicap lookup as the press handler.
                    long selectionId = (long)row.Cells["SelectionId"].Value;
                    double handicap = (double)row.Cells["Handicap"].Value;

                    if (market != null && market.Selections != null)
                    {
                        // A null result skips both the preview and SetActiveSelection.
                        Selection sel = market.Selections.FirstOrDefault(l => l.Id == selectionId && l.Handicap == handicap);

                        if (sel != null && e.RowIndex >= 0 && infoDataGridView.Rows.Count > e.RowIndex)
                        {
                            // Moving onto the Sep column keeps the previous preview, since both
                            // this reset and the hide at the end skip Sep; every other column
                            // starts from the real profit.
                            if (e.ColumnIndex != infoDataGridView.Columns["Sep"].Index)
                            {
                                foreach (Selection s in market.Selections)
                                {
                                    s.ProfitWhatIf = s.Profit;
                                    s.ProfitWhatIfCommission = s.ProfitCommission;
                                }
                            }

                            // Best back price: the hovered selection gains the back winnings and,
                            // in ODDS markets, every other selection loses the stake.
                            if (e.ColumnIndex == infoDataGridView.Columns["SelectionBackOdd"].Index)
                            {
                                // A missing price gives no preview; the values just reset from
                                // Profit stay and the column keeps its visibility.
                                if (sel.BackOdd != null)
                                {
                                    infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;

                                    double odd = Convert.ToDouble(sel.BackOdd ?? 1.01);
                                    // Here the stake is rounded to two places before use, as a
                                    // direct bet would be: PROFIT mode, CurrentStake 10 at 4.0
                                    // gives 3.333, rounded to 3.33.
                                    double size = Math.Round(((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.PROFIT ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake, 2);

                                    // The hovered selection gains (odd − 1) × size on top of its
                                    // profit: 3.0 × 3.33 = 9.99.
                                    sel.ProfitWhatIf = sel.ProfitWhatIf + ((odd - 1) * size);

                                    // Positive what-if values are scaled by BFCommission; zero and
                                    // losses are copied unchanged, so commission only affects
                                    // winnings.
                                    sel.ProfitWhatIfCommission = sel.ProfitWhatIf > 0 ? sel.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission : sel.ProfitWhatIf;

                                    // Only in ODDS markets do the other selections change; in
                                    // other betting types only the hovered row's preview moves.
                                    if (market.BettingType == MarketBettingType.ODDS)
                                    {
                                        // Others are picked by Id only, so a row sharing the
                                        // hovered Id at another handicap is left out too.
                                        foreach (Selection s in market.Selections.Where(l => l.Id != sel.Id))
                                        {
                                            // Every other selection loses the stake: with size
                                            // 3.33, a profit of 0 becomes −3.33.
                                            s.ProfitWhatIf = s.ProfitWhatIf - size;
                                            // Same commission rule applied to each other
                                            // selection's new value.
                                            s.ProfitWhatIfCommission = s.ProfitWhatIf > 0 ? s.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission : s.ProfitWhatIf;
                                        }
                                    }
                                }
                            }
                            else if (e.ColumnIndex == infoDataGridView.Columns["SelectionBackOdd2"].Index)
                            {
                                // Second back price preview: same arithmetic with BackOdd2.
                                if (sel.BackOdd2 != null)
                                {
                                    infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;

                                    double odd = Convert.ToDouble(sel.BackOdd2 ?? 1.01);
                                    // Stake rounded to two places; in stake mode a CurrentStake of
                                    // 5 stays 5.
                                    double size = Math.Round(((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.PROFIT ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake, 2);

                                    // At BackOdd2 of 2.5 with size 5 the hovered row gains 7.5.
                                    sel.ProfitWhatIf = sel.ProfitWhatIf + ((odd - 1) * size);

                                    sel.ProfitWhatIfCommission = sel.ProfitWhatIf > 0 ? sel.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission : sel.ProfitWhatIf;

                                    if (market.BettingType == MarketBettingType.ODDS)
                                    {
                                        foreach (Selection s in market.Selections.Where(l => l.Id != sel.Id))
                                        {
                                            // In ODDS markets the others each lose 5.
                                            s.ProfitWhatIf = s.ProfitWhatIf - size;
                                            s.ProfitWhatIfCommission = s.ProfitWhatIf > 0 ? s.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission : s.ProfitWhatIf;
                                        }
                                    }
                                }
                            }
                            else if (e.ColumnIndex == infoDataGridView.Columns["SelectionBackOdd3"].Index)
                            {
                                // Third back price preview: same arithmetic with BackOdd3.
                                if (sel.BackOdd3 != null)
                                {
                                    infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;

                                    double odd = Convert.ToDouble(sel.BackOdd3 ?? 1.01);
                                    // PROFIT mode at 11.0 with CurrentStake 10 gives a size of 1.
                                    double size = Math.Round(((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.PROFIT ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake, 2);

                                    // Gain of (11.0 − 1) × 1 = 10 on the hovered row.
                                    sel.ProfitWhatIf = sel.ProfitWhatIf + ((odd - 1) * size);

                                    sel.ProfitWhatIfCommission = sel.ProfitWhatIf > 0 ? sel.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission : sel.ProfitWhatIf;

                                    if (market.BettingType == MarketBettingType.ODDS)
                                    {
                                        foreach (Selection s in market.Selections.Where(l => l.Id != sel.Id))
                                        {
                                            // Others lose 1 each in ODDS markets.
                                            s.ProfitWhatIf = s.ProfitWhatIf - size;
                                            s.ProfitWhatIfCommission = s.ProfitWhatIf > 0 ? s.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission : s.ProfitWhatIf;
                                        }
                                    }
                                }
                            }
                            else if (e.ColumnIndex == infoDataGridView.Columns["SelectionLayOdd"].Index)
                            {
                                // Best lay price: the hovered selection loses the liability and,
                                // in ODDS markets, every other selection gains the stake.
                                if (sel.LayOdd != null)
                                {
                                    infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;

                                    // The 1000 fallback is not used here because the null check
                                    // above already skipped missing prices.
                                    double odd = Convert.ToDouble(sel.LayOdd ?? 1000);

                                    // LIABILITY mode: CurrentStake 10 at 3.0 gives a size of 5;
                                    // other modes use 10.
                                    double size = Math.Round(((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.LIABILITY ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake, 2);

                                    // The hovered row loses (odd − 1) × size: 2 × 5 = 10.
                                    sel.ProfitWhatIf = sel.ProfitWhatIf - ((odd - 1) * size);

                                    sel.ProfitWhatIfCommission = sel.ProfitWhatIf > 0 ? sel.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission : sel.ProfitWhatIf;

                                    if (market.BettingType == MarketBettingType.ODDS)
                                    {
                                        foreach (Selection s in market.Selections.Where(l => l.Id != sel.Id))
                                        {
                                            // In ODDS markets each other selection gains the lay
                                            // stake, 5 in this example.
                                            s.ProfitWhatIf = s.ProfitWhatIf + size;
                                            s.ProfitWhatIfCommission = s.ProfitWhatIf > 0 ? s.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission : s.ProfitWhatIf;
                                        }
                                    }
                                }
                            }
                            else if (e.ColumnIndex == infoDataGridView.Columns["SelectionLayOdd2"].Index)
                            {
                                // Second lay price preview: same arithmetic with LayOdd2.
                                if (sel.LayOdd2 != null)
                                {
                                    infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;

                                    double odd = Convert.ToDouble(sel.LayOdd2 ?? 1000);

                                    // LIABILITY mode at 6.0 with CurrentStake 10 gives 2.
                                    double size = Math.Round(((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.LIABILITY ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake, 2);

                                    // Hovered row loses 5 × 2 = 10.
                                    sel.ProfitWhatIf = sel.ProfitWhatIf - ((odd - 1) * size);

                                    sel.ProfitWhatIfCommission = sel.ProfitWhatIf > 0 ? sel.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission : sel.ProfitWhatIf;

                                    if (market.BettingType == MarketBettingType.ODDS)
                                    {
                                        foreach (Selection s in market.Selections.Where(l => l.Id != sel.Id))
                                        {
                                            // Others gain 2 each in ODDS markets.
                                            s.ProfitWhatIf = s.ProfitWhatIf + size;
                                            s.ProfitWhatIfCommission = s.ProfitWhatIf > 0 ? s.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission : s.ProfitWhatIf;
                                        }
                                    }
                                }
                            }
                            else if (e.ColumnIndex == infoDataGridView.Columns["SelectionLayOdd3"].Index)
                            {
                                // Third lay price preview: same arithmetic with LayOdd3.
                                if (sel.LayOdd3 != null)
                                {
                                    infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;

                                    double odd = Convert.ToDouble(sel.LayOdd3 ?? 1000);

                                    // Stake rounded to two places: LIABILITY mode at 4.0 with
                                    // CurrentStake 10 gives 3.33.
                                    double size = Math.Round(((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.LIABILITY ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake, 2);

                                    // Hovered row loses 3 × 3.33 = 9.99.
                                    sel.ProfitWhatIf = sel.ProfitWhatIf - ((odd - 1) * size);

                                    sel.ProfitWhatIfCommission = sel.ProfitWhatIf > 0 ? sel.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission : sel.ProfitWhatIf;

                                    if (market.BettingType == MarketBettingType.ODDS)
                                    {
                                        foreach (Selection s in market.Selections.Where(l => l.Id != sel.Id))
                                        {
                                            // Others gain 3.33 each in ODDS markets.
                                            s.ProfitWhatIf = s.ProfitWhatIf + size;
                                            s.ProfitWhatIfCommission = s.ProfitWhatIf > 0 ? s.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission : s.ProfitWhatIf;
                                        }
                                    }
                                }
                            }
                            else if (e.ColumnIndex != infoDataGridView.Columns["Sep"].Index)
                            {
                                // Any other non-Sep column hides the preview; SetActiveSelection
                                // below still runs for every column of a found row.
                                infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = false;
                            }

                            ((BaseForm)ParentForm).SetActiveSelection(sel);
                        }
                    }
                }
                else if (e.RowIndex < 0 && ((BaseForm)ParentForm).OpenForms.Count == 0)
                {
                    // Hovering the header row with no dialog registered hides the preview; the
                    // values are not reset here.
                    infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = false;
                }
            }
            catch
            { }

            // Reached even after the empty catch swallows an error, so a failed hover never leaves
            // the grid's layout suspended.
            infoDataGridView.ResumeLayout();
        }

        /// <summary>
        /// Binds the control to a market. The field is set first, even for a null market or one
        /// with no selections, but in those cases the grid, headers and bindings keep whatever they
        /// showed before.
        /// </summary>
        public void Render(Market market)
        {
            try
            {
                // From here on every handler looks up selections in this market.
                this.market = market;

                // The whole layout and binding setup runs only for a market with at least one
                // selection.
                if (market != null && market.Selections != null && market.Selections.Count > 0)
                {
                    // Columns 9, 10, 14 and 15 are the second and third back and lay price
                    // columns; SimpleGrid hides them, leaving only the best back and lay prices.
                    infoDataGridView.Columns[9].Visible = infoDataGridView.Columns[10].Visible = infoDataGridView.Columns[14].Visible = infoDataGridView.Columns[15].Visible = !((BaseForm)ParentForm).BetDefinition.SimpleGrid;

                    // The toggle icon follows SimpleGrid: one image while the grid is simple, the
                    // other while it is expanded.
                    sizeGridPictureBox.Image = ((BaseForm)ParentForm).BetDefinition.SimpleGrid ? Resources.aument_grid : Resources.redzr_grid;

                    // The tooltip names the other layout: SimpleGrid text while expanded,
                    // ExpandGrid text while simple.
                    tlToolTip.SetToolTip(sizeGridPictureBox, !((BaseForm)ParentForm).BetDefinition.SimpleGrid ? MainFormStrings.SimpleGrid : MainFormStrings.ExpandGrid);

                    // Clearing first avoids a second binding to the same two properties when
                    // Render is called again.
                    DataBindings.Clear();

                    // BackOverroundText flows into BackOverround, whose setter updates the
                    // SelectionBackOdd3 header through ChangeOverround.
                    DataBindings.Add(new Binding("BackOverround", market, "BackOverroundText"));
                    // LayOverroundText flows into LayOverround and the SelectionLayOdd3 header.
                    DataBindings.Add(new Binding("LayOverround", market, "LayOverroundText"));

                    // The grid is made visible here, so a market without selections never reveals
                    // it through Render.
                    infoDataGridView.Visible = true;
                    // The Image column shows only for event id "7"; for any other id it is hidden.
                    infoDataGridView.Columns["Image"].Visible = market.EventId == "7";
                    // Number and Star show for event id "7" or "4339" and are hidden for every
                    // other id.
                    infoDataGridView.Columns["Number"].Visible = infoDataGridView.Columns["Star"].Visible = market.EventId == "7" || market.EventId == "4339";

                    // With BetfairCommission on, the profit column reads ProfitCommission;
                    // SetBetfairCommission changes the same three property names later without a
                    // new Render.
                    infoDataGridView.Columns["SelectionProfit"].DataPropertyName = ((BaseForm)ParentForm).BetDefinition.BetfairCommission ? "ProfitCommission" : "Profit";
                    // The what-if column follows the same setting, so CellMouseEnter's plain and
                    // commission values are both kept up to date.
                    infoDataGridView.Columns["SelectionProfitWhatIf"].DataPropertyName = ((BaseForm)ParentForm).BetDefinition.BetfairCommission ? "ProfitWhatIfCommission" : "ProfitWhatIf";
                    // The level column follows the same setting.
                    infoDataGridView.Columns["SelectionLevel"].DataPropertyName = ((BaseForm)ParentForm).BetDefinition.BetfairCommission ? "LevelCommission" : "Level";

                    // The grid is bound to the market's Selections list itself, so rows follow its
                    // order and each handler can find a row's selection again by Id and Handicap.
                    infoDataGridView.DataSource = market.Selections;
                    infoDataGridView.AllowUserToAddRows = false;

                    // Clear selection (problema do runner que nasce selecionado)
                    infoDataGridView.ClearSelection();

                    // Header tooltips are set after binding, once the columns are known to exist.
                    infoDataGridView.Columns["SelectionProfit"].HeaderCell.ToolTipText = MainFormStrings.ProfitAndLoss;
                    infoDataGridView.Columns["SelectionProfitWhatIf"].HeaderCell.ToolTipText = MainFormStrings.WhatIf;
                    // Both outer price headers, which carry the overround texts, get the same
                    // tooltip.
                    infoDataGridView.Columns["SelectionBackOdd3"].HeaderCell.ToolTipText = MainFormStrings.Overround;
                    infoDataGridView.Columns["SelectionLayOdd3"].HeaderCell.ToolTipText = MainFormStrings.Overround;
                    // The SelectionWOM header gets its own tooltip from the localized strings.
                    infoDataGridView.Columns["SelectionWOM"].HeaderCell.ToolTipText = MainFormStrings.WOM;
                }
            }
            catch (Exception ex)
            {
                // Failures, including a parent form that is not a BaseForm, are logged only when a
                // parent form exists.
                if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Switches the profit, what-if and level columns between plain and commission properties
        /// without calling Render again.
        /// </summary>
        public void SetBetfairCommission(bool active)
        {
            try
            {
                // Same three property names Render picks, chosen from the argument instead of the
                // parent's BetDefinition.
                infoDataGridView.Columns["SelectionProfit"].DataPropertyName = active ? "ProfitCommission" : "Profit";
                infoDataGridView.Columns["SelectionProfitWhatIf"].DataPropertyName = active ? "ProfitWhatIfCommission" : "ProfitWhatIf";
                infoDataGridView.Columns["SelectionLevel"].DataPropertyName = active ? "LevelCommission" : "Level";
                // Mono's grid keeps the properties it bound when DataSource was set, so the grid is
                // bound again to what it shows (nothing, when locked).
                object dataSource = infoDataGridView.DataSource;
                infoDataGridView.DataSource = null;
                infoDataGridView.DataSource = dataSource;
            }
            catch (Exception ex)
            {
                if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Toggles SimpleGrid on the parent form's BetDefinition, so the choice also holds for
        /// later Render calls, then updates columns, icon and tooltip the same way Render does.
        /// </summary>
        private void sizeGridPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                ((BaseForm)ParentForm).BetDefinition.SimpleGrid = !((BaseForm)ParentForm).BetDefinition.SimpleGrid;

                // Same four columns as Render, shown only when the grid is not simple.
                infoDataGridView.Columns[9].Visible = infoDataGridView.Columns[10].Visible = infoDataGridView.Columns[14].Visible = infoDataGridView.Columns[15].Visible = !((BaseForm)ParentForm).BetDefinition.SimpleGrid;
                // Icon swapped to match the new state.
                sizeGridPictureBox.Image = ((BaseForm)ParentForm).BetDefinition.SimpleGrid ? Resources.aument_grid : Resources.redzr_grid;

                // Tooltip swapped to name the other layout.
                tlToolTip.SetToolTip(sizeGridPictureBox, !((BaseForm)ParentForm).BetDefinition.SimpleGrid ? MainFormStrings.SimpleGrid : MainFormStrings.ExpandGrid);
            }
            catch (Exception ex)
            {
                if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Places a bet on the selection in the given row as if its best back or best lay cell had
        /// been pressed with the left button, for callers that have a row index rather than a mouse
        /// event. An index outside the rows does nothing, and the grid selection is not cleared
        /// afterwards.
        /// </summary>
        public void PlaceBet(Side side, int rowIndex)
        {
            try
            {
                // Row bounds are checked before the row is read.
                if (rowIndex > -1 && rowIndex < infoDataGridView.Rows.Count)
                {
                    DataGridViewRow row = infoDataGridView.Rows[rowIndex];
                    // Same Id and Handicap lookup as the mouse handlers.
                    long selectionId = (long)row.Cells["SelectionId"].Value;
                    double handicap = (double)row.Cells["Handicap"].Value;

                    if (market != null && market.Selections != null)
                    {
                        // No matching selection means no bet.
                        Selection s = market.Selections.FirstOrDefault(l => l.Id == selectionId && l.Handicap == handicap);

                        // ParentForm is checked once here for every cast below.
                        if (s != null && ParentForm != null)
                        {
                            // BACK bets use the best back price; any other side value takes the
                            // lay path.
                            if (side == Side.BACK)
                            {
                                // Same market status check and message as a mouse press.
                                if (market.Status != MarketStatus.OPEN)
                                {
                                    new MessageForm(string.Concat(MainFormStrings.GenericErrorMsg, "\r\n", MainFormStrings.Market, " ", market.StatusText), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                    return;
                                }

                                // An explicit null test with the same 1.01 fallback as the mouse
                                // path, again only prefilling the confirmation form.
                                double odd = s.BackOdd != null ? Convert.ToDouble(s.BackOdd) : 1.01;
                                // PROFIT sizing: 10 at 3.0 gives 5; other modes stake
                                // CurrentStake.
                                double size = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.PROFIT ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake;

                                // Confirmation is forced when BackOdd is missing.
                                if (((BaseForm)ParentForm).BetDefinition.ConfirmBet || s.BackOdd == null)
                                {
                                    // Same preview reset rule as a left-button press on the best
                                    // back column.
                                    if (!infoDataGridView.Columns["SelectionProfitWhatIf"].Visible || ((BaseForm)ParentForm).OpenForms.Count == 0)
                                    {
                                        foreach (Selection s1 in market.Selections)
                                        {
                                            s1.ProfitWhatIf = s1.Profit;
                                            s1.ProfitWhatIfCommission = s1.ProfitCommission;
                                        }
                                        infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;
                                    }

                                    // Confirmation form for a BACK bet, registered in OpenForms.
                                    PlaceBetForm frm = new PlaceBetForm(Side.BACK, s.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, size, (BaseForm)ParentForm, s);
                                    ((BaseForm)ParentForm).OpenForms.Add(frm);
                                    frm.Show(this);
                                }
                                else
                                {
                                    // Direct BACK bet with the stake rounded to two places.
                                    Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.BACK, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                    betPlaced.SelectionName = s.NameComplete;

                                    // Tick offset and stop loss read the market's BetDefinition,
                                    // as on the mouse path.
                                    if (market.BetDefinition.TickOffset > 0)
                                    {
                                        if (market.BetDefinition.TickOffsetStake)
                                        {
                                            if (market.BetDefinition.HedgeTickOffset)
                                            {
                                                // Hedged back target Odd / (1 + TickOffset/100), gap
                                                // plus one.
                                                double tickOffsetallLoss = betPlaced.Odd / (((betPlaced.Stake * (market.BetDefinition.TickOffset / 100d)) + betPlaced.Stake) / betPlaced.Stake);

                                                betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetallLoss))) + 1;
                                                betPlaced.TickOffsetHedge = 1;
                                            }
                                            else
                                            {
                                                // Plain back target Odd − TickOffset/100, gap plus
                                                // one.
                                                double tickOffsetProfit = ((betPlaced.Odd - 1) * betPlaced.Stake - betPlaced.Stake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake + 1;

                                                betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetProfit))) + 1;
                                                betPlaced.TickOffsetHedge = 0;
                                            }
                                        }
                                        else
                                        {
                                            betPlaced.TicksOffset = market.BetDefinition.TickOffset;
                                            betPlaced.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                                        }
                                    }

                                    if (market.BetDefinition.StopLoss > 0)
                                    {
                                        if (market.BetDefinition.StopLossStake)
                                        {
                                            if (market.BetDefinition.HedgeStopLoss)
                                            {
                                                // Hedged back stop loss Odd / (1 − StopLoss/100),
                                                // gap without adding one.
                                                double stopLossllLoss = betPlaced.Odd / (((-betPlaced.Stake * (market.BetDefinition.StopLoss / 100d)) + betPlaced.Stake) / betPlaced.Stake);

                                                betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossllLoss)));
                                                betPlaced.StopLossHedge = 1;
                                            }
                                            else
                                            {
                                                // Plain back stop loss Odd + StopLoss/100, gap
                                                // without adding one.
                                                double stopLossProfit = ((betPlaced.Odd - 1) * betPlaced.Stake - -betPlaced.Stake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake + 1;

                                                betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossProfit)));
                                                betPlaced.StopLossHedge = 0;
                                            }
                                        }
                                        else
                                        {
                                            betPlaced.StopLoss = market.BetDefinition.StopLoss;
                                            betPlaced.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                                        }
                                    }

                                    ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                }
                            }
                            else
                            {
                                // LAY path: same status check.
                                if (market.Status != MarketStatus.OPEN)
                                {
                                    new MessageForm(string.Concat(MainFormStrings.GenericErrorMsg, "\r\n", MainFormStrings.Market, " ", market.StatusText), MainFormStrings.GenericErrorTitle).ShowDialog(this);
                                    return;
                                }

                                // Same 1000 fallback as the mouse path, reaching only the
                                // confirmation form.
                                double odd = s.LayOdd != null ? Convert.ToDouble(s.LayOdd) : 1000d;
                                // LIABILITY sizing: 10 at 5.0 gives 2.5; other modes stake
                                // CurrentStake.
                                double size = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.LIABILITY ? ((BaseForm)ParentForm).BetDefinition.CurrentStake / (odd - 1) : ((BaseForm)ParentForm).BetDefinition.CurrentStake;

                                // Confirmation is forced when LayOdd is missing.
                                if (((BaseForm)ParentForm).BetDefinition.ConfirmBet || s.LayOdd == null)
                                {
                                    if (!infoDataGridView.Columns["SelectionProfitWhatIf"].Visible || ((BaseForm)ParentForm).OpenForms.Count == 0)
                                    {
                                        foreach (Selection s1 in market.Selections)
                                        {
                                            s1.ProfitWhatIf = s1.Profit;
                                            s1.ProfitWhatIfCommission = s1.ProfitCommission;
                                        }
                                        infoDataGridView.Columns["SelectionProfitWhatIf"].Visible = true;
                                    }

                                    // Confirmation form for a LAY bet, registered in OpenForms.
                                    PlaceBetForm frm = new PlaceBetForm(Side.LAY, s.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, size, (BaseForm)ParentForm, s);
                                    ((BaseForm)ParentForm).OpenForms.Add(frm);
                                    frm.Show(this);
                                }
                                else
                                {
                                    // Direct LAY bet with the stake rounded to two places.
                                    Bet betPlaced = new Bet(DateTime.Now.Ticks.ToString(), "0", s.MarketId, s.Id, Side.LAY, odd, Math.Round(size, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, s.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, s.Wallet);

                                    betPlaced.SelectionName = s.NameComplete;

                                    if (market.BetDefinition.TickOffset > 0)
                                    {
                                        if (market.BetDefinition.TickOffsetStake)
                                        {
                                            if (market.BetDefinition.HedgeTickOffset)
                                            {
                                                // Hedged lay tick target Odd / ((Stake −
                                                // CurrentStake·TickOffset/100) / Stake), gap without
                                                // adding one.
                                                double tickOffsetLoss = betPlaced.Odd / (((betPlaced.Stake - ((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake));

                                                betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetLoss)));
                                                betPlaced.TickOffsetHedge = 1;
                                            }
                                            else
                                            {
                                                // Plain lay tick target ((Odd − 1)·Stake +
                                                // CurrentStake·TickOffset/100) / Stake + 1, gap
                                                // without adding one.
                                                double tickOffsetProfit = ((betPlaced.Odd - 1) * betPlaced.Stake + ((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.TickOffset / 100d)) / betPlaced.Stake + 1;
                                                betPlaced.TicksOffset = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(tickOffsetProfit)));
                                                betPlaced.TickOffsetHedge = 0;
                                            }
                                        }
                                        else
                                        {
                                            betPlaced.TicksOffset = market.BetDefinition.TickOffset;
                                            betPlaced.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                                        }
                                    }

                                    if (market.BetDefinition.StopLoss > 0)
                                    {
                                        if (market.BetDefinition.StopLossStake)
                                        {
                                            if (market.BetDefinition.HedgeStopLoss)
                                            {
                                                // Hedged lay stop loss Odd / ((Stake +
                                                // CurrentStake·StopLoss/100) / Stake), gap plus one.
                                                double stopLossLoss = betPlaced.Odd / (((betPlaced.Stake - -((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake));

                                                betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossLoss))) + 1;
                                                betPlaced.StopLossHedge = 1;
                                            }
                                            else
                                            {
                                                // Plain lay stop loss ((Odd − 1)·Stake −
                                                // CurrentStake·StopLoss/100) / Stake + 1, gap plus
                                                // one.
                                                double stopLossProfit = ((betPlaced.Odd - 1) * betPlaced.Stake + -((BaseForm)ParentForm).BetDefinition.CurrentStake * (market.BetDefinition.StopLoss / 100d)) / betPlaced.Stake + 1;
                                                betPlaced.StopLoss = Math.Abs(BetfairService.GetOddIndex(betPlaced.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stopLossProfit))) + 1;
                                                betPlaced.StopLossHedge = 0;
                                            }
                                        }
                                        else
                                        {
                                            betPlaced.StopLoss = market.BetDefinition.StopLoss;
                                            betPlaced.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                                        }
                                    }

                                    ((BaseForm)ParentForm).PlaceBet(betPlaced);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged when a parent form exists, and nothing is placed.
                if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }
    }
}
