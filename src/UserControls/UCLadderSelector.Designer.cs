namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCLadderSelector
    {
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

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLadderSelector));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.marketDataGridView = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setLadder1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setLadder2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setLadder3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setLadder4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setLadder5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titleButton = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.definirLadderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarketName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BackOdd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LayOdd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LadderIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Handicap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.marketDataGridView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            //
            // marketDataGridView
            //
            this.marketDataGridView.AllowUserToAddRows = false;
            this.marketDataGridView.AllowUserToDeleteRows = false;
            this.marketDataGridView.AllowUserToResizeColumns = false;
            this.marketDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.marketDataGridView, "marketDataGridView");
            this.marketDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.marketDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.marketDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.marketDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.marketDataGridView.ColumnHeadersVisible = false;
            this.marketDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.MarketName,
            this.BackOdd,
            this.LayOdd,
            this.ProfitText,
            this.LadderIndex,
            this.Handicap});
            this.marketDataGridView.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.marketDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.marketDataGridView.EnableHeadersVisualStyles = false;
            this.marketDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.marketDataGridView.MultiSelect = false;
            this.marketDataGridView.Name = "marketDataGridView";
            this.marketDataGridView.RowHeadersVisible = false;
            this.marketDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.marketDataGridView.RowTemplate.DividerHeight = 1;
            this.marketDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.marketDataGridView.ShowCellErrors = false;
            this.marketDataGridView.ShowCellToolTips = false;
            this.marketDataGridView.ShowEditingIcon = false;
            this.marketDataGridView.ShowRowErrors = false;
            this.marketDataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.marketDataGridView_MouseDown);
            this.marketDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.marketDataGridView_CellFormatting);
            this.marketDataGridView.MouseLeave += new System.EventHandler(this.marketDataGridView_MouseLeave);
            this.marketDataGridView.MouseEnter += new System.EventHandler(this.marketDataGridView_MouseEnter);
            //
            // contextMenuStrip1
            //
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setLadder1ToolStripMenuItem,
            this.setLadder2ToolStripMenuItem,
            this.setLadder3ToolStripMenuItem,
            this.setLadder4ToolStripMenuItem,
            this.setLadder5ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            //
            // setLadder1ToolStripMenuItem
            //
            this.setLadder1ToolStripMenuItem.Name = "setLadder1ToolStripMenuItem";
            resources.ApplyResources(this.setLadder1ToolStripMenuItem, "setLadder1ToolStripMenuItem");
            this.setLadder1ToolStripMenuItem.Click += new System.EventHandler(this.setLadder1ToolStripMenuItem_Click);
            //
            // setLadder2ToolStripMenuItem
            //
            this.setLadder2ToolStripMenuItem.Name = "setLadder2ToolStripMenuItem";
            resources.ApplyResources(this.setLadder2ToolStripMenuItem, "setLadder2ToolStripMenuItem");
            this.setLadder2ToolStripMenuItem.Click += new System.EventHandler(this.setLadder2ToolStripMenuItem_Click);
            //
            // setLadder3ToolStripMenuItem
            //
            this.setLadder3ToolStripMenuItem.Name = "setLadder3ToolStripMenuItem";
            resources.ApplyResources(this.setLadder3ToolStripMenuItem, "setLadder3ToolStripMenuItem");
            this.setLadder3ToolStripMenuItem.Click += new System.EventHandler(this.setLadder3ToolStripMenuItem_Click);
            //
            // setLadder4ToolStripMenuItem
            //
            this.setLadder4ToolStripMenuItem.Name = "setLadder4ToolStripMenuItem";
            resources.ApplyResources(this.setLadder4ToolStripMenuItem, "setLadder4ToolStripMenuItem");
            this.setLadder4ToolStripMenuItem.Click += new System.EventHandler(this.setLadder4ToolStripMenuItem_Click);
            //
            // setLadder5ToolStripMenuItem
            //
            this.setLadder5ToolStripMenuItem.Name = "setLadder5ToolStripMenuItem";
            resources.ApplyResources(this.setLadder5ToolStripMenuItem, "setLadder5ToolStripMenuItem");
            this.setLadder5ToolStripMenuItem.Click += new System.EventHandler(this.setLadder5ToolStripMenuItem_Click);
            //
            // titleButton
            //
            resources.ApplyResources(this.titleButton, "titleButton");
            this.titleButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            this.titleButton.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.base_aba;
            this.titleButton.FlatAppearance.BorderSize = 0;
            this.titleButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(122)))), ((int)(((byte)(139)))));
            this.titleButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(122)))), ((int)(((byte)(139)))));
            this.titleButton.ForeColor = System.Drawing.Color.White;
            this.titleButton.ImageList = this.imageList2;
            this.titleButton.Name = "titleButton";
            this.titleButton.UseVisualStyleBackColor = false;
            this.titleButton.Click += new System.EventHandler(this.toggleSubMenu_Click);
            //
            // imageList2
            //
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "close_sublista.png");
            this.imageList2.Images.SetKeyName(1, "open_sublista.png");
            //
            // contextMenuStrip2
            //
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.definirLadderToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            //
            // definirLadderToolStripMenuItem
            //
            this.definirLadderToolStripMenuItem.Name = "definirLadderToolStripMenuItem";
            resources.ApplyResources(this.definirLadderToolStripMenuItem, "definirLadderToolStripMenuItem");
            this.definirLadderToolStripMenuItem.Click += new System.EventHandler(this.definirLadderToolStripMenuItem_Click);
            //
            // Id
            //
            this.Id.DataPropertyName = "Id";
            resources.ApplyResources(this.Id, "Id");
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            //
            // MarketName
            //
            this.MarketName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MarketName.DataPropertyName = "NameComplete";
            resources.ApplyResources(this.MarketName, "MarketName");
            this.MarketName.Name = "MarketName";
            this.MarketName.ReadOnly = true;
            //
            // BackOdd
            //
            this.BackOdd.DataPropertyName = "BackOddText";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(181)))), ((int)(((byte)(233)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(59)))), ((int)(((byte)(74)))));
            this.BackOdd.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.BackOdd, "BackOdd");
            this.BackOdd.Name = "BackOdd";
            this.BackOdd.ReadOnly = true;
            //
            // LayOdd
            //
            this.LayOdd.DataPropertyName = "LayOddText";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(180)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(59)))), ((int)(((byte)(74)))));
            this.LayOdd.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.LayOdd, "LayOdd");
            this.LayOdd.Name = "LayOdd";
            this.LayOdd.ReadOnly = true;
            //
            // ProfitText
            //
            this.ProfitText.DataPropertyName = "Profit";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ProfitText.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.ProfitText, "ProfitText");
            this.ProfitText.Name = "ProfitText";
            this.ProfitText.ReadOnly = true;
            //
            // LadderIndex
            //
            this.LadderIndex.DataPropertyName = "LadderIndexText";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LadderIndex.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.LadderIndex, "LadderIndex");
            this.LadderIndex.Name = "LadderIndex";
            this.LadderIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LadderIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Handicap
            //
            this.Handicap.DataPropertyName = "Handicap";
            resources.ApplyResources(this.Handicap, "Handicap");
            this.Handicap.Name = "Handicap";
            //
            // UCLadderSelector
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.Controls.Add(this.marketDataGridView);
            this.Controls.Add(this.titleButton);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.Name = "UCLadderSelector";
            this.Load += new System.EventHandler(this.UCLadderSelector_Load);
            ((System.ComponentModel.ISupportInitialize)(this.marketDataGridView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button titleButton;
        private System.Windows.Forms.DataGridView marketDataGridView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem setLadder1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setLadder2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setLadder3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setLadder4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setLadder5ToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem definirLadderToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BackOdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn LayOdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitText;
        private System.Windows.Forms.DataGridViewTextBoxColumn LadderIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Handicap;
    }
}
