/*
 * Keeps the shared allMarkets list of Betfair WIN and MATCH_ODDS markets up to date for two
 * wallets, tagged "UK" and "AUS". The GetAllMarkets pair loads catalogue markets that start within
 * the next six days and prunes that wallet's entries that are no longer returned. The
 * GetLiveMarkets pair adds in-play markets or flags existing entries as in play. The RefreshList
 * pair then fetches status and matched totals for that wallet's ids and writes them onto the same
 * market objects. Changes to allMarkets are made only while holding lockAllMarktes, the network
 * calls run outside that lock, and exceptions are logged through AddErrorToList instead of being
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel;
using TL.BetfairAPI;
using TL.BetfairAPI.TO;
using log4net;
using System.Linq.Expressions;
using System.Timers;

namespace CALTADEX.WindowsApp
{
    // ReSharper disable once RedundantExtendsListEntry
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Fetches the in-play markets for the "UK" wallet and merges them into allMarkets, adding
        /// new ones and flagging known ones as in play.
        /// </summary>
        private void GetLiveMarkets()
        {
            try
            {
                // Counts one API request per call, and the count goes up before the request, so a
                // request that fails is still counted.
                user.APIs += 1;
                // The filter narrows the results to the listed event type ids, to the WIN and
                // MATCH_ODDS market types, and to markets that are currently in play.
                var filter = new MarketFilter
                {
                    EventTypeIds = new HashSet<string>(new List<string>
                    {
                        "1",
                        "2",
                        "4",
                        "3503",
                        "6422",
                        "6423",
                        "7511",
                        "7522",
                        "7524"
                    }),
                    MarketTypeCodes = new HashSet<string> { "WIN", "MATCH_ODDS" },
                    InPlayOnly = true
                };
                // These projections fill item.EventType, item.Event, item.Competition and
                // item.Runners, which the Market construction and the home/away step below read.
                var projection = new HashSet<MarketProjection>(new[]
                {
                    MarketProjection.EVENT_TYPE,
                    MarketProjection.COMPETITION,
                    MarketProjection.EVENT,
                    MarketProjection.RUNNER_METADATA,
                    MarketProjection.MARKET_DESCRIPTION
                });
                // The final argument is false here, while the "AUS" variants pass true and tag
                // their markets "AUS".
                var result = BetfairClient.InvokeListMarketCatalogue(filter, projection, MarketSort.FIRST_TO_START, BetfairClient.Locale, false);
                var markets = new List<Betfair.Market>();
                foreach (var item in result)
                {
                    // The video flag is true only when this event's id is in LiveVideoEventIds.
                    var itemVideo = LiveVideoEventIds.Contains(item.Event.Id);
                    // The display name is the venue plus the country code when a venue is set,
                    // otherwise the event name. For example, venue V with country code C gives "V
                    // (C)". The competition name falls back to that same venue label or to an
                    // empty string, and the competition id falls back to the raw venue or to "".
                    var m = new Betfair.Market(item.MarketId, item.EventType.Id, item.Event.Id, string.IsNullOrEmpty(item.Event.Venue) ? item.Event.Name : item.Event.Venue + " (" + item.Event.CountryCode + ")",
                    item.EventType.Name, item.Competition != null ? item.Competition.Name : !string.IsNullOrEmpty(item.Event.Venue) ? item.Event.Venue + " (" + item.Event.CountryCode + ")" : string.Empty,
                    item.Competition != null ? item.Competition.Id : item.Event.Venue ?? "", item.MarketName, item.MarketStartTime, "UK", itemVideo);
                    // The Count > 1 guard makes sure that index [1] below exists, and markets
                    // whose EventId is "7" or "4339" keep no home or away team.
                    if (m.EventId != "7" && m.EventId != "4339" && item.Runners != null && item.Runners.Count > 1)
                    {
                        // Runners are ordered by SortPriority ascending, so the first one becomes
                        // HomeTeam and the second becomes AwayTeam.
                        m.HomeTeam = item.Runners.OrderBy(l => l.SortPriority).ToList()[0].RunnerName;
                        m.AwayTeam = item.Runners.OrderBy(l => l.SortPriority).ToList()[1].RunnerName;
                    }
                    m.InPlay = true;
                    markets.Add(m);
                }
                // Existing entries are kept rather than replaced, so the Status and TotalMatched
                // that RefreshList wrote onto them survive, and only InPlay is set.
                lock (lockAllMarktes)
                {
                    foreach (var market in markets)
                    {
                        if (!allMarkets.Exists(l => l.Id == market.Id))
                        {
                            allMarkets.Add(market);
                        }
                        else
                        {
                            // FirstOrDefault cannot return null here, because Exists matched the
                            // same Id inside the same lock.
                            allMarkets.FirstOrDefault(l => l.Id == market.Id).InPlay = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged and swallowed, and nothing is rethrown to the
                // caller.
                AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Works the same as GetLiveMarkets, but passes true to the catalogue call and tags new
        /// markets "AUS".
        /// </summary>
        private void GetLiveMarketsAUS()
        {
            try
            {
                user.APIs += 1;
                var filter = new MarketFilter
                {
                    EventTypeIds = new HashSet<string>(new List<string>
                    {
                        "1",
                        "2",
                        "4",
                        "3503",
                        "6422",
                        "6423",
                        "7511",
                        "7522",
                        "7524"
                    }),
                    MarketTypeCodes = new HashSet<string> { "WIN", "MATCH_ODDS" },
                    InPlayOnly = true
                };
                var projection = new HashSet<MarketProjection>(new[]
                {
                    MarketProjection.EVENT_TYPE,
                    MarketProjection.COMPETITION,
                    MarketProjection.EVENT,
                    MarketProjection.RUNNER_METADATA,
                    MarketProjection.MARKET_DESCRIPTION
                });
                var result = BetfairClient.InvokeListMarketCatalogue(filter, projection, MarketSort.FIRST_TO_START, BetfairClient.Locale, true);
                var markets = new List<Betfair.Market>();
                foreach (var item in result)
                {
                    var itemVideo = LiveVideoEventIds.Contains(item.Event.Id);
                    var m = new Betfair.Market(item.MarketId, item.EventType.Id, item.Event.Id, string.IsNullOrEmpty(item.Event.Venue) ? item.Event.Name : item.Event.Venue + " (" + item.Event.CountryCode + ")",
                    item.EventType.Name, item.Competition != null ? item.Competition.Name : !string.IsNullOrEmpty(item.Event.Venue) ? item.Event.Venue + " (" + item.Event.CountryCode + ")" : string.Empty,
                    item.Competition != null ? item.Competition.Id : item.Event.Venue ?? "", item.MarketName, item.MarketStartTime, "AUS", itemVideo);
                    if (m.EventId != "7" && m.EventId != "4339" && item.Runners != null && item.Runners.Count > 1)
                    {
                        m.HomeTeam = item.Runners.OrderBy(l => l.SortPriority).ToList()[0].RunnerName;
                        m.AwayTeam = item.Runners.OrderBy(l => l.SortPriority).ToList()[1].RunnerName;
                    }
                    m.InPlay = true;
                    markets.Add(m);
                }
                lock (lockAllMarktes)
                {
                    foreach (var market in markets)
                    {
                        // Matching is by Id alone across both wallets, so a market that is already
                        // listed under "UK" is only flagged InPlay and keeps its "UK" tag.
                        if (!allMarkets.Exists(l => l.Id == market.Id))
                        {
                            allMarkets.Add(market);
                        }
                        else
                        {
                            allMarkets.FirstOrDefault(l => l.Id == market.Id).InPlay = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Synchronises the "UK" entries of allMarkets with the current catalogue. It adds markets
        /// that are newly returned and removes "UK" markets that no longer appear.
        /// </summary>
        private void GetAllMarkets()
        {
            try
            {
                user.APIs += 1;
                // Unlike the live query, there is no event type filter and no in-play filter here,
                // only the market type codes and the start time bound.
                var filter = new MarketFilter
                {
                    MarketTypeCodes = new HashSet<string> { "WIN", "MATCH_ODDS" },
                    MarketStartTime = new TimeRange()
                };
                // The bound is midnight six days from today, for example today at 09:30 gives six
                // days ahead at 00:00 local time, written in UTC with a trailing Z, and with no From
                // set the range is open at the start.
                var dtTo = DateTime.Today.Date.AddDays(6);
                filter.MarketStartTime.To = dtTo.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.000Z");
                var projection = new HashSet<MarketProjection>(new[]
                {
                    MarketProjection.EVENT_TYPE,
                    MarketProjection.COMPETITION,
                    MarketProjection.EVENT,
                    MarketProjection.RUNNER_METADATA,
                    MarketProjection.MARKET_DESCRIPTION
                });
                var result = BetfairClient.InvokeListMarketCatalogue(filter, projection, MarketSort.FIRST_TO_START, BetfairClient.Locale, false);
                var markets = new List<Betfair.Market>();
                foreach (var item in result)
                {
                    var itemVideo = LiveVideoEventIds.Contains(item.Event.Id);
                    var m = new Betfair.Market(item.MarketId, item.EventType.Id, item.Event.Id, string.IsNullOrEmpty(item.Event.Venue) ? item.Event.Name : item.Event.Venue + " (" + item.Event.CountryCode + ")",
                    item.EventType.Name, item.Competition != null ? item.Competition.Name : !string.IsNullOrEmpty(item.Event.Venue) ? item.Event.Venue + " (" + item.Event.CountryCode + ")" : string.Empty,
                    item.Competition != null ? item.Competition.Id : item.Event.Venue ?? "", item.MarketName, item.MarketStartTime, "UK", itemVideo);
                    if (m.EventId != "7" && m.EventId != "4339" && item.Runners != null && item.Runners.Count > 1)
                    {
                        m.HomeTeam = item.Runners.OrderBy(l => l.SortPriority).ToList()[0].RunnerName;
                        m.AwayTeam = item.Runners.OrderBy(l => l.SortPriority).ToList()[1].RunnerName;
                    }
                    // InPlay is not set here, so markets added by this call keep whatever the
                    // constructor sets, and existing entries are left untouched.
                    markets.Add(m);
                }

                // Stale entries are collected first and removed afterwards, because removing from
                // allMarkets while the Where query is enumerating it would throw
                // InvalidOperationException.
                var exists = new List<Betfair.Market>();
                lock (lockAllMarktes)
                {
                    foreach (var market in markets)
                    {
                        // Only ids that are not yet present are added, so existing objects and
                        // their refreshed values are kept.
                        if (!allMarkets.Exists(l => l.Id == market.Id))
                        {
                            allMarkets.Add(market);
                        }
                    }
                    // For example, if allMarkets holds UK markets A and B and an AUS market C, and
                    // the response returns A and D, then D is added, B is removed and C is not
                    // touched.
                    foreach (var market in allMarkets.Where(l => l.Wallet.Equals("UK")))
                    {
                        if (!markets.Exists(l => l.Id == market.Id))
                        {
                            exists.Add(market);
                        }
                    }
                    foreach (var o in exists)
                    {
                        allMarkets.Remove(o);
                    }
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Works the same as GetAllMarkets, but passes true to the catalogue call, tags new markets
        /// "AUS" and prunes only the "AUS" entries.
        /// </summary>
        private void GetAllMarketsAUS()
        {
            try
            {
                user.APIs += 1;
                var filter = new MarketFilter
                {
                    MarketTypeCodes = new HashSet<string> { "WIN", "MATCH_ODDS" },
                    MarketStartTime = new TimeRange()
                };
                // Uses the same open-start bound of local midnight six days ahead, written in UTC,
                // as the "UK" sync.
                var dtTo = DateTime.Today.Date.AddDays(6);
                filter.MarketStartTime.To = dtTo.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.000Z");
                var projection = new HashSet<MarketProjection>(new[]
                {
                    MarketProjection.EVENT_TYPE,
                    MarketProjection.COMPETITION,
                    MarketProjection.EVENT,
                    MarketProjection.RUNNER_METADATA,
                    MarketProjection.MARKET_DESCRIPTION
                });
                var result = BetfairClient.InvokeListMarketCatalogue(filter, projection, MarketSort.FIRST_TO_START, BetfairClient.Locale, true);
                var markets = new List<Betfair.Market>();
                foreach (var item in result)
                {
                    var itemVideo = LiveVideoEventIds.Contains(item.Event.Id);
                    var m = new Betfair.Market(item.MarketId, item.EventType.Id, item.Event.Id, string.IsNullOrEmpty(item.Event.Venue) ? item.Event.Name : item.Event.Venue + " (" + item.Event.CountryCode + ")",
                    item.EventType.Name, item.Competition != null ? item.Competition.Name : !string.IsNullOrEmpty(item.Event.Venue) ? item.Event.Venue + " (" + item.Event.CountryCode + ")" : string.Empty,
                    item.Competition != null ? item.Competition.Id : item.Event.Venue ?? "", item.MarketName, item.MarketStartTime, "AUS", itemVideo);
                    if (m.EventId != "7" && m.EventId != "4339" && item.Runners != null && item.Runners.Count > 1)
                    {
                        m.HomeTeam = item.Runners.OrderBy(l => l.SortPriority).ToList()[0].RunnerName;
                        m.AwayTeam = item.Runners.OrderBy(l => l.SortPriority).ToList()[1].RunnerName;
                    }
                    markets.Add(m);
                }

                var exists = new List<Betfair.Market>();
                lock (lockAllMarktes)
                {
                    foreach (var market in markets)
                    {
                        if (!allMarkets.Exists(l => l.Id == market.Id))
                        {
                            allMarkets.Add(market);
                        }
                    }
                    // Pruning is limited to the "AUS" wallet, so "UK" entries that are missing
                    // from this response stay in the list.
                    foreach (var market in allMarkets.Where(l => l.Wallet.Equals("AUS")))
                    {
                        if (!markets.Exists(l => l.Id == market.Id))
                        {
                            exists.Add(market);
                        }
                    }
                    foreach (var o in exists)
                    {
                        allMarkets.Remove(o);
                    }
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Updates Status and TotalMatched on every "UK" market in allMarkets from a single
        /// matched-amount request.
        /// </summary>
        private void RefreshList()
        {
            try
            {
                // When there is nothing to refresh, the method returns before any request is made,
                // so the API count is not increased.
                if (allMarkets == null || allMarkets.Count == 0)
                {
                    return;
                }
                // The ids are copied under the lock so that the lock can be released before the
                // network call.
                var ids = new List<string>();
                lock (lockAllMarktes)
                {
                    foreach (var market in allMarkets.Where(l => l.Wallet.Equals("UK")))
                    {
                        ids.Add(market.Id);
                    }
                }
                user.APIs += 1;
                // The final argument is false here, and RefreshListAUS passes true.
                var result = BetfairClient.InvokeListMarketMached(ids, user.Currency, false);
                // A null or empty response leaves every entry unchanged.
                if (result != null && result.Count > 0)
                {
                    lock (lockAllMarktes)
                    {
                        foreach (var m in result)
                        {
                            // Markets that were removed from allMarkets between taking the id
                            // snapshot and getting the response are skipped by the null check.
                            var market = allMarkets.FirstOrDefault(l => l.Id == m.MarketId);
                            if (market != null)
                            {
                                market.Status = m.Status;
                                market.TotalMatched = m.TotalMatched;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Works the same as RefreshList, but for the "AUS" entries, and passes true to the
        /// matched-amount call.
        /// </summary>
        private void RefreshListAUS()
        {
            try
            {
                if (allMarkets == null || allMarkets.Count == 0)
                {
                    return;
                }
                var ids = new List<string>();
                lock (lockAllMarktes)
                {
                    foreach (var market in allMarkets.Where(l => l.Wallet.Equals("AUS")))
                    {
                        ids.Add(market.Id);
                    }
                }
                user.APIs += 1;
                // The id list can be empty here if no "AUS" markets are loaded, because the early
                // return only checks whether allMarkets as a whole is empty.
                var result = BetfairClient.InvokeListMarketMached(ids, user.Currency, true);
                if (result != null && result.Count > 0)
                {
                    lock (lockAllMarktes)
                    {
                        foreach (var m in result)
                        {
                            var market = allMarkets.FirstOrDefault(l => l.Id == m.MarketId);
                            if (market != null)
                            {
                                market.Status = m.Status;
                                market.TotalMatched = m.TotalMatched;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Forwards the request to the three-argument overload with true as the last argument and
        /// returns that overload's IAsyncResult.
        /// </summary>
        public IAsyncResult GetMarketAsyncRequest(string marketId, string wallet)
        {
            return GetMarketAsyncRequest(marketId, wallet, true);
        }
    }
}
