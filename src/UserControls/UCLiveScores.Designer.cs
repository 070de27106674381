namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCLiveScores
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLiveScores));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.sepLabel = new System.Windows.Forms.Label();
            this.titleButton = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.dateButton = new System.Windows.Forms.Button();
            this.champButton = new System.Windows.Forms.Button();
            this.matchedButton = new System.Windows.Forms.Button();
            this.marketsDataGridView = new System.Windows.Forms.DataGridView();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HomeTeam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Score = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AwayTeam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HomeScoreInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AwayScoreInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParentId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scoresBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.marketsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.marketsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // sepLabel
            // 
            this.sepLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.sepLabel.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.sepLabel.Location = new System.Drawing.Point(0, 24);
            this.sepLabel.Name = "sepLabel";
            this.sepLabel.Size = new System.Drawing.Size(338, 2);
            this.sepLabel.TabIndex = 11;
            // 
            // titleButton
            // 
            this.titleButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.titleButton.BackColor = System.Drawing.Color.FromArgb(70, 95, 112);
            this.titleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.titleButton.FlatAppearance.BorderSize = 0;
            this.titleButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(96, 122, 139);
            this.titleButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(96, 122, 139);
            this.titleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.titleButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleButton.ForeColor = System.Drawing.Color.White;
            this.titleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.titleButton.ImageIndex = 1;
            this.titleButton.ImageList = this.imageList2;
            this.titleButton.Location = new System.Drawing.Point(0, 0);
            this.titleButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.titleButton.Name = "titleButton";
            this.titleButton.Size = new System.Drawing.Size(338, 24);
            this.titleButton.TabIndex = 10;
            this.titleButton.Text = "Resultados ao Vivo";
            this.titleButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // dateButton
            // 
            this.dateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateButton.BackColor = System.Drawing.Color.FromArgb(225, 184, 12);
            this.dateButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dateButton.FlatAppearance.BorderSize = 0;
            this.dateButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 158, 6);
            this.dateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dateButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateButton.ForeColor = System.Drawing.Color.FromArgb(59, 81, 96);
            this.dateButton.Location = new System.Drawing.Point(92, 29);
            this.dateButton.Name = "dateButton";
            this.dateButton.Size = new System.Drawing.Size(77, 24);
            this.dateButton.TabIndex = 22;
            this.dateButton.Tag = "0";
            this.dateButton.Text = "Data";
            this.dateButton.UseVisualStyleBackColor = false;
            // 
            // champButton
            // 
            this.champButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.champButton.BackColor = System.Drawing.Color.FromArgb(225, 184, 12);
            this.champButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.champButton.FlatAppearance.BorderSize = 0;
            this.champButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 158, 6);
            this.champButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.champButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.champButton.ForeColor = System.Drawing.Color.FromArgb(59, 81, 96);
            this.champButton.Location = new System.Drawing.Point(175, 29);
            this.champButton.Name = "champButton";
            this.champButton.Size = new System.Drawing.Size(77, 24);
            this.champButton.TabIndex = 21;
            this.champButton.Tag = "1";
            this.champButton.Text = "Campeonato";
            this.champButton.UseVisualStyleBackColor = false;
            // 
            // matchedButton
            // 
            this.matchedButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.matchedButton.BackColor = System.Drawing.Color.FromArgb(225, 184, 12);
            this.matchedButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.matchedButton.FlatAppearance.BorderSize = 0;
            this.matchedButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 158, 6);
            this.matchedButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.matchedButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.matchedButton.ForeColor = System.Drawing.Color.FromArgb(59, 81, 96);
            this.matchedButton.Location = new System.Drawing.Point(258, 29);
            this.matchedButton.Name = "matchedButton";
            this.matchedButton.Size = new System.Drawing.Size(77, 24);
            this.matchedButton.TabIndex = 20;
            this.matchedButton.Tag = "2";
            this.matchedButton.Text = "Volume";
            this.matchedButton.UseVisualStyleBackColor = false;
            // 
            // marketsDataGridView
            // 
            this.marketsDataGridView.AllowUserToAddRows = false;
            this.marketsDataGridView.AllowUserToDeleteRows = false;
            this.marketsDataGridView.AllowUserToResizeColumns = false;
            this.marketsDataGridView.AllowUserToResizeRows = false;
            this.marketsDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.marketsDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.marketsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.marketsDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.marketsDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.marketsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.marketsDataGridView.ColumnHeadersVisible = false;
            this.marketsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.HomeTeam,
            this.Score,
            this.Time,
            this.AwayTeam,
            this.HomeScoreInfo,
            this.AwayScoreInfo,
            this.Date,
            this.ParentId});
            this.marketsDataGridView.ContextMenuStrip = this.marketsContextMenuStrip;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(39, 58, 71);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(238, 242, 243);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(39, 58, 71);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.marketsDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.marketsDataGridView.EnableHeadersVisualStyles = false;
            this.marketsDataGridView.GridColor = System.Drawing.Color.FromArgb(224, 230, 230);
            this.marketsDataGridView.Location = new System.Drawing.Point(0, 56);
            this.marketsDataGridView.MultiSelect = false;
            this.marketsDataGridView.Name = "marketsDataGridView";
            this.marketsDataGridView.ReadOnly = true;
            this.marketsDataGridView.RowHeadersVisible = false;
            this.marketsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.marketsDataGridView.RowTemplate.Height = 30;
            this.marketsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.marketsDataGridView.ShowCellErrors = false;
            this.marketsDataGridView.ShowCellToolTips = false;
            this.marketsDataGridView.ShowEditingIcon = false;
            this.marketsDataGridView.ShowRowErrors = false;
            this.marketsDataGridView.Size = new System.Drawing.Size(338, 153);
            this.marketsDataGridView.TabIndex = 384;
            this.marketsDataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.marketsDataGridView_MouseDown);
            this.marketsDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.marketsDataGridView_CellFormatting);
            this.marketsDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.marketsDataGridView_CellClick);
            this.marketsDataGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.marketsDataGridView_Paint);
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            this.idColumn.HeaderText = "Id";
            this.idColumn.Name = "dataGridViewTextBoxColumn9";
            this.idColumn.ReadOnly = true;
            this.idColumn.Visible = false;
            // 
            // HomeTeam
            // 
            this.HomeTeam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HomeTeam.DataPropertyName = "HomeTeam";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 137, 213);
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(1, 0, 2, 0);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 137, 213);
            this.HomeTeam.DefaultCellStyle = dataGridViewCellStyle2;
            this.HomeTeam.HeaderText = "HomeTeam";
            this.HomeTeam.Name = "HomeTeam";
            this.HomeTeam.ReadOnly = true;
            this.HomeTeam.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HomeTeam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Score
            // 
            this.Score.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Score.DataPropertyName = "ScoreText";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(143, 182, 0);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(143, 182, 0);
            this.Score.DefaultCellStyle = dataGridViewCellStyle3;
            this.Score.HeaderText = "";
            this.Score.Name = "Score";
            this.Score.ReadOnly = true;
            this.Score.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Score.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Score.Width = 5;
            // 
            // Time
            // 
            this.Time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Time.DataPropertyName = "TimeElapsedText";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(59, 81, 96);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(59, 81, 96);
            this.Time.DefaultCellStyle = dataGridViewCellStyle4;
            this.Time.HeaderText = "";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            this.Time.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Time.Width = 5;
            // 
            // AwayTeam
            // 
            this.AwayTeam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AwayTeam.DataPropertyName = "AwayTeam";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(36, 137, 213);
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(36, 137, 213);
            this.AwayTeam.DefaultCellStyle = dataGridViewCellStyle5;
            this.AwayTeam.HeaderText = "AwayTeam";
            this.AwayTeam.Name = "AwayTeam";
            this.AwayTeam.ReadOnly = true;
            this.AwayTeam.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AwayTeam.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HomeScoreInfo
            // 
            this.HomeScoreInfo.DataPropertyName = "HomeScoreInfo";
            this.HomeScoreInfo.HeaderText = "HomeTeamInfo";
            this.HomeScoreInfo.Name = "HomeScoreInfo";
            this.HomeScoreInfo.ReadOnly = true;
            this.HomeScoreInfo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HomeScoreInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HomeScoreInfo.Visible = false;
            // 
            // AwayScoreInfo
            // 
            this.AwayScoreInfo.DataPropertyName = "AwayScoreInfo";
            this.AwayScoreInfo.HeaderText = "AwayTeamInfo";
            this.AwayScoreInfo.Name = "AwayScoreInfo";
            this.AwayScoreInfo.ReadOnly = true;
            this.AwayScoreInfo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AwayScoreInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AwayScoreInfo.Visible = false;
            // 
            // Date
            // 
            this.Date.DataPropertyName = "Date";
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            this.Date.Visible = false;
            // 
            // ParentId
            // 
            this.ParentId.DataPropertyName = "ParentId";
            this.ParentId.HeaderText = "ParentId";
            this.ParentId.Name = "ParentId";
            this.ParentId.ReadOnly = true;
            this.ParentId.Visible = false;
            // 
            // scoresBackgroundWorker
            // 
            this.scoresBackgroundWorker.WorkerSupportsCancellation = true;
            this.scoresBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.scoresBackgroundWorker_DoWork);
            this.scoresBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.scoresBackgroundWorker_RunWorkerCompleted);
            // 
            // marketsContextMenuStrip
            // 
            this.marketsContextMenuStrip.Name = "marketsContextMenuStrip";
            this.marketsContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // UCLiveScores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(96, 122, 139);
            this.Controls.Add(this.marketsDataGridView);
            this.Controls.Add(this.dateButton);
            this.Controls.Add(this.champButton);
            this.Controls.Add(this.matchedButton);
            this.Controls.Add(this.sepLabel);
            this.Controls.Add(this.titleButton);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UCLiveScores";
            this.Size = new System.Drawing.Size(338, 209);
            this.Load += new System.EventHandler(this.UCLiveScores_Load);
            ((System.ComponentModel.ISupportInitialize)(this.marketsDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label sepLabel;
        private System.Windows.Forms.Button titleButton;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button dateButton;
        private System.Windows.Forms.Button champButton;
        private System.Windows.Forms.Button matchedButton;
        private System.Windows.Forms.DataGridView marketsDataGridView;
        private System.ComponentModel.BackgroundWorker scoresBackgroundWorker;
        private System.Windows.Forms.ContextMenuStrip marketsContextMenuStrip;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn HomeTeam;
        private System.Windows.Forms.DataGridViewTextBoxColumn Score;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn AwayTeam;
        private System.Windows.Forms.DataGridViewTextBoxColumn HomeScoreInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn AwayScoreInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParentId;
    }
}
