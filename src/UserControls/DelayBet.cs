/*
 * Groups a bet delay, an odd and a Side into one object; the constructor fills all three, and each
 * stays publicly settable.
 */
using TL.BetfairAPI.TO;

namespace CALTADEX.WindowsApp.UserControls
{
    public class DelayBet
    {
        public int betDelay { get; set; }
        public double betOdd { get; set; }
        public Side side { get; set; }

        public DelayBet(int betDelay, double betOdd, Side side)
        {
            this.betDelay = betDelay;
            this.betOdd = betOdd;
            this.side = side;
        }
    }
}
