/*
 * Shows one event type as a header button with a lazily loaded tree of regions, competitions or
 * venues, events and markets beneath it. Render must run first, because it supplies the event
 * type, the parent control and the form that every later handler and request uses. Clicking the
 * header toggles between a 26-pixel collapsed height and the remembered expanded height. The first
 * expansion, and every call to Expand, puts a wait node in the tree and starts an asynchronous
 * list request. Each callback hops to the UI thread, attaches the results, and recomputes this
 * control's height, adding the same difference to parentControl. Selecting a market node asks the
 * main form to load that market, and errors go to the form's error list.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.Util;

#endregion

namespace CALTADEX.WindowsApp.UserControls
{
    /// <summary>
    /// Each instance holds one EventType. Its own Height and parentControl.Height always change by
    /// the same amount, so whatever contains parentControl sees the growth or shrinkage.
    /// </summary>
    public class UCMarketTreeNode : BaseUserControl
    {
        #region Declaration

        private IContainer components;
        private Button titleButton;
        /// <summary>
        /// Node icons: index 0 is set when a node collapses, 1 when it expands, and 2 marks wait
        /// nodes and market leaves.
        /// </summary>
        private ImageList imageList3;
        private ContextMenuStrip favContextMenuStrip;
        private ToolStripMenuItem adicionarAosFavoritosToolStripMenuItem;
        private ContextMenuStrip leagueContextMenuStrip;
        private ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Header button icons; toggling, Expand and Collapse pick the index.
        /// </summary>
        private ImageList imageList2;
        private TreeView marketsTreeView;
        /// <summary>
        /// Set by Render and null until then, so EventId and every request or favourite action
        /// dereference it.
        /// </summary>
        private EventType eventType;
        /// <summary>
        /// The control whose Height is adjusted by the same delta whenever this control resizes,
        /// and whose Top the mouse wheel moves.
        /// </summary>
        private Control parentControl;
        /// <summary>
        /// Used only as the height bound when the wheel scrolls parentControl downward.
        /// </summary>
        private Control ucControl;
        /// <summary>
        /// Height to restore when expanding from the header. It starts at 100 on Load and is
        /// recomputed after every collapse, expansion and list callback.
        /// </summary>
        private int controlHeight;
        /// <summary>
        /// True when Height exceeds 26. It decides whether hovering swaps the header background.
        /// </summary>
        private bool isExpanded;

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// The tree has scrolling turned off and fixed 25-pixel rows, which is why every height
        /// formula below works in multiples of 25 and why the wheel handler moves parentControl
        /// instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMarketTreeNode));
            this.favContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.adicionarAosFavoritosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.leagueContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.marketsTreeView = new System.Windows.Forms.TreeView();
            this.titleButton = new System.Windows.Forms.Button();
            this.favContextMenuStrip.SuspendLayout();
            this.leagueContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // favContextMenuStrip
            // 
            this.favContextMenuStrip.AccessibleDescription = null;
            this.favContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.favContextMenuStrip, "favContextMenuStrip");
            this.favContextMenuStrip.BackgroundImage = null;
            this.favContextMenuStrip.Font = null;
            this.favContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adicionarAosFavoritosToolStripMenuItem});
            this.favContextMenuStrip.Name = "favContextMenuStrip";
            // 
            // adicionarAosFavoritosToolStripMenuItem
            // 
            this.adicionarAosFavoritosToolStripMenuItem.AccessibleDescription = null;
            this.adicionarAosFavoritosToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.adicionarAosFavoritosToolStripMenuItem, "adicionarAosFavoritosToolStripMenuItem");
            this.adicionarAosFavoritosToolStripMenuItem.BackgroundImage = null;
            this.adicionarAosFavoritosToolStripMenuItem.Name = "adicionarAosFavoritosToolStripMenuItem";
            this.adicionarAosFavoritosToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.adicionarAosFavoritosToolStripMenuItem.Click += new System.EventHandler(this.adicionarAosFavoritosToolStripMenuItem_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "close_sublista.png");
            this.imageList2.Images.SetKeyName(1, "open_sublista.png");
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList3.Images.SetKeyName(0, "open_liga.png");
            this.imageList3.Images.SetKeyName(1, "close_liga.png");
            this.imageList3.Images.SetKeyName(2, "lista_jogo.png");
            // 
            // leagueContextMenuStrip
            // 
            this.leagueContextMenuStrip.AccessibleDescription = null;
            this.leagueContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.leagueContextMenuStrip, "leagueContextMenuStrip");
            this.leagueContextMenuStrip.BackgroundImage = null;
            this.leagueContextMenuStrip.Font = null;
            this.leagueContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.leagueContextMenuStrip.Name = "favContextMenuStrip";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AccessibleDescription = null;
            this.toolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.BackgroundImage = null;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // marketsTreeView
            // 
            this.marketsTreeView.AccessibleDescription = null;
            this.marketsTreeView.AccessibleName = null;
            resources.ApplyResources(this.marketsTreeView, "marketsTreeView");
            this.marketsTreeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.marketsTreeView.BackgroundImage = null;
            this.marketsTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.marketsTreeView.ForeColor = System.Drawing.Color.White;
            this.marketsTreeView.ImageList = this.imageList3;
            this.marketsTreeView.ItemHeight = 25;
            this.marketsTreeView.LineColor = System.Drawing.Color.White;
            this.marketsTreeView.Name = "marketsTreeView";
            this.marketsTreeView.Scrollable = false;
            this.marketsTreeView.ShowPlusMinus = false;
            this.marketsTreeView.ShowRootLines = false;
            this.marketsTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.marketsTreeView_BeforeExpand);
            this.marketsTreeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.marketsTreeView_BeforeCollapse);
            this.marketsTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.marketsTreeView_AfterSelect);
            this.marketsTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.marketsTreeView_NodeMouseClick);
            this.marketsTreeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.marketsTreeView_AfterExpand);
            // 
            // titleButton
            // 
            this.titleButton.AccessibleDescription = null;
            this.titleButton.AccessibleName = null;
            resources.ApplyResources(this.titleButton, "titleButton");
            this.titleButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(100)))));
            this.titleButton.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.base_lista_extensivel1;
            this.titleButton.ContextMenuStrip = this.favContextMenuStrip;
            this.titleButton.FlatAppearance.BorderSize = 0;
            this.titleButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(100)))));
            this.titleButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(100)))));
            this.titleButton.ImageList = this.imageList2;
            this.titleButton.Name = "titleButton";
            this.titleButton.UseVisualStyleBackColor = false;
            this.titleButton.MouseLeave += new System.EventHandler(this.titleButton_MouseLeave);
            this.titleButton.Click += new System.EventHandler(this.toggleSubMenu_Click);
            this.titleButton.MouseEnter += new System.EventHandler(this.titleButton_MouseEnter);
            // 
            // UCMarketTreeNode
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.marketsTreeView);
            this.Controls.Add(this.titleButton);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCMarketTreeNode";
            this.Load += new System.EventHandler(this.UCMarketTreeNode_Load);
            this.favContextMenuStrip.ResumeLayout(false);
            this.leagueContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #region Properties:

        /// <summary>
        /// Throws if Render has not run, since eventType is still null.
        /// </summary>
        public string EventId
        {
            get { return eventType.Id; }
        }

        #endregion

        #region UCMarketTreeNode:

        public UCMarketTreeNode()
        {
            InitializeComponent();
        }

        #endregion

        #region UCMarketTreeNode_Load:

        /// <summary>
        /// Gives the first header expansion a 100-pixel height before any response has been
        /// measured.
        /// </summary>
        private void UCMarketTreeNode_Load(object sender, EventArgs e)
        {
            controlHeight = 100;
            // The tree cannot scroll itself, so wheel input over it is turned into movement of
            // parentControl.
            marketsTreeView.MouseWheel += contentPanel_MouseWheel;
        }

        /// <summary>
        /// Each notch moves parentControl by 26 pixels, close to one 25-pixel row plus spacing. A
        /// negative Delta (wheel down) moves it up, and a positive Delta moves it down.
        /// </summary>
        private void contentPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                // Moves up only while the bottom edge (Top + Height) lies beyond ucControl.Height
                // + 30. Example: ucControl 500 high, parent 600 high at Top 0: 600 > 530, so Top
                // becomes -26; the next notch gives 574 > 530, so it moves again, and so on until
                // the bottom is at or above 530.
                if ((parentControl.Height + parentControl.Location.Y) > (ucControl.Height + 30))
                {
                    parentControl.SuspendLayout();
                    parentControl.Top -= 26;
                    parentControl.ResumeLayout();
                }

                // Returning here keeps a downward notch from also reaching the upward branch.
                return;
            }

            // Moves down only while Top is below 44. Example: from -8 one notch gives 18, the next
            // gives 44, and further notches do nothing.
            if (parentControl.Top < 44)
            {
                parentControl.SuspendLayout();
                parentControl.Top += 26;
                parentControl.ResumeLayout();
            }
        }

        #endregion
        #region toggleSubMenu_Click:

        /// <summary>
        /// Height &gt; 26 means the control is currently expanded, so every conditional here picks
        /// its collapse value first (icon 1, button 24, Height 26). Otherwise it picks the expand
        /// values (icon 0, button 25, Height controlHeight).
        /// </summary>
        private void toggleSubMenu_Click(object sender, EventArgs e)
        {
            try
            {
                SuspendLayout();
                // Evaluated against the height before the toggle, so it reflects the direction of
                // the change.
                titleButton.ImageIndex = Height > 26 ? 1 : 0;

                // Once loaded, nodes are kept and only collapsed, and no request is made. They
                // collapse before the height is taken, since BeforeCollapse resizes this control.
                marketsTreeView.CollapseAll();
                parentControl.SuspendLayout();
                // The difference is pushed onto parentControl. Example: collapsing from 150 to 26
                // gives -124, so parentControl shrinks by 124.
                var tempHeight = Height;
                titleButton.Height = Height > 26 ? 24 : 25;
                Height = Height > 26 ? 26 : controlHeight;
                parentControl.Height += Height - tempHeight;
                parentControl.ResumeLayout();

                // Read after Height is assigned, so it describes the new state.
                isExpanded = Height > 26;
                titleButton.BackgroundImage = isExpanded ? Resources.base_lista_extensivel_hv : Resources.base_lista_extensivel1;
                
                // The tree is empty only before the first load. The wait node is named "waitNode"
                // and tagged with the event type; the callbacks recognise that name and replace
                // the whole tree instead of adding children.
                if (marketsTreeView.Nodes.Count == 0)
                {
                    marketsTreeView.Nodes.Clear();
                    var waitNode = new TreeNode(MainFormStrings.WaitMsg);
                    waitNode.Name = "waitNode";
                    waitNode.Tag = eventType;
                    waitNode.ImageIndex = waitNode.SelectedImageIndex = 2;
                    marketsTreeView.Nodes.Add(waitNode);
                    // The wait node travels as the request's async state so the callback knows
                    // where the results belong.
                    ListCompetitionsAsyncRequest(eventType.Id, waitNode);
                }
                
                ResumeLayout();
            }
            catch (Exception ex)
            {
                // Errors are logged only when a form is attached; otherwise they are dropped.
                if (ParentForm != null)
                {
                    ((BaseForm) ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        #endregion
        #region marketsTreeView_BeforeExpand:

        /// <summary>
        /// Only nodes with children get the expanded icon. Every loadable node carries at least a
        /// blank placeholder child, while market leaves have none.
        /// </summary>
        private void marketsTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                if (e.Node.Nodes.Count > 0)
                {
                    e.Node.ImageIndex = e.Node.SelectedImageIndex = 1;
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm) ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        #endregion
        #region marketsTreeView_BeforeCollapse:

        /// <summary>
        /// Shrinks the control by one 25-pixel row for every row that becomes hidden. Collapsing
        /// the whole tree with CollapseAll runs this once per expanded node.
        /// </summary>
        private void marketsTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Nodes at level 2 or deeper keep their current icon.
                if (e.Node.Level < 2)
                {
                    e.Node.ImageIndex = e.Node.SelectedImageIndex = 0;
                }
                
                parentControl.SuspendLayout();
                var tempHeight = Height;
                // Example: tree height 300, collapsing a node with 4 children where one child is
                // expanded with 3 rows, hides 7 rows: 42 + 300 - 175 = 167. controlHeight is
                // updated too, so the next header expansion returns to this size.
                Height = controlHeight = 42 + marketsTreeView.Height - (CountNodesExpanded(e.Node.Nodes) * 25);
                parentControl.Height += Height - tempHeight;
                parentControl.ResumeLayout();
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm) ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Counts the rows that disappear when the owner of nodes collapses: every direct child,
        /// plus the rows under any child that is itself expanded. An empty collection gives 0.
        /// </summary>
        private int CountNodesExpanded(TreeNodeCollection nodes)
        {
            var total = nodes.Count;
            foreach (TreeNode node in nodes)
            {
                if (node.IsExpanded)
                {
                    total += CountNodesExpanded(node.Nodes);
                }
            }

            return total;
        }

        #endregion
        #region marketsTreeView_AfterSelect:

        /// <summary>
        /// Only nodes tagged with a MarketCatalogue load anything. Region, competition, venue,
        /// event and wait nodes are ignored.
        /// </summary>
        private void marketsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node != null && e.Node.Tag is MarketCatalogue)
                {
                    // The second argument is "UK" when MarketId starts with "1." and "AUS"
                    // otherwise. Example: "1.234" gives "UK", and "2.56" gives "AUS".
                    var market = (MarketCatalogue) e.Node.Tag;
                    ((MainForm) ParentForm).GetMarketAsyncRequest(market.MarketId,
                        market.MarketId.IndexOf("1.") == 0 ? "UK" : "AUS");
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm) ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        #endregion
        #region marketsTreeView_AfterExpand:

        /// <summary>
        /// The node level decides what to load. For event types other than "7" and "4339", the tree
        /// is region &gt; competition &gt; event &gt; market. For those two ids, it is venue &gt;
        /// event &gt; market. Each request first swaps the node's children for an unnamed wait
        /// node; because that wait node lacks the "waitNode" name, the callback adds its results
        /// under the expanded node instead of replacing the tree.
        /// </summary>
        private void marketsTreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
	        try
	        {
		        if (e.Node != null)
		        {
			        switch (e.Node.Level)
			        {
				        case 0:
				        {
					        // Regions already hold their competitions from the first response, so
					        // no request is made; the control only grows by 25 per child. Example:
					        // tree height 100 with 5 competitions gives 29 + 100 + 125 = 254.
					        if (eventType.Id != "7" && eventType.Id != "4339")
					        {
						        marketsTreeView.BeginUpdate();
						        parentControl.SuspendLayout();
						        var tempHeight = Height;
						        Height = controlHeight = 29 + marketsTreeView.Height + (e.Node.Nodes.Count*25);
						        parentControl.Height += Height - tempHeight;
						        parentControl.ResumeLayout();
						        marketsTreeView.EndUpdate();
					        }
					        else
					        {
						        e.Node.Nodes.Clear();
						        var waitNode = new TreeNode(MainFormStrings.WaitMsg);
						        waitNode.ImageIndex = waitNode.SelectedImageIndex = 2;
						        e.Node.Nodes.Add(waitNode);
						        // Falls back to "0" when the tag is neither type. For venues, the
						        // venue string itself is passed and ends up in filter.Venues.
						        var competitionId = "0";
						        if (e.Node != null)
						        {
							        if (e.Node.Tag is Competition)
							        {
								        competitionId = ((Competition) e.Node.Tag).Id;
							        }
							        else if (e.Node.Tag is VenueResult)
							        {
								        competitionId = ((VenueResult) e.Node.Tag).Venue;
							        }
						        }

						        ListEventsAsyncRequest(competitionId, e.Node);
					        }
				        } break;
				        case 1:
				        {
					        // Competition nodes load their events.
					        if (eventType.Id != "7" && eventType.Id != "4339")
					        {
						        e.Node.Nodes.Clear();
						        var waitNode = new TreeNode(MainFormStrings.WaitMsg);
						        waitNode.ImageIndex = waitNode.SelectedImageIndex = 2;
						        e.Node.Nodes.Add(waitNode);
						        var competitionId = "0";
						        if (e.Node != null)
						        {
							        if (e.Node.Tag is Competition)
							        {
								        competitionId = ((Competition) e.Node.Tag).Id;
							        }
							        else if (e.Node.Tag is VenueResult)
							        {
								        competitionId = ((VenueResult) e.Node.Tag).Venue;
							        }
						        }

						        ListEventsAsyncRequest(competitionId, e.Node);
					        }
					        else
					        {
						        // For these two ids, level 1 holds events under a venue. The venue
						        // or competition comes from the parent node, and the event id
						        // comes from the node itself.
						        e.Node.Nodes.Clear();
						        var waitNode = new TreeNode(MainFormStrings.WaitMsg);
						        waitNode.ImageIndex = waitNode.SelectedImageIndex = 2;
						        e.Node.Nodes.Add(waitNode);
						        var competitionId = "0";
						        if (e.Node.Parent != null)
						        {
							        if (e.Node.Parent.Tag is Competition)
							        {
								        competitionId = ((Competition) e.Node.Parent.Tag).Id;
							        }
							        else if (e.Node.Parent.Tag is VenueResult)
							        {
								        competitionId = ((VenueResult) e.Node.Parent.Tag).Venue;
							        }
						        }

						        // "0" is sent when the node is not tagged with an Event.
						        var eventId = "0";
						        if (e.Node != null && e.Node.Tag is TL.BetfairAPI.TO.Event)
						        {
							        eventId = ((TL.BetfairAPI.TO.Event) e.Node.Tag).Id;
						        }

						        ListMarketCatalogueAsyncRequest(competitionId, eventId, e.Node);
					        }
				        } break;
				        // Among the nodes the callbacks build, only events under a competition sit
				        // at level 2 with children, so this loads their markets.
				        case 2:
				        {
					        e.Node.Nodes.Clear();
					        var waitNode = new TreeNode(MainFormStrings.WaitMsg);
					        waitNode.ImageIndex = waitNode.SelectedImageIndex = 2;
					        e.Node.Nodes.Add(waitNode);
					        var competitionId = "0";
					        if (e.Node.Parent != null)
					        {
						        if (e.Node.Parent.Tag is Competition)
						        {
							        competitionId = ((Competition) e.Node.Parent.Tag).Id;
						        }
						        else if (e.Node.Parent.Tag is VenueResult)
						        {
							        competitionId = ((VenueResult) e.Node.Parent.Tag).Venue;
						        }
					        }

					        var eventId = "0";
					        if (e.Node != null && e.Node.Tag is TL.BetfairAPI.TO.Event)
					        {
						        eventId = ((TL.BetfairAPI.TO.Event) e.Node.Tag).Id;
					        }

					        ListMarketCatalogueAsyncRequest(competitionId, eventId, e.Node);
				        } break;
			        }
		        }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm) ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        #endregion
        #region Render:

        /// <summary>
        /// Must run before the header is clicked or Expand is called. It stores the event type and
        /// the two controls used for resizing and scrolling, and sets the header text.
        /// </summary>
        public void Render(EventType eventType, Form parentForm, Control parent, UserControl ucControl)
        {
            try
            {
                // An already attached form is kept. The cast throws for forms that are not
                // BaseForm, and that error is logged only if a form is already attached.
                if (ParentForm == null) ParentForm = (BaseForm)parentForm;

                this.eventType = eventType;
                parentControl = parent;
                this.ucControl = ucControl;
                titleButton.Text = eventType.Name;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm) ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        #endregion
        #region Expand:

        /// <summary>
        /// Unlike the header toggle, this always discards the current tree and reloads the top
        /// level. It also leaves Height to the callback, which sets it to 52 + 25 per top-level
        /// node; for example, 8 regions give 252.
        /// </summary>
        public void Expand()
        {
            try
            {
                titleButton.Height = 25;
                titleButton.ImageIndex = 0;

                isExpanded = true;
                // isExpanded was just set to true, so this always picks the hover image.
                titleButton.BackgroundImage = isExpanded
                    ? Resources.base_lista_extensivel_hv
                    : Resources.base_lista_extensivel1;
                marketsTreeView.Nodes.Clear();
                var waitNode = new TreeNode(MainFormStrings.WaitMsg);
                waitNode.Name = "waitNode";
                waitNode.Tag = eventType;
                waitNode.ImageIndex = waitNode.SelectedImageIndex = 2;
                marketsTreeView.Nodes.Add(waitNode);
                ListCompetitionsAsyncRequest(eventType.Id, waitNode);
                
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm) ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        #endregion
        #region Collapse:

        /// <summary>
        /// Forces the collapsed state whatever the current height is, keeping the loaded nodes so a
        /// later toggle does not have to request them again.
        /// </summary>
        public void Collapse()
        {
            try
            {
                SuspendLayout();
                titleButton.ImageIndex = 1;

                // Collapsed before the height is taken, since BeforeCollapse resizes this control.
                if (marketsTreeView.Nodes.Count != 0)
                {
                    marketsTreeView.CollapseAll();
                }

                parentControl.SuspendLayout();
                var tempHeight = Height;
                titleButton.Height = 24;
                Height = 26;
                parentControl.Height += Height - tempHeight;
                parentControl.ResumeLayout();

                // Always false here, because Height was just set to 26.
                isExpanded = Height > 26;
                titleButton.BackgroundImage = isExpanded
                    ? Resources.base_lista_extensivel_hv
                    : Resources.base_lista_extensivel1;

                ResumeLayout();
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm) ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        #endregion
        #region ListCompetitionsAsyncRequest:

        /// <summary>
        /// Adds one to the user's APIs counter for each request. Event types "7" and "4339" request
        /// venues; all others request competitions. The node goes along as async state, and callers
        /// ignore the returned IAsyncResult.
        /// </summary>
        private IAsyncResult ListCompetitionsAsyncRequest(string eventTypeId, TreeNode node)
        {
            ((MainForm) ParentForm).User.APIs++;
            var filter = new MarketFilter();
            filter.EventTypeIds = new HashSet<string> {eventTypeId};

            if (eventTypeId == "7" || eventTypeId == "4339")
            {
                return ((MainForm) ParentForm).BetfairClient.BeginListVenues(filter,
                    ListVenuesAsyncCallback,
                    node);
            }

            return ((MainForm) ParentForm).BetfairClient.BeginListCompetitions(filter,
                ListCompetitionsAsyncCallback,
                node);
        }

        /// <summary>
        /// Lets the callback re-enter itself on the UI thread through Invoke.
        /// </summary>
        private delegate void ListCompetitionsAsyncCallbackDelegate(IAsyncResult result);

        /// <summary>
        /// The client calls back on a worker thread. Invoke blocks until the same method runs again
        /// on the UI thread, where InvokeRequired is false and the tree is built.
        /// </summary>
        private void ListCompetitionsAsyncCallback(IAsyncResult result)
        {
            if (InvokeRequired)
            {
                try
                {
                    var d =
                        new ListCompetitionsAsyncCallbackDelegate(
                            ListCompetitionsAsyncCallback);
                    Invoke(d, result);
                }
                catch (Exception ex)
                {
                    if (ParentForm != null)
                    {
                        ((BaseForm) ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
            else
            {
                CultureManager.SetCurrentThreadCulture();
                try
                {
                    // A failed request throws here and is logged below. In that case the wait node
                    // stays in place.
                    var list = ((MainForm) ParentForm).BetfairClient.EndListCompetitions(result);

                    marketsTreeView.BeginUpdate();
                    // If the async state is not a node, the results go into this detached node,
                    // whose Name is not "waitNode", so the visible tree is left unchanged.
                    var nodeClicked = new TreeNode();
                    if (result.AsyncState is TreeNode) {
                        nodeClicked = (TreeNode)result.AsyncState;
                    }

                    // Captured before any clearing, so the height formula below knows whether the
                    // whole tree was replaced.
                    var needReplace = nodeClicked.Name.Equals("waitNode");
                    nodeClicked.Nodes.Clear();
                    if (list != null)
                    {
                        var regions = new List<TreeNode>();
                        // Sorted by the displayed country name, then by competition name. The
                        // boolean is true when the language setting, lowercased, equals "pt-pt".
                        foreach(var l in list.OrderBy(l => BetfairService.GetCountry(l.CompetitionRegion, Settings.Default.LanguageSetting.ToLower().Equals("pt-pt"))).ThenBy(l => l.Competition.Name))
                        {
                            // Groups by the raw region code held in Name, while Text shows the
                            // country name. Since input arrives sorted by that name, regions are
                            // created in display order.
                            var region = regions.FirstOrDefault(l2 => l2.Name == l.CompetitionRegion);
                            if (region == null)
                            {
                                region = new TreeNode(BetfairService.GetCountry(l.CompetitionRegion, Settings.Default.LanguageSetting.ToLower().Equals("pt-pt")));
                                region.Name = l.CompetitionRegion;
                                regions.Add(region);
                            }

                            var competitionNode = new TreeNode(l.Competition.Name);
                            competitionNode.Tag = l.Competition;
                            // The blank child makes the node expandable, so BeforeExpand gives it
                            // an icon and AfterExpand later replaces the child.
                            competitionNode.Nodes.Add(new TreeNode(""));
                            competitionNode.ContextMenuStrip = leagueContextMenuStrip;
                            region.Nodes.Add(competitionNode);
                        }

                        if (nodeClicked.Name.Equals("waitNode")) {
                            marketsTreeView.Nodes.Clear();
                            marketsTreeView.Nodes.AddRange(regions.ToArray());
                        } else {
                            nodeClicked.Nodes.AddRange(regions.ToArray());
                        }
                    }

                    parentControl.SuspendLayout();
                    var tempHeight = Height;
                    // When the tree was replaced, the height is 52 + 25 per top-level row;
                    // otherwise it is 29 + the current tree height + 25 per new child. Example: 6
                    // regions give 202, and 4 events added under a node in a 150-pixel tree give
                    // 279.
                    Height = controlHeight = needReplace ? 52 + (marketsTreeView.Nodes.Count*25) : 29 + marketsTreeView.Height + (nodeClicked.Nodes.Count * 25);
                    parentControl.Height += Height - tempHeight;
                    parentControl.ResumeLayout();

                    marketsTreeView.EndUpdate();
                }
                catch (Exception ex)
                {
                    if (ParentForm != null)
                    {
                        ((BaseForm) ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
        }

        #endregion
        #region ListVenuesAsyncCallback:
        private delegate void ListVenuesAsyncCallbackDelegate(IAsyncResult result);
        /// <summary>
        /// Same flow as the competitions callback, but venues form a flat list sorted by name, and
        /// each node shows the venue string and is tagged with its VenueResult.
        /// </summary>
        private void ListVenuesAsyncCallback(IAsyncResult result)
        {
	        if (InvokeRequired)
	        {
		        try
		        {
			        var d =
				        new ListVenuesAsyncCallbackDelegate(
					        ListVenuesAsyncCallback);

			        Invoke(d, result);
		        }
		        catch (Exception ex)
		        {
			        if (ParentForm != null)
			        {
				        ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
			        }
		        }
	        }
	        else
	        {
		        CultureManager.SetCurrentThreadCulture();
		        try
		        {
			        var list = ((MainForm)ParentForm).BetfairClient.EndListVenues(result);

			        marketsTreeView.BeginUpdate();

			        var nodeClicked = new TreeNode();
			        if (result.AsyncState is TreeNode)
			        {
				        nodeClicked = (TreeNode)result.AsyncState;
			        }
			 
			        var needReplace = nodeClicked.Name.Equals("waitNode");
			        nodeClicked.Nodes.Clear();
			        if (list != null)
			        {
				        var nodes = new List<TreeNode>();
				        foreach (VenueResult r in list.OrderBy(l => l.Venue))
				        {
					        var node = new TreeNode(r.Venue);
					        node.Tag = r;
					        node.Nodes.Add(new TreeNode(""));
					        node.ContextMenuStrip = leagueContextMenuStrip;
					        nodes.Add(node);
				        }
				        
				        if (nodeClicked.Name.Equals("waitNode"))
				        {
					        marketsTreeView.Nodes.Clear();
					        marketsTreeView.Nodes.AddRange(nodes.ToArray());
				        }
						else
				        {
					        nodeClicked.Nodes.AddRange(nodes.ToArray());
						}
			        }

			        parentControl.SuspendLayout();
			        var tempHeight = Height;
			        Height = controlHeight = needReplace ? 52 + (marketsTreeView.Nodes.Count*25) : 29 + marketsTreeView.Height + (nodeClicked.Nodes.Count*25);
			        parentControl.Height += Height - tempHeight;
			        parentControl.ResumeLayout();

			        marketsTreeView.EndUpdate();
		        }
		        catch (Exception ex)
		        {
			        if (ParentForm != null)
			        {
				        ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
			        }
		        }
	        }
        }
        #endregion
        #region ListEventsAsyncRequest:

        /// <summary>
        /// competitionId holds a venue string for event types "7" and "4339" and a competition id
        /// otherwise, so it goes into Venues or CompetitionIds accordingly.
        /// </summary>
        private IAsyncResult ListEventsAsyncRequest(string competitionId, TreeNode node)
        {
            ((MainForm) ParentForm).User.APIs++;
            var filter = new MarketFilter();
            filter.EventTypeIds = new HashSet<string> {eventType.Id};
            if (eventType.Id == "7" || eventType.Id == "4339")
            {
                filter.Venues = new HashSet<string>{competitionId};
            }
            else
            {
                filter.CompetitionIds = new HashSet<string>{competitionId};
            }

            return ((MainForm) ParentForm).BetfairClient.BeginListEvents(filter,
                ListEventsAsyncCallback,
                node);
        }

        private delegate void ListEventsAsyncCallbackDelegate(IAsyncResult result);

        /// <summary>
        /// Builds event nodes ordered by open date, then name. Events without a date sort first,
        /// because LINQ orders null nullable values before any value.
        /// </summary>
        private void ListEventsAsyncCallback(IAsyncResult result)
        {
            if (InvokeRequired)
            {
                try
                {
                    var d =
                        new ListEventsAsyncCallbackDelegate(ListEventsAsyncCallback);

                    Invoke(d, result);
                }
                catch (Exception ex)
                {
                    if (ParentForm != null)
                    {
                        ((BaseForm) ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
            else
            {
                CultureManager.SetCurrentThreadCulture();
                try
                {
                    var list = ((MainForm) ParentForm).BetfairClient.EndListEvents(result);

                    marketsTreeView.BeginUpdate();

                    var nodeClicked = new TreeNode();
                    if (result.AsyncState is TreeNode)
                    {
                        nodeClicked = (TreeNode) result.AsyncState;
                    }
                 
                    var needReplace = nodeClicked.Name.Equals("waitNode");
                    nodeClicked.Nodes.Clear();
                    if (list != null)
                    {
                        var nodes = new List<TreeNode>();
                        foreach (var l in list.OrderBy(l => l.Event.OpenDate).ThenBy(l => l.Event.Name))
                        {
                            var prefix = string.Empty;
                            // Only events without a venue get the date prefix, formatted as
                            // day-month hours:minutes followed by a space.
                            if (string.IsNullOrEmpty(l.Event.Venue) && l.Event.OpenDate.HasValue)
                            {
                                prefix = l.Event.OpenDate.Value.ToString("dd-MM HH:mm") + " ";
                            }

                            var node = new TreeNode(prefix + l.Event.Name);
                            node.Tag = l.Event;
                            // Placeholder child so expanding the event triggers the market
                            // request.
                            node.Nodes.Add(new TreeNode(""));
                            node.ContextMenuStrip = leagueContextMenuStrip;
                            nodes.Add(node);
                        }

                        if (nodeClicked.Name.Equals("waitNode"))
                        {
                            marketsTreeView.Nodes.Clear();
                            marketsTreeView.Nodes.AddRange(nodes.ToArray());
                        }
                        else
                        {
                            nodeClicked.Nodes.AddRange(nodes.ToArray());
                        }
                    }

                    parentControl.SuspendLayout();
                    var tempHeight = Height;
                    Height = controlHeight = needReplace ? 52 + (marketsTreeView.Nodes.Count*25) : 29 + marketsTreeView.Height + (nodeClicked.Nodes.Count*25);
                    parentControl.Height += Height - tempHeight;
                    parentControl.ResumeLayout();

                    marketsTreeView.EndUpdate();
                }
                catch (Exception ex)
                {
                    if (ParentForm != null)
                    {
                        ((BaseForm) ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
        }

        #endregion
        #region ListMarketCatalogueAsyncRequest:

        /// <summary>
        /// Narrows by event type, venue or competition, and the single event. MARKET_DESCRIPTION is
        /// requested because the callback reads Description.MarketTime for sorting and labels.
        /// </summary>
        private IAsyncResult ListMarketCatalogueAsyncRequest(string competitionId, string eventId, TreeNode node)
        {
            ((MainForm) ParentForm).User.APIs++;
            var filter = new MarketFilter();
            filter.EventTypeIds = new HashSet<string> {eventType.Id};

            if (eventType.Id == "7" || eventType.Id == "4339")
            {
                filter.Venues = new HashSet<string> {competitionId};
            }
            else
            {
                filter.CompetitionIds = new HashSet<string>{competitionId};
            }
            
            filter.EventIds = new HashSet<string> {eventId};

            var marketProjections = new HashSet<MarketProjection>();
            marketProjections.Add(MarketProjection.MARKET_DESCRIPTION);

            return ((MainForm) ParentForm).BetfairClient.BeginListMarketCatalogue(filter,
                marketProjections,
                MarketSort.FIRST_TO_START,
                false,
                ListMarketCatalogueAsyncCallback,
                node);
        }

        private delegate void ListMarketCatalogueAsyncCallbackDelegate(IAsyncResult result);

        /// <summary>
        /// Market nodes are leaves with icon 2, tagged with their MarketCatalogue, which is what
        /// AfterSelect looks for.
        /// </summary>
        private void ListMarketCatalogueAsyncCallback(IAsyncResult result)
        {
            if (InvokeRequired)
            {
                try
                {
                    var d =
                        new ListMarketCatalogueAsyncCallbackDelegate(
                            ListMarketCatalogueAsyncCallback);
                    Invoke(d, result);
                }
                catch (Exception ex)
                {
                    if (ParentForm != null)
                    {
                        ((BaseForm) ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
            else
            {
                CultureManager.SetCurrentThreadCulture();
                try
                {
                    var list = ((MainForm) ParentForm).BetfairClient.EndListMarketCatalogue(result);

                    marketsTreeView.BeginUpdate();
                    
                    var nodeClicked = new TreeNode();
                    if (result.AsyncState is TreeNode)
                    {
                        nodeClicked = (TreeNode) result.AsyncState;
                    }
                 
                    var needReplace = nodeClicked.Name.Equals("waitNode");
                    nodeClicked.Nodes.Clear();

                    if (list != null)
                    {
                        var nodes = new List<TreeNode>();
                        foreach (var l in list.OrderBy(l => l.Description.MarketTime).ThenBy(l => l.MarketName))
                        {
                            // For event types "7" and "4339" the label starts with the market's
                            // start time. ToShortTimeString uses the current thread culture, which
                            // is set at the start of this branch.
                            var marketName = (eventType.Id == "7" || eventType.Id == "4339")
                                ? l.Description.MarketTime.ToShortTimeString() + " " + l.MarketName
                                : l.MarketName;

                            var node = new TreeNode(marketName);
                            node.Tag = l;
                            node.ImageIndex = node.SelectedImageIndex = 2;
                            nodes.Add(node);
                        }

                        if (nodeClicked.Name.Equals("waitNode"))
                        {
                            marketsTreeView.Nodes.Clear();
                            marketsTreeView.Nodes.AddRange(nodes.ToArray());
                        }
                        else
                        {
                            nodeClicked.Nodes.AddRange(nodes.ToArray());
                        }
                    }

                    parentControl.SuspendLayout();
                    var tempHeight = Height;
                    Height = controlHeight = needReplace ? 52 + (marketsTreeView.Nodes.Count*25) : 29 + marketsTreeView.Height + (nodeClicked.Nodes.Count*25);
                    parentControl.Height += Height - tempHeight;
                    parentControl.ResumeLayout();

                    marketsTreeView.EndUpdate();
                }
                catch (Exception ex)
                {
                    if (ParentForm != null)
                    {
                        ((BaseForm) ParentForm).AddErrorToList(ex.ToString());
                    }
                }
            }
        }

        #endregion

        #region adicionarAosFavoritosToolStripMenuItem_Click:

        /// <summary>
        /// Asks for confirmation and then adds the whole event type to the menu's favourites.
        /// Unlike the other handlers, this has no try block.
        /// </summary>
        private void adicionarAosFavoritosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var msgForm = new MessageForm(MainFormStrings.AddToFavoritesMsg, MainFormStrings.AddToFavoritesTitle,
                MessageBoxButtons.YesNo);
            if (msgForm.ShowDialog((MainForm) ParentForm) == DialogResult.Yes)
            {
                ((MainForm) ParentForm).ucMenu.AddFavorite(eventType.Id, eventType.Name);
            }
        }

        #endregion
        #region toolStripMenuItem1_Click:

        /// <summary>
        /// Relies on right-click having selected the node whose menu opened. Event nodes carry the
        /// same menu but match neither tag type, so nothing happens for them.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                var node = marketsTreeView.SelectedNode;
                if (node != null && node.Tag != null)
                {
                    if (node.Tag is Competition || node.Tag is VenueResult)
                    {
                        var msgForm = new MessageForm(MainFormStrings.AddToFavoritesMsg, MainFormStrings.AddToFavoritesTitle, MessageBoxButtons.YesNo);
                        if (msgForm.ShowDialog((MainForm)ParentForm) == DialogResult.Yes)
                        {
                            if (node.Tag is Competition)
                            {
                                ((MainForm)ParentForm).ucSidebar.ucFavorites.AddFavoriteCompetiton(eventType, ((Competition)node.Tag));
                            }
                            else
                            {
                                ((MainForm)ParentForm).ucSidebar.ucFavorites.AddFavoriteVenue(eventType, ((VenueResult)node.Tag));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm) ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        #endregion

        #region marketsTreeView_NodeMouseClick

        /// <summary>
        /// Right-clicking does not select a node by default, so without this the league menu would
        /// act on whatever node was left-clicked last. The selection also raises AfterSelect.
        /// </summary>
        private void marketsTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                marketsTreeView.SelectedNode = e.Node;
            }
        }

        #endregion

        #region titleButton_MouseEnter

        /// <summary>
        /// Hover feedback applies only while collapsed; when expanded, the hover image is already
        /// the fixed background.
        /// </summary>
        private void titleButton_MouseEnter(object sender, EventArgs e)
        {
            if (!isExpanded)
            {
                titleButton.BackgroundImage = Resources.base_lista_extensivel_hv;
            }
        }

        #endregion
        #region titleButton_MouseLeave

        /// <summary>
        /// Restores the normal background only while collapsed, mirroring the enter handler.
        /// </summary>
        private void titleButton_MouseLeave(object sender, EventArgs e)
        {
            if (!isExpanded)
            {
                titleButton.BackgroundImage = Resources.base_lista_extensivel1;
            }
        }

        #endregion
    }
}
