/*
 * Shows a collapsible list of one event's markets that start within the next three hours, taken
 * from the main form's AllMarkets. Left-clicking a row opens that market through the main form.
 * Right-clicking a row sends an asynchronous catalogue request for the row's ParentId. The
 * callback fills the context menu with markets that start at exactly the row's date, and choosing
 * one opens it. Handlers that use data or the network cast ParentForm to MainForm or BaseForm, and
 * they report exceptions to the form's error list instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Util;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;
using TL.BetfairAPI;
using CALTADEX.WindowsApp.UserControls;


namespace CALTADEX.WindowsApp.UserControls
{
    public class UCNextMarkets : UserControl
    {
        /// <summary>
        /// Used by the catalogue callback to call itself again on the UI thread when the result
        /// arrives on another thread.
        /// </summary>
        private delegate void ListMarketCatalogueAsyncCallbackDelegate(IAsyncResult result);

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private ContextMenuStrip marketsContextMenuStrip;
        private ImageList imageList2;
        private Button titleButton;
        private DataGridView liveNowDataGridView;
        private DataGridViewTextBoxColumn MarketId;
        private DataGridViewTextBoxColumn MarketHour;
        private DataGridViewTextBoxColumn SelectionName;
        private DataGridViewTextBoxColumn Date;
        private DataGridViewTextBoxColumn ParentId;
        private DataGridViewTextBoxColumn Wallet;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCNextMarkets));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            this.marketsContextMenuStrip = new ContextMenuStrip(this.components);
            this.imageList2 = new ImageList(this.components);
            this.titleButton = new Button();
            this.liveNowDataGridView = new DataGridView();
            this.MarketId = new DataGridViewTextBoxColumn();
            this.MarketHour = new DataGridViewTextBoxColumn();
            this.SelectionName = new DataGridViewTextBoxColumn();
            this.Date = new DataGridViewTextBoxColumn();
            this.ParentId = new DataGridViewTextBoxColumn();
            this.Wallet = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.liveNowDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // marketsContextMenuStrip
            // 
            this.marketsContextMenuStrip.Name = "marketsContextMenuStrip";
            resources.ApplyResources(this.marketsContextMenuStrip, "marketsContextMenuStrip");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "close_sublista.png");
            this.imageList2.Images.SetKeyName(1, "open_sublista.png");
            // 
            // titleButton
            // 
            resources.ApplyResources(this.titleButton, "titleButton");
            this.titleButton.BackColor = Color.FromArgb(32, 39, 49);
            this.titleButton.BackgroundImage = Properties.Resources.base_aba;
            this.titleButton.FlatAppearance.BorderSize = 0;
            this.titleButton.FlatAppearance.MouseDownBackColor = Color.FromArgb(96, 122, 139);
            this.titleButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(96, 122, 139);
            this.titleButton.ForeColor = Color.White;
            this.titleButton.ImageList = this.imageList2;
            this.titleButton.Name = "titleButton";
            this.titleButton.UseVisualStyleBackColor = false;
            this.titleButton.Click += new EventHandler(this.toggleSubMenu_Click);
            // 
            // liveNowDataGridView
            // 
            this.liveNowDataGridView.AllowUserToAddRows = false;
            this.liveNowDataGridView.AllowUserToDeleteRows = false;
            this.liveNowDataGridView.AllowUserToResizeColumns = false;
            this.liveNowDataGridView.AllowUserToResizeRows = false;
            this.liveNowDataGridView.BackgroundColor = Color.FromArgb(56, 67, 81);
            this.liveNowDataGridView.BorderStyle = BorderStyle.None;
            this.liveNowDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.liveNowDataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = Color.FromArgb(56, 67, 81);
            headerCellStyle.Font = new Font("Arial", 8.25F);
            headerCellStyle.ForeColor = Color.FromArgb(152, 163, 169);
            headerCellStyle.SelectionBackColor = Color.FromArgb(56, 67, 81);
            headerCellStyle.SelectionForeColor = Color.FromArgb(152, 163, 169);
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.liveNowDataGridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
            resources.ApplyResources(this.liveNowDataGridView, "liveNowDataGridView");
            this.liveNowDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.liveNowDataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.MarketId,
                this.MarketHour,
                this.SelectionName,
                this.Date,
                this.ParentId,
                this.Wallet});
            this.liveNowDataGridView.ContextMenuStrip = this.marketsContextMenuStrip;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.FromArgb(72, 85, 104);
            defaultCellStyle.Font = new Font("Arial", 8.25F);
            defaultCellStyle.ForeColor = Color.White;
            defaultCellStyle.Padding = new Padding(5, 0, 5, 0);
            defaultCellStyle.SelectionBackColor = Color.FromArgb(56, 67, 81);
            defaultCellStyle.SelectionForeColor = Color.White;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.liveNowDataGridView.DefaultCellStyle = defaultCellStyle;
            this.liveNowDataGridView.EnableHeadersVisualStyles = false;
            this.liveNowDataGridView.GridColor = Color.FromArgb(56, 67, 81);
            this.liveNowDataGridView.MultiSelect = false;
            this.liveNowDataGridView.Name = "liveNowDataGridView";
            this.liveNowDataGridView.ReadOnly = true;
            this.liveNowDataGridView.RowHeadersVisible = false;
            this.liveNowDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.liveNowDataGridView.RowTemplate.Height = 24;
            this.liveNowDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.liveNowDataGridView.ShowCellErrors = false;
            this.liveNowDataGridView.ShowCellToolTips = false;
            this.liveNowDataGridView.ShowEditingIcon = false;
            this.liveNowDataGridView.ShowRowErrors = false;
            this.liveNowDataGridView.MouseDown += new MouseEventHandler(this.liveNowDataGridView_MouseDown);
            this.liveNowDataGridView.MouseLeave += new EventHandler(this.liveNowDataGridView_MouseLeave);
            this.liveNowDataGridView.CellClick += new DataGridViewCellEventHandler(this.liveNowDataGridView_CellClick);
            this.liveNowDataGridView.Paint += new PaintEventHandler(this.liveNowDataGridView_Paint);
            this.liveNowDataGridView.MouseEnter += new EventHandler(this.liveNowDataGridView_MouseEnter);
            // 
            // MarketId
            // 
            this.MarketId.DataPropertyName = "Id";
            resources.ApplyResources(this.MarketId, "MarketId");
            this.MarketId.Name = "MarketId";
            this.MarketId.ReadOnly = true;
            // 
            // MarketHour
            // 
            this.MarketHour.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.MarketHour.DataPropertyName = "Hour";
            resources.ApplyResources(this.MarketHour, "MarketHour");
            this.MarketHour.Name = "MarketHour";
            this.MarketHour.ReadOnly = true;
            this.MarketHour.Resizable = DataGridViewTriState.False;
            this.MarketHour.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectionName
            // 
            this.SelectionName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.SelectionName.DataPropertyName = "NameText";
            resources.ApplyResources(this.SelectionName, "SelectionName");
            this.SelectionName.Name = "SelectionName";
            this.SelectionName.ReadOnly = true;
            this.SelectionName.Resizable = DataGridViewTriState.False;
            this.SelectionName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Date
            // 
            this.Date.DataPropertyName = "Date";
            resources.ApplyResources(this.Date, "Date");
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            // 
            // ParentId
            // 
            this.ParentId.DataPropertyName = "ParentId";
            resources.ApplyResources(this.ParentId, "ParentId");
            this.ParentId.Name = "ParentId";
            this.ParentId.ReadOnly = true;
            // 
            // Wallet
            // 
            this.Wallet.DataPropertyName = "Wallet";
            resources.ApplyResources(this.Wallet, "Wallet");
            this.Wallet.Name = "Wallet";
            this.Wallet.ReadOnly = true;
            // 
            // UCNextMarkets
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(56, 67, 81);
            this.Controls.Add(this.liveNowDataGridView);
            this.Controls.Add(this.titleButton);
            resources.ApplyResources(this, "$this");
            this.ForeColor = Color.White;
            this.Name = "UCNextMarkets";
            this.Load += new EventHandler(this.UCNextMarkets_Load);
            ((System.ComponentModel.ISupportInitialize)(this.liveNowDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public UCNextMarkets()
        {
            InitializeComponent();
        }  

        private void UCNextMarkets_Load(object sender, System.EventArgs e)
        {
            // The columns are declared in the designer and bound through DataPropertyName, so
            // auto-generation stays off to avoid an extra column for every Market property.
            liveNowDataGridView.AutoGenerateColumns = false;      
        }

        public void Locked()
        {
            
        }        

        public void toggleSubMenu_Click(object sender, System.EventArgs e)
        {
            SuspendLayout();          
            
            // Any height above 30 counts as expanded. From 187 the button shows image 1 and the
            // control shrinks to 30; from 30 it shows image 0 and grows to 187.
            titleButton.ImageIndex = this.Height > 30 ? 1 : 0; 
            Height = this.Height > 30 ? 30 : 187;
            
            ResumeLayout();

            if (this.Height == 30)
            {
                // 157 is 187 minus 30. The parent shrinks by that amount only when collapsing;
                // this method does not grow the parent on expand.
                this.Parent.Height -= 157; 
            }
            
            liveNowDataGridView.ClearSelection();
        }

        public void Render(string eventTypeName, string eventTypeId)
        { 
            try
            {              
                liveNowDataGridView.SuspendLayout();
                liveNowDataGridView.AutoGenerateColumns = false;
                // The event id is matched against Market.EventId. There is no lower time bound, so
                // markets that have already started stay listed; at 14:00 a 16:59 market appears
                // and a 17:01 one does not. ToList is needed because DataSource accepts a list but
                // not a lazy query.
                liveNowDataGridView.DataSource = ((MainForm)ParentForm).AllMarkets.Where(l => l.EventId == eventTypeId && l.Date < DateTime.Now.AddHours(3)).OrderBy(l => l.Date).ToList<Betfair.Market>();
                liveNowDataGridView.AllowUserToAddRows = false;
                liveNowDataGridView.ClearSelection();
                liveNowDataGridView.ResumeLayout();
            }
            catch (Exception ex)
            {
                // When the control has no parent form, the exception is dropped.
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }
            
        private void liveNowDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Right and middle clicks are MouseDown's (Mono raises CellClick for them too).
                if ((Control.MouseButtons & (MouseButtons.Right | MouseButtons.Middle)) == 0 && e.RowIndex >= 0 && liveNowDataGridView.Rows.Count > e.RowIndex && liveNowDataGridView.Rows[e.RowIndex].Cells.Count > 0 && liveNowDataGridView.Rows[e.RowIndex].Cells[0] != null)
                {
                    // Cell 0 is the MarketId column bound to Id. Its value is passed with the
                    // row's Wallet text to open the market; an empty id does nothing.
                    string value = liveNowDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();

                    if (!string.IsNullOrEmpty(value))
                    {
                        ((MainForm)ParentForm).GetMarketAsyncRequest(value, liveNowDataGridView.Rows[e.RowIndex].Cells["Wallet"].Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        private void liveNowDataGridView_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // A null DataSource means Render has not run yet, so a loading message is drawn. A
            // bound but empty list gets the empty-list message instead. Both are drawn at (7, 27),
            // below the header row.
            if (dgv.DataSource == null)
            {
                Graphics g = e.Graphics;
                {
                    System.Drawing.Font serifFont = new System.Drawing.Font("Arial", 9F, GraphicsUnit.Point);

                    g.DrawString(MainFormStrings.UpdateList, serifFont, Brushes.White, 7, 27);

                }
            }
            else if (dgv.Rows.Count == 0)
            {
                Graphics g = e.Graphics;
                {
                    System.Drawing.Font serifFont = new System.Drawing.Font("Arial", 9F, GraphicsUnit.Point);

                    g.DrawString(MainFormStrings.EmptyList, serifFont, Brushes.White, 7, 27);
                }
            }
        }

        private void liveNowDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    DataGridView.HitTestInfo hittest = liveNowDataGridView.HitTest(e.X, e.Y);

                    if (hittest.Type == DataGridViewHitTestType.Cell)
                    {
                        // Right-clicking an unselected row moves the selection to it, so the
                        // highlighted row matches the market list the menu will show.
                        if (hittest.RowIndex >= 0 && !liveNowDataGridView.Rows[hittest.RowIndex].Selected)
                        {
                            liveNowDataGridView.ClearSelection();
                            liveNowDataGridView.Rows[hittest.RowIndex].Selected = true;
                        }
                        
                        // A null ParentId cell throws here and is caught below; an empty one sends
                        // no request.
                        string parentId = liveNowDataGridView.Rows[hittest.RowIndex].Cells["ParentId"].Value.ToString();

                        if (!string.IsNullOrEmpty(parentId))
                        {
                            // The row's start time becomes the request's async state so the
                            // callback can keep only markets starting at that moment. A Wallet
                            // value of "AUS" sets the flag.
                            DateTime date = (DateTime)liveNowDataGridView.Rows[hittest.RowIndex].Cells["Date"].Value;                                                       

                            ListMarketCatalogueAsyncRequest(parentId, date, liveNowDataGridView.Rows[hittest.RowIndex].Cells["Wallet"].Value.ToString().Equals("AUS"));
                        }                       
                    }
                }                
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        #region Network

        /// <summary>
        /// Counts one API call on the user and replaces the menu items with a wait message at once,
        /// since the menu may open before the reply arrives.
        /// </summary>
        IAsyncResult ListMarketCatalogueAsyncRequest(string eventId, DateTime startDate, bool isAUSWallet)
        {
            ((MainForm)ParentForm).User.APIs++;
            marketsContextMenuStrip.Items.Clear();
            marketsContextMenuStrip.Items.Add(new ToolStripMenuItem(MainFormStrings.WaitMsg));

            MarketFilter mf = new MarketFilter();
            // Asks for every market of one event. Only the description projection is requested,
            // because the callback reads Description.MarketTime.
            mf.EventIds = new HashSet<string>() { eventId };
            
            HashSet<MarketProjection> mp = new HashSet<MarketProjection>();
            mp.Add(MarketProjection.MARKET_DESCRIPTION);
            
            return ((MainForm)ParentForm).BetfairClient.BeginListMarketCatalogue(mf, mp,MarketSort.FIRST_TO_START, isAUSWallet, ListMarketCatalogueAsyncCallback, startDate);
        }        

        void ListMarketCatalogueAsyncCallback(IAsyncResult result)
        {
            // Invoke blocks the calling thread until the re-entered call finishes on the UI
            // thread, where InvokeRequired is false and the else branch runs.
            if (InvokeRequired)
            {
                try
                {
                    ListMarketCatalogueAsyncCallbackDelegate d = new ListMarketCatalogueAsyncCallbackDelegate(ListMarketCatalogueAsyncCallback);

                    this.Invoke(d, new object[] { result });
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

                IList<MarketCatalogue> mCs;
                
                try
                {                    
                    mCs = ((MainForm)ParentForm).BetfairClient.EndListMarketCatalogue(result);

                    DateTime date = DateTime.MinValue;
                    // If the state is missing or not a DateTime, date stays MinValue, so only
                    // markets timed at MinValue would match.
                    if (result.AsyncState != null && result.AsyncState is DateTime)
                    {
                        date = (DateTime)result.AsyncState;
                    }

                    marketsContextMenuStrip.SuspendLayout();                   
                    // Removes the wait message before adding the results.
                    marketsContextMenuStrip.Items.Clear();

                    // Equality is exact: a row at 15:30:00 keeps only catalogues timed 15:30:00.
                    // Every kept item therefore has the same MarketTime, so ThenBy on MarketName
                    // decides the order.
                    foreach (MarketCatalogue mc in mCs.Where(l=> l.Description.MarketTime == date).OrderBy(l => l.Description.MarketTime).ThenBy(l => l.MarketName))
                    {
                        ToolStripMenuItem currentMenuItem = new ToolStripMenuItem(mc.MarketName);
                        // The menu click handler reads the catalogue back from Tag.
                        currentMenuItem.Tag = mc;
                        currentMenuItem.Click += new EventHandler(oToolStripMenuItem_Click);
                        marketsContextMenuStrip.Items.Add(currentMenuItem);                        
                    }
                    marketsContextMenuStrip.ResumeLayout();                    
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

        void oToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The wallet follows from the id prefix: "1.123" starts with "1." and gives "UK"; any
            // other id, such as "2.456", gives "AUS".
            MarketCatalogue mC = (MarketCatalogue)((ToolStripMenuItem)sender).Tag;          
            ((MainForm)ParentForm).GetMarketAsyncRequest(mC.MarketId, mC.MarketId.IndexOf("1.") == 0 ? "UK" : "AUS");
        }
       
        #endregion

        private void liveNowDataGridView_MouseEnter(object sender, EventArgs e)
        {
            // Focus moves to the grid while the pointer is over it and back to the title button
            // when it leaves.
            liveNowDataGridView.Focus();
        }

        private void liveNowDataGridView_MouseLeave(object sender, EventArgs e)
        {
            titleButton.Focus();
        }
    }
}
