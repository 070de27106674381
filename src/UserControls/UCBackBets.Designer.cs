namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCBackBets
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.titleButton = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.backBetsDataGridView = new System.Windows.Forms.DataGridView();
            this.SelectionNameBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OddTextBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StakeTextBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.backBetsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // titleButton
            // 
            this.titleButton.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.titleButton.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.base_aba;
            this.titleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.titleButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleButton.FlatAppearance.BorderSize = 0;
            this.titleButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(96, 122, 139);
            this.titleButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(96, 122, 139);
            this.titleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.titleButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.titleButton.ForeColor = System.Drawing.Color.White;
            this.titleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.titleButton.ImageIndex = 0;
            this.titleButton.ImageList = this.imageList2;
            this.titleButton.Location = new System.Drawing.Point(0, 0);
            this.titleButton.Name = "titleButton";
            this.titleButton.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.titleButton.Size = new System.Drawing.Size(320, 30);
            this.titleButton.TabIndex = 0;
            this.titleButton.Text = "";
            this.titleButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.titleButton.UseVisualStyleBackColor = false;
            this.titleButton.Click += new System.EventHandler(this.toggleSubMenu_Click);
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.Add(global::CALTADEX.WindowsApp.Properties.Resources.up_lista_ext);
            this.imageList2.Images.Add(global::CALTADEX.WindowsApp.Properties.Resources.down_lista_ext);
            // 
            // backBetsDataGridView
            // 
            this.backBetsDataGridView.AllowUserToAddRows = false;
            this.backBetsDataGridView.AllowUserToDeleteRows = false;
            this.backBetsDataGridView.AllowUserToResizeColumns = false;
            this.backBetsDataGridView.AllowUserToResizeRows = false;
            this.backBetsDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.backBetsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.backBetsDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.backBetsDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.backBetsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.backBetsDataGridView.ColumnHeadersVisible = false;
            this.backBetsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectionNameBack,
            this.OddTextBack,
            this.StakeTextBack});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(166, 216, 255);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(166, 216, 255);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.backBetsDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.backBetsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backBetsDataGridView.EnableHeadersVisualStyles = false;
            this.backBetsDataGridView.GridColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.backBetsDataGridView.Location = new System.Drawing.Point(0, 30);
            this.backBetsDataGridView.MultiSelect = false;
            this.backBetsDataGridView.Name = "backBetsDataGridView";
            this.backBetsDataGridView.ReadOnly = true;
            this.backBetsDataGridView.RowHeadersVisible = false;
            this.backBetsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.backBetsDataGridView.RowTemplate.DividerHeight = 1;
            this.backBetsDataGridView.RowTemplate.Height = 25;
            this.backBetsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.backBetsDataGridView.ShowCellErrors = false;
            this.backBetsDataGridView.ShowCellToolTips = false;
            this.backBetsDataGridView.ShowEditingIcon = false;
            this.backBetsDataGridView.ShowRowErrors = false;
            this.backBetsDataGridView.Size = new System.Drawing.Size(320, 129);
            this.backBetsDataGridView.TabIndex = 1;
            this.backBetsDataGridView.MouseLeave += new System.EventHandler(this.backBetsDataGridView_MouseLeave);
            this.backBetsDataGridView.MouseEnter += new System.EventHandler(this.backBetsDataGridView_MouseEnter);
            // 
            // SelectionNameBack
            // 
            this.SelectionNameBack.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SelectionNameBack.DataPropertyName = "SelectionName";
            this.SelectionNameBack.HeaderText = "";
            this.SelectionNameBack.Name = "SelectionNameBack";
            this.SelectionNameBack.ReadOnly = true;
            this.SelectionNameBack.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectionNameBack.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OddTextBack
            // 
            this.OddTextBack.DataPropertyName = "OddText";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.OddTextBack.DefaultCellStyle = dataGridViewCellStyle2;
            this.OddTextBack.HeaderText = "";
            this.OddTextBack.Name = "OddTextBack";
            this.OddTextBack.ReadOnly = true;
            this.OddTextBack.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OddTextBack.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OddTextBack.Width = 60;
            // 
            // StakeTextBack
            // 
            this.StakeTextBack.DataPropertyName = "StakeText";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.StakeTextBack.DefaultCellStyle = dataGridViewCellStyle3;
            this.StakeTextBack.HeaderText = "";
            this.StakeTextBack.Name = "StakeTextBack";
            this.StakeTextBack.ReadOnly = true;
            this.StakeTextBack.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.StakeTextBack.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.StakeTextBack.Width = 80;
            // 
            // UCBackBets
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.Controls.Add(this.backBetsDataGridView);
            this.Controls.Add(this.titleButton);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCBackBets";
            this.Size = new System.Drawing.Size(320, 159);
            this.Load += new System.EventHandler(this.UCBackBets_Load);
            ((System.ComponentModel.ISupportInitialize)(this.backBetsDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button titleButton;
        private System.Windows.Forms.DataGridView backBetsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionNameBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn OddTextBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn StakeTextBack;
        private System.Windows.Forms.ImageList imageList2;
    }
}
