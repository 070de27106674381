// Stand-in for the outside exchange API client library (TL.BetfairAPI.Client). The members the
// program calls, with the signatures it uses; the work is done by the in-memory Exchange. Begin*
// runs the call on a worker thread and then calls the callback; End* returns the result or
// rethrows what went wrong.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using TL.BetfairAPI.TO;

namespace TL.BetfairAPI
{
    public class Client
    {
        public Client()
        {
        }

        public string Locale
        {
            get { return Exchange.Locale; }
        }

        public string SessionToken { get; private set; }

        private static IAsyncResult Begin<T>(Func<T> work, AsyncCallback callback, object state)
        {
            var task = Task.Factory.StartNew(s => work(), state, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);
            if (callback != null)
                task.ContinueWith(t => callback(t), TaskScheduler.Default);
            return task;
        }

        private static T End<T>(IAsyncResult result)
        {
            return ((Task<T>)result).GetAwaiter().GetResult();
        }

        private T Session<T>(Func<T> work)
        {
            Exchange.CheckSession(SessionToken);
            return work();
        }

        #region Session and account

        /// <summary>
        /// The appKey is ignored in this stub, which checks only the username and password. The
        /// Betfair service also requires a valid application key on every request.
        /// </summary>
        public IAsyncResult BeginLogin(string username, string password, string appKey, AsyncCallback callback, object state)
        {
            return Begin(() =>
            {
                SessionToken = Exchange.Login(username, password);
                return SessionToken != null;
            }, callback, state);
        }

        public bool EndLogin(IAsyncResult result)
        {
            return End<bool>(result);
        }

        public IAsyncResult BeginLogout()
        {
            return Begin(() =>
            {
                Exchange.Logout(SessionToken);
                SessionToken = null;
                return true;
            }, null, null);
        }

        public IAsyncResult BeginKeepAlive(AsyncCallback callback, object state)
        {
            return Begin(() => Session(() => true), callback, state);
        }

        public void EndKeepAlive(IAsyncResult result)
        {
            End<bool>(result);
        }

        public IAsyncResult BeginGetAccountDetails(AsyncCallback callback)
        {
            return Begin(() => Session(Exchange.AccountDetails), callback, null);
        }

        public AccountDetailsResponse EndGetAccountDetails(IAsyncResult result)
        {
            return End<AccountDetailsResponse>(result);
        }

        public IAsyncResult BeginGetAccountFunds(bool isAUSWallet, AsyncCallback callback, object state)
        {
            return Begin(() => Session(() => Exchange.AccountFunds(isAUSWallet)), callback, state);
        }

        public AccountFundsResponse EndGetAccountFunds(IAsyncResult result)
        {
            return End<AccountFundsResponse>(result);
        }

        #endregion

        #region Subscriptions (licence): the stand-in has no valid subscription and activates none

        public IAsyncResult BeginListAccountSubscriptionTokens(AsyncCallback callback, object state)
        {
            return Begin(InvokeListAccountSubscriptionTokens, callback, state);
        }

        public IList<AccountSubscription> EndListAccountSubscriptionTokens(IAsyncResult result)
        {
            return End<IList<AccountSubscription>>(result);
        }

        public IList<AccountSubscription> InvokeListAccountSubscriptionTokens()
        {
            return Session<IList<AccountSubscription>>(() => new List<AccountSubscription>());
        }

        public IAsyncResult BeginActivateApplicationSubscription(string subscriptionToken, AsyncCallback callback)
        {
            return Begin(() => Session(() => Status.FAILURE), callback, null);
        }

        public Status EndActivateApplicationSubscription(IAsyncResult result)
        {
            return End<Status>(result);
        }

        #endregion

        #region Lists

        public IList<EventTypeResult> InvokeListEventTypes(MarketFilter filter)
        {
            return Session(() => Exchange.ListEventTypes(filter));
        }

        public IAsyncResult BeginListCompetitions(MarketFilter filter, AsyncCallback callback, object state)
        {
            return Begin(() => Session(() => Exchange.ListCompetitions(filter)), callback, state);
        }

        public IList<CompetitionResult> EndListCompetitions(IAsyncResult result)
        {
            return End<IList<CompetitionResult>>(result);
        }

        public IAsyncResult BeginListVenues(MarketFilter filter, AsyncCallback callback, object state)
        {
            return Begin(() => Session(() => Exchange.ListVenues(filter)), callback, state);
        }

        public IList<VenueResult> EndListVenues(IAsyncResult result)
        {
            return End<IList<VenueResult>>(result);
        }

        public IAsyncResult BeginListEvents(MarketFilter filter, AsyncCallback callback, object state)
        {
            return Begin(() => Session(() => Exchange.ListEvents(filter)), callback, state);
        }

        public IList<EventResult> EndListEvents(IAsyncResult result)
        {
            return End<IList<EventResult>>(result);
        }

        public IAsyncResult BeginListMarketCatalogue(MarketFilter filter, ISet<MarketProjection> marketProjection, MarketSort sort, bool isAUSWallet, AsyncCallback callback, object state)
        {
            return Begin(() => InvokeListMarketCatalogue(filter, marketProjection, sort, Locale, isAUSWallet), callback, state);
        }

        public IList<MarketCatalogue> EndListMarketCatalogue(IAsyncResult result)
        {
            return End<IList<MarketCatalogue>>(result);
        }

        /// <summary>
        /// The locale argument is ignored here, so names come back exactly as loaded. The Betfair
        /// service returns them in the requested language.
        /// </summary>
        public IList<MarketCatalogue> InvokeListMarketCatalogue(MarketFilter filter, ISet<MarketProjection> marketProjection, MarketSort sort, string locale, bool isAUSWallet)
        {
            return Session(() => Exchange.ListMarketCatalogue(filter, marketProjection, sort, isAUSWallet));
        }

        #endregion

        #region Market books

        public IAsyncResult BeginListMarketBook(ISet<string> marketIds, PriceProjection priceProjection, OrderProjection orderProjection, MatchProjection matchProjection, string currencyCode, bool isAUSWallet, AsyncCallback callback, object state)
        {
            return Begin(() => Session(() => Exchange.ListMarketBook(marketIds, priceProjection, true, isAUSWallet)), callback, state);
        }

        public IList<MarketBook> EndListMarketBook(IAsyncResult result)
        {
            return End<IList<MarketBook>>(result);
        }

        /// <summary>Status and matched volume of the markets, without prices or orders.</summary>
        public IList<MarketBook> InvokeListMarketMached(List<string> marketIds, string currencyCode, bool isAUSWallet)
        {
            return Session(() => Exchange.ListMarketBook(marketIds, null, false, isAUSWallet));
        }

        #endregion

        #region Orders

        public IAsyncResult BeginPlaceOrders(string marketId, List<PlaceInstruction> placeInstructions, bool isAUSWallet, AsyncCallback callback, object state)
        {
            return Begin(() => Session(() => Exchange.PlaceOrders(marketId, placeInstructions, isAUSWallet)), callback, state);
        }

        public PlaceExecutionReport EndPlaceOrders(IAsyncResult result)
        {
            return End<PlaceExecutionReport>(result);
        }

        public IAsyncResult BeginCancelOrders(string marketId, List<CancelInstruction> instructions, bool isAUSWallet, AsyncCallback callback, object state)
        {
            return Begin(() => InvokeCancelOrders(marketId, instructions, isAUSWallet), callback, state);
        }

        public CancelExecutionReport EndCancelOrders(IAsyncResult result)
        {
            return End<CancelExecutionReport>(result);
        }

        public CancelExecutionReport InvokeCancelOrders(string marketId, List<CancelInstruction> instructions, bool isAUSWallet)
        {
            return Session(() => Exchange.CancelOrders(marketId, instructions, isAUSWallet));
        }

        public IAsyncResult BeginReplaceOrders(string marketId, List<ReplaceInstruction> instructions, bool isAUSWallet, AsyncCallback callback, object state)
        {
            return Begin(() => Session(() => Exchange.ReplaceOrders(marketId, instructions, isAUSWallet)), callback, state);
        }

        public ReplaceExecutionReport EndReplaceOrders(IAsyncResult result)
        {
            return End<ReplaceExecutionReport>(result);
        }

        #endregion
    }
}
