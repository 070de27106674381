/*
 * Shows the side panel for one market: a stack of child panels inside contentPanel, which scrolls
 * vertically within infoPanel. Render stores the market and sets each child's visibility, height
 * and contents from market.ViewMode and from the checked state of the sidebar context-menu items.
 * ChangeViewMode and the four view buttons re-apply the same per-mode layout later, so Render must
 * run first to set the market field. Menu items show or hide single panels and resize contentPanel
 * by 30 px. The up/down buttons and the mouse wheel move contentPanel in 30 px steps, while the
 * Move and Resize handlers show or hide those buttons and trim infoPanel to make room for them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.Properties;

namespace CALTADEX.WindowsApp.UserControls {
    public partial class UCMarketInfo : BaseUserControl {
        /// <summary>
        /// Set only by Render and read by ChangeViewMode's ladder/chart branch and by
        /// viewButton_Click; it is null until Render runs, and in those two methods the resulting
        /// exception is caught and reported.
        /// </summary>
        private Market market;

        /// <summary>
        /// Only builds the designer controls; the mouse-wheel handler is attached later, in the
        /// Load handler.
        /// </summary>
        public UCMarketInfo() {
            InitializeComponent();
        }

        /// <summary>
        /// Attaching here rather than in the constructor ties the wheel subscription to the Load
        /// event, so scrolling by wheel only works once the control has loaded.
        /// </summary>
        private void UCMarketInfo_Load(object sender, EventArgs e) {
            contentPanel.MouseWheel += contentPanel_MouseWheel;
        }

        /// <summary>
        /// Only the sign of Delta is used: any negative value scrolls down and zero or positive
        /// scrolls up, each by a single 30 px step. For example, Delta -240 from two notches still
        /// moves the content by only 30 px.
        /// </summary>
        public void contentPanel_MouseWheel(Object sender, MouseEventArgs e) {
            if (e.Delta < 0)
                this.downButton_Click(null, null);
            else
                this.upButton_Click(null, null);
        }

        /// <summary>
        /// Clears this control's own data bindings, calls Locked on every child panel except
        /// ucBetDefinition, and overlays lockedLabel.
        /// </summary>
        public void Locked() {
            this.DataBindings.Clear();
            ucMarketDetail.Locked();
            ucControlTools.Locked();
            ucLiveVideo.Locked();
            ucNextMarkets.Locked();
            ucLadderSelector.Locked();
            ucUnmatchedBets.Locked();
            ucBackBets.Locked();
            ucLayBets.Locked();
            ucBFGraphSide.Locked();
            lockedLabel.Visible = true;
        }
        /// <summary>
        /// Only hides the overlay; it makes no calls on the child panels that Locked touched.
        /// </summary>
        public void Unlocked() {
            lockedLabel.Visible = false;
        }

        /// <summary>
        /// Re-applies the layout for a view mode without re-rendering the market data. LADDER and
        /// CHART show the ladder selector and disable stakes in the detail panel. GRID and MULTIBET
        /// hide and lock the selector and enable stakes, as does BANK. Any other value leaves the
        /// layout unchanged.
        /// </summary>
        public void ChangeViewMode(ViewMode viewMode) {
            try {
                if (viewMode == ViewMode.LADDER || viewMode == ViewMode.CHART) {
                    // The selector receives the stored market's ViewMode, not the viewMode
                    // argument, so market.ViewMode should already hold the new mode when this is
                    // called.
                    ucLadderSelector.Render(this.market.Selections, this.market.ViewMode);
                    // The selector is only shown and expanded when its menu item is checked, so a
                    // panel the user hid stays hidden after a mode change.
                    if (this.definiçõesDaEscadaToolStripMenuItem.Checked) {
                        ucLadderSelector.Visible = true;
                        ucLadderSelector.Expanded();
                    }
                    // Bet definition is 136 px in ladder, chart, multibet and bank modes and 161
                    // px in grid mode; Render passes the same two values.
                    ucBetDefinition.SetHeight(136);
                    // Detail height depends on the parent form's HideTO setting: 365 px normally,
                    // 365 - 68 = 297 px when HideTO is true. A null ParentForm or one that is not
                    // a BaseForm throws here, which the catch below reports or drops.
                    ucMarketDetail.Height = 365 + (((BaseForm)ParentForm).BetDefinition.HideTO ? -68 : 0);
                    ucMarketDetail.ManageStakes(false);
                    if (this.definiçãoDeApostasToolStripMenuItem.Checked)
                        ucBetDefinition.Visible = true;
                    // Ladder settings only apply to ladder and chart, so their menu item is shown
                    // here and hidden in the grid and multibet branches.
                    this.definiçõesDaEscadaToolStripMenuItem.Visible = true;
                }
                else if (viewMode == ViewMode.GRID) {
                    ucLadderSelector.Visible = false;
                    ucLadderSelector.Locked();
                    ucBetDefinition.SetHeight(161);
                    ucMarketDetail.ManageStakes(true);
                    ucMarketDetail.Height = 365 + (((BaseForm)ParentForm).BetDefinition.HideTO ? -68 : 0);
                    if (this.definiçãoDeApostasToolStripMenuItem.Checked)
                        ucBetDefinition.Visible = true;
                    this.definiçõesDaEscadaToolStripMenuItem.Visible = false;
                }
                else if (viewMode == ViewMode.MULTIBET) {
                    ucLadderSelector.Visible = false;
                    ucLadderSelector.Locked();
                    ucBetDefinition.SetHeight(136);
                    ucMarketDetail.ManageStakes(true);
                    // Multibet uses the shortest detail panel (226 px) and hides the bet
                    // definition and both related menu items.
                    ucMarketDetail.Height = 226;
                    ucBetDefinition.Visible = false;
                    this.definiçõesDaEscadaToolStripMenuItem.Visible = false;
                    this.definiçãoDeApostasToolStripMenuItem.Visible = false;
                }
                else if (viewMode == ViewMode.BANK) {
                    // Unlike multibet, this branch leaves both menu items' visibility as it was.
                    ucLadderSelector.Visible = false;
                    ucLadderSelector.Locked();
                    ucBetDefinition.SetHeight(136);
                    ucMarketDetail.ManageStakes(true);
                    ucMarketDetail.Height = 275;
                    ucBetDefinition.Visible = false;
                }
            }
            catch (Exception exc) {
                // The null check keeps a detached control from throwing inside the catch; in that
                // case the exception is dropped.
                if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(exc.ToString());
            }
        }

        /// <summary>
        /// Renders as the main form, which shows the control-tools and next-markets panels and
        /// hides the restore button.
        /// </summary>
        public void Render(Market market) {
            this.Render(market, true);
        }

        /// <summary>
        /// Full refresh for a market: video panel, main-form-only panels, detail panel, view-button
        /// highlight, per-mode layout, graph, bet definition and bet lists, in that order. Unlike
        /// ChangeViewMode it has no try/catch, so a missing or non-BaseForm ParentForm, or a null
        /// Wallet, throws to the caller.
        /// </summary>
        public void Render(Market market, bool isMainForm) {
            // Stored first because the rest of this method and the later click handlers read
            // this.market.
            this.market = market;
            if (this.market.HasVideo) {
                // The video panel is made visible only when its menu item is checked; if
                // unchecked, its current visibility is left unchanged.
                ucLiveVideo.Render(market.Id, market.Name);
                if(this.betfairLiveVideoToolStripMenuItem.Checked)
                    ucLiveVideo.Visible = true;
            }
            else {
                // Without video the panel is collapsed to its 30 px header, locked and hidden,
                // which also hides its menu item at the end of this method.
                ucLiveVideo.Height = 30;
                ucLiveVideo.Locked();
                ucLiveVideo.Visible = false;
            }
            // A secondary form skips rendering control tools and next markets and instead offers
            // the restore button, which closes that form.
            if (isMainForm) {
                if (this.automatismosToolStripMenuItem.Checked)
                    ucControlTools.Visible = true;

                ucControlTools.Render(market);

                if (this.mercadosSemelhantesToolStripMenuItem.Checked)
                    ucNextMarkets.Visible = true;

                ucNextMarkets.Render(market.EventName, market.EventId);
                restoreImageButton.Visible = false;
            }
            else {
                ucControlTools.Visible = false;
                ucNextMarkets.Visible = false;
                restoreImageButton.Visible = true;
            }
            ucMarketDetail.Render(market);

            // All four buttons are reset to their normal image first, so at most one, the current
            // mode's, ends up highlighted.
            gridButton.NormalImage = Resources.grid_nm;
            ladderButton.NormalImage = Resources.ladder_nm;
            multiButton.NormalImage = Resources.multi_nm;
            chartButton.NormalImage = Resources.chart_nm;
            
            if (this.market.ViewMode == ViewMode.LADDER || this.market.ViewMode == ViewMode.CHART) {
                // With null Selections the selector is neither rendered nor shown, but the rest of
                // the ladder/chart layout below still applies.
                if (market.Selections != null) {
                    if (this.market.ViewMode == ViewMode.LADDER)
                        ladderButton.NormalImage = Resources.ladder_hv;
                    else
                        chartButton.NormalImage = Resources.chart_hv;
                    
                    ucLadderSelector.Render(market.Selections, this.market.ViewMode);

                    if (this.definiçõesDaEscadaToolStripMenuItem.Checked) {
                        ucLadderSelector.Visible = true;
                        ucLadderSelector.Expanded();
                    }
                }
                // Same height rule as ChangeViewMode: 297 px when HideTO is true, else 365 px.
                ucMarketDetail.Height = 365 + (((BaseForm)ParentForm).BetDefinition.HideTO ? -68 : 0);
                ucMarketDetail.ManageStakes(false);
                if(this.definiçãoDeApostasToolStripMenuItem.Checked)
                    ucBetDefinition.Visible = true;
                this.definiçõesDaEscadaToolStripMenuItem.Visible = true;
            }
            else if (this.market.ViewMode == ViewMode.GRID) {
                gridButton.NormalImage = Resources.grid_hv;

                ucLadderSelector.Visible = false;
                ucLadderSelector.Locked();
                ucMarketDetail.ManageStakes(true);
                ucMarketDetail.Height = 365 + (((BaseForm)ParentForm).BetDefinition.HideTO ? -68 : 0);
                if (this.definiçãoDeApostasToolStripMenuItem.Checked)
                    ucBetDefinition.Visible = true;
                this.definiçõesDaEscadaToolStripMenuItem.Visible = false;
            }
            else if (this.market.ViewMode == ViewMode.MULTIBET) {
                multiButton.NormalImage = Resources.multi_hv;

                ucLadderSelector.Visible = false;
                ucLadderSelector.Locked();
                ucMarketDetail.ManageStakes(true);
                ucMarketDetail.Height = 226;
                ucBetDefinition.Visible = false;
                this.definiçõesDaEscadaToolStripMenuItem.Visible = false;
                this.definiçãoDeApostasToolStripMenuItem.Visible = false;
            }
            else {
                ucLadderSelector.Visible = false;
                ucLadderSelector.Locked();
                ucMarketDetail.ManageStakes(true);
                ucMarketDetail.Height = 275;
                ucBetDefinition.Visible = false;
            }

            // The Visible getter also reflects parent visibility in Windows Forms, so before this
            // control is shown the menu item can end up hidden even when the video panel was set
            // visible.
            this.betfairLiveVideoToolStripMenuItem.Visible = ucLiveVideo.Visible;

            // The graph gets the first selection, or null when Selections is null or empty; the
            // second argument is true only when Wallet equals "AUS", and a null Wallet throws
            // here.
            ucBFGraphSide.Render((market.Selections != null && market.Selections.Count > 0) ? market.Selections.First() : null, market.Wallet.Equals("AUS"));
            // 161 for grid and 136 otherwise, matching the heights ChangeViewMode sets.
            ucBetDefinition.Render(this.market.ViewMode == ViewMode.GRID ? 161 : 136);
            
            // Each bet list is rendered only when its collection is non-null; otherwise that panel
            // is not re-rendered.
            if (market.UnmatchedBets != null)
                ucUnmatchedBets.Render(market);
            
            if (market.BetsBack != null)
                ucBackBets.Render(market, market.BetsBack);
               
            if (market.BetsLay != null)
                ucLayBets.Render(market, market.BetsLay);
        }

        /// <summary>
        /// Flips the parent form's ActiveLiveScore flag and swaps the icon to match. The designer
        /// starts with the "on" image, so the icon is only in step if the form's flag also starts
        /// true.
        /// </summary>
        public void liveScorePictureBox_Click(object sender, EventArgs e) {
            try {
                if (((BaseForm)ParentForm).ActiveLiveScore) {
                    liveScorePictureBox.Image = Resources.livescore_off;
                    ((BaseForm)ParentForm).ActiveLiveScore = false;
                }
                else {
                    liveScorePictureBox.Image = Resources.livescore_on;
                    ((BaseForm)ParentForm).ActiveLiveScore = true;
                }
            }
            catch (Exception exc) {
                if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(exc.ToString());
            }
        }

        private void upButton_Click(object sender, EventArgs e) {
            // Top < 0 means content is scrolled up. Each step adds 30, so from Top -60 two clicks
            // reach 0, after which the button does nothing. The move fires contentPanel_Move,
            // which may hide this button.
            if (contentPanel.Top < 0) {
                contentPanel.SuspendLayout();
                contentPanel.Top += 30;
                contentPanel.ResumeLayout();
            }
        }

        private void downButton_Click(object sender, EventArgs e) {
            // contentPanel sits inside infoPanel, so Location.Y is relative to it, and the sum is
            // the content's bottom edge in infoPanel coordinates. Example: height 800, infoPanel
            // 600: Y goes 0, -30, … -210, where 800 - 210 = 590 ≤ 600 stops further steps.
            if (contentPanel.Height + contentPanel.Location.Y > infoPanel.Height) {
                contentPanel.SuspendLayout();
                contentPanel.Top -= 30;
                contentPanel.ResumeLayout();
            }
        }

        /// <summary>
        /// Lets OpenBetsWidget re-invoke itself on the UI thread.
        /// </summary>
        delegate void OpenBetsWidgetDelegate(int type);
        /// <summary>
        /// Expands one bet panel if it is collapsed: type 0 is unmatched, 1 is back and 2 is lay;
        /// any other value, or a panel already taller than 30 px, does nothing.
        /// </summary>
        public void OpenBetsWidget(int type) {
            // Calls from other threads are marshalled with the blocking Invoke, and failures such
            // as a missing or disposed handle are reported rather than thrown.
            if (this.InvokeRequired) {
                try {
                    OpenBetsWidgetDelegate d = new OpenBetsWidgetDelegate(OpenBetsWidget);
                    this.Invoke(d, new object[] { type });
                }
                catch (Exception exc) {
                    if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(exc.ToString());
                }
            }
            else {
                // A height of exactly 30 px is treated as collapsed, so the toggle is only used to
                // open, never to close.
                if (type == 0
                    && ucUnmatchedBets.Height == 30)
                    ucUnmatchedBets.toggleSubMenu_Click(null, null);
                else if (type == 1
                    && ucBackBets.Height == 30)
                    ucBackBets.toggleSubMenu_Click(null, null);
                else if (type == 2
                    && ucLayBets.Height == 30)
                    ucLayBets.toggleSubMenu_Click(null, null);
            }
        }

        /// <summary>
        /// Keeps the down button in step with overflow. When content first overflows, the button
        /// appears and infoPanel shrinks 15 px to make room; when it fits again, the button hides,
        /// its repeat timer stops and the 15 px is given back. The downButton.Visible checks keep
        /// the 15 px from being applied twice.
        /// </summary>
        private void contentPanel_Resize(object sender, EventArgs e) {
            if (contentPanel.Height + contentPanel.Location.Y > infoPanel.Height
                && !downButton.Visible) {
                downButton.Visible = true;
                infoPanel.Height -= 15;
            }
            else if (contentPanel.Height + contentPanel.Location.Y <= infoPanel.Height
                && downButton.Visible) {
                downButton.Visible = false;
                downButton.timer.Enabled = false;
                infoPanel.Height += 15;
            }
        }

        /// <summary>
        /// Does the same for the up button on every move. Scrolled content (Top &lt; 0) shows it
        /// and shifts infoPanel from Top 45 to 60 while taking 15 px off its height, so infoPanel's
        /// bottom edge stays put.
        /// </summary>
        private void contentPanel_Move(object sender, EventArgs e) {
            if (contentPanel.Top < 0 && !upButton.Visible) {
                upButton.Visible = true;
                infoPanel.Top = 60;
                infoPanel.Height -= 15;
            }
            else if (contentPanel.Top >= 0 && upButton.Visible) {
                upButton.Visible = false;
                upButton.timer.Enabled = false;
                infoPanel.Top = 45;
                infoPanel.Height += 15;
            }
            
            // The overflow check is repeated here because the block above may have just changed
            // infoPanel.Height, and scrolling changes Location.Y without raising Resize.
            if (contentPanel.Height + contentPanel.Location.Y > infoPanel.Height
                && !downButton.Visible) {
                downButton.Visible = true;
                infoPanel.Height -= 15;
            }
            else if (contentPanel.Height + contentPanel.Location.Y <= infoPanel.Height
                && downButton.Visible) {
                downButton.Visible = false;
                downButton.timer.Enabled = false;
                infoPanel.Height += 15;
            }            
        }

        /// <summary>
        /// The designer tags the buttons grid "1", ladder "2", multibet "3" and chart "4". The
        /// clicked button is always highlighted, but market.ViewMode changes and the parent form is
        /// told only when the mode actually differs, so re-clicking the current view does nothing
        /// more. A tag outside 1–4 leaves every button in its normal image.
        /// </summary>
        private void viewButton_Click(object sender, EventArgs e) {
            try {
                gridButton.NormalImage = Resources.grid_nm;
                ladderButton.NormalImage = Resources.ladder_nm;
                multiButton.NormalImage = Resources.multi_nm;
                chartButton.NormalImage = Resources.chart_nm;

                switch (((Control)sender).Tag.ToString()) {
                    case "1":
                        gridButton.NormalImage = Resources.grid_hv;
                        if (this.market.ViewMode != ViewMode.GRID) {
                            this.market.ViewMode = ViewMode.GRID;
                            ((BaseForm)ParentForm).SelectedGridView();
                        }
                        break;
                    case "2":
                        ladderButton.NormalImage = Resources.ladder_hv;
                        if (this.market.ViewMode != ViewMode.LADDER) {
                            this.market.ViewMode = ViewMode.LADDER;
                            ((BaseForm)ParentForm).SelectedLadderView();
                        }
                        break;
                    case "3":
                        multiButton.NormalImage = Resources.multi_hv;
                        if (this.market.ViewMode != ViewMode.MULTIBET) {
                            this.market.ViewMode = ViewMode.MULTIBET;
                            ((BaseForm)ParentForm).SelectedMultiBetView();
                        }
                        break;
                    case "4":
                        chartButton.NormalImage = Resources.chart_hv;
                        if (this.market.ViewMode != ViewMode.CHART) {
                            this.market.ViewMode = ViewMode.CHART;
                            ((BaseForm)ParentForm).SelectedChartView();
                        }
                        break;
                }
            }
            catch (Exception exc) {
                if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(exc.ToString());
            }
        }

        private void restoreImageButton_Click(object sender, EventArgs e) {
            try {
                ((BaseForm)ParentForm).ManualClose = true;
                ((BaseForm)ParentForm).Close();
            }
            catch (Exception exc) {
                if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(exc.ToString());
            }
        }

        /// <summary>
        /// Every sidebar menu item starts checked with CheckOnClick, so each click flips it and
        /// lands here. Tags 1–10 pick the panel. Checking expands the panel if it sits at its 30 px
        /// collapsed height, shows it and grows contentPanel by 30. Unchecking collapses an
        /// expanded panel, hides it and shrinks contentPanel by 30. Either height change raises
        /// contentPanel_Resize, which updates the down button.
        /// </summary>
        private void toolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            try {
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                // Tag values follow panel identity, not menu order: the live video item is third
                // in the menu but uses tag "10".
                switch(item.Tag.ToString()) {
                    #region 1 - Detalhes dos Dados do Mercado
                    case "1":
                        // Expanding before Show means the panel reappears open rather than
                        // collapsed.
                        if (item.Checked) {
                            if (ucMarketDetail.Height == 30)
                                this.ucMarketDetail.toggleSubMenu_Click(null, null);
                            ucMarketDetail.Show();
                            contentPanel.Height += 30;
                        }
                        else {
                            // Collapsing before Hide means a later re-check starts from the 30 px
                            // height and goes through the expand path above.
                            if (ucMarketDetail.Height > 30)
                                this.ucMarketDetail.toggleSubMenu_Click(null, null);
                            ucMarketDetail.Hide();
                            contentPanel.Height -= 30;
                        }
                        break;
                    #endregion
                    #region 2 - Automatismos
                    case "2": // Automatismos
                        if (item.Checked) {
                            if (ucControlTools.Height == 30)
                                this.ucControlTools.toggleSubMenu_Click(null, null);
                            ucControlTools.Show();
                            contentPanel.Height += 30;
                        }
                        else {
                            if (ucControlTools.Height > 30)
                                this.ucControlTools.toggleSubMenu_Click(null, null);
                            ucControlTools.Hide();
                            contentPanel.Height -= 30;
                        }
                        break;
                    #endregion
                    #region 3 - Definições da Escada
                    case "3": // Definições da Escada
                        if (item.Checked) {
                            if (ucLadderSelector.Height == 30)
                                this.ucLadderSelector.toggleSubMenu_Click(null, null);
                            ucLadderSelector.Show();
                            contentPanel.Height += 30;
                        }
                        else {
                            if (ucLadderSelector.Height > 30)
                                this.ucLadderSelector.toggleSubMenu_Click(null, null);
                            ucLadderSelector.Hide();
                            contentPanel.Height -= 30;
                        }
                        break;
                    #endregion
                    #region 4 - Definições do gráfico da Betfair
                    case "4": // Definições do gráfico da Betfair
                        if (item.Checked) {
                            if (ucBFGraphSide.Height == 30)
                                this.ucBFGraphSide.toggleSubMenu_Click(null, null);
                            ucBFGraphSide.Show();
                            contentPanel.Height += 30;
                        }
                        else {
                            if (ucBFGraphSide.Height > 30)
                                this.ucBFGraphSide.toggleSubMenu_Click(null, null);
                            ucBFGraphSide.Hide();
                            contentPanel.Height -= 30;
                        }
                        break;
                    #endregion
                    #region 5 - Definições de Apostas
                    case "5": // Definições de Apostas
                        if (item.Checked) {
                            if (ucBetDefinition.Height == 30)
                                this.ucBetDefinition.toggleSubMenu_Click(null, null);
                            ucBetDefinition.Show();
                            contentPanel.Height += 30;
                        }
                        else {
                            if (ucBetDefinition.Height > 30)
                                this.ucBetDefinition.toggleSubMenu_Click(null, null);
                            ucBetDefinition.Hide();
                            contentPanel.Height -= 30;
                        }
                        break;
                    #endregion
                    #region 6 - Vizualização de Apostas Não-correspondidas
                    case "6": // Vizualização de Apostas Não-correspondidas
                        if (item.Checked) {
                            if (ucUnmatchedBets.Height == 30)
                                this.ucUnmatchedBets.toggleSubMenu_Click(null, null);
                            ucUnmatchedBets.Show();
                            contentPanel.Height += 30;
                        }
                        else {
                            if (ucUnmatchedBets.Height > 30)
                                this.ucUnmatchedBets.toggleSubMenu_Click(null, null);
                            ucUnmatchedBets.Hide();
                            contentPanel.Height -= 30;
                        }
                        break;
                    #endregion
                    #region 7 - Vizualizar de Apopstas
                    // Back and lay bets are separate panels, each with its own tag and menu item,
                    // though both sit under this region.
                    case "7": // Vizualizar de Apostas (Back)
                        if (item.Checked) {
                            if (ucBackBets.Height == 30)
                                this.ucBackBets.toggleSubMenu_Click(null, null);
                            ucBackBets.Show();
                            contentPanel.Height += 30;
                        }
                        else {
                            if (ucBackBets.Height > 30)
                                this.ucBackBets.toggleSubMenu_Click(null, null);
                            ucBackBets.Hide();
                            contentPanel.Height -= 30;
                        }
                        break;
                    case "8": // Vizualizar de Apostas (Lay)
                        if (item.Checked) {
                            if (ucLayBets.Height == 30)
                                this.ucLayBets.toggleSubMenu_Click(null, null);
                            ucLayBets.Show();
                            contentPanel.Height += 30;
                        }
                        else {
                            if (ucLayBets.Height > 30)
                                this.ucLayBets.toggleSubMenu_Click(null, null);
                            ucLayBets.Hide();
                            contentPanel.Height -= 30;
                        }
                        break;
                    #endregion
                    #region 9 - Vizualização de Mercados Semelhantes
                    case "9": // Vizualização de Mercados Semelhantes
                        if (item.Checked) {
                             if (ucNextMarkets.Height == 30)
                                this.ucNextMarkets.toggleSubMenu_Click(null, null);
                            ucNextMarkets.Show();
                             contentPanel.Height += 30;
                        }
                        else {
                            if (ucNextMarkets.Height > 30)
                                this.ucNextMarkets.toggleSubMenu_Click(null, null);
                            ucNextMarkets.Hide();
                            contentPanel.Height -= 30;
                        }
                        break;
                    #endregion
                    #region 10 - Vizualizar Betfair Live Video
                    // Render sets ucLiveVideo.Visible directly and ties this item's visibility to
                    // it; that path does not raise CheckedChanged and does not change
                    // contentPanel's height.
                    case "10": // Vizualizar Betfair Live Video
                        if (item.Checked) {
                            if (ucLiveVideo.Height == 30)
                                this.ucLiveVideo.toggleSubMenu_Click(null, null);
                            ucLiveVideo.Show();
                            contentPanel.Height += 30;
                        }
                        else {
                            if (ucLiveVideo.Height > 30)
                                this.ucLiveVideo.toggleSubMenu_Click(null, null);
                            ucLiveVideo.Hide();
                            contentPanel.Height -= 30;
                        }
                        break;
                    #endregion
                }
            }
            catch (Exception exc) {
                if (this.ParentForm != null) ((BaseForm)this.ParentForm).AddErrorToList(exc.ToString());
            }
        }
    }
}
