/*
 * Shows one league's markets as a favorites entry: a title bar above a grid that can be collapsed
 * to the title and reordered by dragging titles. Render must run first, because it stores the
 * parent control, the info key and the index that the click, drag and collapse handlers later use,
 * and it binds the market list sorted by date. A left click on a row asks MainForm to open that
 * market. A right click requests the row's event markets from BetfairClient and fills the context
 * menu from a callback marshalled onto the UI thread. Most handlers catch exceptions and pass them
 * to BaseForm.AddErrorToList when the control has a parent form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using TL.BetfairAPI;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Util;
using System.Drawing;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCLeague : UserControl
    {
        /// <summary>
        /// Set only by Render.
        /// </summary>
        private string leagueId;
        public string LeagueId
        {
            get { return this.leagueId; }
        }

        /// <summary>
        /// Container whose height is reduced when this control collapses, so the favorites list
        /// shrinks with it.
        /// </summary>
        private Control parentControl;
        /// <summary>
        /// Key used to find this league's entry in MainForm.FavoritesOrder when positions are
        /// swapped.
        /// </summary>
        private string info;
        public string Info
        {
            get { return this.info; }
        }

        /// <summary>
        /// Position of this control in its parent Panel's Controls. Drag-and-drop keeps it equal to
        /// the matching FavoritesOrder entry.
        /// </summary>
        private int controlIndex;
        public int ControlIndex
        {
            get { return this.controlIndex; }
            set { this.controlIndex = value; }
        }

        /// <summary>
        /// Rectangle around the last title mouse-down point. The pointer must leave it, with a
        /// button still held, before a drag begins.
        /// </summary>
        private Rectangle dragBox;

        public UCLeague()
        {
            InitializeComponent();
        }

        private void UCLeague_Load(object sender, EventArgs e)
        {
            liveNowDataGridView.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Remove item from favorites
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeImageButton_Click(object sender, EventArgs e)
        {
            // Nothing is removed unless the user answers Yes. The favorites sidebar then removes
            // this control.
            MessageForm m = new MessageForm(MainFormStrings.RemoveFromFavoritesMsg, MainFormStrings.RemoveFromFavoritesTitle, MessageBoxButtons.YesNo);
            if (m.ShowDialog((MainForm)this.ParentForm) == DialogResult.Yes)
                ((MainForm)this.ParentForm).ucSidebar.ucFavorites.RemoveFavorite(this);
        }

        /// <summary>
        /// Link mouse leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void link_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Font = new Font(((Label)sender).Font, FontStyle.Regular);
        }

        /// <summary>
        /// Link mouse enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void link_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).Font = new Font(((Label)sender).Font, FontStyle.Underline);
        }

        /// <summary>
        /// Row onclick gets market for market-view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void liveNowDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Right and middle clicks are MouseDown's (Mono raises CellClick for them too).
                if ((Control.MouseButtons & (MouseButtons.Right | MouseButtons.Middle)) == 0 && liveNowDataGridView.Rows.Count > e.RowIndex && liveNowDataGridView.Rows[e.RowIndex].Cells.Count > 0 && liveNowDataGridView.Rows[e.RowIndex].Cells[0] != null)
                {
                    // Column 0 is MarketId, bound to the market's Id property. The Wallet cell of
                    // the same row is passed along as the wallet.
                    string marketId = liveNowDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();

                    if (!string.IsNullOrEmpty(marketId))
                    {
                        ((MainForm)this.ParentForm).GetMarketAsyncRequest(marketId, liveNowDataGridView.Rows[e.RowIndex].Cells["Wallet"].Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Draws a hint over the empty grid. Before Render has set a DataSource it shows the
        /// UpdateList text; once bound with zero rows it shows EmptyList instead.
        /// </summary>
        private void liveNowDataGridView_Paint(object sender, PaintEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;

            if (dataGridView.DataSource == null)
                {
                    e.Graphics.DrawString(MainFormStrings.UpdateList, new Font("Arial", 9), Brushes.White, new PointF(7, 27));
                }
            else if (dataGridView.Rows.Count == 0)
                {
                    e.Graphics.DrawString(MainFormStrings.EmptyList, new Font("Arial", 9), Brushes.White, new PointF(7, 27));
                }
        }

        private void liveNowDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only right clicks start a market lookup. The grid's ContextMenuStrip opens on
                // the same click and shows the wait item until the callback replaces it.
                if (e.Button == MouseButtons.Right)
                {
                    DataGridView.HitTestInfo hitTest = liveNowDataGridView.HitTest(e.X, e.Y);
                    if (hitTest.Type == DataGridViewHitTestType.Cell)
                    {
                        // Selects the row under the pointer unless it is already selected, so the
                        // highlighted row matches the menu being built.
                        if (hitTest.RowIndex >= 0 && !liveNowDataGridView.Rows[hitTest.RowIndex].Selected)
                        {
                            liveNowDataGridView.ClearSelection();
                            liveNowDataGridView.Rows[hitTest.RowIndex].Selected = true;
                        }

                        // ParentId holds the event id. Date is the row's start time and is used
                        // later to keep only markets that start at exactly that time.
                        string eventId = liveNowDataGridView.Rows[hitTest.RowIndex].Cells["ParentId"].Value.ToString();

                        if (!string.IsNullOrEmpty(eventId))
                        {
                            DateTime startDate = (DateTime)liveNowDataGridView.Rows[hitTest.RowIndex].Cells["Date"].Value;
                            // The wallet cell is reduced to a flag: only the exact text "AUS"
                            // gives true.
                            ListMarketCatalogueAsyncRequest(eventId, startDate, liveNowDataGridView.Rows[hitTest.RowIndex].Cells["Wallet"].Value.ToString().Equals("AUS"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }


        /// <summary>
        /// Async context menu creation (get event markets)
        /// </summary>
        /// <param name="eventId"></param>
        /// <returns></returns>
        private IAsyncResult ListMarketCatalogueAsyncRequest(string eventId, DateTime startDate, bool isAUSWallet)
        {
            ((MainForm)this.ParentForm).User.APIs++;

            // Old items are cleared and one wait item is shown, so the menu never lists markets
            // from the previous row while the request runs.
            marketsContextMenuStrip.Items.Clear();
            marketsContextMenuStrip.Items.Add(new ToolStripMenuItem(MainFormStrings.WaitMsg));

            MarketFilter filter = new MarketFilter();
            filter.EventIds = new HashSet<string>() { eventId };

            // MARKET_DESCRIPTION is needed because the callback reads Description.MarketTime for
            // filtering and ordering.
            HashSet<MarketProjection> marketProjection = new HashSet<MarketProjection>();
            marketProjection.Add(MarketProjection.MARKET_START_TIME);
            marketProjection.Add(MarketProjection.MARKET_DESCRIPTION);

            // startDate travels as the async state; ListMarketCatalogueAsyncCallback reads it back
            // from result.AsyncState.
            return ((MainForm)this.ParentForm).BetfairClient.BeginListMarketCatalogue(filter, marketProjection, MarketSort.FIRST_TO_START, isAUSWallet, ListMarketCatalogueAsyncCallback, startDate);
        }

        private delegate void ListMarketCatalogueAsyncCallbackDelegate(IAsyncResult result);
        /// <summary>
        /// Async context menu callback
        /// </summary>
        /// <param name="result"></param>
        private void ListMarketCatalogueAsyncCallback(IAsyncResult result)
        {
            // The callback can arrive on a worker thread. Invoke re-enters this method on the UI
            // thread, where the menu can be changed.
            if (this.InvokeRequired)
            {
                try
                {
                    ListMarketCatalogueAsyncCallbackDelegate showResult = new ListMarketCatalogueAsyncCallbackDelegate(ListMarketCatalogueAsyncCallback);
                    this.Invoke(showResult, new object[] { result });
                }
                catch (Exception ex)
                {
                    if (ParentForm != null)
                        ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
            else
            {
                // Sets the current culture on the UI-thread path before the menu is rebuilt.
                CultureManager.SetCurrentThreadCulture();

                try
                {
                    IList<MarketCatalogue> marketCatalogueList = ((MainForm)this.ParentForm).BetfairClient.EndListMarketCatalogue(result);

                    // If the state is missing or not a DateTime, date stays MinValue; markets are
                    // then kept only if their start time equals MinValue.
                    DateTime date = DateTime.MinValue;
                    if (result.AsyncState != null && result.AsyncState is DateTime)
                        date = (DateTime)result.AsyncState;

                    marketsContextMenuStrip.SuspendLayout();
                    marketsContextMenuStrip.Items.Clear();
                    // Only markets whose start time equals the clicked row's date are listed,
                    // ordered by market name. For example, a row dated 20:00 lists only the
                    // event's 20:00 markets, and any other start times are dropped.
                    foreach (var m in marketCatalogueList.Where(l => l.Description.MarketTime == date).OrderBy(l => l.Description.MarketTime).ThenBy(l => l.MarketName))
                    {
                        ToolStripMenuItem oToolStripMenuItem = new ToolStripMenuItem(m.MarketName);
                        // The menu item keeps its MarketCatalogue in Tag; the click handler reads
                        // the id from there.
                        oToolStripMenuItem.Tag = m;

                        oToolStripMenuItem.Click += new EventHandler(oToolStripMenuItem_Click);
                        marketsContextMenuStrip.Items.Add(oToolStripMenuItem);
                    }
                    marketsContextMenuStrip.ResumeLayout();
                }
                catch (Exception ex)
                {
                    if (ParentForm != null)
                        ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        private void oToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The wallet is derived from the market id: an id beginning with "1." gives "UK", for
            // example "1.234"; any other id, for example "2.5", gives "AUS".
            MarketCatalogue m = (MarketCatalogue)((ToolStripMenuItem)sender).Tag;
            ((MainForm)this.ParentForm).GetMarketAsyncRequest(m.MarketId, m.MarketId.IndexOf("1.") == 0 ? "UK" : "AUS");
        }

        private void liveNowDataGridView_MouseEnter(object sender, EventArgs e)
        {
            liveNowDataGridView.Focus();
        }

        private void liveNowDataGridView_MouseLeave(object sender, EventArgs e)
        {
            titleLabel.Focus();
        }

        /// <summary>
        /// Renders league markets
        /// </summary>
        /// <param name="id"></param>
        /// <param name="markets"></param>
        /// <param name="name"></param>
        /// <param name="parent"></param>
        /// <param name="info"></param>
        /// <param name="index"></param>
        public void Render(string id, List<Market> markets, string name, Control parent, string info, int index)
        {
            try
            {
                // These assignments come before any other work, so the fields are set even if
                // binding later throws.
                this.parentControl = parent;
                this.leagueId = id;
                this.info = info;
                this.controlIndex = index;
                // Shows the count of markets passed in; for example, "Serie A" with three markets
                // gives "Serie A (3)".
                titleLabel.Text = String.Concat(name, " (", markets.Count, ")");
                liveNowDataGridView.SuspendLayout();

                liveNowDataGridView.AutoGenerateColumns = false;
                // The columns bind by DataPropertyName because AutoGenerateColumns is false.
                // ToList binds a new sorted list, so the caller's list keeps its order.
                liveNowDataGridView.DataSource = markets.OrderBy(l => l.Date).ToList();

                liveNowDataGridView.AllowUserToAddRows = false;
                liveNowDataGridView.ClearSelection();

                liveNowDataGridView.ResumeLayout();
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// The box is centred on the press point and has the system drag size; for example, a 4x4
        /// drag size and a press at (10,10) give a box at (8,8) of size 4x4.
        /// </summary>
        private void titleLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // The drag starts only once the pointer leaves this box with the button held.
            dragBox = new Rectangle(new Point(e.X - SystemInformation.DragSize.Width / 2, e.Y - SystemInformation.DragSize.Height / 2), SystemInformation.DragSize);
        }

        private void titleLabel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // DoDragDrop blocks until the drop. A drag released over the same title ends in
                // titleLabel_DragDrop with source equal to destination.
                if (e.Button != MouseButtons.None && !dragBox.Contains(e.Location))
                    this.DoDragDrop(this, DragDropEffects.Move);
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        private void titleLabel_Click(object sender, EventArgs e)
        {
            // A plain click does what a drop on its own title does.
            titleLabel_DragDrop(titleLabel, new DragEventArgs(new DataObject(this), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
        }

        private void titleLabel_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Only a dragged UCLeague is accepted as a move; any other data is refused.
                if (e.Data.GetDataPresent(typeof(UCLeague)))
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        private void titleLabel_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // The title label sits in panel1 inside the UCLeague, so two Parent steps reach
                // the control that owns the title.
                UCLeague destination = (UCLeague)((Label)sender).Parent.Parent;
                UCLeague source = (UCLeague)e.Data.GetData(typeof(UCLeague));
                Panel parent = (Panel)destination.Parent;

                // Different controls swap their places. Example: destination at 2 and source at 5.
                // Moving destination to 5 shifts source to 4, then source moves to 2; the final
                // positions are 5 and 2, as recorded in ControlIndex and FavoritesOrder.
                if (destination != source)
                {
                    // The destination's old index is saved before any move, because the first
                    // SetChildIndex changes it.
                    int index = parent.Controls.IndexOf(destination);
                    destination.ControlIndex = parent.Controls.IndexOf(source);
                    ((MainForm)this.ParentForm).FavoritesOrder.Find(l => l.Info.Equals(destination.info)).ControlIndex = parent.Controls.IndexOf(source);
                    parent.Controls.SetChildIndex(destination, parent.Controls.IndexOf(source));

                    ((MainForm)this.ParentForm).FavoritesOrder.Find(l => l.Info.Equals(source.info)).ControlIndex = index;
                    source.ControlIndex = index;
                    parent.Controls.SetChildIndex(source, index);
                }
                else
                {
                    // A drop on its own title toggles the height: above 29 it collapses to 29 with
                    // image index 1; otherwise it expands to 187 with image index 0.
                    SuspendLayout();
                    titleLabel.ImageIndex = this.Height > 29 ? 1 : 0;
                    this.Height = this.Height > 29 ? 29 : 187;
                    ResumeLayout();
                    // After a collapse the parent loses 158 pixels, the difference 187 - 29; an
                    // expand leaves the parent height unchanged.
                    if (this.Height == 29)
                        parentControl.Height -= 158;
                    liveNowDataGridView.ClearSelection();
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }
    }
}
