using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TL.BetfairAPI.TO;

using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp.UserControls
{
    /// <summary>
    /// Sport page panel (UCHome.RenderFav): the sport's main markets (WIN and MATCH_ODDS) that
    /// have started today, asked of the exchange on each Render. A click opens the market.
    /// </summary>
    public partial class UCResults : UserControl
    {
        private delegate void ListMarketCatalogueAsyncCallbackDelegate(IAsyncResult result);

        /// <summary>
        /// Sport of the last Render; a reply for another sport, or one arriving after Locked, is
        /// dropped.
        /// </summary>
        private string eventTypeId;
        private bool isLocked = true;
        private bool isLoaded;

        public UCResults()
        {
            InitializeComponent();
        }

        public void Locked()
        {
            isLocked = true;
            isLoaded = false;
            resultsDataGridView.Rows.Clear();
        }

        public void Render(string eventTypeId)
        {
            try
            {
                isLocked = false;
                isLoaded = false;
                this.eventTypeId = eventTypeId;
                resultsDataGridView.Rows.Clear();
                resultsDataGridView.Invalidate();

                ListMarketCatalogueAsyncRequest(eventTypeId);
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
        /// Markets of the sport starting between today's midnight and now, with the start-time
        /// format the other requests use. The sport id travels as the async state.
        /// </summary>
        private IAsyncResult ListMarketCatalogueAsyncRequest(string eventTypeId)
        {
            ((MainForm)ParentForm).User.APIs++;

            MarketFilter filter = new MarketFilter();
            filter.EventTypeIds = new HashSet<string> { eventTypeId };
            filter.MarketTypeCodes = new HashSet<string> { "WIN", "MATCH_ODDS" };
            filter.MarketStartTime = new TimeRange();
            filter.MarketStartTime.From = DateTime.Today.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.000Z");
            filter.MarketStartTime.To = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.000Z");

            HashSet<MarketProjection> projection = new HashSet<MarketProjection> { MarketProjection.EVENT, MarketProjection.COMPETITION, MarketProjection.MARKET_START_TIME };

            return ((MainForm)ParentForm).BetfairClient.BeginListMarketCatalogue(filter, projection, MarketSort.FIRST_TO_START, false, ListMarketCatalogueAsyncCallback, eventTypeId);
        }

        private void ListMarketCatalogueAsyncCallback(IAsyncResult result)
        {
            // The reply arrives off the UI thread; the grid is filled on the UI thread.
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new ListMarketCatalogueAsyncCallbackDelegate(ListMarketCatalogueAsyncCallback), new object[] { result });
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
                CultureManager.SetCurrentThreadCulture();
                try
                {
                    IList<MarketCatalogue> catalogues = ((MainForm)ParentForm).BetfairClient.EndListMarketCatalogue(result);

                    if (isLocked || !string.Equals(result.AsyncState as string, eventTypeId))
                        return;

                    resultsDataGridView.SuspendLayout();
                    resultsDataGridView.Rows.Clear();

                    // Latest start first. Races show venue and race name, other sports the
                    // event name.
                    bool isRace = eventTypeId == "7" || eventTypeId == "4339";
                    foreach (MarketCatalogue catalogue in catalogues.OrderByDescending(l => l.MarketStartTime).ThenBy(l => l.MarketName))
                    {
                        string name = catalogue.Event != null ? (isRace && !string.IsNullOrEmpty(catalogue.Event.Venue) ? catalogue.Event.Venue + " " + catalogue.MarketName : catalogue.Event.Name) : catalogue.MarketName;
                        string detail = catalogue.Competition != null ? catalogue.Competition.Name : string.Empty;

                        resultsDataGridView.Rows.Add(catalogue.MarketId, catalogue.MarketStartTime.ToString("HH:mm"), name, detail);
                    }

                    isLoaded = true;
                    resultsDataGridView.ClearSelection();
                    resultsDataGridView.ResumeLayout();
                    resultsDataGridView.Invalidate();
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

        private void resultsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && resultsDataGridView.Rows.Count > e.RowIndex && resultsDataGridView.Rows[e.RowIndex].Cells[0].Value != null)
                {
                    // Cell 0 holds the market id; ids starting with "1." are on the UK wallet.
                    string marketId = resultsDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();
                    if (!string.IsNullOrEmpty(marketId))
                    {
                        ((MainForm)ParentForm).GetMarketAsyncRequest(marketId, marketId.IndexOf("1.") == 0 ? "UK" : "AUS");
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
        /// UpdateList until the reply is in, EmptyList when it brought no market.
        /// </summary>
        private void resultsDataGridView_Paint(object sender, PaintEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (grid.Rows.Count == 0)
            {
                e.Graphics.DrawString(isLoaded ? MainFormStrings.EmptyList : MainFormStrings.UpdateList, new Font("Arial", 9F), Brushes.White, new PointF(7f, 7f));
            }
        }

        private void resultsDataGridView_MouseEnter(object sender, EventArgs e)
        {
            resultsDataGridView.Focus();
        }
    }
}
