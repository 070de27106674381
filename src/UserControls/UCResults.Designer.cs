namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCResults
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.titleLabel = new System.Windows.Forms.Label();
            this.resultsDataGridView = new System.Windows.Forms.DataGridView();
            this.MarketId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarketHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EventName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarketDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.resultsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Location = new System.Drawing.Point(0, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.titleLabel.Size = new System.Drawing.Size(220, 24);
            this.titleLabel.Text = "Results";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // resultsDataGridView
            // 
            this.resultsDataGridView.AllowUserToAddRows = false;
            this.resultsDataGridView.AllowUserToDeleteRows = false;
            this.resultsDataGridView.AllowUserToResizeColumns = false;
            this.resultsDataGridView.AllowUserToResizeRows = false;
            this.resultsDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.resultsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.resultsDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.resultsDataGridView.ColumnHeadersVisible = false;
            this.resultsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.MarketId,
                this.MarketHour,
                this.EventName,
                this.MarketDetail});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.FromArgb(72, 85, 104);
            defaultCellStyle.Font = new System.Drawing.Font("Arial", 8.25F);
            defaultCellStyle.ForeColor = System.Drawing.Color.White;
            defaultCellStyle.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.resultsDataGridView.DefaultCellStyle = defaultCellStyle;
            this.resultsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultsDataGridView.EnableHeadersVisualStyles = false;
            this.resultsDataGridView.GridColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.resultsDataGridView.Location = new System.Drawing.Point(0, 24);
            this.resultsDataGridView.MultiSelect = false;
            this.resultsDataGridView.Name = "resultsDataGridView";
            this.resultsDataGridView.ReadOnly = true;
            this.resultsDataGridView.RowHeadersVisible = false;
            this.resultsDataGridView.RowTemplate.Height = 24;
            this.resultsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.resultsDataGridView.ShowCellErrors = false;
            this.resultsDataGridView.ShowCellToolTips = false;
            this.resultsDataGridView.ShowEditingIcon = false;
            this.resultsDataGridView.ShowRowErrors = false;
            this.resultsDataGridView.Size = new System.Drawing.Size(220, 176);
            this.resultsDataGridView.TabIndex = 0;
            this.resultsDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.resultsDataGridView_CellClick);
            this.resultsDataGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.resultsDataGridView_Paint);
            this.resultsDataGridView.MouseEnter += new System.EventHandler(this.resultsDataGridView_MouseEnter);
            // 
            // MarketId
            // 
            this.MarketId.Name = "MarketId";
            this.MarketId.ReadOnly = true;
            this.MarketId.Visible = false;
            // 
            // MarketHour
            // 
            this.MarketHour.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MarketHour.Name = "MarketHour";
            this.MarketHour.ReadOnly = true;
            this.MarketHour.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EventName
            // 
            this.EventName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EventName.FillWeight = 60F;
            this.EventName.Name = "EventName";
            this.EventName.ReadOnly = true;
            this.EventName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MarketDetail
            // 
            this.MarketDetail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MarketDetail.FillWeight = 40F;
            this.MarketDetail.Name = "MarketDetail";
            this.MarketDetail.ReadOnly = true;
            this.MarketDetail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UCResults
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.Controls.Add(this.resultsDataGridView);
            this.Controls.Add(this.titleLabel);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCResults";
            this.Size = new System.Drawing.Size(220, 200);
            ((System.ComponentModel.ISupportInitialize)(this.resultsDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.DataGridView resultsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketId;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketHour;
        private System.Windows.Forms.DataGridViewTextBoxColumn EventName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketDetail;
    }
}
