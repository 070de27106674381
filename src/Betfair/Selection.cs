using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CALTADEX.WindowsApp.Util;
using TL.BetfairAPI.TO;

namespace CALTADEX.WindowsApp.Betfair
{
    /// <summary>
    /// One runner of a market as the views show it: prices, ladder rows, profit figures, chart
    /// history and the tick-offset / stop-loss bookkeeping. Bindable: every displayed value
    /// raises PropertyChanged for itself and the texts made from it.
    /// </summary>
    public class Selection : INotifyPropertyChanged
    {
        private double? backOdd, backOdd2, backOdd3, layOdd, layOdd2, layOdd3;
        private double backAmount, layAmount, backDepth, layDepth;
        private double lastPriceMatched, totalAmountMatched;
        private double backOverround, layOverround;
        private double profit, profitCommission, profitWhatIf, profitWhatIfCommission;
        private double hedge, hedgeCommission, level, levelCommission;
        private int ladderIndex;
        private double? odd;
        private double stake;
        private bool selected;
        private Image star;
        private string backOddText;
        private readonly bool fractionalOdds;

        public event PropertyChangedEventHandler PropertyChanged;

        public Selection(long selectionId, string marketId, string name, double handicap, string eventId, bool fractionalOdds, Dictionary<string, string> metadata, string wallet)
        {
            this.Id = selectionId;
            this.MarketId = marketId;
            this.Name = name;
            this.Handicap = handicap;
            this.fractionalOdds = fractionalOdds;
            this.Wallet = wallet;
            this.Status = RunnerStatus.ACTIVE;
            // MaxOdd starts at 0 and MinOdd at 10000, so the first positive traded price replaces
            // both through Math.Max and Math.Min in LastPriceMatched.
            this.MinOdd = 10000;

            // Racing metadata: saddle-cloth number, recent form and the jockey/trainer tooltip.
            if (metadata != null)
            {
                // Without metadata, Number, Form and Info stay null; NameText checks Number with
                // IsNullOrEmpty for that case.
                string value;
                if (metadata.TryGetValue("CLOTH_NUMBER", out value))
                    this.Number = value;
                if (metadata.TryGetValue("FORM", out value))
                    this.Form = value;
                List<string> info = new List<string>();
                if (metadata.TryGetValue("JOCKEY_NAME", out value) && !string.IsNullOrEmpty(value))
                    info.Add(value);
                if (metadata.TryGetValue("TRAINER_NAME", out value) && !string.IsNullOrEmpty(value))
                    info.Add(value);
                // With both names this gives "jockey / trainer". With neither it gives an empty
                // string, not null.
                this.Info = string.Join(" / ", info);
            }

            // One ladder row per exchange price, highest price first.
            this.LadderData = new BindingList<LadderInfo>();
            this.HedgeData = new List<LadderInfo>();
            // If BetfairOdds runs from low to high, reading it backwards puts the highest price in
            // row 0. HedgeData is filled in the same order, so the same index means the same price
            // in both lists.
            for (int i = BetfairService.BetfairOdds.Count - 1; i >= 0; i--)
            {
                double price = (double)BetfairService.BetfairOdds[i];
                this.LadderData.Add(new LadderInfo(0, 0, price, 0, 0));
                this.HedgeData.Add(new LadderInfo(0, 0, price, 0, 0));
            }

            this.ChartData = new List<ChartData>();
            this.ChartCandlestick = new List<ChartData>();
            this.AvgMovel = new List<double>();
            this.BetsStopLoss = new List<string>();
            this.BetsTickOffset = new List<string>();
            this.OriginalBets = new List<string>();
            this.StopLossBets = new List<Bet>();
            // Created once and never replaced (private set), so every lock taken on them uses the
            // same object.
            this.LockStopLoss = new object();
            this.LockTickOffset = new object();
        }

        #region Identity

        public long Id { get; private set; }
        public string MarketId { get; private set; }
        public string Name { get; private set; }
        public double Handicap { get; private set; }
        public string Wallet { get; private set; }
        public RunnerStatus Status { get; set; }
        public string Number { get; private set; }
        public string Info { get; private set; }
        public string Form { get; private set; }

        /// <summary>
        /// The jockey's silk; the exchange's silk images can't be fetched, so none is shown.
        /// </summary>
        public Image Image { get; set; }

        public string HandicapText
        {
            // For example, 1.5 shows as "+1.5" and -0.5 as "-0.5". A zero handicap shows nothing,
            // so most markets show a plain name.
            get { return this.Handicap == 0 ? string.Empty : this.Handicap.ToString("+0.0;-0.0"); }
        }

        /// <summary>
        /// The name with the handicap line, which tells apart the runners of an Asian market.
        /// </summary>
        public string NameComplete
        {
            get { return this.Handicap == 0 ? this.Name : this.Name + " " + this.HandicapText; }
        }

        public string NameText
        {
            // For example: "7. Name" or, with a handicap, "7. Name +1.5".
            get { return string.IsNullOrEmpty(this.Number) ? this.NameComplete : this.Number + ". " + this.NameComplete; }
        }

        public Image Star
        {
            get { return this.star; }
            set { this.star = value; this.OnPropertyChanged("Star"); }
        }

        #endregion

        #region Prices

        /// <summary>
        /// These setters notify on every write, even when the value is unchanged. BackOdd also
        /// raises ProbText because that text is derived from it.
        /// </summary>
        public double? BackOdd { get { return this.backOdd; } set { this.backOdd = value; this.OnPropertyChanged("BackOdd", "BackOddText", "BackOddTextGrid", "ProbText"); } }
        public double? BackOdd2 { get { return this.backOdd2; } set { this.backOdd2 = value; this.OnPropertyChanged("BackOdd2", "BackOdd2TextGrid"); } }
        public double? BackOdd3 { get { return this.backOdd3; } set { this.backOdd3 = value; this.OnPropertyChanged("BackOdd3", "BackOdd3TextGrid"); } }
        public double? LayOdd { get { return this.layOdd; } set { this.layOdd = value; this.OnPropertyChanged("LayOdd", "LayOddText", "LayOddTextGrid"); } }
        public double? LayOdd2 { get { return this.layOdd2; } set { this.layOdd2 = value; this.OnPropertyChanged("LayOdd2", "LayOdd2TextGrid"); } }
        public double? LayOdd3 { get { return this.layOdd3; } set { this.layOdd3 = value; this.OnPropertyChanged("LayOdd3", "LayOdd3TextGrid"); } }

        /// <summary>
        /// Money offered at the best back price.
        /// </summary>
        public double BackAmount { get { return this.backAmount; } }

        /// <summary>
        /// Money offered at the best lay price.
        /// </summary>
        public double LayAmount { get { return this.layAmount; } }

        public string BackOddText
        {
            // Once a text is set here, it hides backOdd until it is set back to null. BackOdd
            // still raises BackOddText, but the override wins.
            get { return this.backOddText ?? this.OddText(this.backOdd); }
            set { this.backOddText = value; this.OnPropertyChanged("BackOddText"); }
        }

        public string LayOddText { get { return this.OddText(this.layOdd); } }

        public string BackOddTextGrid { get { return this.GridText(this.backOdd, this.backAmount); } }
        public string BackOdd2TextGrid { get { return this.GridText(this.backOdd2, this.BackSize(1)); } }
        public string BackOdd3TextGrid { get { return this.GridText(this.backOdd3, this.BackSize(2)); } }
        public string LayOddTextGrid { get { return this.GridText(this.layOdd, this.layAmount); } }
        public string LayOdd2TextGrid { get { return this.GridText(this.layOdd2, this.LaySize(1)); } }
        public string LayOdd3TextGrid { get { return this.GridText(this.layOdd3, this.LaySize(2)); } }

        public double LastPriceMatched
        {
            get { return this.lastPriceMatched; }
            set
            {
                this.lastPriceMatched = value;
                // A price of 0 means nothing has traded yet. Letting it through would drag MinOdd
                // down to 0.
                if (value > 0)
                {
                    this.MaxOdd = Math.Max(this.MaxOdd, value);
                    this.MinOdd = Math.Min(this.MinOdd, value);
                }
                this.OnPropertyChanged("LastPriceMatched", "LastPriceMatchedText", "LastPriceMatchedFractionalText");
            }
        }

        // In the ladder's own price format (LadderInfo.OddText), which the ladder compares it with.
        public string LastPriceMatchedText { get { return this.lastPriceMatched > 0 ? this.lastPriceMatched.ToString(this.lastPriceMatched < 4 ? "0.00" : this.lastPriceMatched < 20 ? "0.0" : "0") : string.Empty; } }
        /// <summary>
        /// Empty until a trade is seen, like LastPriceMatchedText.
        /// </summary>
        public string LastPriceMatchedFractionalText { get { return this.lastPriceMatched > 0 ? ToolKit.Fractional(this.lastPriceMatched) : string.Empty; } }

        /// <summary>
        /// Highest and lowest traded prices seen this session (0 and 10000 before any trade).
        /// </summary>
        public double MaxOdd { get; private set; }
        public double MinOdd { get; private set; }

        public double TotalAmountMatched
        {
            get { return this.totalAmountMatched; }
            set { this.totalAmountMatched = value; this.OnPropertyChanged("TotalAmountMatched", "TotalMatchedText"); }
        }

        /// <summary>
        /// Rounded with group separators, so 12345.6 shows as "12,346" in a culture that uses
        /// commas.
        /// </summary>
        public string TotalMatchedText { get { return this.totalAmountMatched.ToString("#,##0"); } }

        /// <summary>
        /// Total matched at the previous chart point, so each point shows the volume since.
        /// </summary>
        public double TotalMatchedChart { get; set; }

        /// <summary>
        /// Weight of money: the back side's share of the money offered on both sides (0 to 1).
        /// </summary>
        public double BackOverround { get { return this.backOverround; } }

        /// <summary>
        /// Weight of money: the lay side's share of the money offered on both sides (0 to 1).
        /// </summary>
        public double LayOverround { get { return this.layOverround; } }

        /// <summary>
        /// The "0%" format multiplies by 100, so 0.6 shows as "60%".
        /// </summary>
        public string BackOverroundText { get { return this.backOverround.ToString("0%"); } }
        public string LayOverroundText { get { return this.layOverround.ToString("0%"); } }
        public string OverroundGridText { get { return this.backOverround.ToString("0%"); } }

        /// <summary>
        /// Implied probability of the best back price.
        /// </summary>
        public string ProbText { get { return this.backOdd.HasValue && this.backOdd > 0 ? (1 / this.backOdd.Value).ToString("0.0%") : string.Empty; } }

        // Bank tiles: money at the best price (buy) and over the three best prices (sell).
        public string BuyBackText { get { return this.backAmount.ToString("0"); } }
        public string SellBackText { get { return this.backDepth.ToString("0"); } }
        public string BuyLayText { get { return this.layAmount.ToString("0"); } }
        public string SellLayText { get { return this.layDepth.ToString("0"); } }

        public string OddText(double odd)
        {
            return this.fractionalOdds ? ToolKit.Fractional(odd) : odd.ToString("0.00");
        }

        /// <summary>
        /// Null, meaning no price at that level, shows as an empty cell.
        /// </summary>
        private string OddText(double? odd)
        {
            return odd.HasValue ? this.OddText(odd.Value) : string.Empty;
        }

        private string GridText(double? odd, double amount)
        {
            // Price over money on two lines: a price of 2.5 with 120.4 offered shows as "2.50" and
            // "120".
            return odd.HasValue ? this.OddText(odd.Value) + Environment.NewLine + amount.ToString("0") : string.Empty;
        }

        /// <summary>
        /// Start empty, so BackSize, LaySize and the grid texts work before the first UpdateGrid.
        /// </summary>
        private List<PriceSize> backPrices = new List<PriceSize>();
        private List<PriceSize> layPrices = new List<PriceSize>();

        /// <summary>
        /// level is 0-based. Asking for a level the book doesn't have returns 0 and does not throw.
        /// </summary>
        private double BackSize(int level)
        {
            return this.backPrices.Count > level ? this.backPrices[level].Size : 0;
        }

        private double LaySize(int level)
        {
            return this.layPrices.Count > level ? this.layPrices[level].Size : 0;
        }

        /// <summary>
        /// Takes the best three prices on each side for the grid, and the weight of money, in
        /// stakes (STANDARD) or, on the lay side, liabilities (LIABILITY).
        /// </summary>
        public void UpdateGrid(ExchangePrices prices, StakingMode womMode)
        {
            // Back is sorted high to low and lay low to high, so index 0 is the best price on each
            // side. Missing prices or a missing side give an empty list, which means zero amounts
            // and null odds.
            this.backPrices = prices != null && prices.AvailableToBack != null ? prices.AvailableToBack.OrderByDescending(p => p.Price).ToList() : new List<PriceSize>();
            this.layPrices = prices != null && prices.AvailableToLay != null ? prices.AvailableToLay.OrderBy(p => p.Price).ToList() : new List<PriceSize>();

            this.backAmount = this.BackSize(0);
            this.layAmount = this.LaySize(0);
            // Depth sums the three best levels, or fewer if the book has fewer.
            this.backDepth = this.backPrices.Take(3).Sum(p => p.Size);
            this.layDepth = this.layPrices.Take(3).Sum(p => p.Size);

            double backWeight = this.backDepth;
            // LIABILITY counts what a lay risks: 10 offered at 3.0 weighs 10 × 2 = 20.
            double layWeight = womMode == StakingMode.LIABILITY ? this.layPrices.Take(3).Sum(p => p.Size * (p.Price - 1)) : this.layDepth;
            // Example: a back weight of 300 and a lay weight of 100 give 0.75 and 0.25. With an
            // empty book, total is 0 and both shares are 0 rather than NaN.
            double total = backWeight + layWeight;
            this.backOverround = total > 0 ? backWeight / total : 0;
            this.layOverround = total > 0 ? layWeight / total : 0;

            // This must come after the lists and amounts above are set: each setter's notification
            // makes the grid read texts built from backAmount, layAmount and BackSize/LaySize.
            this.BackOdd = this.backPrices.Count > 0 ? this.backPrices[0].Price : (double?)null;
            this.BackOdd2 = this.backPrices.Count > 1 ? this.backPrices[1].Price : (double?)null;
            this.BackOdd3 = this.backPrices.Count > 2 ? this.backPrices[2].Price : (double?)null;
            this.LayOdd = this.layPrices.Count > 0 ? this.layPrices[0].Price : (double?)null;
            this.LayOdd2 = this.layPrices.Count > 1 ? this.layPrices[1].Price : (double?)null;
            this.LayOdd3 = this.layPrices.Count > 2 ? this.layPrices[2].Price : (double?)null;

            // The fields written directly above raise nothing themselves, so their notifications
            // are sent together here.
            this.OnPropertyChanged("BackAmount", "LayAmount", "BackOverround", "LayOverround", "BackOverroundText", "LayOverroundText", "OverroundGridText",
                "BuyBackText", "SellBackText", "BuyLayText", "SellLayText");
        }

        /// <summary>
        /// As UpdateGrid, and fills every ladder row with the money offered and traded at its price.
        /// </summary>
        public void UpdateLadder(ExchangePrices prices, StakingMode womMode)
        {
            // This runs first so that backPrices and layPrices hold this update's sorted book
            // before the rows are filled.
            this.UpdateGrid(prices, womMode);

            // Prices are rounded to two decimals to match the ladder's row prices. Grouping sums
            // duplicate prices, which ToDictionary would otherwise reject with an exception.
            Dictionary<double, double> back = this.backPrices.GroupBy(p => Math.Round(p.Price, 2)).ToDictionary(g => g.Key, g => g.Sum(p => p.Size));
            Dictionary<double, double> lay = this.layPrices.GroupBy(p => Math.Round(p.Price, 2)).ToDictionary(g => g.Key, g => g.Sum(p => p.Size));
            Dictionary<double, double> traded = prices != null && prices.TradedVolume != null
                ? prices.TradedVolume.GroupBy(p => Math.Round(p.Price, 2)).ToDictionary(g => g.Key, g => g.Sum(p => p.Size))
                : new Dictionary<double, double>();

            foreach (LadderInfo row in this.LadderData)
            {
                double value;
                // A row with no money at its price is reset to 0, which clears values left from
                // the previous update. Money at a price that no row holds is dropped.
                row.Back = back.TryGetValue(row.Odd, out value) ? value : 0;
                row.Lay = lay.TryGetValue(row.Odd, out value) ? value : 0;
                row.SetMatched(traded.TryGetValue(row.Odd, out value) ? value : 0, 0);
            }
        }

        #endregion

        #region Multi-bet

        /// <summary>
        /// The price the multi-bet uses for this runner (the best back price unless overridden).
        /// </summary>
        public double? Odd { get { return this.odd; } set { this.odd = value; this.OnPropertyChanged("Odd", "MultiOddText"); } }
        public double Stake { get { return this.stake; } set { this.stake = value; this.OnPropertyChanged("Stake", "StakeText"); } }
        public bool Selected { get { return this.selected; } set { this.selected = value; this.OnPropertyChanged("Selected"); } }
        public string MultiOddText { get { return this.OddText(this.odd); } }
        /// <summary>
        /// Empty for 0 or less, so unpicked runners show a blank stake cell.
        /// </summary>
        public string StakeText { get { return this.stake > 0 ? this.stake.ToString("0.00") : string.Empty; } }

        #endregion

        #region Profit

        public double Profit { get { return this.profit; } set { this.profit = value; this.OnPropertyChanged("Profit"); } }
        public double ProfitCommission { get { return this.profitCommission; } set { this.profitCommission = value; this.OnPropertyChanged("ProfitCommission"); } }
        public double ProfitWhatIf { get { return this.profitWhatIf; } set { this.profitWhatIf = value; this.OnPropertyChanged("ProfitWhatIf"); } }
        public double ProfitWhatIfCommission { get { return this.profitWhatIfCommission; } set { this.profitWhatIfCommission = value; this.OnPropertyChanged("ProfitWhatIfCommission"); } }
        public double Hedge { get { return this.hedge; } set { this.hedge = value; this.OnPropertyChanged("Hedge"); } }
        public double HedgeCommission { get { return this.hedgeCommission; } set { this.hedgeCommission = value; this.OnPropertyChanged("HedgeCommission"); } }
        public double Level { get { return this.level; } set { this.level = value; this.OnPropertyChanged("Level"); } }
        public double LevelCommission { get { return this.levelCommission; } set { this.levelCommission = value; this.OnPropertyChanged("LevelCommission"); } }
        public double LevelStake { get; set; }
        public double HedgeProfit { get; set; }
        public double SessionProfit { get; set; }
        public double BetProfit { get; set; }
        public bool HasBet { get; set; }
        public bool HasProfit { get; set; }

        #endregion

        #region Ladder

        /// <summary>
        /// A BindingList, so a ladder grid bound to it repaints a row when its prices change.
        /// </summary>
        public BindingList<LadderInfo> LadderData { get; private set; }
        public List<LadderInfo> HedgeData { get; private set; }

        /// <summary>
        /// Which ladder (1 to 5) shows this runner; 0 for none.
        /// </summary>
        public int LadderIndex { get { return this.ladderIndex; } set { this.ladderIndex = value; this.OnPropertyChanged("LadderIndex", "LadderIndexText"); } }
        /// <summary>
        /// Empty for 0, so runners on no ladder show a blank cell.
        /// </summary>
        public string LadderIndexText { get { return this.ladderIndex > 0 ? this.ladderIndex.ToString() : string.Empty; } }

        #endregion

        #region Charts, tick-offset and stop-loss

        public List<ChartData> ChartData { get; private set; }
        public List<ChartData> ChartCandlestick { get; private set; }
        public List<double> AvgMovel { get; private set; }

        /// <summary>
        /// "betId|value|hedge" entries of the bets with a tick-offset or stop-loss pending, and of
        /// the original bets that follow-up bets close.
        /// </summary>
        public List<string> BetsStopLoss { get; private set; }
        public List<string> BetsTickOffset { get; private set; }
        public List<string> OriginalBets { get; private set; }
        public List<Bet> StopLossBets { get; private set; }
        public object LockStopLoss { get; private set; }
        public object LockTickOffset { get; private set; }

        #endregion

        /// <summary>
        /// One call raises each name in order, so a value and the texts made from it refresh
        /// together.
        /// </summary>
        private void OnPropertyChanged(params string[] propertyNames)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                foreach (string propertyName in propertyNames)
                    handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
