using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CALTADEX.WindowsApp.UserControls;
using Xunit;

namespace CALTADEX.WindowsApp.Tests
{
    /// <summary>
    /// The market's extras: title bars (scores, stats, other markets, radio, race countdown, tool
    /// buttons), the odds calculator, the price graph and live video.
    /// </summary>
    [Collection("App")]
    public class MarketExtrasTests
    {
        /// <summary>
        /// AssertNoErrors only counts an error whose text holds "WindowsApp.&lt;class&gt;." or
        /// "UserControls.&lt;class&gt;." for a class listed here, so a class of this area that is
        /// left out goes unchecked.
        /// </summary>
        private static readonly string[] Classes = { "UCSoccerTitle", "UCMarketTitle", "OddsCalculatorForm", "StatsForm", "SubMarketsForm", "RadioForm", "GraphForm", "UCBFGraphSide", "UCLiveVideo", "LiveVideoForm" };

        private readonly AppFixture app;
        /// <summary>
        /// Length of the shared error log when the test starts. AssertNoErrors reads only the text
        /// after it, so errors left by earlier tests of the "App" collection don't fail this one.
        /// This relies on the log only ever growing.
        /// </summary>
        private readonly int errorsBefore;

        public MarketExtrasTests(AppFixture app)
        {
            this.app = app;
            // xUnit builds a new instance for each test, so this runs before every test of the
            // class.
            app.StartSession();
            this.errorsBefore = AppFixture.Errors().Length;
        }

        private Control Detail => AppFixture.Get<Control>(app.Main, "ucDetail");
        private UCSoccerTitle Soccer => AppFixture.Get<UCSoccerTitle>(this.Detail, "ucSoccerTitle");
        private UCMarketTitle Title => AppFixture.Get<UCMarketTitle>(this.Detail, "ucMarketTitle");

        private static T Field<T>(object target, string name)
        {
            return AppFixture.Get<T>(target, name);
        }

        /// <summary>
        /// Opens the market in the main window as a click on it does, and waits until the given
        /// title bar shows it.
        /// </summary>
        private Betfair.Market Open(string marketId, Func<Control> title)
        {
            app.Ui(() => app.Main.GetMarketAsyncRequest(marketId, marketId.StartsWith("1.") ? "UK" : "AUS"));
            // Visible alone isn't enough, because the title can still hold the market opened
            // before. The id of its own market field is compared too.
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => title().Visible && AppFixture.Get(title(), "market") is Betfair.Market m && m.Id == marketId)), marketId + " did not open");
            return app.Ui(() => Field<Betfair.Market>(title(), "market"));
        }

        /// <summary>
        /// Closes every market tab, as its close button does, which returns to the home view.
        /// </summary>
        private void CloseMarkets()
        {
            app.Ui(() =>
            {
                // The buttons are copied with ToList first, since RemoveMarket takes them out of
                // the panel's Controls while the loop walks them.
                foreach (UCMarketButton button in Field<Control>(app.Main.ucMenu, "marketsPanel").Controls.OfType<UCMarketButton>().ToList())
                    app.Main.ucMenu.RemoveMarket(button);
            });
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Main.ucHome.Visible)));
        }

        private void Click(Control control, string handler)
        {
            app.Ui(() => AppFixture.Call(control, handler, null, EventArgs.Empty));
        }

        /// <summary>
        /// The errors reported since the test began by the classes of this area.
        /// </summary>
        private void AssertNoErrors()
        {
            // Throws if the log is now shorter than it was when the test began.
            string errors = AppFixture.Errors().Substring(this.errorsBefore);
            Assert.DoesNotContain(Classes, c => errors.Contains("WindowsApp." + c + ".") || errors.Contains("UserControls." + c + "."));
        }

        private ContextMenuStrip OtherMarketsMenu(Control title)
        {
            ContextMenuStrip menu = Field<ContextMenuStrip>(title, "marketsContextMenuStrip");
            this.Click(title, "typeLabel_Click");
            // The menu counts as filled only once its first item carries a Tag; items without one
            // are not taken as the event's markets.
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => menu.Items.Count > 0 && menu.Items[0].Tag != null)), "the event's markets were not listed");
            return menu;
        }

        [Fact]
        public void FootballTitleShowsTheLiveScoreStatsAndTheEventsOtherMarkets()
        {
            try
            {
                this.Open("1.100000001", () => this.Soccer);
                UCSoccerTitle title = this.Soccer;
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => Field<Control>(title, "scoreTableLayoutPanel").Visible && Field<Control>(title, "statsPictureBox").Visible)), "no live score");
                // Locking the title before it was ever shown (session start, market open) works.
                Assert.DoesNotContain("UCSoccerTitle.Locked", AppFixture.Errors());

                this.Click(title, "statsPictureBox_Click");
                // The stats click toggles the height between 255 and 154, so the second click must
                // restore it.
                Assert.Equal(255, app.Ui(() => title.Height));
                this.Click(title, "statsPictureBox_Click");
                Assert.Equal(154, app.Ui(() => title.Height));

                this.Click(title, "rankingButton_Click");
                StatsForm stats = app.WaitForForm<StatsForm>();
                Assert.Contains("fouls", app.Ui(() => Field<ListView>(stats, "statsListView").Items.Cast<ListViewItem>().Select(l => l.SubItems[1].Text).ToList()));
                app.Ui(() => stats.Close());

                ContextMenuStrip menu = this.OtherMarketsMenu(title);
                Assert.Equal(new[] { "Match Odds", "Over/Under 2.5 Goals" }, app.Ui(() => menu.Items.Cast<ToolStripItem>().Select(l => l.Text).ToArray()));
                app.Ui(() => { menu.Items[1].PerformClick(); menu.Close(); });
                this.Open("1.100000002", () => this.Soccer);
                this.AssertNoErrors();
            }
            finally
            {
                this.CloseMarkets();
            }
        }

        [Fact]
        public void ScoreAndMinuteFollowTheLiveScoreFeed()
        {
            try
            {
                // In play: the feed's goals and minute ("HT"/"FT" as they come); not started (the
                // status is the kick-off time): the score stays "v" and the minute "-".
                foreach (string marketId in new[] { "1.100000001", "1.100000003" })
                {
                    Betfair.Market market = this.Open(marketId, () => this.Soccer);
                    UCSoccerTitle title = this.Soccer;
                    Assert.True(AppFixture.WaitFor(() => app.Ui(() => Field<Control>(title, "scoreTableLayoutPanel").Visible)), "no live score for " + marketId);

                    string second;
                    // The test reads the feed itself, decrypted with the same empty salt and key
                    // string the service encrypts with, to work out what the title should show.
                    string xml = Util.AES.Decrypt(app.Main.WSWelvonor.LiveScoreV2(out second), string.Empty, "AES_KEY_PLACEHOLDER");
                    XmlDocument document = new XmlDocument();
                    document.LoadXml(xml);
                    // ScoreId goes into the XPath unquoted, so this works only while it is
                    // numeric. A match that isn't found leaves match null.
                    XmlElement match = (XmlElement)document.SelectSingleNode("/scores/category/matches/match[@id=" + market.ScoreId + "]");
                    string status = match.GetAttribute("status");
                    int minute;
                    // TryParse gives 0 for "HT", "FT" and a kick-off time such as "15:30", so only
                    // an in-play minute is above 0. For example "23" expects "23'", "HT" expects
                    // "HT" and "15:30" expects "-".
                    int.TryParse(status, out minute);
                    string expected = minute > 0 ? minute + "'" : status == "HT" || status == "FT" ? status : "-";

                    Assert.Equal(expected, app.Ui(() => Field<Label>(title, "timeElapsedLabel").Text));
                    Assert.Equal(expected == "-" ? "v" : match["localteam"].GetAttribute("goals") + " - " + match["visitorteam"].GetAttribute("goals"), app.Ui(() => Field<Label>(title, "scoreLabel").Text));
                    Assert.Equal(match.SelectNodes("events/event").Count, app.Ui(() => market.ScoreDetails.Count));
                    // The first-half bar grows with the minute, in integer maths with the multiply
                    // done first. For example minute 30 on a 90 px panel expects 30 * 90 / 45 = 60
                    // px.
                    if (minute > 0 && minute <= 45)
                        Assert.Equal(minute * app.Ui(() => Field<Control>(title, "firstHalfTimelineEmptyPanel").Width) / 45, app.Ui(() => Field<Control>(title, "firstHalfTimelineLabel").Width));
                }
                this.AssertNoErrors();
            }
            finally
            {
                this.CloseMarkets();
            }
        }

        private OddsCalculatorForm OpenCalculator(Betfair.Market market)
        {
            // Every selection needs a back price first, since the calculator flags value against
            // those prices.
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.Selections.All(l => l.BackOdd.HasValue))), "no prices");
            // BeginInvoke doesn't wait for the click handler to return, so the test thread goes on
            // and finds the form while it is open.
            app.Main.BeginInvoke(new Action(() => AppFixture.Call(this.Soccer, "oddsCalculatorPictureBox_Click", null, EventArgs.Empty)));
            return app.WaitForForm<OddsCalculatorForm>();
        }

        [Fact]
        public void OddsCalculatorBacksAValueOutcomeThroughTheExchange()
        {
            try
            {
                // Set one second back, so a bet stamped within the same second as the start still
                // matches. Bets placed before the test stay out.
                DateTime start = DateTime.Now.AddSeconds(-1);
                Betfair.Market market = this.Open("1.100000004", () => this.Soccer);
                OddsCalculatorForm form = this.OpenCalculator(market);
                app.Ui(() =>
                {
                    Field<TextBox>(form, "homeTextBox").Text = "6";
                    Field<TextBox>(form, "drawTextBox").Text = "3";
                    Field<TextBox>(form, "awayTextBox").Text = "1";
                });
                // With ratings of 6, 3 and 1, home has to be flagged, and only a flagged outcome
                // shows its bet label.
                Assert.True(app.Ui(() => Field<Label>(form, "homeBetLabel").Visible));

                this.Click(form, "homeBetLabel_Click");
                // The form has to go away on its own after the bet click, before the bet is looked
                // for.
                Assert.True(AppFixture.WaitFor(() => !app.Ui(() => form.Visible)));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsBack.Any(l => l.SelectionId == market.Selections[0].Id && l.PlacedDate >= start))), "the bet was not placed");
                this.AssertNoErrors();
            }
            finally
            {
                this.CloseMarkets();
            }
        }

        [Fact]
        public void OddsCalculatorShowsProbabilitiesFairOddsAndValueFlags()
        {
            try
            {
                Betfair.Market market = this.Open("1.100000004", () => this.Soccer);
                OddsCalculatorForm form = this.OpenCalculator(market);
                Func<string, Label> label = name => Field<Label>(form, name);
                double homeBack = app.Ui(() => market.Selections[0].BackOdd.Value);

                // Home 10, draw 3, away 10 of 23: the home fair odd equals the market's back
                // price, which counts as value; the draw's (23/3) is above it: no value.
                app.Ui(() =>
                {
                    Field<TextBox>(form, "homeTextBox").Text = "10";
                    Field<TextBox>(form, "drawTextBox").Text = "3";
                    Field<TextBox>(form, "awayTextBox").Text = "10";
                });
                app.Ui(() =>
                {
                    Assert.Equal((10.0 / 23).ToString("P"), label("homeProbLabel").Text);
                    Assert.Equal((3.0 / 23).ToString("P"), label("drawProbLabel").Text);
                    Assert.Equal(Betfair.BetfairService.GetRealOdd(23.0 / 3).ToString("F2"), label("drawCalcLabel").Text);
                    Assert.Equal(homeBack.ToString("F2"), label("homeCalcLabel").Text);
                    Assert.Equal(Languages.MainFormStrings.HasValue, label("homeValueLabel").Text);
                    Assert.True(label("homeBetLabel").Visible);
                    Assert.Equal(Languages.MainFormStrings.NoValue, label("drawValueLabel").Text);
                    Assert.False(label("drawBetLabel").Visible);
                    Assert.Equal(Languages.MainFormStrings.HasValue, label("awayValueLabel").Text);
                });

                // A rating outside 1 to 10 computes nothing; at the next valid rating it counts
                // as 0, which leaves that outcome out of the sum and hides its flags.
                app.Ui(() => Field<TextBox>(form, "awayTextBox").Text = "11");
                // "11" changes nothing, so home still shows 10 of 23.
                Assert.Equal((10.0 / 23).ToString("P"), app.Ui(() => label("homeProbLabel").Text));
                app.Ui(() => Field<TextBox>(form, "drawTextBox").Text = "10");
                app.Ui(() =>
                {
                    // Away now counts as 0, so home is 10 / (10 + 10 + 0) = 50 %.
                    Assert.Equal((0.5).ToString("P"), label("homeProbLabel").Text);
                    Assert.Equal((0.0).ToString("P"), label("awayProbLabel").Text);
                    Assert.Equal(string.Empty, label("awayCalcLabel").Text);
                    Assert.False(label("awayValueLabel").Visible);
                    Assert.False(label("awayBetLabel").Visible);
                });
                app.Ui(() => form.Close());
                this.AssertNoErrors();
            }
            finally
            {
                this.CloseMarkets();
            }
        }

        [Fact]
        public void OtherSportsTitleListsTheEventsMarketsAndWorksItsToolButtons()
        {
            try
            {
                this.Open("1.100000005", () => this.Title);
                UCMarketTitle title = this.Title;
                // Two runners: no odds calculator.
                Assert.False(app.Ui(() => Field<Control>(title, "oddsCalculatorPictureBox").Visible));
                Assert.Equal("Novak Djokovic", app.Ui(() => Field<Label>(title, "p1Label").Text));

                ContextMenuStrip menu = this.OtherMarketsMenu(title);
                Assert.Equal(new[] { "Match Odds" }, app.Ui(() => menu.Items.Cast<ToolStripItem>().Select(l => l.Text).ToArray()));
                app.Ui(() => menu.Close());

                this.Click(title, "centerLadderPictureBox_Click");
                bool reverse = app.Main.BetDefinition.ReverseLadder;
                this.Click(title, "changeLadderOrderPictureBox_Click");
                // The ladder order toggles on each click; the second click must bring back the
                // starting order.
                Assert.NotEqual(reverse, app.Main.BetDefinition.ReverseLadder);
                this.Click(title, "changeLadderOrderPictureBox_Click");
                Assert.Equal(reverse, app.Main.BetDefinition.ReverseLadder);

                Util.ProfitType mode = app.Main.BetDefinition.ProfitMode;
                this.Click(title, "profitTypeButton_Click");
                // The test ends in HEDGE whatever the start. From LEVEL one click gives HEDGE;
                // from HEDGE a second click is needed.
                Assert.Equal(mode == Util.ProfitType.HEDGE ? Util.ProfitType.LEVEL : Util.ProfitType.HEDGE, app.Main.BetDefinition.ProfitMode);
                if (mode == Util.ProfitType.HEDGE)
                    this.Click(title, "profitTypeButton_Click");
                Assert.Equal(Util.ProfitType.HEDGE, app.Main.BetDefinition.ProfitMode);

                app.Ui(() => title.ShowShortcutKey("Q"));
                Assert.True(app.Ui(() => Field<Control>(title, "keyPanel").Visible && Field<Label>(title, "keyLabel").Text == "Q"));
                // The key panel has to hide by itself within 5000 ms.
                Assert.True(AppFixture.WaitFor(() => !app.Ui(() => Field<Control>(title, "keyPanel").Visible), 5000), "the shortcut key stayed on");
                this.AssertNoErrors();
            }
            finally
            {
                this.CloseMarkets();
            }
        }

        [Fact]
        public void RaceTitleCountsDownAndOpensAndClosesTheRadio()
        {
            try
            {
                Betfair.Market market = this.Open("1.100000006", () => this.Title);
                UCMarketTitle title = this.Title;
                Control bar = Field<Control>(title, "horseLabel");
                Control panel = Field<Control>(title, "horsePanel");

                // Going live and not yet off: "name ( type )", and a full bar for a 2m race
                // (16 furlongs at 12.5 s) that doesn't move before the off.
                Assert.Equal(market.Name + " ( 2m Hcap )", app.Ui(() => Field<Label>(title, "titleLabel").Text));
                Assert.True(app.Ui(() => panel.Visible));
                Assert.Equal(200, app.Ui(() => Field<int>(title, "timeHorseRace")));
                this.Click(title, "horseTimer_Tick");
                Assert.Equal(app.Ui(() => panel.Width), app.Ui(() => bar.Width));

                // In play each tick takes width / race time off the bar, the first tick none. The
                // grid's refresh sets InPlay from its own thread, so it is set before each tick
                // until three ticks have counted.
                int width = app.Ui(() =>
                {
                    // Capped at 10 tries so the test can't hang if "seconds" never reaches 3.
                    for (int i = 0; i < 10 && Field<int>(title, "seconds") < 3; i++)
                    {
                        market.InPlay = true;
                        AppFixture.Call(title, "horseTimer_Tick", null, EventArgs.Empty);
                    }
                    // InPlay is reset so later ticks don't keep shortening the bar.
                    market.InPlay = false;
                    return bar.Width;
                });
                // Three ticks, the first taking nothing, remove 2 × width / 200. For example a 400
                // px panel expects 400 − 4 = 396 px.
                Assert.Equal(app.Ui(() => panel.Width) - Convert.ToInt32(2 * app.Ui(() => panel.Width) / 200.0), width);

                this.Click(title, "radioButton_Click");
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => Application.OpenForms.OfType<RadioForm>().Any())));
                this.Click(title, "radioButton_Click");
                Assert.True(AppFixture.WaitFor(() => !app.Ui(() => Application.OpenForms.OfType<RadioForm>().Any())));
                this.AssertNoErrors();
            }
            finally
            {
                this.CloseMarkets();
            }
        }

        [Fact]
        public void PriceGraphFollowsTheRunnerUnderTheMouseAndOpensItsWindow()
        {
            try
            {
                Betfair.Market market = this.Open("1.100000006", () => this.Title);
                UCBFGraphSide side = app.Ui(() => app.Main.ucSidebar.ucMarketInfo.ucBFGraphSide);
                // A height of 30 or less is the collapsed panel, so the toggle opens it.
                if (app.Ui(() => side.Height) <= 30)
                    app.Ui(() => side.toggleSubMenu_Click(null, null));

                // The chart host can't be reached: the fetch fails and is dropped.
                // Read in the same UI call, before a late render of the opening market can retitle it.
                Assert.EndsWith(":: " + market.Selections[2].Name, app.Ui(() =>
                {
                    app.Main.SetActiveSelection(market.Selections[2]);
                    return Field<Control>(side, "titleButton").Text;
                }));

                Control grid = Field<Control>(this.Detail, "ucGrid");
                DataGridView view = Field<DataGridView>(grid, "infoDataGridView");
                // A left mouse down on row 0 of the Graph column, as a click on that cell gives.
                app.Ui(() => AppFixture.Call(grid, "infoDataGridView_CellMouseDown", view, new DataGridViewCellMouseEventArgs(view.Columns["Graph"].Index, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0))));
                GraphForm form = app.WaitForForm<GraphForm>();
                // The window is listed in the main form's OpenForms while it is open, and must be
                // gone from it once closed.
                Assert.Contains(form, app.Ui(() => app.Main.OpenForms));
                app.Ui(() => form.Close());
                Assert.DoesNotContain(form, app.Ui(() => app.Main.OpenForms));
                this.AssertNoErrors();
            }
            finally
            {
                this.CloseMarkets();
            }
        }

        [Fact]
        public void LiveVideoPanelAsksForFlashAndPopsOut()
        {
            try
            {
                // As if the video list (whose host can't be reached) had named the event.
                app.Ui(() => app.Main.LiveVideoEventIds.Add("31000003"));
                this.Open("1.100000004", () => this.Soccer);
                UCLiveVideo video = app.Ui(() => Field<UCLiveVideo>(app.Main.ucSidebar.ucMarketInfo, "ucLiveVideo"));
                Assert.True(app.Ui(() => video.Visible));

                // No Flash player here: the install prompt, and the panel stays collapsed.
                app.Main.BeginInvoke(new Action(() => video.toggleSubMenu_Click(null, null)));
                app.Answer<MessageForm>(DialogResult.No);
                // 30 is the collapsed height, the same threshold used for the graph panel.
                Assert.Equal(30, app.Ui(() => video.Height));

                this.Click(video, "popupPictureBox_Click");
                LiveVideoForm form = app.WaitForForm<LiveVideoForm>();
                app.Ui(() => form.Close());
                this.AssertNoErrors();
            }
            finally
            {
                // Removed in finally so later tests of the collection don't see the event as
                // having video.
                app.Ui(() => app.Main.LiveVideoEventIds.Remove("31000003"));
                this.CloseMarkets();
            }
        }
    }
}
