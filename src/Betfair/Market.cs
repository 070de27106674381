/*
 * Holds one betting market's description, live state, scores and bet lists, and raises
 * PropertyChanged so data-bound views can refresh. The constructors parse the market name into
 * home and away teams and a separator, and set the score defaults; the full one also sets the
 * sound defaults. StartMarket must run afterwards: it creates the selection and bet lists tied to
 * the main form and stores that form for the score-info setters. Setters that notify do so only
 * when the value differs, and they also announce derived text properties such as ScoreText or
 * StatusText. Bet inserts take per-list lock objects, which are also exposed so other code can
 * hold the same locks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Util;
namespace CALTADEX.WindowsApp.Betfair
{
    public class Market : INotifyPropertyChanged
    {
        /// <summary>
        /// Full constructor; name must be non-null because Contains is called on it. Besides
        /// copying the arguments, it derives the teams, resets the scores, computes the initial
        /// sound flags, and creates BetDefinition and both SoccerStats objects, which the shorter
        /// constructors leave null.
        /// </summary>
        public Market(string id,
                      string eventId,
                      string parentId,
                      string name,
                      string eventName,
                      string eventDetail,
                      string competitionId,
                      string type,
                      DateTime date,
                      string wallet,
                      bool hasVideo,
                      bool persistenceEnabled,
                      bool bspMarket,
                      MarketBettingType bettingType,
                      string rules)
        {
            this.id = id;
            this.eventId = eventId;
            this.parentId = parentId;
            this.name = name;
            this.eventName = eventName;
            this.detail = eventDetail;
            this.competitionId = competitionId;
            this.type = type;
            this.date = date;
            this.wallet = wallet;
            this.hasVideo = hasVideo;

            this.persistenceEnabled = persistenceEnabled;
            this.bspMarket = bspMarket;
            this.bettingType = bettingType;
            this.rules = rules;

            //Event Teams
            homeTeam = string.Empty;
            awayTeam = string.Empty;

            // The first separator found wins, checked in the order " v ", " x ", " @ ". Only parts
            // 0 and 1 of the split are kept: "A v B" gives home "A", away "B" and separator "v",
            // and "A v B v C" still gives "A" and "B". When none of the three appears, both teams
            // stay empty and separator stays null.
            if (this.name.Contains(" v "))
            {
                this.homeTeam = this.name.Split(new string[] { " v " }, StringSplitOptions.None)[0];
                this.awayTeam = this.name.Split(new string[] { " v " }, StringSplitOptions.None)[1];
                this.separator = "v";
            }
            else if (this.name.Contains(" x "))
            {
                this.homeTeam = this.name.Split(new string[] { " x " }, StringSplitOptions.None)[0];
                this.awayTeam = this.name.Split(new string[] { " x " }, StringSplitOptions.None)[1];
                this.separator = "x";
            }
            else if (this.name.Contains(" @ "))
            {
                this.homeTeam = this.name.Split(new string[] { " @ " }, StringSplitOptions.None)[0];
                this.awayTeam = this.name.Split(new string[] { " @ " }, StringSplitOptions.None)[1];
                this.separator = "@";
            }

            //Score Teams
            this.ScoreHomeTeam = this.homeTeam;
            // The score-feed names start as the parsed team names but can later be changed through
            // ScoreHomeTeam and ScoreAwayTeam without touching HomeTeam and AwayTeam.
            this.scoreAwayTeam = this.awayTeam;

            //Scores
            this.timeElapsed = 0;
            this.homeScore = 0;
            this.awayScore = 0;
            this.homeSets = 0;
            this.awaySets = 0;
            this.scoreStatus = string.Empty;
            this.scoreEvents = string.Empty;
            this.time = string.Empty;
            this.homePoints = string.Empty;
            this.awayPoints = string.Empty;

            // The games arrays start null, while scoreDetails gets an empty list, so readers of
            // HomeGames and AwayGames must handle null.
            this.homeGames = null;
            this.awayGames = null;

            this.homeServing = false;
            this.awayServing = false;

            this.hasScores = false;

            this.homeScoreInfo = DateTime.MinValue;
            this.awayScoreInfo = DateTime.MinValue;
            this.scoreDetails = new List<ScoreDetail>();

            //Selections
            this.selections = null;

            //CurrentProfit
            this.currentProfit = 0;
            this.currentHedgeProfit = 0;
            this.currentHedgeProfitCommission = 0;

            this.playSuspendedSound = false;

            // True when the start time falls within PreLiveMinutesSetting minutes from now or is
            // already past. With the setting at 5, now 19:00 and a start of 19:03, 19:05 >= 19:03
            // gives true; a start of 19:10 gives false.
            this.playPreLiveSound = DateTime.Now.AddMinutes(Properties.Settings.Default.PreLiveMinutesSetting) >= this.date;
            // True only when the start time has already passed at construction.
            this.playInLiveSound = DateTime.Now > this.date;
            this.viewMode = ViewMode.GRID;

            //Score WebService
            this.scoreId = string.Empty;

            this.information = string.Empty;

            // Created here so that the BetDefinition setter has an instance to copy into.
            this.betDefinition = new BetDefinition();

            this.homeSoccerStats = new SoccerStats();
            this.awaySoccerStats = new SoccerStats();
        }

        /// <summary>
        /// Shorter constructor with the same name parsing and score defaults as the full one.
        /// Persistence, BSP, betting type, rules, BetDefinition, SoccerStats, information, scoreId,
        /// viewMode and the sound flags keep their default values (false, null or the default enum
        /// member).
        /// </summary>
        public Market(string id,
                      string eventId,
                      string parentId,
                      string name,
                      string eventName,
                      string eventDetail,
                      string competitionId,
                      string type,
                      DateTime date,
                      string wallet,
                      bool hasVideo)
        {
            this.id = id;
            this.eventId = eventId;
            this.parentId = parentId;
            this.name = name;
            this.eventName = eventName;
            this.detail = eventDetail;
            this.competitionId = competitionId;
            this.type = type;
            this.date = date;
            this.wallet = wallet;
            this.hasVideo = hasVideo;

            //Event Teams
            homeTeam = string.Empty;
            awayTeam = string.Empty;

            // Same separator parsing and ordering as the full constructor.
            if (this.name.Contains(" v "))
            {
                this.homeTeam = this.name.Split(new string[] { " v " }, StringSplitOptions.None)[0];
                this.awayTeam = this.name.Split(new string[] { " v " }, StringSplitOptions.None)[1];
                this.separator = "v";
            }
            else if (this.name.Contains(" x "))
            {
                this.homeTeam = this.name.Split(new string[] { " x " }, StringSplitOptions.None)[0];
                this.awayTeam = this.name.Split(new string[] { " x " }, StringSplitOptions.None)[1];
                this.separator = "x";
            }
            else if (this.name.Contains(" @ "))
            {
                this.homeTeam = this.name.Split(new string[] { " @ " }, StringSplitOptions.None)[0];
                this.awayTeam = this.name.Split(new string[] { " @ " }, StringSplitOptions.None)[1];
                this.separator = "@";
            }

            //Score Teams
            this.ScoreHomeTeam = this.homeTeam;
            this.scoreAwayTeam = this.awayTeam;

            //Scores
            this.timeElapsed = 0;
            this.homeScore = 0;
            this.awayScore = 0;
            this.homeSets = 0;
            this.awaySets = 0;
            this.scoreStatus = string.Empty;
            this.scoreEvents = string.Empty;
            this.time = string.Empty;
            this.homePoints = string.Empty;
            this.awayPoints = string.Empty;

            this.homeGames = null;
            this.awayGames = null;

            this.homeServing = false;
            this.awayServing = false;

            this.hasScores = false;

            this.homeScoreInfo = DateTime.MinValue;
            this.awayScoreInfo = DateTime.MinValue;
            this.scoreDetails = new List<ScoreDetail>();
        }

        /// <summary>
        /// Minimal constructor: only id, type and wallet are set. Name, date, scoreDetails and
        /// every other field keep their defaults, so ScoreDetails falls back to a fresh empty list.
        /// </summary>
        public Market(string id,
                      string type,
                      string wallet)
        {
            this.id = id;
            this.type = type;
            this.wallet = wallet;
        }

        private string id;
        private string eventId;
        private string eventName;
        private string parentId;
        private string name;
        private string detail;
        private string type;
        /// <summary>
        /// Changed only through InPlay; it feeds StatusText and StatusImage.
        /// </summary>
        private bool inPlay;
        private double totalMatched;
        private DateTime date;

        private MarketStatus status;

        private int betDelay;
        private double backOverround;
        private double layOverround;

        private double profit;
        private double profitCommission;

        /// <summary>
        /// One of "v", "x" or "@" as matched in the name, or null; ScoreText returns it whenever no
        /// score applies.
        /// </summary>
        private string separator;
        private string menuPath;

        public string Id { get { return id; } }
        public string EventId { get { return eventId; } }
        public string EventName { get { return eventName; } }
        public string ParentId { get { return parentId; } }
        public string Name { get { return name; } }
        /// <summary>
        /// Appends the type to the name only when EventId is "7": name "A" with type "B" reads "A
        /// B". For any other EventId it is the name alone.
        /// </summary>
        public string NameText { get { return this.name + (this.EventId == "7" ? " " + this.type : string.Empty); } }
        public string Detail { get { return detail; } }
        public string Type { get { return type; } }
        /// <summary>
        /// A change also announces StatusText and StatusImage, because both read inPlay.
        /// </summary>
        public bool InPlay
        {
            get
            {
                return this.inPlay;
            }
            set
            {
                if (this.inPlay != value)
                {
                    this.inPlay = value;
                    this.OnPropertyChanged("InPlay");
                    this.OnPropertyChanged("StatusText");
                    this.OnPropertyChanged("StatusImage");
                }
            }
        }

        /// <summary>
        /// Only TotalMatchedText is announced on change; TotalMatchedGrid reads the same field but
        /// gets no change event of its own.
        /// </summary>
        public double TotalMatched
        {
            get
            {
                return totalMatched;
            }
            set
            {
                if (this.totalMatched != value)
                {
                    this.totalMatched = value;
                    this.OnPropertyChanged("TotalMatchedText");
                }
            }
        }

        /// <summary>
        /// Formatted in the current culture's currency format.
        /// </summary>
        public string TotalMatchedText
        {
            get
            {
                return this.totalMatched.ToString("C");
            }
        }

        public DateTime Date { get { return date; } }

        /// <summary>
        /// Two-digit day and month followed by 24-hour time, without the year.
        /// </summary>
        public string DateText
        {
            get
            {
                return this.date.ToString("dd-MM HH:mm");
            }
        }

        /// <summary>
        /// Start time only, in 24-hour form such as 19:45; BetDescription also uses it.
        /// </summary>
        public string Hour
        {
            get
            {
                return this.date.ToString("HH:mm");
            }
        }

        private string homeTeam;
        private string awayTeam;

        /// <summary>
        /// Plain setter with no change event; SetHomeScoreInfo is what raises the HomeTeam
        /// notification.
        /// </summary>
        public string HomeTeam
        {
            get
            {
                return this.homeTeam;
            }
            set
            {
                this.homeTeam = value;
            }
        }

        public string AwayTeam
        {
            get
            {
                return this.awayTeam;
            }
            set
            {
                this.awayTeam = value;
            }
        }

        #region Score Properties
        /// <summary>
        /// Minutes read by TimeElapsedText, which turns -1 and -2 into "HT" and "FT".
        /// </summary>
        private int timeElapsed;
        private int homeScore;
        private int awayScore;
        private int homeSets;
        private int awaySets;

        /// <summary>
        /// Untyped per-side game arrays, null until they are assigned through HomeGames and
        /// AwayGames.
        /// </summary>
        private object[] homeGames;
        private object[] awayGames;

        private bool homeServing;
        private bool awayServing;

        private bool hasScores;

        /// <summary>
        /// Changed only through SetHomeScoreInfo and SetAwayScoreInfo; DateTime.MinValue until
        /// then.
        /// </summary>
        private DateTime homeScoreInfo;
        private DateTime awayScoreInfo;

        private List<ScoreDetail> scoreDetails;

        private string scoreStatus;
        private string scoreEvents;
        private string time;

        private string homePoints;
        private string awayPoints;

        /// <summary>
        /// Announces only the derived TimeElapsedText, not TimeElapsed itself.
        /// </summary>
        public int TimeElapsed
        {
            get
            {
                return this.timeElapsed;
            }
            set
            {
                if (this.timeElapsed != value)
                {
                    this.timeElapsed = value;
                    this.OnPropertyChanged("TimeElapsedText");
                }
            }
        }

        /// <summary>
        /// Each of the four score and set setters announces ScoreText, whose output combines them.
        /// </summary>
        public int HomeScore
        {
            get
            {
                return this.homeScore;
            }
            set
            {
                if (this.homeScore != value)
                {
                    this.homeScore = value;
                    this.OnPropertyChanged("ScoreText");
                }
            }
        }

        public int AwayScore
        {
            get
            {
                return this.awayScore;
            }
            set
            {
                if (this.awayScore != value)
                {
                    this.awayScore = value;
                    this.OnPropertyChanged("ScoreText");
                }
            }
        }

        public int HomeSets
        {
            get
            {
                return this.homeSets;
            }
            set
            {
                if (this.homeSets != value)
                {
                    this.homeSets = value;
                    this.OnPropertyChanged("ScoreText");
                }
            }
        }

        public int AwaySets
        {
            get
            {
                return this.awaySets;
            }
            set
            {
                if (this.awaySets != value)
                {
                    this.awaySets = value;
                    this.OnPropertyChanged("ScoreText");
                }
            }
        }

        /// <summary>
        /// Score status, events, points, games and the serving flags have plain setters that raise
        /// no change event.
        /// </summary>
        public string ScoreStatus
        {
            get
            {
                return this.scoreStatus;
            }
            set
            {
                this.scoreStatus = value;
            }
        }

        public string ScoreEvents
        {
            get
            {
                return this.scoreEvents;
            }
            set
            {
                this.scoreEvents = value;
            }
        }

        /// <summary>
        /// Time announces its own name, unlike the score setters, which announce ScoreText.
        /// </summary>
        public string Time
        {
            get
            {
                return this.time;
            }
            set
            {
                if (this.time != value)
                {
                    this.time = value;
                    this.OnPropertyChanged("Time");
                }
            }
        }

        public string HomePoints
        {
            get
            {
                return this.homePoints;
            }
            set
            {
                this.homePoints = value;
            }
        }

        public string AwayPoints
        {
            get
            {
                return this.awayPoints;
            }
            set
            {
                this.awayPoints = value;
            }
        }

        public object[] HomeGames
        {
            get
            {
                return this.homeGames;
            }
            set
            {
                this.homeGames = value;
            }
        }

        public object[] AwayGames
        {
            get
            {
                return this.awayGames;
            }
            set
            {
                this.awayGames = value;
            }
        }

        public bool HomeServing
        {
            get
            {
                return this.homeServing;
            }
            set
            {
                this.homeServing = value;
            }
        }

        public bool AwayServing
        {
            get
            {
                return this.awayServing;
            }
            set
            {
                this.awayServing = value;
            }
        }

        /// <summary>
        /// Turning scores on or off changes both ScoreText and TimeElapsedText, so both are
        /// announced.
        /// </summary>
        public bool HasScores
        {
            get
            {
                return this.hasScores;
            }
            set
            {
                if (this.hasScores != value)
                {
                    this.hasScores = value;
                    this.OnPropertyChanged("ScoreText");
                    this.OnPropertyChanged("TimeElapsedText");
                }
            }
        }

        /// <summary>
        /// When the list is null (three-argument constructor), a new empty list is returned on
        /// every call, so anything added to it is not kept.
        /// </summary>
        public List<ScoreDetail> ScoreDetails
        {
            get
            {
                if (this.scoreDetails != null)
                {
                    return this.scoreDetails;
                }
                else
                {
                    return new List<ScoreDetail>();
                }
            }
        }

        public DateTime HomeScoreInfo
        {
            get
            {
                return this.homeScoreInfo;
            }
        }

        public DateTime AwayScoreInfo
        {
            get
            {
                return this.awayScoreInfo;
            }
        }
        #endregion

        /// <summary>
        /// Announces only the formatted BackOverroundText.
        /// </summary>
        public double BackOverround
        {
            get
            {
                return this.backOverround;
            }
            set
            {
                if (this.backOverround != value)
                {
                    this.backOverround = value;
                    this.OnPropertyChanged("BackOverroundText");
                }
            }
        }

        /// <summary>
        /// The P format multiplies by 100 and uses the culture's percent pattern: 1.035 reads as
        /// 103.50 with a percent sign under en-US.
        /// </summary>
        public string BackOverroundText
        {
            get
            {
                return this.backOverround.ToString("P");
            }
        }


        public double LayOverround
        {
            get
            {
                return this.layOverround;
            }
            set
            {
                if (this.layOverround != value)
                {
                    this.layOverround = value;
                    this.OnPropertyChanged("LayOverroundText");
                }
            }
        }

        public string LayOverroundText
        {
            get
            {
                return this.layOverround.ToString("P");
            }
        }


        /// <summary>
        /// Stored without a change event.
        /// </summary>
        public int BetDelay
        {
            get
            {
                return this.betDelay;
            }
            set
            {
                this.betDelay = value;
            }
        }

        /// <summary>
        /// Raises both the text and the raw value, so bindings to either one refresh.
        /// </summary>
        public double Profit
        {
            get
            {
                return this.profit;
            }
            set
            {
                if (this.profit != value)
                {
                    this.profit = value;
                    this.OnPropertyChanged("ProfitText");
                    this.OnPropertyChanged("Profit");
                }
            }
        }

        public string ProfitText
        {
            get
            {
                return this.profit.ToString("C");
            }
        }

        /// <summary>
        /// Same pattern as Profit: the formatted text and the raw value are both announced.
        /// </summary>
        public double ProfitCommission
        {
            get
            {
                return this.profitCommission;
            }
            set
            {
                if (this.profitCommission != value)
                {
                    this.profitCommission = value;
                    this.OnPropertyChanged("ProfitCommissionText");
                    this.OnPropertyChanged("ProfitCommission");
                }
            }
        }

        public string ProfitCommissionText
        {
            get
            {
                return this.profitCommission.ToString("C");
            }
        }

        /// <summary>
        /// Read-only; fixed by the constructors.
        /// </summary>
        public string Separator
        {
            get
            {
                return this.separator;
            }
        }

        public string MenuPath
        {
            get { return this.menuPath; }
        }

        /// <summary>
        /// Created by StartMarket; null before that call.
        /// </summary>
        private SyncBindingList<Selection> selections;
        private SyncBindingList<Bet> unmatchedBets;
        private SyncBindingList<Bet> betsBack;
        private SyncBindingList<Bet> betsLay;

        /// <summary>
        /// Cached averages of the Odd of every bet in the back and lay lists. They are recomputed
        /// on each insert and formatted by AvgBackBets and AvgLayBets.
        /// </summary>
        private double avgBackBets;
        private double avgLayBets;

        /// <summary>
        /// One lock per bet list plus two more; each is exposed through a Lock property so outside
        /// code can take the same object.
        /// </summary>
        private object lockUnmatchedBets = new object();
        private object lockBackBets = new object();
        private object lockLayBets = new object();
        private object lockHedge = new object();
        private object lockCheckBets = new object();

        /// <summary>
        /// Set by StartMarket. SetHomeScoreInfo and SetAwayScoreInfo do nothing while it is null,
        /// and once set they use it to reach its UI thread.
        /// </summary>
        private Form mainForm;

        private double currentProfit;
        private double currentHedgeProfit;
        private double currentHedgeProfitCommission;
        private bool goingLive;

        /// <summary>
        /// Sound flags: the full constructor sets the pre-live and in-live ones from the start
        /// time; the shorter constructors leave all three false.
        /// </summary>
        private bool playSuspendedSound;
        private bool playPreLiveSound;
        private bool playInLiveSound;
        private bool hasVideo;

        private ViewMode viewMode;

        //ScoreSoccer WebService
        private string scoreId;
        private string scoreHomeTeam;
        private string scoreAwayTeam;

        private string information;

        public event PropertyChangedEventHandler PropertyChanged;

        private string wallet;
        private string competitionId;


        private bool persistenceEnabled;
        private bool bspMarket;
        private MarketBettingType bettingType;
        private string rules;

        private BetDefinition betDefinition;

        private SoccerStats homeSoccerStats;
        private SoccerStats awaySoccerStats;

        /// <summary>
        /// Must be called before Selections or any bet list is used, because those lists are
        /// created here with the form passed in. Selections allow edit only; unmatched bets allow
        /// add, remove and edit; back and lay lists allow add only. Calling it again replaces every
        /// list and resets both averages to 0.
        /// </summary>
        public void StartMarket(Form mainForm)
        {
            this.mainForm = mainForm;

            this.selections = new SyncBindingList<Selection>(mainForm);
            this.selections.AllowNew = false;
            this.selections.AllowRemove = false;
            this.selections.AllowEdit = true;
            this.selections.RaiseListChangedEvents = true;

            this.unmatchedBets = new SyncBindingList<Bet>(mainForm);
            this.unmatchedBets.AllowNew = true;
            this.unmatchedBets.AllowRemove = true;
            this.unmatchedBets.AllowEdit = true;
            this.unmatchedBets.RaiseListChangedEvents = true;

            this.betsBack = new SyncBindingList<Bet>(mainForm);
            this.betsBack.AllowNew = true;
            this.betsBack.AllowRemove = false;
            this.betsBack.AllowEdit = false;
            this.betsBack.RaiseListChangedEvents = true;

            this.betsLay = new SyncBindingList<Bet>(mainForm);
            this.betsLay.AllowNew = true;
            this.betsLay.AllowRemove = false;
            this.betsLay.AllowEdit = false;
            this.betsLay.RaiseListChangedEvents = true;

            this.avgBackBets = 0;
            this.avgLayBets = 0;
        }

        /// <summary>
        /// Null until StartMarket has run.
        /// </summary>
        public SyncBindingList<Selection> Selections
        {
            get
            {
                return this.selections;
            }
        }

        #region UNMATCHED BETS
        public SyncBindingList<Bet> UnmatchedBets
        {
            get
            {
                return this.unmatchedBets;
            }
        }

        /// <summary>
        /// The newest bet goes to index 0, so the list reads newest first.
        /// </summary>
        public void UnmatchedBetsInsert(Bet bet)
        {
            lock (this.lockUnmatchedBets)
            {
                this.unmatchedBets.Insert(0, bet);
            }
        }

        /// <summary>
        /// Serialised with UnmatchedBetsInsert and with any caller holding LockUnmatchedBets.
        /// </summary>
        public void UnmatchedBetsRemove(Bet bet)
        {
            lock (this.lockUnmatchedBets)
            {
                this.unmatchedBets.Remove(bet);
            }
        }
        #endregion

        #region BET BACK
        public SyncBindingList<Bet> BetsBack
        {
            get
            {
                return this.betsBack;
            }
        }

        /// <summary>
        /// The bet is inserted first, so the average includes it: existing odds 2.0 and a new 3.0
        /// give 2.5, shown as "2.50". The empty catch drops any exception from the averaging or
        /// from PropertyChanged handlers, which run while the lock is held. If Average throws,
        /// avgBackBets keeps its last assigned value.
        /// </summary>
        public void BetsBackInsert(Bet bet)
        {
            lock (this.lockBackBets)
            {
                this.betsBack.Insert(0, bet);

                try
                {
                    this.avgBackBets = this.betsBack.Average(l => l.Odd);
                    this.OnPropertyChanged("AvgBackBets");
                    this.OnPropertyChanged("AvgBackBetsFractional");
                }
                catch { }
            }
        }
        #endregion

        #region BET LAY
        public SyncBindingList<Bet> BetsLay
        {
            get
            {
                return this.betsLay;
            }
        }

        /// <summary>
        /// Same order and error handling as BetsBackInsert, applied to the lay list and its own
        /// lock.
        /// </summary>
        public void BetsLayInsert(Bet bet)
        {
            lock (this.lockLayBets)
            {
                this.betsLay.Insert(0, bet);

                try
                {
                    this.avgLayBets = this.betsLay.Average(l => l.Odd);
                    this.OnPropertyChanged("AvgLayBets");
                    this.OnPropertyChanged("AvgLayBetsFractional");
                }
                catch { }
            }
        }
        #endregion

        /// <summary>
        /// Plain value with no change event.
        /// </summary>
        public double CurrentProfit
        {
            get
            {
                return this.currentProfit;
            }
            set
            {
                this.currentProfit = value;
            }
        }


        /// <summary>
        /// Announces the formatted text and the raw value.
        /// </summary>
        public double CurrentHedgeProfit
        {
            get { return this.currentHedgeProfit; }
            set
            {
                if (this.currentHedgeProfit != value)
                {
                    this.currentHedgeProfit = value;
                    this.OnPropertyChanged("CurrentHedgeProfitText");
                    this.OnPropertyChanged("CurrentHedgeProfit");
                }
            }
        }

        public string CurrentHedgeProfitText
        {
            get { return this.currentHedgeProfit.ToString("C"); }
        }

        public double CurrentHedgeProfitCommission
        {
            get { return this.currentHedgeProfitCommission; }
            set
            {
                if (this.currentHedgeProfitCommission != value)
                {
                    this.currentHedgeProfitCommission = value;
                    this.OnPropertyChanged("CurrentHedgeProfitCommissionText");
                    this.OnPropertyChanged("CurrentHedgeProfitCommission");
                }
            }
        }

        public string CurrentHedgeProfitCommissionText
        {
            get { return this.currentHedgeProfitCommission.ToString("C"); }
        }

        /// <summary>
        /// Only GoingLive is announced. StatusImage also reads goingLive but is announced only by
        /// the InPlay setter.
        /// </summary>
        public bool GoingLive
        {
            get
            {
                return this.goingLive;
            }
            set
            {
                if (this.goingLive != value)
                {
                    this.goingLive = value;
                    this.OnPropertyChanged("GoingLive");
                }
            }
        }

        public bool PlaySuspendedSound
        {
            get { return this.playSuspendedSound; }
            set { this.playSuspendedSound = value; }
        }

        public bool PlayPreLiveSound
        {
            get { return this.playPreLiveSound; }
            set { this.playPreLiveSound = value; }
        }

        public bool PlayInLiveSound
        {
            get { return this.playInLiveSound; }
            set { this.playInLiveSound = value; }
        }

        public bool HasVideo
        {
            get { return this.hasVideo; }
            set
            {
                if (this.hasVideo != value)
                {
                    this.hasVideo = value;
                    this.OnPropertyChanged("HasVideoImage");
                }
            }
        }

        /// <summary>
        /// Shows the tv image when the market has video and the empty2 placeholder otherwise; an
        /// exception while fetching the first choice also falls back to empty2.
        /// </summary>
        public Image HasVideoImage
        {
            get
            {
                try
                {
                    return this.hasVideo ? Properties.Resources.tv : Properties.Resources.empty2;
                }
                catch
                {
                    return Properties.Resources.empty2;
                }
            }
        }

        /// <summary>
        /// Starts as GRID in the full constructor; the shorter constructors leave the enum default.
        /// </summary>
        public ViewMode ViewMode
        {
            get { return this.viewMode; }
            set
            {
                this.viewMode = value;
            }
        }

        /// <summary>
        /// Empty in the full constructor, null in the other two.
        /// </summary>
        public string ScoreId
        {
            get { return this.scoreId; }
            set { this.scoreId = value; }
        }

        /// <summary>
        /// Settable independently of HomeTeam; initialised to the parsed home team.
        /// </summary>
        public string ScoreHomeTeam
        {
            get { return this.scoreHomeTeam; }
            set { this.scoreHomeTeam = value; }
        }

        public string ScoreAwayTeam
        {
            get { return this.scoreAwayTeam; }
            set { this.scoreAwayTeam = value; }
        }

        /// <summary>
        /// Empty in the full constructor, null in the other two.
        /// </summary>
        public string Information
        {
            get { return this.information; }
            set { this.information = value; }
        }

        /// <summary>
        /// Without scores, or for an EventId not listed, it returns the name separator. EventIds
        /// "1" and "7522" give "2 - 1". EventId "2" gives the sets in brackets and then the score
        /// without spaces: sets 1-0 and score 3-2 yield "[1-0] 3-2".
        /// </summary>
        public string ScoreText
        {
            get
            {
                if (!this.hasScores)
                {
                    return this.separator;
                }

                switch (this.eventId)
                {
                    case "1":
                    case "7522":
                        return this.homeScore + " - " + this.awayScore;
                    case "2":
                        return "[" + this.homeSets + "-" + this.awaySets + "] " + this.homeScore + "-" + this.awayScore;
                    default:
                        return this.separator;
                }
            }
        }


        /// <summary>
        /// Always empty, whatever the state.
        /// </summary>
        public string ScoreTextFake
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Only EventId "1" with scores shows anything. -1 gives "HT", -2 gives "FT", and any other
        /// value gives the number with an apostrophe, so 67 gives "67'".
        /// </summary>
        public string TimeElapsedText
        {
            get
            {
                if (!this.hasScores)
                {
                    return string.Empty;
                }

                switch (this.eventId)
                {
                    case "1":
                        if (this.timeElapsed == -1)
                        {
                            return "HT";
                        }
                        if (this.timeElapsed == -2)
                        {
                            return "FT";
                        }
                        return this.timeElapsed + "'";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Announces Status and StatusText; StatusImage does not read status.
        /// </summary>
        public MarketStatus Status
        {
            get
            {
                return this.status;
            }
            set
            {
                if (this.status != value)
                {
                    this.status = value;
                    this.OnPropertyChanged("Status");
                    this.OnPropertyChanged("StatusText");
                }
            }
        }

        /// <summary>
        /// OPEN is split by inPlay into the localized live or active text; unlisted enum values
        /// fall back to their enum name.
        /// </summary>
        public string StatusText
        {
            get
            {
                switch (this.status)
                {
                    case MarketStatus.OPEN:
                        return this.inPlay ? MainFormStrings.MarketLive : MainFormStrings.MarketActive;
                    case MarketStatus.CLOSED:
                        return MainFormStrings.MarketClosed;
                    case MarketStatus.INACTIVE:
                        return MainFormStrings.MarketInactive;
                    case MarketStatus.SUSPENDED:
                        return MainFormStrings.MarketSuspended;
                    default:
                        return this.status.ToString();
                }
            }
        }

        /// <summary>
        /// inPlay takes precedence over goingLive, and with neither set the empty resource is used;
        /// an exception while fetching also yields empty.
        /// </summary>
        public Image StatusImage
        {
            get
            {
                try
                {
                    return this.InPlay ? Properties.Resources.live_navbar : (this.goingLive ? Properties.Resources.vai_entrar_bar : Properties.Resources.empty);
                }
                catch
                {
                    return Properties.Resources.empty;
                }
            }
        }

        /// <summary>
        /// Hour, name and type joined by " / ", as in "19:45 / A v B / " followed by the type.
        /// </summary>
        public string BetDescription
        {
            get
            {
                return this.Hour + " / " + this.name + " / " + this.type;
            }
        }

        /// <summary>
        /// Two decimals: 2.5 gives "2.50" under a culture that uses a dot separator.
        /// </summary>
        public string AvgBackBets
        {
            get
            {
                return this.avgBackBets.ToString("F2");
            }
        }

        public string AvgLayBets
        {
            get
            {
                return this.avgLayBets.ToString("F2");
            }
        }

        /// <summary>
        /// The same average passed through ToolKit.Fractional.
        /// </summary>
        public string AvgBackBetsFractional
        {
            get
            {
                return ToolKit.Fractional(this.avgBackBets);
            }
        }

        public string AvgLayBetsFractional
        {
            get
            {
                return ToolKit.Fractional(this.avgLayBets);
            }
        }

        /// <summary>
        /// The same object that UnmatchedBetsInsert and UnmatchedBetsRemove lock on; holding it
        /// excludes those inserts and removals.
        /// </summary>
        public object LockUnmatchedBets
        {
            get
            {
                return this.lockUnmatchedBets;
            }
        }

        /// <summary>
        /// The lock that BetsBackInsert takes around its insert and average.
        /// </summary>
        public object LockBackBets
        {
            get
            {
                return this.lockBackBets;
            }
        }

        /// <summary>
        /// The lock that BetsLayInsert takes around its insert and average.
        /// </summary>
        public object LockLayBets
        {
            get
            {
                return this.lockLayBets;
            }
        }

        public object LockHedge
        {
            get
            {
                return this.lockHedge;
            }
        }

        public object LockCheckBets
        {
            get
            {
                return this.lockCheckBets;
            }
        }

        public string Wallet
        {
            get
            {
                return this.wallet;
            }
            set
            {
                this.wallet = value;
            }
        }

        public string CompetitionId
        {
            get { return this.competitionId; }
            set { this.competitionId = value; }
        }

        /// <summary>
        /// Does nothing until StartMarket has stored the form. Off the UI thread it re-enters
        /// itself through Control.Invoke, which blocks the caller until the form's thread has run
        /// it. On that thread it updates only on change and announces HomeTeam alongside
        /// HomeScoreInfo.
        /// </summary>
        public void SetHomeScoreInfo(DateTime value)
        {
            if (this.mainForm == null)
            {
                return;
            }

            if (this.mainForm.InvokeRequired)
            {
                this.mainForm.Invoke(new Action(() => this.SetHomeScoreInfo(value)));
                return;
            }

            if (this.homeScoreInfo != value)
            {
                this.homeScoreInfo = value;
                this.OnPropertyChanged("HomeScoreInfo");
                this.OnPropertyChanged("HomeTeam");
            }
        }

        /// <summary>
        /// Mirror of SetHomeScoreInfo for the away side, announcing AwayScoreInfo and AwayTeam.
        /// </summary>
        public void SetAwayScoreInfo(DateTime value)
        {
            if (this.mainForm == null)
            {
                return;
            }

            if (this.mainForm.InvokeRequired)
            {
                this.mainForm.Invoke(new Action(() => this.SetAwayScoreInfo(value)));
                return;
            }

            if (this.awayScoreInfo != value)
            {
                this.awayScoreInfo = value;
                this.OnPropertyChanged("AwayScoreInfo");
                this.OnPropertyChanged("AwayTeam");
            }
        }

        /// <summary>
        /// Above 999 the amount is shown in rounded thousands. Math.Round rounds halves to even, so
        /// 2500 gives "2K", 3500 gives "4K", and 999.5 already gives "1K". Up to 999 it shows the
        /// amount rounded to a whole number, so 420.6 gives "421".
        /// </summary>
        public string TotalMatchedGrid
        {
            get
            {
                if (this.totalMatched > 999)
                {
                    double d = Math.Round(this.totalMatched / 1000, 0);
                    return d.ToString() + "K";
                }
                else
                {
                    double d = Math.Round(this.totalMatched, 0);
                    return d.ToString();
                }
            }
        }

        /// <summary>
        /// A detail counts as present when Type, Team, TeamName and MatchTime all equal the given
        /// one. It reads the scoreDetails field directly rather than the empty fallback of
        /// ScoreDetails, so it needs the list created by one of the two longer constructors.
        /// </summary>
        public bool ScoreDetailsContains(ScoreDetail scoreDetail)
        {
            return this.scoreDetails.Exists(l => l.Type.Equals(scoreDetail.Type) && l.Team.Equals(scoreDetail.Team) && l.TeamName.Equals(scoreDetail.TeamName) && l.MatchTime.Equals(scoreDetail.MatchTime));
        }

        public bool PersistenceEnabled
        {
            get { return persistenceEnabled; }
            set { persistenceEnabled = value; }
        }

        public bool BspMarket
        {
            get { return bspMarket; }
            set { bspMarket = value; }
        }

        public MarketBettingType BettingType
        {
            get { return bettingType; }
            set { bettingType = value; }
        }

        public string Rules
        {
            get { return rules; }
            set { rules = value; }
        }

        /// <summary>
        /// The setter copies the stake, tick offset and stop-loss fields into the existing instance
        /// instead of replacing it, so a reference taken from the getter sees the new values. It
        /// needs the instance made by the full constructor and a non-null value.
        /// </summary>
        public BetDefinition BetDefinition
        {
            get { return this.betDefinition; }
            set
            {
                this.betDefinition.Stake1 = value.Stake1;
                this.betDefinition.Stake2 = value.Stake2;
                this.betDefinition.Stake3 = value.Stake3;
                this.betDefinition.Stake4 = value.Stake4;
                this.betDefinition.CurrentStake = value.CurrentStake;
                this.betDefinition.BetStakingMode = value.BetStakingMode;
                this.betDefinition.TickOffsetStake = value.TickOffsetStake;
                this.betDefinition.TickOffset = value.TickOffset;
                this.betDefinition.HedgeTickOffset = value.HedgeTickOffset;
                this.betDefinition.StopLossStake = value.StopLossStake;
                this.betDefinition.StopLoss = value.StopLoss;
                this.betDefinition.HedgeStopLoss = value.HedgeStopLoss;
            }
        }

        /// <summary>
        /// Raises the event synchronously; with no subscribers nothing happens. Only
        /// SetHomeScoreInfo and SetAwayScoreInfo switch to the form's thread first; every other
        /// caller raises it on whatever thread it runs on.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Null unless the full constructor created it.
        /// </summary>
        public SoccerStats HomeSoccerStats
        {
            get { return this.homeSoccerStats; }
        }

        public SoccerStats AwaySoccerStats
        {
            get { return this.awaySoccerStats; }
        }
    }
}
