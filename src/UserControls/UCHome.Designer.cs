namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCHome
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCHome));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ucLiveNow = new CALTADEX.WindowsApp.UserControls.UCLiveNow();
            this.panel1 = new System.Windows.Forms.Panel();
            this.searchPictureBox = new System.Windows.Forms.PictureBox();
            this.filterLabel = new System.Windows.Forms.Label();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.liveNowDataGridView = new System.Windows.Forms.DataGridView();
            this.MarketId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarketStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.MarketHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HasVideo = new System.Windows.Forms.DataGridViewImageColumn();
            this.MarketType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameLive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarketDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Matched = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParentId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wallet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.marketsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.headerPanel = new System.Windows.Forms.Panel();
            this.titlePictureBox = new System.Windows.Forms.PictureBox();
            this.eventsLabel = new System.Windows.Forms.Label();
            this.afterImageButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.tomorroyImageButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.todayImageButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.liveNowLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucMarketTree = new CALTADEX.WindowsApp.UserControls.UCMarketTree();
            this.ucResults = new CALTADEX.WindowsApp.UserControls.UCResults();
            this.contentTableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveNowDataGridView)).BeginInit();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afterImageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tomorroyImageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.todayImageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentTableLayoutPanel
            // 
            resources.ApplyResources(this.contentTableLayoutPanel, "contentTableLayoutPanel");
            this.contentTableLayoutPanel.Controls.Add(this.ucLiveNow, 0, 1);
            this.contentTableLayoutPanel.Controls.Add(this.panel1, 1, 0);
            this.contentTableLayoutPanel.Controls.Add(this.panel2, 0, 0);
            this.contentTableLayoutPanel.Name = "contentTableLayoutPanel";
            // 
            // ucLiveNow
            // 
            resources.ApplyResources(this.ucLiveNow, "ucLiveNow");
            this.ucLiveNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.ucLiveNow.ForeColor = System.Drawing.Color.White;
            this.ucLiveNow.Name = "ucLiveNow";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.panel1.Controls.Add(this.searchPictureBox);
            this.panel1.Controls.Add(this.filterLabel);
            this.panel1.Controls.Add(this.searchTextBox);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.liveNowDataGridView);
            this.panel1.Controls.Add(this.headerPanel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // searchPictureBox
            // 
            resources.ApplyResources(this.searchPictureBox, "searchPictureBox");
            this.searchPictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.search;
            this.searchPictureBox.Name = "searchPictureBox";
            this.searchPictureBox.TabStop = false;
            // 
            // filterLabel
            // 
            resources.ApplyResources(this.filterLabel, "filterLabel");
            this.filterLabel.BackColor = System.Drawing.Color.Transparent;
            this.filterLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.filterLabel.Name = "filterLabel";
            this.filterLabel.MouseLeave += new System.EventHandler(this.filter_MouseLeave);
            this.filterLabel.Click += new System.EventHandler(this.filterLabel_Click);
            this.filterLabel.MouseEnter += new System.EventHandler(this.filter_MouseEnter);
            // 
            // searchTextBox
            // 
            resources.ApplyResources(this.searchTextBox, "searchTextBox");
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.TextChanged += new System.EventHandler(this.searchTextBox_TextChanged);
            this.searchTextBox.Leave += new System.EventHandler(this.searchTextBox_Leave);
            this.searchTextBox.Enter += new System.EventHandler(this.searchTextBox_Enter);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(163)))), ((int)(((byte)(169)))));
            this.panel3.Name = "panel3";
            // 
            // liveNowDataGridView
            // 
            this.liveNowDataGridView.AllowUserToAddRows = false;
            this.liveNowDataGridView.AllowUserToDeleteRows = false;
            this.liveNowDataGridView.AllowUserToResizeColumns = false;
            this.liveNowDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.liveNowDataGridView, "liveNowDataGridView");
            this.liveNowDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.liveNowDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.liveNowDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.liveNowDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(163)))), ((int)(((byte)(169)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(163)))), ((int)(((byte)(169)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.liveNowDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.liveNowDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.liveNowDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MarketId,
            this.MarketStatus,
            this.MarketHour,
            this.HasVideo,
            this.MarketType,
            this.NameLive,
            this.MarketDetail,
            this.Matched,
            this.Date,
            this.ParentId,
            this.Wallet});
            this.liveNowDataGridView.ContextMenuStrip = this.marketsContextMenuStrip;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(85)))), ((int)(((byte)(104)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.liveNowDataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.liveNowDataGridView.EnableHeadersVisualStyles = false;
            this.liveNowDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.liveNowDataGridView.MultiSelect = false;
            this.liveNowDataGridView.Name = "liveNowDataGridView";
            this.liveNowDataGridView.ReadOnly = true;
            this.liveNowDataGridView.RowHeadersVisible = false;
            this.liveNowDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.liveNowDataGridView.RowTemplate.Height = 24;
            this.liveNowDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.liveNowDataGridView.ShowCellErrors = false;
            this.liveNowDataGridView.ShowEditingIcon = false;
            this.liveNowDataGridView.ShowRowErrors = false;
            this.liveNowDataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.liveNowDataGridView_MouseDown);
            this.liveNowDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.liveNowDataGridView_ColumnHeaderMouseClick);
            this.liveNowDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.liveNowDataGridView_CellFormatting);
            this.liveNowDataGridView.MouseLeave += new System.EventHandler(this.liveNowDataGridView_MouseLeave);
            this.liveNowDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.liveNowDataGridView_CellClick);
            this.liveNowDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.liveNowDataGridView_DataError);
            this.liveNowDataGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.liveNowDataGridView_Paint);
            this.liveNowDataGridView.MouseEnter += new System.EventHandler(this.liveNowDataGridView_MouseEnter);
            // 
            // MarketId
            // 
            this.MarketId.DataPropertyName = "Id";
            resources.ApplyResources(this.MarketId, "MarketId");
            this.MarketId.Name = "MarketId";
            this.MarketId.ReadOnly = true;
            // 
            // MarketStatus
            // 
            this.MarketStatus.DataPropertyName = "StatusImage";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = "System.Drawing.Bitmap";
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.MarketStatus.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.MarketStatus, "MarketStatus");
            this.MarketStatus.Name = "MarketStatus";
            this.MarketStatus.ReadOnly = true;
            this.MarketStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // MarketHour
            // 
            this.MarketHour.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MarketHour.DataPropertyName = "Hour";
            resources.ApplyResources(this.MarketHour, "MarketHour");
            this.MarketHour.Name = "MarketHour";
            this.MarketHour.ReadOnly = true;
            this.MarketHour.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MarketHour.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HasVideo
            // 
            this.HasVideo.DataPropertyName = "HasVideoImage";
            resources.ApplyResources(this.HasVideo, "HasVideo");
            this.HasVideo.Name = "HasVideo";
            this.HasVideo.ReadOnly = true;
            this.HasVideo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // MarketType
            // 
            this.MarketType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MarketType.DataPropertyName = "EventName";
            resources.ApplyResources(this.MarketType, "MarketType");
            this.MarketType.Name = "MarketType";
            this.MarketType.ReadOnly = true;
            this.MarketType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MarketType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NameLive
            // 
            this.NameLive.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.NameLive.DataPropertyName = "Name";
            resources.ApplyResources(this.NameLive, "NameLive");
            this.NameLive.Name = "NameLive";
            this.NameLive.ReadOnly = true;
            this.NameLive.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.NameLive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MarketDetail
            // 
            this.MarketDetail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MarketDetail.DataPropertyName = "Detail";
            resources.ApplyResources(this.MarketDetail, "MarketDetail");
            this.MarketDetail.Name = "MarketDetail";
            this.MarketDetail.ReadOnly = true;
            this.MarketDetail.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MarketDetail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Matched
            // 
            this.Matched.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Matched.DataPropertyName = "TotalMatchedText";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Matched.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.Matched, "Matched");
            this.Matched.Name = "Matched";
            this.Matched.ReadOnly = true;
            this.Matched.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Matched.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // marketsContextMenuStrip
            // 
            this.marketsContextMenuStrip.Name = "marketsContextMenuStrip";
            resources.ApplyResources(this.marketsContextMenuStrip, "marketsContextMenuStrip");
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            resources.ApplyResources(this.headerPanel, "headerPanel");
            this.headerPanel.Controls.Add(this.titlePictureBox);
            this.headerPanel.Controls.Add(this.eventsLabel);
            this.headerPanel.Controls.Add(this.afterImageButton);
            this.headerPanel.Controls.Add(this.tomorroyImageButton);
            this.headerPanel.Controls.Add(this.todayImageButton);
            this.headerPanel.Controls.Add(this.pictureBox2);
            this.headerPanel.Controls.Add(this.pictureBox1);
            this.headerPanel.Controls.Add(this.liveNowLabel);
            this.headerPanel.Name = "headerPanel";
            // 
            // titlePictureBox
            // 
            this.titlePictureBox.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.titlePictureBox, "titlePictureBox");
            this.titlePictureBox.Name = "titlePictureBox";
            this.titlePictureBox.TabStop = false;
            // 
            // eventsLabel
            // 
            resources.ApplyResources(this.eventsLabel, "eventsLabel");
            this.eventsLabel.BackColor = System.Drawing.Color.Transparent;
            this.eventsLabel.Name = "eventsLabel";
            // 
            // afterImageButton
            // 
            resources.ApplyResources(this.afterImageButton, "afterImageButton");
            this.afterImageButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(55)))), ((int)(((byte)(73)))));
            this.afterImageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.afterImageButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.afterImageButton.DownImage = null;
            this.afterImageButton.HoverImage = ((System.Drawing.Image)(resources.GetObject("afterImageButton.HoverImage")));
            this.afterImageButton.Name = "afterImageButton";
            this.afterImageButton.NormalImage = ((System.Drawing.Image)(resources.GetObject("afterImageButton.NormalImage")));
            this.afterImageButton.TabStop = false;
            this.afterImageButton.Tag = "2";
            this.afterImageButton.TextColor = System.Drawing.Color.White;
            this.afterImageButton.Click += new System.EventHandler(this.day_Click);
            // 
            // tomorroyImageButton
            // 
            resources.ApplyResources(this.tomorroyImageButton, "tomorroyImageButton");
            this.tomorroyImageButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(55)))), ((int)(((byte)(73)))));
            this.tomorroyImageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tomorroyImageButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.tomorroyImageButton.DownImage = null;
            this.tomorroyImageButton.HoverImage = ((System.Drawing.Image)(resources.GetObject("tomorroyImageButton.HoverImage")));
            this.tomorroyImageButton.Name = "tomorroyImageButton";
            this.tomorroyImageButton.NormalImage = ((System.Drawing.Image)(resources.GetObject("tomorroyImageButton.NormalImage")));
            this.tomorroyImageButton.TabStop = false;
            this.tomorroyImageButton.Tag = "1";
            this.tomorroyImageButton.TextColor = System.Drawing.Color.White;
            this.tomorroyImageButton.Click += new System.EventHandler(this.day_Click);
            // 
            // todayImageButton
            // 
            resources.ApplyResources(this.todayImageButton, "todayImageButton");
            this.todayImageButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(55)))), ((int)(((byte)(73)))));
            this.todayImageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.todayImageButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.todayImageButton.DownImage = null;
            this.todayImageButton.HoverImage = ((System.Drawing.Image)(resources.GetObject("todayImageButton.HoverImage")));
            this.todayImageButton.Name = "todayImageButton";
            this.todayImageButton.NormalImage = ((System.Drawing.Image)(resources.GetObject("todayImageButton.NormalImage")));
            this.todayImageButton.TabStop = false;
            this.todayImageButton.Tag = "0";
            this.todayImageButton.TextColor = System.Drawing.Color.White;
            this.todayImageButton.Click += new System.EventHandler(this.day_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // liveNowLabel
            // 
            resources.ApplyResources(this.liveNowLabel, "liveNowLabel");
            this.liveNowLabel.BackColor = System.Drawing.Color.Transparent;
            this.liveNowLabel.Name = "liveNowLabel";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucMarketTree);
            this.panel2.Controls.Add(this.ucResults);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.contentTableLayoutPanel.SetRowSpan(this.panel2, 2);
            // 
            // ucMarketTree
            // 
            this.ucMarketTree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            resources.ApplyResources(this.ucMarketTree, "ucMarketTree");
            this.ucMarketTree.ForeColor = System.Drawing.Color.White;
            this.ucMarketTree.Name = "ucMarketTree";
            // 
            // ucResults
            // 
            this.ucResults.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            resources.ApplyResources(this.ucResults, "ucResults");
            this.ucResults.ForeColor = System.Drawing.Color.White;
            this.ucResults.Name = "ucResults";
            // 
            // UCHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            this.Controls.Add(this.contentTableLayoutPanel);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCHome";
            this.Load += new System.EventHandler(this.UCHome_Load);
            this.contentTableLayoutPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveNowDataGridView)).EndInit();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afterImageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tomorroyImageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.todayImageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel contentTableLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip marketsContextMenuStrip;
        private System.Windows.Forms.DataGridView liveNowDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketId;
        private System.Windows.Forms.DataGridViewImageColumn MarketStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketHour;
        private System.Windows.Forms.DataGridViewImageColumn HasVideo;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketType;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameLive;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Matched;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParentId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Wallet;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label liveNowLabel;
        private CustomControls.ImageButton todayImageButton;
        private CustomControls.ImageButton afterImageButton;
        private CustomControls.ImageButton tomorroyImageButton;
        private System.Windows.Forms.Label eventsLabel;
        private System.Windows.Forms.PictureBox titlePictureBox;
        public System.Windows.Forms.Panel headerPanel;
        public UCLiveNow ucLiveNow;
        private System.Windows.Forms.Panel panel2;
        public UCMarketTree ucMarketTree;
        private UCResults ucResults;
        private System.Windows.Forms.Label filterLabel;
        private System.Windows.Forms.TextBox searchTextBox;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox searchPictureBox;
    }
}
