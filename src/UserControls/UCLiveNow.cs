/*
 * Shows the in-play markets from the parent MainForm's AllMarkets in a grid. The list is limited
 * to a set of event type ids and to the sport and detail exclusions saved in
 * MainForm.LiveNowSelections, and it is sorted by the column index saved in
 * MainForm.LiveNowSortColumnIndex. Render installs a fresh binding list and starts a one-shot
 * thread-pool timer, Refresh merges market data into that bound list in place, and Locked unbinds
 * the grid and stops the timer. Each timer tick fetches a live-score feed, decrypts and parses it
 * as XML, writes goals and match time into matching markets on the UI thread, and then re-arms
 * itself unless the control is locked. Left and middle clicks open a market through MainForm, and
 * a right click loads the event's other markets into the context menu asynchronously.
 */
namespace CALTADEX.WindowsApp.UserControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using TL.BetfairAPI.TO;
    using CALTADEX.WindowsApp.Betfair;
    using CALTADEX.WindowsApp.Languages;
    using CALTADEX.WindowsApp.Properties;
    using CALTADEX.WindowsApp.Util;

    public class UCLiveNow : UserControl
    {
        #region Fields (8) 

        /// <summary>
        /// The list bound to the grid. Render, Locked and header sorting replace it, while Refresh
        /// updates it in place. The timer callback reads and changes it only inside Invoke.
        /// </summary>
        private SyncBindingList<Market> liveNow;
        /// <summary>
        /// Set from Render's filterVisible. When false, Refresh ignores the exclusions saved in
        /// LiveNowSelections and shows every market that passes the event type check.
        /// </summary>
        private bool filterLive;
        /// <summary>
        /// Market.EventId values admitted to the list. Load sets the default set and each Render
        /// overwrites it.
        /// </summary>
        private List<string> eventTypeIds;
        /// <summary>
        /// Target gap in milliseconds between the starts of two live-score fetches (30000 = 30 s).
        /// The callback subtracts the time each fetch took.
        /// </summary>
        private int timerDelay = 30000;
        /// <summary>
        /// Render(List, bool, bool) calls Refresh immediately only when this is true. The
        /// parameterless Render sets it, and so does any Refresh that completes.
        /// </summary>
        private bool isBind;
        /// <summary>
        /// Created in Load with both due time and period set to Timeout.Infinite. Every Change call
        /// also passes an infinite period, so each tick runs once and the callback schedules the
        /// next one.
        /// </summary>
        private System.Threading.Timer liveScoresTimer;
        private object lockList = new object();
        /// <summary>
        /// While true, liveScoresCallback does not schedule another tick, so the polling loop ends
        /// after any tick already running.
        /// </summary>
        private bool isLocked;

        #endregion Fields 

        #region Constructors (1) 

        public UCLiveNow()
        {
            // Designer setup wires every grid, label and button handler below. eventTypeIds and
            // the timer are not created until Load.
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (23) 

        // Private Methods (23) 

        private void UCLiveNow_Load(object sender, EventArgs e)
        {
            // Same default ids that the parameterless Render passes.
            eventTypeIds = new List<string>()
            {
                "1", "2", "4", "3503", "6422", "6423", "7511", "7522", "7524"
            };
            // Only the designer columns appear, each filled from the Market property named by its
            // DataPropertyName.
            liveNowDataGridView.AutoGenerateColumns = false;
            // With no data source, the Paint handler draws the UpdateList text until a Refresh
            // binds liveNow.
            liveNowDataGridView.DataSource = null;
            // Matches the right alignment the designer gives the Matched cells.
            liveNowDataGridView.Columns["Matched"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            isBind = false;

            // Nothing fires yet. Render starts the first tick with a due time of 0.
            liveScoresTimer = new System.Threading.Timer(liveScoresCallback, null, Timeout.Infinite, Timeout.Infinite);

            // Keeps a tick from scheduling the next one until Render clears this flag.
            isLocked = true;
        }

        /// <summary>
        /// Returns the control to idle: the flag is set first so a running tick will not re-arm,
        /// then an empty unbound list replaces liveNow, the grid is unbound, and the timer is
        /// halted. Data shows again only after a later Render or Refresh.
        /// </summary>
        public void Locked()
        {
            isLocked = true;

            // This list is not bound here. Refresh binds it because the grid's DataSource is null.
            liveNow = new SyncBindingList<Market>(this.ParentForm);
            liveNowDataGridView.DataSource = null;

            // A list that was never shown (the home page's) has had no Load and so no timer.
            if (liveScoresTimer != null)
                liveScoresTimer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// Shows every default event type with the close button and filter visible. isBind is set
        /// first so the overload fills the grid from AllMarkets straight away.
        /// </summary>
        public void Render()
        {
            isBind = true;

            Render(new List<string>() { "1", "2", "4", "3503", "6422", "6423", "7511", "7522", "7524" }, true, true);
        }

        /// <summary>
        /// Prepares a new view: clears isLocked before the timer starts so ticks keep re-arming,
        /// stores the ids and filter mode, unbinds the grid and installs an empty liveNow. Because
        /// the list starts empty, the next Refresh adds every market in sorted order instead of
        /// merging into old rows.
        /// </summary>
        public void Render(List<string> eventTypeIds, bool closeVisible, bool filterVisible)
        {
            try
            {
                isLocked = false;

                this.eventTypeIds = eventTypeIds;
                this.filterLive = filterVisible;

                // Unbinding here makes Refresh bind the new list.
                liveNowDataGridView.DataSource = null;

                closeImageButton.Visible = closeVisible;
                filterLabel.Visible = filterVisible;
                // The MarketType column, bound to EventName, is shown only while filtering is on.
                liveNowDataGridView.Columns["MarketType"].Visible = filterVisible;

                // Grey marks the sortable headers (columns 1, 2, 3, 8 and 9) and white marks the
                // active sort. Column 2 starts white, and Refresh then whitens the header of the
                // saved sort index.
                liveNowDataGridView.Columns[1].HeaderCell.Style.ForeColor = System.Drawing.Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[2].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                liveNowDataGridView.Columns[3].HeaderCell.Style.ForeColor = System.Drawing.Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[8].HeaderCell.Style.ForeColor = System.Drawing.Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[9].HeaderCell.Style.ForeColor = System.Drawing.Color.FromArgb(152, 163, 169);

                liveNow = new SyncBindingList<Market>(this.ParentForm);
                liveNow.AllowNew = true;
                liveNow.AllowRemove = true;
                liveNow.AllowEdit = true;
                liveNow.RaiseListChangedEvents = true;

                // Without isBind the grid stays unbound, showing UpdateList, until some caller
                // runs Refresh.
                if (isBind) Refresh();

                // A due time of 0 fetches scores at once. The timer is null when Load has not run.
                if (liveScoresTimer != null)
                    liveScoresTimer.Change(0, Timeout.Infinite);
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// A left click on a data row opens that market through MainForm.GetMarketAsyncRequest. The
        /// id comes from cell 0, whose column is bound to Market.Id, and the Wallet cell supplies
        /// the wallet string. Header clicks have a RowIndex of -1 and are skipped.
        /// </summary>
        private void liveNowDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Right and middle clicks are MouseDown's (Mono raises CellClick for them too).
                if ((Control.MouseButtons & (MouseButtons.Right | MouseButtons.Middle)) == 0 && e.RowIndex > -1 &&
                    liveNowDataGridView.Rows.Count > e.RowIndex &&
                    liveNowDataGridView.Rows[e.RowIndex].Cells.Count > 0 &&
                    liveNowDataGridView.Rows[e.RowIndex].Cells[0] != null)
                {
                    // Throws if the cell value is null; the catch below logs it.
                    string marketId = liveNowDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();
                    if (!string.IsNullOrEmpty(marketId))
                        ((MainForm)this.ParentForm).GetMarketAsyncRequest(marketId, liveNowDataGridView.Rows[e.RowIndex].Cells["Wallet"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Runs for each cell as it is painted. HomeScoreInfo and AwayScoreInfo hold DateTime
        /// values. While either is later than now, the row gets the dark background and the team
        /// whose time is later gets a bold 9pt font. After the time passes, the next repaint
        /// restores the default colour and a regular font. For example, a HomeScoreInfo 10 s ahead
        /// keeps the row dark and HomeTeam bold for those 10 s. A cell value that is not a DateTime
        /// makes the cast throw, and the error is logged.
        /// </summary>
        private void liveNowDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DateTime homeScoreInfo = (DateTime)liveNowDataGridView.Rows[e.RowIndex].Cells["HomeScoreInfo"].Value;
                DateTime awayScoreInfo = (DateTime)liveNowDataGridView.Rows[e.RowIndex].Cells["AwayScoreInfo"].Value;

                if (homeScoreInfo > DateTime.Now || awayScoreInfo > DateTime.Now)
                {
                    foreach (DataGridViewCell cell in liveNowDataGridView.Rows[e.RowIndex].Cells)
                        e.CellStyle.BackColor = Color.FromArgb(32, 39, 49);
                }
                else
                {
                    // The default colour is assigned only when the cell's style differs from it.
                    if (e.CellStyle.BackColor != liveNowDataGridView.DefaultCellStyle.BackColor)
                    {
                        foreach (DataGridViewCell cell in liveNowDataGridView.Rows[e.RowIndex].Cells)
                            e.CellStyle.BackColor = liveNowDataGridView.DefaultCellStyle.BackColor;
                    }
                }

                // Only the team cell whose own time is still ahead turns bold.
                if (e.ColumnIndex == liveNowDataGridView.Columns["HomeTeam"].Index)
                {
                    if (homeScoreInfo > DateTime.Now)
                        e.CellStyle.Font = new System.Drawing.Font(e.CellStyle.Font.FontFamily, 9F, System.Drawing.FontStyle.Bold);
                    else
                        e.CellStyle.Font = new System.Drawing.Font(liveNowDataGridView.DefaultCellStyle.Font, System.Drawing.FontStyle.Regular);
                }
                else if (e.ColumnIndex == liveNowDataGridView.Columns["AwayTeam"].Index)
                {
                    if (awayScoreInfo > DateTime.Now)
                        e.CellStyle.Font = new System.Drawing.Font(e.CellStyle.Font.FontFamily, 9F, System.Drawing.FontStyle.Bold);
                    else
                        e.CellStyle.Font = new System.Drawing.Font(liveNowDataGridView.DefaultCellStyle.Font, System.Drawing.FontStyle.Regular);
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// A right click on a cell selects that row and asks for the market catalogue of its event
        /// (ParentId). The row's Date is used to filter the reply, and a Wallet of "AUS" sets the
        /// isAUSWallet flag. A middle click selects the row and opens its market as CellClick does,
        /// but passes false as the third argument.
        /// </summary>
        private void liveNowDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    DataGridView.HitTestInfo hitTestInfo = liveNowDataGridView.HitTest(e.X, e.Y);
                    if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                    {
                        // MultiSelect is off, so the clicked row replaces any earlier selection.
                        if (hitTestInfo.RowIndex >= 0 && !liveNowDataGridView.Rows[hitTestInfo.RowIndex].Selected)
                        {
                            liveNowDataGridView.ClearSelection();
                            liveNowDataGridView.Rows[hitTestInfo.RowIndex].Selected = true;
                        }

                        // Throws if the cell value is null; the catch logs it.
                        string eventId = liveNowDataGridView.Rows[hitTestInfo.RowIndex].Cells["ParentId"].Value.ToString();
                        if (!string.IsNullOrEmpty(eventId))
                        {
                            DateTime date = (DateTime)liveNowDataGridView.Rows[hitTestInfo.RowIndex].Cells["Date"].Value;

                            ListMarketCatalogueAsyncRequest(eventId, date, liveNowDataGridView.Rows[hitTestInfo.RowIndex].Cells["Wallet"].Value.ToString().Equals("AUS"));
                        }
                    }
                }
                else
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Middle)
                    {
                        DataGridView.HitTestInfo hitTestInfo = liveNowDataGridView.HitTest(e.X, e.Y);
                        if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                        {
                            if (hitTestInfo.RowIndex >= 0 && !liveNowDataGridView.Rows[hitTestInfo.RowIndex].Selected)
                            {
                                liveNowDataGridView.ClearSelection();
                                liveNowDataGridView.Rows[hitTestInfo.RowIndex].Selected = true;
                            }

                            string marketId = liveNowDataGridView.Rows[hitTestInfo.RowIndex].Cells[0].Value.ToString();
                            if (!string.IsNullOrEmpty(marketId))
                                ((MainForm)this.ParentForm).GetMarketAsyncRequest(marketId, liveNowDataGridView.Rows[hitTestInfo.RowIndex].Cells["Wallet"].Value.ToString(), false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Draws a status line just below the header when the grid shows no rows. UpdateList is
        /// drawn while the grid is unbound (after Load, Render or Locked, until a Refresh binds
        /// it). EmptyList is drawn when a list is bound but has no rows.
        /// </summary>
        private void liveNowDataGridView_Paint(object sender, PaintEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            if (dataGridView.DataSource == null)
            {
                Graphics g = e.Graphics;
                {
                    g.DrawString(MainFormStrings.UpdateList, new Font("Arial", 9F), Brushes.White, new PointF(7, 27));
                }
            }
            else
            {
                if (dataGridView.Rows.Count == 0)
                {
                    Graphics g = e.Graphics;
                    {
                        g.DrawString(MainFormStrings.EmptyList, new Font("Arial", 9F), Brushes.White, new PointF(7, 27));
                    }
                }
            }
        }

        /// <summary>
        /// Sorts by one of five columns: 1 by HasVideo descending, 2 by Date ascending, 3 by
        /// EventName ascending, 8 by Detail ascending, and 9 by TotalMatched descending. The index
        /// is saved on MainForm so later Refresh calls keep this order. Clicks on any other header
        /// are ignored.
        /// </summary>
        private void liveNowDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 8 || e.ColumnIndex == 9)
                {
                    liveNowDataGridView.SuspendLayout();

                    liveNowDataGridView.Columns[1].HeaderCell.Style.ForeColor = System.Drawing.Color.FromArgb(152, 163, 169);
                    liveNowDataGridView.Columns[2].HeaderCell.Style.ForeColor = System.Drawing.Color.FromArgb(152, 163, 169);
                    liveNowDataGridView.Columns[3].HeaderCell.Style.ForeColor = System.Drawing.Color.FromArgb(152, 163, 169);
                    liveNowDataGridView.Columns[8].HeaderCell.Style.ForeColor = System.Drawing.Color.FromArgb(152, 163, 169);
                    liveNowDataGridView.Columns[9].HeaderCell.Style.ForeColor = System.Drawing.Color.FromArgb(152, 163, 169);

                    // The grid stays unbound while the list is rebuilt and is bound again at the
                    // end, so it reloads every row in the new order.
                    liveNowDataGridView.DataSource = null;

                    List<Market> list = new List<Market>();

                    ((MainForm)this.ParentForm).LiveNowSortColumnIndex = e.ColumnIndex;
                    switch (((MainForm)this.ParentForm).LiveNowSortColumnIndex)
                    {
                        case 1:
                            liveNowDataGridView.Columns[1].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                            list = liveNow.OrderByDescending(l => l.HasVideo).ToList();
                            break;
                        case 2:
                            liveNowDataGridView.Columns[2].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                            list = liveNow.OrderBy(l => l.Date).ToList();
                            break;
                        case 3:
                            liveNowDataGridView.Columns[3].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                            list = liveNow.OrderBy(l => l.EventName).ToList();
                            break;
                        case 8:
                            liveNowDataGridView.Columns[8].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                            list = liveNow.OrderBy(l => l.Detail).ToList();
                            break;
                        case 9:
                            liveNowDataGridView.Columns[9].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                            list = liveNow.OrderByDescending(l => l.TotalMatched).ToList();
                            break;
                    }

                    // The new list holds the same Market objects, so later merges in Refresh keep
                    // updating them.
                    liveNow = new SyncBindingList<Market>();

                    foreach (Market market in list)
                    {
                        liveNow.Add(market);
                    }

                    liveNowDataGridView.DataSource = liveNow;
                    liveNowDataGridView.AllowUserToAddRows = false;
                    liveNowDataGridView.ClearSelection();

                    liveNowDataGridView.ResumeLayout();
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Having any handler stops DataGridView from showing its default error dialog, so
        /// formatting and binding errors are silently dropped.
        /// </summary>
        private void liveNowDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Focus follows the pointer: the grid gets focus, and so mouse wheel input, on enter, and
        /// marketsLabel takes it back on leave.
        /// </summary>
        private void liveNowDataGridView_MouseEnter(object sender, EventArgs e)
        {
            liveNowDataGridView.Focus();
        }

        private void liveNowDataGridView_MouseLeave(object sender, EventArgs e)
        {
            marketsLabel.Focus();
        }

        /// <summary>
        /// Counts one API call on the user, replaces the context menu with a single wait item, and
        /// starts the catalogue request for this one event, sorted FIRST_TO_START. startDate
        /// travels as the async state so the callback can keep only markets starting then. The
        /// returned IAsyncResult is not used by the caller.
        /// </summary>
        private IAsyncResult ListMarketCatalogueAsyncRequest(string eventId, DateTime startDate, bool isAUSWallet)
        {
            ((MainForm)this.ParentForm).User.APIs += 1;

            this.marketsContextMenuStrip.Items.Clear();
            marketsContextMenuStrip.Items.Add(new ToolStripMenuItem(MainFormStrings.WaitMsg));

            HashSet<string> eventIds = new HashSet<string>() { eventId };
            MarketFilter filter = new MarketFilter() { EventIds = eventIds };
            // MARKET_DESCRIPTION is needed because the callback reads Description.MarketTime.
            HashSet<MarketProjection> projection = new HashSet<MarketProjection>() { MarketProjection.MARKET_DESCRIPTION };

            return ((MainForm)this.ParentForm).BetfairClient.BeginListMarketCatalogue(filter, projection, MarketSort.FIRST_TO_START, isAUSWallet,
                                                     ListMarketCatalogueAsyncCallback, startDate);
        }

        /// <summary>
        /// Can arrive on a worker thread, in which case it calls itself again through Invoke with
        /// the same result. On the UI thread it ends the request and rebuilds the menu.
        /// </summary>
        private void ListMarketCatalogueAsyncCallback(IAsyncResult result)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new ListMarketCatalogueAsyncCallbackDelegate(ListMarketCatalogueAsyncCallback), new object[] { result });
                }
                catch (Exception ex)
                {
                    if (this.ParentForm != null)
                        ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
            else
            {
                CultureManager.SetCurrentThreadCulture();
                IList<MarketCatalogue> catalogues;
                ToolStripMenuItem oToolStripMenuItem;
                try
                {
                    catalogues = ((MainForm)this.ParentForm).BetfairClient.EndListMarketCatalogue(result);
                    DateTime date = DateTime.MinValue;
                    // If the state is not a DateTime, date stays DateTime.MinValue and only
                    // catalogues at that exact time would pass the filter.
                    if (result.AsyncState != null && result.AsyncState is DateTime)
                        date = (DateTime)result.AsyncState;

                    marketsContextMenuStrip.SuspendLayout();

                    marketsContextMenuStrip.Items.Clear();

                    // Keeps only catalogues whose MarketTime equals the row's Date exactly, so a
                    // market starting even one second earlier or later is left out. The kept items
                    // all share one time, so in effect they are ordered by name. With no matches
                    // the menu ends empty, because the wait item has already been cleared.
                    foreach (MarketCatalogue catalogue in catalogues.Where(l => l.Description.MarketTime == date).OrderBy(l => l.Description.MarketTime).ThenBy(l => l.MarketName))
                    {
                        oToolStripMenuItem = new ToolStripMenuItem(catalogue.MarketName);
                        oToolStripMenuItem.Tag = catalogue;
                        // Each item carries its catalogue in Tag for the click handler.
                        oToolStripMenuItem.Click += new System.EventHandler(oToolStripMenuItem_Click);
                        marketsContextMenuStrip.Items.Add(oToolStripMenuItem);
                    }

                    marketsContextMenuStrip.ResumeLayout();
                }
                catch (Exception ex)
                {
                    if (this.ParentForm != null)
                        ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Opens the catalogue stored in the menu item. The wallet is chosen from the id prefix:
        /// "1.2345" starts with "1." and gives "UK", while "2.2345" gives "AUS".
        /// </summary>
        private void oToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MarketCatalogue market = (MarketCatalogue)((ToolStripMenuItem)sender).Tag;

            ((MainForm)this.ParentForm).GetMarketAsyncRequest(market.MarketId, 
                market.MarketId.IndexOf("1.") == 0 ? "UK" : "AUS");
        }

        /// <summary>
        /// Opens MarketFilterForm with the in-play markets of the current event types and the saved
        /// selections. On OK, it rebuilds LiveNowSelections from the unchecked items and applies
        /// them with Refresh(list). Unchecked sports A and B and an unchecked detail X give
        /// "{|A|B|},{|X|}". Refresh splits this on "},{" into "{|A|B|" and "|X|}" and drops any
        /// market where "|" + name + "|" is found.
        /// </summary>
        private void filterLabel_Click(object sender, EventArgs e)
        {
            try
            {
                List<Market> list = ((MainForm)this.ParentForm).AllMarkets.Where(l => l.InPlay && eventTypeIds.Contains(l.EventId)).ToList();

                MarketFilterForm marketFilterForm = new MarketFilterForm((MainForm)this.ParentForm, list, ((MainForm)this.ParentForm).LiveNowSelections);
                if (marketFilterForm.ShowDialog((MainForm)this.ParentForm) == System.Windows.Forms.DialogResult.OK)
                {
                    ((MainForm)this.ParentForm).LiveNowSelections = "{|";
                    // Sport items start at index 1, so item 0 is never written out. Detail items
                    // start at 0.
                    for (int i = 1; i < marketFilterForm.sportCheckedListBox.Items.Count; i++)
                    {
                        if (!marketFilterForm.sportCheckedListBox.GetItemChecked(i))
                            ((MainForm)this.ParentForm).LiveNowSelections += marketFilterForm.sportCheckedListBox.Items[i].ToString() + "|";
                    }
                    ((MainForm)this.ParentForm).LiveNowSelections += "},{|";
                    for (int i = 0; i < marketFilterForm.champCheckedListBox.Items.Count; i++)
                    {
                        if (!marketFilterForm.champCheckedListBox.GetItemChecked(i))
                            ((MainForm)this.ParentForm).LiveNowSelections += marketFilterForm.champCheckedListBox.Items[i].ToString() + "|";
                    }
                    ((MainForm)this.ParentForm).LiveNowSelections += "}";

                    Refresh(list);
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Hover feedback for filterLabel: underline on enter, regular font on leave. Each change
        /// creates a new Font from the current one.
        /// </summary>
        private void filter_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Font = new System.Drawing.Font(((Label)sender).Font, FontStyle.Regular);
        }

        private void filter_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).Font = new System.Drawing.Font(((Label)sender).Font, FontStyle.Underline);
        }

        /// <summary>
        /// Does the same as clicking the live-score picture box in the sidebar's ucMarketInfo,
        /// passing null for sender and arguments.
        /// </summary>
        private void closeImageButton_Click(object sender, EventArgs e)
        {
            ((MainForm)this.ParentForm).ucSidebar.ucMarketInfo.liveScorePictureBox_Click(null, null);
        }

        /// <summary>
        /// Overrides Control.Refresh without calling the base, so any Refresh call on this control,
        /// including the one from Render, reloads data instead of only repainting. It takes the
        /// in-play markets from AllMarkets whose EventId is in eventTypeIds and merges them,
        /// setting isBind once that succeeds.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                List<Market> list = ((MainForm)this.ParentForm).AllMarkets.Where(l => l.InPlay && eventTypeIds.Contains(l.EventId)).ToList();
                if (list != null)
                {
                    Refresh(list);

                    isBind = true;
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Applies the saved exclusions, sorts by the saved column, and merges the result into
        /// liveNow. If the saved index is not 1, 2, 3, 8 or 9, the switch matches nothing and the
        /// list is neither filtered nor sorted. Markets already present keep their rows and new
        /// ones are appended, so the sort orders the whole grid only when liveNow starts empty, as
        /// after Render or Locked.
        /// </summary>
        public void Refresh(List<Market> list)
        {
            try
            {
                string eventType = string.Empty;
                string eventDetail = string.Empty;

                // Exclusions are used only in filter mode and only when the string contains the
                // "},{" separator written by filterLabel_Click.
                if (((MainForm)this.ParentForm).LiveNowSelections.Contains("},{") && filterLive)
                {
                    // Segment 0 holds the excluded sports and segment 1 the excluded details.
                    eventType = ((MainForm)this.ParentForm).LiveNowSelections.Split(new string[] { "},{" }, StringSplitOptions.None)[0];
                    eventDetail = ((MainForm)this.ParentForm).LiveNowSelections.Split(new string[] { "},{" }, StringSplitOptions.None)[1];
                }

                switch (((MainForm)this.ParentForm).LiveNowSortColumnIndex) 
                {
                    case 1:
                        liveNowDataGridView.Columns[1].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                        // An event is dropped when "|" + EventName + "|" appears in the saved
                        // sports. A detail is dropped when "|" + Detail + "|" appears in the saved
                        // details.
                        list = list.Where(l => (string.IsNullOrEmpty(eventType) || !eventType.Contains("|" + l.EventName + "|")) &&
                            (string.IsNullOrEmpty(eventDetail) || !eventDetail.Contains("|" + l.Detail + "|"))).OrderByDescending(l => l.HasVideo).ToList();
                        break;
                    case 2:
                        liveNowDataGridView.Columns[2].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                        list = list.Where(l => (string.IsNullOrEmpty(eventType) || !eventType.Contains("|" + l.EventName + "|")) &&
                            (string.IsNullOrEmpty(eventDetail) || !eventDetail.Contains("|" + l.Detail + "|"))).OrderBy(l => l.Date).ToList();
                        break;
                    case 3:
                        liveNowDataGridView.Columns[3].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                        list = list.Where(l => (string.IsNullOrEmpty(eventType) || !eventType.Contains("|" + l.EventName + "|")) &&
                            (string.IsNullOrEmpty(eventDetail) || !eventDetail.Contains("|" + l.Detail + "|"))).OrderBy(l => l.EventName).ToList();
                        break;
                    case 8:
                        liveNowDataGridView.Columns[8].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                        list = list.Where(l => (string.IsNullOrEmpty(eventType) || !eventType.Contains("|" + l.EventName + "|")) &&
                            (string.IsNullOrEmpty(eventDetail) || !eventDetail.Contains("|" + l.Detail + "|"))).OrderBy(l => l.Detail).ToList();
                        break;
                    case 9:
                        liveNowDataGridView.Columns[9].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                        list = list.Where(l => (string.IsNullOrEmpty(eventType) || !eventType.Contains("|" + l.EventName + "|")) &&
                            (string.IsNullOrEmpty(eventDetail) || !eventDetail.Contains("|" + l.Detail + "|"))).OrderByDescending(l => l.TotalMatched).ToList();
                        break;
                }

                // Null only when Refresh runs before any Render or Locked.
                if (liveNow == null)
                {
                    liveNow = new SyncBindingList<Market>(this.ParentForm);
                    liveNow.AllowNew = true;
                    liveNow.AllowRemove = true;
                    liveNow.AllowEdit = true;
                    liveNow.RaiseListChangedEvents = true;
                }

                foreach (Market market in list)
                {
                    // Markets are matched by Id. A match is updated in place, so its row and any
                    // scores written by the timer survive.
                    Market oldMarket = liveNow.FirstOrDefault(l => l.Id == market.Id);
                    if (oldMarket != null)
                    {
                        oldMarket.GoingLive = market.GoingLive;
                        oldMarket.InPlay = market.InPlay;
                        oldMarket.Status = market.Status;
                        oldMarket.TotalMatched = market.TotalMatched;
                        // Once a ScoreId is set, here or by the live-score callback, it is kept.
                        // The incoming value fills it only when empty.
                        oldMarket.ScoreId = string.IsNullOrEmpty(oldMarket.ScoreId) ? market.ScoreId : oldMarket.ScoreId;
                    }
                    else
                        liveNow.Add(market);
                }
                // Markets missing from the new list are collected first and removed afterwards, so
                // liveNow is not changed while it is being enumerated.
                List<Market> old = new List<Market>();
                foreach (Market market in liveNow)
                {
                    if (!list.Exists(l => l.Id == market.Id))
                        old.Add(market);
                }
                foreach (Market market in old)
                {
                    liveNow.Remove(market);
                }

                // Binds only when the grid is unbound. Otherwise the grid is already showing
                // liveNow.
                if (liveNowDataGridView.DataSource == null)
                {
                    liveNowDataGridView.SuspendLayout();

                    liveNowDataGridView.DataSource = liveNow;
                    liveNowDataGridView.AllowUserToAddRows = false;

                    liveNowDataGridView.ResumeLayout();
                }

                liveNowDataGridView.ClearSelection();
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread through System.Threading.Timer. It fetches the feed on
        /// that thread and merges it into liveNow and its markets on the UI thread.
        /// </summary>
        private void liveScoresCallback(object state)
        {
            // Applies the app's culture to this pool thread before any parsing.
            CultureManager.SetCurrentThreadCulture();

            // Start time, used to subtract the fetch's duration from the next delay.
            DateTime dateTimeNow = DateTime.Now;

            try
            {
                // Fetches only when MainForm has live scores enabled, its window is not minimized
                // and there are markets listed. Otherwise the tick only reschedules.
                if (((MainForm)this.ParentForm).HasLiveScores &&
                    ((MainForm)this.ParentForm).WindowState != FormWindowState.Minimized &&
                    liveNow != null && liveNow.Count > 0)
                {
                    #region GetLiveScores

                    string ticketId = string.Empty;
                    string response = ((MainForm)this.ParentForm).WSWelvonor.LiveScoresV2(out ticketId);
                    // The service response is decrypted with AES.Decrypt. An empty response leaves
                    // xml empty and skips parsing.
                    string xml = !string.IsNullOrEmpty(response) ? AES.Decrypt(response, "", "AES_KEY_PLACEHOLDER") : string.Empty;

                    XmlDocument xmlDocument = null;
                    XmlNodeList matches = null;

                    if (!string.IsNullOrEmpty(xml))
                    {
                        xmlDocument = new XmlDocument();
                        // With no resolver, LoadXml does not fetch external DTDs or entities.
                        xmlDocument.XmlResolver = null;
                        xmlDocument.LoadXml(xml);

                        if (xmlDocument != null)
                        {
                            // Each match element is read for its id and status attributes and for
                            // localteam and visitorteam children with name and goals attributes.
                            matches = xmlDocument.SelectNodes("/scores/category/matches/match");
                            if (matches != null && matches.Count > 0)
                            {
                                // liveNow and its markets are bound to the grid, so they are read
                                // and changed on the UI thread.
                                this.Invoke((MethodInvoker)delegate
                                {
                                foreach (XmlNode node in matches)
                                {
                                    // First tries the stored mapping:
                                    // MainForm.GetLiveScoreMarketId turns the feed id into a
                                    // ParentId to look up.
                                    Market market = liveNow.FirstOrDefault(l => l.ParentId == ((MainForm)this.ParentForm).GetLiveScoreMarketId(node.Attributes["id"].Value));
                                    if (market == null)
                                    {
                                        // If there is no mapping, the code scans markets with
                                        // EventId "1" and compares both team names through
                                        // ToolKit.CompareTeams, after expanding "Man Utd" and "Man
                                        // City". The first pair that matches is recorded in
                                        // LivescoreMarkets (feed id to ParentId) so later ticks
                                        // find it directly, and its ScoreId is set.
                                        foreach (Market m in liveNow.Where(l => l.EventId == "1"))
                                        {
                                            string homeTeam = m.HomeTeam.Replace("Man Utd", "Manchester United").Replace("Man City", "Manchester City");
                                            string awayTeam = m.AwayTeam.Replace("Man Utd", "Manchester United").Replace("Man City", "Manchester City");

                                            if (ToolKit.CompareTeams("1", homeTeam, node["localteam"].GetAttribute("name")) && ToolKit.CompareTeams("1", awayTeam, node["visitorteam"].GetAttribute("name")))
                                            {
                                                ((MainForm)this.ParentForm).LivescoreMarkets.Add(node.Attributes["id"].Value, m.ParentId);

                                                m.ScoreId = node.Attributes["id"].Value;
                                                market = m;
                                                break;
                                            }
                                        }
                                    }

                                    if (market != null)
                                    {
                                        // Only markets with EventId "1" get scores and time
                                        // written.
                                        switch (market.EventId)
                                        {
                                            case "1":
                                                int homeScore = 0;
                                                // A missing or non-numeric goals value leaves the
                                                // score at 0.
                                                Int32.TryParse(node["localteam"].GetAttribute("goals"), out homeScore);

                                                int awayScore = 0;
                                                Int32.TryParse(node["visitorteam"].GetAttribute("goals"), out awayScore);

                                                market.HomeScore = homeScore;
                                                market.AwayScore = awayScore;

                                                int status = 0;
                                                Int32.TryParse(node.Attributes["status"].Value, out status);

                                                // A status of "67" gives "67'", "HT" and "FT" are
                                                // kept as they are, and anything else, including
                                                // "0", gives an empty Time. HasScores is true in
                                                // exactly the cases where Time is not empty.
                                                market.Time = status > 0 ? status + "'" : node.Attributes["status"].Value.Equals("HT") ? "HT" : node.Attributes["status"].Value.Equals("FT") ? "FT" : string.Empty;
                                                market.HasScores = (status > 0 || node.Attributes["status"].Value.Equals("HT") || node.Attributes["status"].Value.Equals("FT"));

                                                break;
                                        }
                                    }
                                }
                                });
                            }
                        }
                    }
                    #endregion
                }

                // Schedules the next tick only while not locked. The delay is timerDelay minus the
                // fetch time, floored at 0: a 4000 ms fetch gives 26000 ms, and a 35000 ms fetch
                // gives 0, which runs again at once. Without a parent form or with live scores
                // off, the next check runs after 1000 ms.
                if (!isLocked)
                {
                    if (this.ParentForm != null && ((MainForm)this.ParentForm).HasLiveScores)
                    {
                        int seconds = timerDelay - Convert.ToInt32(DateTime.Now.Subtract(dateTimeNow).TotalMilliseconds);
                        liveScoresTimer.Change(seconds < 0 ? 0 : seconds, Timeout.Infinite);
                    }
                    else
                        liveScoresTimer.Change(1000, Timeout.Infinite);
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    if (this.ParentForm != null)
                        ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }

                // After any failure the next tick is scheduled after the full timerDelay.
                liveScoresTimer.Change(timerDelay, Timeout.Infinite);
            }
        }

        #endregion Methods 

        #region Designer (3) 

        /// <summary>
        /// Lets ListMarketCatalogueAsyncCallback marshal itself to the UI thread through Invoke.
        /// </summary>
        private delegate void ListMarketCatalogueAsyncCallbackDelegate(IAsyncResult result);
        /// <summary>
        /// Owns marketsContextMenuStrip, which was created with this container, so Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLiveNow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.liveNowDataGridView = new System.Windows.Forms.DataGridView();
            this.marketsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.closeImageButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.filterLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.marketsLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.MarketId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HasVideo = new System.Windows.Forms.DataGridViewImageColumn();
            this.MarketHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarketType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HomeTeam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Score = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AwayTeam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarketDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Matched = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HomeScoreInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AwayScoreInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParentId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wallet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.liveNowDataGridView)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeImageButton)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.liveNowDataGridView);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Name = "panel1";
            // 
            // liveNowDataGridView
            // 
            this.liveNowDataGridView.AllowUserToAddRows = false;
            this.liveNowDataGridView.AllowUserToDeleteRows = false;
            this.liveNowDataGridView.AllowUserToResizeColumns = false;
            this.liveNowDataGridView.AllowUserToResizeRows = false;
            this.liveNowDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            this.liveNowDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.liveNowDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.liveNowDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(163)))), ((int)(((byte)(169)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(163)))), ((int)(((byte)(169)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.liveNowDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.liveNowDataGridView, "liveNowDataGridView");
            this.liveNowDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.liveNowDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MarketId,
            this.HasVideo,
            this.MarketHour,
            this.MarketType,
            this.HomeTeam,
            this.Score,
            this.AwayTeam,
            this.Time,
            this.MarketDetail,
            this.Matched,
            this.HomeScoreInfo,
            this.AwayScoreInfo,
            this.Date,
            this.ParentId,
            this.Wallet});
            this.liveNowDataGridView.ContextMenuStrip = this.marketsContextMenuStrip;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(85)))), ((int)(((byte)(104)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.liveNowDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.liveNowDataGridView.EnableHeadersVisualStyles = false;
            this.liveNowDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            this.liveNowDataGridView.MultiSelect = false;
            this.liveNowDataGridView.Name = "liveNowDataGridView";
            this.liveNowDataGridView.ReadOnly = true;
            this.liveNowDataGridView.RowHeadersVisible = false;
            this.liveNowDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.liveNowDataGridView.RowTemplate.Height = 20;
            this.liveNowDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.liveNowDataGridView.ShowCellErrors = false;
            this.liveNowDataGridView.ShowCellToolTips = false;
            this.liveNowDataGridView.ShowEditingIcon = false;
            this.liveNowDataGridView.ShowRowErrors = false;
            this.liveNowDataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.liveNowDataGridView_MouseDown);
            this.liveNowDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.liveNowDataGridView_ColumnHeaderMouseClick);
            this.liveNowDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.liveNowDataGridView_CellFormatting);
            this.liveNowDataGridView.MouseLeave += new System.EventHandler(this.liveNowDataGridView_MouseLeave);
            this.liveNowDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.liveNowDataGridView_CellClick);
            this.liveNowDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.liveNowDataGridView_DataError);
            this.liveNowDataGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.liveNowDataGridView_Paint);
            this.liveNowDataGridView.MouseEnter += new System.EventHandler(this.liveNowDataGridView_MouseEnter);
            // 
            // marketsContextMenuStrip
            // 
            this.marketsContextMenuStrip.Name = "marketsContextMenuStrip";
            resources.ApplyResources(this.marketsContextMenuStrip, "marketsContextMenuStrip");
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.ls_bottom;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.ls_top;
            this.panel2.Controls.Add(this.closeImageButton);
            this.panel2.Controls.Add(this.filterLabel);
            this.panel2.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // closeImageButton
            // 
            resources.ApplyResources(this.closeImageButton, "closeImageButton");
            this.closeImageButton.BackColor = System.Drawing.Color.Transparent;
            this.closeImageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeImageButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.closeImageButton.DownImage = null;
            this.closeImageButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.X_hv;
            this.closeImageButton.Name = "closeImageButton";
            this.closeImageButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.X_nm;
            this.closeImageButton.TabStop = false;
            this.closeImageButton.TextColor = System.Drawing.Color.Black;
            this.closeImageButton.Click += new System.EventHandler(this.closeImageButton_Click);
            // 
            // filterLabel
            // 
            resources.ApplyResources(this.filterLabel, "filterLabel");
            this.filterLabel.BackColor = System.Drawing.Color.Transparent;
            this.filterLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.filterLabel.Name = "filterLabel";
            this.filterLabel.MouseLeave += new System.EventHandler(this.filter_MouseLeave);
            this.filterLabel.Click += new System.EventHandler(this.filterLabel_Click);
            this.filterLabel.MouseEnter += new System.EventHandler(this.filter_MouseEnter);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.marketsLabel);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // marketsLabel
            // 
            resources.ApplyResources(this.marketsLabel, "marketsLabel");
            this.marketsLabel.BackColor = System.Drawing.Color.Transparent;
            this.marketsLabel.ForeColor = System.Drawing.Color.White;
            this.marketsLabel.Name = "marketsLabel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.label2.Name = "label2";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::CALTADEX.WindowsApp.Properties.Resources.ls_right;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::CALTADEX.WindowsApp.Properties.Resources.ls_left;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // MarketId
            // 
            this.MarketId.DataPropertyName = "Id";
            resources.ApplyResources(this.MarketId, "MarketId");
            this.MarketId.Name = "MarketId";
            this.MarketId.ReadOnly = true;
            // 
            // HasVideo
            // 
            this.HasVideo.DataPropertyName = "HasVideoImage";
            resources.ApplyResources(this.HasVideo, "HasVideo");
            this.HasVideo.Name = "HasVideo";
            this.HasVideo.ReadOnly = true;
            this.HasVideo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // MarketHour
            // 
            this.MarketHour.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MarketHour.DataPropertyName = "Hour";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MarketHour.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.MarketHour, "MarketHour");
            this.MarketHour.Name = "MarketHour";
            this.MarketHour.ReadOnly = true;
            this.MarketHour.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MarketHour.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MarketType
            // 
            this.MarketType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MarketType.DataPropertyName = "EventName";
            resources.ApplyResources(this.MarketType, "MarketType");
            this.MarketType.Name = "MarketType";
            this.MarketType.ReadOnly = true;
            this.MarketType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MarketType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HomeTeam
            // 
            this.HomeTeam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.HomeTeam.DataPropertyName = "HomeTeam";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.HomeTeam.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.HomeTeam, "HomeTeam");
            this.HomeTeam.Name = "HomeTeam";
            this.HomeTeam.ReadOnly = true;
            this.HomeTeam.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HomeTeam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Score
            // 
            this.Score.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Score.DataPropertyName = "ScoreText";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(229)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(229)))), ((int)(((byte)(0)))));
            this.Score.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.Score, "Score");
            this.Score.Name = "Score";
            this.Score.ReadOnly = true;
            this.Score.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Score.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AwayTeam
            // 
            this.AwayTeam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.AwayTeam.DataPropertyName = "AwayTeam";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.AwayTeam.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.AwayTeam, "AwayTeam");
            this.AwayTeam.Name = "AwayTeam";
            this.AwayTeam.ReadOnly = true;
            this.AwayTeam.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AwayTeam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Time
            // 
            this.Time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Time.DataPropertyName = "Time";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(229)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(229)))), ((int)(((byte)(0)))));
            this.Time.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.Time, "Time");
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            this.Time.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MarketDetail
            // 
            this.MarketDetail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MarketDetail.DataPropertyName = "Detail";
            resources.ApplyResources(this.MarketDetail, "MarketDetail");
            this.MarketDetail.Name = "MarketDetail";
            this.MarketDetail.ReadOnly = true;
            this.MarketDetail.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MarketDetail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Matched
            // 
            this.Matched.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Matched.DataPropertyName = "TotalMatchedText";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Matched.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.Matched, "Matched");
            this.Matched.Name = "Matched";
            this.Matched.ReadOnly = true;
            this.Matched.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Matched.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HomeScoreInfo
            // 
            this.HomeScoreInfo.DataPropertyName = "HomeScoreInfo";
            resources.ApplyResources(this.HomeScoreInfo, "HomeScoreInfo");
            this.HomeScoreInfo.Name = "HomeScoreInfo";
            this.HomeScoreInfo.ReadOnly = true;
            this.HomeScoreInfo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HomeScoreInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AwayScoreInfo
            // 
            this.AwayScoreInfo.DataPropertyName = "AwayScoreInfo";
            resources.ApplyResources(this.AwayScoreInfo, "AwayScoreInfo");
            this.AwayScoreInfo.Name = "AwayScoreInfo";
            this.AwayScoreInfo.ReadOnly = true;
            this.AwayScoreInfo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AwayScoreInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Date
            // 
            this.Date.DataPropertyName = "Date";
            resources.ApplyResources(this.Date, "Date");
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            // 
            // ParentId
            // 
            this.ParentId.DataPropertyName = "ParentId";
            resources.ApplyResources(this.ParentId, "ParentId");
            this.ParentId.Name = "ParentId";
            this.ParentId.ReadOnly = true;
            // 
            // Wallet
            // 
            this.Wallet.DataPropertyName = "Wallet";
            resources.ApplyResources(this.Wallet, "Wallet");
            this.Wallet.Name = "Wallet";
            this.Wallet.ReadOnly = true;
            // 
            // UCLiveNow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.Controls.Add(this.panel1);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCLiveNow";
            this.Load += new System.EventHandler(this.UCLiveNow_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.liveNowDataGridView)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeImageButton)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// The grid's ContextMenuStrip. ListMarketCatalogueAsyncRequest fills it with a wait item
        /// and its callback replaces that item with the event's markets.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip marketsContextMenuStrip;
        private System.Windows.Forms.DataGridView liveNowDataGridView;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Takes focus when the pointer leaves the grid.
        /// </summary>
        private System.Windows.Forms.Label marketsLabel;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Opens the market filter dialog. Render shows it only in filter mode.
        /// </summary>
        private System.Windows.Forms.Label filterLabel;
        /// <summary>
        /// Columns.AddRange adds these columns in the order declared here, which gives the indexes
        /// used in code: 0 MarketId, 1 HasVideo, 2 MarketHour, 3 MarketType, 8 MarketDetail, 9
        /// Matched. HomeScoreInfo, AwayScoreInfo, Date, ParentId and Wallet carry values that the
        /// handlers read by column name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketId;
        private System.Windows.Forms.DataGridViewImageColumn HasVideo;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketHour;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketType;
        private System.Windows.Forms.DataGridViewTextBoxColumn HomeTeam;
        private System.Windows.Forms.DataGridViewTextBoxColumn Score;
        private System.Windows.Forms.DataGridViewTextBoxColumn AwayTeam;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Matched;
        private System.Windows.Forms.DataGridViewTextBoxColumn HomeScoreInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn AwayScoreInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParentId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Wallet;
        /// <summary>
        /// Render sets its visibility from closeVisible.
        /// </summary>
        private CALTADEX.WindowsApp.CustomControls.ImageButton closeImageButton;
        #endregion
    }
}
