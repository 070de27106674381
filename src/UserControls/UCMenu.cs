/*
 * Keeps two strips of buttons: menuPanel holds the home button (Tag "0") and one UCMarketButton
 * per favourite sport (Tag = sport id), and marketsPanel holds open market tabs that are placed by
 * hand at 182-pixel steps and scrolled by moving its Left. Favourites are stored in one of two
 * settings strings as "name:id|" entries, picked by the locale given to Render, so Render must run
 * before AddFavorite or RemoveFavorite. Each click handler clears the highlight on both strips,
 * highlights one button and asks MainForm to show the matching content. Almost every method closes
 * the parent form's open popups, and any exception goes to the parent's error list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.CustomControls;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCMenu : BaseUserControl
    {
        /// <summary>
        /// Tag of the last clicked menu button, with "0" for home; RemoveMarket uses it to go back
        /// to that sport once the last tab is closed.
        /// </summary>
        private string selectedSport;
        /// <summary>
        /// Set by Render; "pt" selects MenuFavoritesSetting and any other value selects
        /// MenuFavoritesENSetting.
        /// </summary>
        private string locale;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public UCMenu()
        {
            InitializeComponent();
        }

        private void UCMenu_Load(object sender, EventArgs e)
        {
            
        }

        public void Render(string locale)
        {
			try
			{
				selectedSport = "0";
				
				this.locale = locale;
				
				menuPanel.SuspendLayout();
				
				// After Render the home button counts as selected, so both images show the
				// highlighted art; the language comes from LanguageSetting, not from the locale
				// argument.
				homeButton.NormalImage = Properties.Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ?
					Properties.Resources.inicio_hv : Properties.Resources.home_hv_en;
				homeButton.HoverImage = Properties.Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ?
					Properties.Resources.inicio_hv : Properties.Resources.home_hv_en;
				
				// The home button (Tag "0") is an ImageButton, so the Tag test keeps it out of the
				// UCMarketButton casts.
				foreach (Control item in menuPanel.Controls)
				{
					if (!item.Tag.ToString().Equals("0"))
					{
						((UCMarketButton)item).Selected = false;
						((UCMarketButton)item).BackgroundImage = Properties.Resources.market;
					}
				}
				
				if (locale.ToLower().Equals("pt"))
				{
					// Buttons are only built while home is the only control, so calling Render
					// again does not add the favourites twice.
					if (Properties.Settings.Default.MenuFavoritesSetting.Contains("|") &&
					    menuPanel.Controls.Count == 1)
					{
						// For example "Soccer:1|Tennis:2|" gives "Soccer:1", "Tennis:2" and a
						// trailing "", and the Contains(":") test skips the empty entry.
						string[] favorites = Properties.Settings.Default.MenuFavoritesSetting.Split('|');
						
						for (int i = 0; i < favorites.Length; i++)
						{
							string f = favorites[i];
							if (f.Contains(":"))
							{
								UCMarketButton ucMarketButton = new UCMarketButton();
								ucMarketButton.Dock = DockStyle.Left;
								ucMarketButton.Margin = new Padding(0);
								menuPanel.Controls.Add(ucMarketButton);
								// Id comes from after the colon and name from before it; the index
								// is the button's own slot, so with home at 0 the first favourite
								// gets 1.
								ucMarketButton.Render(f.Split(':')[1], f.Split(':')[0], f, menuPanel.Controls.Count - 1);
								// The Tag carries the sport id, which market_Click, AddFavorite
								// and RemoveFavorite use to identify this button.
								ucMarketButton .Tag = f.Split(':')[1];
								ucMarketButton.Click += market_Click;
							    ((MainForm)ParentForm).SportsOrder.Add(ucMarketButton);
							}
						}
					}
				}
				else
				{
					if (Properties.Settings.Default.MenuFavoritesENSetting.Contains("|") &&
					    menuPanel.Controls.Count == 1)
					{
						string[] favorites = Properties.Settings.Default.MenuFavoritesENSetting.Split('|');
						
						for (int i = 0; i < favorites.Length; i++)
						{
							string f = favorites[i];
							if (f.Contains(":"))
							{
								UCMarketButton ucMarketButton = new UCMarketButton();
								ucMarketButton.Dock = DockStyle.Left;
								ucMarketButton.Margin = new Padding(0);
								menuPanel.Controls.Add(ucMarketButton);
								ucMarketButton.Render(f.Split(':')[1], f.Split(':')[0], f, menuPanel.Controls.Count - 1);
								ucMarketButton .Tag = f.Split(':')[1];
								ucMarketButton.Click += market_Click;
							    ((MainForm)ParentForm).SportsOrder.Add(ucMarketButton);
							}
						}
					}
				}
				
				menuPanel.ResumeLayout();
			}
			catch (Exception exc)
			{
				// Without a parent form the exception is swallowed.
				if (ParentForm != null)
					((BaseForm) ParentForm).AddErrorToList(exc.ToString());
			}
        }
	 
		private void leftScrollButton_Click(object sender, EventArgs e)
		{
			// A negative Left means the strip has been moved; each click shifts it one tab width
			// back, e.g. -364 to -182 to 0, and then it stops.
			if (marketsPanel.Left < 0)
			{
				marketsPanel.SuspendLayout();
				marketsPanel.Left = marketsPanel.Left + 182;
				marketsPanel.ResumeLayout();
			}
		}

		private void rightScrollButon_Click(object sender, EventArgs e)
		{
			// Shifts left while the strip's right edge is past the visible width; with width 910,
			// contentPanel width 500 and Left 0, it moves to -182, -364 and -546, then stops,
			// since 910 - 546 = 364.
			if (marketsPanel.Width + marketsPanel.Location.X > contentPanel.Width)
			{
				marketsPanel.SuspendLayout();
				marketsPanel.Left = marketsPanel.Left - 182;
				marketsPanel.ResumeLayout();
			}
		}
		
		/// <summary>
		/// Shared by the home button and every favourite button; e is never read, so callers pass
		/// null.
		/// </summary>
		private void market_Click(object sender, EventArgs e)
		{
		    try
		    {
                menuPanel.SuspendLayout();
                ((MainForm)ParentForm).Locked();
				
                // Favourites swap their background, while home swaps its NormalImage between the
                // highlighted and the normal art.
                foreach (Control item in menuPanel.Controls)
                {
                    if (!item.Tag.ToString().Equals("0"))
                    {
                        if (item == sender)
                        {
                            ((UCMarketButton)item).Selected = true;
                            ((UCMarketButton)item).BackgroundImage = Properties.Resources.market_hover;
                        }
                        else
                        {
                            ((UCMarketButton)item).Selected = false;
                            ((UCMarketButton)item).BackgroundImage = Properties.Resources.market;
                        }
                    }
                    else
                    {
                        if (item == sender)
                        {
                            ((ImageButton)item).NormalImage = Properties.Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ?
                                Properties.Resources.inicio_hv : Properties.Resources.home_hv_en;
                        }
                        else
                        {
                            ((ImageButton)item).NormalImage = Properties.Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ?
                                Properties.Resources.inicio_nm : Properties.Resources.home_nm_en;
                        }
                    }
                }

                // Selecting a menu entry removes the highlight from every market tab; marketsPanel
                // holds only UCMarketButtons, which the typed foreach relies on.
                foreach (UCMarketButton item in marketsPanel.Controls)
                {
                    item.Selected = false;
                    item.BackgroundImage = Properties.Resources.market;
                }

                selectedSport = ((Control)sender).Tag.ToString();
                // Home redraws the home view and its tree with "0"; a favourite builds an
                // EventType from the button's MarketId and SportName for RenderFav.
                if (((Control)sender).Tag.ToString().Equals("0"))
                {
                    //home
                    ((MainForm)ParentForm).ucHome.RenderHome();
                    ((MainForm)ParentForm).ucHome.ucMarketTree.Render("0");
                }
                else
                {
                    EventType sport = new EventType();
                    sport.Id = ((UCMarketButton)sender).MarketId;
                    sport.Name = ((UCMarketButton)sender).SportName;
					
                    ((MainForm)ParentForm).ucHome.RenderFav(sport);
                }
				
                menuPanel.ResumeLayout();
				
				// Any open popup forms are closed whenever the selection changes. A copy is
				// walked, as each form takes itself off the list when it closes.
				foreach (Form item in new List<Form>(((BaseForm)ParentForm).OpenForms))
				{
					item.Close();
				}
			}
			catch (Exception exc)
			{
				if (ParentForm != null)
					((BaseForm) ParentForm).AddErrorToList(exc.ToString());
			}
		}
		
		/// <summary>
		/// An id already in the menu returns at once, so a sport is never added twice.
		/// </summary>
		public void AddFavorite(string id, string name)
		{
			try
			{
				foreach (Control item in menuPanel.Controls)
				{
					if (item.Tag.ToString().Equals(id))
						return;
				}
					
				menuPanel.SuspendLayout();
				
				UCMarketButton ucMarketButton = new UCMarketButton();
				ucMarketButton.Dock = DockStyle.Left;
				ucMarketButton.Margin = new Padding(0);
				menuPanel.Controls.Add(ucMarketButton);
				// Passes the same "name:id" text that Render reads back from settings, with the
				// new slot as the index.
				ucMarketButton.Render(id, name, name+":"+id, menuPanel.Controls.Count - 1);
				ucMarketButton .Tag = id;
				ucMarketButton.Click += market_Click;
				((MainForm)ParentForm).SportsOrder.Add(ucMarketButton);
				
				// Appends in the "name:id|" format Render splits on, so the favourite returns on
				// the next Render for this locale.
				if (locale.ToLower().Equals("pt"))
                    Properties.Settings.Default.MenuFavoritesSetting += name+":"+id+"|";
                else
                    Properties.Settings.Default.MenuFavoritesENSetting += name+":"+id+"|";
			
				menuPanel.ResumeLayout();
			}
			catch (Exception exc)
			{
				if (ParentForm != null)
					((BaseForm) ParentForm).AddErrorToList(exc.ToString());
			}
		}
		
		public void RemoveFavorite(string sportId)
		{
			try
			{
				menuPanel.SuspendLayout();
				
                // Finds the first favourite with this id; the home button is excluded by its "0"
                // Tag.
                UCMarketButton button = null;
                foreach (Control tool in menuPanel.Controls)
                {
                    if (!tool.Tag.ToString().Equals("0") && tool.Tag.ToString().Equals(sportId))
                    {
                        button = (UCMarketButton)tool;
                        break;
                    }
                }

			    ((MainForm)ParentForm).SportsOrder.Remove(button);
                menuPanel.Controls.Remove(button);
                // The others move up one place; their indexes must follow, as the exit writes the
                // sports in ControlIndex order and a new one takes the next index.
                foreach (UCMarketButton item in ((MainForm)ParentForm).SportsOrder)
                    item.ControlIndex = menuPanel.Controls.IndexOf(item);
				
                // Removes the entry by rebuilding "name:id|" from the button, which only matches
                // if SportName and MarketId give back the stored text.
                if (locale.ToLower().Equals("pt"))
                    Properties.Settings.Default.MenuFavoritesSetting = Properties.Settings.Default.MenuFavoritesSetting.Replace(
                        button.SportName + ":" + button.MarketId + "|", string.Empty);
                else
                    Properties.Settings.Default.MenuFavoritesENSetting = Properties.Settings.Default.MenuFavoritesENSetting.Replace(
                        button.SportName + ":" + button.MarketId + "|", string.Empty);
				
                // If the removed sport was showing, control passes to home through the normal
                // click path.
                if (button.Selected)
                    market_Click(homeButton, null);
				
                menuPanel.ResumeLayout();
			}
			catch (Exception exc)
			{
				if (ParentForm != null)
					((BaseForm) ParentForm).AddErrorToList(exc.ToString());
			}
		}
		
		/// <summary>
		/// Adds the tab with focus, which selects it.
		/// </summary>
		public void AddMarket(Market market)
		{
            AddMarket(market, true);
		}
        
		public void AddMarket(Market market, bool focus)
		{
			try
			{	
				marketsPanel.SuspendLayout();
				
				bool exists = false;
				// With focus, every menu button is cleared and a tab already open for this market
				// is highlighted instead of being added again.
				if (focus)
				{
					foreach (Control item in menuPanel.Controls)
					{
						if (!item.Tag.ToString().Equals("0"))
						{
							((UCMarketButton)item).Selected = false;
							((UCMarketButton)item).BackgroundImage = Properties.Resources.market;
						}
						else
						{
							((ImageButton)item).NormalImage = Properties.Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ?
								Properties.Resources.inicio_nm : Properties.Resources.home_nm_en;
						}
					}
					
					
					foreach (UCMarketButton item in marketsPanel.Controls)
					{
						if (item.MarketId == market.Id)
						{
							item.Selected = true;
							item.BackgroundImage = Properties.Resources.market_hover;
							exists = true;
						}
						else
						{
							item.Selected = false;
							item.BackgroundImage = Properties.Resources.market;
						}
					}
				}
				else
				{
					// A market opened in the background keeps the tab it already has.
					exists = marketsPanel.Controls.Cast<UCMarketButton>().Any(item => item.MarketId == market.Id);
				}
				
		        // A new tab is appended at the end; without focus it is forced unselected so the
		        // current selection stays.
		        if (!exists)
				{
					UCMarketButton ucMarketButton = new UCMarketButton();
					marketsPanel.Controls.Add(ucMarketButton);
					ucMarketButton.Render(market);
                    if (!focus)
					{
                        ucMarketButton.BackgroundImage = Properties.Resources.market;
						ucMarketButton.Selected = false;
					}
		            ucMarketButton.Click += ucMarketButton_Click;

		            // Every tab is repositioned by index at a fixed 182x38, so the third tab (i =
		            // 2) sits at x = 364.
		            for (int i = 0; i < marketsPanel.Controls.Count; i++)
		            {
		                Control item = marketsPanel.Controls[i];
		                item.Location = new Point(182 * i, 0);
		                item.Size = new Size(182, 38);
		            }
				}
		        // Row 0 of the main layout is grown to at least 91 while any tab is open; removing
		        // the last tab and RemoveAllMarkets set it back to 50.
		        if (((MainForm)ParentForm).mainTableLayoutPanel.RowStyles[0].Height < 91)
		            ((MainForm)ParentForm).mainTableLayoutPanel.RowStyles[0].Height = 91;
				
				
				marketsPanel.ResumeLayout();
				
				// The scroll buttons show only when the tab strip is wider than its visible area.
				scrollPanel.Visible = (marketsPanel.Width > contentPanel.Width);
				
				foreach (Form item in ((BaseForm)ParentForm).OpenForms)
				{
					item.Close();
				}
			}
			catch (Exception exc)
			{
				if (ParentForm != null)
					((BaseForm) ParentForm).AddErrorToList(exc.ToString());
			}
		}
		
		/// <summary>
		/// Also tells MainForm to remove the market.
		/// </summary>
		public void RemoveMarket(UCMarketButton button)
        {
            RemoveMarket(button, true);
        }
        
		public void RemoveMarket(UCMarketButton button, bool remove)
		{
			try
			{
				marketsPanel.SuspendLayout();
				
				marketsPanel.Controls.Remove(button);
                // With remove false only the tab goes; MainForm is not told.
                if (remove)
					((MainForm)ParentForm).RemoveMarket(button.MarketId, false);

                // Another tab takes over: ucMarketButton_Click on the first tab loads it unless it
                // is already selected.
                if (marketsPanel.Controls.Count > 0)
                {
                    ucMarketButton_Click(marketsPanel.Controls[0], null);
                }
                else
                {
                    // With no tabs left, the menu entry matching selectedSport is clicked again;
                    // if none matches, index ends at Count and nothing is clicked.
                    int index = 0;
                    foreach (Control item in menuPanel.Controls)
                    {
                        if (item.Tag.ToString().Equals(selectedSport))
                            break;

                        index++;
                    }
                    if (menuPanel.Controls.Count > index)
                        market_Click(menuPanel.Controls[index], null);
                    if (((MainForm)ParentForm).mainTableLayoutPanel.RowStyles[0].Height > 50)
                        ((MainForm)ParentForm).mainTableLayoutPanel.RowStyles[0].Height = 50;
                }

			    
			    
				for (int i = 0; i < marketsPanel.Controls.Count; i++)
				{
				    Control item =  marketsPanel.Controls[i];
				    item.Location = new Point(182 * i, 0);
				    item.Size = new Size(182, 38);
				}
				// The strip loses the removed tab's width, so the scroll checks below see the new
				// size.
				marketsPanel.Width -= button.Width;
				marketsPanel.ResumeLayout();
				
				scrollPanel.Visible = (marketsPanel.Width > contentPanel.Width);
				
				// Once all tabs fit, the scroll offset is reset so none stays hidden on the left.
				if (marketsPanel.Width < contentPanel.Width)
					marketsPanel.Left = 0;
				
				foreach (Form item in((BaseForm)ParentForm).OpenForms)
				{
					item.Close();
				}
			}
			catch (Exception exc)
			{
				if (ParentForm != null)
					((BaseForm) ParentForm).AddErrorToList(exc.ToString());
			}
		}
		
		
		/// <summary>
		/// Drops every tab and resets the scroll offset and row height without touching the menu
		/// selection.
		/// </summary>
		public void RemoveAllMarkets()
		{
			try
			{
				marketsPanel.Controls.Clear();
				marketsPanel.Left = 0;
                ((MainForm)ParentForm).mainTableLayoutPanel.RowStyles[0].Height = 50;
				
				foreach (Form item in ((BaseForm)ParentForm).OpenForms)
				{
					item.Close();
				}
			}
			catch (Exception exc)
			{
				if (ParentForm != null)
					((BaseForm) ParentForm).AddErrorToList(exc.ToString());
			}
		}
		
		private void ucMarketButton_Click(object sender, EventArgs e)
		{
			try
			{
				marketsPanel.SuspendLayout();
				
				// Clicking the tab that is already selected reloads nothing and only closes the
				// popups.
				if (!((UCMarketButton)sender).Selected)
				{
					foreach (Control item in menuPanel.Controls)
					{
						if (!item.Tag.ToString().Equals("0"))
						{
							((UCMarketButton)item).Selected = false;
							((UCMarketButton)item).BackgroundImage = Properties.Resources.market;
						}
						else
						{
							((ImageButton)item).NormalImage = Properties.Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ?
								Properties.Resources.inicio_nm : Properties.Resources.home_nm_en;
						}
					}
					
					
					// Only the clicked tab is highlighted, and its market is then requested from
					// MainForm with the tab's MarketId and Wallet.
					foreach (UCMarketButton item in marketsPanel.Controls)
					{
						if(item == sender)
						{
							item.Selected = true;
							item.BackgroundImage = Properties.Resources.market_hover;
						}
						else
						{
							item.Selected = false;
							item.BackgroundImage = Properties.Resources.market;
						}
					}
					((MainForm)ParentForm).GetMarketAsyncRequest(((UCMarketButton)sender).MarketId, ((UCMarketButton)sender).Wallet);
				}
				marketsPanel.ResumeLayout();
				
				foreach (Form item in((BaseForm)ParentForm).OpenForms)
				{
					item.Close();
				}
			}
			catch (Exception exc)
			{
				if (ParentForm != null)
					((BaseForm) ParentForm).AddErrorToList(exc.ToString());
			}
		}
    }
}
