/*
 * Holds one matched entry as a label, an odd and a stake amount, all settable, with StakesText
 * giving the stake as a whole number for display.
 */
using System;

namespace CALTADEX.WindowsApp.Betfair {
    public class MatchedInfo {
        string matched;
        double odd;
        double stakes;

        public MatchedInfo(string matched, double odd, double stakes) {
            this.matched = matched;
            this.odd = odd;
            this.stakes = stakes;
        }

        public string Matched {
            get {
                return matched;
            }
            set {
                matched = value;
            }
        }

        public double Odd {
            get {
                return odd;
            }
            set {
                odd = value;
            }
        }

        public double Stakes {
            get {
                return stakes;
            }
            set {
                stakes = value;
            }
        }

        public string StakesText {
            get {
                // Math.Round with no mode rounds halves to the even neighbour, so 2.5 shows "2"
                // and 3.5 shows "4". The string has no decimals and uses the current culture.
                return Math.Round(stakes).ToString();
            }
        }
    }
}
