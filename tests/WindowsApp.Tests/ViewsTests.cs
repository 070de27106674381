using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.UserControls;
using TL.BetfairAPI.TO;
using Xunit;

namespace CALTADEX.WindowsApp.Tests
{
    /// <summary>
    /// The market views other than grid and ladder: multi-bet (J24), bank (J25) and chart (J26).
    /// </summary>
    [Collection("App")]
    public class ViewsTests
    {
        private const string Race = "1.100000006";
        private const string Football = "1.100000003";
        /// <summary>
        /// Error text naming any of these classes fails a test, even when its asserts passed.
        /// </summary>
        private static readonly string[] ViewClasses = { "UCMultiBet", "UCBank", "UCChart", "UCLadderItemExtend", "UCWelvonorGraph", "UCLiveGraph", "UCTraderChart", "chartCallback", "Charting" };
        private readonly AppFixture app;

        public ViewsTests(AppFixture app)
        {
            this.app = app;
            // Code run through Ui(...) keeps the caller's culture; the program's threads have
            // the application's.
            Util.CultureManager.SetCurrentThreadCulture();
            // The pointer stays off the window: a grid left by it resets the runners' what-if
            // profits, as it does when a user moves away from it.
            app.Ui(() => Cursor.Position = new System.Drawing.Point(0, 0));
        }

        [Fact]
        public void MultiBetBetsOneOrderPerTickedRunnerAndNoneWithNothingTicked()
        {
            app.StartSession();
            string errors = AppFixture.Errors();
            Market market = OpenMarket(Race);
            try
            {
                UCMultiBet multiBet = ShowMultiBet();
                app.Ui(() => AppFixture.Get<TextBox>(multiBet, "stakeTextBox").Text = "10");
                int before = Orders(Race).Count;

                // Nothing is ticked yet. The count checked below, before + 2 and not + 3, proves
                // this click placed no order.
                app.Ui(() => AppFixture.Call(multiBet, "betButton_Click", null, EventArgs.Empty));

                Tick(multiBet, market.Selections[0]);
                Tick(multiBet, market.Selections[1]);
                // Dutching takes each ticked runner's back price and splits the total by 1/odd.
                Assert.Equal(3.4, market.Selections[0].Odd);
                // 5.7 + 4.3 is the 10 entered, and the shorter price takes the larger share.
                Assert.Equal(5.7, Math.Round(market.Selections[0].Stake, 2));
                Assert.Equal(4.3, Math.Round(market.Selections[1].Stake, 2));
                app.Ui(() => AppFixture.Call(multiBet, "betButton_Click", null, EventArgs.Empty));

                List<Order> placed = null;
                Assert.True(AppFixture.WaitFor(() => (placed = Orders(Race)).Count == before + 2), "two orders were not placed");
                Assert.All(placed.Skip(before), o => Assert.Equal(Side.BACK, o.Side));
                // Sorted because the order in which the two bets are placed is not asserted.
                Assert.Equal(new[] { 4.3, 5.7 }, placed.Skip(before).Select(o => o.Size).OrderBy(s => s));

                // The back overround label sorts the rows by back price, the shortest on top.
                app.Ui(() => AppFixture.Call(multiBet, "backOverroundLabel_Click", null, EventArgs.Empty));
                Assert.Equal(market.Selections.OrderBy(s => s.BackOdd).Select(s => s.Id), app.Ui(() => Items(multiBet).OrderBy(i => i.Top).Select(i => AppFixture.Get<Selection>(i, "selection").Id).ToList()));

                // Reset clears the ticks, prices and stakes.
                app.Ui(() => AppFixture.Call(multiBet, "cleanButton_Click", null, EventArgs.Empty));
                Assert.All(market.Selections, s => Assert.Null(s.Odd));
                Assert.All(market.Selections, s => Assert.Equal(0, s.Stake));
            }
            finally
            {
                CloseMarket(Race);
            }
            AssertNoViewErrors(errors);
        }

        /// <summary>
        /// Runners at 2, 4 and 5 (book 95%) with 100 entered, commission off. Dutching backs them
        /// for an equal return; bookmaking lays them, the total being the largest liability or the
        /// profit if none of them wins.
        /// </summary>
        [Theory]
        [InlineData("dutchLabel_Click", "stakeLabel_Click", 52.63, 26.32, 21.05)]
        [InlineData("dutchLabel_Click", "profitLabel_Click", 1000, 500, 400)]
        [InlineData("bookLabel_Click", "stakeLabel_Click", 62.5, 31.25, 25)]
        [InlineData("bookLabel_Click", "profitLabel_Click", 52.63, 26.32, 21.05)]
        public void MultiBetStakesForATotalStakeOrATargetProfit(string mode, string stakeType, double stake2, double stake4, double stake5)
        {
            app.StartSession();
            string errors = AppFixture.Errors();
            Market market = OpenMarket(Race);
            bool commission = app.Main.BetDefinition.BetfairCommission;
            try
            {
                // Off so the what-if profits are not reduced by commission. The setting is
                // restored in the finally block.
                app.Main.BetDefinition.BetfairCommission = false;
                UCMultiBet multiBet = ShowMultiBet();
                app.Ui(() => AppFixture.Call(multiBet, mode, null, EventArgs.Empty));
                app.Ui(() => AppFixture.Call(multiBet, stakeType, null, EventArgs.Empty));
                app.Ui(() => AppFixture.Get<TextBox>(multiBet, "stakeTextBox").Text = "100");

                double[] odds = { 2, 4, 5 };
                for (int i = 0; i < odds.Length; i++)
                {
                    Tick(multiBet, market.Selections[i]);
                    SetOdd(multiBet, market.Selections[i], odds[i]);
                }

                // With book 1/2 + 1/4 + 1/5 = 0.95: a 100 dutch splits as 100*(1/odd)/0.95 =
                // 52.63, 26.32, 21.05. A profit of 100 needs a return R with 0.05R = 100, so each
                // stake is 2000/odd. Laying 62.5, 31.25, 25 caps the largest liability at 25*4 =
                // 100. A lay profit of 100 is the sum of stakes 52.63 + 26.32 + 21.05.
                Assert.Equal(new[] { stake2, stake4, stake5 }, market.Selections.Take(3).Select(s => Math.Round(s.Stake, 2)));
                // Formatted on the UI thread so the percent format follows the application's
                // culture.
                Assert.Equal(app.Ui(() => 0.95.ToString("P")), app.Ui(() => AppFixture.Get<Label>(multiBet, "oddLabel").Text));
                double total = stake2 + stake4 + stake5;
                if (mode == "dutchLabel_Click")
                {
                    // Any ticked runner returns the same profit; an unticked winner loses it all.
                    Assert.Equal(Math.Round(stake2 * 2 - total, 1), Math.Round(market.Selections[2].ProfitWhatIf, 1));
                    Assert.Equal(-total, Math.Round(market.Selections[5].ProfitWhatIf, 2), 1);
                }
                else
                {
                    // An unticked winner leaves every lay stake won.
                    Assert.Equal(total, Math.Round(market.Selections[5].ProfitWhatIf, 2), 1);
                }
            }
            finally
            {
                app.Main.BetDefinition.BetfairCommission = commission;
                CloseMarket(Race);
            }
            AssertNoViewErrors(errors);
        }

        [Fact]
        public void BankViewShowsATilePerRunnerAndBacksOrLaysTheCurrentStake()
        {
            app.StartSession();
            string errors = AppFixture.Errors();
            int view = Properties.Settings.Default.ViewDefaultSetting;
            double currentStake = app.Main.BetDefinition.CurrentStake;
            // Changed only for the opening, so that this market opens in the bank view the test
            // waits for. It is put back right after, before any other market opens.
            Properties.Settings.Default.ViewDefaultSetting = 4;
            Market market;
            try
            {
                market = OpenMarket(Race);
            }
            finally
            {
                Properties.Settings.Default.ViewDefaultSetting = view;
            }
            try
            {
                // Home and back to the market's tab: the tiles are built again on the prices the
                // market has by then.
                Control bank = AppFixture.Get<Control>(AppFixture.Get(app.Main, "ucDetail"), "ucBank");
                // Hidden counts as no tiles, so the count check also waits for the view to be
                // visible.
                Func<List<UCBankItem>> shown = () => app.Ui(() => bank.Visible ? AppFixture.Get<Control>(bank, "contentPanel").Controls.OfType<UCBankItem>().ToList() : new List<UCBankItem>());
                List<UCBankItem> tiles = null;
                Assert.True(AppFixture.WaitFor(() => shown().Count == market.Selections.Count), "the bank view did not show");
                UCBankItem first = shown()[0];
                app.Ui(() =>
                {
                    AppFixture.Call(app.Main.ucMenu, "market_Click", AppFixture.Get<Control>(app.Main.ucMenu, "menuPanel").Controls.Cast<Control>().First(c => c.Tag.ToString() == "0"), EventArgs.Empty);
                    AppFixture.Call(app.Main.ucMenu, "ucMarketButton_Click", MarketButton(Race), EventArgs.Empty);
                });
                // The first tile is kept so this can prove the tiles were rebuilt: none of the new
                // ones may be it.
                Assert.True(AppFixture.WaitFor(() => (tiles = shown()).Count == market.Selections.Count && !tiles.Contains(first)), "the bank view did not show again");
                UCBankItem tile = tiles.First(t => AppFixture.Get(t, "selection") == market.Selections[0]);

                // Probability of the best back price; overround: the money offered to back and
                // to lay over the three best prices, as shares of both (as the exchange has them now).
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => AppFixture.Get<Label>(tile, "probLabel").Text == (1 / 3.4).ToString("0.0%"))), "the tile's probability");
                ExchangePrices book = Book(Race, market.Selections[0].Id);
                // The best back offers are the highest prices and the best lay offers the lowest,
                // hence the opposite sorts.
                double offeredBack = book.AvailableToBack.OrderByDescending(p => p.Price).Take(3).Sum(p => p.Size);
                double offeredLay = book.AvailableToLay.OrderBy(p => p.Price).Take(3).Sum(p => p.Size);
                Assert.Equal((offeredBack / (offeredBack + offeredLay)).ToString("P"), app.Ui(() => AppFixture.Get<Label>(tile, "backOverroundLabel").Text));
                Assert.Equal((offeredLay / (offeredBack + offeredLay)).ToString("P"), app.Ui(() => AppFixture.Get<Label>(tile, "layOverroundLabel").Text));
                Assert.True(app.Ui(() => AppFixture.Get<Label>(tile, "nameLabel").Text.Contains("Silver Harbour")));

                // The mini chart follows the runner's prices.
                var mini = AppFixture.Get<System.Windows.Forms.DataVisualization.Charting.Chart>(tile, "graphChart");
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => mini.Series.First(s => s.Name == "BackBuy").Points.Count > 1)), "the mini chart has no points");

                double stake = 10;
                app.Main.BetDefinition.CurrentStake = stake;
                int before = Orders(Race).Count;
                // Both sides are clicked, and the orders are then told apart by Side, so the click
                // order does not matter.
                app.Ui(() => AppFixture.Call(tile, "action_Click", AppFixture.Get(tile, "putPictureBox"), EventArgs.Empty));
                app.Ui(() => AppFixture.Call(tile, "action_Click", AppFixture.Get(tile, "callPictureBox"), EventArgs.Empty));

                List<Order> placed = null;
                Assert.True(AppFixture.WaitFor(() => (placed = Orders(Race)).Count == before + 2), "two orders were not placed");
                Order back = placed.Skip(before).Single(o => o.Side == Side.BACK);
                Order lay = placed.Skip(before).Single(o => o.Side == Side.LAY);
                Assert.Equal(new[] { 3.4, stake }, new[] { back.Price, back.Size });
                // The lay risks the current stake.
                Assert.Equal(new[] { 3.45, Math.Round(stake / 2.45, 2) }, new[] { lay.Price, lay.Size });
            }
            finally
            {
                app.Main.BetDefinition.CurrentStake = currentStake;
                CloseMarket(Race);
            }
            AssertNoViewErrors(errors);
        }

        [Fact]
        public void ChartViewBetsFromItsLadderMovesABetByDragAndSwitchesCharts()
        {
            app.StartSession();
            string errors = AppFixture.Errors();
            Market market = OpenMarket(Race);
            bool ladderStakes = app.Main.BetDefinition.LadderStakes;
            bool confirm = app.Main.BetDefinition.ConfirmBet;
            try
            {
                var info = app.Main.ucSidebar.ucMarketInfo;
                app.Ui(() => AppFixture.Call(info, "viewButton_Click", AppFixture.Get(info, "chartButton"), EventArgs.Empty));
                UCChart chart = AppFixture.Get<UCChart>(AppFixture.Get(app.Main, "ucDetail"), "ucChart");
                Selection selection = market.Selections[0];
                UCLadderItemExtend ladder = AppFixture.Get<UCLadderItemExtend>(chart, "ucLadderItem");
                DataGridView grid = AppFixture.Get<DataGridView>(ladder, "ladderDataGridView");
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => chart.Visible && grid.DataSource == selection.LadderData)), "the chart view did not show");

                TradingTests.AssertReverseSwapsBackAndLay(app, grid);

                // The ladder is centred on the last traded price.
                int row = app.Ui(() => BetfairService.BetfairOdds.Count - 1 - BetfairService.GetOddIndex(3.5));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() =>
                {
                    var middle = grid.HitTest(grid.Width / 2, grid.ColumnHeadersHeight + grid.DisplayRectangle.Height / 2);
                    // Within two rows, because an exact middle row depends on the grid's height.
                    return Math.Abs(middle.RowIndex - row) <= 2;
                })), "the ladder is not centred");

                // A stake button sets the ladder's stake; a click in the Back column backs it.
                app.Main.BetDefinition.LadderStakes = true;
                app.Main.BetDefinition.ConfirmBet = false;
                app.Ui(() => AppFixture.Call(ladder, "stakeButton_Click", AppFixture.Get(ladder, "stake3Button"), EventArgs.Empty));
                int before = Orders(Race).Count;
                app.Ui(() => AppFixture.Call(ladder, "ladderDataGridView_CellClick", grid, new DataGridViewCellEventArgs(grid.Columns["Back"].Index, row)));
                List<Order> placed = null;
                Assert.True(AppFixture.WaitFor(() => (placed = Orders(Race)).Count == before + 1), "the ladder's bet was not placed");
                // The third stake button is expected to hold 5.
                Assert.Equal(new[] { 3.5, 5 }, new[] { placed.Last().Price, placed.Last().Size });

                // Dragging the unmatched bet from its Matched cell to another row moves it there.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.UnmatchedBets.Any(b => b.SelectionId == selection.Id && b.Odd == 3.5))), "the bet is not shown unmatched");
                List<Bet> bets = app.Ui(() => market.UnmatchedBets.Where(b => b.SelectionId == selection.Id && b.Odd == 3.5).ToList());
                int target = row - 2;
                app.Ui(() =>
                {
                    var cell = grid.GetCellDisplayRectangle(grid.Columns["Matched"].Index, target, false);
                    // The drop handler is given both the pointer position and the event
                    // coordinates. The pointer is put back afterwards, since a pointer left over
                    // the grid resets the what-if profits.
                    Cursor.Position = grid.PointToScreen(new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                    var data = new DataObject(bets);
                    AppFixture.Call(ladder, "ladderDataGridView_DragDrop", grid, new DragEventArgs(data, 0, Cursor.Position.X, Cursor.Position.Y, DragDropEffects.Copy, DragDropEffects.Copy));
                    Cursor.Position = new System.Drawing.Point(0, 0);
                });
                double moved = (double)BetfairService.BetfairOdds[BetfairService.BetfairOdds.Count - 1 - target];
                Assert.True(AppFixture.WaitFor(() => Orders(Race).Any(o => o.Price == moved && o.Size == 5 && o.Status == OrderStatus.EXECUTABLE)), "the bet was not moved");
                // The bet at 3.5 must end as complete, not remain executable beside the moved one.
                Assert.True(AppFixture.WaitFor(() => Orders(Race).Where(o => o.Price == 3.5).All(o => o.Status == OrderStatus.EXECUTION_COMPLETE)), "the bet was not taken from its old price");

                // The chart tabs: selection chart, market chart, candlestick; chart 2 and trader chart.
                foreach (var tab in new[] { new[] { "marketChartLabel", "ucLiveGraph" }, new[] { "candlestickChartLabel", "ucWelvonorGraph3" }, new[] { "welvonorChartLabel", "ucWelvonorGraph" }, new[] { "tradeChartLabel", "ucTraderChart" }, new[] { "welvonorChart2Label", "ucWelvonorGraph2" } })
                {
                    app.Ui(() => AppFixture.Call(chart, tab[0] + "_Click", null, EventArgs.Empty));
                    Assert.True(app.Ui(() => AppFixture.Get<Control>(chart, tab[1]).Visible), tab[1] + " is not shown");
                }
                // The market chart, chosen twice, has one line per runner.
                app.Ui(() => AppFixture.Call(chart, "marketChartLabel_Click", null, EventArgs.Empty));
                var marketChart = AppFixture.Get<System.Windows.Forms.DataVisualization.Charting.Chart>(AppFixture.Get(chart, "ucLiveGraph"), "graphChart");
                Assert.Equal(market.Selections.Select(s => s.Name), app.Ui(() => marketChart.Series.Select(s => s.Name).ToList()));
            }
            finally
            {
                app.Main.BetDefinition.LadderStakes = ladderStakes;
                app.Main.BetDefinition.ConfirmBet = confirm;
                CloseMarket(Race);
            }
            AssertNoViewErrors(errors);
        }

        /// <summary>
        /// chartCallback's once-a-second sample, fed a known back price series: the moving
        /// average with Bollinger bands (two population deviations), the EMA whose weight is
        /// 2/(samples+1), MACD (EMA12 - EMA26 seeded from the last EMA) with its 9-step signal,
        /// and RSI with Wilder's 14-step smoothing of gains and losses.
        /// </summary>
        [Fact]
        public void ChartCallbackComputesTheIndicatorSeries()
        {
            app.StartSession();
            // A market built by hand, not opened from the exchange. It is swapped into the markets
            // list so that chartCallback samples only this runner.
            var market = new Market("1.999", "7", "1", "Test", "Test", "Test", "1", "WIN", DateTime.Now, "UK", false, false, false, MarketBettingType.ODDS, string.Empty);
            market.StartMarket(app.Main);
            var selection = new Selection(1, market.Id, "Runner", 0, "7", false, null, "UK");
            market.Selections.Add(selection);
            var markets = new Util.SyncBindingList<Market> { market };
            var timer = AppFixture.Get<System.Threading.Timer>(app.Main, "chartTimer");
            object saved = AppFixture.Get(app.Main, "markets");
            double[] prices = { 2.0, 2.2, 2.1, 2.3 };
            try
            {
                SetField(app.Main, "markets", markets);
                // Stopped so the application's own ticks add no samples. Only the four calls below
                // may feed ChartData.
                timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                foreach (double price in prices)
                {
                    selection.BackOdd = price;
                    selection.LayOdd = price + 0.02;
                    AppFixture.Call(app.Main, "chartCallback", (object)null);
                    // Stopped again after every call. The one-shot restart in the finally block
                    // implies that the callback arms the timer itself.
                    timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                }
            }
            finally
            {
                SetField(app.Main, "markets", saved);
                // One shot after 1000 ms with no period, the state the callback is then left to
                // keep going.
                timer.Change(1000, System.Threading.Timeout.Infinite);
            }

            List<ChartData> data = selection.ChartData;
            Assert.Equal(prices, data.Select(d => d.BackOdd));
            ChartData last = data.Last();
            double mean = prices.Average();
            // Population deviation, dividing by the count and not count - 1. For 2.0, 2.2, 2.1,
            // 2.3: mean 2.15, squares .0225 + .0025 + .0025 + .0225 = .05, over 4 is .0125, so the
            // deviation is about 0.1118 and the bands are 2.15 ± 0.2236.
            double deviation = Math.Sqrt(prices.Sum(p => (p - mean) * (p - mean)) / prices.Length);
            Assert.Equal(mean, last.AvgMovel, 6);
            Assert.Equal(mean + 2 * deviation, last.MaxBollinger, 6);
            Assert.Equal(mean - 2 * deviation, last.MinBollinger, 6);

            double ema = prices[0], signal = 0;
            for (int i = 0; i < prices.Length; i++)
            {
                // Both MACD averages are seeded from the EMA before this sample's update, and from
                // zero at the first sample. That first MACD is 2*(2/13 - 2/27), about 0.1595.
                double previous = i == 0 ? 0 : ema;
                if (i > 0)
                    ema = prices[i] * 2 / (i + 1) + ema * (1 - 2d / (i + 1));
                double macd = prices[i] * 2 / 13 + previous * 11 / 13 - (prices[i] * 2 / 27 + previous * 25 / 27);
                // A weight of 2/10 is 2/(9+1), the 9-step signal.
                signal = macd * 2 / 10 + signal * 8 / 10;
                Assert.Equal(ema, data[i].EMA, 6);
                Assert.Equal(macd, data[i].BlackMACD, 6);
                Assert.Equal(signal, data[i].RedMACD, 6);
                Assert.Equal(macd - signal, data[i].BarsMACD, 6);
            }

            // Gains 0.2 and 0.2, a loss of 0.1: 0.2/14 then (0.2/14 * 13 + 0.2)/14 against 0.1/14.
            double gain = (0.2 / 14 * 13 + 0.2) / 14, loss = 0.1 / 14;
            // RSI is 0 at the first sample, with nothing to compare. It is 100 at the second,
            // which has a gain and no loss, and 66.67 at the third.
            Assert.Equal(new[] { 0, 100, 100 - 100 / (1 + 2d), 100 - 100 / (1 + gain / loss) }.Select(r => Math.Round(r, 6)), data.Select(d => Math.Round(d.RSI, 6)));

            // One candle so far: opened at the first price, its range and its last price.
            ChartData candle = selection.ChartCandlestick.Single();
            // All four samples fall in one candle: open 2.0, high 2.3, low 2.0, close 2.3.
            Assert.Equal(new[] { 2.0, 2.3, 2.0, 2.3 }, new[] { candle.Open, candle.High, candle.Low, candle.Close });
        }

        private static void SetField(object target, string name, object value)
        {
            Type type = target.GetType();
            System.Reflection.FieldInfo field = null;
            // The walk goes up the base types because GetField does not return private fields
            // declared by a base class.
            while (field == null && type != null)
            {
                field = type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
                type = type.BaseType;
            }
            // Throws if no class in the chain declares the field.
            field.SetValue(target, value);
        }

        private UCMultiBet ShowMultiBet()
        {
            var info = app.Main.ucSidebar.ucMarketInfo;
            app.Ui(() => AppFixture.Call(info, "viewButton_Click", AppFixture.Get(info, "multiButton"), EventArgs.Empty));
            UCMultiBet multiBet = AppFixture.Get<UCMultiBet>(AppFixture.Get(app.Main, "ucDetail"), "ucMultiBet");
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => multiBet.Visible && Items(multiBet).Count() == app.Main.CurrentMarket.Selections.Count)), "the multi-bet view did not show");
            return multiBet;
        }

        private static IEnumerable<UCMultiBetItem> Items(UCMultiBet multiBet)
        {
            return AppFixture.Get<Control>(multiBet, "contentPanel").Controls.OfType<UCMultiBetItem>();
        }

        private UCMultiBetItem Item(UCMultiBet multiBet, Selection selection)
        {
            return app.Ui(() => Items(multiBet).First(i => AppFixture.Get(i, "selection") == selection));
        }

        private void Tick(UCMultiBet multiBet, Selection selection)
        {
            UCMultiBetItem item = Item(multiBet, selection);
            app.Ui(() =>
            {
                AppFixture.Get<CheckBox>(item, "selectCheckBox").Checked = true;
                // Setting Checked does not raise Click, so the handler is called here.
                AppFixture.Call(item, "selectCheckBox_Click", null, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Overrides the runner's price with the row's odds spinner.
        /// </summary>
        private void SetOdd(UCMultiBet multiBet, Selection selection, double odd)
        {
            UCMultiBetItem item = Item(multiBet, selection);
            app.Ui(() =>
            {
                var spinner = AppFixture.Get<DomainUpDown>(item, "oddsDomainUpDown");
                // The odd must be exactly one of the row's listed odds. The assert below confirms
                // that the spinner took it.
                spinner.SelectedIndex = AppFixture.Get<System.Collections.ArrayList>(item, "odds").IndexOf(odd);
            });
            Assert.Equal(odd, selection.Odd);
        }

        private List<Order> Orders(string marketId)
        {
            var client = app.Main.BetfairClient;
            var result = client.BeginListMarketBook(new HashSet<string> { marketId }, null, OrderProjection.ALL, MatchProjection.NO_ROLLUP, "GBP", false, null, null);
            // Runners without orders have a null Orders list. Sorting by placed date then bet id
            // lets callers Skip the orders counted before.
            return client.EndListMarketBook(result).SelectMany(b => b.Runners).Where(r => r.Orders != null).SelectMany(r => r.Orders).OrderBy(o => o.PlacedDate).ThenBy(o => o.BetId).ToList();
        }

        private ExchangePrices Book(string marketId, long selectionId)
        {
            var client = app.Main.BetfairClient;
            var projection = new PriceProjection { PriceData = new HashSet<PriceData> { PriceData.EX_ALL_OFFERS } };
            var result = client.BeginListMarketBook(new HashSet<string> { marketId }, projection, OrderProjection.ALL, MatchProjection.NO_ROLLUP, "GBP", false, null, null);
            return client.EndListMarketBook(result).SelectMany(b => b.Runners).First(r => r.SelectionId == selectionId).ExchangePrices;
        }

        private static void AssertNoViewErrors(string before)
        {
            // Errors() is cumulative. Cutting off the snapshot taken at the start leaves only this
            // test's errors, which holds as long as the log only grows.
            string errors = AppFixture.Errors().Substring(before.Length);
            Assert.False(ViewClasses.Any(c => errors.Contains(c)), errors);
        }

        private Market OpenMarket(string marketId)
        {
            app.Ui(() => app.Main.GetMarketAsyncRequest(marketId, "UK"));
            Market market = null;
            // Every runner must have a back or lay price before the price assertions run.
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => AppFixture.Get(app.Main, "markets") != null && (market = app.Main.CurrentMarket) != null && market.Id == marketId
                && AppFixture.Get<Control>(app.Main, "ucDetail").Visible && market.Selections.All(s => s.BackOdd.HasValue || s.LayOdd.HasValue))), "the market did not open");
            return market;
        }

        private UCMarketButton MarketButton(string marketId)
        {
            // Null when the market is not open, which CloseMarket allows.
            return AppFixture.Get<Control>(app.Main.ucMenu, "marketsPanel").Controls.OfType<UCMarketButton>().FirstOrDefault(b => b.MarketId == marketId);
        }

        private void CloseMarket(string marketId)
        {
            app.Ui(() =>
            {
                var button = MarketButton(marketId);
                if (button != null)
                    app.Main.ucMenu.RemoveMarket(button);
            });
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Main.ucHome.Visible)), "the home view did not return");
        }
    }
}
