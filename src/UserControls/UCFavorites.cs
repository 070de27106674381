/*
 * Shows the user's favourite competitions and venues as a stack of UCLeague rows. The favourites
 * are kept per locale in one of two string settings, as "|"-ended entries of the form
 * "typeId,itemId,Name". The first Refresh with the market list reads the locale from the parent
 * MainForm and builds the rows. The Add methods append an entry and call Refresh again, which adds
 * rows only for entries that have no control yet, and RemoveFavorite cuts the entry out and drops
 * its row. Rows are kept in step with the parent's FavoritesOrder list. Scrolling moves the inner
 * contentPanel 29 px at a time inside leaguesPanel, and the Move and Resize handlers show or hide
 * the arrow buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.Betfair;
using System.Linq;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCFavorites : UserControl
    {
        #region Atributes

        /// <summary>
        /// Set true by the first Refresh(List&lt;Market&gt;), so later calls only replace the
        /// stored market list. Load resets it, so a reload rebuilds the rows from the settings.
        /// </summary>
        private bool isRender;
        /// <summary>
        /// Placeholder row shown from Load until Refresh(string[]) removes it.
        /// </summary>
        private Label waitLabel;
        /// <summary>
        /// Last market list passed to Refresh; each new row gets the markets whose IDs match its
        /// favourite.
        /// </summary>
        private List<Market> markets;
        /// <summary>
        /// Null until the first Refresh(List&lt;Market&gt;) reads it from the parent's Betfair
        /// client. "pt" in any case selects HomeFavoritesSetting and anything else selects
        /// HomeFavoritesENSetting. Before it is set, every method that calls locale.ToLower()
        /// throws, and the catch only logs the error.
        /// </summary>
        private string locale;

        #endregion
        #region Properties

        /// <summary>
        /// True once the first Refresh(List&lt;Market&gt;) has started building the rows.
        /// </summary>
        public bool IsRender
        {
            get { return isRender; }
        }

        #endregion

        #region Constructor

        public UCFavorites()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Puts the control back into its waiting state; rows appear only when the parent form
        /// calls Refresh with the markets.
        /// </summary>
        private void UCFavorites_Load(object sender, EventArgs e)
        {
            contentPanel.MouseWheel += new MouseEventHandler(contentPanel_MouseWheel);
            isRender = false;
            contentPanel.Controls.Clear();
            waitLabel = new Label();
            waitLabel.Text  = Languages.MainFormStrings.UpdateList;
            waitLabel.ForeColor = System.Drawing.Color.White;

            waitLabel.Dock = DockStyle.Top;
            contentPanel.Controls.Add(waitLabel);
        }

        #region Scroll

        /// <summary>
        /// Only the sign of Delta counts: any negative value, however large, scrolls one 29 px row
        /// down, and zero or positive scrolls one row up. The button handlers do their own bounds
        /// checks.
        /// </summary>
        public void contentPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                downButton_Click(null, null);
            }
            else
            {
                upButton_Click(null, null);
            }
        }

        #endregion Scroll

        #region Add Favorite
        
        /// <summary>
        /// Appends "typeId,competitionId,TypeName - CompetitionName|" to the locale's setting, e.g.
        /// "1,55,A - B|". The duplicate test looks for "|typeId,itemId," with a leading pipe. A
        /// name that contains a comma splits into more than three parts, so Refresh skips that
        /// entry and no row appears.
        /// </summary>
        public void AddFavoriteCompetiton(EventType eventType, Competition eventItem)
        {
            try
            {
                if (locale.ToLower().Equals("pt"))
                {
                    string val = "|" + eventType.Id + "," + eventItem.Id + ",";
                    if (!Settings.Default.HomeFavoritesSetting.Contains(val))
                    {
                        // The leading pipe is dropped before appending, since the previous entry
                        // already ends with one.
                        Settings.Default.HomeFavoritesSetting += val.Replace("|", string.Empty) + eventType.Name + " - " + eventItem.Name + "|";
                        // Refresh reads the whole setting, but existing rows are found by name, so
                        // only the new row is added.
                        Refresh(new string[] { eventType.Id });
                    }
                }
                else
                {
                    string val = "|" + eventType.Id + "," + eventItem.Id + ",";
                    if (!Settings.Default.HomeFavoritesENSetting.Contains(val))
                    {
                        Settings.Default.HomeFavoritesENSetting += val.Replace("|", string.Empty) + eventType.Name + " - " + eventItem.Name + "|";
                        Refresh(new string[] { eventType.Id });
                    }
                }
            }
            catch (Exception error)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(error.ToString());
                }
            }
        }

        /// <summary>
        /// Same steps as AddFavoriteCompetiton, keyed and labelled by the venue text. A venue
        /// containing a comma is likewise skipped by Refresh.
        /// </summary>
        public void AddFavoriteVenue(EventType eventType, VenueResult eventItem)
        {
            try
            {
                if (locale.ToLower().Equals("pt"))
                {
                    string val = "|" + eventType.Id + "," + eventItem.Venue + ",";
                    if (!Settings.Default.HomeFavoritesSetting.Contains(val))
                    {
                        Settings.Default.HomeFavoritesSetting += val.Replace("|", string.Empty) + eventType.Name + " - " + eventItem.Venue + "|";
                        Refresh(new string[] { eventType.Id });
                    }
                }
                else
                {
                    string val = "|" + eventType.Id + "," + eventItem.Venue + ",";
                    if (!Settings.Default.HomeFavoritesENSetting.Contains(val))
                    {
                        Settings.Default.HomeFavoritesENSetting += val.Replace("|", string.Empty) + eventType.Name + " - " + eventItem.Venue + "|";
                        Refresh(new string[] { eventType.Id });
                    }
                }
            }
            catch (Exception error)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(error.ToString());
                }
            }
        }

        #endregion Add Favorite

        #region RemoveFavorite

        /// <summary>
        /// Cuts the stored entry that begins with the row's LeagueId plus a comma, together with
        /// its trailing pipe, out of the setting; if several entries match, the last one found is
        /// cut. If none matches, val2 stays empty and string.Replace throws on an empty search
        /// string. The catch then logs the error before the row is removed, so the row stays on
        /// screen.
        /// </summary>
        public void RemoveFavorite(UCLeague control)
        {
            try
            {
                // The trailing comma stops LeagueId "1,5" from matching an entry that starts
                // "1,55,".
                string val1 = control.LeagueId + ",";
                string val2 = string.Empty;
                if (locale.ToLower().Equals("pt"))
                {
                    foreach (string item in Settings.Default.HomeFavoritesSetting.Split('|'))
                    {
                        if (item.IndexOf(val1) == 0)
                        {
                            val2 = item + "|";
                        }
                    }
                    Settings.Default.HomeFavoritesSetting = Settings.Default.HomeFavoritesSetting.Replace(val2, string.Empty);
                }
                else
                {
                    foreach (string item in Settings.Default.HomeFavoritesENSetting.Split('|'))
                    {
                        if (item.IndexOf(val1) == 0)
                        {
                            val2 = item + "|";
                        }
                    }
                    Settings.Default.HomeFavoritesENSetting = Settings.Default.HomeFavoritesENSetting.Replace(val2, string.Empty);
                }

                ((MainForm)ParentForm).FavoritesOrder.Remove(control);
                contentPanel.Controls.Remove(control);
                // The others move up one place; their indexes must follow, as the exit writes the
                // favourites in ControlIndex order and a new one takes the next index.
                foreach (UCLeague league in ((MainForm)ParentForm).FavoritesOrder)
                    league.ControlIndex = contentPanel.Controls.IndexOf(league);

            }
            catch (Exception error)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(error.ToString());
                }
            }
            
        }

        #endregion

        #region scroll leagues

        /// <summary>
        /// Shifts the content down one 29 px row while its top is above the viewport. Changing Top
        /// fires contentPanel_Move, which updates both arrows.
        /// </summary>
        private void upButton_Click(object sender, EventArgs e)
        {
            if (contentPanel.Top < 0)
            {
                contentPanel.SuspendLayout();
                contentPanel.Top += 29;
                contentPanel.ResumeLayout();
            }
        }

        /// <summary>
        /// Moves the content up one row while its bottom edge (Height + Y) lies past leaguesPanel's
        /// height. For example, content 200 px high at Y -58 in a 130 px viewport gives 142 &gt;
        /// 130, so it moves to -87.
        /// </summary>
        private void downButton_Click(object sender, EventArgs e)
        {
            if (contentPanel.Height + contentPanel.Location.Y > leaguesPanel.Height)
            {
                contentPanel.SuspendLayout();
                contentPanel.Top -= 29;
                contentPanel.ResumeLayout();
            }
        }

        /// <summary>
        /// Runs when rows are added or removed. Showing the down arrow takes 15 px off the
        /// viewport's height, and hiding it gives them back. The Visible checks keep the 15 px from
        /// being taken or returned twice.
        /// </summary>
        private void contentPanel_Resize(object sender, EventArgs e)
        {
            if (contentPanel.Height + contentPanel.Location.Y > leaguesPanel.Height && downButton.Visible == false)
            {
                downButton.Visible = true;
                leaguesPanel.Height -= 15;
            }
            else if (contentPanel.Height + contentPanel.Location.Y <= leaguesPanel.Height && downButton.Visible == true)
            {
                downButton.Visible = false;
                // Stops the button's timer so the hidden button stops repeating its click.
                downButton.timer.Enabled = false;
                leaguesPanel.Height += 15;
            }
        }

        /// <summary>
        /// Runs after every scroll step. Showing the up arrow moves the viewport's top from 30 to
        /// 45 and takes 15 px off its height; hiding it restores both. The down-arrow check is
        /// repeated here because scrolling changes Y without resizing the content.
        /// </summary>
        private void contentPanel_Move(object sender, EventArgs e)
        {
            if (contentPanel.Top < 0 && upButton.Visible == false)
            {
                upButton.Visible = true;
                leaguesPanel.Top = 45;
                leaguesPanel.Height -= 15;
            }
            else if (contentPanel.Top >= 0 && upButton.Visible == true)
            {
                upButton.Visible = false;
                upButton.timer.Enabled = false;
                leaguesPanel.Top = 30;
                leaguesPanel.Height += 15;

            }
            
            if (contentPanel.Height + contentPanel.Location.Y > leaguesPanel.Height && downButton.Visible == false)
            {
                downButton.Visible = true;
                leaguesPanel.Height -= 15;
            }
            else if (contentPanel.Height + contentPanel.Location.Y <= leaguesPanel.Height && downButton.Visible == true)
            {
                downButton.Visible = false;
                downButton.timer.Enabled = false;
                leaguesPanel.Height += 15;
            }

        }


        #endregion 
        #endregion

        #region Methods

        /// <summary>
        /// Called by the parent form with the current markets. Only the first call after Load
        /// builds rows: it picks the title image by language setting, reads the locale and collects
        /// the distinct type IDs of well-formed entries. The parent must be a MainForm; any
        /// exception is only sent to the parent's error list, and only when there is a parent.
        /// </summary>
        public void Refresh(List<Market> markets)
        {
            try
            {

                this.markets = markets;
                if (!isRender)
                {
                    titleFavPictureBox.Image = Settings.Default.LanguageSetting.ToUpper().Equals("PT-PT") ? Resources.merc_favs : Resources.merc_favs_en;
                    // Set before the settings are read, so if anything after this throws, later
                    // calls do not retry the build.
                    isRender = true;
                    locale = ((MainForm)ParentForm).BetfairClient.Locale;
                    List<string> eventTypes = new List<string>();
                    if (locale.ToLower().Equals("pt"))
                    {
                        foreach (string item in Settings.Default.HomeFavoritesSetting.Split('|'))
                        {
                            if (item.Contains(","))
                            {
                                // Only entries of exactly three comma-separated parts count. The
                                // empty piece after the last pipe and malformed entries are
                                // skipped.
                                if (item.Split(',').Length == 3)
                                {
                                    if (!eventTypes.Contains(item.Split(',')[0]))
                                    {
                                        eventTypes.Add(item.Split(',')[0]);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (string item in Settings.Default.HomeFavoritesENSetting.Split('|'))
                        {
                            if (item.Contains(","))
                            {
                                if (item.Split(',').Length == 3)
                                {
                                    if (!eventTypes.Contains(item.Split(',')[0]))
                                    {
                                        eventTypes.Add(item.Split(',')[0]);
                                    }
                                }
                            }
                        }
                    }
                    Refresh(eventTypes.ToArray());
                }
            }
            catch (Exception error)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(error.ToString());
                }
            }
        }

        /// <summary>
        /// Reads every favourite in the locale's setting and adds a row for each entry whose
        /// "typeId,itemId" name is not yet on a control in contentPanel, so repeated calls add only
        /// new entries. When the setting holds no well-formed entry, it returns with no rows; the
        /// wait label is already gone by then.
        /// </summary>
        public void Refresh(string[] eventTypeIDs)
        {
            try
            {
                
                contentPanel.Controls.Remove(waitLabel);

                
                    List<League> favorites;
                    if (locale.ToLower().Equals("pt"))
                    {
                        favorites = new List<League>();
                        foreach (string item in Settings.Default.HomeFavoritesSetting.Split('|'))
                        {
                            if (item.Contains(","))
                            {
                                if (item.Split(',').Length == 3)
                                {
                                    favorites.Add(new League(item.Split(',')[0], item.Split(',')[1], item.Split(',')[2], item));
                                }
                            }
                        }
                        if (favorites.Count == 0)
                        {
                            return;
                        }
                        // Each newly added Top-docked control sits above those already in the
                        // panel, so adding in reverse leaves the setting's first entry at the top.
                        favorites.Reverse();
                        foreach (League league in favorites)
                        {
                            string name = league.EventTypeId + "," + league.EventId;
                            if (contentPanel.Controls.Find(name, false) == null || contentPanel.Controls.Find(name, false).Length == 0)
                            {
                                UCLeague control = new UCLeague();
                                control.Name = name;
                                // Passes the markets that match both the type and item IDs. It
                                // also passes contentPanel.Controls.Count, which becomes the row's
                                // index in the collection once it is added below.
                                control.Render(name, markets.Where(l => l.EventId == league.EventTypeId && l.CompetitionId == league.EventId).ToList(), league.Name, contentPanel, league.info, contentPanel.Controls.Count);
                                control.Dock = DockStyle.Top;
                                // Matches the 29 px scroll step of the arrow buttons.
                                control.Height = 29;
                                contentPanel.Controls.Add(control);
                                ((MainForm)ParentForm).FavoritesOrder.Add(control);
                            }
                        }            
                    }
                    else
                    {
                        // Same steps as the "pt" branch, run against HomeFavoritesENSetting.
                        favorites = new List<League>();
                        foreach (string item in Settings.Default.HomeFavoritesENSetting.Split('|'))
                        {
                            if (item.Contains(","))
                            {
                                if (item.Split(',').Length == 3)
                                {
                                    favorites.Add(new League(item.Split(',')[0], item.Split(',')[1], item.Split(',')[2], item));
                                }
                            }
                        }
                        if (favorites.Count == 0)
                        {
                            return;
                        }
                        favorites.Reverse();
                        foreach (League league in favorites)
                        {
                            string name = league.EventTypeId + "," + league.EventId;
                            if (contentPanel.Controls.Find(name, false) == null || contentPanel.Controls.Find(name, false).Length == 0)
                            {
                                UCLeague control = new UCLeague();
                                control.Name = name;
                                control.Render(name, markets.Where(l => l.EventId == league.EventTypeId && l.CompetitionId == league.EventId).ToList(), league.Name, contentPanel, league.info, contentPanel.Controls.Count);
                                control.Dock = DockStyle.Top;
                                control.Height = 29;
                                contentPanel.Controls.Add(control);
                                ((MainForm)ParentForm).FavoritesOrder.Add(control);
                            }
                        }            
                    }

                
            }
            catch (Exception error)
            {
                    if (ParentForm != null)
                    {
                        ((BaseForm)ParentForm).AddErrorToList(error.ToString());
                    }
            }
        }

        #endregion Methods
    }

}
