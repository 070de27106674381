/*
 * Holds the live state of one price row of a betting ladder: money offered to back and lay, volume
 * traded, hedge figures, the user's open stakes and order flags, and an estimate of a resting
 * bet's place in the queue. Most setters store a value and raise PropertyChanged under the name of
 * a formatted *Text property, so bound displays reread the string. SetMatched ties the values
 * together: each new traded total is subtracted from the queue estimate, which is then capped by
 * the amount offered on the side chosen by QueueSide.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp.Betfair
{
    public class LadderInfo : INotifyPropertyChanged
    {
        private double hedge;
        private double hedgeCommission;
        private double lay;
        private double odd;
        private double back;
        private double matched;
        private double openStakes;
        private bool tickOffset;
        private bool stopLoss;
        private List<string> betIds;
        private double queue;
        private double queueMatched;
        private double trainingQueue;
        private double trainingQueueMatched;
        /// <summary>
        /// Backing delegate for PropertyChanged; subscribing and unsubscribing lock on the instance
        /// itself, apart from the lock objects below.
        /// </summary>
        private PropertyChangedEventHandler pm;
        private double corresponded;
        private List<string> tickOffsetBets;
        private List<string> stopLossBets;
        private string line;
        private Side queueSide;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add 
            {
                lock (this)
                {
                    this.pm += value;
                }
            }

            remove
            {
                lock (this)
                {
                    this.pm -= value;
                }
            }
        }

        /// <summary>
        /// Each lock guards a group of setters: lockHedge both hedge values, lockOdds Lay and Back,
        /// lockMatched SetMatched, lockStakes OpenStakes, TickOffset and StopLoss. Change events
        /// are raised while the lock is held, so handlers run inside it.
        /// </summary>
        private object lockHedge = new object();
        private object lockOdds = new object();
        private object lockMatched = new object();
        private object lockStakes = new object();
        private object lockCorresponded = new object();

        public LadderInfo(double hedge
                         ,double lay
                         ,double odd
                         ,double back
                         ,double matched)
        {
            this.hedge = hedge;
            // The commission-adjusted hedge starts equal to the raw hedge until HedgeCommission is
            // set.
            this.hedgeCommission = hedge;
            this.lay = lay;
            this.odd = odd;
            this.back = back;
            this.matched = matched;
            this.openStakes = 0;
            this.tickOffset = false;
            this.stopLoss = false;
            this.betIds = new List<string>();
            this.queue = 0;
            this.queueMatched = 0;
            this.trainingQueue = 0;
            this.trainingQueueMatched = 0;
            this.corresponded = 0;
            this.tickOffsetBets = new List<string>();
            this.stopLossBets = new List<string>();
            this.line = string.Empty;
            // Queue side defaults to back, so queue capping uses the lay amount unless changed.
            this.queueSide = Side.BACK;
        }

        /// <summary>
        /// With no subscriber a change is stored silently.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if(pm != null)
                pm(this, new PropertyChangedEventArgs(propertyName));
        }
        
        public double Hedge
        {
            get{return this.hedge;}
            set
            {
                lock(this.lockHedge)
                {
                    if(this.hedge != value)
                    {
                        this.hedge = value;
                        OnPropertyChanged("HedgeText");
                        OnPropertyChanged("Hedge");
                    }
                }
            }
        }
        
        public string HedgeText
        {
            get{return this.hedge.ToString("C");}
        }

        public double HedgeCommission
        {
            get { return this.hedgeCommission; }
            set 
            {
                lock (this.lockHedge)
                {
                    if (this.hedgeCommission != value)
                    {
                        this.hedgeCommission = value;
                        OnPropertyChanged("HedgeCommissionText");
                        OnPropertyChanged("HedgeCommission");
                    }
                }
            }
        }
        public string HedgeCommissionText
        {
            get{return this.hedgeCommission.ToString("C");}
        }

        public double Lay
        {
            get{return this.lay;}
            set
            {
                lock(this.lockOdds)
                {
                    if(this.lay != value)
                    {
                        this.lay = value;
                        // Only LayText is announced, so listeners watching the numeric Lay get no
                        // notice.
                        OnPropertyChanged("LayText");
                    }
                }
            }
        }

        public string LayText
        {
            get
            {
                // Zero shows as an empty cell; other amounts are rounded to whole units, so 12.6
                // shows "13".
                if(this.lay == 0)
                    return string.Empty;

                return string.Format("{0:0}", this.lay);
            }
        }

        public double Odd
        {
            get { return this.odd; }
            // No lock and no notification; OddText refreshes when a queue update raises it.
            set { this.odd = value; }
        }

        public string OddText
        {
            get
            {
                // Precision falls as the price rises: 3.5 shows "3.50", 12 shows "12.0", 25 shows
                // "25". A positive queue follows a bar, e.g. "3.50|20", with the live queue
                // winning over the training queue.
                string s = this.odd < 4 ? string.Format("{0:0.00}", this.odd)
                        : this.odd < 20 ? string.Format("{0:0.0}", this.odd)
                        : string.Format("{0:0}", this.odd);

                s += this.queue > 0 ? string.Format("|{0:0}", this.queue)
                        : this.trainingQueue > 0 ? string.Format("|{0:0}", this.trainingQueue)
                        : string.Empty;

                return s;
            }
        }

        public string OddFractionalText
        {
            get
            {
                // Same queue suffix as OddText, after the fractional form from ToolKit.Fractional.
                string s = ToolKit.Fractional(this.odd);

                s += this.queue > 0 ? string.Format("|{0:0}", this.queue)
                        : this.trainingQueue > 0 ? string.Format("|{0:0}", this.trainingQueue)
                        : string.Empty;

                return s;
            }
        }
        public double Back
        {
            get{return this.back;}
            set
            {
                lock(this.lockOdds)
                {
                    if(this.back != value)
                    {
                        this.back = value;
                        OnPropertyChanged("BackText");
                    }
                }
            }
        }

        public string BackText
        {
            get
            {
                if(this.back == 0)
                    return string.Empty;

                return string.Format("{0:0}", this.back);
            }
        }

        public double Matched
        {
            get{return this.matched;}
        }

        public void SetMatched(double matched, double corresponded)
        {
            lock(this.lockMatched)
            {
                if(this.matched != matched
                    || this.corresponded != corresponded)
                {
                    this.matched = matched;
                    this.corresponded = corresponded;
                    OnPropertyChanged("MatchedText");
                }

                // One queue is worked per call, the live one first; once it falls to zero or
                // below, later calls move on to a positive training queue.
                if (this.queue > 0)
                {
                    // Volume traded since the last snapshot shortens the queue: queue 50,
                    // queueMatched 100 and a new total of 130 leave 20.
                    this.queue -= (this.matched - this.queueMatched);

                    // Queue can never exceed the amount offered at its price on the other side (a
                    // resting back bet waits among the lay offers); if it does, it is capped there.
                    if (this.queueSide == Side.BACK && this.queue > this.lay)
                    {
                        this.queue = this.lay;
                        // The snapshot moves to the new total so the same volume is not subtracted
                        // twice; with lay at 15 the 20 above becomes 15.
                        this.queueMatched = this.matched;
                        OnPropertyChanged("OddText");
                    }
                    else if (this.queueSide == Side.LAY && this.queue > this.back)
                    {
                        this.queue = this.back;
                        this.queueMatched = this.matched;
                        OnPropertyChanged("OddText");
                    }
                    else if (this.queueMatched != this.matched)
                    {
                        this.queueMatched = this.matched;
                        OnPropertyChanged("OddText");
                    }
                }
                else if (this.trainingQueue > 0)
                {
                    // Same rule for the training queue, but a cap never drops it below 1: lay at
                    // 0.4 gives 1, so it stays positive and visible in OddText.
                    this.trainingQueue -= (this.matched - this.trainingQueueMatched);

                    if (this.queueSide == Side.BACK && this.trainingQueue > this.lay)
                    {
                        this.trainingQueue = this.lay < 1 ? 1 : this.lay;
                        this.trainingQueueMatched = this.matched;
                        OnPropertyChanged("OddText");
                    }
                    else if (this.queueSide == Side.LAY && this.trainingQueue > this.back)
                    {
                        this.trainingQueue = this.back < 1 ? 1 : this.back;
                        this.trainingQueueMatched = this.matched;
                        OnPropertyChanged("OddText");
                    }
                    else if (this.trainingQueueMatched != this.matched)
                    {
                        this.trainingQueueMatched = this.matched;
                        OnPropertyChanged("OddText");
                    }
                }
            }
        }

        public string MatchedText
        {
            get
            {
                // Totals above 999 show as rounded thousands, e.g. 12,400 as "12K"; a positive
                // corresponded amount replaces the total with a figure such as "-35".
                if (this.matched > 999)
                {
                    double cm = Math.Round(this.matched / 1000, 0);

                    // Suffixes follow in fixed order: "|" and rounded open stakes, "@" for
                    // TickOffset, "#" for StopLoss, so 12,400 traded with 20.4 open and a tick
                    // offset reads "12K|20@".
                    return (this.corresponded > 0 ? string.Format("-{0:0}", this.corresponded) : cm.ToString() + "K")
                        +(this.openStakes > 0 ? "|" + Math.Round(this.openStakes,0) : string.Empty)
                        + (this.tickOffset ? "@" : string.Empty)
                        + (this.stopLoss ? "#" : string.Empty);
                }

                // Below 1,000 the total is shown whole; a zero total with no corresponded amount
                // leaves only the suffixes, possibly an empty string.
                return (this.corresponded > 0 ? string.Format("-{0:0}", this.corresponded) : this.matched > 0 ? string.Format("{0:0}", this.matched) : string.Empty)
                    + (this.openStakes > 0 ? "|" + Math.Round(this.openStakes, 0) : string.Empty)
                    + (this.tickOffset ? "@" : string.Empty)
                    + (this.stopLoss ? "#" : string.Empty);
            }
        }

        /// <summary>
        /// Returns the live list, so callers edit bet ids on it directly, as with TickOffsetBets
        /// and StopLossBets.
        /// </summary>
        public List<string> BetIds
        {
            get{return this.betIds;}
        }

        public double OpenStakes
        {
            get { return this.openStakes; }
            set
            {
                lock (this.lockStakes)
                {
                    // Kept to two decimals; with no equality check every set raises MatchedText.
                    this.openStakes = Math.Round(value, 2);
                    OnPropertyChanged("MatchedText");
                }
            }
        }

        public bool TickOffset
        {
            get{return this.tickOffset;}
            set
            {
                lock (this.lockStakes)
                {
                    this.tickOffset = value;
                    OnPropertyChanged("MatchedText");
                }
            }
        }

        public List<string> TickOffsetBets
        {
            get { return this.tickOffsetBets; }
        }

        public bool StopLoss
        {
            get { return this.stopLoss; }
            set
            {
                lock (this.lockStakes)
                {
                    this.stopLoss = value;
                    OnPropertyChanged("MatchedText");
                }
            }
        }

        public List<string> StopLossBets
        {
            get { return this.stopLossBets; }
        }

        public double Queue
        {
            get { return this.queue; }
            set 
            { 
                // Snapshots the current traded total, so SetMatched subtracts only volume traded
                // after this point.
                this.queue = value;
                this.queueMatched = matched;
                OnPropertyChanged("OddText"); 
            }
        }

        public double TrainingQueue
        {
            get { return this.trainingQueue; }
            set
            {
                this.trainingQueue = value;
                this.trainingQueueMatched = matched;
                OnPropertyChanged("OddText");
            }
        }

        public string Line
        {
            get { return this.line; }
            set 
            {
                if (this.line != value)
                {
                    // A change between two blank values is ignored; a null value throws at Trim.
                    if (string.IsNullOrEmpty(this.line.Trim()) && string.IsNullOrEmpty(value.Trim()))
                        return;

                    this.line = value;
                    // Only one leading character is dropped: 28 characters become 27, but 30 keep
                    // 29.
                    if (this.line.Length > 27)
                        this.line = this.line.Substring(1);

                    OnPropertyChanged("LineText");
                }
            }
        }

        public string LineText
        {
            get { return line; }
        }

        /// <summary>
        /// Chooses which offered amount caps the queue in SetMatched: BACK uses Lay, LAY uses Back.
        /// </summary>
        public Side QueueSide
        {
            get { return this.queueSide; }
            set { this.queueSide = value; }
        }
    }
}
