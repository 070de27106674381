using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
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
    public class TradingTests
    {
        private const string Football = "1.100000003";
        private const string Race = "1.100000006";
        private readonly AppFixture app;

        public TradingTests(AppFixture app)
        {
            this.app = app;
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
                int row = RowOf(1.76);
                Assert.InRange(row, grid.FirstDisplayedScrollingRowIndex, grid.FirstDisplayedScrollingRowIndex + grid.DisplayedRowCount(false));

                // One click on the back column at 1.76 places the ladder stake there and it matches.
                int before = market.BetsBack.Count(b => b.SelectionId == tottenham.Id);
                ClickCell(app, ladder, "Back", 1.76);
                Assert.True(AppFixture.WaitFor(() => market.BetsBack.Count(b => b.SelectionId == tottenham.Id) > before), "the back bet did not match");

                // A back bet at 3.0 waits unmatched; dropping it on 3.05 moves it there.
                ClickCell(app, ladder, "Back", 3.0);
                Bet unmatched = null;
                Assert.True(AppFixture.WaitFor(() => (unmatched = market.UnmatchedBets.FirstOrDefault(b => b.SelectionId == tottenham.Id && b.Odd == 3.0 && !b.IsCancel)) != null), "the bet at 3.0 is not unmatched");
                app.Ui(() =>
                {
                    Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["Matched"].Index, RowOf(3.05), false);
                    if (cell.Height == 0)
                    {
                        grid.FirstDisplayedScrollingRowIndex = RowOf(3.05);
                        grid.CurrentCell = grid.Rows[RowOf(3.05)].Cells["Back"];
                        cell = grid.GetCellDisplayRectangle(grid.Columns["Matched"].Index, RowOf(3.05), false);
                    }
                    Util.CultureManager.SetCurrentThreadCulture();
                    Cursor.Position = grid.PointToScreen(new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                    DataObject data = new DataObject(new List<Bet> { unmatched });
                    Invoke(ladder, "ladderDataGridView_DragDrop", grid, new DragEventArgs(data, 0, Cursor.Position.X, Cursor.Position.Y, DragDropEffects.Copy, DragDropEffects.Copy));
                });
                Assert.True(AppFixture.WaitFor(() => market.UnmatchedBets.Any(b => b.SelectionId == tottenham.Id && b.Odd == 3.05) && !market.UnmatchedBets.Any(b => b.SelectionId == tottenham.Id && b.Odd == 3.0)), "the bet did not move to 3.05");
                Assert.Equal(string.Empty, NewErrors(app));
            }
            finally
            {
                CancelAll(app, market);
                CloseMarket(app, market.Id);
            }
        }

        // ---- helpers ----

        private static int errorsSeen;

        private static readonly string[] Area = { "UCLadder", "UCMarketDetail", "UCMarketInfo", "UCBetDefinition", "UCControlTools", "DelayBet", "MarketForm", "StakeForm", "PlaceBet", "Hedge", "fillKill", "MainForm_Key", "ProfitMode", "BetfairCommission" };

        /// <summary>
        /// The errors of this area's code reported since the last call.
        /// </summary>
        private static string NewErrors(AppFixture app)
        {
            string all = AppFixture.Errors();
            string news = all.Substring(Math.Min(errorsSeen, all.Length));
            errorsSeen = all.Length;
            return string.Join("\n", news.Split(new[] { "\n20" }, StringSplitOptions.None).Where(e => Area.Any(a => e.Contains(a))));
        }

        private static int RowOf(double odd)
        {
            return BetfairService.BetfairOdds.Count - 1 - BetfairService.GetOddIndex(odd);
        }

        private static object Invoke(object target, string name, params object[] arguments)
        {
            MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return method.Invoke(target, arguments);
        }

        private static UCLadderItem Ladder(AppFixture app, int n)
        {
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
            app.StartSession();
            NewErrors(app);
            app.Ui(() =>
            {
                app.Main.BetDefinition.ConfirmBet = false;
                app.Main.BetDefinition.CurrentStake = 2;
            });
            app.Ui(() => app.Main.GetMarketAsyncRequest(marketId, "UK"));
            Market market = null;
            Assert.True(AppFixture.WaitFor(() => (market = app.Ui(() => AppFixture.Get(app.Main, "markets") == null ? null : app.Main.CurrentMarket)) != null && market.Id == marketId && app.Ui(() => AppFixture.Get<Control>(app.Main, "ucDetail").Visible)), "the market did not open");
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
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Main.ucHome.Visible)));
        }
    }
}
