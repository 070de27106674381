namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCLeague
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLeague));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.liveNowDataGridView = new System.Windows.Forms.DataGridView();
            this.marketsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeLabel = new System.Windows.Forms.Label();
            this.MarketId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarketHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParentId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wallet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveNowDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.content_league;
            this.panel1.Controls.Add(this.titleLabel);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // titleLabel
            // 
            this.titleLabel.AllowDrop = true;
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.ImageList = this.imageList2;
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.DragDrop += new System.Windows.Forms.DragEventHandler(this.titleLabel_DragDrop);
            this.titleLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.titleLabel_MouseDown);
            this.titleLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.titleLabel_MouseMove);
            this.titleLabel.Click += new System.EventHandler(this.titleLabel_Click);
            this.titleLabel.DragEnter += new System.Windows.Forms.DragEventHandler(this.titleLabel_DragEnter);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "close_sublista.png");
            this.imageList2.Images.SetKeyName(1, "open_sublista.png");
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::CALTADEX.WindowsApp.Properties.Resources.right_left;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::CALTADEX.WindowsApp.Properties.Resources.left_league;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(163)))), ((int)(((byte)(169)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(163)))), ((int)(((byte)(169)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.liveNowDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.liveNowDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.liveNowDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MarketId,
            this.MarketHour,
            this.SelectionName,
            this.Date,
            this.ParentId,
            this.Wallet});
            this.liveNowDataGridView.ContextMenuStrip = this.marketsContextMenuStrip;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(85)))), ((int)(((byte)(104)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.liveNowDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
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
            this.liveNowDataGridView.ShowCellToolTips = false;
            this.liveNowDataGridView.ShowEditingIcon = false;
            this.liveNowDataGridView.ShowRowErrors = false;
            this.liveNowDataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.liveNowDataGridView_MouseDown);
            this.liveNowDataGridView.MouseLeave += new System.EventHandler(this.liveNowDataGridView_MouseLeave);
            this.liveNowDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.liveNowDataGridView_CellClick);
            this.liveNowDataGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.liveNowDataGridView_Paint);
            this.liveNowDataGridView.MouseEnter += new System.EventHandler(this.liveNowDataGridView_MouseEnter);
            // 
            // marketsContextMenuStrip
            // 
            this.marketsContextMenuStrip.Name = "marketsContextMenuStrip";
            resources.ApplyResources(this.marketsContextMenuStrip, "marketsContextMenuStrip");
            // 
            // removeLabel
            // 
            resources.ApplyResources(this.removeLabel, "removeLabel");
            this.removeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.removeLabel.Name = "removeLabel";
            this.removeLabel.MouseLeave += new System.EventHandler(this.link_MouseLeave);
            this.removeLabel.Click += new System.EventHandler(this.closeImageButton_Click);
            this.removeLabel.MouseEnter += new System.EventHandler(this.link_MouseEnter);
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
            this.MarketHour.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MarketHour.DataPropertyName = "DateText";
            resources.ApplyResources(this.MarketHour, "MarketHour");
            this.MarketHour.Name = "MarketHour";
            this.MarketHour.ReadOnly = true;
            this.MarketHour.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MarketHour.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectionName
            // 
            this.SelectionName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SelectionName.DataPropertyName = "NameText";
            resources.ApplyResources(this.SelectionName, "SelectionName");
            this.SelectionName.Name = "SelectionName";
            this.SelectionName.ReadOnly = true;
            this.SelectionName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectionName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // UCLeague
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.Controls.Add(this.removeLabel);
            this.Controls.Add(this.liveNowDataGridView);
            this.Controls.Add(this.panel1);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCLeague";
            this.Load += new System.EventHandler(this.UCLeague_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveNowDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.DataGridView liveNowDataGridView;
        private System.Windows.Forms.ContextMenuStrip marketsContextMenuStrip;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Label removeLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketId;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketHour;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParentId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Wallet;

    }
}
