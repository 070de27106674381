/*
 * Shows a collapsible panel of live scores for markets held in a bound list, and offers a
 * right-click menu of markets that belong to the same event. Render binds an empty SyncBindingList
 * to the grid and starts a BackgroundWorker. The worker polls an in-play JSON feed, waiting five
 * seconds between passes, and writes scores, elapsed time and goal timestamps into the matching
 * Market objects, which the grid reads through its column bindings. CellFormatting turns those
 * timestamps into a one-minute row highlight, and Paint draws a status message when the grid is
 * unbound or empty. The worker stops on collapse or Locked, and RunWorkerCompleted restarts it
 * while the panel stays expanded and bound. Right-clicking a row requests the event's markets from
 * the Betfair global API, and the reply is marshalled back to the UI thread to fill the context
 * menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.Betfair;
using System.Net;
using System.Web.Script.Serialization;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using CALTADEX.WindowsApp.betfair.api.global;
using CALTADEX.WindowsApp.Properties;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCLiveScores : UserControl
    {
        #region Delegates

        /// <summary>
        /// Matches GetEventAsyncCallback's signature, so the callback can invoke itself again on
        /// the UI thread when the API completes on another thread.
        /// </summary>
        private delegate void GetEventAsyncCallbackDelegate(IAsyncResult result);

        #endregion

        #region Members

        /// <summary>
        /// Read by the worker thread and replaced wholesale on the UI thread by Render and the sort
        /// methods. The worker always reads the current reference, and the sort methods re-add the
        /// same Market objects, so score updates still reach the rows that are shown.
        /// </summary>
        private SyncBindingList<Market> liveNow;

        #endregion

        #region Class Events

        /// <summary>
        /// The Designer sets the collapsed look on titleButton (dark colour, image index 1) even
        /// though the control starts at height 209. The first toggle therefore collapses the panel.
        /// </summary>
        public UCLiveScores()
        {
            InitializeComponent();
        }
        /// <summary>
        /// With auto-generation off, only the designer's nine columns appear, each filled through
        /// its DataPropertyName. Cell lookups elsewhere rely on those column positions and names.
        /// </summary>
        private void UCLiveScores_Load(object sender, EventArgs e)
        {            
            marketsDataGridView.AutoGenerateColumns = false;            
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Unbinding first makes Paint show the updating message. It also makes RunWorkerCompleted
        /// see a null DataSource, so the cancelled worker is not restarted until Render binds a
        /// list again.
        /// </summary>
        public void Locked()
        {
            marketsDataGridView.DataSource = null;
            // This only requests cancellation. The loop sees the flag at the top of its next pass,
            // which can be up to about five seconds away.
            scoresBackgroundWorker.CancelAsync();
        }
        #endregion 

        #region Private Methods
        /// <summary>
        /// Toggles between expanded (209) and collapsed (25) by reading the old height. Every
        /// comparison before the height assignment sees the old value: at 209 the panel gets the
        /// dark colours, image 1 and height 25, and at 25 it gets the light colours, image 0 and
        /// height 209.
        /// </summary>
        private void toggleSubMenu_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            sepLabel.BackColor = this.Height > 25 ? Color.FromArgb(32, 39, 49) : Color.FromArgb(127, 158, 174);
            titleButton.BackColor = this.Height > 25 ? Color.FromArgb(70, 95, 112) : Color.FromArgb(96, 122, 139);
            titleButton.ImageIndex = this.Height > 25 ? 1 : 0;
            this.Height = this.Height > 25 ? 25 : 209;
            this.ResumeLayout();

            // This reads the new height. A value over 25 means the panel has just been expanded,
            // so polling resumes; otherwise it has just collapsed, so polling stops.
            if (this.Height > 25)
            {
                // RunWorkerAsync throws if the worker is still running, for example while a
                // cancelled loop is still in its five-second sleep. In that case
                // RunWorkerCompleted restarts it once it ends, because the panel is expanded
                // again.
                if (!scoresBackgroundWorker.IsBusy)
                {
                    scoresBackgroundWorker.RunWorkerAsync();
                }
            }
            else
            {
                scoresBackgroundWorker.CancelAsync();
            }            
        }        

        /// <summary>
        /// Resets the panel to a fresh, empty list and starts polling. Errors go to the parent
        /// form's error list instead of propagating.
        /// </summary>
        public void Render()
        {
            try
            {
                marketsDataGridView.SuspendLayout();
                marketsDataGridView.DataSource = null;

                titleButton.Text = "Resultados ao Vivo - Futebol";

                liveNow = new SyncBindingList<Market>();
                liveNow.AllowEdit = true;
                liveNow.AllowNew = false;
                liveNow.AllowRemove = false;
                // Edits to Market objects can only reach the grid as list-change notifications
                // while this is on; new rows and removals through the binding are refused.
                liveNow.RaiseListChangedEvents = true;

                marketsDataGridView.AutoGenerateColumns = false;   
                marketsDataGridView.DataSource = liveNow;
                marketsDataGridView.AllowUserToAddRows = false;
                marketsDataGridView.ClearSelection();
                marketsDataGridView.ResumeLayout();

                // The IsBusy guard lets Render be called again while a loop from an earlier call
                // is still running, which reuses that loop instead of throwing.
                if (!scoresBackgroundWorker.IsBusy)
                {
                    scoresBackgroundWorker.RunWorkerAsync();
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
        /// Reorders the current rows by Date, then EventName, EventId and NameText, by rebuilding
        /// the bound list. The grid columns are set NotSortable, so ordering is done here by
        /// replacing the data source.
        /// </summary>
        private void orderByDateLabel_Click(object sender, EventArgs e)
        {
            try
            {
                marketsDataGridView.SuspendLayout();
                marketsDataGridView.DataSource = null;

                // LINQ's OrderBy is stable. Rows that tie on all four keys keep their previous
                // relative order.
                var orderedList = liveNow.OrderBy(l => l.Date).ThenBy(l => l.EventName).ThenBy(l => l.EventId).ThenBy(l => l.NameText);

                List<Market> sortedList = orderedList.ToList();

                // Unlike Render, this passes the control to the SyncBindingList constructor.
                liveNow = new SyncBindingList<Market>(this);
                liveNow.AllowEdit = true;
                liveNow.AllowNew = false;
                liveNow.AllowRemove = false;
                liveNow.RaiseListChangedEvents = true;

                foreach (Market event_ in sortedList)
                {
                    liveNow.Add(event_);
                }

                marketsDataGridView.DataSource = liveNow;
                marketsDataGridView.AllowUserToAddRows = false;
                marketsDataGridView.ClearSelection();
                marketsDataGridView.ResumeLayout();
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
        /// Same rebuild pattern as the date sort, keyed by EventId, then Detail, Date and NameText.
        /// </summary>
        private void orderByChampLabel_Click(object sender, EventArgs e)
        {
            try
            {
                marketsDataGridView.SuspendLayout();
                marketsDataGridView.DataSource = null;

                var orderedList = liveNow.OrderBy(l => l.EventId).ThenBy(l => l.Detail).ThenBy(l => l.Date).ThenBy(l => l.NameText);

                List<Market> sortedList = orderedList.ToList();

                liveNow = new SyncBindingList<Market>(this);
                liveNow.AllowEdit = true;
                liveNow.AllowNew = false;
                liveNow.AllowRemove = false;
                liveNow.RaiseListChangedEvents = true;

                foreach (Market event_ in sortedList)
                {
                    liveNow.Add(event_);
                }

                marketsDataGridView.DataSource = liveNow;
                marketsDataGridView.AllowUserToAddRows = false;
                marketsDataGridView.ClearSelection();
                marketsDataGridView.ResumeLayout();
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
        /// Same rebuild pattern, keyed by TotalMatched from highest to lowest, then by Date,
        /// EventId, Detail and NameText in ascending order.
        /// </summary>
        private void orderByMatchedLabel_Click(object sender, EventArgs e)
        {
            try
            {
                marketsDataGridView.SuspendLayout();
                marketsDataGridView.DataSource = null;

                var orderedList = liveNow.OrderByDescending(l => l.TotalMatched).ThenBy(l => l.Date).ThenBy(l => l.EventId).ThenBy(l => l.Detail).ThenBy(l => l.NameText);

                List<Market> sortedList = orderedList.ToList();

                liveNow = new SyncBindingList<Market>(this);
                liveNow.AllowEdit = true;
                liveNow.AllowNew = false;
                liveNow.AllowRemove = false;
                liveNow.RaiseListChangedEvents = true;

                foreach (Market event_ in sortedList)
                {
                    liveNow.Add(event_);
                }

                marketsDataGridView.DataSource = liveNow;
                marketsDataGridView.AllowUserToAddRows = false;
                marketsDataGridView.ClearSelection();
                marketsDataGridView.ResumeLayout();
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

        #region BackgroundWorker
        /// <summary>
        /// Runs on a worker thread until cancellation is requested. Each pass fetches up to 100
        /// in-play events of types 1 and 2 and updates the first matching Market for each one. A
        /// failed pass is logged or ignored, and the loop still sleeps and continues.
        /// </summary>
        private void scoresBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Called first on this worker thread, before any of the conversions below.
            CultureManager.SetCurrentThreadCulture();
            try
            {
                
                BackgroundWorker worker = sender as BackgroundWorker;

                while (!worker.CancellationPending)
                {
                    try
                    {
                        // Render assigns liveNow, so until then each pass only sleeps.
                        if (liveNow != null)
                        {
                            // Skips the web request entirely when no listed market has EventId 1
                            // or 2.
                            if (liveNow.Count(l => l.EventId == 1 || l.EventId == 2) > 0)
                            {
                                // The ts parameter uses the current tick count, so every request
                                // URL is distinct.
                                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://sports.betfair.com/inplayservice/v1.0/eventsInPlay?regionCode=UK&alt=json&locale=pt&maxResults=100&eventTypeIds=1,2&ts=" + DateTime.Now.Ticks.ToString());
                                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                                StreamReader sr = new StreamReader(response.GetResponseStream());
                                string results = sr.ReadToEnd();
                                sr.Close();
                                response.Close();


                                JavaScriptSerializer s = new JavaScriptSerializer();
                                // The feed is expected to be a JSON array. A non-array top-level
                                // value makes this cast throw, and the general catch logs it.
                                object[] values = (object[])s.DeserializeObject(results);
                                if (values != null && values.Length > 0)
                                {
                                    // Each element is cast to a dictionary. An element of any
                                    // other type throws, which abandons the rest of this pass.
                                    foreach (Dictionary<string, object> score in values)
                                    {
                                        if (score != null && score.Count > 0 && score.Keys.Contains("eventId"))
                                        {
                                            // Matches the feed's eventId against Market.ParentId
                                            // as strings, and only takes a market whose Type is
                                            // "PROBABILIDADES" or "MATCH ODDS" in any letter case.
                                            // Only the first such market per event is updated.
                                            Market marketLive = liveNow.FirstOrDefault(l => l.ParentId.ToString().Equals(score["eventId"].ToString()) && (l.Type.ToUpper().Equals("PROBABILIDADES") || l.Type.ToUpper().Equals("MATCH ODDS")));
                                            if (marketLive != null)
                                            {
                                                // Verifies that the path state.score.home and
                                                // state.score.away exists before the casts below. If
                                                // home or away is present but not an object, the
                                                // cast throws and the pass ends.
                                                if (score.Keys.Contains("state") && score.Keys.Contains("eventTypeId") && score["state"] is Dictionary<string, object> && ((Dictionary<string, object>)score["state"]).Keys.Contains("score") && ((Dictionary<string, object>)score["state"])["score"] is Dictionary<string, object> && ((Dictionary<string, object>)((Dictionary<string, object>)score["state"])["score"]).Keys.Contains("home") && ((Dictionary<string, object>)((Dictionary<string, object>)score["state"])["score"]).Keys.Contains("away"))
                                                {
                                                    Dictionary<string, object> state = (Dictionary<string, object>)score["state"];
                                                    Dictionary<string, object> homeScore = (Dictionary<string, object>)((Dictionary<string, object>)((Dictionary<string, object>)score["state"])["score"])["home"];
                                                    Dictionary<string, object> awayScore = (Dictionary<string, object>)((Dictionary<string, object>)((Dictionary<string, object>)score["state"])["score"])["away"];

                                                    if (score["eventTypeId"].ToString().Equals("1"))
                                                    {
                                                        // Maps the status to a marker: "firstHalfEnd" gives
                                                        // -1, "secondHalfEnd" gives -2, and any other or
                                                        // missing status gives 0. The comparison ignores
                                                        // case.
                                                        int timeState = state.Keys.Contains("status") ? state["status"].ToString().ToLower().Equals("firsthalfend") ? -1 : state["status"].ToString().ToLower().Equals("secondhalfend") ? -2 : 0 : 0;
                                                        // A marker of 0 means the clock is used instead. For
                                                        // example, timeElapsed 37 gives "037", which
                                                        // converts to 37. An empty value gives "0", which is
                                                        // 0, and a missing key also gives 0. At half time
                                                        // TimeElapsed is set to -1.
                                                        marketLive.TimeElapsed = timeState == 0 ? state.Keys.Contains("timeElapsed") ? Convert.ToInt32("0" + state["timeElapsed"].ToString()) : 0 : timeState;

                                                        // The leading "0" makes an empty score string
                                                        // convert to 0 instead of failing.
                                                        int homeScoreValue = homeScore.Keys.Contains("score") ? Convert.ToInt32("0" + homeScore["score"].ToString()) : 0;
                                                        int awayScoreValue = awayScore.Keys.Contains("score") ? Convert.ToInt32("0" + awayScore["score"].ToString()) : 0;

                                                        // Goal timestamps are only set after a first update.
                                                        // Scores already standing when the market is first
                                                        // seen never highlight the row.
                                                        if (marketLive.HasScores)
                                                        {
                                                            // A rise in the score, for example from 1 to 2, sets
                                                            // the info time to one minute ahead. CellFormatting
                                                            // highlights the row and bolds the team while that
                                                            // time is still in the future. An unchanged or lower
                                                            // score keeps the existing value.
                                                            marketLive.SetHomeScoreInfo(marketLive.HomeScore < homeScoreValue ? DateTime.Now.AddMinutes(1) : marketLive.HomeScoreInfo);
                                                            marketLive.SetAwayScoreInfo(marketLive.AwayScore < awayScoreValue ? DateTime.Now.AddMinutes(1) : marketLive.AwayScoreInfo);
                                                        }

                                                        marketLive.HomeScore = homeScoreValue;
                                                        marketLive.AwayScore = awayScoreValue;
                                                        marketLive.HasScores = true;
                                                    }
                                                    else if (score["eventTypeId"].ToString().Equals("2"))
                                                    {
                                                        // For event type 2, games go into HomeScore and
                                                        // AwayScore and sets go into HomeSets and AwaySets.
                                                        // No goal timestamps are set, so these rows are
                                                        // never highlighted.
                                                        marketLive.HomeScore = homeScore.Keys.Contains("games") ? Convert.ToInt32("0" + homeScore["games"].ToString()) : 0;
                                                        marketLive.AwayScore = awayScore.Keys.Contains("games") ? Convert.ToInt32("0" + awayScore["games"].ToString()) : 0;
                                                        marketLive.HomeSets = homeScore.Keys.Contains("sets") ? Convert.ToInt32("0" + homeScore["sets"].ToString()) : 0;
                                                        marketLive.AwaySets = awayScore.Keys.Contains("sets") ? Convert.ToInt32("0" + awayScore["sets"].ToString()) : 0;
                                                        marketLive.HasScores = true;
                                                    }

                                                    // Adds a 100 ms pause after each market that is
                                                    // updated, so a pass with many matches takes longer.
                                                    System.Threading.Thread.Sleep(100);
                                                }

                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                    catch (WebException)
                    {
                    }
                    catch (Exception exBk)
                    {
                        if (ParentForm != null)
                        {
                            ((BaseForm)ParentForm).AddErrorToList(exBk.ToString());
                        }
                    }

                    // The wait comes after the try/catch, so it applies after successful, failed
                    // and skipped passes alike. Cancellation is only seen after this sleep.
                    System.Threading.Thread.Sleep(5000);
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

        #endregion
        
        #region Popup Menu
        /// <summary>
        /// A left-click on any cell reads the hidden Id in column 0 and asks MainForm to load that
        /// market. Ids of 0 or less are ignored, and any error is logged.
        /// </summary>
        private void marketsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (marketsDataGridView.Rows[e.RowIndex].Cells[0] != null)
                {
                    int marketId = (int)marketsDataGridView.Rows[e.RowIndex].Cells[0].Value;
                    if (marketId > 0)
                    {
                        ((MainForm)ParentForm).GetMarketAsyncRequest(marketId, 1);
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
        /// Draws a white status bar over the grid's top-left corner. An unbound grid (Locked, or
        /// Render in progress) shows the updating text, and a bound grid with no rows shows the
        /// no-markets text.
        /// </summary>
        private void marketsDataGridView_Paint(object sender, PaintEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;  

            if (grid.DataSource == null)
            {               
                Graphics g = e.Graphics;
                {
                    g.FillRectangle(Brushes.White, new Rectangle(new Point(5, 5), new Size(grid.Width - 10, 25)));
                    g.DrawString("A actualizar lista", new Font("Tahoma", 11), Brushes.Black, new PointF(7, 7));
                }
            }
            else if (grid.Rows.Count == 0)
            {
                Graphics g = e.Graphics;
                {
                    g.FillRectangle(Brushes.White, new Rectangle(new Point(5, 5), new Size(grid.Width - 10, 25)));
                    g.DrawString("Não existem mercados", new Font("Tahoma", 11), Brushes.Black, new PointF(7, 7));
                }
            }            
        }
        /// <summary>
        /// A right-click on a cell first selects that row, so the menu refers to what is
        /// highlighted, and then starts loading the event's markets into the context menu. The grid
        /// shows the context menu itself.
        /// </summary>
        private void marketsDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Get the hit test info
                    DataGridView.HitTestInfo hitTest = marketsDataGridView.HitTest(e.X, e.Y);

                    if (hitTest.Type == DataGridViewHitTestType.Cell)
                    {
                        if (hitTest.RowIndex >= 0 && !marketsDataGridView.Rows[hitTest.RowIndex].Selected)
                        {
                            marketsDataGridView.ClearSelection();
                            marketsDataGridView.Rows[hitTest.RowIndex].Selected = true;
                        }

                        // Reads columns by position: the last column is ParentId and the one
                        // before it is Date, as ordered in the Designer. Reordering the columns
                        // would change what is read here.
                        int parentEventId = (int)marketsDataGridView.Rows[hitTest.RowIndex].Cells[marketsDataGridView.Columns.Count - 1].Value;
                        if (parentEventId > 0)
                        {
                            DateTime startDate = (DateTime)marketsDataGridView.Rows[hitTest.RowIndex].Cells[marketsDataGridView.Columns.Count - 2].Value;                            
                            // Shifts the shown date back by the configured time-zone hours before
                            // it is matched against API start times. For example, a row at 20:00
                            // with a setting of 1 is sent as 19:00.
                            GetEventAsyncRequest(parentEventId, startDate.AddHours(-Settings.Default.TimeZoneSetting));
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
        /// Runs for every cell painted and derives the styling from the row's two hidden goal
        /// timestamps.
        /// </summary>
        private void marketsDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DateTime homeScoreDate = (DateTime)marketsDataGridView.Rows[e.RowIndex].Cells["HomeScoreInfo"].Value;
                DateTime awayScoreDate = (DateTime)marketsDataGridView.Rows[e.RowIndex].Cells["AwayScoreInfo"].Value;                
                // While either goal happened less than a minute ago, every cell in the row gets
                // the highlight colour. The colour is reset to white only when the cell's current
                // style isn't already white, which avoids setting it again on each call.
                if (homeScoreDate > DateTime.Now || awayScoreDate > DateTime.Now)
                {
                    foreach (DataGridViewCell c in marketsDataGridView.Rows[e.RowIndex].Cells)
                    {
                        c.Style.BackColor = Color.FromArgb(238, 242, 243);
                    }
                }
                else
                {
                    if (e.CellStyle.BackColor != Color.White)
                    {
                        foreach (DataGridViewCell c in marketsDataGridView.Rows[e.RowIndex].Cells)
                        {
                            c.Style.BackColor = Color.White;
                        }
                    }
                }


                if (e.ColumnIndex == marketsDataGridView.Columns["Score"].Index)
                {
                    // " v " is the ScoreText shown when there is no score. It is drawn blue and
                    // regular, while a real score is drawn green and bold; the selection colour is
                    // changed too, so a selected row looks the same.
                    e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = e.Value.Equals(" v ") ? Color.FromArgb(36, 137, 213) : Color.FromArgb(143, 182, 0);
                    e.CellStyle.Font = new Font(e.CellStyle.Font, e.Value.Equals(" v ") ? FontStyle.Regular : FontStyle.Bold);
                }
                else if (e.ColumnIndex == marketsDataGridView.Columns["HomeTeam"].Index)
                {
                    // The home team is bold only during its own goal's one-minute window. The away
                    // team is handled the same way below.
                    e.CellStyle.Font = homeScoreDate > DateTime.Now ? new Font(e.CellStyle.Font, FontStyle.Bold) : new Font(e.CellStyle.Font, FontStyle.Regular); ;
                }
                else if (e.ColumnIndex == marketsDataGridView.Columns["AwayTeam"].Index)
                {
                    e.CellStyle.Font = awayScoreDate > DateTime.Now ? new Font(e.CellStyle.Font, FontStyle.Bold) : new Font(e.CellStyle.Font, FontStyle.Regular);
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


        #region API Calls
        /// <summary>
        /// Replaces the menu with a single placeholder item right away, then starts a getEvents
        /// call for the parent event. Its reply goes to GetEventAsyncCallback.
        /// </summary>
        private IAsyncResult GetEventAsyncRequest(int eventParentId, DateTime startDate)
        {
            marketsContextMenuStrip.Items.Clear();
            marketsContextMenuStrip.Items.Add(new ToolStripMenuItem("Aguarde"));

            // get a valid session token
            string sessionToken = SessionTokenManager.GetSessionToken();
            // A null token from the manager means a new session is created through MainForm.
            if (sessionToken == null)
            {
                sessionToken = ((MainForm)ParentForm).MakeSession();
            }

            GetEventsReq request = null;
            request = new GetEventsReq();
            request.header = new APIRequestHeader();
            request.header.sessionToken = sessionToken;
            request.eventParentId = eventParentId;
            request.locale = ((MainForm)ParentForm).APIWrapper.locale;

            // The callback later reads container.sender and filters menu entries by it when it
            // holds a DateTime.
            CustomAsyncStateContainer customContainer = new CustomAsyncStateContainer(0, startDate, new object[] { eventParentId, "Home" }, DateTime.Now);

            // Increment the actual API requests number
            ((MainForm)ParentForm).User.APIs++;

            // Make the asynchronous call
            return ((MainForm)ParentForm).APIWrapper.BFGlobalService.BegingetEvents(request, new AsyncCallback(GetEventAsyncCallback), customContainer);
        }
        /// <summary>
        /// The API completes on another thread, so the first branch re-enters this method on the UI
        /// thread through Invoke, and only the else branch does the work.
        /// </summary>
        private void GetEventAsyncCallback(IAsyncResult result)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    GetEventAsyncCallbackDelegate d = new GetEventAsyncCallbackDelegate(GetEventAsyncCallback);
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
                // Runs on the UI thread after Invoke, before any API response data is used.
                CultureManager.SetCurrentThreadCulture();
                try
                {
                    // get the response
                    GetEventsResp response = ((MainForm)ParentForm).APIWrapper.BFGlobalService.EndgetEvents(result);

                    CustomAsyncStateContainer container = (CustomAsyncStateContainer)result.AsyncState;

                    // return the session token
                    if (response != null && response.header != null && response.header.sessionToken != null)
                    {
                        SessionTokenManager.ReturnSessionToken(response.header.sessionToken);
                    }

                    // When marketItems is null, the placeholder item stays in the menu.
                    if (response.marketItems != null)
                    {
                        DateTime startTime = DateTime.MinValue;
                        if (container.sender != null && container.sender is DateTime)
                        {
                            startTime = (DateTime)container.sender;
                        }

                        // Keeps only markets whose marketType is O. They are sorted with
                        // MarketSummaryComparer and then ordered by marketName; because OrderBy is
                        // stable, the comparer's order only decides between equal names.
                        MarketSummary[] active = response.marketItems.Where(l => l.marketType == MarketTypeEnum.O).ToArray();
                        Array.Sort(active, new MarketSummaryComparer());                                                

                        marketsContextMenuStrip.SuspendLayout();
                        marketsContextMenuStrip.Items.Clear();
                        foreach (MarketSummary m in active.OrderBy(l => l.marketName))
                        {
                            // A market is listed if its start time is unset (year 1), if no start
                            // time was passed, or if its start time equals the row's adjusted date
                            // exactly. A start time one minute different is left out.
                            if (m.startTime.Year == 1 || startTime == DateTime.MinValue || startTime == m.startTime)
                            {
                                ToolStripMenuItem oToolStripMenuItem = new ToolStripMenuItem(m.marketName);
                                oToolStripMenuItem.Tag = m.marketId;
                                oToolStripMenuItem.Click += new System.EventHandler(oToolStripMenuItem_Click);
                                marketsContextMenuStrip.Items.Add(oToolStripMenuItem);
                            }
                        }
                        marketsContextMenuStrip.ResumeLayout();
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
        }

        /// <summary>
        /// Each menu item's Tag holds the marketId set in the callback, which is passed on to
        /// MainForm to load that market.
        /// </summary>
        private void oToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((MainForm)ParentForm).GetMarketAsyncRequest((int)((ToolStripMenuItem)sender).Tag, 1);
        }
        #endregion
        #endregion

        /// <summary>
        /// The worker ends when cancellation is requested or the loop exits. It is restarted here
        /// only while the panel is expanded (height 209) and its grid is bound. Collapsing, or
        /// Locked, which unbinds the grid, leaves it stopped; Render starts it again.
        /// </summary>
        private void scoresBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is raised on the UI thread when the worker was started from it,
            // so Height and DataSource can be read here without Invoke.
            if (this.Height > 25 && marketsDataGridView.DataSource != null)
            {
                scoresBackgroundWorker.RunWorkerAsync();
            }
        }
    }
}
