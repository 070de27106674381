// Stand-in for the transfer objects of the outside exchange API client library (TL.BetfairAPI.TO).
// Only the types and members the program uses, with the names and types its callers need.
using System;
using System.Collections.Generic;

namespace TL.BetfairAPI.TO
{
    public enum Side { BACK, LAY }

    public enum MarketStatus { INACTIVE = 0, OPEN = 1, SUSPENDED = 2, CLOSED = 3 }

    public enum MarketBettingType { ODDS }

    public enum MarketProjection { COMPETITION, EVENT, EVENT_TYPE, MARKET_START_TIME, MARKET_DESCRIPTION, RUNNER_DESCRIPTION, RUNNER_METADATA }

    public enum MarketSort { FIRST_TO_START, MAXIMUM_TRADED }

    public enum PriceData { EX_BEST_OFFERS, EX_ALL_OFFERS, EX_TRADED }

    public enum OrderProjection { ALL }

    public enum MatchProjection { NO_ROLLUP }

    public enum PersistenceType { LAPSE, PERSIST, MARKET_ON_CLOSE }

    public enum OrderType { LIMIT }

    public enum OrderStatus { EXECUTABLE, EXECUTION_COMPLETE }

    public enum RunnerStatus { ACTIVE }

    public enum InstructionReportStatus { SUCCESS, FAILURE }

    public enum ExecutionReportErrorCode { MARKET_SUSPENDED, MARKET_NOT_OPEN_FOR_BETTING, INVALID_MARKET_ID, BET_ACTION_ERROR, PROCESSED_WITH_ERRORS, INSUFFICIENT_FUNDS }

    public enum InstructionReportErrorCode { INVALID_BET_SIZE, INVALID_RUNNER, BET_TAKEN_OR_LAPSED, INVALID_ODDS, INVALID_BET_ID, ERROR_IN_ORDER }

    public enum SubscriptionStatus { VALID, EXPIRED, CANCELLED }

    public enum Status { SUCCESS, FAILURE }

    public class TimeRange
    {
        public string From { get; set; }
        public string To { get; set; }
    }

    public class MarketFilter
    {
        public ISet<string> EventTypeIds { get; set; }
        public ISet<string> CompetitionIds { get; set; }
        public ISet<string> EventIds { get; set; }
        public ISet<string> MarketIds { get; set; }
        public ISet<string> Venues { get; set; }
        public ISet<string> MarketTypeCodes { get; set; }
        public bool? InPlayOnly { get; set; }
        public bool? TurnInPlayEnabled { get; set; }
        public TimeRange MarketStartTime { get; set; }
    }

    public class EventType
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class EventTypeResult
    {
        public EventType EventType { get; set; }
    }

    public class Competition
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class CompetitionResult
    {
        public Competition Competition { get; set; }
        public string CompetitionRegion { get; set; }
    }

    public class VenueResult
    {
        public string Venue { get; set; }
    }

    public class Event
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string CountryCode { get; set; }
        public string Venue { get; set; }
        public DateTime? OpenDate { get; set; }
    }

    public class EventResult
    {
        public Event Event { get; set; }
    }

    public class MarketDescription
    {
        public DateTime MarketTime { get; set; }
        public double MarketBaseRate { get; set; }
        public bool IsDiscountAllowed { get; set; }
        public bool IsTurnInPlayEnabled { get; set; }
        public bool IsPersistenceEnabled { get; set; }
        public bool IsBspMarket { get; set; }
        public MarketBettingType BettingType { get; set; }
        public string Rules { get; set; }
    }

    public class RunnerDescription
    {
        public long SelectionId { get; set; }
        public string RunnerName { get; set; }
        public double Handicap { get; set; }
        public int SortPriority { get; set; }
        public Dictionary<string, string> Metadata { get; set; }
    }

    public class MarketCatalogue
    {
        public string MarketId { get; set; }
        public string MarketName { get; set; }
        public DateTime MarketStartTime { get; set; }
        public MarketDescription Description { get; set; }
        public List<RunnerDescription> Runners { get; set; }
        public EventType EventType { get; set; }
        public Competition Competition { get; set; }
        public Event Event { get; set; }
    }

    public class PriceProjection
    {
        public ISet<PriceData> PriceData { get; set; }
        public bool? Virtualise { get; set; }
    }

    public class PriceSize
    {
        public double Price { get; set; }
        public double Size { get; set; }
    }

    public class ExchangePrices
    {
        public List<PriceSize> AvailableToBack { get; set; }
        public List<PriceSize> AvailableToLay { get; set; }
        public List<PriceSize> TradedVolume { get; set; }
    }

    public class Order
    {
        public string BetId { get; set; }
        public OrderStatus Status { get; set; }
        public PersistenceType PersistenceType { get; set; }
        public Side Side { get; set; }
        public double Price { get; set; }
        public double Size { get; set; }
        public DateTime? PlacedDate { get; set; }
        public double? SizeRemaining { get; set; }
        public double? SizeCancelled { get; set; }
    }

    public class Match
    {
        public string BetId { get; set; }
        public string MatchId { get; set; }
        public Side Side { get; set; }
        public double Price { get; set; }
        public double Size { get; set; }
        public DateTime MatchDate { get; set; }
    }

    public class Runner
    {
        public long SelectionId { get; set; }
        public double? Handicap { get; set; }
        public RunnerStatus Status { get; set; }
        public double? LastPriceTraded { get; set; }
        public double TotalMatched { get; set; }
        public ExchangePrices ExchangePrices { get; set; }
        public List<Order> Orders { get; set; }
        public List<Match> Matches { get; set; }
    }

    public class MarketBook
    {
        public string MarketId { get; set; }
        public MarketStatus Status { get; set; }
        public bool IsInplay { get; set; }
        public int BetDelay { get; set; }
        public double TotalMatched { get; set; }
        public List<Runner> Runners { get; set; }
    }

    public class LimitOrder
    {
        public double Size { get; set; }
        public double Price { get; set; }
        public PersistenceType PersistenceType { get; set; }
    }

    public class PlaceInstruction
    {
        public OrderType OrderType { get; set; }
        public long SelectionId { get; set; }
        public double? Handicap { get; set; }
        public Side Side { get; set; }
        public LimitOrder LimitOrder { get; set; }
    }

    public class CancelInstruction
    {
        public string BetId { get; set; }
        public double? SizeReduction { get; set; }
    }

    public class ReplaceInstruction
    {
        public string BetId { get; set; }
        public double NewPrice { get; set; }
    }

    public class PlaceInstructionReport
    {
        public InstructionReportStatus Status { get; set; }
        public InstructionReportErrorCode? ErrorCode { get; set; }
        public string BetId { get; set; }
    }

    public class CancelInstructionReport
    {
        public InstructionReportStatus Status { get; set; }
        public InstructionReportErrorCode? ErrorCode { get; set; }
        public CancelInstruction Instruction { get; set; }
    }

    public class ReplaceInstructionReport
    {
        public InstructionReportStatus Status { get; set; }
        public InstructionReportErrorCode? ErrorCode { get; set; }
        public PlaceInstructionReport PlaceInstructionReport { get; set; }
    }

    public class PlaceExecutionReport
    {
        public ExecutionReportErrorCode? ErrorCode { get; set; }
        public IList<PlaceInstructionReport> InstructionReports { get; set; }
    }

    public class CancelExecutionReport
    {
        public ExecutionReportErrorCode? ErrorCode { get; set; }
        public IList<CancelInstructionReport> InstructionReports { get; set; }
    }

    public class ReplaceExecutionReport
    {
        public ExecutionReportErrorCode? ErrorCode { get; set; }
        public IList<ReplaceInstructionReport> InstructionReports { get; set; }
    }

    public class AccountDetailsResponse
    {
        public string currencyCode { get; set; }
        public double discountRate { get; set; }
    }

    public class AccountFundsResponse
    {
        public double availableToBetBalance { get; set; }
        public double exposure { get; set; }
    }

    public class SubscriptionTokenInfo
    {
        public SubscriptionStatus SubscriptionStatus { get; set; }
        public DateTime ExpiryDateTime { get; set; }
    }

    public class AccountSubscription
    {
        public string ApplicationVersionId { get; set; }
        public List<SubscriptionTokenInfo> SubscriptionTokens { get; set; }
    }
}
