using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.CustomControls;
using CALTADEX.WindowsApp.UserControls;
using TL.BetfairAPI.TO;
using Xunit;

namespace CALTADEX.WindowsApp.Tests
{
    /// <summary>
    /// Finding a market and opening it: the home page, the sport tree, the favourite sports bar,
    /// the sidebar's favourite competitions, the in-play list, the market tabs, the similar
    /// markets panel, and the account panel's settings, help and access dialogs.
    /// </summary>
    [Collection("App")]
    public class NavigationTests
    {
        /// <summary>
        /// One fixture shared by the "App" collection, so these tests run one at a time against the
        /// same main window.
        /// </summary>
        private readonly AppFixture app;

        public NavigationTests(AppFixture app)
        {
            this.app = app;
            // Runs before every test; each test finds the app in whatever state the previous one
            // left.
            app.StartSession();
        }

        #region Jobs

        [Fact]
        public void HomePageListsNextEventsAndOpensAMarketAndItsEventsOtherMarkets()
        {
            // Marks the end of the error log so far, so only errors raised by this test are
            // checked.
            int mark = AppFixture.Errors().Length;
            GoHome();
            Assert.True(WaitForHome(ids => ids.Contains("1.100000001")), "the next events were not listed");

            // Right-click lists the event's other markets starting at the same time.
            DataGridView grid = HomeGrid();
            app.Ui(() => grid.ClearSelection());
            int row = app.Ui(() => Rows(grid).FindIndex(m => m.Id == "1.100000001"));
            app.Ui(() =>
            {
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["MarketDetail"].Index, row, false);
                // Two pixels inside the cell, so the hit test lands on the row and not on its
                // border.
                AppFixture.Call(app.Main.ucHome, "liveNowDataGridView_MouseDown", grid, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0));
            });
            // Mono raises CellClick too, while the button is down: it opens nothing.
            System.Reflection.FieldInfo held = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("MouseState", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            app.Ui(() =>
            {
                // The handler reads the X11 mouse state to see a button held. It is reset at once,
                // or every later click would look held too.
                held.SetValue(null, MouseButtons.Right);
                AppFixture.Call(app.Main.ucHome, "liveNowDataGridView_CellClick", grid, new DataGridViewCellEventArgs(2, row));
                held.SetValue(null, MouseButtons.None);
            });
            Assert.True(app.Ui(() => app.Main.ucHome.Visible));
            ContextMenuStrip menu = AppFixture.Get<ContextMenuStrip>(app.Main.ucHome, "marketsContextMenuStrip");
            // The menu fills asynchronously, hence the wait for both items.
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => menu.Items.Count == 2 && menu.Items[0].Tag is MarketCatalogue)), "the event's markets were not listed");
            Assert.Equal(new[] { "Match Odds", "Over/Under 2.5 Goals" }, app.Ui(() => menu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));

            // A middle click opens it in the background: a tab, and the home page stays.
            Action middleClick = () => app.Ui(() =>
            {
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["MarketDetail"].Index, row, false);
                AppFixture.Call(app.Main.ucHome, "liveNowDataGridView_MouseDown", grid, new MouseEventArgs(MouseButtons.Middle, 1, cell.X + 2, cell.Y + 2, 0));
            });
            middleClick();
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Main.ucMenu.marketsPanel.Controls.OfType<UCMarketButton>().Any(b => b.MarketId == "1.100000001" && !b.Selected))), "no background tab");
            Assert.True(app.Ui(() => app.Main.ucHome.Visible));
            // Again: the market keeps its one tab.
            middleClick();
            // A false result after 3 seconds is what passes: no second tab ever appeared.
            Assert.False(AppFixture.WaitFor(() => app.Ui(() => app.Main.ucMenu.marketsPanel.Controls.Count > 1), 3000), "a second tab");

            // A click on a row opens that market.
            app.Ui(() => AppFixture.Call(app.Main.ucHome, "liveNowDataGridView_CellClick", grid, new DataGridViewCellEventArgs(2, row)));
            WaitForMarket("1.100000001");

            // A market the exchange no longer lists opens nothing, and the panels locked for it
            // are unlocked again.
            Label locked = AppFixture.Get<Label>(AppFixture.Get(app.Main, "ucDetail"), "lockedLabel");
            app.Ui(() => app.Main.GetMarketAsyncRequest("1.199999999", "UK"));
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => !locked.Visible)), "the market view stayed locked");
            AssertNoNewErrors(mark);
            CloseAllMarkets();
        }

        [Fact]
        public void HomeFilterFormHidesTheUncheckedCompetition()
        {
            GoHome();
            Assert.True(WaitForHome(ids => ids.Contains("1.100000005")));
            MarketFilterForm form = null;
            // BeginInvoke and not Ui: the handler shows a modal dialog, and a blocking invoke
            // would never return. WaitForForm then picks the dialog up.
            app.Main.BeginInvoke(new Action(() => AppFixture.Call(app.Main.ucHome, "filterLabel_Click", null, EventArgs.Empty)));
            form = app.WaitForForm<MarketFilterForm>();
            app.Ui(() =>
            {
                int index = form.champCheckedListBox.Items.IndexOf("ATP Vienna");
                form.champCheckedListBox.SetItemChecked(index, false);
                // Unchecking one competition clears the "all" entry at index 0.
                Assert.False(form.sportCheckedListBox.GetItemChecked(0));
            });
            app.Answer<MarketFilterForm>(DialogResult.OK);
            Assert.True(WaitForHome(ids => ids.Contains("1.100000001") && !ids.Contains("1.100000005")), "the filter was not applied");

            // Checking "all markets" again brings it back.
            app.Main.BeginInvoke(new Action(() => AppFixture.Call(app.Main.ucHome, "filterLabel_Click", null, EventArgs.Empty)));
            form = app.WaitForForm<MarketFilterForm>();
            // Checking "all" at index 0 re-selects every competition.
            app.Ui(() => form.sportCheckedListBox.SetItemChecked(0, true));
            app.Answer<MarketFilterForm>(DialogResult.OK);
            Assert.True(WaitForHome(ids => ids.Contains("1.100000005")));
        }

        [Fact]
        public void SportTreeListsCompetitionsEventsAndMarketsAndOpensOne()
        {
            int mark = AppFixture.Errors().Length;
            GoHome();
            UCMarketTreeNode soccer = TreeNode("Soccer");
            TreeView tree = AppFixture.Get<TreeView>(soccer, "marketsTreeView");
            app.Ui(() => AppFixture.Call(soccer, "toggleSubMenu_Click", null, EventArgs.Empty));
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => tree.Nodes.Count == 2)), "the countries were not listed");
            Assert.Equal(new[] { "England", "Spain" }.Length, app.Ui(() => tree.Nodes.Count));

            // Country → competition → event → market.
            TreeNode competition = app.Ui(() => tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "English Premier League"));
            // Children load on expand, so the country has to open before its competition.
            app.Ui(() => { competition.Parent.Expand(); competition.Expand(); });
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => competition.Nodes.Count == 2 && competition.Nodes[0].Tag is Event)), "the events were not listed");
            // EndsWith because the node text carries more than the event name before it.
            TreeNode match = app.Ui(() => competition.Nodes.Cast<TreeNode>().First(n => n.Text.EndsWith("Arsenal v Chelsea")));
            app.Ui(() => match.Expand());
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => match.Nodes.Count == 2 && match.Nodes[0].Tag is MarketCatalogue)), "the markets were not listed");

            // Racing lists venues.
            UCMarketTreeNode racing = TreeNode("Horse Racing");
            TreeView racingTree = AppFixture.Get<TreeView>(racing, "marketsTreeView");
            app.Ui(() => AppFixture.Call(racing, "toggleSubMenu_Click", null, EventArgs.Empty));
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => racingTree.Nodes.Count > 0 && racingTree.Nodes[0].Tag is VenueResult)), "the venues were not listed");
            Assert.Contains("Ascot", app.Ui(() => racingTree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));

            app.Ui(() => tree.SelectedNode = match.Nodes.Cast<TreeNode>().First(n => n.Text == "Over/Under 2.5 Goals"));
            WaitForMarket("1.100000002");
            AssertNoNewErrors(mark);
            // Closing it goes home, which folds each sport back to its title.
            CloseAllMarkets();
            // 26 is the folded height, with only the title button showing.
            Assert.Equal(26, app.Ui(() => soccer.Height));
        }


        [Fact]
        public void FavouriteSportsBarFiltersTheHomePageReordersAndRemovesAfterConfirming()
        {
            int mark = AppFixture.Errors().Length;
            GoHome();
            // The tree's context menu adds a sport to the bar after a confirmation.
            UCMarketTreeNode soccer = TreeNode("Soccer");
            app.Main.BeginInvoke(new Action(() => AppFixture.Call(soccer, "adicionarAosFavoritosToolStripMenuItem_Click", null, EventArgs.Empty)));
            app.Answer<MessageForm>(DialogResult.Yes);
            // Added directly, without the confirmation, to have a second button to drag.
            app.Ui(() => app.Main.ucMenu.AddFavorite("2", "Tennis"));
            UCMarketButton soccerButton = SportButton("1");
            UCMarketButton tennisButton = SportButton("2");
            // The setting stores each sport as "Name:Id|".
            Assert.Contains("Soccer:1|", Properties.Settings.Default.MenuFavoritesENSetting);

            // A click shows that sport only.
            app.Ui(() => AppFixture.Call(AppFixture.Get(soccerButton, "favoriteLabel"), "OnClick", EventArgs.Empty));
            Assert.True(WaitForHome(ids => ids.Contains("1.100000003") && !ids.Contains("1.100000005")), "the home page did not show soccer only");
            Assert.Equal("Soccer", app.Ui(() => app.Main.ucHome.Sport));
            // With the sport's results: today's markets that have started.
            DataGridView results = AppFixture.Get<DataGridView>(AppFixture.Get(app.Main.ucHome, "ucResults"), "resultsDataGridView");
            Assert.True(app.Ui(() => AppFixture.Get<Control>(app.Main.ucHome, "ucResults").Visible));
            // Skipped in the first half hour after midnight, when the started market may belong to
            // yesterday.
            if (DateTime.Now.AddMinutes(-30).Date == DateTime.Today)
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => results.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).SequenceEqual(new[] { "1.100000001" }))), "the results were not listed");

            // Dragging Tennis onto Soccer swaps them.
            int soccerIndex = app.Ui(() => app.Main.ucMenu.menuPanel.Controls.IndexOf(soccerButton));
            app.Ui(() => AppFixture.Call(soccerButton, "favoriteLabel_DragDrop", AppFixture.Get(soccerButton, "favoriteLabel"), Drop(tennisButton)));
            Assert.Equal(soccerIndex, app.Ui(() => app.Main.ucMenu.menuPanel.Controls.IndexOf(tennisButton)));
            // ControlIndex is kept in step with the panel position.
            Assert.Equal(soccerIndex, tennisButton.ControlIndex);

            // The close button asks first; No keeps it, Yes removes it and goes home.
            app.Main.BeginInvoke(new Action(() => AppFixture.Call(soccerButton, "closeButton_Click", null, EventArgs.Empty)));
            app.Answer<MessageForm>(DialogResult.No);
            Assert.True(app.Ui(() => app.Main.ucMenu.menuPanel.Controls.Contains(soccerButton)));
            app.Main.BeginInvoke(new Action(() => AppFixture.Call(soccerButton, "closeButton_Click", null, EventArgs.Empty)));
            app.Answer<MessageForm>(DialogResult.Yes);
            Assert.False(app.Ui(() => app.Main.ucMenu.menuPanel.Controls.Contains(soccerButton)));
            Assert.DoesNotContain("Soccer:1|", Properties.Settings.Default.MenuFavoritesENSetting);
            Assert.DoesNotContain(soccerButton, app.Main.SportsOrder);
            // Removing the shown sport puts the home page back on all markets.
            Assert.Equal(MainFormStrings("AllMarkets"), app.Ui(() => app.Main.ucHome.Sport));

            // Cleanup: RemoveFavorite asks nothing.
            app.Ui(() => app.Main.ucMenu.RemoveFavorite("2"));
            AssertNoNewErrors(mark);
        }

        [Fact]
        public void SidebarFavouriteCompetitionsListTheirMarketsOpenReorderAndRemove()
        {
            int mark = AppFixture.Errors().Length;
            GoHome();
            // The tree's context menu adds a competition after a confirmation.
            UCMarketTreeNode soccer = TreeNode("Soccer");
            TreeView tree = AppFixture.Get<TreeView>(soccer, "marketsTreeView");
            app.Ui(() => AppFixture.Call(soccer, "toggleSubMenu_Click", null, EventArgs.Empty));
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => tree.Nodes.Count == 2)));
            app.Ui(() => tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "English Premier League"));
            app.Main.BeginInvoke(new Action(() => AppFixture.Call(soccer, "toolStripMenuItem1_Click", null, EventArgs.Empty)));
            app.Answer<MessageForm>(DialogResult.Yes);
            app.Ui(() => AppFixture.Call(soccer, "toggleSubMenu_Click", null, EventArgs.Empty));
            app.Ui(() => app.Main.ucSidebar.ucFavorites.AddFavoriteCompetiton(new EventType { Id = "2", Name = "Tennis" }, new Competition { Id = "12500001", Name = "ATP Vienna" }));

            // Block names are "sportId,competitionId".
            UCLeague premier = League("1,10932509");
            UCLeague vienna = League("2,12500001");
            // Each block spans the sidebar.
            Assert.Equal(app.Ui(() => app.Main.ucSidebar.Width), app.Ui(() => premier.Width));
            Assert.Equal(new[] { "1.100000001", "1.100000003" }, app.Ui(() => Rows(AppFixture.Get<DataGridView>(premier, "liveNowDataGridView")).Select(m => m.Id).OrderBy(l => l).ToArray()));

            // A click on a title opens the block; a right-click on a market lists its event's markets.
            app.Ui(() => AppFixture.Call(AppFixture.Get(premier, "titleLabel"), "OnClick", EventArgs.Empty));
            // 187 is the opened height.
            Assert.Equal(187, app.Ui(() => premier.Height));
            DataGridView premierGrid = AppFixture.Get<DataGridView>(premier, "liveNowDataGridView");
            app.Ui(() =>
            {
                System.Drawing.Rectangle cell = premierGrid.GetCellDisplayRectangle(1, 0, false);
                AppFixture.Call(premier, "liveNowDataGridView_MouseDown", premierGrid, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0));
            });
            ContextMenuStrip menu = AppFixture.Get<ContextMenuStrip>(premier, "marketsContextMenuStrip");
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => menu.Items.Count == 2 && menu.Items[0].Tag is MarketCatalogue)), "the event's markets were not listed");

            // Dragging one title onto the other swaps the blocks.
            string[] before = LeagueOrder();
            app.Ui(() => AppFixture.Call(premier, "titleLabel_DragDrop", AppFixture.Get(premier, "titleLabel"), new DragEventArgs(new DataObject(vienna), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move)));
            // With two blocks a swap is the same as a reversal.
            Assert.Equal(Enumerable.Reverse(before).ToArray(), LeagueOrder());

            // A click on a market opens it.
            app.Ui(() => AppFixture.Call(premier, "liveNowDataGridView_CellClick", AppFixture.Get(premier, "liveNowDataGridView"), new DataGridViewCellEventArgs(1, 0)));
            // The id is read from row 0, since the row order is not fixed by this test.
            WaitForMarket(app.Ui(() => Rows(AppFixture.Get<DataGridView>(premier, "liveNowDataGridView"))[0].Id));
            CloseAllMarkets();

            // Remove asks first.
            foreach (UCLeague league in new[] { premier, vienna })
            {
                app.Main.BeginInvoke(new Action(() => AppFixture.Call(league, "closeImageButton_Click", null, EventArgs.Empty)));
                app.Answer<MessageForm>(DialogResult.Yes);
                Assert.DoesNotContain(league, app.Main.FavoritesOrder);
            }
            // No "sportId,competitionId" pair is left in the setting.
            Assert.DoesNotContain(",", Properties.Settings.Default.HomeFavoritesENSetting);
            AssertNoNewErrors(mark);
        }

        [Fact]
        public void InPlayListShowsLiveScoresSortsFiltersAndOpens()
        {
            int mark = AppFixture.Errors().Length;
            GoHome();
            UCLiveNow live = app.Main.ucSidebar.ucActiveMarkets;
            DataGridView grid = AppFixture.Get<DataGridView>(live, "liveNowDataGridView");
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => grid.DataSource != null && Rows(grid).Any(m => m.Id == "1.100000001"))), "the in-play market was not listed");
            // A longer wait: scores come from a separate, slower feed.
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => Rows(grid).First(m => m.Id == "1.100000001").HasScores), 40000), "no live score arrived");
            // The list holds in-play markets only.
            Assert.False(app.Ui(() => Rows(grid).Any(m => !m.InPlay)));

            // Sort by matched volume; the choice is kept on the main window.
            app.Ui(() => AppFixture.Call(live, "liveNowDataGridView_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(9, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0))));
            // Kept on the main window so the sort survives the list being rebuilt.
            Assert.Equal(9, app.Main.LiveNowSortColumnIndex);

            // Filtering out the competition empties the list, and the choice is kept.
            app.Main.BeginInvoke(new Action(() => AppFixture.Call(live, "filterLabel_Click", null, EventArgs.Empty)));
            MarketFilterForm form = app.WaitForForm<MarketFilterForm>();
            app.Ui(() => form.champCheckedListBox.SetItemChecked(form.champCheckedListBox.Items.IndexOf("English Premier League"), false));
            app.Answer<MarketFilterForm>(DialogResult.OK);
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => Rows(grid).Count == 0)));
            // Filtered-out competitions are kept bar-delimited.
            Assert.Contains("|English Premier League|", app.Main.LiveNowSelections);
            app.Main.BeginInvoke(new Action(() => AppFixture.Call(live, "filterLabel_Click", null, EventArgs.Empty)));
            form = app.WaitForForm<MarketFilterForm>();
            app.Ui(() => form.sportCheckedListBox.SetItemChecked(0, true));
            app.Answer<MarketFilterForm>(DialogResult.OK);
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => Rows(grid).Count == 1)));

            app.Ui(() => AppFixture.Call(live, "liveNowDataGridView_CellClick", grid, new DataGridViewCellEventArgs(3, 0)));
            WaitForMarket("1.100000001");
            CloseAllMarkets();
            AssertNoNewErrors(mark);
        }

        [Fact]
        public void OpenMarketsGetTabsThatSwitchCycleWithCtrlTabAndClose()
        {
            int mark = AppFixture.Errors().Length;
            GoHome();
            app.Ui(() => app.Main.GetMarketAsyncRequest("1.100000001", "UK"));
            WaitForMarket("1.100000001");
            // An open market swaps the sidebar over to the market info.
            Assert.True(app.Ui(() => app.Main.ucSidebar.ucMarketInfo.Visible && !app.Main.ucSidebar.ucFavorites.Visible && !app.Main.ucSidebar.ucActiveMarkets.Visible));
            app.Ui(() => app.Main.GetMarketAsyncRequest("1.100000003", "UK"));
            WaitForMarket("1.100000003");
            Assert.Equal(2, app.Ui(() => app.Main.ucMenu.marketsPanel.Controls.Count));

            // Ctrl+Tab goes to the next open market, wrapping round.
            app.Ui(() => AppFixture.Call(app.Main, "MainForm_KeyDown", app.Main, new KeyEventArgs(Keys.Control | Keys.Tab)));
            WaitForMarket("1.100000001");

            // A click on the other tab switches to it.
            UCMarketButton tab = app.Ui(() => app.Main.ucMenu.marketsPanel.Controls.OfType<UCMarketButton>().First(b => b.MarketId == "1.100000003"));
            app.Ui(() => AppFixture.Call(AppFixture.Get(tab, "nameLabel"), "OnClick", EventArgs.Empty));
            WaitForMarket("1.100000003");
            // Its load ends before the tab is closed; a later one would bring the tab back.
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Main.CurrentMarket != null && app.Main.CurrentMarket.Id == "1.100000003")), "the market did not load");

            // Closing a tab drops the market and shows the first remaining one.
            app.Ui(() => AppFixture.Call(tab, "closeButton_Click", null, EventArgs.Empty));
            WaitForMarket("1.100000001");
            Assert.Equal(1, app.Ui(() => app.Main.ucMenu.marketsPanel.Controls.Count));
            // The market is dropped from the main window's list too, not just its tab.
            Assert.DoesNotContain(app.Ui(() => AppFixture.Get<IEnumerable<Market>>(app.Main, "markets").Select(m => m.Id).ToArray()), id => id == "1.100000003");

            // Closing the last one goes back home.
            tab = app.Ui(() => app.Main.ucMenu.marketsPanel.Controls.OfType<UCMarketButton>().Single());
            app.Ui(() => AppFixture.Call(tab, "closeButton_Click", null, EventArgs.Empty));
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Main.ucHome.Visible && app.Main.ucSidebar.ucFavorites.Visible)));
            AssertNoNewErrors(mark);
        }

        [Fact]
        public void SimilarMarketsPanelListsTheSportsNextMarketsAndOpensOne()
        {
            int mark = AppFixture.Errors().Length;
            GoHome();
            app.Ui(() => app.Main.GetMarketAsyncRequest("1.100000001", "UK"));
            WaitForMarket("1.100000001");
            UCNextMarkets next = AppFixture.Get<UCNextMarkets>(app.Main.ucSidebar.ucMarketInfo, "ucNextMarkets");
            DataGridView grid = AppFixture.Get<DataGridView>(next, "liveNowDataGridView");
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => grid.DataSource != null && Rows(grid).Count > 0)));
            // Soccer within the next three hours: not tennis, not tomorrow's match.
            Assert.Equal(new[] { "1.100000001", "1.100000003" }, app.Ui(() => Rows(grid).Select(m => m.Id).ToArray()));

            // Row 1, which is 1.100000003 by the order asserted above.
            app.Ui(() => AppFixture.Call(next, "liveNowDataGridView_CellClick", grid, new DataGridViewCellEventArgs(1, 1)));
            WaitForMarket("1.100000003");
            CloseAllMarkets();
            AssertNoNewErrors(mark);
        }

        [Fact]
        public void SettingsDialogSavesAndAppliesItsValues()
        {
            int mark = AppFixture.Errors().Length;
            // Everything changed here is kept to be put back in finally: the settings are shared
            // by every later test.
            int prices = Properties.Settings.Default.PricesIntervalSetting;
            int view = Properties.Settings.Default.ViewDefaultSetting;
            bool hedge = app.Main.BetDefinition.ShowHedge;
            int background = Properties.Settings.Default.BackgroundColorSetting;
            int suspendedSound = Properties.Settings.Default.MarketSuspendedSoundSetting;
            bool sounds = Properties.Settings.Default.AllowSoundsSetting;
            UCAccountInfo account = app.Main.ucSidebar.ucAccountInfo;
            // A non-zero sound, so clearing it when sounds are turned off can be seen.
            Properties.Settings.Default.MarketSuspendedSoundSetting = (int)Util.Sounds.SUSPENDED_EN;
            try
            {
                app.Main.BeginInvoke(new Action(() => AppFixture.Call(account, "optionsButton_Click", null, EventArgs.Empty)));
                SettingsForm form = app.WaitForForm<SettingsForm>();
                Assert.Equal(prices, app.Ui(() => (int)form.pricesNumericUpDown.Value));
                app.Ui(() =>
                {
                    form.pricesNumericUpDown.Value = prices + 100;
                    form.marketViewComboBox.SelectedIndex = 1;
                    form.showHedgeCheckBox.Checked = !hedge;
                    AppFixture.Get<TrackBar>(form, "backgroundTrackBar").Value = AppFixture.Get<TrackBar>(form, "backgroundTrackBar").Maximum;
                    // Setting Value from code raises no Scroll, so the preview handler is called
                    // by hand.
                    AppFixture.Call(form, "backgroundTrackBar_Scroll", null, EventArgs.Empty);
                    // Without "Allow sounds" no alert is kept; Portuguese waits for a restart.
                    AppFixture.Get<CheckBox>(form, "soundCheckBox").Checked = false;
                    AppFixture.Get<ComboBox>(form, "languageComboBox").SelectedIndex = 1;
                    ((IButtonControl)AppFixture.Get(form, "okButton")).PerformClick();
                });
                Assert.True(AppFixture.WaitFor(() => !app.Ui(() => form.Visible)));
                // The language change brings a message, answered here.
                app.Answer<MessageForm>(DialogResult.OK);
                Assert.Equal(0, Properties.Settings.Default.MarketSuspendedSoundSetting);
                // The new language is held pending until a restart.
                Assert.Equal("pt-PT", app.Main.Language);
                // The saved background stays when practice mode is left (as at every login).
                app.Ui(() => app.Main.SetTrainingMode(false));
                // The colour the saved maximum stands for, kept after leaving practice mode.
                Assert.Equal(System.Drawing.Color.FromArgb(96, 103, 113), app.Ui(() => app.Main.ucHome.BackColor));
                Assert.Equal(prices + 100, Properties.Settings.Default.PricesIntervalSetting);
                Assert.Equal(1, Properties.Settings.Default.ViewDefaultSetting);
                Assert.Equal(!hedge, app.Main.BetDefinition.ShowHedge);
                Assert.Equal(app.Ui(() => AppFixture.Get<TrackBar>(form, "backgroundTrackBar").Maximum), Properties.Settings.Default.BackgroundColorSetting);

                // Cancel keeps the values and undoes the colour preview.
                System.Drawing.Color colour = app.Ui(() => app.Main.BackColor);
                app.Main.BeginInvoke(new Action(() => AppFixture.Call(account, "optionsButton_Click", null, EventArgs.Empty)));
                form = app.WaitForForm<SettingsForm>();
                // The dialog reopens showing the pending language.
                Assert.Equal(1, app.Ui(() => AppFixture.Get<ComboBox>(form, "languageComboBox").SelectedIndex));
                app.Ui(() =>
                {
                    form.pricesNumericUpDown.Value = prices + 200;
                    AppFixture.Get<TrackBar>(form, "backgroundTrackBar").Value = AppFixture.Get<TrackBar>(form, "backgroundTrackBar").Minimum;
                    AppFixture.Call(form, "backgroundTrackBar_Scroll", null, EventArgs.Empty);
                });
                app.Answer<SettingsForm>(DialogResult.Cancel);
                // Waited for, since the preview is undone after the dialog closes.
                Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Main.BackColor) == colour));
                Assert.Equal(prices + 100, Properties.Settings.Default.PricesIntervalSetting);

                // The pending language can be undone.
                app.Main.BeginInvoke(new Action(() => AppFixture.Call(account, "optionsButton_Click", null, EventArgs.Empty)));
                form = app.WaitForForm<SettingsForm>();
                app.Ui(() => AppFixture.Get<ComboBox>(form, "languageComboBox").SelectedIndex = 0);
                app.Answer<SettingsForm>(DialogResult.OK);
                app.Answer<MessageForm>(DialogResult.OK);
                Assert.Equal("en-GB", app.Main.Language);
            }
            finally
            {
                app.Main.Language = Properties.Settings.Default.LanguageSetting;
                // Drops the restart the language change asked for.
                app.Main.ForceRestart = false;
                Properties.Settings.Default.MarketSuspendedSoundSetting = suspendedSound;
                Properties.Settings.Default.AllowSoundsSetting = sounds;
                Properties.Settings.Default.PricesIntervalSetting = prices;
                Properties.Settings.Default.ViewDefaultSetting = view;
                Properties.Settings.Default.BackgroundColorSetting = background;
                app.Main.BetDefinition.ShowHedge = hedge;
                // Repaints with the restored setting; the setting alone would leave the window in
                // the test's colour.
                app.Ui(() => app.Main.ChangeBackgroundColor(background));
            }
            AssertNoNewErrors(mark);
        }

        [Fact]
        public void HelpAndBetfairAccessDialogsOpenFromTheAccountPanel()
        {
            int mark = AppFixture.Errors().Length;
            UCAccountInfo account = app.Main.ucSidebar.ucAccountInfo;
            app.Main.BeginInvoke(new Action(() => AppFixture.Call(account, "helpImageButton_Click", null, EventArgs.Empty)));
            HelpForm help = app.WaitForForm<HelpForm>();
            Assert.Contains("Ctrl+Tab", app.Ui(() => AppFixture.Get<TextBox>(help, "helpTextBox").Text));
            app.Answer<HelpForm>(DialogResult.OK);

            app.Main.BeginInvoke(new Action(() => AppFixture.Call(account, "bfAccountImageButton_Click", null, EventArgs.Empty)));
            BetfairAccessForm access = app.WaitForForm<BetfairAccessForm>();
            // Shows the user the session started with.
            Assert.Equal("demo", app.Ui(() => AppFixture.Get<Label>(access, "userLabel").Text));
            app.Answer<BetfairAccessForm>(DialogResult.Cancel);
            AssertNoNewErrors(mark);
        }

        #endregion

        #region Rules

        [Fact]
        public void HomeDateWindowsAndSearchThreshold()
        {
            GoHome();
            // Next events: started or starting within 6 hours.
            Assert.True(WaitForHome(ids => ids.Contains("1.100000001") && ids.Contains("1.100000005")));
            // 1.100000004 is tomorrow's, outside the six-hour window.
            Assert.DoesNotContain("1.100000004", HomeIds());

            ImageButton today = AppFixture.Get<ImageButton>(app.Main.ucHome, "todayImageButton");
            ImageButton tomorrow = AppFixture.Get<ImageButton>(app.Main.ucHome, "tomorroyImageButton");
            ImageButton after = AppFixture.Get<ImageButton>(app.Main.ucHome, "afterImageButton");
            DayClick(tomorrow);
            Assert.True(WaitForHome(ids => ids.Contains("1.100000004") && !ids.Contains("1.100000001")), "tomorrow");
            DayClick(after);
            Assert.True(WaitForHome(ids => ids.Length == 0), "the day after");
            DayClick(today);
            Assert.True(WaitForHome(ids => ids.Contains("1.100000001") && !ids.Contains("1.100000004")), "today");

            // Search: fewer than three characters leave the list as it is.
            TextBox search = AppFixture.Get<TextBox>(app.Main.ucHome, "searchTextBox");
            string[] all = HomeIds();
            // Three characters counting the space still leave the list alone, so the text is
            // trimmed before counting.
            app.Ui(() => search.Text = " ar");
            Assert.Equal(all, HomeIds());
            app.Ui(() => search.Text = "ARS");
            // The match ignores case.
            Assert.True(WaitForHome(ids => ids.SequenceEqual(new[] { "1.100000001" })), "search");
            app.Ui(() => search.Text = "ar");
            // Going back under three characters keeps the last filter rather than clearing it.
            Assert.Equal(new[] { "1.100000001" }, HomeIds());
            app.Ui(() => search.Text = string.Empty);
            // Only an empty box brings every market back.
            Assert.True(WaitForHome(ids => ids.Length == all.Length));
        }

        [Fact]
        public void AHomeGridBoundWhileItsListFillsShowsEachMarketOnce()
        {
            GoHome();
            DataGridView grid = HomeGrid();
            // The bind's worker fills the list while the UI thread is busy; the grid is then bound
            // halfway through, as an overlapping bind does.
            app.Ui(() =>
            {
                app.Main.ucHome.RenderHome();
                System.Threading.Thread.Sleep(1000);
                AppFixture.Call(app.Main.ucHome, "RefreshList");
            });
            Assert.True(WaitForHome(ids => ids.Contains("1.100000001") && ids.Contains("1.100000005")));
            // Gives any late rows time to land before counting.
            System.Threading.Thread.Sleep(500);
            // As many rows as ids: no market bound twice.
            Assert.Equal(HomeIds().Length, app.Ui(() => grid.Rows.Count));
        }

        [Fact]
        public void FavouritesAreWrittenAtExitInTheOrderShownAndReadBackInIt()
        {
            int mark = AppFixture.Errors().Length;
            GoHome();
            string homeSetting = Properties.Settings.Default.HomeFavoritesENSetting;
            string menuSetting = Properties.Settings.Default.MenuFavoritesENSetting;
            UCFavorites favorites = app.Main.ucSidebar.ucFavorites;
            UCMenu menu = app.Main.ucMenu;
            UCFavorites readFavorites = null;
            UCMenu readMenu = null;
            try
            {
                // Add, remove one, add again and drag, as a user would over time.
                app.Ui(() =>
                {
                    favorites.AddFavoriteCompetiton(new EventType { Id = "1", Name = "Soccer" }, new Competition { Id = "10932509", Name = "English Premier League" });
                    favorites.AddFavoriteCompetiton(new EventType { Id = "1", Name = "Soccer" }, new Competition { Id = "117", Name = "Spanish La Liga" });
                    favorites.AddFavoriteCompetiton(new EventType { Id = "2", Name = "Tennis" }, new Competition { Id = "12500001", Name = "ATP Vienna" });
                    // A removal between adds, so the saved order must follow the display and not
                    // the insertion order.
                    favorites.RemoveFavorite(League("1,117"));
                    favorites.AddFavoriteVenue(new EventType { Id = "7", Name = "Horse Racing" }, new VenueResult { Venue = "Ascot" });
                    menu.AddFavorite("1", "Soccer");
                    menu.AddFavorite("2", "Tennis");
                    menu.AddFavorite("7", "Horse Racing");
                    menu.RemoveFavorite("1");
                    menu.AddFavorite("4339", "Greyhound Racing");
                });
                UCMarketButton tennis = SportButton("2"), greyhounds = SportButton("4339");
                app.Ui(() => AppFixture.Call(tennis, "favoriteLabel_DragDrop", AppFixture.Get(tennis, "favoriteLabel"), Drop(greyhounds)));
                string[] leagues = LeagueOrder(favorites);
                string[] sports = SportOrder(menu);
                // Premier League, Vienna and Ascot; Tennis, Horse Racing and Greyhound Racing.
                Assert.Equal(3, leagues.Length);
                Assert.Equal(3, sports.Length);

                // The exit writes both lists (without a session, so it neither asks nor logs out;
                // its Save goes nowhere, so the settings file that every test run shares stays
                // as it was).
                Dictionary<System.Configuration.SettingsProperty, System.Configuration.SettingsProvider> providers = Properties.Settings.Default.Properties
                    .Cast<System.Configuration.SettingsProperty>().ToDictionary(p => p, p => p.Provider);
                app.Ui(() =>
                {
                    System.Reflection.FieldInfo hasSession = typeof(MainForm).GetField("hasSession", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    // Set back to true in finally, since later tests need the session.
                    hasSession.SetValue(app.Main, false);
                    foreach (System.Configuration.SettingsProperty property in providers.Keys)
                        property.Provider = new NoSaveProvider();
                    try
                    {
                        AppFixture.Call(app.Main, "MainForm_FormClosing", app.Main, new FormClosingEventArgs(CloseReason.UserClosing, false));
                    }
                    finally
                    {
                        foreach (KeyValuePair<System.Configuration.SettingsProperty, System.Configuration.SettingsProvider> pair in providers)
                            pair.Key.Provider = pair.Value;
                        hasSession.SetValue(app.Main, true);
                        // Re-enabled so the session's periodic calls carry on after the mock exit.
                        AppFixture.Get<Timer>(app.Main, "apisTimer").Enabled = true;
                    }
                });
                // Both settings are written as "|a|b|c|".
                Assert.Equal("|" + string.Join("|", leagues) + "|", Properties.Settings.Default.HomeFavoritesENSetting);
                Assert.Equal("|" + string.Join("|", sports) + "|", Properties.Settings.Default.MenuFavoritesENSetting);

                // A new start reads them back in the same order.
                app.Ui(() =>
                {
                    // Same size as the originals, so the laid-out order can be compared.
                    readFavorites = new UCFavorites { Size = favorites.Size };
                    readMenu = new UCMenu { Size = menu.Size };
                    app.Main.Controls.Add(readFavorites);
                    app.Main.Controls.Add(readMenu);
                    readFavorites.Refresh(app.Main.AllMarkets);
                    // These new controls read the settings just written, as a fresh start would.
                    readMenu.Render("en");
                });
                Assert.Equal(leagues, LeagueOrder(readFavorites));
                Assert.Equal(sports, SportOrder(readMenu));
            }
            finally
            {
                app.Ui(() =>
                {
                    foreach (UserControl control in new UserControl[] { readFavorites, readMenu }.Where(c => c != null))
                    {
                        // The new controls added their blocks to the main window's order lists;
                        // those are taken out again before disposal.
                        app.Main.FavoritesOrder.RemoveAll(l => control.Contains(l));
                        app.Main.SportsOrder.RemoveAll(l => control.Contains(l));
                        app.Main.Controls.Remove(control);
                        control.Dispose();
                    }
                    // Copied to a list first, as each removal changes the collection.
                    foreach (UCLeague league in favorites.Controls.Find("contentPanel", true)[0].Controls.OfType<UCLeague>().ToList())
                        favorites.RemoveFavorite(league);
                    foreach (UCMarketButton button in menu.menuPanel.Controls.OfType<UCMarketButton>().ToList())
                        menu.RemoveFavorite(button.MarketId);
                });
                // Restored after the removals, since a removal rewrites these settings.
                Properties.Settings.Default.HomeFavoritesENSetting = homeSetting;
                Properties.Settings.Default.MenuFavoritesENSetting = menuSetting;
            }
            AssertNoNewErrors(mark);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Takes the settings the exit saves and keeps them nowhere.
        /// </summary>
        private sealed class NoSaveProvider : System.Configuration.SettingsProvider
        {
            public override string ApplicationName { get; set; }

            /// <summary>
            /// Reads nothing back.
            /// </summary>
            public override System.Configuration.SettingsPropertyValueCollection GetPropertyValues(System.Configuration.SettingsContext context, System.Configuration.SettingsPropertyCollection collection)
            {
                return new System.Configuration.SettingsPropertyValueCollection();
            }

            /// <summary>
            /// Drops what the exit tries to save.
            /// </summary>
            public override void SetPropertyValues(System.Configuration.SettingsContext context, System.Configuration.SettingsPropertyValueCollection collection)
            {
            }
        }

        /// <summary>
        /// The errors reported since mark, less the fetches from hosts that can't be had here.
        /// </summary>
        private static void AssertNoNewErrors(int mark)
        {
            // Splits the log at each line that starts with a date, so an entry and its stack trace
            // stay one item. Entries that mention WebException are then dropped.
            string[] errors = System.Text.RegularExpressions.Regex.Split(AppFixture.Errors().Substring(mark), @"(?m)^(?=\d{4}-\d\d-\d\d )")
                .Where(l => l.Trim().Length > 0 && !l.Contains("WebException")).ToArray();
            // Compared with an empty string so a failure prints the errors themselves.
            Assert.Equal(string.Empty, string.Join(Environment.NewLine, errors));
        }

        private DataGridView HomeGrid()
        {
            return AppFixture.Get<DataGridView>(app.Main.ucHome, "liveNowDataGridView");
        }

        private static List<Market> Rows(DataGridView grid)
        {
            // Null while unbound; callers test for it.
            return grid.DataSource == null ? null : ((IEnumerable<Market>)grid.DataSource).ToList();
        }

        /// <summary>
        /// Waits until the home grid is bound and its market ids satisfy the condition.
        /// </summary>
        private bool WaitForHome(Func<string[], bool> condition)
        {
            DataGridView grid = HomeGrid();
            return AppFixture.WaitFor(() =>
            {
                // An unbound grid counts as not ready, so a condition such as Length == 0 can't
                // pass before the bind.
                string[] ids = app.Ui(() => grid.DataSource == null ? null : Rows(grid).Select(m => m.Id).ToArray());
                return ids != null && condition(ids);
            });
        }

        private static DragEventArgs Drop(object source)
        {
            return new DragEventArgs(new DataObject(source), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move);
        }

        private static string MainFormStrings(string name)
        {
            return Languages.MainFormStrings.ResourceManager.GetString(name, Languages.MainFormStrings.Culture);
        }

        private void DayClick(ImageButton button)
        {
            app.Ui(() => AppFixture.Call(app.Main.ucHome, "day_Click", button, EventArgs.Empty));
        }

        private string[] HomeIds()
        {
            DataGridView grid = HomeGrid();
            return app.Ui(() => Rows(grid).Select(m => m.Id).ToArray());
        }

        private UCMarketButton SportButton(string id)
        {
            // Single fails the test when a sport has two buttons.
            return app.Ui(() => app.Main.ucMenu.menuPanel.Controls.OfType<UCMarketButton>().Single(b => b.MarketId == id));
        }

        private UCLeague League(string name)
        {
            return app.Ui(() => (UCLeague)app.Main.ucSidebar.ucFavorites.Controls.Find(name, true).Single());
        }

        /// <summary>
        /// The favourite competitions as shown, top to bottom.
        /// </summary>
        private string[] LeagueOrder(UCFavorites favorites = null)
        {
            favorites = favorites ?? app.Main.ucSidebar.ucFavorites;
            Control panel = AppFixture.Get<Control>(favorites, "contentPanel");
            return app.Ui(() =>
            {
                // Lays the panel out first, so Top reflects the current order.
                panel.PerformLayout();
                return panel.Controls.OfType<UCLeague>().OrderBy(l => l.Top).Select(l => l.Info).ToArray();
            });
        }

        /// <summary>
        /// The favourite sports as shown, left to right.
        /// </summary>
        private string[] SportOrder(UCMenu menu)
        {
            return app.Ui(() =>
            {
                menu.menuPanel.PerformLayout();
                return menu.menuPanel.Controls.OfType<UCMarketButton>().OrderBy(b => b.Left).Select(b => b.Info).ToArray();
            });
        }

        private UCMarketTreeNode TreeNode(string sport)
        {
            UCMarketTreeNode node = null;
            // Waits because the tree fills only after the session starts.
            Assert.True(AppFixture.WaitFor(() => (node = app.Ui(() => AppFixture.Get<Panel>(app.Main.ucHome.ucMarketTree, "contentPanel").Controls.OfType<UCMarketTreeNode>()
                .FirstOrDefault(n => AppFixture.Get<Button>(n, "titleButton").Text == sport))) != null), "the sport tree has no " + sport);
            return node;
        }

        private void WaitForMarket(string marketId)
        {
            // The detail view shows, home hides and that market's tab is the selected one.
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => AppFixture.Get<Control>(app.Main, "ucDetail").Visible && !app.Main.ucHome.Visible &&
                app.Main.ucMenu.marketsPanel.Controls.OfType<UCMarketButton>().Any(b => b.MarketId == marketId && b.Selected))), "market " + marketId + " did not open");
        }

        /// <summary>
        /// Closes every market tab, which brings back the home page.
        /// </summary>
        private void CloseAllMarkets()
        {
            app.Ui(() =>
            {
                // Copied first, as RemoveMarket changes the panel's controls.
                foreach (UCMarketButton button in app.Main.ucMenu.marketsPanel.Controls.OfType<UCMarketButton>().ToList())
                    app.Main.ucMenu.RemoveMarket(button);
            });
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Main.ucHome.Visible)));
        }

        private void GoHome()
        {
            // The lists and favourites load once the session has started.
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => app.Main.ucSidebar.ucFavorites.IsRender)), "the favourites did not load");

            // CloseAllMarkets waits for home, so it runs only when a tab is open.
            if (app.Ui(() => app.Main.ucMenu.marketsPanel.Controls.Count) > 0)
                CloseAllMarkets();
            app.Ui(() => AppFixture.Call(app.Main.ucMenu, "market_Click", AppFixture.Get(app.Main.ucMenu, "homeButton"), EventArgs.Empty));
        }

        #endregion
    }
}
