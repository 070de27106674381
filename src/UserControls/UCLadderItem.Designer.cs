namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCLadderItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLadderItem));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.profitLabel = new System.Windows.Forms.Label();
            this.totalMatchedLabel = new System.Windows.Forms.Label();
            this.lastPriceLabel = new System.Windows.Forms.Label();
            this.backOverroundLabel = new System.Windows.Forms.Label();
            this.layOverroundLabel = new System.Windows.Forms.Label();
            this.stake5Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.stake4Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.stake3Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.stake2Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.stake1Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.closeImageButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.graphPictureBox = new System.Windows.Forms.PictureBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.horsePictureBox = new System.Windows.Forms.PictureBox();
            this.stake10Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.stake9Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.stake8Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.stake7Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.stake6Button = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.selectionsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ladderDataGridView = new System.Windows.Forms.DataGridView();
            this.Hedge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Lay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Odd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OddFractional = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Back = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Matched = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.infoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stake5Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake4Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake3Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake2Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake1Button)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeImageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.horsePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake10Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake9Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake8Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake7Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake6Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ladderDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            this.infoPanel.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.infoPanel.Controls.Add(this.label1);
            this.infoPanel.Controls.Add(this.profitLabel);
            this.infoPanel.Controls.Add(this.totalMatchedLabel);
            this.infoPanel.Controls.Add(this.lastPriceLabel);
            this.infoPanel.Controls.Add(this.backOverroundLabel);
            this.infoPanel.Controls.Add(this.layOverroundLabel);
            this.infoPanel.Controls.Add(this.stake5Button);
            this.infoPanel.Controls.Add(this.stake4Button);
            this.infoPanel.Controls.Add(this.stake3Button);
            this.infoPanel.Controls.Add(this.stake2Button);
            this.infoPanel.Controls.Add(this.stake1Button);
            this.infoPanel.Controls.Add(this.panel2);
            this.infoPanel.Controls.Add(this.stake10Button);
            this.infoPanel.Controls.Add(this.stake9Button);
            this.infoPanel.Controls.Add(this.stake8Button);
            this.infoPanel.Controls.Add(this.stake7Button);
            this.infoPanel.Controls.Add(this.stake6Button);
            resources.ApplyResources(this.infoPanel, "infoPanel");
            this.infoPanel.Name = "infoPanel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Name = "label1";
            // 
            // profitLabel
            // 
            resources.ApplyResources(this.profitLabel, "profitLabel");
            this.profitLabel.BackColor = System.Drawing.Color.White;
            this.profitLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.profitLabel.Name = "profitLabel";
            this.tlToolTip.SetToolTip(this.profitLabel, resources.GetString("profitLabel.ToolTip"));
            // 
            // totalMatchedLabel
            // 
            resources.ApplyResources(this.totalMatchedLabel, "totalMatchedLabel");
            this.totalMatchedLabel.BackColor = System.Drawing.Color.FromArgb(159, 159, 159);
            this.totalMatchedLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalMatchedLabel.Name = "totalMatchedLabel";
            this.tlToolTip.SetToolTip(this.totalMatchedLabel, resources.GetString("totalMatchedLabel.ToolTip"));
            // 
            // lastPriceLabel
            // 
            resources.ApplyResources(this.lastPriceLabel, "lastPriceLabel");
            this.lastPriceLabel.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lastPriceLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lastPriceLabel.Name = "lastPriceLabel";
            this.tlToolTip.SetToolTip(this.lastPriceLabel, resources.GetString("lastPriceLabel.ToolTip"));
            this.lastPriceLabel.Click += new System.EventHandler(this.lastPriceLabel_Click);
            // 
            // backOverroundLabel
            // 
            resources.ApplyResources(this.backOverroundLabel, "backOverroundLabel");
            this.backOverroundLabel.BackColor = System.Drawing.Color.FromArgb(106, 122, 202);
            this.backOverroundLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backOverroundLabel.Name = "backOverroundLabel";
            this.tlToolTip.SetToolTip(this.backOverroundLabel, resources.GetString("backOverroundLabel.ToolTip"));
            // 
            // layOverroundLabel
            // 
            resources.ApplyResources(this.layOverroundLabel, "layOverroundLabel");
            this.layOverroundLabel.BackColor = System.Drawing.Color.FromArgb(232, 124, 156);
            this.layOverroundLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.layOverroundLabel.Name = "layOverroundLabel";
            this.tlToolTip.SetToolTip(this.layOverroundLabel, resources.GetString("layOverroundLabel.ToolTip"));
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
            this.stake5Button.Click += new System.EventHandler(this.stake5Button_Click);
            this.stake5Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stake5Button_MouseDown);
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
            this.stake4Button.Click += new System.EventHandler(this.stake4Button_Click);
            this.stake4Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stake4Button_MouseDown);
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
            this.stake3Button.Click += new System.EventHandler(this.stake3Button_Click);
            this.stake3Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stake3Button_MouseDown);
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
            this.stake2Button.Click += new System.EventHandler(this.stake2Button_Click);
            this.stake2Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stake2Button_MouseDown);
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
            this.stake1Button.Click += new System.EventHandler(this.stake1Button_Click);
            this.stake1Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stake1Button_MouseDown);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.ladder_title;
            this.panel2.Controls.Add(this.closeImageButton);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.graphPictureBox);
            this.panel2.Controls.Add(this.nameLabel);
            this.panel2.Controls.Add(this.horsePictureBox);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // closeImageButton
            // 
            this.closeImageButton.BackColor = System.Drawing.Color.Transparent;
            this.closeImageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeImageButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.closeImageButton.DownImage = null;
            this.closeImageButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.X_hv;
            resources.ApplyResources(this.closeImageButton, "closeImageButton");
            this.closeImageButton.Name = "closeImageButton";
            this.closeImageButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.X_nm;
            this.closeImageButton.TabStop = false;
            this.closeImageButton.TextColor = System.Drawing.Color.Black;
            this.closeImageButton.Click += new System.EventHandler(this.closeImageButton_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::CALTADEX.WindowsApp.Properties.Resources.selection1;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // graphPictureBox
            // 
            this.graphPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.graphPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.graphPictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.graf_icon;
            resources.ApplyResources(this.graphPictureBox, "graphPictureBox");
            this.graphPictureBox.Name = "graphPictureBox";
            this.graphPictureBox.TabStop = false;
            this.graphPictureBox.Click += new System.EventHandler(this.graphPictureBox_Click);
            // 
            // nameLabel
            // 
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Click += new System.EventHandler(this.nameLabel_Click);
            // 
            // horsePictureBox
            // 
            this.horsePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.horsePictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.silk2;
            resources.ApplyResources(this.horsePictureBox, "horsePictureBox");
            this.horsePictureBox.Name = "horsePictureBox";
            this.horsePictureBox.TabStop = false;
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
            this.stake10Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stake10Button_MouseDown);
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
            this.stake9Button.Tag = "500";
            this.stake9Button.TextColor = System.Drawing.Color.White;
            this.stake9Button.Click += new System.EventHandler(this.stake9Button_Click);
            this.stake9Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stake9Button_MouseDown);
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
            this.stake8Button.Click += new System.EventHandler(this.stake8Button_Click);
            this.stake8Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stake8Button_MouseDown);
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
            this.stake7Button.Click += new System.EventHandler(this.stake7Button_Click);
            this.stake7Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stake7Button_MouseDown);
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
            this.stake6Button.Click += new System.EventHandler(this.stake6Button_Click);
            this.stake6Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stake6Button_MouseDown);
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
            this.ladderDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ladderDataGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ladderDataGridView.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.ladderDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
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
            this.ladderDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.ladderDataGridView_CellPainting);
            this.ladderDataGridView.MouseLeave += new System.EventHandler(this.ladderDataGridView_MouseLeave);
            this.ladderDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ladderDataGridView_CellClick);
            this.ladderDataGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ladderDataGridView_DragEnter);
            this.ladderDataGridView.MouseEnter += new System.EventHandler(this.ladderDataGridView_MouseEnter);
            this.ladderDataGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ladderDataGridView_DragDrop);
            // 
            // Hedge
            // 
            this.Hedge.DataPropertyName = "Hedge";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.Hedge.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Hedge, "Hedge");
            this.Hedge.Name = "Hedge";
            this.Hedge.ReadOnly = true;
            this.Hedge.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Hedge.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Lay
            // 
            this.Lay.DataPropertyName = "LayText";
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.NullValue = null;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.Lay.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.Lay, "Lay");
            this.Lay.Name = "Lay";
            this.Lay.ReadOnly = true;
            this.Lay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Lay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Odd
            // 
            this.Odd.DataPropertyName = "OddText";
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.Odd.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.Odd, "Odd");
            this.Odd.Name = "Odd";
            this.Odd.ReadOnly = true;
            this.Odd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Odd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OddFractional
            // 
            this.OddFractional.DataPropertyName = "OddFractionalText";
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.OddFractional.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.OddFractional, "OddFractional");
            this.OddFractional.Name = "OddFractional";
            this.OddFractional.ReadOnly = true;
            this.OddFractional.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OddFractional.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Back
            // 
            this.Back.DataPropertyName = "BackText";
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.Back.DefaultCellStyle = dataGridViewCellStyle8;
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
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.Matched.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.Matched, "Matched");
            this.Matched.Name = "Matched";
            this.Matched.ReadOnly = true;
            this.Matched.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Matched.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UCLadderItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ladderDataGridView);
            this.Controls.Add(this.infoPanel);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCLadderItem";
            this.Load += new System.EventHandler(this.UCLadderItem_Load);
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stake5Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake4Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake3Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake2Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake1Button)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeImageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.horsePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake10Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake9Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake8Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake7Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stake6Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ladderDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label profitLabel;
        private System.Windows.Forms.Label totalMatchedLabel;
        private System.Windows.Forms.Label lastPriceLabel;
        private System.Windows.Forms.Label backOverroundLabel;
        private System.Windows.Forms.Label layOverroundLabel;
        private System.Windows.Forms.ContextMenuStrip selectionsContextMenuStrip;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox graphPictureBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.PictureBox horsePictureBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.DataGridView ladderDataGridView;
        private System.Windows.Forms.ToolTip tlToolTip;
        private CALTADEX.WindowsApp.CustomControls.ImageButton closeImageButton;
        private CALTADEX.WindowsApp.CustomControls.ImageButton stake5Button;
        private CALTADEX.WindowsApp.CustomControls.ImageButton stake4Button;
        private CALTADEX.WindowsApp.CustomControls.ImageButton stake3Button;
        private CALTADEX.WindowsApp.CustomControls.ImageButton stake2Button;
        private CALTADEX.WindowsApp.CustomControls.ImageButton stake1Button;
        private CALTADEX.WindowsApp.CustomControls.ImageButton stake10Button;
        private CALTADEX.WindowsApp.CustomControls.ImageButton stake9Button;
        private CALTADEX.WindowsApp.CustomControls.ImageButton stake8Button;
        private CALTADEX.WindowsApp.CustomControls.ImageButton stake7Button;
        private CALTADEX.WindowsApp.CustomControls.ImageButton stake6Button;
        private System.Windows.Forms.DataGridViewTextBoxColumn Hedge;
        private System.Windows.Forms.DataGridViewTextBoxColumn Lay;
        private System.Windows.Forms.DataGridViewTextBoxColumn Odd;
        private System.Windows.Forms.DataGridViewTextBoxColumn OddFractional;
        private System.Windows.Forms.DataGridViewTextBoxColumn Back;
        private System.Windows.Forms.DataGridViewTextBoxColumn Matched;
    }
}
