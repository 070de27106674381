namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCLayBets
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLayBets));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.titleButton = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.layBetsDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OddTextLay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StakeTextLay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.layBetsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // titleButton
            // 
            resources.ApplyResources(this.titleButton, "titleButton");
            this.titleButton.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.titleButton.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.base_aba;
            this.titleButton.FlatAppearance.BorderSize = 0;
            this.titleButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(96, 122, 139);
            this.titleButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(96, 122, 139);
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
            // layBetsDataGridView
            // 
            this.layBetsDataGridView.AllowUserToAddRows = false;
            this.layBetsDataGridView.AllowUserToDeleteRows = false;
            this.layBetsDataGridView.AllowUserToResizeColumns = false;
            this.layBetsDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.layBetsDataGridView, "layBetsDataGridView");
            this.layBetsDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.layBetsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.layBetsDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.layBetsDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.layBetsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.layBetsDataGridView.ColumnHeadersVisible = false;
            this.layBetsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.OddTextLay,
            this.StakeTextLay});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 151, 180);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(255, 151, 180);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.layBetsDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.layBetsDataGridView.EnableHeadersVisualStyles = false;
            this.layBetsDataGridView.GridColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.layBetsDataGridView.MultiSelect = false;
            this.layBetsDataGridView.Name = "layBetsDataGridView";
            this.layBetsDataGridView.ReadOnly = true;
            this.layBetsDataGridView.RowHeadersVisible = false;
            this.layBetsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.layBetsDataGridView.RowTemplate.DividerHeight = 1;
            this.layBetsDataGridView.RowTemplate.Height = 25;
            this.layBetsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.layBetsDataGridView.ShowCellErrors = false;
            this.layBetsDataGridView.ShowCellToolTips = false;
            this.layBetsDataGridView.ShowEditingIcon = false;
            this.layBetsDataGridView.ShowRowErrors = false;
            this.layBetsDataGridView.MouseLeave += new System.EventHandler(this.layBetsDataGridView_MouseLeave);
            this.layBetsDataGridView.MouseEnter += new System.EventHandler(this.layBetsDataGridView_MouseEnter);
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "SelectionName";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OddTextLay
            // 
            this.OddTextLay.DataPropertyName = "OddText";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.OddTextLay.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.OddTextLay, "OddTextLay");
            this.OddTextLay.Name = "OddTextLay";
            this.OddTextLay.ReadOnly = true;
            this.OddTextLay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OddTextLay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // StakeTextLay
            // 
            this.StakeTextLay.DataPropertyName = "StakeText";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.StakeTextLay.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.StakeTextLay, "StakeTextLay");
            this.StakeTextLay.Name = "StakeTextLay";
            this.StakeTextLay.ReadOnly = true;
            this.StakeTextLay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.StakeTextLay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UCLayBets
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.Controls.Add(this.layBetsDataGridView);
            this.Controls.Add(this.titleButton);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCLayBets";
            this.Load += new System.EventHandler(this.UCLayBets_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layBetsDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button titleButton;
        private System.Windows.Forms.DataGridView layBetsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn OddTextLay;
        private System.Windows.Forms.DataGridViewTextBoxColumn StakeTextLay;
        private System.Windows.Forms.ImageList imageList2;
    }
}
