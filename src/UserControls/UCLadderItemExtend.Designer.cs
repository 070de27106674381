namespace CALTADEX.WindowsApp.UserControls {
  partial class UCLadderItemExtend {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLadderItemExtend));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
      this.profitLabel = new System.Windows.Forms.Label();
      this.selectionsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.ladderDataGridView = new System.Windows.Forms.DataGridView();
      this.Line = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Hedge = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Lay = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Odd = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.OddFractional = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Back = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Matched = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.label1 = new System.Windows.Forms.Label();
      this.totalMatchedLabel = new System.Windows.Forms.Label();
      this.nameLabel = new System.Windows.Forms.Label();
      this.lastPriceLabel = new System.Windows.Forms.Label();
      this.backOverroundLabel = new System.Windows.Forms.Label();
      this.infoPanel = new System.Windows.Forms.Panel();
      this.label2 = new System.Windows.Forms.Label();
      this.layOverroundLabel = new System.Windows.Forms.Label();
      this.stake10Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
      this.stake14Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
      this.stake13Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
      this.stake12Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
      this.stake5Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
      this.stake4Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
      this.stake3Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
      this.stake2Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
      this.stake1Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
      this.panel2 = new System.Windows.Forms.Panel();
      this.horsePictureBox = new System.Windows.Forms.PictureBox();
      this.stake11Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
      this.stake9Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
      this.stake8Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
      this.stake7Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
      this.stake6Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
      this.tlToolTip = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.ladderDataGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.infoPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.stake10Button)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake14Button)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake13Button)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake12Button)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake5Button)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake4Button)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake3Button)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake2Button)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake1Button)).BeginInit();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.horsePictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake11Button)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake9Button)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake8Button)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake7Button)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake6Button)).BeginInit();
      this.SuspendLayout();
      // 
      // profitLabel
      // 
      resources.ApplyResources(this.profitLabel, "profitLabel");
      this.profitLabel.BackColor = System.Drawing.Color.White;
      this.profitLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.profitLabel.Name = "profitLabel";
      // 
      // selectionsContextMenuStrip
      // 
      this.selectionsContextMenuStrip.Name = "selectionsContextMenuStrip";
      resources.ApplyResources(this.selectionsContextMenuStrip, "selectionsContextMenuStrip");
      // 
      // ladderDataGridView
      // 
      this.ladderDataGridView.AllowDrop = true;
      this.ladderDataGridView.AllowUserToAddRows = false;
      this.ladderDataGridView.AllowUserToDeleteRows = false;
      this.ladderDataGridView.AllowUserToResizeColumns = false;
      this.ladderDataGridView.AllowUserToResizeRows = false;
      this.ladderDataGridView.BackgroundColor = System.Drawing.Color.White;
      this.ladderDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.ladderDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F);
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.ladderDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      resources.ApplyResources(this.ladderDataGridView, "ladderDataGridView");
      this.ladderDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.ladderDataGridView.ColumnHeadersVisible = false;
      this.ladderDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Line,
            this.Hedge,
            this.Lay,
            this.Odd,
            this.OddFractional,
            this.Back,
            this.Matched});
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F);
      dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.ladderDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
      this.ladderDataGridView.EnableHeadersVisualStyles = false;
      this.ladderDataGridView.GridColor = System.Drawing.Color.Black;
      this.ladderDataGridView.MultiSelect = false;
      this.ladderDataGridView.Name = "ladderDataGridView";
      this.ladderDataGridView.ReadOnly = true;
      this.ladderDataGridView.RowHeadersVisible = false;
      dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
      this.ladderDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
      this.ladderDataGridView.RowTemplate.Height = 19;
      this.ladderDataGridView.RowTemplate.ReadOnly = true;
      this.ladderDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.ladderDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.ladderDataGridView.ShowCellErrors = false;
      this.ladderDataGridView.ShowCellToolTips = false;
      this.ladderDataGridView.ShowEditingIcon = false;
      this.ladderDataGridView.ShowRowErrors = false;
      this.ladderDataGridView.VirtualMode = true;
      this.ladderDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ladderDataGridView_CellMouseDown);
      this.ladderDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ladderDataGridView_CellFormatting);
      this.ladderDataGridView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.ladderDataGridView_CellMouseEnter);
      this.ladderDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.ladderDataGridView_CellPainting_1);
      this.ladderDataGridView.MouseLeave += new System.EventHandler(this.ladderDataGridView_MouseLeave);
      this.ladderDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ladderDataGridView_CellClick);
      this.ladderDataGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ladderDataGridView_DragEnter);
      this.ladderDataGridView.MouseEnter += new System.EventHandler(this.ladderDataGridView_MouseEnter);
      this.ladderDataGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ladderDataGridView_DragDrop);
      // 
      // Line
      // 
      this.Line.DataPropertyName = "LineText";
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
      dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Transparent;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
      this.Line.DefaultCellStyle = dataGridViewCellStyle4;
      resources.ApplyResources(this.Line, "Line");
      this.Line.Name = "Line";
      this.Line.ReadOnly = true;
      this.Line.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.Line.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // Hedge
      // 
      this.Hedge.DataPropertyName = "Hedge";
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
      dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Transparent;
      dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
      this.Hedge.DefaultCellStyle = dataGridViewCellStyle5;
      resources.ApplyResources(this.Hedge, "Hedge");
      this.Hedge.Name = "Hedge";
      this.Hedge.ReadOnly = true;
      this.Hedge.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.Hedge.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // Lay
      // 
      this.Lay.DataPropertyName = "LayText";
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
      dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle6.NullValue = null;
      dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Transparent;
      dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
      this.Lay.DefaultCellStyle = dataGridViewCellStyle6;
      resources.ApplyResources(this.Lay, "Lay");
      this.Lay.Name = "Lay";
      this.Lay.ReadOnly = true;
      this.Lay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.Lay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // Odd
      // 
      this.Odd.DataPropertyName = "OddText";
      dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
      dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Transparent;
      dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
      this.Odd.DefaultCellStyle = dataGridViewCellStyle7;
      resources.ApplyResources(this.Odd, "Odd");
      this.Odd.Name = "Odd";
      this.Odd.ReadOnly = true;
      this.Odd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.Odd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // OddFractional
      // 
      this.OddFractional.DataPropertyName = "OddFractionalText";
      dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
      dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Transparent;
      dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
      this.OddFractional.DefaultCellStyle = dataGridViewCellStyle8;
      resources.ApplyResources(this.OddFractional, "OddFractional");
      this.OddFractional.Name = "OddFractional";
      this.OddFractional.ReadOnly = true;
      this.OddFractional.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.OddFractional.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // Back
      // 
      this.Back.DataPropertyName = "BackText";
      dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
      dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Transparent;
      dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.ControlText;
      this.Back.DefaultCellStyle = dataGridViewCellStyle9;
      resources.ApplyResources(this.Back, "Back");
      this.Back.Name = "Back";
      this.Back.ReadOnly = true;
      this.Back.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.Back.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // Matched
      // 
      this.Matched.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Matched.DataPropertyName = "MatchedText";
      dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
      dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
      this.Matched.DefaultCellStyle = dataGridViewCellStyle10;
      resources.ApplyResources(this.Matched, "Matched");
      this.Matched.Name = "Matched";
      this.Matched.ReadOnly = true;
      this.Matched.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.Matched.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // pictureBox1
      // 
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
      this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
      this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pictureBox1.Image = global::CALTADEX.WindowsApp.Properties.Resources.selection1;
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.BackColor = System.Drawing.Color.White;
      this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.label1.Name = "label1";
      // 
      // totalMatchedLabel
      // 
      resources.ApplyResources(this.totalMatchedLabel, "totalMatchedLabel");
      this.totalMatchedLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(159)))), ((int)(((byte)(159)))));
      this.totalMatchedLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.totalMatchedLabel.Name = "totalMatchedLabel";
      // 
      // nameLabel
      // 
      resources.ApplyResources(this.nameLabel, "nameLabel");
      this.nameLabel.BackColor = System.Drawing.Color.Transparent;
      this.nameLabel.ForeColor = System.Drawing.Color.White;
      this.nameLabel.Name = "nameLabel";
      this.nameLabel.Click += new System.EventHandler(this.nameLabel_Click);
      // 
      // lastPriceLabel
      // 
      resources.ApplyResources(this.lastPriceLabel, "lastPriceLabel");
      this.lastPriceLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this.lastPriceLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lastPriceLabel.Name = "lastPriceLabel";
      this.lastPriceLabel.Click += new System.EventHandler(this.lastPriceLabel_Click);
      // 
      // backOverroundLabel
      // 
      resources.ApplyResources(this.backOverroundLabel, "backOverroundLabel");
      this.backOverroundLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(122)))), ((int)(((byte)(202)))));
      this.backOverroundLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.backOverroundLabel.Name = "backOverroundLabel";
      // 
      // infoPanel
      // 
      this.infoPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
      this.infoPanel.Controls.Add(this.profitLabel);
      this.infoPanel.Controls.Add(this.label2);
      this.infoPanel.Controls.Add(this.label1);
      this.infoPanel.Controls.Add(this.totalMatchedLabel);
      this.infoPanel.Controls.Add(this.lastPriceLabel);
      this.infoPanel.Controls.Add(this.backOverroundLabel);
      this.infoPanel.Controls.Add(this.layOverroundLabel);
      this.infoPanel.Controls.Add(this.stake10Button);
      this.infoPanel.Controls.Add(this.stake14Button);
      this.infoPanel.Controls.Add(this.stake13Button);
      this.infoPanel.Controls.Add(this.stake12Button);
      this.infoPanel.Controls.Add(this.stake5Button);
      this.infoPanel.Controls.Add(this.stake4Button);
      this.infoPanel.Controls.Add(this.stake3Button);
      this.infoPanel.Controls.Add(this.stake2Button);
      this.infoPanel.Controls.Add(this.stake1Button);
      this.infoPanel.Controls.Add(this.panel2);
      this.infoPanel.Controls.Add(this.stake11Button);
      this.infoPanel.Controls.Add(this.stake9Button);
      this.infoPanel.Controls.Add(this.stake8Button);
      this.infoPanel.Controls.Add(this.stake7Button);
      this.infoPanel.Controls.Add(this.stake6Button);
      resources.ApplyResources(this.infoPanel, "infoPanel");
      this.infoPanel.Name = "infoPanel";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.BackColor = System.Drawing.Color.White;
      this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.label2.Name = "label2";
      // 
      // layOverroundLabel
      // 
      resources.ApplyResources(this.layOverroundLabel, "layOverroundLabel");
      this.layOverroundLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(124)))), ((int)(((byte)(156)))));
      this.layOverroundLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.layOverroundLabel.Name = "layOverroundLabel";
      // 
      // stake10Button
      // 
      this.stake10Button.Cursor = System.Windows.Forms.Cursors.Hand;
      this.stake10Button.DialogResult = System.Windows.Forms.DialogResult.None;
      this.stake10Button.DownImage = null;
      resources.ApplyResources(this.stake10Button, "stake10Button");
      this.stake10Button.HoverImage = ((System.Drawing.Image)(resources.GetObject("stake10Button.HoverImage")));
      this.stake10Button.Name = "stake10Button";
      this.stake10Button.NormalImage = ((System.Drawing.Image)(resources.GetObject("stake10Button.NormalImage")));
      this.stake10Button.TabStop = false;
      this.stake10Button.Tag = "...";
      this.stake10Button.TextColor = System.Drawing.Color.White;
      this.stake10Button.Click += new System.EventHandler(this.stake10Button_Click);
      this.stake10Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stakeButton_MouseDown);
      // 
      // stake14Button
      // 
      this.stake14Button.Cursor = System.Windows.Forms.Cursors.Hand;
      this.stake14Button.DialogResult = System.Windows.Forms.DialogResult.None;
      this.stake14Button.DownImage = null;
      resources.ApplyResources(this.stake14Button, "stake14Button");
      this.stake14Button.HoverImage = ((System.Drawing.Image)(resources.GetObject("stake14Button.HoverImage")));
      this.stake14Button.Name = "stake14Button";
      this.stake14Button.NormalImage = ((System.Drawing.Image)(resources.GetObject("stake14Button.NormalImage")));
      this.stake14Button.TabStop = false;
      this.stake14Button.Tag = "1000";
      this.stake14Button.TextColor = System.Drawing.Color.White;
      this.stake14Button.Click += new System.EventHandler(this.stakeButton_Click);
      this.stake14Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stakeButton_MouseDown);
      // 
      // stake13Button
      // 
      this.stake13Button.Cursor = System.Windows.Forms.Cursors.Hand;
      this.stake13Button.DialogResult = System.Windows.Forms.DialogResult.None;
      this.stake13Button.DownImage = null;
      resources.ApplyResources(this.stake13Button, "stake13Button");
      this.stake13Button.HoverImage = ((System.Drawing.Image)(resources.GetObject("stake13Button.HoverImage")));
      this.stake13Button.Name = "stake13Button";
      this.stake13Button.NormalImage = ((System.Drawing.Image)(resources.GetObject("stake13Button.NormalImage")));
      this.stake13Button.TabStop = false;
      this.stake13Button.Tag = "750";
      this.stake13Button.TextColor = System.Drawing.Color.White;
      this.stake13Button.Click += new System.EventHandler(this.stakeButton_Click);
      this.stake13Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stakeButton_MouseDown);
      // 
      // stake12Button
      // 
      this.stake12Button.Cursor = System.Windows.Forms.Cursors.Hand;
      this.stake12Button.DialogResult = System.Windows.Forms.DialogResult.None;
      this.stake12Button.DownImage = null;
      resources.ApplyResources(this.stake12Button, "stake12Button");
      this.stake12Button.HoverImage = ((System.Drawing.Image)(resources.GetObject("stake12Button.HoverImage")));
      this.stake12Button.Name = "stake12Button";
      this.stake12Button.NormalImage = ((System.Drawing.Image)(resources.GetObject("stake12Button.NormalImage")));
      this.stake12Button.TabStop = false;
      this.stake12Button.Tag = "500";
      this.stake12Button.TextColor = System.Drawing.Color.White;
      this.stake12Button.Click += new System.EventHandler(this.stakeButton_Click);
      this.stake12Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stakeButton_MouseDown);
      // 
      // stake5Button
      // 
      this.stake5Button.Cursor = System.Windows.Forms.Cursors.Hand;
      this.stake5Button.DialogResult = System.Windows.Forms.DialogResult.None;
      this.stake5Button.DownImage = null;
      resources.ApplyResources(this.stake5Button, "stake5Button");
      this.stake5Button.HoverImage = ((System.Drawing.Image)(resources.GetObject("stake5Button.HoverImage")));
      this.stake5Button.Name = "stake5Button";
      this.stake5Button.NormalImage = ((System.Drawing.Image)(resources.GetObject("stake5Button.NormalImage")));
      this.stake5Button.TabStop = false;
      this.stake5Button.Tag = "25";
      this.stake5Button.TextColor = System.Drawing.Color.White;
      this.stake5Button.Click += new System.EventHandler(this.stakeButton_Click);
      this.stake5Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stakeButton_MouseDown);
      // 
      // stake4Button
      // 
      this.stake4Button.Cursor = System.Windows.Forms.Cursors.Hand;
      this.stake4Button.DialogResult = System.Windows.Forms.DialogResult.None;
      this.stake4Button.DownImage = null;
      resources.ApplyResources(this.stake4Button, "stake4Button");
      this.stake4Button.HoverImage = ((System.Drawing.Image)(resources.GetObject("stake4Button.HoverImage")));
      this.stake4Button.Name = "stake4Button";
      this.stake4Button.NormalImage = ((System.Drawing.Image)(resources.GetObject("stake4Button.NormalImage")));
      this.stake4Button.TabStop = false;
      this.stake4Button.Tag = "10";
      this.stake4Button.TextColor = System.Drawing.Color.White;
      this.stake4Button.Click += new System.EventHandler(this.stakeButton_Click);
      this.stake4Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stakeButton_MouseDown);
      // 
      // stake3Button
      // 
      this.stake3Button.Cursor = System.Windows.Forms.Cursors.Hand;
      this.stake3Button.DialogResult = System.Windows.Forms.DialogResult.None;
      this.stake3Button.DownImage = null;
      resources.ApplyResources(this.stake3Button, "stake3Button");
      this.stake3Button.HoverImage = ((System.Drawing.Image)(resources.GetObject("stake3Button.HoverImage")));
      this.stake3Button.Name = "stake3Button";
      this.stake3Button.NormalImage = ((System.Drawing.Image)(resources.GetObject("stake3Button.NormalImage")));
      this.stake3Button.TabStop = false;
      this.stake3Button.Tag = "5";
      this.stake3Button.TextColor = System.Drawing.Color.White;
      this.stake3Button.Click += new System.EventHandler(this.stakeButton_Click);
      this.stake3Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stakeButton_MouseDown);
      // 
      // stake2Button
      // 
      this.stake2Button.Cursor = System.Windows.Forms.Cursors.Hand;
      this.stake2Button.DialogResult = System.Windows.Forms.DialogResult.None;
      this.stake2Button.DownImage = null;
      resources.ApplyResources(this.stake2Button, "stake2Button");
      this.stake2Button.HoverImage = ((System.Drawing.Image)(resources.GetObject("stake2Button.HoverImage")));
      this.stake2Button.Name = "stake2Button";
      this.stake2Button.NormalImage = ((System.Drawing.Image)(resources.GetObject("stake2Button.NormalImage")));
      this.stake2Button.TabStop = false;
      this.stake2Button.Tag = "2";
      this.stake2Button.TextColor = System.Drawing.Color.White;
      this.stake2Button.Click += new System.EventHandler(this.stakeButton_Click);
      this.stake2Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stakeButton_MouseDown);
      // 
      // stake1Button
      // 
      this.stake1Button.Cursor = System.Windows.Forms.Cursors.Hand;
      this.stake1Button.DialogResult = System.Windows.Forms.DialogResult.None;
      this.stake1Button.DownImage = null;
      resources.ApplyResources(this.stake1Button, "stake1Button");
      this.stake1Button.HoverImage = ((System.Drawing.Image)(resources.GetObject("stake1Button.HoverImage")));
      this.stake1Button.Name = "stake1Button";
      this.stake1Button.NormalImage = ((System.Drawing.Image)(resources.GetObject("stake1Button.NormalImage")));
      this.stake1Button.TabStop = false;
      this.stake1Button.Tag = "1";
      this.stake1Button.TextColor = System.Drawing.Color.White;
      this.stake1Button.Click += new System.EventHandler(this.stakeButton_Click);
      this.stake1Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stakeButton_MouseDown);
      // 
      // panel2
      // 
      this.panel2.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.ladder_title;
      this.panel2.Controls.Add(this.pictureBox1);
      this.panel2.Controls.Add(this.nameLabel);
      this.panel2.Controls.Add(this.horsePictureBox);
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Name = "panel2";
      // 
      // horsePictureBox
      // 
      this.horsePictureBox.BackColor = System.Drawing.Color.Transparent;
      this.horsePictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.silk2;
      resources.ApplyResources(this.horsePictureBox, "horsePictureBox");
      this.horsePictureBox.Name = "horsePictureBox";
      this.horsePictureBox.TabStop = false;
      // 
      // stake11Button
      // 
      this.stake11Button.Cursor = System.Windows.Forms.Cursors.Hand;
      this.stake11Button.DialogResult = System.Windows.Forms.DialogResult.None;
      this.stake11Button.DownImage = null;
      resources.ApplyResources(this.stake11Button, "stake11Button");
      this.stake11Button.HoverImage = ((System.Drawing.Image)(resources.GetObject("stake11Button.HoverImage")));
      this.stake11Button.Name = "stake11Button";
      this.stake11Button.NormalImage = ((System.Drawing.Image)(resources.GetObject("stake11Button.NormalImage")));
      this.stake11Button.TabStop = false;
      this.stake11Button.Tag = "400";
      this.stake11Button.TextColor = System.Drawing.Color.White;
      this.stake11Button.Click += new System.EventHandler(this.stakeButton_Click);
      this.stake11Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stakeButton_MouseDown);
      // 
      // stake9Button
      // 
      this.stake9Button.Cursor = System.Windows.Forms.Cursors.Hand;
      this.stake9Button.DialogResult = System.Windows.Forms.DialogResult.None;
      this.stake9Button.DownImage = null;
      resources.ApplyResources(this.stake9Button, "stake9Button");
      this.stake9Button.HoverImage = ((System.Drawing.Image)(resources.GetObject("stake9Button.HoverImage")));
      this.stake9Button.Name = "stake9Button";
      this.stake9Button.NormalImage = ((System.Drawing.Image)(resources.GetObject("stake9Button.NormalImage")));
      this.stake9Button.TabStop = false;
      this.stake9Button.Tag = "300";
      this.stake9Button.TextColor = System.Drawing.Color.White;
      this.stake9Button.Click += new System.EventHandler(this.stakeButton_Click);
      this.stake9Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stakeButton_MouseDown);
      // 
      // stake8Button
      // 
      this.stake8Button.Cursor = System.Windows.Forms.Cursors.Hand;
      this.stake8Button.DialogResult = System.Windows.Forms.DialogResult.None;
      this.stake8Button.DownImage = null;
      resources.ApplyResources(this.stake8Button, "stake8Button");
      this.stake8Button.HoverImage = ((System.Drawing.Image)(resources.GetObject("stake8Button.HoverImage")));
      this.stake8Button.Name = "stake8Button";
      this.stake8Button.NormalImage = ((System.Drawing.Image)(resources.GetObject("stake8Button.NormalImage")));
      this.stake8Button.TabStop = false;
      this.stake8Button.Tag = "200";
      this.stake8Button.TextColor = System.Drawing.Color.White;
      this.stake8Button.Click += new System.EventHandler(this.stakeButton_Click);
      this.stake8Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stakeButton_MouseDown);
      // 
      // stake7Button
      // 
      this.stake7Button.Cursor = System.Windows.Forms.Cursors.Hand;
      this.stake7Button.DialogResult = System.Windows.Forms.DialogResult.None;
      this.stake7Button.DownImage = null;
      resources.ApplyResources(this.stake7Button, "stake7Button");
      this.stake7Button.HoverImage = ((System.Drawing.Image)(resources.GetObject("stake7Button.HoverImage")));
      this.stake7Button.Name = "stake7Button";
      this.stake7Button.NormalImage = ((System.Drawing.Image)(resources.GetObject("stake7Button.NormalImage")));
      this.stake7Button.TabStop = false;
      this.stake7Button.Tag = "100";
      this.stake7Button.TextColor = System.Drawing.Color.White;
      this.stake7Button.Click += new System.EventHandler(this.stakeButton_Click);
      this.stake7Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stakeButton_MouseDown);
      // 
      // stake6Button
      // 
      this.stake6Button.Cursor = System.Windows.Forms.Cursors.Hand;
      this.stake6Button.DialogResult = System.Windows.Forms.DialogResult.None;
      this.stake6Button.DownImage = null;
      resources.ApplyResources(this.stake6Button, "stake6Button");
      this.stake6Button.HoverImage = ((System.Drawing.Image)(resources.GetObject("stake6Button.HoverImage")));
      this.stake6Button.Name = "stake6Button";
      this.stake6Button.NormalImage = ((System.Drawing.Image)(resources.GetObject("stake6Button.NormalImage")));
      this.stake6Button.TabStop = false;
      this.stake6Button.Tag = "50";
      this.stake6Button.TextColor = System.Drawing.Color.White;
      this.stake6Button.Click += new System.EventHandler(this.stakeButton_Click);
      this.stake6Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stakeButton_MouseDown);
      // 
      // UCLadderItemExtend
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.ladderDataGridView);
      this.Controls.Add(this.infoPanel);
      resources.ApplyResources(this, "$this");
      this.ForeColor = System.Drawing.Color.Black;
      this.Name = "UCLadderItemExtend";
      this.Load += new System.EventHandler(this.UCLadderItemExtend_Load);
      ((System.ComponentModel.ISupportInitialize)(this.ladderDataGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.infoPanel.ResumeLayout(false);
      this.infoPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.stake10Button)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake14Button)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake13Button)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake12Button)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake5Button)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake4Button)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake3Button)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake2Button)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake1Button)).EndInit();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.horsePictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake11Button)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake9Button)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake8Button)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake7Button)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.stake6Button)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label profitLabel;
    private CALTADEX.WindowsApp.CustomControls.ImageButton stake11Button;
    private CALTADEX.WindowsApp.CustomControls.ImageButton stake9Button;
    private CALTADEX.WindowsApp.CustomControls.ImageButton stake8Button;
    private CALTADEX.WindowsApp.CustomControls.ImageButton stake7Button;
    private CALTADEX.WindowsApp.CustomControls.ImageButton stake6Button;
    private System.Windows.Forms.ContextMenuStrip selectionsContextMenuStrip;
    public System.Windows.Forms.DataGridView ladderDataGridView;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label totalMatchedLabel;
    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.Label lastPriceLabel;
    private System.Windows.Forms.Label backOverroundLabel;
    private System.Windows.Forms.Panel infoPanel;
    private System.Windows.Forms.Label layOverroundLabel;
    private CALTADEX.WindowsApp.CustomControls.ImageButton stake5Button;
    private CALTADEX.WindowsApp.CustomControls.ImageButton stake4Button;
    private CALTADEX.WindowsApp.CustomControls.ImageButton stake3Button;
    private CALTADEX.WindowsApp.CustomControls.ImageButton stake2Button;
    private CALTADEX.WindowsApp.CustomControls.ImageButton stake1Button;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.PictureBox horsePictureBox;
    private System.Windows.Forms.ToolTip tlToolTip;
    private CALTADEX.WindowsApp.CustomControls.ImageButton stake10Button;
    private CALTADEX.WindowsApp.CustomControls.ImageButton stake14Button;
    private CALTADEX.WindowsApp.CustomControls.ImageButton stake13Button;
    private CALTADEX.WindowsApp.CustomControls.ImageButton stake12Button;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.DataGridViewTextBoxColumn Line;
    private System.Windows.Forms.DataGridViewTextBoxColumn Hedge;
    private System.Windows.Forms.DataGridViewTextBoxColumn Lay;
    private System.Windows.Forms.DataGridViewTextBoxColumn Odd;
    private System.Windows.Forms.DataGridViewTextBoxColumn OddFractional;
    private System.Windows.Forms.DataGridViewTextBoxColumn Back;
    private System.Windows.Forms.DataGridViewTextBoxColumn Matched;
  }
}
