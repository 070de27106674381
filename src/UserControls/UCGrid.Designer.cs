namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCGrid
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCGrid));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.infoDataGridView = new System.Windows.Forms.DataGridView();
            this.tlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.sizeGridPictureBox = new System.Windows.Forms.PictureBox();
            this.SelectionId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Graph = new System.Windows.Forms.DataGridViewImageColumn();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.SelectionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HandicapText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Star = new System.Windows.Forms.DataGridViewImageColumn();
            this.SelectionProfit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectionProfitWhatIf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectionBackOdd3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectionBackOdd2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectionBackOdd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectionLayOdd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectionLayOdd2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectionLayOdd3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectionLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectionWOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectionTotalMatched = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Handicap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.infoDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeGridPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // infoDataGridView
            // 
            this.infoDataGridView.AllowUserToAddRows = false;
            this.infoDataGridView.AllowUserToDeleteRows = false;
            this.infoDataGridView.AllowUserToResizeColumns = false;
            this.infoDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(1);
            this.infoDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.infoDataGridView, "infoDataGridView");
            this.infoDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.infoDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.infoDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(81, 95, 116);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(81, 95, 116);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.infoDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.infoDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.infoDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectionId,
            this.Graph,
            this.Number,
            this.Image,
            this.SelectionName,
            this.HandicapText,
            this.Star,
            this.SelectionProfit,
            this.SelectionProfitWhatIf,
            this.SelectionBackOdd3,
            this.SelectionBackOdd2,
            this.SelectionBackOdd,
            this.Sep,
            this.SelectionLayOdd,
            this.SelectionLayOdd2,
            this.SelectionLayOdd3,
            this.SelectionLevel,
            this.SelectionWOM,
            this.SelectionTotalMatched,
            this.Handicap});
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.infoDataGridView.DefaultCellStyle = dataGridViewCellStyle22;
            this.infoDataGridView.EnableHeadersVisualStyles = false;
            this.infoDataGridView.GridColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.infoDataGridView.MultiSelect = false;
            this.infoDataGridView.Name = "infoDataGridView";
            this.infoDataGridView.RowHeadersVisible = false;
            this.infoDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle23;
            this.infoDataGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoDataGridView.RowTemplate.DividerHeight = 2;
            this.infoDataGridView.RowTemplate.Height = 45;
            this.infoDataGridView.ShowCellErrors = false;
            this.infoDataGridView.ShowEditingIcon = false;
            this.infoDataGridView.ShowRowErrors = false;
            this.infoDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.infoDataGridView_CellMouseDown);
            this.infoDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.infoDataGridView_CellFormatting);
            this.infoDataGridView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.infoDataGridView_CellMouseEnter);
            this.infoDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.infoDataGridView_CellPainting);
            this.infoDataGridView.MouseLeave += new System.EventHandler(this.infoDataGridView_MouseLeave);
            this.infoDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.infoDataGridView_DataError);
            this.infoDataGridView.MouseEnter += new System.EventHandler(this.infoDataGridView_MouseEnter);
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle24.NullValue = resources.GetObject("dataGridViewCellStyle24.NullValue");
            dataGridViewCellStyle24.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle24;
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.DataPropertyName = "Image";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle25.NullValue = resources.GetObject("dataGridViewCellStyle25.NullValue");
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.dataGridViewImageColumn2.DefaultCellStyle = dataGridViewCellStyle25;
            resources.ApplyResources(this.dataGridViewImageColumn2, "dataGridViewImageColumn2");
            this.dataGridViewImageColumn2.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn2.Image")));
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // sizeGridPictureBox
            // 
            this.sizeGridPictureBox.BackColor = System.Drawing.Color.FromArgb(81, 95, 116);
            this.sizeGridPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sizeGridPictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.aument_grid;
            resources.ApplyResources(this.sizeGridPictureBox, "sizeGridPictureBox");
            this.sizeGridPictureBox.Name = "sizeGridPictureBox";
            this.sizeGridPictureBox.TabStop = false;
            this.sizeGridPictureBox.Click += new System.EventHandler(this.sizeGridPictureBox_Click);
            // 
            // SelectionId
            // 
            this.SelectionId.DataPropertyName = "Id";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SelectionId.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.SelectionId, "SelectionId");
            this.SelectionId.Name = "SelectionId";
            this.SelectionId.ReadOnly = true;
            // 
            // Graph
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle4.NullValue = resources.GetObject("dataGridViewCellStyle4.NullValue");
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.Graph.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Graph, "Graph");
            this.Graph.Image = global::CALTADEX.WindowsApp.Properties.Resources.graf_icon;
            this.Graph.Name = "Graph";
            this.Graph.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Number
            // 
            this.Number.DataPropertyName = "Number";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.Number.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.Number, "Number");
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            this.Number.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Image
            // 
            this.Image.DataPropertyName = "Image";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle6.NullValue = resources.GetObject("dataGridViewCellStyle6.NullValue");
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.Image.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.Image, "Image");
            this.Image.Image = ((System.Drawing.Image)(resources.GetObject("Image.Image")));
            this.Image.Name = "Image";
            this.Image.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SelectionName
            // 
            this.SelectionName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SelectionName.DataPropertyName = "NameText";
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SelectionName.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.SelectionName, "SelectionName");
            this.SelectionName.Name = "SelectionName";
            this.SelectionName.ReadOnly = true;
            this.SelectionName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // HandicapText
            // 
            this.HandicapText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.HandicapText.DataPropertyName = "HandicapText";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.HandicapText.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.HandicapText, "HandicapText");
            this.HandicapText.Name = "HandicapText";
            this.HandicapText.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HandicapText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Star
            // 
            this.Star.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Star.DataPropertyName = "Star";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle9.NullValue = resources.GetObject("dataGridViewCellStyle9.NullValue");
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.Star.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.Star, "Star");
            this.Star.Image = global::CALTADEX.WindowsApp.Properties.Resources.star_empty;
            this.Star.Name = "Star";
            this.Star.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SelectionProfit
            // 
            this.SelectionProfit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SelectionProfit.DataPropertyName = "Profit";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.SelectionProfit.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.SelectionProfit, "SelectionProfit");
            this.SelectionProfit.Name = "SelectionProfit";
            this.SelectionProfit.ReadOnly = true;
            this.SelectionProfit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SelectionProfitWhatIf
            // 
            this.SelectionProfitWhatIf.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SelectionProfitWhatIf.DataPropertyName = "ProfitWhatIf";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.SelectionProfitWhatIf.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.SelectionProfitWhatIf, "SelectionProfitWhatIf");
            this.SelectionProfitWhatIf.Name = "SelectionProfitWhatIf";
            this.SelectionProfitWhatIf.ReadOnly = true;
            this.SelectionProfitWhatIf.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectionProfitWhatIf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectionBackOdd3
            // 
            this.SelectionBackOdd3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SelectionBackOdd3.DataPropertyName = "BackOdd3TextGrid";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(48, 59, 74);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(48, 59, 74);
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SelectionBackOdd3.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.SelectionBackOdd3, "SelectionBackOdd3");
            this.SelectionBackOdd3.Name = "SelectionBackOdd3";
            this.SelectionBackOdd3.ReadOnly = true;
            this.SelectionBackOdd3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SelectionBackOdd2
            // 
            this.SelectionBackOdd2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SelectionBackOdd2.DataPropertyName = "BackOdd2TextGrid";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(48, 59, 74);
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(48, 59, 74);
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SelectionBackOdd2.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.SelectionBackOdd2, "SelectionBackOdd2");
            this.SelectionBackOdd2.Name = "SelectionBackOdd2";
            this.SelectionBackOdd2.ReadOnly = true;
            this.SelectionBackOdd2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SelectionBackOdd
            // 
            this.SelectionBackOdd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SelectionBackOdd.DataPropertyName = "BackOddTextGrid";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(163, 181, 233);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(48, 59, 74);
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(163, 181, 233);
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(48, 59, 74);
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SelectionBackOdd.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.SelectionBackOdd, "SelectionBackOdd");
            this.SelectionBackOdd.Name = "SelectionBackOdd";
            this.SelectionBackOdd.ReadOnly = true;
            this.SelectionBackOdd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Sep
            // 
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.White;
            this.Sep.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.Sep, "Sep");
            this.Sep.Name = "Sep";
            this.Sep.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Sep.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SelectionLayOdd
            // 
            this.SelectionLayOdd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SelectionLayOdd.DataPropertyName = "LayOddTextGrid";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(255, 151, 180);
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(48, 59, 74);
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(255, 151, 180);
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.FromArgb(48, 59, 74);
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SelectionLayOdd.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.SelectionLayOdd, "SelectionLayOdd");
            this.SelectionLayOdd.Name = "SelectionLayOdd";
            this.SelectionLayOdd.ReadOnly = true;
            this.SelectionLayOdd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SelectionLayOdd2
            // 
            this.SelectionLayOdd2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SelectionLayOdd2.DataPropertyName = "LayOdd2TextGrid";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(48, 59, 74);
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.FromArgb(48, 59, 74);
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SelectionLayOdd2.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(this.SelectionLayOdd2, "SelectionLayOdd2");
            this.SelectionLayOdd2.Name = "SelectionLayOdd2";
            this.SelectionLayOdd2.ReadOnly = true;
            this.SelectionLayOdd2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SelectionLayOdd3
            // 
            this.SelectionLayOdd3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SelectionLayOdd3.DataPropertyName = "LayOdd3TextGrid";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(48, 59, 74);
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.FromArgb(48, 59, 74);
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SelectionLayOdd3.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.SelectionLayOdd3, "SelectionLayOdd3");
            this.SelectionLayOdd3.Name = "SelectionLayOdd3";
            this.SelectionLayOdd3.ReadOnly = true;
            this.SelectionLayOdd3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SelectionLevel
            // 
            this.SelectionLevel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SelectionLevel.DataPropertyName = "Level";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.SelectionLevel.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.SelectionLevel, "SelectionLevel");
            this.SelectionLevel.Name = "SelectionLevel";
            this.SelectionLevel.ReadOnly = true;
            this.SelectionLevel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SelectionWOM
            // 
            this.SelectionWOM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SelectionWOM.DataPropertyName = "OverroundGridText";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.SelectionWOM.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(this.SelectionWOM, "SelectionWOM");
            this.SelectionWOM.Name = "SelectionWOM";
            this.SelectionWOM.ReadOnly = true;
            this.SelectionWOM.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SelectionTotalMatched
            // 
            this.SelectionTotalMatched.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SelectionTotalMatched.DataPropertyName = "TotalMatchedText";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.SelectionTotalMatched.DefaultCellStyle = dataGridViewCellStyle21;
            resources.ApplyResources(this.SelectionTotalMatched, "SelectionTotalMatched");
            this.SelectionTotalMatched.Name = "SelectionTotalMatched";
            this.SelectionTotalMatched.ReadOnly = true;
            this.SelectionTotalMatched.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Handicap
            // 
            this.Handicap.DataPropertyName = "Handicap";
            resources.ApplyResources(this.Handicap, "Handicap");
            this.Handicap.Name = "Handicap";
            // 
            // UCGrid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.Controls.Add(this.sizeGridPictureBox);
            this.Controls.Add(this.infoDataGridView);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCGrid";
            this.Load += new System.EventHandler(this.UCGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.infoDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeGridPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        public System.Windows.Forms.DataGridView infoDataGridView;
        private System.Windows.Forms.PictureBox sizeGridPictureBox;
        private System.Windows.Forms.ToolTip tlToolTip;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionId;
        private System.Windows.Forms.DataGridViewImageColumn Graph;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewImageColumn Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionName;
        private System.Windows.Forms.DataGridViewTextBoxColumn HandicapText;
        private System.Windows.Forms.DataGridViewImageColumn Star;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionProfit;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionProfitWhatIf;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionBackOdd3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionBackOdd2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionBackOdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sep;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionLayOdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionLayOdd2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionLayOdd3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionWOM;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionTotalMatched;
        private System.Windows.Forms.DataGridViewTextBoxColumn Handicap;
    }
}
