// Stand-in for the betting exchange itself (the service behind the API client library). It keeps one
// in-memory exchange per process, loaded from exchange.xml beside this assembly: one account, event
// types, competitions, events and markets with their price ladders. Lists, market books, orders,
// matching and funds are computed from that data and from what the program sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TL.BetfairAPI.TO;

namespace TL.BetfairAPI
{
    internal static class Exchange
    {
        internal class EventData
        {
            public string Id, Name, EventTypeId, CompetitionId, CountryCode, Venue;
            public DateTime Start;
        }

        internal class RunnerData
        {
            public long SelectionId;
            public string Name;
            public double Handicap;
            public int SortPriority;
            public Dictionary<string, string> Metadata = new Dictionary<string, string>();
            // Offers of other customers: price -> size. Back holds what can be backed, Lay what can be laid.
            public SortedDictionary<double, double> Back = new SortedDictionary<double, double>();
            public SortedDictionary<double, double> Lay = new SortedDictionary<double, double>();
            public SortedDictionary<double, double> Traded = new SortedDictionary<double, double>();
            public double? LastPriceTraded;
        }

        internal class MarketData
        {
            public string Id, Name, TypeCode, Wallet, Rules;
            public EventData Event;
            public double BaseRate;
            public int BetDelay;
            public bool TurnInPlay, Persistence, Bsp, DiscountAllowed;
            public List<RunnerData> Runners = new List<RunnerData>();
            public bool Started, Closed;
        }

        internal class MatchData
        {
            public string MatchId;
            public double Price, Size;
            public DateTime Date;
        }

        internal class OrderData
        {
            public string BetId, MarketId;
            public long SelectionId;
            public double Handicap;
            public Side Side;
            public double Price, Size, Remaining, Cancelled;
            public PersistenceType Persistence;
            public DateTime Placed;
            public List<MatchData> Matches = new List<MatchData>();
        }

        private static readonly object sync = new object();
        private static bool loaded;
        private static string username, password, currency, locale;
        private static double discountRate, minimumStake, balanceUK, balanceAUS;
        private static readonly Dictionary<string, string> eventTypes = new Dictionary<string, string>();
        private static readonly Dictionary<string, string[]> competitions = new Dictionary<string, string[]>();
        private static readonly List<EventData> events = new List<EventData>();
        private static readonly List<MarketData> markets = new List<MarketData>();
        private static readonly List<OrderData> orders = new List<OrderData>();
        private static readonly HashSet<string> sessions = new HashSet<string>();
        private static long nextBetId = 310000000001, nextMatchId = 520000000001;

        internal static string AssemblyDirectory
        {
            get
            {
                var assembly = typeof(Exchange).Assembly;
                // CodeBase is the original location when the assembly was shadow-copied (test runners).
                string dir = Path.GetDirectoryName(new Uri(assembly.CodeBase).LocalPath);
                if (File.Exists(Path.Combine(dir, "exchange.xml")))
                    return dir;
                return Path.GetDirectoryName(assembly.Location);
            }
        }

        internal static object Sync { get { Load(); return sync; } }

        private static void Load()
        {
            lock (sync)
            {
                if (loaded)
                    return;
                var doc = XDocument.Load(Path.Combine(AssemblyDirectory, "exchange.xml"));
                var now = DateTime.Now;
                var account = doc.Root.Element("account");
                username = (string)account.Attribute("username");
                password = (string)account.Attribute("password");
                currency = (string)account.Attribute("currency");
                locale = (string)account.Attribute("locale");
                discountRate = Number(account, "discountRate");
                minimumStake = Number(account, "minimumStake");
                balanceUK = Number(account, "balanceUK");
                balanceAUS = Number(account, "balanceAUS");
                foreach (var e in doc.Root.Elements("eventType"))
                    eventTypes[(string)e.Attribute("id")] = (string)e.Attribute("name");
                foreach (var e in doc.Root.Elements("competition"))
                    competitions[(string)e.Attribute("id")] = new[] { (string)e.Attribute("name"), (string)e.Attribute("region") };
                foreach (var e in doc.Root.Elements("event"))
                {
                    var ev = new EventData
                    {
                        Id = (string)e.Attribute("id"),
                        Name = (string)e.Attribute("name"),
                        EventTypeId = (string)e.Attribute("eventTypeId"),
                        CompetitionId = (string)e.Attribute("competitionId"),
                        CountryCode = (string)e.Attribute("countryCode"),
                        Venue = (string)e.Attribute("venue"),
                        Start = now.AddMinutes(Number(e, "startMinutes"))
                    };
                    ev.Start = ev.Start.AddTicks(-(ev.Start.Ticks % TimeSpan.TicksPerMinute));
                    events.Add(ev);
                    foreach (var m in e.Elements("market"))
                    {
                        var market = new MarketData
                        {
                            Id = (string)m.Attribute("id"),
                            Name = (string)m.Attribute("name"),
                            TypeCode = (string)m.Attribute("type"),
                            Wallet = (string)m.Attribute("wallet"),
                            Rules = (string)m.Attribute("rules"),
                            Event = ev,
                            BaseRate = Number(m, "baseRate"),
                            BetDelay = (int)Number(m, "betDelay"),
                            TurnInPlay = (bool)m.Attribute("turnInPlay"),
                            Persistence = (bool)m.Attribute("persistence"),
                            Bsp = (bool)m.Attribute("bsp"),
                            DiscountAllowed = (bool)m.Attribute("discountAllowed")
                        };
                        foreach (var r in m.Elements("runner"))
                        {
                            var runner = new RunnerData
                            {
                                SelectionId = (long)r.Attribute("id"),
                                Name = (string)r.Attribute("name"),
                                Handicap = Number(r, "handicap"),
                                SortPriority = (int)r.Attribute("sortPriority")
                            };
                            foreach (var meta in r.Elements("meta"))
                                runner.Metadata[(string)meta.Attribute("key")] = (string)meta.Attribute("value");
                            Ladder(runner.Back, (string)r.Element("back"));
                            Ladder(runner.Lay, (string)r.Element("lay"));
                            Ladder(runner.Traded, (string)r.Element("traded"));
                            if (r.Attribute("lastPriceTraded") != null)
                                runner.LastPriceTraded = Number(r, "lastPriceTraded");
                            market.Runners.Add(runner);
                        }
                        markets.Add(market);
                    }
                }
                loaded = true;
            }
        }

        private static double Number(XElement e, string attribute)
        {
            return double.Parse((string)e.Attribute(attribute), CultureInfo.InvariantCulture);
        }

        // "price:size price:size ..."
        private static void Ladder(SortedDictionary<double, double> ladder, string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return;
            foreach (var pair in text.Split(new[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split(':');
                ladder[double.Parse(parts[0], CultureInfo.InvariantCulture)] = double.Parse(parts[1], CultureInfo.InvariantCulture);
            }
        }

        internal static IEnumerable<EventData> Events { get { return events; } }

        internal static string CompetitionName(string id)
        {
            return id != null && competitions.ContainsKey(id) ? competitions[id][0] : null;
        }

        #region Session and account

        internal static string Login(string user, string pass)
        {
            lock (Sync)
            {
                if (user != username || pass != password)
                    return null;
                string token = Guid.NewGuid().ToString("N");
                sessions.Add(token);
                return token;
            }
        }

        internal static void Logout(string token)
        {
            lock (Sync)
            {
                if (token != null)
                    sessions.Remove(token);
            }
        }

        /// <summary>
        /// In this stub a session stays valid until logout. Sessions on the Betfair exchange also
        /// expire after a time without activity, and keep-alive resets that time.
        /// </summary>
        internal static void CheckSession(string token)
        {
            lock (Sync)
            {
                if (token == null || !sessions.Contains(token))
                    throw new InvalidOperationException("NO_SESSION: a valid session token is required, log in first.");
            }
        }

        internal static string Locale { get { Load(); return locale; } }

        internal static AccountDetailsResponse AccountDetails()
        {
            lock (Sync)
                return new AccountDetailsResponse { currencyCode = currency, discountRate = discountRate };
        }

        internal static AccountFundsResponse AccountFunds(bool aus)
        {
            lock (Sync)
            {
                UpdateStates();
                double exposure = Exposure(aus ? "AUS" : "UK");
                double balance = aus ? balanceAUS : balanceUK;
                return new AccountFundsResponse { availableToBetBalance = Math.Round(balance + exposure, 2), exposure = Math.Round(exposure, 2) };
            }
        }

        // Worst case of the account's orders over the outcomes of each market of the wallet (0 or less).
        private static double Exposure(string wallet)
        {
            double total = 0;
            foreach (var market in markets.Where(l => l.Wallet == wallet))
            {
                var marketOrders = orders.Where(l => l.MarketId == market.Id).ToList();
                if (marketOrders.Count == 0)
                    continue;
                double worst = 0;
                foreach (var outcome in market.Runners)
                {
                    double result = 0;
                    foreach (var order in marketOrders)
                    {
                        bool wins = order.SelectionId == outcome.SelectionId && order.Handicap == outcome.Handicap;
                        double sign = order.Side == Side.BACK ? 1 : -1;
                        foreach (var match in order.Matches)
                            result += sign * (wins ? match.Size * (match.Price - 1) : -match.Size);
                        if (order.Side == Side.BACK && !wins)
                            result -= order.Remaining;
                        if (order.Side == Side.LAY && wins)
                            result -= order.Remaining * (order.Price - 1);
                    }
                    worst = Math.Min(worst, result);
                }
                total += worst;
            }
            return total;
        }

        #endregion

        #region Market state

        internal static bool InPlay(MarketData market)
        {
            return market.Started && !market.Closed && market.TurnInPlay;
        }

        internal static MarketStatus Status(MarketData market)
        {
            if (market.Closed)
                return MarketStatus.CLOSED;
            return market.Started && !market.TurnInPlay ? MarketStatus.SUSPENDED : MarketStatus.OPEN;
        }

        // How long an event runs after its start before its markets close.
        internal static double DurationMinutes(EventData ev)
        {
            switch (ev.EventTypeId)
            {
                case "1": return 115;
                case "2": return 150;
                case "7": return 6;
                default: return 120;
            }
        }

        // Moves markets on with the clock: at the start the LAPSE (and MARKET_ON_CLOSE) remainders
        // lapse, at the close every remainder lapses.
        private static void UpdateStates()
        {
            var now = DateTime.Now;
            foreach (var market in markets)
            {
                if (!market.Started && now >= market.Event.Start)
                {
                    market.Started = true;
                    // MARKET_ON_CLOSE remainders lapse here just as LAPSE ones do. The Betfair
                    // exchange turns them into starting-price bets instead.
                    foreach (var order in orders.Where(l => l.MarketId == market.Id && l.Persistence != PersistenceType.PERSIST))
                        order.Remaining = 0;
                }
                if (!market.Closed && now >= market.Event.Start.AddMinutes(DurationMinutes(market.Event)))
                {
                    // Closing settles nothing in this stub. The balance keeps its loaded value and
                    // the matched orders stay in the exposure. The Betfair exchange settles them
                    // and pays out winnings less commission.
                    market.Closed = true;
                    foreach (var order in orders.Where(l => l.MarketId == market.Id))
                        order.Remaining = 0;
                }
            }
        }

        #endregion

        #region Lists

        private static IEnumerable<MarketData> Filter(MarketFilter filter, string wallet)
        {
            UpdateStates();
            // Closed markets are no longer listed.
            IEnumerable<MarketData> list = markets.Where(l => l.Wallet == wallet && !l.Closed);
            if (filter == null)
                return list.ToList();
            if (filter.EventTypeIds != null && filter.EventTypeIds.Count > 0)
                list = list.Where(l => filter.EventTypeIds.Contains(l.Event.EventTypeId));
            if (filter.CompetitionIds != null && filter.CompetitionIds.Count > 0)
                list = list.Where(l => l.Event.CompetitionId != null && filter.CompetitionIds.Contains(l.Event.CompetitionId));
            if (filter.EventIds != null && filter.EventIds.Count > 0)
                list = list.Where(l => filter.EventIds.Contains(l.Event.Id));
            if (filter.MarketIds != null && filter.MarketIds.Count > 0)
                list = list.Where(l => filter.MarketIds.Contains(l.Id));
            if (filter.Venues != null && filter.Venues.Count > 0)
                list = list.Where(l => l.Event.Venue != null && filter.Venues.Contains(l.Event.Venue));
            if (filter.MarketTypeCodes != null && filter.MarketTypeCodes.Count > 0)
                list = list.Where(l => filter.MarketTypeCodes.Contains(l.TypeCode));
            if (filter.InPlayOnly.HasValue)
                list = list.Where(l => InPlay(l) == filter.InPlayOnly.Value);
            if (filter.TurnInPlayEnabled.HasValue)
                list = list.Where(l => l.TurnInPlay == filter.TurnInPlayEnabled.Value);
            if (filter.MarketStartTime != null)
            {
                if (!string.IsNullOrEmpty(filter.MarketStartTime.From))
                {
                    var from = ParseTime(filter.MarketStartTime.From);
                    list = list.Where(l => l.Event.Start.ToUniversalTime() >= from);
                }
                if (!string.IsNullOrEmpty(filter.MarketStartTime.To))
                {
                    var to = ParseTime(filter.MarketStartTime.To);
                    list = list.Where(l => l.Event.Start.ToUniversalTime() <= to);
                }
            }
            return list.ToList();
        }

        private static DateTime ParseTime(string text)
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
        }

        internal static IList<EventTypeResult> ListEventTypes(MarketFilter filter)
        {
            lock (Sync)
                return Filter(filter, "UK").Select(l => l.Event.EventTypeId).Distinct()
                    .Select(id => new EventTypeResult { EventType = new EventType { Id = id, Name = eventTypes[id] } }).ToList();
        }

        internal static IList<CompetitionResult> ListCompetitions(MarketFilter filter)
        {
            lock (Sync)
                return Filter(filter, "UK").Where(l => l.Event.CompetitionId != null).Select(l => l.Event.CompetitionId).Distinct()
                    .Select(id => new CompetitionResult { Competition = new Competition { Id = id, Name = competitions[id][0] }, CompetitionRegion = competitions[id][1] }).ToList();
        }

        internal static IList<VenueResult> ListVenues(MarketFilter filter)
        {
            lock (Sync)
                return Filter(filter, "UK").Where(l => l.Event.Venue != null).Select(l => l.Event.Venue).Distinct()
                    .Select(venue => new VenueResult { Venue = venue }).ToList();
        }

        internal static IList<EventResult> ListEvents(MarketFilter filter)
        {
            lock (Sync)
                return Filter(filter, "UK").Select(l => l.Event).Distinct()
                    .Select(ev => new EventResult { Event = NewEvent(ev) }).ToList();
        }

        private static Event NewEvent(EventData ev)
        {
            return new Event { Id = ev.Id, Name = ev.Name, CountryCode = ev.CountryCode, Venue = ev.Venue, OpenDate = ev.Start };
        }

        internal static IList<MarketCatalogue> ListMarketCatalogue(MarketFilter filter, ISet<MarketProjection> projections, MarketSort sort, bool aus)
        {
            lock (Sync)
            {
                var list = Filter(filter, aus ? "AUS" : "UK");
                list = sort == MarketSort.MAXIMUM_TRADED
                    ? list.OrderByDescending(l => l.Runners.Sum(r => r.Traded.Values.Sum())).ToList()
                    : list.OrderBy(l => l.Event.Start).ToList();
                var projected = projections ?? new HashSet<MarketProjection>();
                var result = new List<MarketCatalogue>();
                foreach (var market in list)
                {
                    var catalogue = new MarketCatalogue { MarketId = market.Id, MarketName = market.Name, MarketStartTime = market.Event.Start };
                    if (projected.Contains(MarketProjection.MARKET_DESCRIPTION))
                        catalogue.Description = new MarketDescription
                        {
                            MarketTime = market.Event.Start,
                            MarketBaseRate = market.BaseRate,
                            IsDiscountAllowed = market.DiscountAllowed,
                            IsTurnInPlayEnabled = market.TurnInPlay,
                            IsPersistenceEnabled = market.Persistence,
                            IsBspMarket = market.Bsp,
                            BettingType = MarketBettingType.ODDS,
                            Rules = market.Rules
                        };
                    if (projected.Contains(MarketProjection.RUNNER_DESCRIPTION) || projected.Contains(MarketProjection.RUNNER_METADATA))
                        catalogue.Runners = market.Runners.Select(r => new RunnerDescription
                        {
                            SelectionId = r.SelectionId,
                            RunnerName = r.Name,
                            Handicap = r.Handicap,
                            SortPriority = r.SortPriority,
                            Metadata = projected.Contains(MarketProjection.RUNNER_METADATA) ? new Dictionary<string, string>(r.Metadata) : null
                        }).ToList();
                    if (projected.Contains(MarketProjection.EVENT))
                        catalogue.Event = NewEvent(market.Event);
                    if (projected.Contains(MarketProjection.EVENT_TYPE))
                        catalogue.EventType = new EventType { Id = market.Event.EventTypeId, Name = eventTypes[market.Event.EventTypeId] };
                    if (projected.Contains(MarketProjection.COMPETITION) && market.Event.CompetitionId != null)
                        catalogue.Competition = new Competition { Id = market.Event.CompetitionId, Name = competitions[market.Event.CompetitionId][0] };
                    result.Add(catalogue);
                }
                return result;
            }
        }

        #endregion

        #region Market books

        internal static IList<MarketBook> ListMarketBook(IEnumerable<string> marketIds, PriceProjection priceProjection, bool withOrders, bool aus)
        {
            lock (Sync)
            {
                UpdateStates();
                var data = priceProjection != null && priceProjection.PriceData != null ? priceProjection.PriceData : new HashSet<PriceData>();
                var result = new List<MarketBook>();
                foreach (var id in marketIds ?? new string[0])
                {
                    var market = markets.FirstOrDefault(l => l.Id == id && l.Wallet == (aus ? "AUS" : "UK"));
                    if (market == null)
                        continue;
                    var book = new MarketBook
                    {
                        MarketId = market.Id,
                        Status = Status(market),
                        IsInplay = InPlay(market),
                        BetDelay = InPlay(market) ? market.BetDelay : 0,
                        Runners = new List<Runner>()
                    };
                    foreach (var r in market.Runners)
                    {
                        var runnerOrders = orders.Where(l => l.MarketId == market.Id && l.SelectionId == r.SelectionId && l.Handicap == r.Handicap).ToList();
                        var toBack = Offers(r.Back, runnerOrders, Side.LAY).OrderByDescending(l => l.Price).ToList();
                        var toLay = Offers(r.Lay, runnerOrders, Side.BACK).OrderBy(l => l.Price).ToList();
                        bool all = data.Contains(PriceData.EX_ALL_OFFERS);
                        bool best = data.Contains(PriceData.EX_BEST_OFFERS);
                        // Runners are always ACTIVE in this stub. The Betfair exchange also
                        // reports removed, winning and losing runners.
                        var runner = new Runner
                        {
                            SelectionId = r.SelectionId,
                            Handicap = r.Handicap,
                            Status = RunnerStatus.ACTIVE,
                            LastPriceTraded = r.LastPriceTraded,
                            TotalMatched = Math.Round(r.Traded.Values.Sum(), 2),
                            ExchangePrices = new ExchangePrices
                            {
                                AvailableToBack = all ? toBack : best ? toBack.Take(3).ToList() : new List<PriceSize>(),
                                AvailableToLay = all ? toLay : best ? toLay.Take(3).ToList() : new List<PriceSize>(),
                                TradedVolume = data.Contains(PriceData.EX_TRADED)
                                    ? r.Traded.Select(l => new PriceSize { Price = l.Key, Size = Math.Round(l.Value, 2) }).ToList()
                                    : new List<PriceSize>()
                            }
                        };
                        if (withOrders)
                        {
                            runner.Orders = runnerOrders.Select(l => new Order
                            {
                                BetId = l.BetId,
                                Status = l.Remaining > 0 ? OrderStatus.EXECUTABLE : OrderStatus.EXECUTION_COMPLETE,
                                PersistenceType = l.Persistence,
                                Side = l.Side,
                                Price = l.Price,
                                Size = l.Size,
                                PlacedDate = l.Placed,
                                SizeRemaining = Math.Round(l.Remaining, 2),
                                SizeCancelled = Math.Round(l.Cancelled, 2)
                            }).ToList();
                            runner.Matches = runnerOrders.SelectMany(l => l.Matches.Select(m => new Match
                            {
                                BetId = l.BetId,
                                MatchId = m.MatchId,
                                Side = l.Side,
                                Price = m.Price,
                                Size = m.Size,
                                MatchDate = m.Date
                            })).ToList();
                        }
                        book.Runners.Add(runner);
                    }
                    book.TotalMatched = Math.Round(book.Runners.Sum(l => l.TotalMatched), 2);
                    result.Add(book);
                }
                return result;
            }
        }

        // Other customers' offers plus the account's own unmatched orders of the given side.
        private static IEnumerable<PriceSize> Offers(SortedDictionary<double, double> ladder, List<OrderData> runnerOrders, Side ownSide)
        {
            var sizes = new Dictionary<double, double>(ladder);
            foreach (var order in runnerOrders.Where(l => l.Side == ownSide && l.Remaining > 0))
                sizes[order.Price] = (sizes.ContainsKey(order.Price) ? sizes[order.Price] : 0) + order.Remaining;
            return sizes.Where(l => l.Value > 0).Select(l => new PriceSize { Price = l.Key, Size = Math.Round(l.Value, 2) });
        }

        #endregion

        #region Orders

        // Betfair's price ladder: lower bound of each band and its increment, up to 1000.
        private static readonly double[,] bands =
        {
            { 1.01, 0.01 }, { 2, 0.02 }, { 3, 0.05 }, { 4, 0.1 }, { 6, 0.2 }, { 10, 0.5 },
            { 20, 1 }, { 30, 2 }, { 50, 5 }, { 100, 10 }, { 1000, 0 }
        };

        internal static bool OnLadder(double price)
        {
            if (price < 1.01 || price > 1000)
                return false;
            for (int i = 0; i < bands.GetLength(0) - 1; i++)
            {
                if (price <= bands[i + 1, 0] + 1e-9)
                {
                    double steps = (price - bands[i, 0]) / bands[i, 1];
                    return Math.Abs(steps - Math.Round(steps)) < 1e-6;
                }
            }
            return false;
        }

        private static MarketData FindMarket(string marketId, bool aus)
        {
            return markets.FirstOrDefault(l => l.Id == marketId && l.Wallet == (aus ? "AUS" : "UK"));
        }

        internal static PlaceExecutionReport PlaceOrders(string marketId, List<PlaceInstruction> instructions, bool aus)
        {
            lock (Sync)
            {
                UpdateStates();
                var report = new PlaceExecutionReport { InstructionReports = new List<PlaceInstructionReport>() };
                var market = FindMarket(marketId, aus);
                ExecutionReportErrorCode? marketError = market == null ? ExecutionReportErrorCode.INVALID_MARKET_ID
                    : Status(market) == MarketStatus.SUSPENDED ? ExecutionReportErrorCode.MARKET_SUSPENDED
                    : Status(market) != MarketStatus.OPEN ? ExecutionReportErrorCode.MARKET_NOT_OPEN_FOR_BETTING
                    : (ExecutionReportErrorCode?)null;
                foreach (var instruction in instructions ?? new List<PlaceInstruction>())
                {
                    var instructionReport = new PlaceInstructionReport { Status = InstructionReportStatus.FAILURE };
                    report.InstructionReports.Add(instructionReport);
                    if (marketError != null)
                    {
                        instructionReport.ErrorCode = InstructionReportErrorCode.ERROR_IN_ORDER;
                        report.ErrorCode = marketError;
                        continue;
                    }
                    var limit = instruction.LimitOrder;
                    var runner = market.Runners.FirstOrDefault(l => l.SelectionId == instruction.SelectionId && l.Handicap == instruction.Handicap.GetValueOrDefault());
                    InstructionReportErrorCode? error = runner == null ? InstructionReportErrorCode.INVALID_RUNNER
                        : instruction.OrderType != OrderType.LIMIT || limit == null ? InstructionReportErrorCode.ERROR_IN_ORDER
                        : !OnLadder(limit.Price) ? InstructionReportErrorCode.INVALID_ODDS
                        : limit.Size < minimumStake || Math.Round(limit.Size, 2) != limit.Size ? InstructionReportErrorCode.INVALID_BET_SIZE
                        : (InstructionReportErrorCode?)null;
                    if (error != null)
                    {
                        instructionReport.ErrorCode = error;
                        report.ErrorCode = ExecutionReportErrorCode.BET_ACTION_ERROR;
                        continue;
                    }
                    // Orders are placed and matched at once here, even in play. The Betfair
                    // exchange first holds an in-play order for the market's bet delay.
                    var order = Place(market, runner, instruction.Side, limit.Price, limit.Size, limit.PersistenceType);
                    if (order == null)
                    {
                        instructionReport.ErrorCode = InstructionReportErrorCode.ERROR_IN_ORDER;
                        report.ErrorCode = ExecutionReportErrorCode.INSUFFICIENT_FUNDS;
                        continue;
                    }
                    instructionReport.Status = InstructionReportStatus.SUCCESS;
                    instructionReport.BetId = order.BetId;
                }
                return report;
            }
        }

        // Adds the order if the wallet can cover it (worst case, as if unmatched) and matches it
        // against the opposite offers at its price or better. Returns null for insufficient funds.
        private static OrderData Place(MarketData market, RunnerData runner, Side side, double price, double size, PersistenceType persistence)
        {
            var order = new OrderData
            {
                BetId = (nextBetId++).ToString(),
                MarketId = market.Id,
                SelectionId = runner.SelectionId,
                Handicap = runner.Handicap,
                Side = side,
                Price = price,
                Size = size,
                Remaining = size,
                Persistence = persistence,
                Placed = DateTime.Now
            };
            orders.Add(order);
            double balance = market.Wallet == "AUS" ? balanceAUS : balanceUK;
            if (balance + Exposure(market.Wallet) < -1e-9)
            {
                orders.Remove(order);
                nextBetId--;
                return null;
            }
            Match(market, runner, order);
            return order;
        }

        private static void Match(MarketData market, RunnerData runner, OrderData order)
        {
            bool back = order.Side == Side.BACK;
            // A BACK order takes what is available to back (lay offers) at its price or higher, a LAY
            // order what is available to lay at its price or lower; best price first, other
            // customers' offers before the account's own orders at the same price.
            var ladder = back ? runner.Back : runner.Lay;
            Func<double, bool> qualifies = p => back ? p >= order.Price - 1e-9 : p <= order.Price + 1e-9;
            var prices = ladder.Keys.Where(qualifies)
                .Concat(orders.Where(l => l != order && l.MarketId == market.Id && l.SelectionId == runner.SelectionId && l.Handicap == runner.Handicap
                    && l.Side != order.Side && l.Remaining > 0 && qualifies(l.Price)).Select(l => l.Price))
                .Distinct().ToList();
            prices = back ? prices.OrderByDescending(l => l).ToList() : prices.OrderBy(l => l).ToList();
            foreach (var price in prices)
            {
                if (order.Remaining <= 0)
                    break;
                if (ladder.ContainsKey(price))
                {
                    double size = Math.Round(Math.Min(order.Remaining, ladder[price]), 2);
                    ladder[price] -= size;
                    if (ladder[price] < 0.005)
                        ladder.Remove(price);
                    Fill(order, price, size);
                    Traded(runner, price, size);
                }
                foreach (var other in orders.Where(l => l != order && l.MarketId == market.Id && l.SelectionId == runner.SelectionId && l.Handicap == runner.Handicap
                    && l.Side != order.Side && l.Remaining > 0 && l.Price == price).OrderBy(l => l.Placed).ToList())
                {
                    if (order.Remaining <= 0)
                        break;
                    double size = Math.Min(order.Remaining, other.Remaining);
                    Fill(other, price, size);
                    Fill(order, price, size);
                    Traded(runner, price, size);
                }
            }
        }

        private static void Fill(OrderData order, double price, double size)
        {
            order.Remaining = Math.Round(order.Remaining - size, 2);
            order.Matches.Add(new MatchData { MatchId = (nextMatchId++).ToString(), Price = price, Size = size, Date = DateTime.Now });
        }

        private static void Traded(RunnerData runner, double price, double size)
        {
            runner.Traded[price] = (runner.Traded.ContainsKey(price) ? runner.Traded[price] : 0) + size;
            runner.LastPriceTraded = price;
        }

        internal static CancelExecutionReport CancelOrders(string marketId, List<CancelInstruction> instructions, bool aus)
        {
            lock (Sync)
            {
                UpdateStates();
                var report = new CancelExecutionReport { InstructionReports = new List<CancelInstructionReport>() };
                var market = FindMarket(marketId, aus);
                // A null marketId is rejected here as an invalid market. The Betfair exchange
                // cancels the unmatched orders of every market when no market is named.
                if (market == null)
                {
                    report.ErrorCode = ExecutionReportErrorCode.INVALID_MARKET_ID;
                    return report;
                }
                // No instructions: every unmatched order of the market is cancelled.
                if (instructions == null || instructions.Count == 0)
                    instructions = orders.Where(l => l.MarketId == marketId && l.Remaining > 0).Select(l => new CancelInstruction { BetId = l.BetId }).ToList();
                foreach (var instruction in instructions)
                {
                    var instructionReport = new CancelInstructionReport { Instruction = instruction, Status = InstructionReportStatus.FAILURE };
                    report.InstructionReports.Add(instructionReport);
                    var order = orders.FirstOrDefault(l => l.BetId == instruction.BetId && l.MarketId == marketId);
                    if (order == null)
                        instructionReport.ErrorCode = InstructionReportErrorCode.INVALID_BET_ID;
                    else if (order.Remaining <= 0)
                        instructionReport.ErrorCode = InstructionReportErrorCode.BET_TAKEN_OR_LAPSED;
                    else if (instruction.SizeReduction.HasValue && (instruction.SizeReduction.Value <= 0 || Math.Round(instruction.SizeReduction.Value, 2) != instruction.SizeReduction.Value))
                        instructionReport.ErrorCode = InstructionReportErrorCode.INVALID_BET_SIZE;
                    else
                    {
                        double size = Math.Min(order.Remaining, instruction.SizeReduction ?? order.Remaining);
                        order.Remaining = Math.Round(order.Remaining - size, 2);
                        order.Cancelled = Math.Round(order.Cancelled + size, 2);
                        instructionReport.Status = InstructionReportStatus.SUCCESS;
                    }
                    if (instructionReport.Status != InstructionReportStatus.SUCCESS)
                        report.ErrorCode = ExecutionReportErrorCode.PROCESSED_WITH_ERRORS;
                }
                return report;
            }
        }

        internal static ReplaceExecutionReport ReplaceOrders(string marketId, List<ReplaceInstruction> instructions, bool aus)
        {
            lock (Sync)
            {
                UpdateStates();
                var report = new ReplaceExecutionReport { InstructionReports = new List<ReplaceInstructionReport>() };
                var market = FindMarket(marketId, aus);
                ExecutionReportErrorCode? marketError = market == null ? ExecutionReportErrorCode.INVALID_MARKET_ID
                    : Status(market) == MarketStatus.SUSPENDED ? ExecutionReportErrorCode.MARKET_SUSPENDED
                    : Status(market) != MarketStatus.OPEN ? ExecutionReportErrorCode.MARKET_NOT_OPEN_FOR_BETTING
                    : (ExecutionReportErrorCode?)null;
                foreach (var instruction in instructions ?? new List<ReplaceInstruction>())
                {
                    var instructionReport = new ReplaceInstructionReport { Status = InstructionReportStatus.FAILURE };
                    report.InstructionReports.Add(instructionReport);
                    var order = market == null ? null : orders.FirstOrDefault(l => l.BetId == instruction.BetId && l.MarketId == marketId);
                    InstructionReportErrorCode? error = marketError != null ? InstructionReportErrorCode.ERROR_IN_ORDER
                        : order == null ? InstructionReportErrorCode.INVALID_BET_ID
                        : order.Remaining <= 0 ? InstructionReportErrorCode.BET_TAKEN_OR_LAPSED
                        : !OnLadder(instruction.NewPrice) ? InstructionReportErrorCode.INVALID_ODDS
                        : (InstructionReportErrorCode?)null;
                    if (error != null)
                    {
                        instructionReport.ErrorCode = error;
                        report.ErrorCode = marketError ?? ExecutionReportErrorCode.BET_ACTION_ERROR;
                        continue;
                    }
                    // The remainder is cancelled and placed again at the new price; a remainder below
                    // the minimum stake is allowed here.
                    double size = order.Remaining;
                    order.Remaining = 0;
                    order.Cancelled = Math.Round(order.Cancelled + size, 2);
                    var runner = market.Runners.First(l => l.SelectionId == order.SelectionId && l.Handicap == order.Handicap);
                    var placed = Place(market, runner, order.Side, instruction.NewPrice, size, order.Persistence);
                    if (placed == null)
                    {
                        order.Remaining = size;
                        order.Cancelled = Math.Round(order.Cancelled - size, 2);
                        instructionReport.ErrorCode = InstructionReportErrorCode.ERROR_IN_ORDER;
                        report.ErrorCode = ExecutionReportErrorCode.INSUFFICIENT_FUNDS;
                        continue;
                    }
                    instructionReport.Status = InstructionReportStatus.SUCCESS;
                    instructionReport.PlaceInstructionReport = new PlaceInstructionReport { Status = InstructionReportStatus.SUCCESS, BetId = placed.BetId };
                }
                return report;
            }
        }

        #endregion
    }
}
