/*
 * Shows the header of one market and a row of tool buttons beside it. Render takes a Market,
 * resets the local state, and binds four of the market's properties to this control's properties.
 * Each setter calls ChangeText, which updates the status badge or the matched label on the UI
 * thread. For a race that is about to start, horseTimer shrinks horseLabel once per tick as a
 * countdown. Two kinds of request run in the background: the market list for the type button, and
 * the team logos. Their callbacks re-invoke themselves on the UI thread before touching controls.
 * The tool buttons pass their actions to the parent form, cast to BaseForm or MainForm, which
 * holds the shared ladder and profit settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;

using System.Windows.Forms;
using TL.BetfairAPI;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCMarketTitle : UserControl
    {
        #region Properties

        /// <summary>
        /// Bound to the market's InPlay by Render. The setter calls ChangeText even when the value
        /// is unchanged, so every push from the binding redraws the badge.
        /// </summary>
        public Boolean InPlay
        {
            get { return inPlay; }
            set
            {
                if (inPlay != value) inPlay = value;
                // ChangeText ignores the string for the badge. It reads the inPlay, goingLive and
                // status fields instead, so this field has to be stored before the call.
                ChangeText(infoPictureBox, inPlay.ToString());
            }
        }

        /// <summary>
        /// Same pattern as InPlay. The badge is drawn from all three state fields together, not
        /// from this value alone.
        /// </summary>
        public Boolean GoingLive
        {
            get { return goingLive; }
            set {
                if (goingLive != value) goingLive = value;
                ChangeText(infoPictureBox, goingLive.ToString());
            }
        }

        /// <summary>
        /// Unlike InPlay and GoingLive, this setter redraws the badge only when the status actually
        /// changes.
        /// </summary>
        public MarketStatus Status
        {
            get { return status; }
            set
            {
                if (status != value)
                {
                    status = value;
                    ChangeText(infoPictureBox, inPlay.ToString());
                }
            }
        }

        /// <summary>
        /// Bound to the market's TotalMatchedText. An unchanged string causes no label update.
        /// </summary>
        public String TotalMatched
        {
            get { return totalMatched; }
            set {
                if (totalMatched != value)
                {
                    totalMatched = value;
                    ChangeText(matchedLabel, totalMatched);
                }
            }
        }

        #endregion Properties


        #region Initialization

        public UCMarketTitle()
        {
            InitializeComponent();
        }

        #endregion Initialization


        #region Events

        /// <summary>
        /// The radio window starts closed, so the first click on radioButton opens it.
        /// </summary>
        private void UCMarketTitle_Load(object sender, EventArgs e)
        {
            this.radioForm = null;
        }

        #endregion Events


        #region Methods

        /// <summary>
        /// Dispatches on the control's Name rather than its reference. Only the badge and the
        /// matched label are handled; any other control is ignored.
        /// </summary>
        private void ChangeText(Control control, String value)
        {
            // If called off the UI thread, it calls itself again through a synchronous Invoke and
            // stops there, so the code below always runs on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => ChangeText(control, value)));
                return;
            }

            if (control.Name.Equals("infoPictureBox"))
            {
                // The Portuguese images are picked only when the language setting, upper-cased,
                // equals "PT-PT". Every other setting gets the English images.
                Boolean portuguese = Properties.Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT");
                this.infoPictureBox.Visible = true;
                switch (this.status)
                {
                    case MarketStatus.OPEN:
                        // In play takes precedence over going live. If neither flag is set, an
                        // open market shows no badge at all.
                        if (this.inPlay)
                        {
                            this.infoPictureBox.Image = (portuguese ? Properties.Resources.live1 : Properties.Resources.live1_en);
                        }
                        else if (this.goingLive)
                        {
                            this.infoPictureBox.Image = (portuguese ? Properties.Resources.goLive : Properties.Resources.goLive_en);
                            this.infoPictureBox.Visible = true;
                        }
                        else this.infoPictureBox.Visible = false;
                        return;
                    case MarketStatus.CLOSED:
                        this.infoPictureBox.Image = (portuguese ? Properties.Resources.fechado_t : Properties.Resources.closed);
                        return;
                    case MarketStatus.INACTIVE:
                    case MarketStatus.SUSPENDED:
                        this.infoPictureBox.Image = (portuguese ? Properties.Resources.suspenso_t : Properties.Resources.suspended);
                        // A suspension while in play, after more than 30 ticks of the countdown,
                        // ends the countdown. The timer stops, seconds jumps to timeHorseRace, and
                        // the bar is emptied.
                        if (this.inPlay && this.seconds > 30)
                        {
                            this.horseTimer.Enabled = false;
                            this.seconds = this.timeHorseRace;
                            this.horseLabel.Width = 0;
                        }
                        return;
                    default:
                        return;
                }
            }

            if (control.Name.Equals("matchedLabel")) this.matchedLabel.Text = value;
        }

        /// <summary>
        /// Detaches the control from its market: clearing the bindings stops market changes from
        /// reaching the setters, and the countdown is stopped and zeroed.
        /// </summary>
        public void Locked()
        {
            this.DataBindings.Clear();
            this.horseTimer.Enabled = false;
            this.timeHorseRace = 0;
            this.seconds = 0;
        }

        public void Unlocked()
        {
        }

        /// <summary>
        /// Same as Render, but hides the type button, so no market list can be opened from this
        /// header.
        /// </summary>
        public void RenderAux(Market market)
        {
            this.typeImageButton.Visible = false;
            this.Render(market);
        }

        /// <summary>
        /// Fills every label from the market, chooses between the team layout and the title layout,
        /// starts a race countdown when one applies, and starts both logo requests. Any exception
        /// goes to the parent form's error list, or is dropped if there is no parent form.
        /// </summary>
        public void Render(Market market)
        {
            try
            {
                // Zeroing these stops a countdown from a previously rendered market from carrying
                // over.
                this.timeHorseRace = 0;
                this.seconds = 0;
                this.market = market;
                this.homeTeamLabel.Text = this.p1Label.Text = this.market.HomeTeam;
                this.awayTeamLabel.Text = this.p2Label.Text = this.market.AwayTeam;
                this.dateLabel.Text = market.Date.ToString("d MMM - HH:mm");
                // Keeps the second part of a " - " separated detail. For example, "A - B - C"
                // splits into A, B and C and shows "B". A detail without " - " is shown whole.
                this.leagueLabel.Text = (market.Detail.Contains(" - ") ? market.Detail.Split(new string[] { " - " }, StringSplitOptions.None)[1] : market.Detail);
                this.typeImageButton.Text = market.Type;
                this.scoreLabel.Text = market.ScoreText;

                // The fields are set directly, without the setters, so no ChangeText runs here.
                // The bindings added below supply the market's actual values through the setters.
                this.inPlay = false;
                this.goingLive = false;
                this.status = MarketStatus.SUSPENDED;
                totalMatched = String.Empty;
                this.infoPictureBox.Visible = false;

                // Clearing first is required, because WinForms rejects a second binding to the
                // same property when a market is rendered again.
                this.DataBindings.Clear();
                this.DataBindings.Add(new Binding("InPlay", market, "InPlay"));
                this.DataBindings.Add(new Binding("GoingLive", market, "GoingLive"));
                this.DataBindings.Add(new Binding("Status", market, "Status"));
                this.DataBindings.Add(new Binding("TotalMatched", market, "TotalMatchedText"));

                this.scoreTableLayoutPanel.Visible = false;
                this.teamsTableLayoutPanel.Visible = true;
                this.leftSepPictureBox.Visible = true;
                this.rightSepPictureBox.Visible = true;

                this.titleLabel.Visible = false;
                this.typeLabel.Visible = false;
                this.scoreTableLayoutPanel.Visible = false;
                this.tennisTableLayoutPanel.Visible = false;
                this.horsePanel.Visible = false;

                // If either team name is missing, the market name and type are shown as a title
                // instead of the teams table. With both teams present, the separator images are
                // hidden.
                if (String.IsNullOrEmpty(this.market.HomeTeam) || String.IsNullOrEmpty(this.market.AwayTeam))
                {
                    this.teamsTableLayoutPanel.Visible = false;
                    this.titleLabel.Visible = true;
                    this.titleLabel.Text = this.market.Name;
                    this.typeLabel.Visible = true;
                    this.typeLabel.Text = this.market.Type;
                }
                else
                {
                    this.leftSepPictureBox.Visible = false;
                    this.rightSepPictureBox.Visible = false;
                }

                // For this event type the radio button is shown, and the countdown bar may be
                // started.
                if (market.EventId == "7") // Horse Racing
                {
                    // The race key is the type text up to its first space. For example, "abc def"
                    // gives "abc"; a type without a space is used whole.
                    string race = market.Type.Contains(" ") ? market.Type.Substring(0, market.Type.IndexOf(" ")) : market.Type;
                    if (market.GoingLive && !market.InPlay)
                    {
                        // The countdown length is stored in timeHorseRace as a side effect of the
                        // test. The bar starts only for a positive length and while the scheduled
                        // start has not passed.
                        if ((this.timeHorseRace = BetfairService.HasHorseRacingTime(race)) > 0 && DateTime.Now <= market.Date)
                        {
                            this.titleLabel.Text = this.market.Name + " ( " + this.market.Type + " )";
                            this.typeLabel.Text = String.Empty;
                            this.seconds = 0;
                            // The bar starts full width and shrinks in horseTimer_Tick, which
                            // advances only once the market is in play.
                            this.horseLabel.Width = this.horsePanel.Width;
                            this.horsePanel.Visible = true;
                            this.horseTimer.Enabled = true;
                        }
                    }

                    this.radioButton.Visible = true;
                    this.radioButton.BringToFront();
                }
                else this.radioButton.Visible = false;

                // The odds calculator button is offered only for markets with exactly three
                // selections.
                this.oddsCalculatorPictureBox.Visible = (this.market.Selections.Count == 3);

                // The logo requests use the score team names, not HomeTeam and AwayTeam.
                this.GetHomeLogoAsyncRequest(market.EventId.ToString(),market.ScoreHomeTeam);
                this.GetAwayLogoAsyncRequest(market.EventId.ToString(),market.ScoreAwayTeam);

            }
            catch (Exception ex)
            {
                if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Acts only when column 1 is collapsed to width 0. It restores the widths to 8 for the
        /// separator columns, 40 for the sets column and 25 for each of the five set columns, and
        /// hides both serve panels.
        /// </summary>
        private void showTennisScores()
        {
            if (tennisTableLayoutPanel.ColumnStyles[1].Width == 0)
            {
                this.tennisTableLayoutPanel.ColumnStyles[1].Width = this.tennisTableLayoutPanel.ColumnStyles[3].Width = 8f;
                this.tennisTableLayoutPanel.ColumnStyles[2].Width = 40f;
                this.tennisTableLayoutPanel.ColumnStyles[4].Width = this.tennisTableLayoutPanel.ColumnStyles[5].Width = this.tennisTableLayoutPanel.ColumnStyles[6].Width = this.tennisTableLayoutPanel.ColumnStyles[7].Width = this.tennisTableLayoutPanel.ColumnStyles[8].Width = 25f;
                this.p1ServLabel.Visible = this.p2ServLabel.Visible = false;
            }
        }

        /// <summary>
        /// The reverse of showTennisScores: it collapses the same columns to 0, and only when they
        /// are currently open.
        /// </summary>
        private void hideTennisScores()
        {
            if (tennisTableLayoutPanel.ColumnStyles[1].Width > 0){
                this.tennisTableLayoutPanel.ColumnStyles[1].Width = this.tennisTableLayoutPanel.ColumnStyles[3].Width = 0f;
                this.tennisTableLayoutPanel.ColumnStyles[2].Width = 0f;
                this.tennisTableLayoutPanel.ColumnStyles[4].Width = this.tennisTableLayoutPanel.ColumnStyles[5].Width = this.tennisTableLayoutPanel.ColumnStyles[6].Width = this.tennisTableLayoutPanel.ColumnStyles[7].Width = this.tennisTableLayoutPanel.ColumnStyles[8].Width = 0f;
            }
        }

        #region Markets

        /// <summary>
        /// Wired to typeImageButton. It lists the markets of the parent event, starting at this
        /// market's time; "AUS" as the wallet selects the AUS flag for the request.
        /// </summary>
        private void typeLabel_Click(object sender, EventArgs e)
        {
            try
            {
                this.ListMarketCatalogueAsyncRequest(market.ParentId, market.Date, market.Wallet.Equals("AUS"));
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Centering is done by the parent form for all ladders; this button only forwards the
        /// click.
        /// </summary>
        private void centerLadderPictureBox_Click(object sender, EventArgs e)
        {
            ((BaseForm)this.ParentForm).CenterLadders();
        }

        /// <summary>
        /// Counts one API call on the user, then shows a single waiting item at the cursor so the
        /// click gets feedback before the reply arrives. The eventId argument becomes the only
        /// event id in the filter.
        /// </summary>
        private IAsyncResult ListMarketCatalogueAsyncRequest(String eventId, DateTime startDate, Boolean isAUSWallet)
        {

            ((MainForm)this.ParentForm).User.APIs += 1;
            this.marketsContextMenuStrip.Items.Clear();
            this.marketsContextMenuStrip.Items.Add(new ToolStripMenuItem(MainFormStrings.WaitMsg));
            this.marketsContextMenuStrip.Show(typeImageButton, typeImageButton.PointToClient(Cursor.Position));

            MarketFilter marketFilter = new MarketFilter() { EventIds = new HashSet<String>() { eventId } };
            HashSet<MarketProjection> marketProjection = new HashSet<MarketProjection>() { MarketProjection.MARKET_START_TIME, MarketProjection.MARKET_DESCRIPTION };
            // startDate is passed as the async state, so the callback can keep only the markets
            // that start at the same time as this one.
            return ((MainForm)this.ParentForm).BetfairClient.BeginListMarketCatalogue(marketFilter, marketProjection, MarketSort.FIRST_TO_START, isAUSWallet, new AsyncCallback(this.ListMarketCatalogueAsyncCallback), startDate);

        }

        private delegate void ListMarketCatalogueAsyncCallbackDelegate(IAsyncResult result);
        /// <summary>
        /// Runs on the completion thread first, then again on the UI thread through Invoke; only
        /// the UI-thread pass does the work.
        /// </summary>
        private void ListMarketCatalogueAsyncCallback(IAsyncResult result)
        {
            if(this.InvokeRequired){
                try
                {
                    ListMarketCatalogueAsyncCallbackDelegate d = new ListMarketCatalogueAsyncCallbackDelegate(ListMarketCatalogueAsyncCallback);
                    this.Invoke(d, new object[] { result });
                }
                catch (Exception ex)
                {
                    if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
                return;
            }

            // Sets the culture on the UI thread before any parsing or text is produced.
            CultureManager.SetCurrentThreadCulture();
            try
            {
                IList<MarketCatalogue> marketCatalogue = ((MainForm)this.ParentForm).BetfairClient.EndListMarketCatalogue(result);
                DateTime startDate = DateTime.MinValue;
                // If the state is missing or is not a DateTime, startDate stays at
                // DateTime.MinValue, and then normally no catalogue entry matches.
                if (result.AsyncState != null && result.AsyncState is DateTime) startDate = (DateTime)result.AsyncState;
                // More than 10 markets at this start time open the SubMarketsForm dialog instead
                // of the menu. For example, 11 matches give the dialog and 10 give the menu.
                if (marketCatalogue.Count(l => l.Description.MarketTime == startDate) > 10)
                {
                    SubMarketsForm form = new SubMarketsForm((MainForm)this.ParentForm, this.market, marketCatalogue, startDate);
                    form.ShowDialog((MainForm)this.ParentForm);
                }
                else
                {
                    this.marketsContextMenuStrip.SuspendLayout();
                    this.marketsContextMenuStrip.Items.Clear();

                    // Every entry kept has the same start time, so the market name decides the
                    // order.
                    foreach (MarketCatalogue l in marketCatalogue.Where(l => l.Description.MarketTime == startDate).OrderBy(l => l.Description.MarketTime).ThenBy(l => l.MarketName))
                    {
                        ToolStripMenuItem item = new ToolStripMenuItem(l.MarketName);
                        item.Tag = l;
                        // The catalogue entry is kept in Tag, so the click handler can read its
                        // market id without any lookup.
                        item.Click += new EventHandler(oToolStripMenuItem_Click);
                        this.marketsContextMenuStrip.Items.Add(item);
                    }

                    this.marketsContextMenuStrip.ResumeLayout();
                    this.marketsContextMenuStrip.Show(typeImageButton, typeImageButton.PointToClient(Cursor.Position));
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// A market id that begins with "1." is requested with "UK", and any other id with "AUS".
        /// For example, "1.5" gives UK and "2.5" gives AUS.
        /// </summary>
        private void oToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MarketCatalogue mC = (MarketCatalogue)((ToolStripMenuItem)sender).Tag;
            ((MainForm)this.ParentForm).GetMarketAsyncRequest(mC.MarketId, mC.MarketId.IndexOf("1.") == 0 ? "UK" : "AUS");
        }

        #endregion Markets

        /// <summary>
        /// A resize drops the drawn timeline: both fill bars go to width 0, the labels placed
        /// directly in the half panels are removed, and the market's score details are cleared.
        /// </summary>
        private void scoreTableLayoutPanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                this.firstHalfTimelineLabel.Width = 0;
                this.secondHalfTimelineLabel.Width = 0;
                List<Control> controls = new List<Control>();
                // The labels are collected first and removed afterwards, because removing controls
                // while enumerating the Controls collection would break the loop. The empty panels
                // that hold the fill bars are not labels, so they stay.
                foreach (Control c in this.firstHalfPanel.Controls) if (c is Label) controls.Add(c);
                foreach (Control c in controls) this.firstHalfPanel.Controls.Remove(c);
                controls = new List<Control>();
                foreach (Control c in this.secondHalfPanel.Controls) if (c is Label) controls.Add(c);
                foreach (Control c in controls) this.secondHalfPanel.Controls.Remove(c);
                if (this.market != null && this.market.ScoreDetails != null) this.market.ScoreDetails.Clear();

            }
            catch (Exception ex)
            {
                if (this.ParentForm != null && this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Flips the ladder order shared on the parent form's BetDefinition, updates this button's
        /// images and tooltip to match, and then asks the parent to reverse its ladders.
        /// </summary>
        private void changeLadderOrderPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                ((BaseForm)this.ParentForm).BetDefinition.ReverseLadder = !((BaseForm)this.ParentForm).BetDefinition.ReverseLadder;
                this.changeLadderOrderPictureBox.HoverImage = (((BaseForm)this.ParentForm).BetDefinition.ReverseLadder ? Properties.Resources.LB_hv : Properties.Resources.BL_hv);
                this.changeLadderOrderPictureBox.NormalImage = (((BaseForm)this.ParentForm).BetDefinition.ReverseLadder ? Properties.Resources.LB_nm : Properties.Resources.BL_nm);
                this.scoresToolTip.SetToolTip(this.changeLadderOrderPictureBox, (((BaseForm)this.ParentForm).BetDefinition.ReverseLadder ? MainFormStrings.LadderOrderLayBack : MainFormStrings.LadderOrderBackLay));
                ((BaseForm)this.ParentForm).ReverseLadders();
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Redraws the button from the current shared ReverseLadder value without flipping it, so
        /// this header can be brought in line with a change made somewhere else.
        /// </summary>
        public void ChangeLadderOrder()
        {
            try{
                this.changeLadderOrderPictureBox.HoverImage = (((BaseForm)this.ParentForm).BetDefinition.ReverseLadder ? Properties.Resources.LB_hv : Properties.Resources.BL_hv);
                this.changeLadderOrderPictureBox.NormalImage = (((BaseForm)this.ParentForm).BetDefinition.ReverseLadder ? Properties.Resources.LB_nm : Properties.Resources.BL_nm);
                this.scoresToolTip.SetToolTip(this.changeLadderOrderPictureBox, (((BaseForm)this.ParentForm).BetDefinition.ReverseLadder ? MainFormStrings.LadderOrderLayBack : MainFormStrings.LadderOrderBackLay));
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Draws a solid border around the shortcut panel's display area.
        /// </summary>
        private void keyPanel_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.keyPanel.DisplayRectangle, Color.FromArgb(72, 82, 95), ButtonBorderStyle.Solid);
        }

        private delegate void keyTimer_TickDelegate(object sender, EventArgs e);
        /// <summary>
        /// The timer fires once, after its 2000 ms interval: it disables itself and hides the
        /// shortcut panel.
        /// </summary>
        private void keyTimer_Tick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    keyTimer_TickDelegate d = new keyTimer_TickDelegate(keyTimer_Tick);
                    this.Invoke(d, new object[] { sender, e });
                }
                catch (Exception ex)
                {
                    if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
                return;
            }
            this.keyTimer.Enabled = false;
            this.keyPanel.Visible = false;
        }

        /// <summary>
        /// Shows the key text and starts the timer that hides the panel again.
        /// </summary>
        public void ShowShortcutKey(String key)
        {
            try
            {
                this.keyPanel.Visible = true;
                this.keyLabel.Text = key;
                this.keyTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Runs once per second while enabled, and does nothing until the market is in play. Each
        /// tick removes width/timeHorseRace pixels. For example, with a width of 200 and a length
        /// of 40, after 10 ticks the bar is 200 - 10*5 = 150. When seconds reaches the length, the
        /// bar is emptied and the timer stops.
        /// </summary>
        private void horseTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (this.market.InPlay)
                {
                    if (this.seconds < this.timeHorseRace)
                    {
                        double w_segundo = (double)this.horsePanel.Width / (double)this.timeHorseRace;
                        this.horseLabel.Width = this.horsePanel.Width - Convert.ToInt32(this.seconds * w_segundo);
                        this.seconds++;
                    }
                    else
                    {
                        this.horseLabel.Width = 0;
                        this.horseTimer.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Toggles between the two profit modes through the parent form. Any mode other than HEDGE
        /// switches to HEDGE, and the label and image follow the new mode.
        /// </summary>
        private void profitTypeButton_Click(object sender, EventArgs e)
        {
            if (((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE)
            {
                ((BaseForm)this.ParentForm).ChangeProfitMode(ProfitType.LEVEL);
                this.profitTypeButton.Text = MainFormStrings.Level;
                this.profitTypeButton.Image = Properties.Resources.level_hv;
            }
            else {
                ((BaseForm)this.ParentForm).ChangeProfitMode(ProfitType.HEDGE);
                this.profitTypeButton.Text = "Hedge";
                this.profitTypeButton.Image = Properties.Resources.level_nm;
            }
        }

        /// <summary>
        /// Opens the calculator as a modal dialog owned by this control, but only when a market
        /// with selections has been rendered.
        /// </summary>
        private void oddsCalculatorPictureBox_Click(object sender, EventArgs e)
        {
            if (this.market != null && this.market.Selections != null)
            {
                OddsCalculatorForm form = new OddsCalculatorForm((BaseForm)this.ParentForm, this.market);
                form.ShowDialog(this);
            }
        }

        #region Logo

        //Home Team

        public IAsyncResult GetHomeLogoAsyncRequest(String eventId, String team)
        {
            try
            {
                // Slashes in the team name become spaces, so the name forms a single path segment
                // of the image address.
                String url = String.Format("http://www.logos.example/Logos/{0}/{1}.png", eventId, team.Replace("/", " "));
                WebRequest request = WebRequest.Create(url);
                // The request itself is passed as the async state, so the callback can end it.
                return request.BeginGetResponse(new AsyncCallback(this.GetHomeLogoAsyncCallback), request);
            }
            catch {
                // If the request cannot be created, both logos are hidden, so one logo is never
                // shown without the other.
                this.homeTeamPictureBox.Visible = false;
                this.awayTeamPictureBox.Visible = false;
                return null;
            }
        }

        private delegate void GetHomeLogoAsyncCallbackDelegate(IAsyncResult result);
        /// <summary>
        /// Decodes the response stream into the home logo on the UI thread. Any failure hides both
        /// logos.
        /// </summary>
        private void GetHomeLogoAsyncCallback(IAsyncResult result)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    GetHomeLogoAsyncCallbackDelegate d = new GetHomeLogoAsyncCallbackDelegate(GetHomeLogoAsyncCallback);
                    this.Invoke(d, new object[] { result });
                }
                catch (Exception ex)
                {
                    if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
                return;
            }

            CultureManager.SetCurrentThreadCulture();
            try
            {
                // The same WebRequest that began the call is needed to end it and get the
                // response.
                WebRequest request = (WebRequest)result.AsyncState;
                WebResponse response = request.EndGetResponse(result);
                this.homeTeamPictureBox.Image = Image.FromStream(response.GetResponseStream(), true);
                this.homeTeamPictureBox.Visible = true;
            }
            catch
            {
                this.homeTeamPictureBox.Visible = false;
                this.awayTeamPictureBox.Visible = false;
            }
        }

        //Away Team

        public IAsyncResult GetAwayLogoAsyncRequest(String eventId, String team)
        {
            try
            {
                // Mirrors the home logo request for the away team.
                String url = String.Format("http://www.logos.example/Logos/{0}/{1}.png", eventId, team.Replace("/", " "));
                WebRequest request = WebRequest.Create(url);
                return request.BeginGetResponse(new AsyncCallback(this.GetAwayLogoAsyncCallback), request);
            }
            catch
            {
                this.homeTeamPictureBox.Visible = false;
                this.awayTeamPictureBox.Visible = false;
                return null;
            }
        }

        private delegate void GetAwayLogoAsyncCallbackDelegate(IAsyncResult result);
        /// <summary>
        /// Mirrors GetHomeLogoAsyncCallback for the away logo, including hiding both logos on any
        /// failure.
        /// </summary>
        private void GetAwayLogoAsyncCallback(IAsyncResult result)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    GetAwayLogoAsyncCallbackDelegate d = new GetAwayLogoAsyncCallbackDelegate(GetAwayLogoAsyncCallback);
                    this.Invoke(d, new object[] { result });
                }
                catch (Exception ex)
                {
                    if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
                return;
            }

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
        #endregion

        /// <summary>
        /// Toggles a single radio window. With one open, it is closed and the reference cleared;
        /// otherwise a new one is created with this control as its argument and shown modelessly.
        /// The highlighted image marks the open state. Exceptions are swallowed.
        /// </summary>
        private void radioButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.radioForm != null)
                {
                    this.radioButton.NormalImage = Properties.Resources.radio_nm;
                    this.radioForm.Close();
                    this.radioForm = null;
                }
                else
                {
                    this.radioButton.NormalImage = Properties.Resources.radio_hv;
                    this.radioForm = new RadioForm(this);
                    this.radioForm.Show();
                }
            }
            catch { }
        }

        /// <summary>
        /// Resets the button image and drops the reference without calling Close, so the next click
        /// on radioButton opens a new window.
        /// </summary>
        public void CloseRadio()
        {
            try
            {
                this.radioButton.NormalImage = Properties.Resources.radio_nm;
                this.radioForm = null;
            }
            catch { }
        }

        #endregion Methods


        #region Globals

        /// <summary>
        /// The market last passed to Render. The click handlers and timer ticks read it, and it is
        /// null until Render runs.
        /// </summary>
        private Market market;
        private Boolean inPlay;
        private Boolean goingLive;
        private MarketStatus status;
        private String totalMatched;
        /// <summary>
        /// Length of the race countdown in timer ticks, set in Render when a race time is found; 0
        /// means no countdown.
        /// </summary>
        private int timeHorseRace;
        /// <summary>
        /// Ticks elapsed in the countdown, compared against timeHorseRace on each tick.
        /// </summary>
        private int seconds;
        private RadioForm radioForm;


        #endregion
    }

}
