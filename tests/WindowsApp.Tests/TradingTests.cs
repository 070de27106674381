using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.CustomControls;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.UserControls;
using TL.BetfairAPI.TO;
using Xunit;

namespace CALTADEX.WindowsApp.Tests
{
    /// <summary>
    /// Trading on an open market: the ladder, the Trade button, tick offset and stop loss, the
    /// automatisms, the pop-out window, sounds, shortcut keys and the staking plan.
    /// </summary>
    [Collection("App")]
    public class TradingTests : IDisposable
    {
        private const string Football = "1.100000003";
        private const string Race = "1.100000006";
        private const string LaLiga = "1.100000004";
        private const string InPlay = "1.100000002";
        private readonly AppFixture app;
        /// <summary>
        /// Holds the values the tests change, in the order Dispose casts them back: int, bool, int,
        /// int.
        /// </summary>
        private readonly object[] settings;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts at 250 ms, and Dispose
        /// restores the saved settings even when the test fails.
        /// </summary>
        public TradingTests(AppFixture app)
        {
            this.app = app;
            Properties.Settings s = Properties.Settings.Default;
            // The order here must match the indices and casts used in Dispose.
            this.settings = new object[] { s.PricesIntervalSetting, s.AllowShortcutKeys, s.MarketBetSoundSetting, s.MatchedBetSoundSetting };
            // Prices, and with them the bets, are read in four times a second.
            s.PricesIntervalSetting = 250;
            // Handlers run through Invoke may take the calling thread's culture.
            Util.CultureManager.SetCurrentThreadCulture();
        }

        /// <summary>
        /// Puts back every setting a test may change: the price interval, shortcut keys and the two
        /// sounds.
        /// </summary>
        public void Dispose()
        {
            Properties.Settings s = Properties.Settings.Default;
            s.PricesIntervalSetting = (int)settings[0];
            s.AllowShortcutKeys = (bool)settings[1];
            s.MarketBetSoundSetting = (int)settings[2];
            s.MatchedBetSoundSetting = (int)settings[3];
        }

        [Fact]
        public void LadderBetsOneClickCentresAndMovesAnUnmatchedBet()
        {
            Market market = OpenMarket(app, Football);
            try
            {
                ShowView(app, "ladderButton");
                UCLadderItem ladder = Ladder(app, 1);
                DataGridView grid = AppFixture.Get<DataGridView>(ladder, "ladderDataGridView");
                Selection tottenham = market.Selections.First(s => s.Name == "Tottenham");
                Assert.True(AppFixture.WaitFor(() => tottenham.LadderData.Any(l => l.Back > 0)), "the ladder got no prices");

                // The last traded price 1.76 is centred.
                app.Ui(() => app.Main.CenterLadders());
                // RowOf turns a price into a grid row; the ladder lists its highest price first.
                int row = RowOf(1.76);
                // The centred price must fall in the visible window that starts at the first
                // displayed row.
                Assert.InRange(row, grid.FirstDisplayedScrollingRowIndex, grid.FirstDisplayedScrollingRowIndex + grid.DisplayedRowCount(false));

                // One click on the back column at 1.76 places the ladder stake there and it matches.
                int before = market.BetsBack.Count(b => b.SelectionId == tottenham.Id);
                ClickCell(app, ladder, "Back", 1.76);
                Assert.True(AppFixture.WaitFor(() => market.BetsBack.Count(b => b.SelectionId == tottenham.Id) > before), "the back bet did not match");

                // A back bet at 3.0 waits unmatched; dropping it on 3.05 moves it there.
                ClickCell(app, ladder, "Back", 3.0);
                Bet unmatched = null;
                // The assignment inside the lambda keeps the found bet for the drop. Bets already
                // being cancelled are skipped.
                Assert.True(AppFixture.WaitFor(() => (unmatched = market.UnmatchedBets.FirstOrDefault(b => b.SelectionId == tottenham.Id && b.Odd == 3.0 && !b.IsCancel)) != null), "the bet at 3.0 is not unmatched");
                app.Ui(() =>
                {
                    // An off-screen cell has an empty display rectangle, so the grid is scrolled
                    // to the 3.05 row and the rectangle is read again.
                    Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["Matched"].Index, RowOf(3.05), false);
                    if (cell.Height == 0)
                    {
                        grid.FirstDisplayedScrollingRowIndex = RowOf(3.05);
                        grid.CurrentCell = grid.Rows[RowOf(3.05)].Cells["Back"];
                        cell = grid.GetCellDisplayRectangle(grid.Columns["Matched"].Index, RowOf(3.05), false);
                    }
                    Util.CultureManager.SetCurrentThreadCulture();
                    // The drop handler is given the pointer position, so the pointer is put at the
                    // centre of the target cell first.
                    Cursor.Position = grid.PointToScreen(new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                    DataObject data = new DataObject(new List<Bet> { unmatched });
                    Invoke(ladder, "ladderDataGridView_DragDrop", grid, new DragEventArgs(data, 0, Cursor.Position.X, Cursor.Position.Y, DragDropEffects.Copy, DragDropEffects.Copy));
                });
                // Both halves are needed: a bet at 3.05 alone would also pass if the original at
                // 3.0 were copied rather than moved.
                Assert.True(AppFixture.WaitFor(() => market.UnmatchedBets.Any(b => b.SelectionId == tottenham.Id && b.Odd == 3.05) && !market.UnmatchedBets.Any(b => b.SelectionId == tottenham.Id && b.Odd == 3.0)), "the bet did not move to 3.05");
                Assert.Equal(string.Empty, NewErrors(app));
            }
            finally
            {
                // The pointer leaves the window, so no later grid takes it for a hover.
                app.Ui(() => Cursor.Position = Point.Empty);
                // Unmatched bets are cancelled before the market closes, so none is left over for
                // a later test on the same market.
                CancelAll(app, market);
                CloseMarket(app, market.Id);
            }
        }

        [Fact]
        public void TradeGreensUpTheMarketAndTheProfitModeSetsTheLadderFigures()
        {
            Market market = OpenMarket(app, LaLiga);
            UCMarketDetail detail = app.Main.ucSidebar.ucMarketInfo.ucMarketDetail;
            ImageButton trade = AppFixture.Get<ImageButton>(detail, "hedgeButton");
            try
            {
                // Back 10 at 3.85 on the draw: it matches, the runners' profits differ and Trade
                // is offered.
                Selection draw = market.Selections.First(s => s.Name == "The Draw");
                app.Ui(() => app.Main.PlaceBet(NewBet(market, draw, Side.BACK, 3.85, 10)));
                // The bet lists and the button are read through app.Ui, so they are read on the UI
                // thread.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsBack.Any(b => b.SelectionId == draw.Id) && trade.Enabled)), "Trade was not offered");

                // The ladder's P&L column: the hedged result at each price (3.85 / 3.0 * 10 - 10),
                // or the level result (28.5 won less 10 * (3.0 - 1)).
                LadderInfo at3 = draw.LadderData.First(l => l.Odd == 3.0);
                // Switching the profit mode rewrites at3.Hedge in place, so the same LadderInfo is
                // read after each switch.
                app.Ui(() => app.Main.ChangeProfitMode(ProfitType.LEVEL));
                // 28.5 - 20 = 8.5 in level mode; in hedge mode 12.83 - 10 = 2.83.
                Assert.Equal(8.5, Math.Round(at3.Hedge, 2));
                app.Ui(() => app.Main.ChangeProfitMode(ProfitType.HEDGE));
                Assert.Equal(2.83, Math.Round(at3.Hedge, 2));

                // Trade lays the draw at 3.9 so that every runner ends with the same profit, and
                // goes off again.
                app.Ui(() => trade.PerformClick());
                // 3.9 is one 0.05 tick above the 3.85 back.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsLay.Any(b => b.SelectionId == draw.Id && b.Odd == 3.9))), "no balancing lay bet");
                // The profit spread only has to fall under 0.05, not reach zero, which leaves room
                // for stakes rounded to cents.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.Selections.Max(s => s.Profit) - market.Selections.Min(s => s.Profit) < 0.05 && !trade.Enabled)), "the market is not level");

                // A lay of 10 at 2.32 on Real Madrid; the Trade key backs it at 2.3 to level again.
                Selection real = market.Selections.First(s => s.Name == "Real Madrid");
                app.Ui(() => app.Main.PlaceBet(NewBet(market, real, Side.LAY, 2.32, 10)));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => trade.Enabled)), "Trade was not offered for the lay");
                // Shortcut keys act only with this setting on; Dispose restores the old value.
                Properties.Settings.Default.AllowShortcutKeys = true;
                // Bets already at 2.3 are counted first, so an earlier one cannot satisfy the
                // wait.
                int backs = app.Ui(() => market.BetsBack.Count(b => b.SelectionId == real.Id && b.Odd == 2.3));
                Press(app, Properties.Settings.Default.KeyTrade);
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsBack.Count(b => b.SelectionId == real.Id && b.Odd == 2.3) > backs)), "no balancing back bet");
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.Selections.Max(s => s.Profit) - market.Selections.Min(s => s.Profit) < 0.05)), "the market is not level again");
                Assert.Equal(string.Empty, NewErrors(app));
            }
            finally
            {
                CloseMarket(app, market.Id);
            }
        }

        [Fact]
        public void AHedgeCellClickInHedgeModeClosesWithTheGreenUpStake()
        {
            Market market = OpenMarket(app, Football);
            try
            {
                ShowView(app, "ladderButton");
                Selection everton = market.Selections.First(s => s.Name == "Everton");
                int backs = app.Ui(() => market.BetsBack.Count(b => b.SelectionId == everton.Id));
                app.Ui(() => app.Main.PlaceBet(NewBet(market, everton, Side.BACK, 5.0, 4)));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsBack.Count(b => b.SelectionId == everton.Id) > backs)), "the back bet did not match");

                // The cell shows the green-up result at 5.2; the click closes with |SessionProfit| / 5.2.
                app.Ui(() => app.Main.ChangeProfitMode(ProfitType.HEDGE));
                // Finds whichever of the first three ladders shows Everton; First throws if none
                // does.
                UCLadderItem ladder = Enumerable.Range(1, 3).Select(n => Ladder(app, n)).First(l => app.Ui(() => l.SelectionId) == everton.Id);
                double profit = app.Ui(() => everton.SessionProfit);
                ClickCell(app, ladder, "Hedge", 5.2);
                // A profit is closed by laying and a loss by backing. For example, a session
                // profit of 4 gives a stake of 4 / 5.2 = 0.77.
                Side side = profit > 0 ? Side.LAY : Side.BACK;
                // Matched and unmatched bets on both lists are searched, since the closing bet may
                // not match at once.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsBack.Concat(market.BetsLay).Concat(market.UnmatchedBets).Any(b => b.SelectionId == everton.Id && b.Side == side && b.Stake == Math.Round(Math.Abs(profit) / 5.2, 2)))), "the Hedge cell did not close with the green-up stake");
                Assert.Equal(string.Empty, NewErrors(app));
            }
            finally
            {
                ShowView(app, "gridButton");
                CloseMarket(app, market.Id);
            }
        }

        [Fact]
        public void TickOffsetClosesAMatchedBetAndTheStopLossFiresAndCancelsIt()
        {
            Market market = OpenMarket(app, Race);
            UCMarketDetail detail = app.Main.ucSidebar.ucMarketInfo.ucMarketDetail;
            Selection kestrel = market.Selections.First(s => s.Name == "Kestrel Gold");
            try
            {
                // Two ticks of offset and three of stop loss, in ticks, for the market's bets.
                app.Ui(() =>
                {
                    AppFixture.Get<CheckBox>(detail, "tickOffsetStakeCheckBox").Checked = false;
                    AppFixture.Get<CheckBox>(detail, "stopLossStakeCheckBox").Checked = false;
                    AppFixture.Get<NumericUpDown>(detail, "tickOffsetNumericUpDown").Value = 2;
                    AppFixture.Get<NumericUpDown>(detail, "stopLossNumericUpDown").Value = 3;
                });
                // The control writes straight through to the market's BetDefinition, with no
                // confirming step.
                Assert.Equal(2, market.BetDefinition.TickOffset);

                // A lay of 2 at 19 from the grid matches; the offset backs it two ticks higher at
                // 20 and the stop loss waits three ticks lower, at 17.5.
                Assert.True(AppFixture.WaitFor(() => kestrel.LayOdd == 19), "no prices");
                ClickGrid(app, kestrel, "SelectionLayOdd");
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsLay.Any(b => b.SelectionId == kestrel.Id && b.Odd == 19))), "the lay bet did not match");
                // Ticks here are 0.5 apart: 19.5 and 20 going up, 18.5, 18 and 17.5 going down.
                // The stake of 2 is the one OpenMarket sets.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.UnmatchedBets.Any(b => b.SelectionId == kestrel.Id && b.Side == Side.BACK && b.Odd == 20 && b.Stake == 2))), "no tick-offset bet at 20");
                // The stop loss is looked up in the runner's StopLossBets list rather than among
                // the unmatched bets.
                Assert.True(app.Ui(() => kestrel.StopLossBets.Any(b => b.Side == Side.BACK && b.Odd == 17.5)));

                // Backing the 30 on offer at 18 drops the best back price to 17: the stop loss
                // backs 2 there and the offset bet is cancelled. Prices are read one market at a
                // time, so this takes a few rounds.
                app.Ui(() => app.Main.PlaceBet(NewBet(market, kestrel, Side.BACK, 18, 30)));
                // The long timeout allows for the rounds of price reads needed before the stop
                // loss fires.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsBack.Any(b => b.SelectionId == kestrel.Id && b.Odd == 17 && b.Stake == 2)), 40000), "the stop loss did not fire");
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => !market.UnmatchedBets.Any(b => b.SelectionId == kestrel.Id && b.Odd == 20))), "the tick-offset bet was not cancelled");
                Assert.Equal(string.Empty, NewErrors(app));
            }
            finally
            {
                app.Ui(() =>
                {
                    // The detail panel outlives the test, so offset and stop loss go back to zero
                    // for the next one.
                    AppFixture.Get<NumericUpDown>(detail, "tickOffsetNumericUpDown").Value = 0;
                    AppFixture.Get<NumericUpDown>(detail, "stopLossNumericUpDown").Value = 0;
                });
                CancelAll(app, market);
                CloseMarket(app, market.Id);
            }
        }

        [Fact]
        public void BetSettingsAndThePanelMenuApplyAtOnce()
        {
            Market market = OpenMarket(app, Football);
            UCMarketInfo info = app.Main.ucSidebar.ucMarketInfo;
            UCBetDefinition panel = AppFixture.Get<UCBetDefinition>(info, "ucBetDefinition");
            BetDefinition bets = app.Main.BetDefinition;
            Control tools = AppFixture.Get<Control>(info, "ucControlTools");
            bool commission = bets.BetfairCommission;
            try
            {
                app.Ui(() =>
                {
                    AppFixture.Get<CheckBox>(panel, "confirmBetCheckBox").Checked = true;
                    AppFixture.Get<CheckBox>(panel, "rightClickCheckBox").Checked = true;
                    // Index 1 selects persistence PERSIST, as checked below.
                    AppFixture.Get<ComboBox>(panel, "betModeFlatComboBox").SelectedIndex = 1;
                    // Index 1 selects the LIABILITY mode, as checked below.
                    AppFixture.Get<ComboBox>(panel, "womComboBox").SelectedIndex = 1;
                    // Turning it off and then on makes the change handler run even if the box was
                    // already checked.
                    AppFixture.Get<CheckBox>(panel, "betfairCommissionCheckBox").Checked = false;
                    AppFixture.Get<CheckBox>(panel, "betfairCommissionCheckBox").Checked = true;
                });
                // The values are read straight off BetDefinition, so each control applies without
                // any confirming step.
                Assert.True(bets.ConfirmBet && bets.RightClickBet && bets.BetfairCommission);
                Assert.Equal(PersistenceType.PERSIST, bets.BetPersistence);
                Assert.Equal(Util.StakingMode.LIABILITY, bets.WOMMode);
                // With commission the grid shows the net figures.
                DataGridView grid = AppFixture.Get<DataGridView>(AppFixture.Get<UCDetail>(app.Main, "ucDetail").ucGrid, "infoDataGridView");
                Assert.Equal("ProfitCommission", app.Ui(() => grid.Columns["SelectionProfit"].DataPropertyName));

                // With confirmation each click opens a bet form; going to the home page closes
                // them all.
                ClickGrid(app, market.Selections[0], "SelectionBackOdd");
                ClickGrid(app, market.Selections[1], "SelectionBackOdd");
                Assert.Equal(2, app.Ui(() => Application.OpenForms.OfType<PlaceBetForm>().Count(f => f.Visible)));
                // The home entry of the menu panel is the control tagged "0".
                Control home = AppFixture.Get<Control>(app.Main.ucMenu, "menuPanel").Controls.Cast<Control>().First(c => "0".Equals(c.Tag));
                app.Ui(() => Invoke(app.Main.ucMenu, "market_Click", home, EventArgs.Empty));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => !Application.OpenForms.OfType<PlaceBetForm>().Any(f => f.Visible))), "the bet forms stayed open");
                app.Ui(() => app.Main.GetMarketAsyncRequest(Football, "UK"));
                // The reopened market must be the same Market object, not a new copy.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Main.CurrentMarket == market && tools.Visible)), "the market did not come back");

                // The panel menu hides the automatisms and shows them again.
                ToolStripMenuItem item = AppFixture.Get<ToolStripMenuItem>(info, "automatismosToolStripMenuItem");
                app.Ui(() => item.Checked = false);
                Assert.False(app.Ui(() => tools.Visible));
                app.Ui(() => item.Checked = true);
                // The height check shows the tools panel was laid out again, not only flagged
                // visible.
                Assert.True(app.Ui(() => tools.Visible && tools.Height > 30));
                Assert.Equal(string.Empty, NewErrors(app));
            }
            finally
            {
                app.Ui(() =>
                {
                    AppFixture.Get<CheckBox>(panel, "confirmBetCheckBox").Checked = false;
                    AppFixture.Get<CheckBox>(panel, "rightClickCheckBox").Checked = false;
                    AppFixture.Get<ComboBox>(panel, "betModeFlatComboBox").SelectedIndex = 0;
                    AppFixture.Get<ComboBox>(panel, "womComboBox").SelectedIndex = 0;
                    AppFixture.Get<CheckBox>(panel, "betfairCommissionCheckBox").Checked = commission;
                });
                CloseMarket(app, market.Id);
            }
        }

        [Fact]
        public void FillOrKillCancelsOlderUnmatchedBetsAndLimitControlBracketsABet()
        {
            Market market = OpenMarket(app, Football);
            Control tools = AppFixture.Get<Control>(app.Main.ucSidebar.ucMarketInfo, "ucControlTools");
            Selection tottenham = market.Selections.First(s => s.Name == "Tottenham");
            try
            {
                // Fill-or-kill on at 30 seconds leaves a new unmatched bet alone; at 1 second it
                // cancels it.
                app.Ui(() => Invoke(tools, "fillKillPictureBox_Click", null, EventArgs.Empty));
                app.Ui(() => AppFixture.Get<NumericUpDown>(tools, "fillKillNumericUpDown").Value = 30);
                Assert.Equal(30, app.Main.FillKill);
                app.Ui(() => app.Main.PlaceBet(NewBet(market, tottenham, Side.BACK, 3.0, 2)));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.UnmatchedBets.Any(b => b.Odd == 3.0))), "the bet is not unmatched");
                // Two seconds is well inside the 30-second limit, so the bet must still be
                // standing.
                System.Threading.Thread.Sleep(2000);
                Assert.True(app.Ui(() => market.UnmatchedBets.Any(b => b.Odd == 3.0 && !b.IsCancel)));
                // With prices read every three seconds the cancelled bet stays listed a while; it
                // is cancelled once, without an error.
                Properties.Settings.Default.PricesIntervalSetting = 3000;
                app.Ui(() => AppFixture.Get<NumericUpDown>(tools, "fillKillNumericUpDown").Value = 1);
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => !market.UnmatchedBets.Any(b => b.Odd == 3.0))), "fill-or-kill did not cancel the bet");
                Assert.False(app.Ui(() => Application.OpenForms.OfType<MessageForm>().Any(f => f.Visible)), "a second cancel was refused");
                // Back to the fast rate for the limit-control part; Dispose would restore it only
                // after the test.
                Properties.Settings.Default.PricesIntervalSetting = 250;
                app.Ui(() => Invoke(tools, "fillKillPictureBox_Click", null, EventArgs.Empty));
                Assert.Equal(0, app.Main.FillKill);

                // Limit control: an entry below its target is refused.
                app.Ui(() => Invoke(tools, "limitControlPictureBox_Click", null, EventArgs.Empty));
                SetLimits(app, tools, tottenham, 1.5, 1.7, 1.8);
                // The refusal is modal, so the click is queued with Later and the test waits for
                // the form.
                Later(app, () => Invoke(tools, "betButton_Click", null, EventArgs.Empty));
                MessageForm message = app.WaitForForm<MessageForm>();
                Assert.Contains(Languages.MainFormStrings.InvalidConfiguration, Texts(app, message));
                app.Answer<MessageForm>(DialogResult.OK);

                // Entry 1.76 between the target 1.70 and the stop 1.80: the back matches, and its
                // offset of six ticks lays it at 1.70.
                SetLimits(app, tools, tottenham, 1.76, 1.7, 1.8);
                int before = app.Ui(() => market.BetsBack.Count(b => b.SelectionId == tottenham.Id));
                app.Ui(() => Invoke(tools, "betButton_Click", null, EventArgs.Empty));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsBack.Count(b => b.SelectionId == tottenham.Id) > before)), "the entry bet did not match");
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.UnmatchedBets.Any(b => b.SelectionId == tottenham.Id && b.Side == Side.LAY && b.Odd == 1.7))), "no bet at the target");
                Assert.True(app.Ui(() => tottenham.StopLossBets.Any(b => b.Side == Side.LAY && b.Odd == 1.8)));
                Assert.Equal(string.Empty, NewErrors(app));
            }
            finally
            {
                // The picture boxes toggle, so each is clicked only if its feature is still on; a
                // visible bet button means limit control is on.
                if (app.Main.FillKill > 0)
                    app.Ui(() => Invoke(tools, "fillKillPictureBox_Click", null, EventArgs.Empty));
                if (app.Ui(() => AppFixture.Get<Control>(tools, "betButton").Visible))
                    app.Ui(() => Invoke(tools, "limitControlPictureBox_Click", null, EventArgs.Empty));
                // Stop-loss bets are cleared directly, since CancelAll only takes the unmatched
                // bets.
                app.Ui(() => tottenham.StopLossBets.Clear());
                CancelAll(app, market);
                CloseMarket(app, market.Id);
            }
        }

        [Fact]
        public void AMarketPopsOutIntoItsOwnWindowTakesItsShortcutsAndIsRestored()
        {
            Market market = OpenMarket(app, Football);
            ShowView(app, "gridButton");
            MarketForm form = null;
            try
            {
                // The tab's window button moves the market into its own window.
                app.Ui(() => Invoke(Tab(app, Football), "windowButton_Click", null, EventArgs.Empty));
                form = app.WaitForForm<MarketForm>();
                // While the market is in its own window, its tab is gone.
                Assert.Null(app.Ui(() => Tab(app, Football)));
                Assert.StartsWith(market.Name, app.Ui(() => form.Text));

                // Ctrl+1 in the window backs the first runner at the window's stake.
                Properties.Settings.Default.AllowShortcutKeys = true;
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => form.ucDetail.ucGrid.Visible)), "the window shows no grid");
                int before = app.Ui(() => market.BetsBack.Count);
                // The key goes to the window's own KeyDown handler, not to the main form's.
                app.Ui(() => Invoke(form, "MarketForm_KeyDown", form, new KeyEventArgs(Keys.D1 | Keys.Control)));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsBack.Count > before)), "Ctrl+1 placed no back bet");

                // Restore closes the window and gives the market its tab back.
                app.Ui(() => Invoke(form.ucMarketInfo, "restoreImageButton_Click", null, EventArgs.Empty));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => Tab(app, Football) != null && !form.Visible)), "the tab did not come back");
                // Back in the main window, Ctrl+1 there backs the first runner too, and its
                // figures reach the market without the closed window.
                app.Ui(() => app.Main.GetMarketAsyncRequest(Football, "UK"));
                // The grid must have rows before Ctrl+1, or there is no first runner to back.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Main.CurrentMarket == market && Grid(app).Visible && Grid(app).Rows.Count > 0)), "the market did not come back");
                before = app.Ui(() => market.BetsBack.Count);
                app.Ui(() => Invoke(app.Main, "MainForm_KeyDown", app.Main, new KeyEventArgs(Keys.D1 | Keys.Control)));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsBack.Count > before)), "Ctrl+1 placed no back bet in the main window");
                Assert.Equal(string.Empty, NewErrors(app));
            }
            finally
            {
                // Cleanup closes the window if it is still open, and closes the market only once
                // its tab exists again.
                if (form != null && app.Ui(() => form.Visible))
                    app.Ui(() => form.Close());
                if (app.Ui(() => Tab(app, Football)) != null)
                    CloseMarket(app, Football);
            }
        }

        [Fact]
        public void ShortcutKeysLayARowSwitchTheStakingPlanAndEditAStake()
        {
            Market market = OpenMarket(app, Football);
            ShowView(app, "gridButton");
            BetDefinition bets = app.Main.BetDefinition;
            double stake4 = bets.Stake4;
            Properties.Settings.Default.AllowShortcutKeys = true;
            try
            {
                // Alt+1 lays the first row at the current stake.
                Selection first = app.Ui(() => (Selection)Grid(app).Rows[0].DataBoundItem);
                int before = app.Ui(() => market.BetsLay.Count(b => b.SelectionId == first.Id));
                app.Ui(() => AppFixture.Call(app.Main, "MainForm_KeyDown", app.Main, new KeyEventArgs(Keys.D1 | Keys.Alt)));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsLay.Count(b => b.SelectionId == first.Id) > before)), "Alt+1 placed no lay bet");

                // The plan key goes stake, liability, profit and back to stake.
                foreach (Util.StakingMode mode in new[] { Util.StakingMode.LIABILITY, Util.StakingMode.PROFIT, Util.StakingMode.STAKE })
                {
                    Press(app, Properties.Settings.Default.KeySwitchStakePlan);
                    Assert.Equal(mode, bets.BetStakingMode);
                }

                // The stake key edits the fourth stake, which becomes the current one.
                Later(app, () => Press(app, Properties.Settings.Default.KeySwitchStake));
                StakeForm form = app.WaitForForm<StakeForm>();
                // Later set the application culture on the UI thread, so "7,5" is read as 7.5.
                app.Ui(() => form.valueTextBox.Text = "7,5");
                app.Answer<StakeForm>(DialogResult.OK);
                Assert.True(AppFixture.WaitFor(() => bets.Stake4 == 7.5 && bets.CurrentStake == 7.5), "the stake was not changed");
                Assert.Equal(string.Empty, NewErrors(app));
            }
            finally
            {
                // The fourth preset is put back; the test changed it through the form.
                app.Ui(() => bets.Stake4 = stake4);
                CloseMarket(app, market.Id);
            }
        }

        [Fact]
        public void StakeButtonsAndTheStakingPlanSetTheStakeOfTheNextBet()
        {
            Market market = OpenMarket(app, Football);
            ShowView(app, "gridButton");
            UCMarketDetail detail = app.Main.ucSidebar.ucMarketInfo.ucMarketDetail;
            BetDefinition bets = app.Main.BetDefinition;
            double stake1 = bets.Stake1;
            // The bet-placed and matched sounds play (silent placeholders here).
            Properties.Settings.Default.MarketBetSoundSetting = (int)Util.Sounds.BET_PLACED_EN;
            Properties.Settings.Default.MatchedBetSoundSetting = (int)Util.Sounds.MOEDA;
            try
            {
                // A stake button makes its preset the current stake.
                app.Ui(() => AppFixture.Get<ImageButton>(detail, "stake2Button").PerformClick());
                // The current stake is the preset rounded to two places.
                Assert.Equal(Math.Round(bets.Stake2, 2), bets.CurrentStake);

                // A right click edits the preset; a zero is refused with a message.
                Later(app, () => Invoke(detail, "stake1Button_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                StakeForm form = app.WaitForForm<StakeForm>();
                app.Ui(() => form.valueTextBox.Text = "8");
                app.Answer<StakeForm>(DialogResult.OK);
                Assert.True(AppFixture.WaitFor(() => bets.Stake1 == 8 && bets.CurrentStake == 8), "the preset was not changed");
                Later(app, () => Invoke(detail, "stake1Button_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                form = app.WaitForForm<StakeForm>();
                app.Ui(() => form.valueTextBox.Text = "0");
                app.Answer<StakeForm>(DialogResult.OK);
                // A zero is refused, and the preset keeps its 8.
                Assert.Contains(Languages.MainFormStrings.StakeDefinitionInvalidMsg, Texts(app, app.WaitForForm<MessageForm>()));
                app.Answer<MessageForm>(DialogResult.OK);
                Assert.Equal(8, bets.Stake1);

                // Liability: a lay at 4.2 risks the 8, a stake of 8 / 3.2. Profit: a back at 5.0
                // wins the 8, a stake of 8 / 4.
                Selection draw = market.Selections.First(s => s.Name == "The Draw");
                Selection everton = market.Selections.First(s => s.Name == "Everton");
                app.Ui(() => AppFixture.Get<ImageButton>(detail, "liabilityButton").PerformClick());
                ClickGrid(app, draw, "SelectionLayOdd");
                // 8 / (4.2 - 1) = 2.5.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsLay.Any(b => b.SelectionId == draw.Id && b.Odd == 4.2 && b.Stake == 2.5))), "no lay of 2.5");
                app.Ui(() => AppFixture.Get<ImageButton>(detail, "profitButton").PerformClick());
                ClickGrid(app, everton, "SelectionBackOdd");
                // 8 / (5.0 - 1) = 2.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsBack.Any(b => b.SelectionId == everton.Id && b.Odd == 5.0 && b.Stake == 2))), "no back of 2");
                Assert.Equal(string.Empty, NewErrors(app));
            }
            finally
            {
                app.Ui(() =>
                {
                    // The stake button puts the plan back to stake mode before the preset is
                    // restored.
                    AppFixture.Get<ImageButton>(detail, "stakeButton").PerformClick();
                    bets.Stake1 = stake1;
                });
                CloseMarket(app, market.Id);
            }
        }

        [Fact]
        public void LadderStakeButtonsReverseAndSwitchTheRunnerShown()
        {
            Market market = OpenMarket(app, Football);
            BetDefinition bets = app.Main.BetDefinition;
            double ladderStake1 = bets.LadderStake1;
            // With LadderStakes on, the ladder bets its own presets rather than the panel's stake.
            app.Ui(() => bets.LadderStakes = true);
            try
            {
                ShowView(app, "ladderButton");
                UCLadderItem ladder = Ladder(app, 1);
                Selection tottenham = market.Selections.First(s => s.Name == "Tottenham");
                Assert.True(AppFixture.WaitFor(() => tottenham.LadderData.Any(l => l.Back > 0)), "the ladder got no prices");

                // A stake button picks its preset; a right click edits it and the ladder bets it.
                app.Ui(() => Invoke(ladder, "stake3Button_Click", null, EventArgs.Empty));
                Assert.Equal(bets.LadderStake3, bets.CurrentLadderStake);
                Later(app, () => Invoke(ladder, "stake1Button_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                StakeForm form = app.WaitForForm<StakeForm>();
                app.Ui(() => form.valueTextBox.Text = "2,5");
                app.Answer<StakeForm>(DialogResult.OK);
                Assert.True(AppFixture.WaitFor(() => bets.LadderStake1 == 2.5 && bets.CurrentLadderStake == 2.5), "the ladder preset was not changed");
                ClickCell(app, ladder, "Back", 1.76);
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsBack.Any(b => b.SelectionId == tottenham.Id && b.Stake == 2.5))), "the ladder did not bet its stake");

                // Reverse swaps back and lay around the odds; the runner menu shows another runner.
                DataGridView grid = AppFixture.Get<DataGridView>(ladder, "ladderDataGridView");
                AssertReverseSwapsBackAndLay(app, grid);
                // The commission setting switches the Hedge column between net and gross at once.
                foreach (bool net in new[] { !bets.BetfairCommission, bets.BetfairCommission })
                {
                    app.Ui(() => app.Main.SetBetfairCommission(net));
                    LadderInfo at150 = tottenham.LadderData[RowOf(1.5)];
                    Assert.Equal(net ? at150.HedgeCommission : at150.Hedge, app.Ui(() => grid.Rows[RowOf(1.5)].Cells["Hedge"].Value));
                }
                // The runner's P&L only shows there: the ladder losing focus writes nothing back.
                double[] profits = { tottenham.Profit, tottenham.ProfitCommission };
                app.Ui(() => Invoke(ladder, "OnValidating", new System.ComponentModel.CancelEventArgs()));
                Assert.Equal(profits, new[] { tottenham.Profit, tottenham.ProfitCommission });
                Selection everton = market.Selections.First(s => s.Name == "Everton");
                // The menu item carries the runner to show in its Tag.
                app.Ui(() => Invoke(ladder, "oToolStripMenuItem_Click", new ToolStripMenuItem { Tag = everton }, EventArgs.Empty));
                Assert.Equal(everton.Id, app.Ui(() => ladder.SelectionId));
                // The ladder is centred on the runner's last price, 5.1.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => RowOf(5.1) >= grid.FirstDisplayedScrollingRowIndex && RowOf(5.1) < grid.FirstDisplayedScrollingRowIndex + grid.DisplayedRowCount(false))), "the ladder was not centred");
                // and highlights that price's cell, whose text it shows in the ladder's own format.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => grid.Rows[RowOf(5.1)].Cells["Odd"].Value.Equals(ladder.LastPrice))), "the last price is not highlighted");
                Assert.Equal(string.Empty, NewErrors(app));
            }
            finally
            {
                app.Ui(() =>
                {
                    bets.LadderStakes = false;
                    bets.LadderStake1 = ladderStake1;
                    bets.CurrentLadderStake = ladderStake1;
                });
                ShowView(app, "gridButton");
                CloseMarket(app, market.Id);
            }
        }

        [Fact]
        public void ARunnersNameOnTheRaceGridOpensItsForm()
        {
            Market market = OpenMarket(app, Race);
            ShowView(app, "gridButton");
            try
            {
                Selection silver = market.Selections.First(s => s.Name == "Silver Harbour");
                ClickGrid(app, silver, "SelectionName");
                HorseForm form = app.WaitForForm<HorseForm>();
                Assert.Contains("1-21", Texts(app, form));
                app.Ui(() => form.Close());
                Assert.Equal(string.Empty, NewErrors(app));
            }
            finally
            {
                CloseMarket(app, market.Id);
            }
        }

        [Fact]
        public void AnInPlayBetCountsDownItsDelayOnTheLadderAndThePanel()
        {
            Market market = OpenMarket(app, InPlay);
            UCMarketDetail detail = app.Main.ucSidebar.ucMarketInfo.ucMarketDetail;
            Label countdown = AppFixture.Get<Label>(detail, "placeBetTimerLabel");
            try
            {
                ShowView(app, "ladderButton");
                UCLadderItem ladder = Ladder(app, 1);
                DataGridView grid = AppFixture.Get<DataGridView>(ladder, "ladderDataGridView");
                // The runner is whichever one ladder 1 shows.
                Selection under = market.Selections.First(s => s.Id == app.Ui(() => ladder.SelectionId));
                Assert.True(AppFixture.WaitFor(() => market.BetDelay == 5), "the market is not in play");

                // The bet waits the market's five seconds: the panel counts them down and the
                // ladder marks the price, and both clear when the time is up.
                app.Ui(() => app.Main.PlaceBet(NewBet(market, under, Side.BACK, 1.8, 2)));
                // While the delay runs, the Matched cell at the bet's price holds an int in its
                // Tag.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => detail.IsBetDelay && countdown.Visible && grid.Rows[RowOf(1.8)].Cells["Matched"].Tag is int)), "no countdown");
                // The 12-second limit covers the five-second delay plus price reads.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => !detail.IsBetDelay && !countdown.Visible && grid.Rows[RowOf(1.8)].Cells["Matched"].Tag == null), 12000), "the countdown did not end");
                Assert.Equal(string.Empty, NewErrors(app));
            }
            finally
            {
                CloseMarket(app, market.Id);
            }
        }

        // ---- helpers ----

        private static int errorsSeen;

        /// <summary>
        /// Only error entries naming one of these areas count, so faults from other parts of the
        /// program do not fail these tests.
        /// </summary>
        private static readonly string[] Area = { "UCLadder", "UCMarketDetail", "UCMarketInfo", "UCBetDefinition", "UCControlTools", "DelayBet", "MarketForm", "StakeForm", "PlaceBet", "Hedge", "fillKill", "MainForm_Key", "ProfitMode", "BetfairCommission", "SyncBindingList", "market_Click", "HorseForm" };

        /// <summary>
        /// The errors of this area's code reported since the last call.
        /// </summary>
        private static string NewErrors(AppFixture app)
        {
            // errorsSeen is an offset into the accumulated error text. It is shared by every test,
            // and OpenMarket calls NewErrors so earlier errors are skipped.
            string all = AppFixture.Errors();
            // Math.Min keeps Substring in range if the text is shorter than the saved offset; the
            // result is then empty.
            string news = all.Substring(Math.Min(errorsSeen, all.Length));
            errorsSeen = all.Length;
            // The text is split wherever a line break is followed by "20", and each piece is kept
            // only if it names an area.
            return string.Join("\n", news.Split(new[] { "\n20" }, StringSplitOptions.None).Where(e => Area.Any(a => e.Contains(a))));
        }

        private static Bet NewBet(Market market, Selection selection, Side side, double odd, double stake)
        {
            // The id comes from the clock's ticks, so two bets built in a row normally get
            // different ids.
            return new Bet(DateTime.Now.Ticks.ToString(), "0", market.Id, selection.Id, side, odd, stake, false, DateTime.Now, PersistenceType.LAPSE, 0, false, market.Wallet);
        }

        private static DataGridView Grid(AppFixture app)
        {
            return AppFixture.Get<DataGridView>(AppFixture.Get<UCDetail>(app.Main, "ucDetail").ucGrid, "infoDataGridView");
        }

        /// <summary>
        /// A left click on a price of the runner's grid row.
        /// </summary>
        private static void ClickGrid(AppFixture app, Selection selection, string column)
        {
            app.Ui(() =>
            {
                DataGridView grid = Grid(app);
                // First throws if the runner has no row in the grid.
                int row = grid.Rows.Cast<DataGridViewRow>().First(r => r.DataBoundItem == selection).Index;
                Invoke(AppFixture.Get<UCDetail>(app.Main, "ucDetail").ucGrid, "infoDataGridView_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(grid.Columns[column].Index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
            });
        }

        private static UCMarketButton Tab(AppFixture app, string marketId)
        {
            return AppFixture.Get<Panel>(app.Main.ucMenu, "marketsPanel").Controls.OfType<UCMarketButton>().FirstOrDefault(b => b.MarketId == marketId);
        }

        private static void Press(AppFixture app, string key)
        {
            // Only the first character of the configured key is sent, in lower case; an empty key
            // string throws.
            app.Ui(() => Invoke(app.Main, "MainForm_KeyPress", app.Main, new KeyPressEventArgs(key.ToLower()[0])));
        }

        /// <summary>
        /// Runs an action that opens a modal dialog without waiting for it.
        /// </summary>
        private static void Later(AppFixture app, Action action)
        {
            // BeginInvoke returns at once, so the caller can go on to WaitForForm while the modal
            // dialog is open.
            app.Main.BeginInvoke(new Action(() =>
            {
                Util.CultureManager.SetCurrentThreadCulture();
                action();
            }));
        }

        private static string Texts(AppFixture app, Control control)
        {
            Func<Control, IEnumerable<Control>> all = null;
            // The lambda calls itself, so it is declared as null first and assigned afterwards.
            all = c => c.Controls.Cast<Control>().SelectMany(l => new[] { l }.Concat(all(l)));
            return app.Ui(() => string.Join(" ", all(control).Select(c => c.Text)));
        }

        /// <summary>
        /// The runner and the entry, target and stop prices of the limit control.
        /// </summary>
        private static void SetLimits(AppFixture app, Control tools, Selection selection, double entry, double target, double stop)
        {
            app.Ui(() =>
            {
                System.Collections.ArrayList odds = AppFixture.Get<System.Collections.ArrayList>(tools, "odds");
                // Prices are doubles, so they are matched within 1e-9 instead of with ==. A
                // missing price gives index -1.
                Func<double, int> index = odd => odds.Cast<double>().ToList().FindIndex(o => Math.Abs(o - odd) < 1e-9);
                AppFixture.Get<ComboBox>(tools, "selectionComboBox").SelectedValue = selection.Id;
                AppFixture.Get<DomainUpDown>(tools, "startDomainUpDown").SelectedIndex = index(entry);
                AppFixture.Get<DomainUpDown>(tools, "tradeDomainUpDown").SelectedIndex = index(target);
                AppFixture.Get<DomainUpDown>(tools, "stopDomainUpDown").SelectedIndex = index(stop);
            });
        }

        private static int RowOf(double odd)
        {
            // The ladder grid lists prices highest first: 1000 is row 0 and 1.01 is row 349.
            return BetfairService.BetfairOdds.Count - 1 - BetfairService.GetOddIndex(odd);
        }

        private static object Invoke(object target, string name, params object[] arguments)
        {
            // Finds public and private instance methods alike. A wrong name makes GetMethod return
            // null, and the call then throws.
            MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return method.Invoke(target, arguments);
        }

        /// <summary>
        /// Reverse swaps the ladder's back and lay columns around the odds, and again back.
        /// </summary>
        internal static void AssertReverseSwapsBackAndLay(AppFixture app, DataGridView grid)
        {
            // Builds the first letters of the three columns in display order, for example "LOB";
            // Reverse must turn it into "BOL".
            Func<string> order = () => app.Ui(() => string.Concat(new[] { "Lay", "Odd", "Back" }.OrderBy(c => grid.Columns[c].DisplayIndex).Select(c => c[0])));
            string before = order();
            app.Ui(() => app.Main.ReverseLadders());
            Assert.Equal(string.Concat(before.Reverse()), order());
            app.Ui(() => app.Main.ReverseLadders());
            Assert.Equal(before, order());
        }

        private static UCLadderItem Ladder(AppFixture app, int n)
        {
            // The ladders are numbered from 1, as ucLadderItem1, ucLadderItem2 and so on.
            return AppFixture.Get<UCLadderItem>(AppFixture.Get(AppFixture.Get(app.Main, "ucDetail"), "ucLadder"), "ucLadderItem" + n);
        }

        private static void ClickCell(AppFixture app, UCLadderItem ladder, string column, double odd)
        {
            app.Ui(() =>
            {
                // Control.Invoke runs this with the test thread's culture; the program's own
                // handlers run with the application culture.
                Util.CultureManager.SetCurrentThreadCulture();
                DataGridView grid = AppFixture.Get<DataGridView>(ladder, "ladderDataGridView");
                Invoke(ladder, "ladderDataGridView_CellClick", grid, new DataGridViewCellEventArgs(grid.Columns[column].Index, RowOf(odd)));
            });
        }

        /// <summary>
        /// Clicks a view button of the market's sidebar panel (gridButton, ladderButton, ...).
        /// </summary>
        private static void ShowView(AppFixture app, string button)
        {
            app.Ui(() => AppFixture.Get<CustomControls.ImageButton>(app.Main.ucSidebar.ucMarketInfo, button).PerformClick());
        }

        private static Market OpenMarket(AppFixture app, string marketId)
        {
            // Every test starts with confirmation off and a stake of 2, which the expected bets
            // rely on.
            app.StartSession();
            NewErrors(app);
            app.Ui(() =>
            {
                app.Main.BetDefinition.ConfirmBet = false;
                app.Main.BetDefinition.CurrentStake = 2;
            });
            app.Ui(() => app.Main.GetMarketAsyncRequest(marketId, "UK"));
            Market market = null;
            // Until the markets field is set, CurrentMarket is not read. The assignment inside the
            // lambda keeps the market that was found.
            Assert.True(AppFixture.WaitFor(() => (market = app.Ui(() => AppFixture.Get(app.Main, "markets") == null ? null : app.Main.CurrentMarket)) != null && market.Id == marketId && app.Ui(() => AppFixture.Get<Control>(app.Main, "ucDetail").Visible)), "the market did not open");
            // Waits until the market is OPEN and every runner has both a back and a lay price.
            Assert.True(AppFixture.WaitFor(() => market.Status == MarketStatus.OPEN && market.Selections.All(s => s.BackOdd != null && s.LayOdd != null)), "the market has no prices");
            return market;
        }

        private static void CancelAll(AppFixture app, Market market)
        {
            app.Ui(() => app.Main.CancelBet(market.UnmatchedBets.ToList()));
        }

        private static void CloseMarket(AppFixture app, string marketId)
        {
            app.Ui(() =>
            {
                Panel panel = AppFixture.Get<Panel>(app.Main.ucMenu, "marketsPanel");
                UCMarketButton button = panel.Controls.OfType<UCMarketButton>().FirstOrDefault(b => b.MarketId == marketId);
                if (button != null)
                    app.Main.ucMenu.RemoveMarket(button);
            });
            // Waits for the home page, which shows once the market's tab has been removed.
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Main.ucHome.Visible)));
        }
    }
}
