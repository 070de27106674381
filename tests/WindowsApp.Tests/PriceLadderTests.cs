using CALTADEX.WindowsApp.Betfair;
using Xunit;

namespace CALTADEX.WindowsApp.Tests
{
    public class PriceLadderTests
    {
        [Fact]
        public void LadderHasTheExchangeIncrements()
        {
            // The ladder holds 350 prices from 1.01 to 1000, and its step widens as the price
            // rises. The GetOdd checks below show steps of 0.02 above 2, 0.05 above 3, 0.1 above 4
            // and 10 above 100.
            Assert.Equal(350, BetfairService.BetfairOdds.Count);
            Assert.Equal(1.01, (double)BetfairService.BetfairOdds[0]);
            Assert.Equal(1000.0, (double)BetfairService.BetfairOdds[BetfairService.BetfairOdds.Count - 1]);
            Assert.Equal(2.02, BetfairService.GetOdd(2.0, 1));
            Assert.Equal(3.05, BetfairService.GetOdd(3.0, 1));
            Assert.Equal(4.1, BetfairService.GetOdd(4.0, 1));
            Assert.Equal(110.0, BetfairService.GetOdd(100, 1));
        }

        /// <summary>
        /// 2.5 plus three steps of 0.02 gives 2.56. Moves that would pass an end stop there: 1.02
        /// less five ticks gives 1.01, and 990 plus five ticks gives 1000.
        /// </summary>
        [Theory]
        [InlineData(2.5, 3, 2.56)]
        [InlineData(1.02, -5, 1.01)]
        [InlineData(990, 5, 1000)]
        public void PriceMovesByTicksAndStopsAtTheEnds(double odd, int ticks, double expected)
        {
            Assert.Equal(expected, BetfairService.GetOdd(odd, ticks));
        }

        [Fact]
        public void OffLadderPricesSnapToTheNearestAndEndsHoldTheirIndex()
        {
            // 2.515001 is nearer 2.52 than 2.50, and 5.43 is nearer 5.4 than 5.5.
            Assert.Equal(2.52, BetfairService.GetRealOdd(2.515001));
            Assert.Equal(5.4, BetfairService.GetRealOdd(5.43));
            // A price outside the ladder gets the index of the nearest end, never -1.
            Assert.Equal(0, BetfairService.GetOddIndex(1.0));
            Assert.Equal(BetfairService.BetfairOdds.Count - 1, BetfairService.GetOddIndex(5000));
            Assert.Equal(BetfairService.BetfairOdds.IndexOf(BetfairService.GetRealOdd(7.15)), BetfairService.GetOddIndex(7.15));
        }
    }
}
