/*
 * Hosts the detail area for one market: a title strip, an optional live-score panel and five
 * alternative content views (grid, ladder, multi-bet, bank and chart). Render stores the market,
 * picks the soccer or generic title by the market's EventId, decides whether the live-score panel
 * shows, and then shows the single content view that matches the ViewMode while calling Locked on
 * the rest. ChangeViewMode repeats that view switch against the market kept from the last Render,
 * without touching the title or live-score panel. Locked and Unlocked raise or drop an overlay
 * label above the content. Exceptions in these methods go to the parent BaseForm's AddErrorToList
 * when a parent form exists and are otherwise swallowed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCDetail : UserControl
    {
        #region Properties

        /// <summary>
        /// Market most recently passed to Render. ChangeViewMode and ShowShortcutKey read it, so
        /// they rely on Render having run first; until then it is null.
        /// </summary>
        private Betfair.Market market;
        public string Status;

        #endregion

        #region Constructor

        public UCDetail()
        {
            // The designer adds contentPanel and lockedLabel as direct children of this control,
            // which is what lets Locked place the label over the whole content area.
            this.InitializeComponent();
        }

        #endregion

        #region Events

        private void UCDetail_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Puts the control into its idle state. It shows the overlay label on top, locks the two
        /// titles, the live-score panel, the ladder, the grid and the chart, hides the market
        /// status label and removes this control's data bindings.
        /// </summary>
        public void Locked()
        {
            try
            {
                this.lockedLabel.Visible = true;
                // contentPanel was added to Controls before lockedLabel, which in WinForms puts it
                // in front. Without BringToFront, the now-visible label would stay hidden behind
                // the content.
                this.lockedLabel.BringToFront();

                // Both title controls are locked regardless of which one Render last made visible.
                this.ucMarketTitle.Locked();
                this.ucSoccerTitle.Locked();
                this.ucLiveNow.Locked();

                this.ucLadder.Locked();
                this.ucGrid.Locked();
                this.ucChart.Locked();

                this.marketStatusLabel.Visible = false;

                // This clears the bindings of this UserControl only; a control's DataBindings
                // collection does not include its children's bindings.
                this.DataBindings.Clear();
            }
            catch(Exception ex)
            {
                // The error is logged only when the control sits on a form, and the cast requires
                // that form to derive from BaseForm. With no parent form, the exception is
                // silently dropped.
                if(this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        public void Unlocked()
        {
            // Hides the overlay only. The child views keep whatever lock state they have until
            // Render or ChangeViewMode renders one of them again.
            this.lockedLabel.Visible = false;
        }

        /// <summary>
        /// Switches the visible content view using the market stored by the last Render. Each
        /// branch makes exactly one of the five content views visible and renders it, and calls
        /// Locked on the other four. The title's ladder tools are shown only for LADDER and CHART.
        /// A mode that matches no branch changes nothing, and the live-score panel is never touched
        /// here.
        /// </summary>
        public void ChangeViewMode(ViewMode viewMode)
        {
            try
            {
                // The branches list every title tool and content view explicitly. Adding a new
                // view means adding its hide-and-lock pair to every other branch, here and in
                // Render.
                if (viewMode == ViewMode.GRID)
                {
                    // The ladder tools on the title (centre, order change and profit type) are
                    // hidden in grid view. Both title controls are set even though only one is
                    // visible, so whichever one is shown has matching tools.
                    this.ucMarketTitle.centerLadderPictureBox.Visible = false;
                    this.ucMarketTitle.changeLadderOrderPictureBox.Visible = false;
                    this.ucMarketTitle.profitTypeButton.Visible = false;

                    this.ucSoccerTitle.centerLadderPictureBox.Visible = false;
                    this.ucSoccerTitle.changeLadderOrderPictureBox.Visible = false;
                    this.ucSoccerTitle.profitTypeButton.Visible = false;

                    this.ucLadder.Visible = false;
                    // Each view that is not selected is locked as well as hidden; the same pairing
                    // repeats in every branch below.
                    this.ucLadder.Locked();

                    this.ucGrid.Visible = true;
                    this.ucGrid.Render(this.market);

                    this.ucMultiBet.Visible = false;
                    this.ucMultiBet.Locked();

                    this.ucBank.Visible = false;
                    this.ucBank.Locked();

                    this.ucChart.Visible = false;
                    this.ucChart.Locked();
                }
                else if (viewMode == ViewMode.LADDER)
                {
                    this.ucMarketTitle.centerLadderPictureBox.Visible = true;
                    this.ucMarketTitle.ChangeLadderOrder();
                    this.ucMarketTitle.changeLadderOrderPictureBox.Visible = true;
                    this.ucMarketTitle.profitTypeButton.Visible = true;
                    // The profit-type button follows the parent form's BetDefinition.ProfitMode.
                    // HEDGE gives the text "Hedge" with the level_nm image; any other mode gives
                    // the localized Level text with the level_hv image. This requires ParentForm
                    // to be a BaseForm. With no parent form, reading BetDefinition through the
                    // null cast throws, and the catch block discards the exception.
                    this.ucMarketTitle.profitTypeButton.Text = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? "Hedge" : Languages.MainFormStrings.Level;
                    this.ucMarketTitle.profitTypeButton.Image = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? Resources.level_nm : Resources.level_hv;

                    this.ucSoccerTitle.centerLadderPictureBox.Visible = true;
                    this.ucSoccerTitle.ChangeLadderOrder();
                    this.ucSoccerTitle.changeLadderOrderPictureBox.Visible = true;
                    this.ucSoccerTitle.profitTypeButton.Visible = true;
                    this.ucSoccerTitle.profitTypeButton.Text = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? "Hedge" : Languages.MainFormStrings.Level;
                    this.ucSoccerTitle.profitTypeButton.Image = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? Resources.level_nm : Resources.level_hv;

                    this.ucGrid.Visible = false;
                    this.ucGrid.Locked();

                    this.ucLadder.Visible = true;
                    this.ucLadder.Render(this.market);

                    this.ucMultiBet.Visible = false;
                    this.ucMultiBet.Locked();

                    this.ucBank.Visible = false;
                    this.ucBank.Locked();

                    this.ucChart.Visible = false;
                    this.ucChart.Locked();
                }
                else if (viewMode == ViewMode.MULTIBET)
                {
                    this.ucMarketTitle.centerLadderPictureBox.Visible = false;
                    this.ucMarketTitle.changeLadderOrderPictureBox.Visible = false;
                    this.ucMarketTitle.profitTypeButton.Visible = false;

                    this.ucSoccerTitle.centerLadderPictureBox.Visible = false;
                    this.ucSoccerTitle.changeLadderOrderPictureBox.Visible = false;
                    this.ucSoccerTitle.profitTypeButton.Visible = false;

                    this.ucLadder.Visible = false;
                    this.ucLadder.Locked();

                    this.ucGrid.Visible = false;
                    this.ucGrid.Locked();

                    this.ucMultiBet.Visible = true;
                    this.ucMultiBet.Render(this.market);

                    this.ucBank.Visible = false;
                    this.ucBank.Locked();

                    this.ucChart.Visible = false;
                    this.ucChart.Locked();
                }
                else if (viewMode == ViewMode.BANK)
                {
                    this.ucMarketTitle.centerLadderPictureBox.Visible = false;
                    this.ucMarketTitle.changeLadderOrderPictureBox.Visible = false;
                    this.ucMarketTitle.profitTypeButton.Visible = false;

                    this.ucSoccerTitle.centerLadderPictureBox.Visible = false;
                    this.ucSoccerTitle.changeLadderOrderPictureBox.Visible = false;
                    this.ucSoccerTitle.profitTypeButton.Visible = false;

                    this.ucLadder.Visible = false;
                    this.ucLadder.Locked();

                    this.ucGrid.Visible = false;
                    this.ucGrid.Locked();

                    this.ucMultiBet.Visible = false;
                    this.ucMultiBet.Locked();

                    this.ucBank.Visible = true;
                    this.ucBank.Render(this.market);

                    this.ucChart.Visible = false;
                    this.ucChart.Locked();
                }
                else if (viewMode == ViewMode.CHART)
                {
                    // Chart mode gives the title strip the same ladder tools and profit-type
                    // button as ladder mode, while the chart becomes the only visible content
                    // view.
                    this.ucMarketTitle.centerLadderPictureBox.Visible = true;
                    this.ucMarketTitle.ChangeLadderOrder();
                    this.ucMarketTitle.changeLadderOrderPictureBox.Visible = true;
                    this.ucMarketTitle.profitTypeButton.Visible = true;
                    this.ucMarketTitle.profitTypeButton.Text = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? "Hedge" : Languages.MainFormStrings.Level;
                    this.ucMarketTitle.profitTypeButton.Image = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? Resources.level_nm : Resources.level_hv;

                    this.ucSoccerTitle.centerLadderPictureBox.Visible = true;
                    this.ucSoccerTitle.ChangeLadderOrder();
                    this.ucSoccerTitle.changeLadderOrderPictureBox.Visible = true;
                    this.ucSoccerTitle.profitTypeButton.Visible = true;
                    this.ucSoccerTitle.profitTypeButton.Text = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? "Hedge" : Languages.MainFormStrings.Level;
                    this.ucSoccerTitle.profitTypeButton.Image = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? Resources.level_nm : Resources.level_hv;

                    this.ucLadder.Visible = false;
                    this.ucLadder.Locked();

                    this.ucGrid.Visible = false;
                    this.ucGrid.Locked();

                    this.ucMultiBet.Visible = false;
                    this.ucMultiBet.Locked();

                    this.ucBank.Visible = false;
                    this.ucBank.Locked();

                    this.ucChart.Visible = true;
                    this.ucChart.Render(this.market);
                }

            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Toggles only the live-score panel. Showing it calls its Render with no market argument,
        /// and hiding it locks it; the titles and content views are left as they are.
        /// </summary>
        public void ActiveLivescore(bool visible)
        {
            try
            {
                if (visible)
                {
                    this.ucLiveNow.Visible = true;
                    this.ucLiveNow.Render();
                }
                else
                {
                    this.ucLiveNow.Visible = false;
                    this.ucLiveNow.Locked();
                }

            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Overload for the main form, the same as passing isMainForm as true. The live-score panel
        /// then follows the parent's ActiveLiveScore setting, and the titles use Render rather than
        /// RenderAux.
        /// </summary>
        public void Render(Betfair.Market market, ViewMode viewMode)
        {
            this.Render(market, viewMode, true);
        }

        /// <summary>
        /// Renders the whole detail area in a fixed order: store the market, set up the title
        /// strip, decide the live-score panel, switch the content view, then hide the status label.
        /// Passing isMainForm as false selects the titles' RenderAux path and forces the live-score
        /// panel off.
        /// </summary>
        public void Render(Betfair.Market market, ViewMode viewMode, bool isMainForm)
        {
            try
            {
                // The market is stored first so that ChangeViewMode and ShowShortcutKey later work
                // on this same market. It must not be null, because EventId is read next; a null
                // would end in the catch block with nothing else updated.
                this.market = market;

                // An EventId of "1" selects the soccer title and a 106-pixel title panel. Any
                // other value selects the generic market title at 105 pixels. Only the title made
                // visible is rendered.
                if (this.market.EventId == "1")
                {
                    this.ucMarketTitle.Visible = false;
                    this.ucSoccerTitle.Visible = true;
                    this.titlePanel.Height = 106;
                    // A host other than the main form gets RenderAux on the title instead of
                    // Render.
                    if (!isMainForm)
                    {
                        this.ucSoccerTitle.RenderAux(market);
                    }
                    else
                    {
                        this.ucSoccerTitle.Render(market);
                    }
                }
                else
                {
                    this.ucMarketTitle.Visible = true;
                    this.ucSoccerTitle.Visible = false;
                    this.titlePanel.Height = 105;
                    if (!isMainForm)
                    {
                        this.ucMarketTitle.RenderAux(market);
                    }
                    else
                    {
                        this.ucMarketTitle.Render(market);
                    }
                }

                // The && short-circuits, so ParentForm is cast and read only when isMainForm is
                // true. A secondary host therefore turns the live-score panel off without
                // consulting the parent's ActiveLiveScore.
                if (isMainForm && ((BaseForm)this.ParentForm).ActiveLiveScore)
                {
                    this.ucLiveNow.Visible = true;
                    this.ucLiveNow.Render();
                }
                else
                {
                    this.ucLiveNow.Visible = false;
                    this.ucLiveNow.Locked();
                }

                // This is the same five-way view switch as ChangeViewMode, but it renders the
                // market just passed in. For example, LADDER with a HEDGE profit mode shows both
                // titles' ladder tools, labels the button "Hedge", renders the ladder, and locks
                // the grid, multi-bet, bank and chart.
                if (viewMode == ViewMode.GRID)
                {
                    this.ucMarketTitle.centerLadderPictureBox.Visible = false;
                    this.ucMarketTitle.changeLadderOrderPictureBox.Visible = false;
                    this.ucMarketTitle.profitTypeButton.Visible = false;

                    this.ucSoccerTitle.centerLadderPictureBox.Visible = false;
                    this.ucSoccerTitle.changeLadderOrderPictureBox.Visible = false;
                    this.ucSoccerTitle.profitTypeButton.Visible = false;

                    this.ucLadder.Visible = false;
                    this.ucLadder.Locked();

                    this.ucGrid.Visible = true;
                    this.ucGrid.Render(market);

                    this.ucMultiBet.Visible = false;
                    this.ucMultiBet.Locked();

                    this.ucBank.Visible = false;
                    this.ucBank.Locked();

                    this.ucChart.Visible = false;
                    this.ucChart.Locked();
                }
                else if (viewMode == ViewMode.LADDER)
                {
                    this.ucMarketTitle.centerLadderPictureBox.Visible = true;
                    this.ucMarketTitle.ChangeLadderOrder();
                    this.ucMarketTitle.changeLadderOrderPictureBox.Visible = true;
                    this.ucMarketTitle.profitTypeButton.Visible = true;
                    this.ucMarketTitle.profitTypeButton.Text = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? "Hedge" : Languages.MainFormStrings.Level;
                    this.ucMarketTitle.profitTypeButton.Image = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? Resources.level_nm : Resources.level_hv;

                    this.ucSoccerTitle.centerLadderPictureBox.Visible = true;
                    this.ucSoccerTitle.ChangeLadderOrder();
                    this.ucSoccerTitle.changeLadderOrderPictureBox.Visible = true;
                    this.ucSoccerTitle.profitTypeButton.Visible = true;
                    this.ucSoccerTitle.profitTypeButton.Text = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? "Hedge" : Languages.MainFormStrings.Level;
                    this.ucSoccerTitle.profitTypeButton.Image = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? Resources.level_nm : Resources.level_hv;

                    this.ucGrid.Visible = false;
                    this.ucGrid.Locked();

                    this.ucLadder.Visible = true;
                    this.ucLadder.Render(market);

                    this.ucMultiBet.Visible = false;
                    this.ucMultiBet.Locked();

                    this.ucBank.Visible = false;
                    this.ucBank.Locked();

                    this.ucChart.Visible = false;
                    this.ucChart.Locked();
                }
                else if (viewMode == ViewMode.MULTIBET)
                {
                    this.ucMarketTitle.centerLadderPictureBox.Visible = false;
                    this.ucMarketTitle.changeLadderOrderPictureBox.Visible = false;
                    this.ucMarketTitle.profitTypeButton.Visible = false;

                    this.ucSoccerTitle.centerLadderPictureBox.Visible = false;
                    this.ucSoccerTitle.changeLadderOrderPictureBox.Visible = false;
                    this.ucSoccerTitle.profitTypeButton.Visible = false;

                    this.ucLadder.Visible = false;
                    this.ucLadder.Locked();

                    this.ucGrid.Visible = false;
                    this.ucGrid.Locked();

                    this.ucMultiBet.Visible = true;
                    this.ucMultiBet.Render(market);

                    this.ucBank.Visible = false;
                    this.ucBank.Locked();

                    this.ucChart.Visible = false;
                    this.ucChart.Locked();
                }
                else if (viewMode == ViewMode.BANK)
                {
                    this.ucMarketTitle.centerLadderPictureBox.Visible = false;
                    this.ucMarketTitle.changeLadderOrderPictureBox.Visible = false;
                    this.ucMarketTitle.profitTypeButton.Visible = false;

                    this.ucSoccerTitle.centerLadderPictureBox.Visible = false;
                    this.ucSoccerTitle.changeLadderOrderPictureBox.Visible = false;
                    this.ucSoccerTitle.profitTypeButton.Visible = false;

                    this.ucLadder.Visible = false;
                    this.ucLadder.Locked();

                    this.ucGrid.Visible = false;
                    this.ucGrid.Locked();

                    this.ucMultiBet.Visible = false;
                    this.ucMultiBet.Locked();

                    this.ucBank.Visible = true;
                    this.ucBank.Render(market);

                    this.ucChart.Visible = false;
                    this.ucChart.Locked();
                }
                else if (viewMode == ViewMode.CHART)
                {
                    this.ucMarketTitle.centerLadderPictureBox.Visible = true;
                    this.ucMarketTitle.ChangeLadderOrder();
                    this.ucMarketTitle.changeLadderOrderPictureBox.Visible = true;
                    this.ucMarketTitle.profitTypeButton.Visible = true;
                    this.ucMarketTitle.profitTypeButton.Text = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? "Hedge" : Languages.MainFormStrings.Level;
                    this.ucMarketTitle.profitTypeButton.Image = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? Resources.level_nm : Resources.level_hv;

                    this.ucSoccerTitle.centerLadderPictureBox.Visible = true;
                    this.ucSoccerTitle.ChangeLadderOrder();
                    this.ucSoccerTitle.changeLadderOrderPictureBox.Visible = true;
                    this.ucSoccerTitle.profitTypeButton.Visible = true;
                    this.ucSoccerTitle.profitTypeButton.Text = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? "Hedge" : Languages.MainFormStrings.Level;
                    this.ucSoccerTitle.profitTypeButton.Image = ((BaseForm)this.ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE ? Resources.level_nm : Resources.level_hv;

                    this.ucGrid.Visible = false;
                    this.ucGrid.Locked();

                    this.ucLadder.Visible = false;
                    this.ucLadder.Locked();

                    this.ucMultiBet.Visible = false;
                    this.ucMultiBet.Locked();

                    this.ucBank.Visible = false;
                    this.ucBank.Locked();

                    this.ucChart.Visible = true;
                    // this.market was set from the parameter at the top of the method, so this
                    // renders the same market as the other branches.
                    this.ucChart.Render(this.market);
                }

                // The status label is hidden only after the switch succeeds. If an earlier step
                // throws, this line is skipped and the label keeps its previous visibility.
                this.marketStatusLabel.Visible = false;
            }
            catch (Exception ex)
            {
                // Same reporting rule as in Locked: the error is logged through BaseForm when a
                // parent form exists and dropped otherwise.
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Forwards a shortcut key to the title control chosen by the same EventId test that Render
        /// uses, so it reaches the title Render made visible. It reads the stored market, so Render
        /// must have run first.
        /// </summary>
        public void ShowShortcutKey(string key)
        {
            if (this.market.EventId == "1")
                this.ucSoccerTitle.ShowShortcutKey(key);
            else
                this.ucMarketTitle.ShowShortcutKey(key);
        }

        #endregion
    }
}
