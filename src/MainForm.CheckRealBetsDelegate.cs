/*
 * Starts the real-bet check for a market selection and runner asynchronously through a delegate,
 * logging any startup exception to the form's error list.
 */
using System;

using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp
{
    public partial class MainForm : BaseForm
    {
        #region Fields

        #region Async delegates

        private CheckRealBetsDelegate checkRealBetsDelegate;

        #region Delegates methods

        /// <summary>
        /// Starts the asynchronous check of the real bets
        /// for the specified market selection
        /// </summary>
        /// <returns>delegate status</returns>
        private IAsyncResult CheckRealBets(CALTADEX.WindowsApp.Betfair.Market market, CALTADEX.WindowsApp.Betfair.Selection sel, TL.BetfairAPI.TO.Runner runner)
        {
            try
            {
                // No callback or state object is passed.
                return checkRealBetsDelegate.BeginInvoke(market, sel, runner , null, null);
            }
            catch (Exception exc)
            {
                AddErrorToList(exc.ToString());
                // Callers receive null when starting the check failed, so they must test for it
                // before waiting on or ending the call.
                return null;
            }
        }

        #endregion Delegates methods

        #endregion Async delegates


        #endregion Fields
    }
}
