/*
 * Shows a grid of markets taken from the main form's AllMarkets list, narrowed by a set of
 * event-type ids, a time window, a stored exclusion filter for the current view and a search text.
 * RenderHome and RenderFav pick the view: all types or one favourite type. They reset the search
 * box and grid and, once Refresh has run, start a bind. Every bind runs BindCallback once on a
 * thread-pool timer, which merges matches into allMarkets under bindLock and then marshals
 * RefreshList to the UI thread to attach that list to the grid. Day buttons, the filter dialog and
 * the search box each update shared state and start the same one-shot bind, while right-click
 * fills the context menu with the event's other markets through an asynchronous catalogue request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

using log4net;

using TL.BetfairAPI;
using TL.BetfairAPI.TO;

using CALTADEX.WindowsApp.CustomControls;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.Languages;

using Timer = System.Threading.Timer;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCHome : BaseUserControl
    {
        #region Properties
        /// <summary>
        /// Event-type ids whose markets are listed: several in the all-markets view, one in a
        /// favourite view. A count of exactly one also makes that id the key into filterSelections
        /// instead of "0".
        /// </summary>
        private List<string> eventTypes;

        /// <summary>
        /// Heading for the current view: the localized all-markets text after RenderHome, or the
        /// favourite's name after RenderFav.
        /// </summary>
        private string sport;
        public string Sport
        {
            get { return sport; }
        }

        /// <summary>
        /// The list bound to the grid. BindCallback changes it in place, while renders, Locked and
        /// the header sort replace it with a new instance.
        /// </summary>
        private SyncBindingList<Market> allMarkets;

        /// <summary>
        /// True after Load and Locked, set false by each render.
        /// </summary>
        private bool isLocked;
        /// <summary>
        /// True only in the six-hour next-events view set up by a render; day buttons and Locked
        /// clear it, and Refresh rebinds only while it holds.
        /// </summary>
        private bool isNextMarkets;
        /// <summary>
        /// Stays false until the first Refresh; from then on RenderHome and RenderFav start a bind
        /// themselves.
        /// </summary>
        private bool isBind;
        public bool IsBind
        {
            get { return isBind; }
        }

        /// <summary>
        /// Maps a view key ("0" for the multi-type view, otherwise the single event-type id) to its
        /// stored exclusion string. Renders add an empty entry first, so the lookups in
        /// BindCallback and filterLabel_Click find a value to call ToString on.
        /// </summary>
        Hashtable filterSelections;

        /// <summary>
        /// Window of the most recent bind: hours 6 with days 0 is the next-events view, hours 24
        /// with days n is the whole day n days ahead. The filter dialog and the search box reuse
        /// both values for their own binds.
        /// </summary>
        private int days;
        private int hours;

        /// <summary>
        /// Search text for market names; BindCallback applies it only when its trimmed length is
        /// over 2.
        /// </summary>
        private string find;

        /// <summary>
        /// Holds the most recently started one-shot timer; each bind overwrites it with a new timer
        /// due at 0 with an infinite period.
        /// </summary>
        private Timer bindTimer;
        /// <summary>
        /// Shared by every BindCallback run so only one merge touches allMarkets at a time.
        /// </summary>
        private readonly object bindLock = new object();
        #endregion

        #region Constructor
        public UCHome()
        {
            // Builds the designer controls only; the fields are set up in UCHome_Load and the
            // render methods.
            InitializeComponent();
        }
        #endregion

        #region Events
        /// <summary>
        /// Must run before RenderHome, RenderFav or any bind, because they index filterSelections,
        /// which is created here.
        /// </summary>
        private void UCHome_Load(object sender, EventArgs e)
        {
            try
            {
                // Compared against Market.EventId in BindCallback and filterLabel_Click;
                // RenderHome resets to the same list.
                eventTypes = new List<string> { "1", "2", "4", "3503", "6422", "6423", "7511", "7522", "7524" };

                // With auto generation off, binding a Market list fills only the designer columns
                // through their DataPropertyName values.
                liveNowDataGridView.AutoGenerateColumns = false;
                // An unbound grid makes the Paint handler draw the UpdateList message.
                liveNowDataGridView.DataSource = null;

                // Right-aligns the Matched header to line up with its cells, which the designer
                // style already right-aligns.
                liveNowDataGridView.Columns["Matched"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                eventsLabel.Text = MainFormStrings.NextEvents;

                isLocked = true;
                isNextMarkets = false;
                isBind = false;

                filterSelections = new Hashtable();
            }
            catch (Exception ex)
            {
                // Errors go to the parent form's error list instead of propagating; with no parent
                // form the error is dropped. Every handler below follows this pattern.
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Puts the control back into its idle state: empty list, unbound grid, child controls
        /// locked, and no next-events mode, so Refresh stops rebinding.
        /// </summary>
        public void Locked()
        {
            try
            {
                // A fresh empty list; the grid stays unbound, and so shows UpdateList, until a
                // render and bind attach a list again.
                allMarkets = new SyncBindingList<Market>((MainForm)ParentForm);

                liveNowDataGridView.DataSource = null;

                ucLiveNow.Locked();

                isLocked = true;
                isNextMarkets = false;

                ucResults.Locked();
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Switches to the all-types next-events view, covering the time from yesterday's midnight
        /// up to six hours ahead.
        /// </summary>
        public void RenderHome()
        {
            try
            {
                // "0" is the key for the multi-type view; an empty entry means the first bind
                // excludes nothing.
                if (!filterSelections.Contains("0"))
                {
                    filterSelections.Add("0", string.Empty);
                }

                eventTypes = new List<string> { "1", "2", "4", "3503", "6422", "6423", "7511", "7522", "7524" };

                // If the box held text, clearing it raises TextChanged, which starts a bind with
                // the current days and hours.
                find = string.Empty;
                searchTextBox.Text = string.Empty;
                // Undoes the widening from searchTextBox_Enter: a box at X 400 and width 180 goes
                // back to X 500 and width 80, with the picture box moved right by the same 100
                // pixels.
                if (searchTextBox.Width > 100)
                {
                    searchPictureBox.Location = new Point(searchPictureBox.Location.X + 100, searchPictureBox.Location.Y);
                    searchTextBox.Location = new Point(searchTextBox.Location.X + 100, searchTextBox.Location.Y);
                    searchTextBox.Width = 80;
                }

                sport = MainFormStrings.AllMarkets;

                liveNowLabel.Visible = false;

                // The Portuguese title image is used when the language setting equals "PT-PT" in
                // any letter case; any other setting gets the English image.
                titlePictureBox.Image = Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ? Resources.tit_proxevent : Resources.tit_proxevent_en;
                titlePictureBox.Visible = true;

                eventsLabel.Text = MainFormStrings.NextEvents;
            
                // The grid is unbound before its columns change, and it stays unbound until
                // RefreshList binds the new list.
                liveNowDataGridView.DataSource = null;

                liveNowDataGridView.SuspendLayout();

                // The event-name column is shown because this view mixes several event types.
                liveNowDataGridView.Columns["MarketType"].Visible = true;
                // Index 6 is the MarketDetail column in the designer's AddRange order; RenderFav
                // may have switched it to Type, so it is set back here.
                liveNowDataGridView.Columns[6].DataPropertyName = "Detail";

                // Columns 2 to 7 are the ones the header-click sort handles. White marks the
                // active sort, here the hour column, and the others take the same grey as the
                // designer's header style.
                liveNowDataGridView.Columns[2].HeaderCell.Style.ForeColor = Color.White;
                liveNowDataGridView.Columns[3].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[4].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[5].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[6].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[7].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);
                liveNowDataGridView.ResumeLayout();

                isLocked = false;
                isNextMarkets = true;

                // The new list gets the main form and allows edits and change events, so the
                // in-place changes BindCallback makes reach the bound grid.
                allMarkets = new SyncBindingList<Market>((MainForm)ParentForm);
                allMarkets.AllowNew = true;
                allMarkets.AllowRemove = true;
                allMarkets.AllowEdit = true;
                allMarkets.RaiseListChangedEvents = true;

                // No day button is highlighted while the next-events view is active.
                todayImageButton.NormalImage = Resources.day_nm;
                tomorroyImageButton.NormalImage = Resources.day_nm;
                afterImageButton.NormalImage = Resources.day_nm;

                // Passes the same event-type list to the live panel.
                ucLiveNow.Render(eventTypes, false, true);

                // Before the first Refresh the grid stays unbound here; after it, a six-hour bind
                // starts at once.
                if (isBind)
                {
                    Hashtable hashTable = new Hashtable();
                    hashTable.Add("days", 0);
                    hashTable.Add("hours", 6);

                    // A due time of 0 and an infinite period make the timer call BindCallback
                    // exactly once, on a pool thread.
                    bindTimer = new Timer(BindCallback, hashTable, 0, Timeout.Infinite);
                }

                // The results panel is hidden in the all-types view and shown for a favourite
                // type.
                ucResults.Visible = false;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Switches to the next-events view for one event type, keyed in filterSelections by that
        /// type's id.
        /// </summary>
        public void RenderFav(EventType eventType)
        {
            try
            {
                // A new type starts with an empty filter; one the user already filtered keeps its
                // stored string.
                if (!filterSelections.Contains(eventType.Id))
                {
                    filterSelections.Add(eventType.Id, string.Empty);
                }

                // A single-element list, so filter lookups and saves use eventType.Id as the key.
                eventTypes = new List<string> { eventType.Id };
               
                find = string.Empty;
                searchTextBox.Text = string.Empty;
                if (searchTextBox.Width > 100)
                {
                    searchPictureBox.Location = new Point(searchPictureBox.Location.X + 100, searchPictureBox.Location.Y);
                    searchTextBox.Location = new Point(searchTextBox.Location.X + 100, searchTextBox.Location.Y);
                    searchTextBox.Width = 80;
                }

                // Fills the market tree for this type only.
                ucMarketTree.Render(eventType.Id);

                sport = eventType.Name;

                // Shows the type's name in upper case in place of the title image.
                liveNowLabel.Text = eventType.Name.ToUpper();

                liveNowLabel.Visible = true;

                titlePictureBox.Visible = false;

                eventsLabel.Text = MainFormStrings.NextEvents;

                liveNowDataGridView.AutoGenerateColumns = false;

                liveNowDataGridView.DataSource = null;

                liveNowDataGridView.SuspendLayout();

                // The event-name column is hidden because every row shares the same type.
                liveNowDataGridView.Columns["MarketType"].Visible = false;
                // For type ids "7" and "4339" column 6 binds the Type property; every other type
                // binds Detail.
                liveNowDataGridView.Columns[6].DataPropertyName = eventType.Id == "7" || eventType.Id == "4339" ? "Type" : "Detail";

                liveNowDataGridView.Columns[2].HeaderCell.Style.ForeColor = Color.White;
                liveNowDataGridView.Columns[3].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[4].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[5].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[6].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[7].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);
                liveNowDataGridView.ResumeLayout();

                isLocked = false;
                isNextMarkets = true;

                allMarkets = new SyncBindingList<Market>((MainForm)ParentForm);
                allMarkets.AllowNew = true;
                allMarkets.AllowRemove = true;
                allMarkets.AllowEdit = true;
                allMarkets.RaiseListChangedEvents = true;

                todayImageButton.NormalImage = Resources.day_nm;
                tomorroyImageButton.NormalImage = Resources.day_nm;
                afterImageButton.NormalImage = Resources.day_nm;

                ucLiveNow.Render(eventTypes, false, false);

                if (isBind)
                {
                    Hashtable hashTable = new Hashtable();
                    hashTable.Add("days", 0);
                    hashTable.Add("hours", 6);

                    bindTimer = new Timer(BindCallback, hashTable, 0, Timeout.Infinite);
                }

                // Shows the results panel and fills it for the same type id.
                ucResults.Visible = true;
                ucResults.Render(eventType.Id);
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// A left click on a row asks the main form to open the market whose id is in column 0,
        /// using the row's Wallet value.
        /// </summary>
        private void liveNowDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Right and middle clicks are MouseDown's (Mono raises CellClick for them too).
                if ((Control.MouseButtons & (MouseButtons.Right | MouseButtons.Middle)) == 0 && e.RowIndex > -1 && liveNowDataGridView.Rows.Count > e.RowIndex && liveNowDataGridView.Rows[e.RowIndex].Cells.Count > 0)
                {
                    if (liveNowDataGridView.Rows[e.RowIndex].Cells[0] != null)
                    {
                        // Column 0 is MarketId (DataPropertyName "Id"); an empty id skips the
                        // request.
                        string selectionId = liveNowDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();
                        if (!string.IsNullOrEmpty(selectionId))
                        {
                            ((MainForm)ParentForm).GetMarketAsyncRequest(selectionId, liveNowDataGridView.Rows[e.RowIndex].Cells["Wallet"].Value.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Draws a message over the grid after it paints: UpdateList while it is unbound, as it is
        /// during every rebind, and EmptyList when it is bound with no rows.
        /// </summary>
        private void liveNowDataGridView_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                DataGridView grid = (DataGridView)sender;

                if (grid.DataSource == null)
                {
                    Graphics g = e.Graphics;
                    {
                        // The text goes at point (7, 27) in grid coordinates in Arial 9, whatever
                        // the grid's size.
                        g.DrawString(MainFormStrings.UpdateList, new Font("Arial", 9), Brushes.White, new PointF(7f, 27f));
                    }
                }
                else if (grid.Rows.Count == 0)
                {
                    Graphics g = e.Graphics;
                    {
                        g.DrawString(MainFormStrings.EmptyList, new Font("Arial", 9), Brushes.White, new PointF(7f, 27f));
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// The right button loads the clicked row's event markets into the context menu; the middle
        /// button opens the row's market, like a left click but with an extra false argument.
        /// </summary>
        private void liveNowDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    DataGridView.HitTestInfo hit = liveNowDataGridView.HitTest(e.X, e.Y);

                    if (hit.Type == DataGridViewHitTestType.Cell)
                    {
                        // Selects the row under the pointer first, so the row the menu refers to
                        // is the highlighted one.
                        if (hit.RowIndex >= 0 && !liveNowDataGridView.Rows[hit.RowIndex].Selected)
                        {
                            liveNowDataGridView.ClearSelection();
                            liveNowDataGridView.Rows[hit.RowIndex].Selected = true;
                        }

                        // ParentId holds the event id, and Date holds the start time, which the
                        // catalogue callback uses to keep only markets starting at that exact
                        // moment.
                        string eventId = liveNowDataGridView.Rows[hit.RowIndex].Cells["ParentId"].Value.ToString();
                        if (!string.IsNullOrEmpty(eventId))
                        {
                            DateTime startDate = (DateTime)liveNowDataGridView.Rows[hit.RowIndex].Cells["Date"].Value;

                            // Passes true only when the Wallet cell is exactly "AUS"; any other
                            // value passes false.
                            ListMarketCatalogueAsyncRequest(eventId, startDate, liveNowDataGridView.Rows[hit.RowIndex].Cells["Wallet"].Value.ToString().Equals("AUS"));
                        }
                    }
                }
                else  if (e.Button == MouseButtons.Middle)
                {
                    DataGridView.HitTestInfo hit = liveNowDataGridView.HitTest(e.X, e.Y);

                    if (hit.Type == DataGridViewHitTestType.Cell)
                    {
                        if (hit.RowIndex >= 0 && !liveNowDataGridView.Rows[hit.RowIndex].Selected)
                        {
                            liveNowDataGridView.ClearSelection();
                            liveNowDataGridView.Rows[hit.RowIndex].Selected = true;
                        }

                        // Same lookup as CellClick, but by column name instead of index 0.
                        string selectionId = liveNowDataGridView.Rows[hit.RowIndex].Cells["MarketId"].Value.ToString();
                        if (!string.IsNullOrEmpty(selectionId))
                        {
                            ((MainForm)ParentForm).GetMarketAsyncRequest(selectionId, liveNowDataGridView.Rows[hit.RowIndex].Cells["Wallet"].Value.ToString(), false);
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Sorts on the hour, video, event, name, detail and matched columns (indexes 2 to 7 in
        /// designer order). Other header clicks return early, and the designer marks these columns
        /// NotSortable, so the grid does no sorting of its own.
        /// </summary>
        private void liveNowDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 2 || e.ColumnIndex > 7)
            {
                return;
            }

            try
            {
                liveNowDataGridView.SuspendLayout();

                // Every sortable header goes grey first, and the case below turns the chosen one
                // white.
                liveNowDataGridView.Columns[2].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[3].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[4].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[5].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[6].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);
                liveNowDataGridView.Columns[7].HeaderCell.Style.ForeColor = Color.FromArgb(152, 163, 169);

                // Unbinds before allMarkets is replaced, so the grid never holds the old instance.
                liveNowDataGridView.DataSource = null;

                List<Market> list = new List<Market>();
                switch (e.ColumnIndex)
                {
                    case 2:
                        liveNowDataGridView.Columns[2].HeaderCell.Style.ForeColor = Color.White;
                        // Dates sort ascending. Video and matched sort descending, so markets with
                        // video and the largest matched totals come first. LINQ ordering is
                        // stable, so ties keep their current order.
                        list = allMarkets.OrderBy(l => l.Date).ToList();
                        break;
                    case 3:
                        liveNowDataGridView.Columns[3].HeaderCell.Style.ForeColor = Color.White;
                        list = allMarkets.OrderByDescending(l => l.HasVideo).ToList();
                        break;
                    case 4:
                        liveNowDataGridView.Columns[4].HeaderCell.Style.ForeColor = Color.White;
                        list = allMarkets.OrderBy(l => l.EventName).ToList();
                        break;
                    case 5:
                        liveNowDataGridView.Columns[5].HeaderCell.Style.ForeColor = Color.White;
                        list = allMarkets.OrderBy(l => l.Name).ToList();
                        break;
                    case 6:
                        liveNowDataGridView.Columns[6].HeaderCell.Style.ForeColor = Color.White;
                        list = allMarkets.OrderBy(l => l.Detail).ToList();
                        break;
                    case 7:
                        liveNowDataGridView.Columns[7].HeaderCell.Style.ForeColor = Color.White;
                        list = allMarkets.OrderByDescending(l => l.TotalMatched).ToList();
                        break;
                }
            
                // Rebuilds the list in sorted order. Later binds update these entries in place and
                // add new markets at the end.
                allMarkets = new SyncBindingList<Market>();
                foreach (Market market in list)
                {
                    allMarkets.Add(market);
                }

                // Binding again also restores the UpdateList or EmptyList overlay logic in Paint
                // to the bound state.
                liveNowDataGridView.DataSource = allMarkets;
                liveNowDataGridView.AllowUserToAddRows = false;

                liveNowDataGridView.ClearSelection();

                liveNowDataGridView.ResumeLayout();
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Having a handler, even an empty one, stops the grid from showing its default data-error
        /// dialog.
        /// </summary>
        private void liveNowDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //ignore DataError
        }

        /// <summary>
        /// Sets tooltips on the status and video image cells by finding the Market whose Id equals
        /// the row's MarketId in the bound list. It handles a SyncBindingList source or a plain
        /// List source, and leaves the tooltip alone when neither matches.
        /// </summary>
        private void liveNowDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == liveNowDataGridView.Columns["MarketStatus"].Index)
                    {
                        Market market = null;
                        if (liveNowDataGridView.DataSource is SyncBindingList<Market>)
                        {
                            SyncBindingList<Market> list = (SyncBindingList<Market>)liveNowDataGridView.DataSource;

                            // A linear search for every formatted status cell, so the cost grows
                            // with the list length.
                            market = list.FirstOrDefault(l => l.Id == (string)liveNowDataGridView.Rows[e.RowIndex].Cells["MarketId"].Value);
                        }
                        else if (liveNowDataGridView.DataSource is List<Market>)
                        {
                            List<Market> list = (List<Market>)liveNowDataGridView.DataSource;

                            market = list.FirstOrDefault(l => l.Id == (string)liveNowDataGridView.Rows[e.RowIndex].Cells["MarketId"].Value);
                        }

                        if (market != null)
                        {
                            // InPlay wins over GoingLive; a market with neither gets an empty
                            // tooltip.
                            liveNowDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = market.InPlay ? MainFormStrings.InPlay : market.GoingLive ? MainFormStrings.GoingLive : string.Empty;
                        }
                    }
                    else if (e.ColumnIndex == liveNowDataGridView.Columns["HasVideo"].Index)
                    {
                        Market market = null;
                        if (liveNowDataGridView.DataSource is SyncBindingList<Market>)
                        {
                            SyncBindingList<Market> list = (SyncBindingList<Market>)liveNowDataGridView.DataSource;

                            market = list.FirstOrDefault(l => l.Id == (string)liveNowDataGridView.Rows[e.RowIndex].Cells["MarketId"].Value);
                        }
                        else if (liveNowDataGridView.DataSource is List<Market>)
                        {
                            List<Market> list = (List<Market>)liveNowDataGridView.DataSource;

                            market = list.FirstOrDefault(l => l.Id == (string)liveNowDataGridView.Rows[e.RowIndex].Cells["MarketId"].Value);
                        }

                        if (market != null)
                        {
                            // Markets without video get an empty tooltip.
                            liveNowDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = market.HasVideo ? "Video" : string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        private void liveNowDataGridView_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Gives the grid focus while the pointer is over it.
                liveNowDataGridView.Focus();
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        private void liveNowDataGridView_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                titlePictureBox.Focus();
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Counts one API call on the user, shows a single waiting item in the context menu while
        /// the request runs, and asks the main form's client for the event's market catalogue with
        /// descriptions, sorted first to start.
        /// </summary>
        private IAsyncResult ListMarketCatalogueAsyncRequest(string eventId, DateTime startDate, bool isAUSWallet)
        {
            ((MainForm)ParentForm).User.APIs += 1;

            marketsContextMenuStrip.Items.Clear();
            marketsContextMenuStrip.Items.Add(new ToolStripMenuItem(MainFormStrings.WaitMsg));

            MarketFilter filter = new MarketFilter();
            filter.EventIds = new HashSet<string> { eventId };
            HashSet<MarketProjection> listMarketProjection = new HashSet<MarketProjection> { MarketProjection.MARKET_DESCRIPTION, };

            // startDate rides along as the async state, so the callback can keep only markets with
            // the row's start time.
            return ((MainForm)ParentForm).BetfairClient.BeginListMarketCatalogue(filter, listMarketProjection, MarketSort.FIRST_TO_START, isAUSWallet, ListMarketCatalogueAsyncCallback, startDate);
        }
        private delegate void ListMarketCatalogueAsyncCallbackDelegate(IAsyncResult result);
        /// <summary>
        /// Invoked off the UI thread when the request completes; it re-invokes itself on the UI
        /// thread and then replaces the menu items.
        /// </summary>
        private void ListMarketCatalogueAsyncCallback(IAsyncResult result)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    ListMarketCatalogueAsyncCallbackDelegate d = new ListMarketCatalogueAsyncCallbackDelegate(ListMarketCatalogueAsyncCallback);

                    // Invoke blocks the calling thread until the UI thread has run this method
                    // again.
                    this.Invoke(d, new object[] { result });
                }
                catch (Exception ex)
                {
                    if (ParentForm != null)
                    {
                        ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
            else
            {
                // Sets the culture
                CultureManager.SetCurrentThreadCulture();

                IList<MarketCatalogue> results;

                try
                {
                    results = ((MainForm)ParentForm).BetfairClient.EndListMarketCatalogue(result);

                    DateTime date = DateTime.MinValue;
                    // Without a DateTime state the date stays MinValue, so the exact-time filter
                    // below matches nothing and the menu ends up empty.
                    if(result.AsyncState != null && result.AsyncState is DateTime)
                    {
                        date = (DateTime)result.AsyncState;
                    }

                    marketsContextMenuStrip.SuspendLayout();

                    marketsContextMenuStrip.Items.Clear();

                    // Keeps catalogue entries whose market time equals the row's start exactly,
                    // sorted by market name, and tags each item with its catalogue for the click
                    // handler.
                    foreach (MarketCatalogue marketCatalogue in results.Where(l => l.Description.MarketTime == date).OrderBy(l => l.Description.MarketTime).ThenBy(l => l.MarketName))
                    {
                        ToolStripMenuItem item = new ToolStripMenuItem(marketCatalogue.MarketName);
                        item.Tag = marketCatalogue;
                        item.Click += new EventHandler(oToolStripMenuItem_Click);

                        marketsContextMenuStrip.Items.Add(item);
                    }

                    marketsContextMenuStrip.ResumeLayout();
                }
                catch (Exception ex)
                {
                    if (ParentForm != null)
                    {
                        ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Opens the chosen market: an id beginning with "1." uses the "UK" wallet, any other the
        /// "AUS" wallet. For example "1.500" goes to UK and "2.500" goes to AUS.
        /// </summary>
        private void oToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                MarketCatalogue marketCatalogue = (MarketCatalogue)((ToolStripMenuItem)sender).Tag;

                ((MainForm)ParentForm).GetMarketAsyncRequest(marketCatalogue.MarketId, marketCatalogue.MarketId.IndexOf("1.") == 0 ? "UK" : "AUS");
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// The buttons' Tag values "0", "1" and "2" are day offsets from today. The clicked button
        /// is highlighted, the grid is unbound, and a bind for that whole day starts.
        /// </summary>
        private void day_Click(object sender, EventArgs e)
        {
            try
            {
                todayImageButton.NormalImage = Resources.day_nm;
                tomorroyImageButton.NormalImage = Resources.day_nm;
                afterImageButton.NormalImage = Resources.day_nm;

                ((ImageButton)sender).NormalImage = Resources.day_hv;

                liveNowDataGridView.DataSource = null;

                // Leaving next-events mode stops Refresh from replacing this day view with the
                // six-hour view.
                isNextMarkets = false;

                Hashtable hashTable = new Hashtable();
                hashTable.Add("days", Convert.ToInt32(((ImageButton)sender).Tag));
                // Hours 24 with the day offset makes BindCallback use a midnight-to-midnight
                // window.
                hashTable.Add("hours", 24);

                bindTimer = new Timer(BindCallback, hashTable, 0, Timeout.Infinite);

                // The label shows the target day number and month name; on the last day of a
                // month, Tag "1" shows day 1 with the next month's name.
                eventsLabel.Text = string.Format("{0}  |  {1} {2}", MainFormStrings.Events, DateTime.Now.AddDays(Convert.ToInt32(((ImageButton)sender).Tag)).Day, DateTime.Now.AddDays(Convert.ToInt32(((ImageButton)sender).Tag)).ToString("MMMM"));
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Rebinds only in next-events mode, with the six-hour window; day views are left as they
        /// are, and the base Refresh is not called.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                if (isNextMarkets)
                {
                    Hashtable hashTable = new Hashtable();
                    hashTable.Add("days", 0);
                    hashTable.Add("hours", 6);

                    bindTimer = new Timer(BindCallback, hashTable, 0, Timeout.Infinite);
                    // Set after the first Refresh in next-events mode; from then on, renders start
                    // their own bind.
                    isBind = true;
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread from a one-shot timer. It merges the markets that match the
        /// current view into allMarkets and then asks the UI thread to bind. While the parent form
        /// is minimized it does nothing until the next bind.
        /// </summary>
        private void BindCallback(object state)
        {
            // Binds that overlap (a view switch while a refresh runs) merge one after the other,
            // so that none walks allMarkets while another changes it.
            lock (bindLock)
            try
            {
                if (((BaseForm)ParentForm).WindowState != FormWindowState.Minimized)
                {
                    Hashtable hashTable = (Hashtable)state;

                    // The window comes from the timer state and is saved in the fields, so the
                    // filter dialog and search reuse it.
                    days = (int)hashTable["days"];
                    hours = (int)hashTable["hours"];

                    string eventType = string.Empty;
                    string eventDetail = string.Empty;
                    // Reads the stored filter for the current view key; an empty or malformed
                    // string leaves eventType and eventDetail empty, so nothing is excluded.
                    string allEvents = filterSelections[eventTypes.Count == 1 ? eventTypes.FirstOrDefault() : "0"].ToString();
                    if (allEvents.Contains("},{"))
                    {
                        // A stored filter such as "{|A|B|},{|X|}" splits into "{|A|B|" and "|X|}".
                        // A market is excluded when "|EventName|" appears in the first part or
                        // "|Detail|" appears in the second. The pipes stop "A" from matching inside
                        // a longer name like "AB".
                        eventType = allEvents.Split(new string[] { "},{" }, StringSplitOptions.None)[0];
                        eventDetail = allEvents.Split(new string[] { "},{" }, StringSplitOptions.None)[1];
                    }

                    // A day view with an offset above 0 runs from that day's midnight to 23:59:59.
                    // Today's view and the six-hour view start at yesterday's midnight, so markets
                    // that have already started stay listed. For example, at 14:00 the six-hour
                    // view ends at 20:00.
                    DateTime startDate = hours == 24 && days > 0 ? DateTime.Today.Date.AddDays(days) : DateTime.Today.Date.AddDays(-1);
                    DateTime endDate = hours == 24 ? DateTime.Today.Date.AddDays(days + 1).AddSeconds(-1) : DateTime.Now.AddHours(hours);

                    // Markets must be of a listed type, start inside the window (the end is
                    // excluded) and pass both exclusion lists.
                    var newList = ((MainForm)ParentForm).AllMarkets.Where(l => eventTypes.Contains(l.EventId) && l.Date >= startDate && l.Date < endDate &&
                                                                            (string.IsNullOrEmpty(eventType) || !eventType.Contains(string.Concat("|", l.EventName, "|"))) && 
                                                                            (string.IsNullOrEmpty(eventDetail) || !eventDetail.Contains(string.Concat("|", l.Detail, "|")))).ToList();

                    // Matching is a case-insensitive substring test on Name, using the untrimmed
                    // text, so "abc " needs the trailing space in the name.
                    if (!string.IsNullOrEmpty(find.Trim()) && find.Trim().Length>2)
                    {
                        newList = newList.Where(l => l.Name.ToLower().Contains(find.ToLower())).ToList();
                    }
                    
                    // Existing entries are updated in place, and only their GoingLive, InPlay,
                    // Status and TotalMatched values change. New markets are appended in date
                    // order, so the same list instance stays bound.
                    foreach (Market newMarket in newList.OrderBy(l => l.Date))
                    {
                        Market market = allMarkets.FirstOrDefault(l => l.Id == newMarket.Id);
                        if (market != null)
                        {
                            //Update
                            market.GoingLive = newMarket.GoingLive;
                            market.InPlay = newMarket.InPlay;
                            market.Status = newMarket.Status;
                            market.TotalMatched = newMarket.TotalMatched;
                        }
                        else
                        {
                            allMarkets.Add(newMarket);
                        }
                    }

                    // Markets no longer in the result are collected first and removed afterwards,
                    // because removing items during the foreach would break its enumeration.
                    List<Market> list = new List<Market>();
                    foreach (Market market in allMarkets)
                    {
                        if (!newList.Exists(l => l.Id == market.Id))
                        {
                            list.Add(market);
                        }
                    }

                    foreach (Market market in list)
                    {
                        allMarkets.Remove(market);
                    }
                    
                    // Binds the list on the UI thread if the grid is unbound; otherwise the grid
                    // already shows the updated list.
                    RefreshList();
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }
        private delegate void RefreshListDelegate();
        /// <summary>
        /// Marshals to the UI thread. It attaches allMarkets only when the grid is unbound, which
        /// happens after every render, day click, filter change or search, and then clears the
        /// selection so no row appears selected.
        /// </summary>
        private void RefreshList()
        {
            if (this.InvokeRequired)
            {
                try
                {
                    RefreshListDelegate d = new RefreshListDelegate(RefreshList);

                    // Invoke waits for the UI thread, so the pool thread holds bindLock until
                    // binding finishes.
                    this.Invoke(d, new object[] { });
                }
                catch (Exception ex)
                {
                    if (ParentForm != null)
                    {
                        ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
            else
            {
                try
                {
                    if (liveNowDataGridView.DataSource == null)
                    {
                        liveNowDataGridView.SuspendLayout();
                        liveNowDataGridView.DataSource = allMarkets;
                        liveNowDataGridView.AllowUserToAddRows = false;
                        liveNowDataGridView.ResumeLayout();
                    }

                    liveNowDataGridView.ClearSelection();
                }
                catch (Exception ex)
                {
                    if (ParentForm != null)
                    {
                        ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
        }
        #endregion

        private void filter_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Font = new Font(((Label)sender).Font, FontStyle.Regular);
        }

        private void filter_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).Font = new Font(((Label)sender).Font, FontStyle.Underline);
        }

        /// <summary>
        /// Opens the filter dialog with the markets from the current window (before exclusions and
        /// search) and the view's stored filter string. On OK it saves a new string built from the
        /// unchecked items and rebinds.
        /// </summary>
        private void filterLabel_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime startDate = hours == 24 && days > 0 ? DateTime.Today.Date.AddDays(days) : DateTime.Today.Date.AddDays(-1);
                DateTime endDate = hours == 24 ? DateTime.Today.Date.AddDays(days + 1).AddSeconds(-1) : DateTime.Now.AddHours(hours);

                List<Market> markets = ((MainForm)ParentForm).AllMarkets.Where(l => eventTypes.Contains(l.EventId) && l.Date >= startDate && l.Date < endDate).ToList();

                string filter = filterSelections[eventTypes.Count == 1 ? eventTypes.FirstOrDefault() : "0"].ToString();

                MarketFilterForm form = new MarketFilterForm((MainForm)ParentForm, markets, filter);
                if (form.ShowDialog((MainForm)ParentForm) == DialogResult.OK)
                {
                    // Unchecked items "A" and "B" in the first list and "X" in the second give
                    // "{|A|B|},{|X|}". With nothing unchecked the result is "{|},{|}", which
                    // excludes nothing.
                    filter = "{|";
                    // Starts at index 1, so the first sport item is never written into the filter;
                    // the detail list below starts at 0.
                    for (int i = 1; i < form.sportCheckedListBox.Items.Count; i++)
                    {
                        if (!form.sportCheckedListBox.GetItemChecked(i))
                        {
                            filter = filter + form.sportCheckedListBox.Items[i].ToString() + "|";
                        }
                    }
                    filter = filter + "},{|";

                    for (int i = 0; i < form.champCheckedListBox.Items.Count; i++)
                    {
                        if (!form.champCheckedListBox.GetItemChecked(i))
                        {
                            filter = filter + form.champCheckedListBox.Items[i].ToString() + "|";
                        }
                    }
                    filter = filter + "}";

                    // Saved under the same key used to read it, so each favourite type and the
                    // all-types view keep their own filter.
                    filterSelections[eventTypes.Count == 1 ? eventTypes.FirstOrDefault() : "0"] = filter;

                    liveNowDataGridView.DataSource = null;

                    Hashtable hashTable = new Hashtable();
                    hashTable.Add("days", days);
                    hashTable.Add("hours", hours);

                    bindTimer = new Timer(BindCallback, hashTable, 0, Timeout.Infinite);
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Rebinds when the box is cleared or holds more than two non-space characters. Typing "ab"
        /// changes nothing, while "abc" unbinds the grid and binds again with the current window.
        /// </summary>
        private void searchTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(searchTextBox.Text.Trim()) || searchTextBox.Text.Trim().Length > 2)
                {
                    liveNowDataGridView.DataSource = null;
                                                          
                    find = searchTextBox.Text;

                    Hashtable hashTable = new Hashtable();
                    hashTable.Add("days", days);
                    hashTable.Add("hours", hours);

                    bindTimer = new Timer(BindCallback, hashTable, 0, Timeout.Infinite);
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Widens the box to the left: moving it 100 pixels left and growing it from 80 to 180
        /// keeps its right edge where it was.
        /// </summary>
        private void searchTextBox_Enter(object sender, EventArgs e)
        {
            if (searchTextBox.Width < 180)
            {
                searchPictureBox.Location = new Point(searchPictureBox.Location.X - 100, searchPictureBox.Location.Y);
                searchTextBox.Location = new Point(searchTextBox.Location.X - 100, searchTextBox.Location.Y);
                searchTextBox.Width = 180;
            }
        }

        /// <summary>
        /// Shrinks the box back only when it is empty, so a box with search text stays wide after
        /// it loses focus.
        /// </summary>
        private void searchTextBox_Leave(object sender, EventArgs e)
        {
            if (searchTextBox.Width > 100 && string.IsNullOrEmpty(searchTextBox.Text.Trim()))
            {
                searchPictureBox.Location = new Point(searchPictureBox.Location.X + 100, searchPictureBox.Location.Y);
                searchTextBox.Location = new Point(searchTextBox.Location.X + 100, searchTextBox.Location.Y);
                searchTextBox.Width = 80;
            }
        }
    }
}
