/*
 * Provides a Windows Forms base class for the app's market windows. It holds their shared state:
 * the market list and active market id, commission, user, Betfair client, a list of child forms
 * and a web service client used to send log messages. Nearly every behaviour, such as bet
 * placement, cancelling, ladder handling and view switching, is a virtual member that does nothing
 * here and is meant to be overridden. Derived forms must assign markets before CurrentMarket is
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.welvonor.service;


namespace CALTADEX.WindowsApp
{
    public class BaseForm : Form
    {     
        #region Private Members

        /// <summary>
        /// Nothing here creates this; callers must set it through BetfairClient before using it.
        /// </summary>
        TL.BetfairAPI.Client betfairClient;
        private System.Collections.Generic.List<Form> openForms;
        private bool manualClose;
        private CALTADEX.WindowsApp.welvonor.service.WSWelvonor _WSWelvonor;
        
        #endregion

        #region Protected Members
        /// <summary>
        /// Not created by the constructor, so it is null until a derived form assigns it.
        /// </summary>
        protected SyncBindingList<Market> markets;
        protected string activeMarketId;
        protected double bfCommission;
        protected BetfairUser user;
        #endregion

        #region Constructor
        public BaseForm()
        {
            this.openForms = new System.Collections.Generic.List<Form>();
           
            // With this default, CurrentMarket returns null unless some market has the id "0".
            this.activeMarketId = "0";

            this.bfCommission = 0;

            this.user = null;

            this.manualClose = false;
        
        }	
        #endregion

        #region Properties
        /// <summary>
        /// Runs on the UI thread. From another thread it calls Invoke, which blocks the caller
        /// until the recursive call finishes on the UI thread. All exceptions, including a failed
        /// service call, are swallowed, so reporting an error can never throw back into the caller.
        /// </summary>
        public void AddErrorToList(string message)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        AddErrorToList(message);
                    }));
                }
                else
                {
                    // Messages are dropped unless the ReportLog switch is on.
                    if (!StaticAppKeys.ReportLog)
                        return;
                    this.WSWelvonor.Log(message);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Creates the service client on first access with a fixed endpoint, then returns that same
        /// instance on every later access.
        /// </summary>
        public CALTADEX.WindowsApp.welvonor.service.WSWelvonor WSWelvonor
        {
            get
            {
                if (this._WSWelvonor == null)
                {
                    this._WSWelvonor = new CALTADEX.WindowsApp.welvonor.service.WSWelvonor();
                    this._WSWelvonor.Url = "https://service.example/WebService/WSWelvonor.asmx";
                    return this._WSWelvonor;
                }
                return this._WSWelvonor;
            }
        }

        public TL.BetfairAPI.Client BetfairClient
        {
            get
            {
                return this.betfairClient;
            }
            set
            {
                this.betfairClient = value;
            }
        }

        public Market CurrentMarket
        {
            get
            {
                // Finds the first market whose Id equals activeMarketId, or returns null if none
                // matches. Throws if markets was never assigned.
                return this.markets.FirstOrDefault(l => l.Id == this.activeMarketId);
            }
        }
        
        /// <summary>
        /// Returns the live list rather than a copy, so callers that add or remove forms change
        /// this form's list.
        /// </summary>
        public System.Collections.Generic.List<Form> OpenForms
        {
            get
            {
                return this.openForms;
            }
        }

        public double BFCommission
        {
            get
            {
                return this.bfCommission;
            }
        }

        public BetfairUser User
        {
            get
            {
                return this.user;
            }
        }


        public bool ManualClose
        {
            get { return manualClose; }
            set { manualClose = value; }
        }

        #endregion
                
        #region Virtual Properties
        /// <summary>
        /// Makes sure the stored setting is never null by putting a new default BetDefinition into
        /// the application settings on first use. This getter does not call Save.
        /// </summary>
        public virtual BetDefinition BetDefinition
        {
            get
            {
                if (Properties.Settings.Default.BetDefinitionSetting == null)
                {
                    Properties.Settings.Default.BetDefinitionSetting = new BetDefinition();                   
                }
                return Properties.Settings.Default.BetDefinitionSetting;
            }
        }


        #endregion

        #region Virtual Methods

        public virtual void CenterLadders()
        {

        }

        public virtual void ReverseLadders()
        {
        }


        public virtual void ChangeProfitMode(ProfitType profitMode)
        {

        }


        public virtual void PlaceBet(Bet bet, MarketForm marketForm)
        {
        }
        public virtual void PlaceBet(Bet bet)
        {
        }

        public virtual void HideSelectionProfitWhatIf()
        {

        }


        public virtual bool IsPlaceBetTimerLabelVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// By default it returns null, so callers must allow for no async handle when a derived
        /// form does not override it.
        /// </summary>
        public virtual IAsyncResult CancelBetAsyncRequest(List<Bet> bets)
        {
            return null;
        }

        public virtual void CancelBet(List<Bet> bets)
        {
        }

        public virtual void SwitchMarketLadder(long original, long newItem, double handicap)
        { 
        }

        public virtual bool ActiveLiveScore { get; set; }
        #endregion

        #region Virtual Menu Method
        public virtual void SelectedGridView()
        { }
        public virtual void SelectedLadderView()
        { }
        public virtual void SelectedMultiBetView()
        { }
        public virtual void SelectedBankView()
        { }
        public virtual void SelectedChartView()
        {}

        public virtual void SetMarketLadder(long selectionId, double handicap,int index)
        { 
        }

        public virtual void SetBetfairCommission(bool status)
        {
        }

        public virtual void GetMarketSelectionsAsyncRequest(Market market)
        {

        }

        public virtual void SetActiveSelection(Selection selection)
        { 
        }

        #endregion


    }
}
