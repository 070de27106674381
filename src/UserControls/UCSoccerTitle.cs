/*
 * Shows a soccer market's header (teams, kickoff, league, market state and amount matched) and,
 * once the live-score feed yields a match, grows to show the score, a two-half timeline with event
 * markers, lineups, commentary and paired team statistics. Render resets the control for a market,
 * binds four properties to it, starts both logo downloads and fires the one-shot liveScoresTimer.
 * Each timer pass runs on a pool thread: it fetches and decrypts feed XML, folds it into the
 * shared Market object, marshals RefreshScoreData onto the UI thread and then arms the next pass.
 * The fields market, isLocked and lsNode are read and written by both the UI thread and those
 * passes, and Locked ends the chain. The remaining handlers pass button clicks to the parent form,
 * which the code casts to BaseForm or MainForm throughout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCSoccerTitle : UserControl
    {
        #region Fields

        /// <summary>
        /// The market now shown. Render replaces it, and each live-score pass compares the copy it
        /// captured at its start against this field to tell whether it is still the current one.
        /// </summary>
        private Market market;
        /// <summary>
        /// Backing field for InPlay. Together with goingLive and status it decides which badge
        /// ChangeText puts into infoPictureBox.
        /// </summary>
        private bool inPlay;
        private bool goingLive;
        /// <summary>
        /// Backing field for Status. Render resets it to SUSPENDED before binding, so the first
        /// bound value that differs triggers a redraw.
        /// </summary>
        private MarketStatus status;
        /// <summary>
        /// Last text pushed from the market's TotalMatchedText. The setter compares against it so
        /// that matchedLabel is rewritten only when the text changes.
        /// </summary>
        private string totalMatched;
        /// <summary>
        /// One-shot System.Threading.Timer. Its callback runs on a thread-pool thread, which is why
        /// every UI write reached from that callback goes through Invoke.
        /// </summary>
        private System.Threading.Timer liveScoresTimer;
        /// <summary>
        /// While true, a finished live-score pass does not rearm the timer. Load and Locked set it;
        /// only Render clears it.
        /// </summary>
        private bool isLocked;
        /// <summary>
        /// Feed match node from the most recent accepted pass for the current market. Render clears
        /// it and rankingButton_Click hands it to StatsForm, so it stays null until a pass
        /// succeeds.
        /// </summary>
        private XmlNode lsNode;
        /// <summary>
        /// Target period between live-score passes, in milliseconds. The time a pass spends working
        /// is subtracted: with 30000 and a pass that took 1200 ms, the next pass starts 28800 ms
        /// later.
        /// </summary>
        private int timerDelay = 30000;

        #endregion

        #region Properties

        /// <summary>
        /// Bound by Render to the market's InPlay.
        /// </summary>
        public bool InPlay
        {
            get
            {
                return this.inPlay;
            }
            set
            {
                if (this.inPlay != value)
                {
                    this.inPlay = value;
                }
                // Runs on every assignment, not only on a change, so a binding push of an
                // unchanged value still refreshes the badge. ChangeText ignores the string for
                // infoPictureBox and reads the three backing fields instead.
                this.ChangeText(this.infoPictureBox, this.inPlay.ToString());
            }
        }

        /// <summary>
        /// Bound by Render to the market's GoingLive. Like InPlay, the setter redraws the badge
        /// even when the value is unchanged.
        /// </summary>
        public bool GoingLive
        {
            get
            {
                return this.goingLive;
            }
            set
            {
                if (this.goingLive != value)
                {
                    this.goingLive = value;
                }
                this.ChangeText(this.infoPictureBox, this.goingLive.ToString());
            }
        }

        /// <summary>
        /// Bound by Render to the market's Status. Unlike InPlay and GoingLive, the badge is
        /// redrawn only when the status actually changes.
        /// </summary>
        public MarketStatus Status
        {
            get
            {
                return this.status;
            }
            set
            {
                if (this.status != value)
                {
                    this.status = value;
                    this.ChangeText(this.infoPictureBox, this.inPlay.ToString());
                }
            }
        }

        /// <summary>
        /// Bound by Render to the market's TotalMatchedText rather than a raw number, so whatever
        /// formatting the market applies is shown as it is.
        /// </summary>
        public string TotalMatched
        {
            get
            {
                return this.totalMatched;
            }
            set
            {
                if (this.totalMatched != value)
                {
                    this.totalMatched = value;
                    this.ChangeText(this.matchedLabel, this.totalMatched);
                }
            }
        }

        #endregion

        #region Constructor

        public UCSoccerTitle()
        {
            InitializeComponent();

            // Created stopped and with no period, so it only fires when Change is called; each pass
            // arms the next one. Created here, not in Load, so Locked works before the first show.
            this.liveScoresTimer = new System.Threading.Timer(new TimerCallback(this.liveScoresCallback), null, Timeout.Infinite, Timeout.Infinite);
        }

        #endregion

        #region Events Handlers

        /// <summary>
        /// The control stays locked, with no rescheduling, until Render is called.
        /// </summary>
        private void UCSoccerTitle_Load(object sender, EventArgs e)
        {
            this.isLocked = true;
        }

        /// <summary>
        /// Draws a one-pixel solid border around the sender's DisplayRectangle. The designer wires
        /// this single handler to infoPanel, panel7 and teamsPanel, so the sender must be a Panel.
        /// </summary>
        private void panelBorder_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, ((Panel)sender).DisplayRectangle, Color.FromArgb(47, 55, 65), ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Marker positions and timeline widths are computed from panel widths, so on a resize
        /// every marker is thrown away and the bars are zeroed. The score details are then cleared
        /// so the next pass rebuilds them from the feed at positions based on the new widths.
        /// </summary>
        private void scoreTableLayoutPanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                this.teamsPanel.Refresh();
                this.firstHalfTimelineLabel.Width = 0;
                this.secondHalfTimelineLabel.Width = 0;
                // Only Label children are removed. The timeline panels inside each half panel are
                // Panels, so they survive; removing the tooltip entry before Dispose keeps
                // scoresToolTip from holding on to a removed marker.
                List<Control> controlsToRemove = new List<Control>();
                foreach (Control control in this.firstHalfPanel.Controls)
                {
                    if (control is Label)
                    {
                        controlsToRemove.Add(control);
                    }
                }
                foreach (Control control in controlsToRemove)
                {
                    this.firstHalfPanel.Controls.Remove(control);
                    this.scoresToolTip.SetToolTip(control, null);
                    control.Dispose();
                }
                controlsToRemove = new List<Control>();
                foreach (Control control in this.secondHalfPanel.Controls)
                {
                    if (control is Label)
                    {
                        controlsToRemove.Add(control);
                    }
                }
                foreach (Control control in controlsToRemove)
                {
                    this.secondHalfPanel.Controls.Remove(control);
                    this.scoresToolTip.SetToolTip(control, null);
                    control.Dispose();
                }
                // Clearing the list makes the next pass treat every feed event as unseen and add
                // it again.
                if (this.market != null && this.market.ScoreDetails != null)
                {
                    this.market.ScoreDetails.Clear();
                }
                // Only a market that has already received scores is polled at once. Change(0,
                // Infinite) moves the single pending pass forward; it does not create a second
                // timer.
                if (this.market != null && this.market.HasScores)
                {
                    this.liveScoresTimer.Change(0, Timeout.Infinite);
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null && this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Stops updates for this control. Clearing the bindings means later market changes no
        /// longer reach the setters, and the timer is disarmed. isLocked is set first, so a pass
        /// already running completes but does not rearm.
        /// </summary>
        public void Locked()
        {
            this.isLocked = true;
            this.DataBindings.Clear();
            this.liveScoresTimer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        public void Unlocked()
        {
        }

        /// <summary>
        /// Same as Render, except the market-type button is hidden first, so the market list cannot
        /// be opened from this instance. Render itself never makes that button visible again.
        /// </summary>
        public void RenderAux(Market market)
        {
            this.typeImageButton.Visible = false;
            this.Render(market);
        }

        /// <summary>
        /// Resets the control to its compact 106-pixel layout for the given market, then starts
        /// data flowing: bindings, both logo downloads and an immediate live-score pass. Any
        /// exception, including one from a null Parent at the height step, is logged to the parent
        /// form and skips every step after it.
        /// </summary>
        public void Render(Market market)
        {
            try
            {
                // The chain is unlocked and the market swapped here, so a pass still running for
                // the old market sees market != this.market when it finishes and ends its own
                // chain, while the chain started at the end of this method takes over.
                lsNode = null;
                this.isLocked = false;
                this.market = market;
                this.homeTeamLabel.Text = this.market.HomeTeam;
                this.awayTeamLabel.Text = this.market.AwayTeam;
                // The format "d MMM - HH:mm" gives text such as "7 Mar - 19:45", with the month
                // abbreviation taken from the current culture. Both the info panel and the compact
                // team row get the same text.
                this.dateLabel.Text = this.date2Label.Text = market.Date.ToString("d MMM - HH:mm");
                this.leagueLabel.Text = this.league2Label.Text = market.Detail;
                this.typeImageButton.Text = market.Type;
                this.scoreLabel.Text = market.ScoreText;
                // The backing fields are reset directly, bypassing the setters, so the badge stays
                // hidden and nothing is redrawn until the bindings added below push the market's
                // values through the properties.
                this.inPlay = false;
                this.goingLive = false;
                this.status = MarketStatus.SUSPENDED;
                this.totalMatched = string.Empty;
                this.infoPictureBox.Visible = false;
                // Clearing first matters because WinForms refuses a second binding to the same
                // property, which would happen each time Render is called on the same control.
                this.DataBindings.Clear();
                this.DataBindings.Add(new Binding("InPlay", market, "InPlay"));
                this.DataBindings.Add(new Binding("GoingLive", market, "GoingLive"));
                this.DataBindings.Add(new Binding("Status", market, "Status"));
                this.DataBindings.Add(new Binding("TotalMatched", market, "TotalMatchedText"));
                // The score and timeline row stays hidden until RefreshScoreData has a match node.
                this.scoreTableLayoutPanel.Visible = false;
                this.teamsTableLayoutPanel.Visible = true;
                this.leftSepPictureBox.Visible = true;
                this.rightSepPictureBox.Visible = true;
                // Both timeline bars start empty; RefreshScoreData sets their widths from the
                // elapsed minutes.
                this.firstHalfTimelineLabel.Width = 0;
                this.secondHalfTimelineLabel.Width = 0;
                this.timeElapsedLabel.Text = string.Empty;
                // Removes every marker label from both half panels, as in the resize handler, so
                // markers from the previous market do not carry over.
                List<Control> controlsToRemove = new List<Control>();
                foreach (Control control in this.firstHalfPanel.Controls)
                {
                    if (control is Label)
                    {
                        controlsToRemove.Add(control);
                    }
                }
                foreach(Control control in controlsToRemove)
                {
                    this.firstHalfPanel.Controls.Remove(control);
                    this.scoresToolTip.SetToolTip(control, null);
                    control.Dispose();
                }
                controlsToRemove = new List<Control>();
                foreach (Control control in this.secondHalfPanel.Controls)
                {
                    if (control is Label)
                    {
                        controlsToRemove.Add(control);
                    }
                }
                foreach (Control control in controlsToRemove)
                {
                    this.secondHalfPanel.Controls.Remove(control);
                    this.scoresToolTip.SetToolTip(control, null);
                    control.Dispose();
                }
                // Flags every detail already on this market as new. The panels were just emptied,
                // so the first RefreshScoreData then draws a marker for each of them.
                foreach (ScoreDetail scoreDetail in market.ScoreDetails)
                {
                    scoreDetail.IsNew = true;
                }
                // Each stat bar starts at half of its panel width, the same split RefreshScoreData
                // uses when both sides are zero.
                this.homeShotsLabel.Text = "0";
                this.awayShotsLabel.Text = "0";
                this.shotsLabel.Width = (this.shotsPanel.Width / 2);
                this.homeSavesLabel.Text = "0";
                this.awaySavesLabel.Text = "0";
                this.savesLabel.Width = (this.savesPanel.Width / 2);
                this.homeFoulsLabel.Text = "0";
                this.awayFoulsLabel.Text = "0";
                this.foulsLabel.Width = (this.foulsPanel.Width / 2);
                this.homeCornersLabel.Text = "0";
                this.awayCornersLabel.Text = "0";
                this.cornersLabel.Width = (this.cornersPanel.Width / 2);
                this.homeBallLabel.Text = "0%";
                this.awayBallLabel.Text = "0%";
                this.ballLabel.Width = (this.ballPanel.Width / 2);
                this.homeOffsidesLabel.Text = "0";
                this.awayOffsidesLabel.Text = "0";
                this.offsidesLabel.Width = (this.offsidesPanel.Width / 2);
                // 106 is the compact height used before any scores arrive. RefreshScoreData grows
                // it to 154 and statsPictureBox_Click toggles between 154 and 255. The parent is
                // resized along with the control, so Parent must already be set when Render is
                // called.
                this.Height = this.Parent.Height = 106;
                this.statsLabel.Visible = false;
                this.statsPictureBox.Visible = false;
                // The stats toggle goes back to its normal image and stays hidden until some
                // statistic is above zero.
                this.statsPictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.dados_nm;
                this.leftPanel.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.ls_soccer_left_small2;
                this.rightPanel.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.ls_soccer_right_small2;
                // Team panel height for the compact layout; RefreshScoreData raises it to 120 when
                // the control grows by 48 pixels.
                this.teamsPanel.Height = 72;
                this.infoPanel.Visible = false;
                // Y offsets 47 and 50 place the tool buttons in the compact layout.
                // RefreshScoreData moves them to 95 and 98 when it grows the control.
                oddsCalculatorPictureBox.Location = new Point(oddsCalculatorPictureBox.Location.X, 47);
                centerLadderPictureBox.Location = new Point(centerLadderPictureBox.Location.X, 47);
                changeLadderOrderPictureBox.Location = new Point(changeLadderOrderPictureBox.Location.X, 47);
                profitTypeButton.Location = new Point(profitTypeButton.Location.X, 50);
                this.leftSepPictureBox.Visible = false;
                this.rightSepPictureBox.Visible = false;
                // An empty tooltip is the signal RefreshScoreData checks before building a lineup,
                // so resetting it here makes each Render build the lineups once more.
                this.scoresToolTip.SetToolTip(this.homeTeamLabel, string.Empty);
                this.scoresToolTip.SetToolTip(this.awayTeamLabel, string.Empty);
                this.commentariesLabel.Visible = false;
                this.commentsImgLabel.Visible = false;
                // Logos stay hidden until their downloads succeed. Each callback shows only its
                // own box, but any failure hides both.
                this.homeTeamPictureBox.Visible = false;
                this.awayTeamPictureBox.Visible = false;
                this.dataPictureBox.Visible = false;
                // Both requests start at once and complete independently on other threads.
                this.GetHomeLogoAsyncRequest(market.EventId.ToString(), market.ScoreHomeTeam);
                this.GetAwayLogoAsyncRequest(market.EventId.ToString(), market.ScoreAwayTeam);
                // A due time of 0 runs the first pass right away on a pool thread, so it can begin
                // before Render returns.
                this.liveScoresTimer.Change(0, Timeout.Infinite);
                // The calculator button is shown only for markets with exactly three selections;
                // every other count hides it.
                oddsCalculatorPictureBox.Visible = this.market.Selections.Count == 3;
            }
            catch (Exception exception)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(exception.ToString());
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Marshals itself onto the UI thread, because bound setters run on whatever thread changes
        /// the market. Dispatch is by control Name: "infoPictureBox" redraws the badge from the
        /// backing fields and ignores value, "matchedLabel" shows value, and any other name does
        /// nothing.
        /// </summary>
        private void ChangeText(Control control, string value)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the nested call;
                // return then skips the body on the calling thread.
                this.Invoke(new Action(() => this.ChangeText(control, value)));
                return;
            }

            if (control.Name.Equals("infoPictureBox"))
            {
                // The badge is made visible first, so only the OPEN case with neither flag set
                // ends up hiding it.
                this.infoPictureBox.Visible = true;
                // Example: OPEN and in play gives the live image; OPEN and going live gives the
                // going-live image; OPEN with both false hides the badge; CLOSED gives the closed
                // image; INACTIVE or SUSPENDED gives the suspended image. A LanguageSetting of
                // "PT-PT", in any case, selects the Portuguese images; any other setting selects
                // the other set.
                switch (this.status)
                {
                    case MarketStatus.OPEN:
                        if (this.inPlay)
                        {
                            this.infoPictureBox.Image = Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ? global::CALTADEX.WindowsApp.Properties.Resources.live1 : global::CALTADEX.WindowsApp.Properties.Resources.live1_en;
                        }
                        else if (this.goingLive)
                        {
                            this.infoPictureBox.Image = Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ? global::CALTADEX.WindowsApp.Properties.Resources.goLive : global::CALTADEX.WindowsApp.Properties.Resources.goLive_en;
                            this.infoPictureBox.Visible = true;
                        }
                        else
                        {
                            this.infoPictureBox.Visible = false;
                        }
                        break;
                    case MarketStatus.CLOSED:
                        this.infoPictureBox.Image = Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ? global::CALTADEX.WindowsApp.Properties.Resources.fechado_t : global::CALTADEX.WindowsApp.Properties.Resources.closed;
                        break;
                    case MarketStatus.INACTIVE:
                    case MarketStatus.SUSPENDED:
                        this.infoPictureBox.Image = Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ? global::CALTADEX.WindowsApp.Properties.Resources.suspenso_t : global::CALTADEX.WindowsApp.Properties.Resources.suspended;
                        break;
                }
            }
            else if (control.Name.Equals("matchedLabel"))
            {
                this.matchedLabel.Text = value;
            }
        }

        /// <summary>
        /// Wired to typeImageButton. It lists the markets of the market's parent event that start
        /// at the same time. A Wallet of exactly "AUS" sets the AUS flag on the request; any other
        /// value clears it.
        /// </summary>
        private void typeLabel_Click(object sender, EventArgs e)
        {
            try
            {
                this.ListMarketCatalogueAsyncRequest(this.market.ParentId, this.market.Date, market.Wallet.Equals("AUS"));
            }
            catch (Exception exception)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(exception.ToString());
                }
            }
        }

        /// <summary>
        /// Passes the click to the parent form, which recentres its ladders.
        /// </summary>
        private void centerLadderPictureBox_Click(object sender, EventArgs e)
        {
            ((BaseForm)this.ParentForm).CenterLadders();
        }

        #endregion

        #region ListMarketCatalogue

        /// <summary>
        /// Counts one API call against the user, then replaces the menu with a single wait item
        /// shown at the cursor so the click gives feedback at once. After that it starts a
        /// catalogue request for this event id with market descriptions, sorted first-to-start.
        /// startDate travels as the async state so the callback can keep only markets starting at
        /// that time.
        /// </summary>
        private IAsyncResult ListMarketCatalogueAsyncRequest(string eventId, DateTime startDate, bool isAUSWallet)
        {
            ((MainForm)this.ParentForm).User.APIs++;

            this.marketsContextMenuStrip.Items.Clear();
            this.marketsContextMenuStrip.Items.Add(new ToolStripMenuItem(MainFormStrings.WaitMsg));
            this.marketsContextMenuStrip.Show(typeImageButton, typeImageButton.PointToClient(System.Windows.Forms.Cursor.Position));

            MarketFilter filter = new MarketFilter();
            // The filter holds only the id passed in; typeLabel_Click passes the market's ParentId
            // here.
            filter.EventIds = new HashSet<string>() { eventId };
            HashSet<MarketProjection> marketProjection = new HashSet<MarketProjection>() { MarketProjection.MARKET_DESCRIPTION };
            return ((MainForm)this.ParentForm).BetfairClient.BeginListMarketCatalogue(filter, marketProjection, MarketSort.FIRST_TO_START, isAUSWallet, new AsyncCallback(this.ListMarketCatalogueAsyncCallback), startDate);
        }

        delegate void ListMarketCatalogueAsyncCallbackDelegate(IAsyncResult result);
        /// <summary>
        /// Comes back on a thread other than the UI thread. The first branch re-enters through
        /// Invoke, so EndListMarketCatalogue and all menu changes run on the UI thread. A failure
        /// in either branch is logged to the parent form.
        /// </summary>
        private void ListMarketCatalogueAsyncCallback(IAsyncResult result)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    ListMarketCatalogueAsyncCallbackDelegate callback = new ListMarketCatalogueAsyncCallbackDelegate(this.ListMarketCatalogueAsyncCallback);
                    this.Invoke(callback, new object[] { result });
                }
                catch (Exception ex)
                {
                    if (this.ParentForm != null)
                    {
                        ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
            else
            {
                // Applies the application's culture to the current thread before any localized
                // text is built.
                CultureManager.SetCurrentThreadCulture();
                try
                {
                    IList<MarketCatalogue> lst = ((MainForm)this.ParentForm).BetfairClient.EndListMarketCatalogue(result);

                    // If the async state is missing or is not a DateTime, date stays MinValue, and
                    // only markets whose time equals MinValue would be kept below.
                    DateTime date = DateTime.MinValue;
                    if (result.AsyncState != null && result.AsyncState is DateTime)
                    {
                        date = (DateTime)result.AsyncState;
                    }

                    // More than 10 markets at that start time open SubMarketsForm as a modal
                    // dialog; 10 or fewer replace the wait item in the context menu. For example,
                    // 11 matching markets open the dialog, while 10 produce a ten-item menu.
                    if (lst.Count(l => l.Description.MarketTime == date) > 10)
                    {
                        SubMarketsForm submarketsForm = new SubMarketsForm((MainForm)this.ParentForm, this.market, lst, date);
                        submarketsForm.ShowDialog((MainForm)this.ParentForm);
                    }
                    else
                    {
                        marketsContextMenuStrip.SuspendLayout();
                        marketsContextMenuStrip.Items.Clear();
                        // Every market left shares the same start time, so the OrderBy is a tie
                        // and the items end up in market-name order. Each item keeps its
                        // MarketCatalogue in Tag for the click handler.
                        foreach (MarketCatalogue marketCatalogue in lst.Where(l => l.Description.MarketTime == date).OrderBy(l => l.Description.MarketTime).ThenBy(l => l.MarketName))
                        {
                            ToolStripMenuItem o = new ToolStripMenuItem(marketCatalogue.MarketName);
                            o.Tag = marketCatalogue;
                            o.Click += new EventHandler(this.oToolStripMenuItem_Click);
                            marketsContextMenuStrip.Items.Add(o);
                        }
                        // Layout is suspended while the items are added so the menu is laid out
                        // once, not once per item.
                        marketsContextMenuStrip.ResumeLayout();
                        // The menu is shown again at the cursor's current position, which may have
                        // moved since the wait item appeared.
                        marketsContextMenuStrip.Show(typeImageButton, typeImageButton.PointToClient(System.Windows.Forms.Cursor.Position));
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
        }

        /// <summary>
        /// Opens the chosen market through the main form. An id starting with "1." selects "UK" and
        /// any other id selects "AUS"; for example "1.123" goes to UK and "2.123" to AUS.
        /// </summary>
        private void oToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MarketCatalogue marketInfo = (MarketCatalogue)((ToolStripMenuItem)sender).Tag;
            ((MainForm)this.ParentForm).GetMarketAsyncRequest(marketInfo.MarketId, marketInfo.MarketId.IndexOf("1.") == 0 ? "UK" : "AUS");
        }

        #endregion

        #region Record Live Score

        /// <summary>
        /// Runs on a thread-pool thread through the one-shot liveScoresTimer, and each run
        /// schedules the next one at the end. The market and its scoreId are captured at the start
        /// so the pass can tell whether the ScoreId changed while it ran, which happens when this
        /// pass finds the match for the first time, and whether Render swapped in another market.
        /// </summary>
        private void liveScoresCallback(Object state)
        {
            // Applies the application's culture to this pool thread before any parsing or
            // formatting.
            CultureManager.SetCurrentThreadCulture();
            // Start time of this pass, used at the end to subtract the work time from the next
            // delay.
            DateTime startTime = DateTime.Now;

            Market market = this.market;
            // The ScoreId captured here is compared with market.ScoreId later. If this pass
            // assigns an id, the two differ, the data block below is skipped, and a short
            // follow-up pass uses the id branch instead.
            string scoreId = market.ScoreId;
            bool needToUpdateRecordData = false;
            try
            {
                // While the parent form is minimized no request is made, but the pass still
                // reaches the rearm step, so polling goes on at the normal period.
                if (((BaseForm)this.ParentForm).WindowState != FormWindowState.Minimized)
                {
                    XmlNode node = null;

                    // Two modes. Without a ScoreId the whole live list is searched by team names;
                    // with one, the feed is queried and the match with that id is picked out.
                    if (string.IsNullOrEmpty(market.ScoreId))
                    {
                        string soccerWelvonorLiveXML = string.Empty;
                        // The service returns two encoded payloads, one as the return value and
                        // one through the out parameter. The returned payload is searched first,
                        // and the out payload only if no match was found in it.
                        string archiveSTLEncoded = ((BaseForm)ParentForm).WSWelvonor.LiveScoresV2(out soccerWelvonorLiveXML);
                        // An empty payload gives an empty string, so the parse below is skipped
                        // instead of decrypting nothing.
                        string archiveSTL = !string.IsNullOrEmpty(archiveSTLEncoded) ? AES.Decrypt(archiveSTLEncoded, string.Empty, "AES_KEY_PLACEHOLDER") : string.Empty;
                        XmlDocument matchesXmlDoc = null;
                        XmlNodeList matchesNodeList = null;
                        if (!string.IsNullOrEmpty(archiveSTL))
                        {
                            matchesXmlDoc = new XmlDocument();
                            matchesXmlDoc.LoadXml(archiveSTL);
                            if (matchesXmlDoc != null)
                            {
                                // Each match element sits under scores/category/matches, which is
                                // why a match's grandparent is its category element.
                                matchesNodeList = matchesXmlDoc.SelectNodes("/scores/category/matches/match");
                                if (matchesNodeList != null && matchesNodeList.Count > 0)
                                {
                                    foreach (XmlNode matchNode in matchesNodeList)
                                    {
                                        // Testing ScoreId inside the loop, together with the
                                        // break, stops the search at the first match.
                                        if (matchNode != null && !string.IsNullOrEmpty(matchNode.OuterXml) && string.IsNullOrEmpty(market.ScoreId))
                                        {
                                            // Both home and away names must pass CompareTeams. The
                                            // short forms "Man Utd" and "Man City" are expanded
                                            // first, so "Man City" is compared as "Manchester
                                            // City". The feed's names come from the name attribute
                                            // of the localteam and visitorteam elements.
                                            if (ToolKit.CompareTeams(market.EventId, market.ScoreHomeTeam.Replace("Man Utd", "Manchester United").Replace("Man City", "Manchester City"), matchNode["localteam"].GetAttribute("name"))
                                             && ToolKit.CompareTeams(market.EventId, market.ScoreAwayTeam.Replace("Man Utd", "Manchester United").Replace("Man City", "Manchester City"), matchNode["visitorteam"].GetAttribute("name")))
                                            {
                                                // Assigning the id here makes market.ScoreId differ
                                                // from the captured scoreId. needToUpdateRecordData
                                                // then rearms the timer after 1000 ms instead of the
                                                // full period.
                                                market.ScoreId = matchNode.Attributes["id"].Value;
                                                node = matchNode;
                                                needToUpdateRecordData = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Falls back to the out payload only when the returned one held no
                        // matching teams.
                        if (string.IsNullOrEmpty(market.ScoreId))
                        {
                            archiveSTL = !string.IsNullOrEmpty(soccerWelvonorLiveXML) ? AES.Decrypt(soccerWelvonorLiveXML, string.Empty, "AES_KEY_PLACEHOLDER") : string.Empty;
                            if (!string.IsNullOrEmpty(archiveSTL))
                            {
                                matchesXmlDoc = new XmlDocument();
                                matchesXmlDoc.LoadXml(archiveSTL);
                                if (matchesXmlDoc != null)
                                {
                                    matchesNodeList = matchesXmlDoc.SelectNodes("/scores/category/matches/match");
                                    if (matchesNodeList != null && matchesNodeList.Count > 0)
                                    {
                                        foreach (XmlNode matchNode in matchesNodeList)
                                        {
                                            if (matchNode != null && !string.IsNullOrEmpty(matchNode.OuterXml) && string.IsNullOrEmpty(market.ScoreId))
                                            {
                                                if (ToolKit.CompareTeams(market.EventId, market.ScoreHomeTeam.Replace("Man Utd", "Manchester United").Replace("Man City", "Manchester City"), matchNode["localteam"].GetAttribute("name"))
                                                 && ToolKit.CompareTeams(market.EventId, market.ScoreAwayTeam.Replace("Man Utd", "Manchester United").Replace("Man City", "Manchester City"), matchNode["visitorteam"].GetAttribute("name")))
                                                {
                                                    market.ScoreId = matchNode.Attributes["id"].Value;
                                                    node = matchNode;
                                                    needToUpdateRecordData = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Id mode: the same two-payload scheme, but each document is searched with
                        // an id predicate instead of by team names.
                        string soccerWelvonorLiveXMLScoreId = string.Empty;
                        string archiveSTLScoreIdEncoded = ((BaseForm)ParentForm).WSWelvonor.LiveScoreV2(out soccerWelvonorLiveXMLScoreId);
                        string archiveSTLScoreId = !string.IsNullOrEmpty(archiveSTLScoreIdEncoded) ? AES.Decrypt(archiveSTLScoreIdEncoded, string.Empty, "AES_KEY_PLACEHOLDER") : string.Empty;
                        XmlDocument matchesXmlDocScoreId = null;
                        XmlNodeList matchesNodeListScoreId = null;
                        if (!string.IsNullOrEmpty(archiveSTLScoreId))
                        {
                            matchesXmlDocScoreId = new XmlDocument();
                            matchesXmlDocScoreId.LoadXml(archiveSTLScoreId);
                            if (matchesXmlDocScoreId != null)
                            {
                                // ScoreId is placed unquoted in the predicate, so XPath compares
                                // it as a number against each match's id attribute.
                                matchesNodeListScoreId = matchesXmlDocScoreId.SelectNodes("/scores/category/matches/match[@id=" + market.ScoreId + "]");
                                if (matchesNodeListScoreId != null && matchesNodeListScoreId.Count > 0)
                                {
                                    foreach (XmlNode matchNode in matchesNodeListScoreId)
                                    {
                                        if (matchNode != null && !string.IsNullOrEmpty(matchNode.OuterXml))
                                        {
                                            // When a match has no league_id attribute, the id of
                                            // its grandparent category element is copied onto it.
                                            // For example, a match under a category with id 5
                                            // gains league_id 5, and that node is what lsNode and
                                            // StatsForm later receive.
                                            if (matchNode.Attributes["league_id"] == null)
                                            {
                                                string leagueId = matchNode.ParentNode.ParentNode.Attributes["id"].Value;
                                                XmlAttribute attLeagueId = matchesXmlDocScoreId.CreateAttribute("league_id");
                                                attLeagueId.Value = leagueId;
                                                matchNode.Attributes.Append(attLeagueId);
                                            }
                                            node = matchNode;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // The out payload is searched only if the returned payload gave no node
                        // for this id.
                        if (node == null)
                        {
                            archiveSTLScoreId = !string.IsNullOrEmpty(soccerWelvonorLiveXMLScoreId) ? AES.Decrypt(soccerWelvonorLiveXMLScoreId, string.Empty, "AES_KEY_PLACEHOLDER") : string.Empty;
                            if (!string.IsNullOrEmpty(archiveSTLScoreId))
                            {
                                matchesXmlDocScoreId = new XmlDocument();
                                matchesXmlDocScoreId.LoadXml(archiveSTLScoreId);
                                if (matchesXmlDocScoreId != null)
                                {
                                    matchesNodeListScoreId = matchesXmlDocScoreId.SelectNodes("/scores/category/matches/match[@id=" + market.ScoreId + "]");
                                    if (matchesNodeListScoreId != null && matchesNodeListScoreId.Count > 0)
                                    {
                                        foreach (XmlNode matchNode in matchesNodeListScoreId)
                                        {
                                            if (matchNode != null && !string.IsNullOrEmpty(matchNode.OuterXml))
                                            {
                                                if (matchNode.Attributes["league_id"] == null)
                                                {
                                                    string leagueId = matchNode.ParentNode.ParentNode.Attributes["id"].Value;
                                                    XmlAttribute attLeagueId = matchesXmlDocScoreId.CreateAttribute("league_id");
                                                    attLeagueId.Value = leagueId;
                                                    matchNode.Attributes.Append(attLeagueId);
                                                }
                                                node = matchNode;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Data is applied only when a node was found, Render has not switched markets,
                    // and ScoreId did not change during this pass.
                    if (node != null && market == this.market && market.ScoreId.Equals(scoreId))
                    {
                        // Written from the pool thread; rankingButton_Click reads it on the UI
                        // thread.
                        this.lsNode = node;
                        int homeScore = 0;
                        // TryParse leaves 0 when the goals attribute is missing or not a number,
                        // so a bad value shows as 0 rather than ending the pass.
                        Int32.TryParse(node["localteam"].GetAttribute("goals"), out homeScore);
                        int awayScore = 0;
                        Int32.TryParse(node["visitorteam"].GetAttribute("goals"), out awayScore);
                        market.HomeScore = homeScore;
                        market.AwayScore = awayScore;
                        int timeElapsed = 0;
                        Int32.TryParse(node.Attributes["status"].Value, out timeElapsed);
                        // Example status values: "67" gives Time "67'" and TimeElapsed 67; "HT"
                        // gives "HT" and 45; "FT" gives "FT" and 90; any other non-numeric text,
                        // or "0", gives "-" and 0.
                        market.Time = timeElapsed > 0 ? timeElapsed + "'" : (node.Attributes["status"].Value.Equals("HT") ? "HT" : (node.Attributes["status"].Value.Equals("FT") ? "FT" : "-"));
                        market.TimeElapsed = node.Attributes["status"].Value.Equals("HT") ? 45 : (node.Attributes["status"].Value.Equals("FT") ? 90 : timeElapsed);
                        // Events are deduplicated by their eventid, so repeated passes only append
                        // events not seen before. A team value of "localteam" maps to "home" with
                        // the home team name; anything else maps to "away".
                        foreach (XmlNode eNode in node.SelectNodes("events/event"))
                        {
                            ScoreDetail scoreDetail = market.ScoreDetails.FirstOrDefault(l => l.Id == eNode.Attributes["eventid"].Value);
                            if (scoreDetail == null)
                            {
                                market.ScoreDetails.Add(new ScoreDetail(eNode.Attributes["eventid"].Value, eNode.Attributes["type"].Value, eNode.Attributes["team"].Value.Equals("localteam") ? "home" : "away" ,eNode.Attributes["team"].Value.Equals("localteam") ? market.ScoreHomeTeam : market.ScoreAwayTeam, eNode.Attributes["minute"].Value, eNode.Attributes["player"].Value, eNode.Attributes["playerId"].Value));
                            }
                        }

                        // Substitutions have no single id, so the key joins the incoming and
                        // outgoing ids. For example, on_id 12 with off_id 7 gives "12_7". The info
                        // text reads "outgoing <-> incoming".
                        foreach (XmlNode eNode in node.SelectNodes("substitutions/localteam/substitution"))
                        {
                            ScoreDetail scoreDetail = market.ScoreDetails.FirstOrDefault(l => l.Id == eNode.Attributes["on_id"].Value +"_"+ eNode.Attributes["off_id"].Value);
                            if (scoreDetail == null)
                            {
                                market.ScoreDetails.Add(new ScoreDetail(eNode.Attributes["on_id"].Value + "_" + eNode.Attributes["off_id"].Value, "substitution", "home", market.ScoreHomeTeam, eNode.Attributes["minute"].Value, eNode.Attributes["off"].Value + " <-> " + eNode.Attributes["on"].Value, string.Empty));
                            }
                        }

                        foreach (XmlNode eNode in node.SelectNodes("substitutions/visitorteam/substitution"))
                        {
                            ScoreDetail scoreDetail = market.ScoreDetails.FirstOrDefault(l => l.Id == eNode.Attributes["on_id"].Value + "_" + eNode.Attributes["off_id"].Value);
                            if (scoreDetail == null)
                            {
                                market.ScoreDetails.Add(new ScoreDetail(eNode.Attributes["on_id"].Value + "_" + eNode.Attributes["off_id"].Value, "substitution", "away", market.ScoreAwayTeam, eNode.Attributes["minute"].Value, eNode.Attributes["off"].Value + " <-> " + eNode.Attributes["on"].Value, string.Empty));
                            }
                        }

                        // Each statistic falls back to 0 when its element or total attribute is
                        // missing or empty. Possession has its "%" stripped first, so "58%"
                        // becomes 58. Other non-numeric text makes Convert throw, which ends the
                        // pass in the catch below.
                        XmlNode statsNode = node.SelectSingleNode("stats/localteam");
                        if (statsNode != null)
                        {
                            market.HomeSoccerStats.TotalShots = statsNode["shots"] != null && !string.IsNullOrEmpty(statsNode["shots"].GetAttribute("total")) ? Convert.ToInt32(statsNode["shots"].GetAttribute("total")) : 0;
                            market.HomeSoccerStats.ShotsOnGoal = statsNode["shots"] != null && !string.IsNullOrEmpty(statsNode["shots"].GetAttribute("ongoal")) ? Convert.ToInt32(statsNode["shots"].GetAttribute("ongoal")) : 0;
                            market.HomeSoccerStats.Fouls = statsNode["fouls"] != null && !string.IsNullOrEmpty(statsNode["fouls"].GetAttribute("total")) ? Convert.ToInt32(statsNode["fouls"].GetAttribute("total")) : 0;
                            market.HomeSoccerStats.Corners = statsNode["corners"] != null && !string.IsNullOrEmpty(statsNode["corners"].GetAttribute("total")) ? Convert.ToInt32(statsNode["corners"].GetAttribute("total")) : 0;
                            market.HomeSoccerStats.Offsides = statsNode["offsides"] != null && !string.IsNullOrEmpty(statsNode["offsides"].GetAttribute("total")) ? Convert.ToInt32(statsNode["offsides"].GetAttribute("total")) : 0;
                            market.HomeSoccerStats.PossestionTime = statsNode["possestiontime"] != null && !string.IsNullOrEmpty(statsNode["possestiontime"].GetAttribute("total")) ? Convert.ToInt32(statsNode["possestiontime"].GetAttribute("total").Replace("%", string.Empty)) : 0;
                            market.HomeSoccerStats.Yellowcards = statsNode["yellowcards"] != null && !string.IsNullOrEmpty(statsNode["yellowcards"].GetAttribute("total")) ? Convert.ToInt32(statsNode["yellowcards"].GetAttribute("total")) : 0;
                            market.HomeSoccerStats.Redcards = statsNode["redcards"] != null && !string.IsNullOrEmpty(statsNode["redcards"].GetAttribute("total")) ? Convert.ToInt32(statsNode["redcards"].GetAttribute("total")) : 0;
                            market.HomeSoccerStats.Saves = statsNode["saves"] != null && !string.IsNullOrEmpty(statsNode["saves"].GetAttribute("total")) ? Convert.ToInt32(statsNode["saves"].GetAttribute("total")) : 0;
                        }
                        // Same extraction for the away side, filling AwaySoccerStats.
                        statsNode = node.SelectSingleNode("stats/visitorteam");
                        if (statsNode != null)
                        {
                            market.AwaySoccerStats.TotalShots = statsNode["shots"] != null && !string.IsNullOrEmpty(statsNode["shots"].GetAttribute("total")) ? Convert.ToInt32(statsNode["shots"].GetAttribute("total")) : 0;
                            market.AwaySoccerStats.ShotsOnGoal = statsNode["shots"] != null && !string.IsNullOrEmpty(statsNode["shots"].GetAttribute("ongoal")) ? Convert.ToInt32(statsNode["shots"].GetAttribute("ongoal")) : 0;
                            market.AwaySoccerStats.Fouls = statsNode["fouls"] != null && !string.IsNullOrEmpty(statsNode["fouls"].GetAttribute("total")) ? Convert.ToInt32(statsNode["fouls"].GetAttribute("total")) : 0;
                            market.AwaySoccerStats.Corners = statsNode["corners"] != null && !string.IsNullOrEmpty(statsNode["corners"].GetAttribute("total")) ? Convert.ToInt32(statsNode["corners"].GetAttribute("total")) : 0;
                            market.AwaySoccerStats.Offsides = statsNode["offsides"] != null && !string.IsNullOrEmpty(statsNode["offsides"].GetAttribute("total")) ? Convert.ToInt32(statsNode["offsides"].GetAttribute("total")) : 0;
                            market.AwaySoccerStats.PossestionTime = statsNode["possestiontime"] != null && !string.IsNullOrEmpty(statsNode["possestiontime"].GetAttribute("total")) ? Convert.ToInt32(statsNode["possestiontime"].GetAttribute("total").Replace("%", string.Empty)) : 0;
                            market.AwaySoccerStats.Yellowcards = statsNode["yellowcards"] != null && !string.IsNullOrEmpty(statsNode["yellowcards"].GetAttribute("total")) ? Convert.ToInt32(statsNode["yellowcards"].GetAttribute("total")) : 0;
                            market.AwaySoccerStats.Redcards = statsNode["redcards"] != null && !string.IsNullOrEmpty(statsNode["redcards"].GetAttribute("total")) ? Convert.ToInt32(statsNode["redcards"].GetAttribute("total")) : 0;
                            market.AwaySoccerStats.Saves = statsNode["saves"] != null && !string.IsNullOrEmpty(statsNode["saves"].GetAttribute("total")) ? Convert.ToInt32(statsNode["saves"].GetAttribute("total")) : 0;
                        }

                        // Marks the market as having scores, which makes a later resize trigger an
                        // immediate pass.
                        market.HasScores = true;

                        // Checked once more just before touching the UI, because Render can
                        // replace this.market on the UI thread while this pass is parsing.
                        if (market == this.market && market.ScoreId.Equals(scoreId))
                            this.RefreshScoreData(node);
                    }
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null && this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }

            // After Locked, isLocked is true and the timer is not rearmed, so polling stops after
            // the pass in flight. When Render has moved to another market, this pass's market is no
            // longer the one shown, so this old chain ends and the one Render started goes on.
            if (!this.isLocked)
            {
                // && binds tighter than ||. The chain is rearmed if this pass's market is still
                // current with an unchanged ScoreId, or if this pass has just assigned the
                // ScoreId.
                if (market == this.market && market.ScoreId.Equals(scoreId) || needToUpdateRecordData)
                {
                    // A newly found match gets a quick 1000 ms follow-up. Otherwise the delay is
                    // the period minus the work time: a 31000 ms pass gives -1000, which is
                    // clamped to 0 below.
                    int timeToSleep = needToUpdateRecordData ? 1000 : this.timerDelay - Convert.ToInt32(DateTime.Now.Subtract(startTime).TotalMilliseconds);
                    this.liveScoresTimer.Change(timeToSleep < 0 ? 0 : timeToSleep, Timeout.Infinite);
                }
            }
        }

        delegate void RefreshScoreDataDelegate(XmlNode node);
        /// <summary>
        /// Applies the parsed node and the market's numbers to the controls. A pool-thread caller
        /// re-enters through Invoke, which blocks until the UI thread has finished, so the pass
        /// rearms its timer only after the screen is updated.
        /// </summary>
        private void RefreshScoreData(XmlNode node)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    RefreshScoreDataDelegate callback = new RefreshScoreDataDelegate(this.RefreshScoreData);
                    this.Invoke(callback, new object[] { node });
                }
                catch (Exception ex)
                {
                    if (this.ParentForm != null && this.ParentForm != null)
                    {
                        ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
            else
            {
                CultureManager.SetCurrentThreadCulture();
                try
                {
                    // Showing the score row is repeated on every call, since Render hides it each
                    // time.
                    this.scoreTableLayoutPanel.Visible = true;
                    // if match has scores change to 2 lines
                    if (this.Height < 154)
                    {
                        this.SuspendLayout();

                        // Grows the control once per Render: from 106 to 154 on the first data,
                        // while a height already at 154 or 255 is left alone. The parent grows
                        // with it, and layout is suspended so the many moves are laid out once.
                        this.Height = this.Parent.Height = 154;
                        this.leftPanel.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.ls_soccer_left_small;
                        this.rightPanel.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.ls_soccer_right_small;
                        this.teamsPanel.Height = 120;
                        this.teamsPanel.Refresh();
                        this.infoPanel.Visible = true;
                        // With infoPanel now shown, league and date appear there through
                        // leagueLabel and dateLabel, so the copies in the team panel are cleared.
                        this.league2Label.Text = string.Empty;
                        this.date2Label.Text = string.Empty;
                        // Moves the tool buttons down by 48 pixels to follow the taller team
                        // panel.
                        oddsCalculatorPictureBox.Location = new Point(oddsCalculatorPictureBox.Location.X, 95);
                        centerLadderPictureBox.Location = new Point(centerLadderPictureBox.Location.X, 95);
                        changeLadderOrderPictureBox.Location = new Point(changeLadderOrderPictureBox.Location.X, 95);
                        profitTypeButton.Location = new Point(profitTypeButton.Location.X, 98);
                        // The ranking button appears only once there is a node for StatsForm to
                        // use.
                        this.rakingLabel.Visible = this.rankingButton.Visible = true;

                        this.ResumeLayout();
                    }
                    // The home lineup is built only while its tooltip is empty, which after Render
                    // means once per market.
                    if (string.IsNullOrEmpty(this.scoresToolTip.GetToolTip(this.homeTeamLabel)))
                    {
                        string tip = MainFormStrings.Lineup + Environment.NewLine + Environment.NewLine;
                        foreach (XmlNode pNode in node.SelectNodes("teams/localteam/player"))
                        {
                            // Each line reads number, name and, when the position is not empty,
                            // the position in brackets, for example "10 - Name (F)".
                            tip += pNode.Attributes["number"].Value + " - " + pNode.Attributes["name"].Value + (!string.IsNullOrEmpty(pNode.Attributes["pos"].Value) ? " (" + pNode.Attributes["pos"].Value + ")" : string.Empty) + Environment.NewLine;
                        }
                        tip += Environment.NewLine + MainFormStrings.Substitutes + Environment.NewLine + Environment.NewLine;
                        foreach (XmlNode pNode in node.SelectNodes("substitutes/localteam/player"))
                        {
                            tip += pNode.Attributes["number"].Value + " - " + pNode.Attributes["name"].Value + (!string.IsNullOrEmpty(pNode.Attributes["pos"].Value) ? " (" + pNode.Attributes["pos"].Value + ")" : string.Empty) + Environment.NewLine;
                        }
                        // A tip of little more than the two headings stays at or under 100
                        // characters and is not set, so the tooltip remains empty and the next
                        // pass tries again.
                        if (tip.Length > 100)
                        {
                            this.scoresToolTip.SetToolTip(this.homeTeamLabel, tip);
                        }
                    }
                    // Same lineup build for the away team, from the visitorteam players and
                    // substitutes.
                    if(string.IsNullOrEmpty(this.scoresToolTip.GetToolTip(this.awayTeamLabel)))
                    {
                        string tip = MainFormStrings.Lineup + Environment.NewLine + Environment.NewLine;
                        foreach (XmlNode pNode in node.SelectNodes("teams/visitorteam/player"))
                        {
                            tip += pNode.Attributes["number"].Value + " - " + pNode.Attributes["name"].Value + (!string.IsNullOrEmpty(pNode.Attributes["pos"].Value) ? " (" + pNode.Attributes["pos"].Value + ")" : string.Empty) + Environment.NewLine;
                        }
                        tip += Environment.NewLine + MainFormStrings.Substitutes + Environment.NewLine + Environment.NewLine;
                        foreach (XmlNode pNode in node.SelectNodes("substitutes/visitorteam/player"))
                        {
                            tip += pNode.Attributes["number"].Value + " - " + pNode.Attributes["name"].Value + (!string.IsNullOrEmpty(pNode.Attributes["pos"].Value) ? " (" + pNode.Attributes["pos"].Value + ")" : string.Empty) + Environment.NewLine;
                        }
                        if (tip.Length > 100)
                        {
                            this.scoresToolTip.SetToolTip(this.awayTeamLabel, tip);
                        }
                    }
                    XmlNodeList nodeComments = node.SelectNodes("commentaries/comment");
                    // Commentary is shown only when the first comment is not "commentary not
                    // available", compared in lower case. The label shows that first comment, in
                    // bold when its important attribute is exactly "True".
                    if (nodeComments != null && nodeComments.Count > 0 && !nodeComments[0].Attributes["comment"].Value.ToLower().Equals("commentary not available"))
                    {
                        this.commentariesLabel.Text = nodeComments[0].Attributes["minute"].Value + " - " + nodeComments[0].Attributes["comment"].Value;
                        if (nodeComments[0].Attributes["important"].Value.Equals("True"))
                        {
                            this.commentariesLabel.Font = new Font(this.commentariesLabel.Font, FontStyle.Bold);
                        }
                        else
                        {
                            this.commentariesLabel.Font = new Font(this.commentariesLabel.Font, FontStyle.Regular);
                        }
                        string tip = string.Empty;
                        // The tooltip lists at most 20 comments, in document order.
                        for (int i = 0; i < nodeComments.Count && i < 20; i++)
                        {
                            XmlNode cNode = nodeComments[i];
                            tip += cNode.Attributes["minute"].Value + " - " + cNode.Attributes["comment"].Value + Environment.NewLine;
                        }
                        this.scoresToolTip.SetToolTip(this.commentariesLabel, tip);
                        this.commentariesLabel.Visible = true;
                        this.commentsImgLabel.Visible = true;
                    }

                    // Match info is built only once: after the info box becomes visible, this
                    // block is skipped on every later pass.
                    if (!this.dataPictureBox.Visible)
                    {
                        XmlNode matchinfo = node.SelectSingleNode("matchinfo");
                        if (matchinfo != null)
                        {
                            // Stadium, attendance and referee are each included only when present
                            // and non-empty, each with its localized prefix, and they are joined
                            // by newlines. A missing item therefore leaves a blank line.
                            string info = (matchinfo["stadium"] != null && matchinfo["stadium"].Attributes["name"] != null && !string.IsNullOrEmpty(matchinfo["stadium"].Attributes["name"].Value) ? MainFormStrings.Stadium + matchinfo["stadium"].Attributes["name"].Value : string.Empty) + Environment.NewLine + (matchinfo["attendance"] != null && matchinfo["attendance"].Attributes["name"] != null && !string.IsNullOrEmpty(matchinfo["attendance"].Attributes["name"].Value) ? MainFormStrings.Attendance + matchinfo["attendance"].Attributes["name"].Value : string.Empty) + Environment.NewLine + (matchinfo["referee"] != null && matchinfo["referee"].Attributes["name"] != null && !string.IsNullOrEmpty(matchinfo["referee"].Attributes["name"].Value) ? MainFormStrings.Referee + matchinfo["referee"].Attributes["name"].Value : string.Empty);
                            // If all three items are missing only newlines remain, which Trim
                            // reduces to empty, so the box stays hidden.
                            if (!string.IsNullOrEmpty(info.Trim()))
                            {
                                this.dataPictureBox.Visible = true;
                                this.scoresToolTip.SetToolTip(this.dataPictureBox, info);
                            }
                        }
                    }

                    // ScoreBox
                    if (!market.Time.Equals("-"))
                    {
                        // The score and both separators appear only once Time is not "-", that is,
                        // when the feed gives a minute, "HT" or "FT".
                        this.scoreLabel.Text = market.ScoreText;
                        this.leftSepPictureBox.Visible = true;
                        this.rightSepPictureBox.Visible = true;
                    }
                    this.timeElapsedLabel.Text = market.Time;
                    // First half: TimeElapsed 30 with a 180-pixel empty panel gives 30 * 180 / 45
                    // = 120 pixels. A negative value counts as a full 45 minutes.
                    if (market.TimeElapsed < 46)
                    {
                        int minutesElapsed = market.TimeElapsed < 0 ? 45 : market.TimeElapsed > 45 ? 45 : market.TimeElapsed;
                        this.firstHalfTimelineLabel.Width = (minutesElapsed * this.firstHalfTimelineEmptyPanel.Width / 45);
                        this.secondHalfTimelineLabel.Width = 0;
                    }
                    else if (market.TimeElapsed > 46)
                    {
                        // Second half: TimeElapsed 60 gives 60 - 45 = 15 minutes, one third of the
                        // bar, and 95 is clamped to 90 and fills it. A value of exactly 46 matches
                        // neither branch, so both bars keep their previous widths.
                        int minutesElapsed = (market.TimeElapsed < 45 ? 45 : market.TimeElapsed > 90 ? 90 : market.TimeElapsed) - 45;
                        this.firstHalfTimelineLabel.Width = this.firstHalfTimelineEmptyPanel.Width;
                        this.secondHalfTimelineLabel.Width = (minutesElapsed * this.secondHalfTimelineEmptyPanel.Width) / 45;
                    }

                    // If any detail is new, every marker is removed and every detail is flagged
                    // new, so all markers are redrawn from scratch rather than placed beside the
                    // old ones.
                    if (market.ScoreDetails.Count(l => l.IsNew) > 0)
                    {
                        List<Control> controlsToRemove = new List<Control>();
                        foreach (Control control in this.firstHalfPanel.Controls)
                        {
                            if (control is Label)
                            {
                                controlsToRemove.Add(control);
                            }
                        }
                        foreach (Control control in controlsToRemove)
                        {
                            this.firstHalfPanel.Controls.Remove(control);
                            this.scoresToolTip.SetToolTip(control, null);
                            control.Dispose();
                        }
                        controlsToRemove = new List<Control>();
                        foreach (Control control in this.secondHalfPanel.Controls)
                        {
                            if (control is Label)
                            {
                                controlsToRemove.Add(control);
                            }
                        }
                        foreach (Control control in controlsToRemove)
                        {
                            this.secondHalfPanel.Controls.Remove(control);
                            this.scoresToolTip.SetToolTip(control, null);
                            control.Dispose();
                        }
                        foreach (ScoreDetail scoreDetail in market.ScoreDetails)
                        {
                            scoreDetail.IsNew = true;
                        }
                    }
                    foreach (ScoreDetail scoreDetail in market.ScoreDetails.Where(l => l.IsNew))
                    {
                        // Home markers go on the top row at y 0, away markers on the second row at
                        // y 22.
                        int yPos = scoreDetail.Team.ToLower().Equals("home") ? 0 : 22;
                        // Minute 45 or less, or a match at half time, puts the marker in the
                        // first-half panel; anything later goes in the second-half panel.
                        bool isFirstTime = Convert.ToInt32(scoreDetail.MatchTime) <= 45 || market.Time.Equals("HT");
                        Panel panel = isFirstTime ? this.firstHalfPanel : this.secondHalfPanel;
                        // With a 180-pixel panel, minute 30 in the first half gives 30 * 180 / 45
                        // - 7 = 113. Minute 60 in the second half gives (60 - 46) * 180 / 45 - 7 =
                        // 49. The 7 roughly centres the 13-pixel marker on its minute.
                        int xPos = isFirstTime ? (Convert.ToDouble(scoreDetail.MatchTime) > 45 ? 45 : Convert.ToInt32(scoreDetail.MatchTime)) * panel.Width / 45 - 7 :
                            ((Convert.ToDouble(scoreDetail.MatchTime) > 90 ? 90 : Convert.ToInt32(scoreDetail.MatchTime)) - 46) * panel.Width / 45 - 7;
                        // Keeps the whole 13-pixel marker inside the panel. For example, minute 45
                        // on a 180-pixel panel gives 173, and since 173 + 13 > 180 it becomes 167;
                        // a negative value becomes 0.
                        xPos = xPos < 0 ? 0 : xPos + 13 > panel.Width ? panel.Width - 13 : xPos;
                        // Image indexes follow the designer's key names: 0 goal, 1 yellow, 2 red
                        // (used for both yellowredcard and redcard), 3 substitution. Only goals
                        // are brought to the front so they sit above other markers. Any other type
                        // draws nothing but is still marked as no longer new.
                        switch (scoreDetail.Type.ToLower())
                        {
                            case ("goal"):
                                panel.SuspendLayout();
                                Label lbl = new Label();
                                lbl.AutoSize = false;
                                lbl.Size = new Size(13, 13);
                                lbl.ImageList = this.scoresImageList;
                                lbl.ImageIndex = 0;
                                lbl.Location = new Point(xPos, yPos);
                                lbl.Tag = scoreDetail.Id;
                                this.scoresToolTip.SetToolTip(lbl, scoreDetail.Info);
                                panel.Controls.Add(lbl);
                                lbl.BringToFront();
                                panel.ResumeLayout();
                                break;
                            case ("yellowcard"):
                                panel.SuspendLayout();
                                Label lbl1 = new Label();
                                lbl1.AutoSize = false;
                                lbl1.Size = new Size(13, 13);
                                lbl1.ImageList = this.scoresImageList;
                                lbl1.ImageIndex = 1;
                                lbl1.Location = new Point(xPos, yPos);
                                lbl1.Tag = scoreDetail.Id;
                                this.scoresToolTip.SetToolTip(lbl1, scoreDetail.Info);
                                panel.Controls.Add(lbl1);
                                panel.ResumeLayout();
                                break;
                            case ("yellowredcard"):
                                panel.SuspendLayout();
                                Label lbl2 = new Label();
                                lbl2.AutoSize = false;
                                lbl2.Size = new Size(13, 13);
                                lbl2.ImageList = this.scoresImageList;
                                lbl2.ImageIndex = 2;
                                lbl2.Location = new Point(xPos, yPos);
                                lbl2.Tag = scoreDetail.Id;
                                this.scoresToolTip.SetToolTip(lbl2, scoreDetail.Info);
                                panel.Controls.Add(lbl2);
                                panel.ResumeLayout();
                                break;
                            case ("redcard"):
                                panel.SuspendLayout();
                                Label lbl3 = new Label();
                                lbl3.AutoSize = false;
                                lbl3.Size = new Size(13, 13);
                                lbl3.ImageList = this.scoresImageList;
                                lbl3.ImageIndex = 2;
                                lbl3.Location = new Point(xPos, yPos);
                                lbl3.Tag = scoreDetail.Id;
                                this.scoresToolTip.SetToolTip(lbl3, scoreDetail.Info);
                                panel.Controls.Add(lbl3);
                                panel.ResumeLayout();
                                break;
                            case ("substitution"):
                                panel.SuspendLayout();
                                Label lbl4 = new Label();
                                lbl4.AutoSize = false;
                                lbl4.Size = new Size(13, 13);
                                lbl4.ImageList = this.scoresImageList;
                                lbl4.ImageIndex = 3;
                                lbl4.Location = new Point(xPos, yPos);
                                lbl4.Tag = scoreDetail.Id;
                                this.scoresToolTip.SetToolTip(lbl4, scoreDetail.Info);
                                panel.Controls.Add(lbl4);
                                panel.ResumeLayout();
                                break;
                        }
                        // Clearing the flag keeps later passes from drawing this detail again
                        // unless a full redraw is triggered.
                        scoreDetail.IsNew = false;
                    }

                    // Shots
                    this.homeShotsLabel.Text = Convert.ToString(market.HomeSoccerStats.TotalShots);
                    this.awayShotsLabel.Text = Convert.ToString(market.AwaySoccerStats.TotalShots);
                    // The home side's share of the bar: 6 home and 4 away shots on a 200-pixel
                    // panel give 6 / 10 * 200 = 120 pixels. Any positive total also reveals the
                    // stats toggle.
                    int acumStats = market.HomeSoccerStats.TotalShots + market.AwaySoccerStats.TotalShots;
                    if (acumStats > 0)
                    {
                        this.statsLabel.Visible = true;
                        this.statsPictureBox.Visible = true;
                        this.shotsLabel.Width = (int)(((double)market.HomeSoccerStats.TotalShots / (double)acumStats) * this.shotsPanel.Width);
                    }
                    else
                    {
                        // With no shots on either side the bar sits at the midpoint instead of
                        // dividing by zero.
                        this.shotsLabel.Width = (this.shotsPanel.Width / 2);
                    }

                    // Saves
                    this.homeSavesLabel.Text = Convert.ToString(market.HomeSoccerStats.Saves);
                    this.awaySavesLabel.Text = Convert.ToString(market.AwaySoccerStats.Saves);
                    // Saves use the same home-share rule as shots.
                    acumStats = market.HomeSoccerStats.Saves + market.AwaySoccerStats.Saves;
                    if (acumStats > 0)
                    {
                        this.statsLabel.Visible = true;
                        this.statsPictureBox.Visible = true;
                        this.savesLabel.Width = (int)(((double)market.HomeSoccerStats.Saves / (double)acumStats) * this.savesPanel.Width);
                    }
                    else
                    {
                        this.savesLabel.Width = (this.savesPanel.Width / 2);
                    }

                    // Fouls
                    this.homeFoulsLabel.Text = Convert.ToString(market.HomeSoccerStats.Fouls);
                    this.awayFoulsLabel.Text = Convert.ToString(market.AwaySoccerStats.Fouls);
                    // Fouls use the same home-share rule.
                    acumStats = market.HomeSoccerStats.Fouls + market.AwaySoccerStats.Fouls;
                    if (acumStats > 0)
                    {
                        this.statsLabel.Visible = true;
                        this.statsPictureBox.Visible = true;
                        this.foulsLabel.Width = (int)(((double)market.HomeSoccerStats.Fouls / (double)acumStats) * this.foulsPanel.Width);
                    }
                    else
                    {
                        this.foulsLabel.Width = (this.foulsPanel.Width / 2);
                    }

                    // Corners
                    this.homeCornersLabel.Text = Convert.ToString(market.HomeSoccerStats.Corners);
                    this.awayCornersLabel.Text = Convert.ToString(market.AwaySoccerStats.Corners);
                    // Corners use the same home-share rule.
                    acumStats = market.HomeSoccerStats.Corners + market.AwaySoccerStats.Corners;
                    if (acumStats > 0)
                    {
                        this.statsLabel.Visible = true;
                        this.statsPictureBox.Visible = true;
                        this.cornersLabel.Width = (int)(((double)market.HomeSoccerStats.Corners / (double)acumStats) * this.cornersPanel.Width);
                    }
                    else
                    {
                        this.cornersLabel.Width = (this.cornersPanel.Width / 2);
                    }

                    // Ball
                    this.homeBallLabel.Text = Convert.ToString(market.HomeSoccerStats.PossestionTime) + "%";
                    this.awayBallLabel.Text = Convert.ToString(market.AwaySoccerStats.PossestionTime) + "%";
                    // Possession uses the same rule on the parsed percentages, so 55 and 45 give
                    // 55 percent of the bar; the values are not required to sum to 100.
                    acumStats = market.HomeSoccerStats.PossestionTime + market.AwaySoccerStats.PossestionTime;
                    if (acumStats > 0)
                    {
                        this.statsLabel.Visible = true;
                        this.statsPictureBox.Visible = true;
                        this.ballLabel.Width = (int)(((double)market.HomeSoccerStats.PossestionTime / (double)acumStats) * this.ballPanel.Width);
                    }
                    else
                    {
                        this.ballLabel.Width = (this.ballPanel.Width / 2);
                    }

                    // Offsides
                    this.homeOffsidesLabel.Text = Convert.ToString(market.HomeSoccerStats.Offsides);
                    this.awayOffsidesLabel.Text = Convert.ToString(market.AwaySoccerStats.Offsides);
                    // Offsides use the same home-share rule. Stats stay hidden only while every
                    // statistic is zero.
                    acumStats = market.HomeSoccerStats.Offsides + market.AwaySoccerStats.Offsides;
                    if (acumStats > 0)
                    {
                        this.statsLabel.Visible = true;
                        this.statsPictureBox.Visible = true;
                        this.offsidesLabel.Width = (int)(((double)market.HomeSoccerStats.Offsides / (double)acumStats) * this.offsidesPanel.Width);
                    }
                    else
                    {
                        this.offsidesLabel.Width = (this.offsidesPanel.Width / 2);
                    }
                }
                catch (Exception ex)
                {
                    if (this.ParentForm != null && this.ParentForm != null)
                    {
                        ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
        }

        #endregion

        #region Stats

        /// <summary>
        /// Toggles the expanded stats view: a height of 255 returns to 154, and any other height
        /// goes to 255. The toggle image and side panel backgrounds follow the new height, and the
        /// parent is resized with the control.
        /// </summary>
        private void statsPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                this.Height = this.Parent.Height = this.Height == 255 ? 154 : 255;
                this.statsPictureBox.Image = this.Height == 255 ? global::CALTADEX.WindowsApp.Properties.Resources.dados_hv : global::CALTADEX.WindowsApp.Properties.Resources.dados_nm;
                this.leftPanel.BackgroundImage = this.Height == 255 ? global::CALTADEX.WindowsApp.Properties.Resources.ls_soccer_left : global::CALTADEX.WindowsApp.Properties.Resources.ls_soccer_left_small;
                this.rightPanel.BackgroundImage = this.Height == 255 ? global::CALTADEX.WindowsApp.Properties.Resources.ls_soccer_right : global::CALTADEX.WindowsApp.Properties.Resources.ls_soccer_right_small;
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null && this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Opens StatsForm with the current market and the last accepted node, which is null if no
        /// pass has found a match yet.
        /// </summary>
        private void rankingButton_Click(object sender, EventArgs e)
        {
            new StatsForm((BaseForm)this.ParentForm, this.market, this.lsNode).Show((BaseForm)this.ParentForm);
        }

        #endregion

        #region Logos

        /// <summary>
        /// Starts the home logo download. Slashes in the team name become spaces so the name stays
        /// a single path segment of the address. If the request cannot be started, both logos are
        /// hidden and null is returned.
        /// </summary>
        public IAsyncResult GetHomeLogoAsyncRequest(string eventId, string team)
        {
            try
            {
                string url = string.Format("http://www.logos.example/Logos/{0}/{1}.png", eventId, team.Replace("/", " "));
                WebRequest request = WebRequest.Create(url);
                return request.BeginGetResponse(new AsyncCallback(this.GetHomeLogoAsyncCallback), request);
            }
            catch
            {
                this.homeTeamPictureBox.Visible = false;
                this.awayTeamPictureBox.Visible = false;
            }
            return null;
        }

        delegate void GetHomeLogoAsyncCallbackDelegate(IAsyncResult result);
        /// <summary>
        /// Re-enters through Invoke so the response is read and the image set on the UI thread. Any
        /// failure, such as a missing image or a bad stream, hides both logos, so one side is never
        /// shown alone.
        /// </summary>
        private void GetHomeLogoAsyncCallback(IAsyncResult result)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    GetHomeLogoAsyncCallbackDelegate callback = new GetHomeLogoAsyncCallbackDelegate(this.GetHomeLogoAsyncCallback);
                    this.Invoke(callback, new object[] { result });
                }
                catch (Exception ex)
                {
                    if (this.ParentForm != null)
                    {
                        ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
            else
            {
                CultureManager.SetCurrentThreadCulture();
                try
                {
                    WebRequest request = (WebRequest)result.AsyncState;
                    WebResponse response = request.EndGetResponse(result);
                    // The second argument asks Image.FromStream to validate the data, so a
                    // response that is not an image throws and takes the catch path.
                    this.homeTeamPictureBox.Image = Image.FromStream(response.GetResponseStream(), true);
                    this.homeTeamPictureBox.Visible = true;
                }
                catch
                {
                    this.homeTeamPictureBox.Visible = false;
                    this.awayTeamPictureBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// Same as the home request, but the completion is handled by the away callback.
        /// </summary>
        public IAsyncResult GetAwayLogoAsyncRequest(string eventId, string team)
        {
            try
            {
                string url = string.Format("http://www.logos.example/Logos/{0}/{1}.png", eventId, team.Replace("/", " "));
                WebRequest request = WebRequest.Create(url);
                return request.BeginGetResponse(new AsyncCallback(this.GetAwayLogoAsyncCallback), request);
            }
            catch
            {
                this.homeTeamPictureBox.Visible = false;
                this.awayTeamPictureBox.Visible = false;
            }
            return null;
        }

        delegate void GetAwayLogoAsyncCallbackDelegate(IAsyncResult result);
        /// <summary>
        /// Mirror of the home callback for the away logo; a failure again hides both boxes.
        /// </summary>
        private void GetAwayLogoAsyncCallback(IAsyncResult result)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    GetAwayLogoAsyncCallbackDelegate callback = new GetAwayLogoAsyncCallbackDelegate(this.GetAwayLogoAsyncCallback);
                    this.Invoke(callback, new object[] { result });
                }
                catch (Exception ex)
                {
                    if (this.ParentForm != null)
                    {
                        ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
            else
            {
                CultureManager.SetCurrentThreadCulture();
                try
                {
                    WebRequest request = (WebRequest)result.AsyncState;
                    WebResponse response = request.EndGetResponse(result);
                    this.awayTeamPictureBox.Image = Image.FromStream(response.GetResponseStream(), true);
                    this.awayTeamPictureBox.Visible = true;
                }
                catch
                {
                    this.homeTeamPictureBox.Visible = false;
                    this.awayTeamPictureBox.Visible = false;
                }
            }
        }

        #endregion

        #region ChangeLadderOrder

        /// <summary>
        /// Flips the parent's ReverseLadder flag, updates the button to match, then asks the parent
        /// to reverse its ladders. When the flag is true the button shows the LB images and the
        /// lay-back tip; when false, the BL images and the back-lay tip.
        /// </summary>
        private void changeLadderOrderPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                ((BaseForm)this.ParentForm).BetDefinition.ReverseLadder = !((BaseForm)this.ParentForm).BetDefinition.ReverseLadder;
                this.changeLadderOrderPictureBox.HoverImage = ((BaseForm)this.ParentForm).BetDefinition.ReverseLadder ? global::CALTADEX.WindowsApp.Properties.Resources.LB_hv : global::CALTADEX.WindowsApp.Properties.Resources.BL_hv;
                this.changeLadderOrderPictureBox.NormalImage = ((BaseForm)this.ParentForm).BetDefinition.ReverseLadder ? global::CALTADEX.WindowsApp.Properties.Resources.LB_nm : global::CALTADEX.WindowsApp.Properties.Resources.BL_nm;
                this.scoresToolTip.SetToolTip(this.changeLadderOrderPictureBox, ((BaseForm)this.ParentForm).BetDefinition.ReverseLadder ? MainFormStrings.LadderOrderLayBack : MainFormStrings.LadderOrderBackLay);
                ((BaseForm)this.ParentForm).ReverseLadders();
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
        /// Brings the button in line with the parent's current ReverseLadder value without flipping
        /// it or reversing any ladder.
        /// </summary>
        public void ChangeLadderOrder()
        {
            try
            {
                this.changeLadderOrderPictureBox.HoverImage = ((BaseForm)this.ParentForm).BetDefinition.ReverseLadder ? global::CALTADEX.WindowsApp.Properties.Resources.LB_hv : global::CALTADEX.WindowsApp.Properties.Resources.BL_hv;
                this.changeLadderOrderPictureBox.NormalImage = ((BaseForm)this.ParentForm).BetDefinition.ReverseLadder ? global::CALTADEX.WindowsApp.Properties.Resources.LB_nm : global::CALTADEX.WindowsApp.Properties.Resources.BL_nm;
                this.scoresToolTip.SetToolTip(this.changeLadderOrderPictureBox, ((BaseForm)this.ParentForm).BetDefinition.ReverseLadder ? MainFormStrings.LadderOrderLayBack : MainFormStrings.LadderOrderBackLay);
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        #endregion

        #region Key

        delegate void keyTimer_TickDelegate(object sender, EventArgs e);
        /// <summary>
        /// Hides the shortcut panel and stops the timer, so each display lasts one tick of the 2000
        /// ms interval set in the designer. A call from another thread re-enters through Invoke.
        /// </summary>
        private void keyTimer_Tick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    keyTimer_TickDelegate callback = new keyTimer_TickDelegate(this.keyTimer_Tick);
                    this.Invoke(callback, new object[] { sender, e });
                }
                catch (Exception ex)
                {
                    if (this.ParentForm != null)
                    {
                        ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
            else
            {
                this.keyTimer.Enabled = false;
                this.keyPanel.Visible = false;
            }
        }

        /// <summary>
        /// Shows the given key in the shortcut panel and enables keyTimer, whose next tick hides
        /// the panel again.
        /// </summary>
        public void ShowShortcutKey(string key)
        {
            try
            {
                this.keyPanel.Visible = true;
                this.keyLabel.Text = key;
                this.keyTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        #endregion

        #region Profit

        /// <summary>
        /// Toggles the parent's profit mode. HEDGE switches to LEVEL with the localized label and
        /// the hover image; any other mode switches to HEDGE with the fixed label "Hedge" and the
        /// normal image.
        /// </summary>
        private void profitTypeButton_Click(object sender, EventArgs e)
        {
            if (((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE)
            {
                ((BaseForm)this.ParentForm).ChangeProfitMode(CALTADEX.WindowsApp.Util.ProfitType.LEVEL);
                this.profitTypeButton.Text = MainFormStrings.Level;
                this.profitTypeButton.Image = global::CALTADEX.WindowsApp.Properties.Resources.level_hv;
            }
            else
            {
                ((BaseForm)this.ParentForm).ChangeProfitMode(CALTADEX.WindowsApp.Util.ProfitType.HEDGE);
                this.profitTypeButton.Text = "Hedge";
                this.profitTypeButton.Image = global::CALTADEX.WindowsApp.Properties.Resources.level_nm;
            }
        }

        #endregion

        #region Odds Calculator

        /// <summary>
        /// Opens the odds calculator as a modal dialog owned by this control, only when a market
        /// with a selections list is loaded.
        /// </summary>
        private void oddsCalculatorPictureBox_Click(object sender, EventArgs e)
        {
            if (market != null && market.Selections != null)
            {
                new OddsCalculatorForm((BaseForm)this.ParentForm, this.market).ShowDialog(this);
            }
        }

        #endregion
    }
}
