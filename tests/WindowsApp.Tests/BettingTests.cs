using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.UserControls;
using TL.BetfairAPI.TO;
using Xunit;

namespace CALTADEX.WindowsApp.Tests
{
    /// <summary>
    /// Betting from the grid and the confirmation dialog, the order pipeline, the reconciliation
    /// of matched and unmatched bets, their cancelling and editing, and practice mode, on the
    /// stand-in's market 1.100000003 (Tottenham v Everton, not in play). Other tests may have
    /// bets on the same market, so the figures are compared as changes.
    /// </summary>
    [Collection("App")]
    public class BettingTests : IDisposable
    {
        private const string MarketId = "1.100000003";
        private const long Tottenham = 48224;
        private const int Row = 0;
        private readonly AppFixture app;
        private readonly int pricesInterval = Properties.Settings.Default.PricesIntervalSetting;
        private readonly object[] settings;

        public BettingTests(AppFixture app)
        {
            this.app = app;
            // Prices, and with them the bets, are read in four times a second, to keep the
            // tests short.
            Properties.Settings.Default.PricesIntervalSetting = 250;
            // The bet settings the tests count on, as a new installation has them.
            BetDefinition bets = app.Main.BetDefinition;
            this.settings = new object[] { bets.CurrentStake, bets.BetStakingMode, bets.ConfirmBet, bets.RightClickBet, bets.TickOffset, bets.StopLoss, bets.BetPersistence };
            app.Ui(() =>
            {
                bets.CurrentStake = 2;
                bets.BetStakingMode = Util.StakingMode.STAKE;
                bets.ConfirmBet = bets.RightClickBet = false;
                bets.TickOffset = bets.StopLoss = 0;
                bets.BetPersistence = PersistenceType.LAPSE;
            });
            // Code run through Invoke may take the calling thread's culture: the test thread uses
            // the program's, as its own threads do.
            Util.CultureManager.SetCurrentThreadCulture();
        }

        public void Dispose()
        {
            Properties.Settings.Default.PricesIntervalSetting = this.pricesInterval;
            BetDefinition bets = app.Main.BetDefinition;
            app.Ui(() =>
            {
                bets.CurrentStake = (double)settings[0];
                bets.BetStakingMode = (Util.StakingMode)settings[1];
                bets.ConfirmBet = (bool)settings[2];
                bets.RightClickBet = (bool)settings[3];
                bets.TickOffset = (int)settings[4];
                bets.StopLoss = (int)settings[5];
                bets.BetPersistence = (PersistenceType)settings[6];
            });
        }

        [Fact]
        public void GridClickBetsTheCurrentStakeAndTheLevelColumnLevelsTheRunner()
        {
            Market market = OpenMarket();
            int errors = AppFixture.Errors().Length;
            try
            {
                Selection s = market.Selections.First(l => l.Id == Tottenham);
                double back = app.Ui(() => s.BackOdd.Value);
                double[] before = Profits(market);
                int backBets = app.Ui(() => market.BetsBack.Count);

                Click(Row, "SelectionBackOdd", MouseButtons.Left);
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsBack.Count > backBets && Math.Abs(s.LevelStake - OpenStake(market)) < 0.001)), "the back bet was not matched");
                double[] afterBack = Profits(market);
                Assert.Equal(before[0] + 2 * (back - 1), afterBack[0], 2);
                Assert.Equal(before[1] - 2, afterBack[1], 2);
                // The matched bet is listed in the back-bets widget, which opened by itself.
                UCBackBets widget = AppFixture.Get<UCBackBets>(app.Main.ucSidebar.ucMarketInfo, "ucBackBets");
                Assert.True(app.Ui(() => widget.Height > 30 && AppFixture.Get<DataGridView>(widget, "backBetsDataGridView").Rows.Count == market.BetsBack.Count));

                // Level: a lay of the runner's open stake at its lay price.
                double lay = app.Ui(() => s.LayOdd.Value);
                double levelStake = app.Ui(() => s.LevelStake);
                int layBets = app.Ui(() => market.BetsLay.Count);
                Click(Row, "SelectionLevel", MouseButtons.Left);
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsLay.Count > layBets && Math.Abs(s.LevelStake) < 0.001)), "the level bet was not matched");
                double[] afterLay = Profits(market);
                Assert.Equal(afterBack[0] - (-levelStake) * (lay - 1), afterLay[0], 2);
                Assert.Equal(afterBack[1] + (-levelStake), afterLay[1], 2);

                // A right click bets the other side at the clicked price.
                app.Ui(() => app.Main.BetDefinition.RightClickBet = true);
                HashSet<string> known = new HashSet<string>(Orders().Select(l => l.BetId));
                back = app.Ui(() => s.BackOdd.Value);
                Click(Row, "SelectionBackOdd", MouseButtons.Right);
                Assert.True(AppFixture.WaitFor(() => Orders().Any(l => !known.Contains(l.BetId) && l.Side == Side.LAY && l.Price == back && l.Size == 2)), "the lay bet was not placed");
                Assert.Equal(string.Empty, NewErrors(errors));
            }
            finally
            {
                app.Ui(() => app.Main.BetDefinition.RightClickBet = false);
                CancelAll(market);
                CloseMarket();
            }
        }

        [Fact]
        public void PlaceBetFormShowsTheProfitAndPlacesWhatItShows()
        {
            Market market = OpenMarket();
            int errors = AppFixture.Errors().Length;
            try
            {
                app.Ui(() => app.Main.BetDefinition.ConfirmBet = true);
                Selection s = market.Selections.First(l => l.Id == Tottenham);
                double back = app.Ui(() => s.BackOdd.Value);
                Click(Row, "SelectionBackOdd", MouseButtons.Left);
                PlaceBetForm form = app.WaitForForm<PlaceBetForm>();
                DataGridView grid = AppFixture.Get<DataGridView>(Grid, "infoDataGridView");
                Assert.True(app.Ui(() => grid.Columns["SelectionProfitWhatIf"].Visible));
                double whatIf = app.Ui(() => s.ProfitWhatIf);

                // One tick up the price ladder and a stake of 4: the profit shown and the what-if
                // column follow.
                double odd = BetfairService.GetOdd(back, 1);
                app.Ui(() =>
                {
                    form.oddsDomainUpDown.UpButton();
                    AppFixture.Get<TextBox>(form, "stakeTextBox").Text = "4";
                });
                Assert.Equal((4 * (odd - 1) * app.Main.BFCommission).ToString("C"), app.Ui(() => AppFixture.Get<Label>(form, "profitLabel").Text));
                Assert.InRange(app.Ui(() => s.ProfitWhatIf) - (whatIf + 4 * (odd - 1) - 2 * (back - 1)), -0.001, 0.001);

                int unmatched = app.Ui(() => market.UnmatchedBets.Count);
                app.Ui(() => AppFixture.Call(form, "yesImageButton_Click", null, EventArgs.Empty));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.UnmatchedBets.Count > unmatched)), "the bet did not reach the unmatched list");
                Bet bet = app.Ui(() => market.UnmatchedBets.First());
                Assert.Equal(new object[] { Side.BACK, odd, 4.0 }, new object[] { bet.Side, bet.Odd, bet.Stake });
                Assert.False(app.Ui(() => form.Visible || grid.Columns["SelectionProfitWhatIf"].Visible));

                // A lay's stop-loss percentage is of its liability, also with no tick offset:
                // 10% of stake × (odd − 1) is the price 1 + 0.9 × (odd − 1).
                app.Ui(() =>
                {
                    market.BetDefinition.StopLoss = 10;
                    market.BetDefinition.StopLossStake = true;
                    market.BetDefinition.HedgeStopLoss = false;
                });
                Click(Row, "SelectionLayOdd", MouseButtons.Left);
                form = app.WaitForForm<PlaceBetForm>();
                double layOdd = app.Ui(() =>
                {
                    form.oddsDomainUpDown.DownButton();
                    return Convert.ToDouble(form.oddsDomainUpDown.Text);
                });
                app.Ui(() => AppFixture.Call(form, "yesImageButton_Click", null, EventArgs.Empty));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.UnmatchedBets.Any(l => l.Side == Side.LAY))), "the lay bet did not reach the unmatched list");
                int ticks = BetfairService.GetOddIndex(layOdd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(1 + 0.9 * (layOdd - 1))) + 1;
                Assert.Equal(ticks, app.Ui(() => market.UnmatchedBets.First(l => l.Side == Side.LAY).StopLoss));
                Assert.Equal(string.Empty, NewErrors(errors));
            }
            finally
            {
                app.Ui(() =>
                {
                    market.BetDefinition.StopLoss = 0;
                    market.BetDefinition.StopLossStake = false;
                });
                app.Ui(() => app.Main.BetDefinition.ConfirmBet = false);
                CancelAll(market);
                CloseMarket();
            }
        }

        [Fact]
        public void BelowTheMinimumStakeTheOrderIsPlacedAtTheMinimumReducedAndRepriced()
        {
            Market market = OpenMarket();
            try
            {
                HashSet<string> known = new HashSet<string>(Orders().Select(l => l.BetId));
                app.Ui(() => app.Main.PlaceBet(NewBet(Side.BACK, 3.0, 1)));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.UnmatchedBets.Any(l => l.Odd == 3.0 && l.Stake == 1))), "the bet did not reach the unmatched list");
                // The minimum stake (2) went out at 1000, was cut by 1, and the rest was moved to
                // the price asked for.
                List<Order> placed = Orders().Where(l => !known.Contains(l.BetId)).OrderBy(l => l.BetId).ToList();
                Assert.Equal(2, placed.Count);
                Assert.Equal(new object[] { 1000.0, 2.0, 0.0, 2.0 }, new object[] { placed[0].Price, placed[0].Size, placed[0].SizeRemaining, placed[0].SizeCancelled });
                Assert.Equal(new object[] { 3.0, 1.0, 1.0, OrderStatus.EXECUTABLE }, new object[] { placed[1].Price, placed[1].Size, placed[1].SizeRemaining, placed[1].Status });
            }
            finally
            {
                CancelAll(market);
                CloseMarket();
            }
        }

        [Fact]
        public void RefusedOrdersAndStakesPlaceNothing()
        {
            Market market = OpenMarket();
            int count = Orders().Count;
            try
            {
                // A price off the price ladder: the exchange's error code is shown.
                app.Ui(() => app.Main.PlaceBet(NewBet(Side.BACK, 3.01, 2)));
                MessageForm message = app.WaitForForm<MessageForm>();
                Assert.Contains("INVALID_ODDS", app.Ui(() => string.Join(" ", Controls(message).Select(l => l.Text))));
                app.Answer<MessageForm>(DialogResult.OK);

                // A zero stake is dropped and the dialog closes; an empty one is not taken and
                // the dialog stays open.
                app.Ui(() => app.Main.BetDefinition.ConfirmBet = true);
                foreach (string stake in new[] { "0", "" })
                {
                    Click(Row, "SelectionLayOdd", MouseButtons.Left);
                    PlaceBetForm form = app.WaitForForm<PlaceBetForm>();
                    app.Ui(() =>
                    {
                        AppFixture.Get<TextBox>(form, "stakeTextBox").Text = stake;
                        AppFixture.Call(form, "yesImageButton_Click", null, EventArgs.Empty);
                    });
                    Assert.Equal(stake.Length == 0, app.Ui(() => form.Visible));
                    app.Ui(() => form.Close());
                }
                Assert.Equal(count, Orders().Count);
            }
            finally
            {
                app.Ui(() => app.Main.BetDefinition.ConfirmBet = false);
                CloseMarket();
            }
        }

        [Fact]
        public void UnmatchedBetsAreEditedAndCancelledFromThePanel()
        {
            Market market = OpenMarket();
            int errors = AppFixture.Errors().Length;
            UCUnmatchedBets panel = AppFixture.Get<UCUnmatchedBets>(app.Main.ucSidebar.ucMarketInfo, "ucUnmatchedBets");
            try
            {
                app.Ui(() => app.Main.PlaceBet(NewBet(Side.BACK, 3.0, 2)));
                Bet bet = WaitForUnmatched(market, Side.BACK, 3.0);

                // Edit: one tick up and a stake of 3; the bet is cancelled and placed anew.
                ClickUnmatched(panel, bet, "OddText");
                app.Ui(() =>
                {
                    AppFixture.Get<DomainUpDown>(panel, "oddsDomainUpDown").UpButton();
                    AppFixture.Get<TextBox>(panel, "stakeTextBox").Text = "3";
                    AppFixture.Call(panel, "okPictureBox_Click", null, EventArgs.Empty);
                });
                Bet edited = WaitForUnmatched(market, Side.BACK, 3.05);
                Assert.Equal(3, edited.Stake);
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => !market.UnmatchedBets.Contains(bet))));
                Assert.Equal(OrderStatus.EXECUTION_COMPLETE, Orders().First(l => l.BetId == bet.Id).Status);

                // An empty stake fails before anything is sent: the bet stays at the exchange.
                ClickUnmatched(panel, edited, "OddText");
                app.Ui(() =>
                {
                    AppFixture.Get<TextBox>(panel, "stakeTextBox").Text = string.Empty;
                    AppFixture.Call(panel, "okPictureBox_Click", null, EventArgs.Empty);
                });
                Assert.False(AppFixture.WaitFor(() => Orders().First(l => l.BetId == edited.Id).Status != OrderStatus.EXECUTABLE, 2000), "the bet was cancelled");
                errors = AppFixture.Errors().Length;

                // The remove column cancels the bet.
                ClickUnmatched(panel, edited, "RemoveBet");
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => !market.UnmatchedBets.Contains(edited))), "the bet was not cancelled");
                Assert.Equal(3, Orders().First(l => l.BetId == edited.Id).SizeCancelled);
                Assert.Equal(string.Empty, NewErrors(errors));
            }
            finally
            {
                CancelAll(market);
                CloseMarket();
            }
        }

        [Fact]
        public void CancelAllAndTheShortcutKeysCancelTheirSideOfTheUnmatchedBets()
        {
            Market market = OpenMarket();
            bool shortcuts = Properties.Settings.Default.AllowShortcutKeys;
            try
            {
                app.Ui(() => app.Main.PlaceBet(NewBet(Side.BACK, 3.0, 2)));
                app.Ui(() => app.Main.PlaceBet(NewBet(Side.LAY, 1.5, 2)));
                Bet back = WaitForUnmatched(market, Side.BACK, 3.0);
                Bet lay = WaitForUnmatched(market, Side.LAY, 1.5);

                // The key for back bets cancels the back bets only.
                Properties.Settings.Default.AllowShortcutKeys = true;
                app.Ui(() => AppFixture.Call(app.Main, "MainForm_KeyPress", app.Main, new KeyPressEventArgs(Properties.Settings.Default.KeyCancelBackBets.ToLower()[0])));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => !market.UnmatchedBets.Contains(back))), "the back bet was not cancelled");
                Assert.True(app.Ui(() => market.UnmatchedBets.Contains(lay)));

                // Cancel all sends every unmatched bet of the market.
                app.Ui(() => app.Main.PlaceBet(NewBet(Side.BACK, 3.0, 2)));
                back = WaitForUnmatched(market, Side.BACK, 3.0);
                List<string> ids = app.Ui(() => market.UnmatchedBets.Select(l => l.Id).ToList());
                app.Ui(() => AppFixture.Call(AppFixture.Get<UCUnmatchedBets>(app.Main.ucSidebar.ucMarketInfo, "ucUnmatchedBets"), "cancelBetsLabel_Click", null, EventArgs.Empty));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.UnmatchedBets.Count == 0)), "the bets were not cancelled");
                Assert.All(Orders().Where(l => ids.Contains(l.BetId)), l => Assert.Equal(l.Size, l.SizeCancelled));
                Assert.Contains(back.Id, ids);
                Assert.Contains(lay.Id, ids);
            }
            finally
            {
                Properties.Settings.Default.AllowShortcutKeys = shortcuts;
                CloseMarket();
            }
        }

        [Fact]
        public void PracticeBetsAreMatchedByPriceAndByTheQueueWithoutOrders()
        {
            Market market = OpenMarket();
            int count = Orders().Count;
            Selection s = market.Selections.First(l => l.Id == Tottenham);
            try
            {
                TrainingMode(true);
                Assert.True(app.Ui(() => market.BetsBack.Count == 0 && s.Profit == 0));

                // A click on the back price is matched at once by the price.
                double back = app.Ui(() => s.BackOdd.Value);
                Click(Row, "SelectionBackOdd", MouseButtons.Left);
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsBack.Count == 1)), "the practice bet was not matched");
                Assert.Equal(2 * (back - 1), app.Ui(() => s.Profit), 2);

                // Above the price it waits behind the volume offered there (50), and the volume
                // traded there since (65) takes the queue and 5 of its 10.
                app.Ui(() => s.UpdateLadder(Prices(back, 50, 100), app.Main.BetDefinition.WOMMode));
                app.Ui(() => app.Main.PlaceBet(NewBet(Side.BACK, 3.0, 10)));
                Bet bet = WaitForUnmatched(market, Side.BACK, 3.0);
                // The worker that placed it queues it on the ladder just after.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => s.LadderData.First(l => l.Odd == 3.0).TrainingQueue) == 60), "the practice bet was not queued behind 50");
                app.Ui(() => s.UpdateLadder(Prices(back, 50, 165), app.Main.BetDefinition.WOMMode));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsBack.Count == 2)), "the queue did not match the bet");
                Assert.Equal(new[] { 5.0, 5.0 }, app.Ui(() => new[] { market.BetsBack.First().Stake, bet.Stake }));

                // A cancel only flags the bet, and it leaves the list at the next check.
                app.Ui(() => app.Main.CancelBetAsyncRequest(new List<Bet> { bet }));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.UnmatchedBets.Count == 0)), "the practice bet was not cancelled");
                Assert.Equal(count, Orders().Count);

                // Back in real mode, the practice bets are gone and the real ones read in again.
                TrainingMode(false);
                Assert.True(AppFixture.WaitFor(() => Reconciled(market)), "the real bets were not read in again");
            }
            finally
            {
                TrainingMode(false);
                CloseMarket();
            }
        }

        private void TrainingMode(bool on)
        {
            if (app.Ui(() => app.Main.IsTrainingMode) == on)
                return;
            app.Ui(() => app.Main.BeginInvoke(new Action(() => AppFixture.Call(app.Main.ucSidebar.ucAccountInfo, "trainingModeButton_Click", null, EventArgs.Empty))));
            app.Answer<MessageForm>(DialogResult.Yes);
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Main.IsTrainingMode) == on));
        }

        /// <summary>
        /// A price ladder as the ladder view's refresh gets it: the best back price, an offer
        /// to lay at 3.0 and the volume traded at 3.0.
        /// </summary>
        private static ExchangePrices Prices(double back, double layAt3, double tradedAt3)
        {
            return new ExchangePrices
            {
                AvailableToBack = new List<PriceSize> { new PriceSize { Price = back, Size = 400 } },
                AvailableToLay = new List<PriceSize> { new PriceSize { Price = 3.0, Size = layAt3 } },
                TradedVolume = new List<PriceSize> { new PriceSize { Price = 3.0, Size = tradedAt3 } }
            };
        }

        private Bet NewBet(Side side, double odd, double stake)
        {
            return new Bet(DateTime.Now.Ticks.ToString(), "0", MarketId, Tottenham, side, odd, stake, false, DateTime.Now, PersistenceType.LAPSE, 0, false, "UK");
        }

        private Bet WaitForUnmatched(Market market, Side side, double odd)
        {
            Bet bet = null;
            Assert.True(AppFixture.WaitFor(() => (bet = app.Ui(() => market.UnmatchedBets.FirstOrDefault(l => l.Side == side && l.Odd == odd))) != null), "the bet did not reach the unmatched list");
            return bet;
        }

        private void ClickUnmatched(UCUnmatchedBets panel, Bet bet, string column)
        {
            app.Ui(() =>
            {
                DataGridView grid = AppFixture.Get<DataGridView>(panel, "betsDataGridView");
                int row = grid.Rows.Cast<DataGridViewRow>().First(l => bet.Id.Equals(l.Cells["Id"].Value)).Index;
                AppFixture.Call(panel, "betsDataGridView_CellClick", grid, new DataGridViewCellEventArgs(grid.Columns[column].Index, row));
            });
        }

        private static IEnumerable<Control> Controls(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(l => new[] { l }.Concat(Controls(l)));
        }

        /// <summary>
        /// The account's orders on the market, as the exchange has them.
        /// </summary>
        private List<Order> Orders()
        {
            return Book().Runners.SelectMany(l => l.Orders).ToList();
        }

        private Market OpenMarket()
        {
            app.StartSession();
            TrainingMode(false);
            app.Ui(() => app.Main.GetMarketAsyncRequest(MarketId, "UK"));
            Market market = null;
            Assert.True(AppFixture.WaitFor(() => (market = app.Ui(() => AppFixture.Get(app.Main, "markets") == null ? null : app.Main.CurrentMarket)) != null && market.Id == MarketId && app.Ui(() => Grid.Visible)), "the market did not open");
            // The account's bets on the market are read in from the exchange with the prices.
            Assert.True(AppFixture.WaitFor(() => Reconciled(market)), "the market's bets were not read in");
            return market;
        }

        private bool Reconciled(Market market)
        {
            IList<Runner> runners = Book().Runners;
            return app.Ui(() => market.Selections.All(l => l.BackOdd != null)
                && market.BetsBack.Count + market.BetsLay.Count == runners.Sum(l => l.Matches.Count)
                && market.UnmatchedBets.Count == runners.Sum(l => l.Orders.Count(o => o.Status == OrderStatus.EXECUTABLE)));
        }

        /// <summary>
        /// The market as the exchange has it, with the account's orders and matches.
        /// </summary>
        private MarketBook Book()
        {
            TL.BetfairAPI.Client client = app.Main.BetfairClient;
            IAsyncResult result = client.BeginListMarketBook(new HashSet<string> { MarketId }, new PriceProjection { PriceData = new HashSet<PriceData> { PriceData.EX_BEST_OFFERS } }, OrderProjection.ALL, MatchProjection.NO_ROLLUP, "GBP", false, null, null);
            return client.EndListMarketBook(result).First();
        }

        /// <summary>
        /// Laid less backed on the runner: what its Level column offers to close.
        /// </summary>
        private double OpenStake(Market market)
        {
            return Math.Round(market.BetsLay.Where(l => l.SelectionId == Tottenham).Sum(l => l.Stake) - market.BetsBack.Where(l => l.SelectionId == Tottenham).Sum(l => l.Stake), 2);
        }

        private double[] Profits(Market market)
        {
            return app.Ui(() => market.Selections.Select(l => l.Profit).ToArray());
        }

        private void CancelAll(Market market)
        {
            Assert.True(AppFixture.WaitFor(() => Reconciled(market)), "the market's bets were not read in");
            app.Ui(() => app.Main.CancelBetAsyncRequest(market.UnmatchedBets.ToList()));
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.UnmatchedBets.Count == 0)), "the unmatched bets were not cancelled");
        }

        private UCGrid Grid
        {
            get { return AppFixture.Get<UCDetail>(app.Main, "ucDetail").ucGrid; }
        }

        private void Click(int row, string column, MouseButtons button)
        {
            app.Ui(() =>
            {
                DataGridView grid = AppFixture.Get<DataGridView>(Grid, "infoDataGridView");
                AppFixture.Call(Grid, "infoDataGridView_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(grid.Columns[column].Index, row, 1, 1, new MouseEventArgs(button, 1, 1, 1, 0)));
            });
        }

        /// <summary>
        /// The errors reported since the given length of the log, less the failed fetches from
        /// hosts that can't be reached here.
        /// </summary>
        private static string NewErrors(int from)
        {
            string log = AppFixture.Errors();
            log = log.Length > from ? log.Substring(from) : string.Empty;
            return string.Concat(Regex.Split(log, @"(?m)^(?=\d{4}-\d\d-\d\d \d\d:\d\d:\d\d )").Where(l => !l.Contains("System.Net.WebException")));
        }

        private void CloseMarket()
        {
            app.Ui(() =>
            {
                Control panel = AppFixture.Get<Control>(app.Main.ucMenu, "marketsPanel");
                UCMarketButton button = panel.Controls.OfType<UCMarketButton>().FirstOrDefault(l => l.MarketId == MarketId);
                if (button != null)
                    app.Main.ucMenu.RemoveMarket(button);
            });
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Main.ucHome.Visible)), "the home view did not come back");
        }
    }
}
