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
    public class BettingTests
    {
        private const string MarketId = "1.100000003";
        private const long Tottenham = 48224;
        private const int Row = 0;
        private readonly AppFixture app;

        public BettingTests(AppFixture app)
        {
            this.app = app;
            // Code run through Invoke may take the calling thread's culture: the test thread uses
            // the program's, as its own threads do.
            Util.CultureManager.SetCurrentThreadCulture();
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
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.BetsBack.Count > backBets && s.LevelStake < 0)), "the back bet was not matched");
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
                Assert.Equal(string.Empty, NewErrors(errors));
            }
            finally
            {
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
                Assert.Equal(whatIf + 4 * (odd - 1) - 2 * (back - 1), app.Ui(() => s.ProfitWhatIf), 2);

                int unmatched = app.Ui(() => market.UnmatchedBets.Count);
                app.Ui(() => AppFixture.Call(form, "yesImageButton_Click", null, EventArgs.Empty));
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => market.UnmatchedBets.Count > unmatched)), "the bet did not reach the unmatched list");
                Bet bet = app.Ui(() => market.UnmatchedBets.First());
                Assert.Equal(new object[] { Side.BACK, odd, 4.0 }, new object[] { bet.Side, bet.Odd, bet.Stake });
                Assert.False(app.Ui(() => form.Visible || grid.Columns["SelectionProfitWhatIf"].Visible));
                Assert.Equal(string.Empty, NewErrors(errors));
            }
            finally
            {
                app.Ui(() => app.Main.BetDefinition.ConfirmBet = false);
                CancelAll(market);
                CloseMarket();
            }
        }

        private Market OpenMarket()
        {
            app.StartSession();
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

        private double[] Profits(Market market)
        {
            return app.Ui(() => market.Selections.Select(l => l.Profit).ToArray());
        }

        private void CancelAll(Market market)
        {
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
