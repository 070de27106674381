using System;
using System.Collections.Generic;
using System.Linq;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Util;
using TL.BetfairAPI.TO;
using Xunit;

namespace CALTADEX.WindowsApp.Tests
{
    /// <summary>
    /// Pure model checks: no app window or session is needed.
    /// </summary>
    public class ModelTests
    {
        private static Selection NewSelection(bool fractionalOdds = false)
        {
            return new Selection(47972, "1.100000001", "Arsenal", 0, "1", fractionalOdds, null, "UK");
        }

        private static ExchangePrices Prices()
        {
            // The back offers are out of order on purpose, so the grid has to sort them. Best back
            // is the highest price (2.04) and best lay the lowest (2.06). With only two lay
            // offers, the third lay level stays null.
            return new ExchangePrices
            {
                AvailableToBack = new List<PriceSize> { new PriceSize { Price = 2.0, Size = 50 }, new PriceSize { Price = 2.04, Size = 100 }, new PriceSize { Price = 2.02, Size = 30 } },
                AvailableToLay = new List<PriceSize> { new PriceSize { Price = 2.1, Size = 20 }, new PriceSize { Price = 2.06, Size = 60 } },
                TradedVolume = new List<PriceSize> { new PriceSize { Price = 2.04, Size = 500 } }
            };
        }

        [Fact]
        public void FractionalOddsText()
        {
            // Decimal odds less the stake, in lowest terms: 2.5 gives 1.5, which is 3/2, and 1.01
            // gives 1/100. Evens-less 1.0 gives 0/1.
            Assert.Equal("3/2", ToolKit.Fractional(2.5));
            Assert.Equal("1/100", ToolKit.Fractional(1.01));
            Assert.Equal("0/1", ToolKit.Fractional(1.0));
        }

        [Fact]
        public void MinimumStakeFollowsTheCurrency()
        {
            // The currency code is taken in lower case here; null falls back to 2.
            Assert.Equal(4, BetfairService.GetMinimumStake("usd"));
            Assert.Equal(2, BetfairService.GetMinimumStake(null));
        }

        [Fact]
        public void SavedUsernameRoundTripsAndNeedsTheKey()
        {
            string cipher = AES.Encrypt("demo", string.Empty, "YOUR_SETTINGS_ENCRYPTION_KEY");
            Assert.NotEqual("demo", cipher);
            Assert.Equal("demo", AES.Decrypt(cipher, string.Empty, "YOUR_SETTINGS_ENCRYPTION_KEY"));
            // ThrowsAny also catches the failure of the inner Assert.Equal. The test so passes
            // whether a wrong key throws or decrypts to some other text.
            Assert.ThrowsAny<Exception>(() => Assert.Equal("demo", AES.Decrypt(cipher, string.Empty, "another key")));
        }

        [Fact]
        public void TeamNamesMatchLooselyAndTennisBySurname()
        {
            Assert.True(ToolKit.CompareTeams("1", "Real Madrid", "real madrid"));
            // Sport "2" matches on the surname, so an initial in place of the first name still
            // matches.
            Assert.True(ToolKit.CompareTeams("2", "Novak Djokovic", "N. Djokovic"));
            Assert.False(ToolKit.CompareTeams("1", "Arsenal", "Chelsea"));
        }

        [Fact]
        public void MarketStatusTextFollowsStatusAndInPlay()
        {
            // Suspended outranks in-play: the last assert has InPlay still true.
            Market market = new Market("1.1", "1", "10", "Match Odds", "A v B", string.Empty, "100", "MATCH_ODDS", DateTime.Now, "UK", false, true, false, MarketBettingType.ODDS, string.Empty);
            market.Status = MarketStatus.OPEN;
            Assert.Equal(MainFormStrings.MarketActive, market.StatusText);
            market.InPlay = true;
            Assert.Equal(MainFormStrings.MarketLive, market.StatusText);
            market.Status = MarketStatus.SUSPENDED;
            Assert.Equal(MainFormStrings.MarketSuspended, market.StatusText);
        }

        [Fact]
        public void GridTakesTheBestPricesAndWeightOfMoney()
        {
            Selection selection = NewSelection();
            selection.UpdateGrid(Prices(), StakingMode.STANDARD);

            Assert.Equal(2.04, selection.BackOdd);
            Assert.Equal(2.02, selection.BackOdd2);
            Assert.Equal(2.0, selection.BackOdd3);
            Assert.Equal(2.06, selection.LayOdd);
            Assert.Null(selection.LayOdd3);
            Assert.Equal(100, selection.BackAmount);
            // Back total 50 + 100 + 30 = 180 and lay total 20 + 60 = 80, so 180 / 260.
            Assert.Equal(180.0 / 260, selection.BackOverround, 6);

            // In liability mode the lay side weighs its liabilities: 60 * 1.06 + 20 * 1.1.
            selection.UpdateGrid(Prices(), StakingMode.LIABILITY);
            Assert.Equal(180 / (180 + 63.6 + 22), selection.BackOverround, 6);
        }

        [Fact]
        public void LadderRowsCarryOffersAndVolumeAtTheirPrice()
        {
            Selection selection = NewSelection();
            // One row per exchange price, highest first, so row 0 is 1000.
            Assert.Equal(BetfairService.BetfairOdds.Count, selection.LadderData.Count);
            Assert.Equal(1000.0, selection.LadderData[0].Odd);

            selection.UpdateLadder(Prices(), StakingMode.STANDARD);
            LadderInfo row = selection.LadderData.First(l => l.Odd == 2.04);
            Assert.Equal(100, row.Back);
            Assert.Equal(500, row.Matched);
            Assert.Equal(60, selection.LadderData.First(l => l.Odd == 2.06).Lay);
            // A price with no offer reads 0, not null.
            Assert.Equal(0, selection.LadderData.First(l => l.Odd == 3.0).Back);
        }

        [Fact]
        public void QueueShrinksAsTheVolumeAtItsPriceTradesAndWaitsAmongTheOtherSidesOffers()
        {
            // A resting back bet waits among the lay offers at its price, a lay bet among the back ones.
            LadderInfo row = new LadderInfo(0, 100, 2.04, 0, 500);
            row.QueueSide = Side.BACK;
            row.Queue = 40;
            // 530 - 500 = 30 traded since the queue was set, so 40 falls to 10.
            row.SetMatched(530, 0);
            Assert.Equal(10, row.Queue);
            // OddText appends the queue after a bar.
            Assert.Equal("2.04|10", row.OddText);

            LadderInfo lay = new LadderInfo(0, 0, 2.04, 30, 500);
            lay.QueueSide = Side.LAY;
            lay.Queue = 40;
            // Only 5 traded would leave 35; it ends at 30, no more than the 30 offered among which
            // it waits.
            lay.SetMatched(505, 0);
            Assert.Equal(30, lay.Queue);

            LadderInfo practice = new LadderInfo(0, 100, 2.04, 0, 500);
            practice.TrainingQueue = 40;
            // The practice queue shrinks the same way without a QueueSide: 40 - 20 = 20.
            practice.SetMatched(520, 0);
            Assert.Equal(20, practice.TrainingQueue);
        }

        [Fact]
        public void BetTextsFollowSideAndOddsFormat()
        {
            Bet bet = new Bet("1", "0", "1.1", 47972, Side.LAY, 2.5, 10, false, DateTime.Now, PersistenceType.LAPSE, 0, true, "UK");
            Assert.Equal("LAY", bet.BetTypeText);
            // The bool before the last argument picks fractional text; false gives two decimals.
            Assert.Equal("3/2", bet.OddText);
            Bet followUp = new Bet("2", "0", "1.1", 47972, Side.BACK, 2.5, 10, false, DateTime.Now, PersistenceType.LAPSE, 0, "1|7", false, "UK");
            Assert.Equal("1|7", followUp.OriginalBet);
            Assert.Equal("2.50", followUp.OddText);
        }

        [Fact]
        public void CombinationsListEachSubsetOnce()
        {
            // Subsets come in lexicographic order; 4 choose 3 gives 4.
            List<IList<int>> all = new Combinations<int>(new[] { 1, 2, 3, 4 }, 3).ToList();
            Assert.Equal(4, all.Count);
            Assert.Equal(new[] { 1, 2, 3 }, all[0]);
            Assert.Equal(new[] { 2, 3, 4 }, all[3]);
        }

        [Fact]
        public void RaceLengthFromTheDistance()
        {
            Assert.Equal(200, BetfairService.HasHorseRacingTime("2m"));
            Assert.Equal(112, BetfairService.HasHorseRacingTime("1m1f"));
            // Zero where no length can be read from the text.
            Assert.Equal(0, BetfairService.HasHorseRacingTime("R4"));
        }
    }
}
