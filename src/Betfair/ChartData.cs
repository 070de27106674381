/*
 * Stores one chart sample, stamped with the local time at which it was created. The two
 * constructors fill separate groups of fields. The sixteen-argument one sets the prices, matched
 * amount, bands, buy values and indicator values, while the four-argument one sets open, high, low
 * and close and sets Count to zero. Fields that the chosen constructor does not set keep their
 * default of zero. Only High, Low, Close and Count have setters, so an OHLC sample can be updated
 * after creation while its open value and every indicator stay fixed.
 */
using System;

namespace CALTADEX.WindowsApp.Betfair {
    public class ChartData {
        double backOdd;
        double layOdd;
        double matched;
        double avgMovel;
        double maxBollinger;
        double minBollinger;
        /// <summary>
        /// Both constructors set this from DateTime.Now, so it records the local time of
        /// construction rather than any time carried by the data.
        /// </summary>
        DateTime date;
        double backBuy;
        double layBuy;
        double ema;
        double blackMACD;
        double redMACD;
        double barsMACD;
        double rsi;
        double rsiWin;
        double rsiLoss;
        double wom;
        double open;
        double high;
        double low;
        double close;
        int count;

        /// <summary>
        /// Leaves open, high, low, close and count at zero, so those properties read 0 on a sample
        /// built here.
        /// </summary>
        public ChartData(double backOdd, double layOdd, double matched, double avgMovel, double maxBollinger, double minBollinger,
            double backBuy, double layBuy, double ema, double blackMACD, double redMACD, double barsMACD, double rsi, double rsiWin, double rsiLoss, double wom)
        {
            this.backOdd = backOdd;
            this.layOdd = layOdd;
            this.matched = matched;
            this.avgMovel = avgMovel;
            this.maxBollinger = maxBollinger;
            this.minBollinger = minBollinger;
            date = DateTime.Now;
            this.backBuy = backBuy;
            this.layBuy = layBuy;
            this.ema = ema;
            this.blackMACD = blackMACD;
            this.redMACD = redMACD;
            this.barsMACD = barsMACD;
            this.rsi = rsi;
            this.rsiWin = rsiWin;
            this.rsiLoss = rsiLoss;
            this.wom = wom;
        }

        /// <summary>
        /// Leaves every indicator field at zero, so BackOdd, RSI and the rest read 0 on a sample
        /// built here. Setting count to 0 matches its default.
        /// </summary>
        public ChartData(double open, double high, double low, double close)
        {
            this.open = open;
            this.high = high;
            this.low = low;
            this.close = close;
            count = 0;
            date = DateTime.Now;
        }

        public double BackOdd {
            get {
                return backOdd;
            }
        }

        public double LayOdd {
            get {
                return layOdd;
            }
        }

        public double Matched {
            get {
                return matched;
            }
        }

        public double AvgMovel {
            get {
                return avgMovel;
            }
        }

        public double MaxBollinger {
            get {
                return maxBollinger;
            }
        }

        public double MinBollinger {
            get {
                return minBollinger;
            }
        }

        public DateTime Date {
            get {
                return date;
            }
        }

        public double BackBuy {
            get {
                return backBuy;
            }
        }

        public double LayBuy {
            get {
                return layBuy;
            }
        }

        public double EMA {
            get {
                return ema;
            }
        }

        public double BlackMACD {
            get {
                return blackMACD;
            }
        }

        public double RedMACD {
            get {
                return redMACD;
            }
        }

        public double BarsMACD {
            get {
                return barsMACD;
            }
        }

        public double RSI {
            get {
                return rsi;
            }
        }

        public double RSIWin {
            get {
                return rsiWin;
            }
        }

        public double RSILoss {
            get {
                return rsiLoss;
            }
        }

        public double WOM {
            get {
                return wom;
            }
        }

        public double Open {
            get {
                return open;
            }
        }

        public double High {
            get {
                return high;
            }
            // High can be raised as later values arrive. No check ties it to Low, Open or Close,
            // so the caller must keep the values in order.
            set {
                high = value;
            }
        }

        public double Low {
            get {
                return low;
            }
            // Low can be lowered after creation in the same way, and it likewise has no ordering
            // check.
            set {
                low = value;
            }
        }

        public double Close {
            get {
                return close;
            }
            // Close is writable so the latest value can replace the one given at construction.
            set {
                close = value;
            }
        }

        public int Count {
            get {
                return count;
            }
            // Count is a plain counter kept by the caller; nothing here increments it.
            set {
                count = value;
            }
        }
    }
}
