using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Util;
using TL.BetfairAPI.TO;

namespace CALTADEX.WindowsApp.Betfair
{
    /// <summary>
    /// One bet of the user, matched or unmatched, real or practice, with its tick-offset and
    /// stop-loss bookkeeping. Bindable: the bet grids show BetTypeText, OddText and StakeText.
    /// </summary>
    public class Bet : INotifyPropertyChanged
    {
        private double odd;
        private double stake;
        private string selectionName;
        /// <summary>
        /// Fixed at construction, so OddText keeps the odds format chosen when the bet was made
        /// even if the user changes the setting later.
        /// </summary>
        private readonly bool fractionalOdds;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A bet built with this constructor has a null OriginalBet.
        /// </summary>
        public Bet(string id, string transactionId, string marketId, long selectionId, Side side, double odd, double stake, bool isMatched, DateTime placedDate, PersistenceType persistenceType, double handicap, bool fractionalOdds, string wallet)
        {
            this.Id = id;
            this.TransactionId = transactionId;
            this.MarketId = marketId;
            this.SelectionId = selectionId;
            this.Side = side;
            this.odd = odd;
            this.stake = stake;
            this.IsMatched = isMatched;
            this.PlacedDate = placedDate;
            this.PersistenceType = persistenceType;
            this.Handicap = handicap;
            this.fractionalOdds = fractionalOdds;
            this.Wallet = wallet;
        }

        /// <summary>
        /// A follow-up bet (tick-offset or stop-loss): originalBet is "id|transactionId" of the
        /// bet it closes.
        /// </summary>
        public Bet(string id, string transactionId, string marketId, long selectionId, Side side, double odd, double stake, bool isMatched, DateTime placedDate, PersistenceType persistenceType, double handicap, string originalBet, bool fractionalOdds, string wallet)
            : this(id, transactionId, marketId, selectionId, side, odd, stake, isMatched, placedDate, persistenceType, handicap, fractionalOdds, wallet)
        {
            this.OriginalBet = originalBet;
        }

        public string Id { get; set; }
        public string TransactionId { get; set; }
        public string MarketId { get; set; }
        public long SelectionId { get; set; }
        public Side Side { get; set; }
        public bool IsMatched { get; set; }
        public DateTime PlacedDate { get; set; }
        public PersistenceType PersistenceType { get; set; }
        public double Handicap { get; set; }
        public string Wallet { get; set; }

        public double Odd
        {
            get { return this.odd; }
            set
            {
                // Only a real change notifies, so rewriting the same price doesn't repaint the
                // row. OddText is raised as well because the grid binds the text, not the number.
                if (this.odd != value)
                {
                    this.odd = value;
                    this.OnPropertyChanged("Odd");
                    this.OnPropertyChanged("OddText");
                }
            }
        }

        public double Stake
        {
            get { return this.stake; }
            set
            {
                // Same rule as Odd: StakeText is raised with Stake because the grid shows the
                // text.
                if (this.stake != value)
                {
                    this.stake = value;
                    this.OnPropertyChanged("Stake");
                    this.OnPropertyChanged("StakeText");
                }
            }
        }

        public string SelectionName
        {
            get { return this.selectionName; }
            set
            {
                if (this.selectionName != value)
                {
                    this.selectionName = value;
                    this.OnPropertyChanged("SelectionName");
                }
            }
        }

        public string BetTypeText
        {
            // The unmatched-bets panel colours its rows by this text ("BACK" or "LAY").
            get { return this.Side.ToString(); }
        }

        public string OddText
        {
            // Without fractional odds this always shows two decimals, so 2.5 shows as "2.50".
            get { return this.fractionalOdds ? ToolKit.Fractional(this.odd) : this.odd.ToString("0.00"); }
        }

        public string StakeText
        {
            get { return this.stake.ToString("0.00"); }
        }

        public bool IsAlert { get; set; }
        public bool IsCancel { get; set; }
        public bool IsHedge { get; set; }
        public bool IsProcessed { get; set; }
        public bool ProcessSL { get; set; }
        public bool ProcessTO { get; set; }

        /// <summary>
        /// The MarketForm the bet was placed from, when it was placed from a popped-out market.
        /// </summary>
        public Form MarketForm { get; set; }

        public string NewBetId { get; set; }
        public string OriginalBet { get; set; }

        public int StopLoss { get; set; }
        public int TicksOffset { get; set; }
        public int StopLossHedge { get; set; }
        public int TickOffsetHedge { get; set; }

        public bool ToWin { get; set; }
        public bool UpdateBet { get; set; }
        public double UpdateStake { get; set; }

        private void OnPropertyChanged(string propertyName)
        {
            // Copied to a local so that a handler removed between the null check and the call
            // can't leave a null to invoke.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
