namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCUnmatchedBets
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCUnmatchedBets));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.profitLabel = new System.Windows.Forms.Label();
            this.oddsDomainUpDown = new System.Windows.Forms.DomainUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.betsDataGridView = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BetTypeText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemoveBet = new System.Windows.Forms.DataGridViewImageColumn();
            this.SelectionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OddText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StakeText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StakeDouble = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChangeBet = new System.Windows.Forms.DataGridViewImageColumn();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.cancelBetsLabel = new System.Windows.Forms.Label();
            this.stakeTextBox = new System.Windows.Forms.TextBox();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.removePictureBox = new System.Windows.Forms.PictureBox();
            this.cancelPictureBox = new System.Windows.Forms.PictureBox();
            this.okPictureBox = new System.Windows.Forms.PictureBox();
            this.titleButton = new System.Windows.Forms.Button();
            this.persistenceCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.betsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.removePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // profitLabel
            // 
            resources.ApplyResources(this.profitLabel, "profitLabel");
            this.profitLabel.ForeColor = System.Drawing.Color.White;
            this.profitLabel.Name = "profitLabel";
            // 
            // oddsDomainUpDown
            // 
            this.oddsDomainUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.oddsDomainUpDown, "oddsDomainUpDown");
            this.oddsDomainUpDown.Name = "oddsDomainUpDown";
            this.oddsDomainUpDown.SelectedItemChanged += new System.EventHandler(this.oddsDomainUpDown_SelectedItemChanged);
            this.oddsDomainUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.change_KeyPress);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(81)))), ((int)(((byte)(96)))));
            this.panel1.Name = "panel1";
            // 
            // betsDataGridView
            // 
            this.betsDataGridView.AllowUserToAddRows = false;
            this.betsDataGridView.AllowUserToDeleteRows = false;
            this.betsDataGridView.AllowUserToResizeColumns = false;
            this.betsDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.betsDataGridView, "betsDataGridView");
            this.betsDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.betsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.betsDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.betsDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.betsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.betsDataGridView.ColumnHeadersVisible = false;
            this.betsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.BetTypeText,
            this.RemoveBet,
            this.SelectionName,
            this.OddText,
            this.StakeText,
            this.StakeDouble,
            this.ChangeBet});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.betsDataGridView.DefaultCellStyle = dataGridViewCellStyle4;
            this.betsDataGridView.EnableHeadersVisualStyles = false;
            this.betsDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.betsDataGridView.MultiSelect = false;
            this.betsDataGridView.Name = "betsDataGridView";
            this.betsDataGridView.ReadOnly = true;
            this.betsDataGridView.RowHeadersVisible = false;
            this.betsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.betsDataGridView.RowTemplate.DividerHeight = 1;
            this.betsDataGridView.RowTemplate.Height = 25;
            this.betsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.betsDataGridView.ShowCellErrors = false;
            this.betsDataGridView.ShowCellToolTips = false;
            this.betsDataGridView.ShowEditingIcon = false;
            this.betsDataGridView.ShowRowErrors = false;
            this.betsDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.betsDataGridView_CellFormatting);
            this.betsDataGridView.MouseLeave += new System.EventHandler(this.betsDataGridView_MouseLeave);
            this.betsDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.betsDataGridView_CellClick);
            this.betsDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.betsDataGridView_DataError);
            this.betsDataGridView.MouseEnter += new System.EventHandler(this.betsDataGridView_MouseEnter);
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            resources.ApplyResources(this.Id, "Id");
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            // 
            // BetTypeText
            // 
            this.BetTypeText.DataPropertyName = "BetTypeText";
            resources.ApplyResources(this.BetTypeText, "BetTypeText");
            this.BetTypeText.Name = "BetTypeText";
            this.BetTypeText.ReadOnly = true;
            this.BetTypeText.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BetTypeText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RemoveBet
            // 
            resources.ApplyResources(this.RemoveBet, "RemoveBet");
            this.RemoveBet.Image = global::CALTADEX.WindowsApp.Properties.Resources.remove2;
            this.RemoveBet.Name = "RemoveBet";
            this.RemoveBet.ReadOnly = true;
            this.RemoveBet.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SelectionName
            // 
            this.SelectionName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SelectionName.DataPropertyName = "SelectionName";
            resources.ApplyResources(this.SelectionName, "SelectionName");
            this.SelectionName.Name = "SelectionName";
            this.SelectionName.ReadOnly = true;
            this.SelectionName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectionName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OddText
            // 
            this.OddText.DataPropertyName = "OddText";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.OddText.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.OddText, "OddText");
            this.OddText.Name = "OddText";
            this.OddText.ReadOnly = true;
            this.OddText.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OddText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // StakeText
            // 
            this.StakeText.DataPropertyName = "StakeText";
            resources.ApplyResources(this.StakeText, "StakeText");
            this.StakeText.Name = "StakeText";
            this.StakeText.ReadOnly = true;
            this.StakeText.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.StakeText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // StakeDouble
            // 
            this.StakeDouble.DataPropertyName = "Stake";
            resources.ApplyResources(this.StakeDouble, "StakeDouble");
            this.StakeDouble.Name = "StakeDouble";
            this.StakeDouble.ReadOnly = true;
            // 
            // ChangeBet
            // 
            resources.ApplyResources(this.ChangeBet, "ChangeBet");
            this.ChangeBet.Image = global::CALTADEX.WindowsApp.Properties.Resources.change;
            this.ChangeBet.Name = "ChangeBet";
            this.ChangeBet.ReadOnly = true;
            this.ChangeBet.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "close_sublista.png");
            this.imageList2.Images.SetKeyName(1, "open_sublista.png");
            // 
            // cancelBetsLabel
            // 
            resources.ApplyResources(this.cancelBetsLabel, "cancelBetsLabel");
            this.cancelBetsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(53)))), ((int)(((byte)(73)))));
            this.cancelBetsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancelBetsLabel.ForeColor = System.Drawing.Color.White;
            this.cancelBetsLabel.Name = "cancelBetsLabel";
            this.cancelBetsLabel.MouseLeave += new System.EventHandler(this.link_MouseLeave);
            this.cancelBetsLabel.Click += new System.EventHandler(this.cancelBetsLabel_Click);
            this.cancelBetsLabel.MouseEnter += new System.EventHandler(this.link_MouseEnter);
            // 
            // stakeTextBox
            // 
            this.stakeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.stakeTextBox, "stakeTextBox");
            this.stakeTextBox.Name = "stakeTextBox";
            this.stakeTextBox.TextChanged += new System.EventHandler(this.stakeTextBox_TextChanged);
            this.stakeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.changeStake_KeyPress);
            // 
            // dataGridViewImageColumn1
            // 
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // removePictureBox
            // 
            resources.ApplyResources(this.removePictureBox, "removePictureBox");
            this.removePictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.remove;
            this.removePictureBox.Name = "removePictureBox";
            this.removePictureBox.TabStop = false;
            this.removePictureBox.Click += new System.EventHandler(this.removePictureBox_Click);
            // 
            // cancelPictureBox
            // 
            resources.ApplyResources(this.cancelPictureBox, "cancelPictureBox");
            this.cancelPictureBox.Name = "cancelPictureBox";
            this.cancelPictureBox.TabStop = false;
            this.cancelPictureBox.Click += new System.EventHandler(this.cancelPictureBox_Click);
            // 
            // okPictureBox
            // 
            resources.ApplyResources(this.okPictureBox, "okPictureBox");
            this.okPictureBox.Name = "okPictureBox";
            this.okPictureBox.TabStop = false;
            this.okPictureBox.Click += new System.EventHandler(this.okPictureBox_Click);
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
            // persistenceCheckBox
            // 
            resources.ApplyResources(this.persistenceCheckBox, "persistenceCheckBox");
            this.persistenceCheckBox.ForeColor = System.Drawing.Color.White;
            this.persistenceCheckBox.Name = "persistenceCheckBox";
            this.persistenceCheckBox.UseVisualStyleBackColor = true;
            // 
            // UCUnmatchedBets
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.Controls.Add(this.betsDataGridView);
            this.Controls.Add(this.persistenceCheckBox);
            this.Controls.Add(this.stakeTextBox);
            this.Controls.Add(this.cancelBetsLabel);
            this.Controls.Add(this.removePictureBox);
            this.Controls.Add(this.cancelPictureBox);
            this.Controls.Add(this.okPictureBox);
            this.Controls.Add(this.profitLabel);
            this.Controls.Add(this.oddsDomainUpDown);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.titleButton);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCUnmatchedBets";
            this.Load += new System.EventHandler(this.UCUnmatchedBets_Load);
            ((System.ComponentModel.ISupportInitialize)(this.betsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.removePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label profitLabel;
        private System.Windows.Forms.DomainUpDown oddsDomainUpDown;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView betsDataGridView;
        private System.Windows.Forms.PictureBox removePictureBox;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Button titleButton;
        private System.Windows.Forms.Label cancelBetsLabel;
        private System.Windows.Forms.PictureBox cancelPictureBox;
        private System.Windows.Forms.PictureBox okPictureBox;
        private System.Windows.Forms.TextBox stakeTextBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn BetTypeText;
        private System.Windows.Forms.DataGridViewImageColumn RemoveBet;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectionName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OddText;
        private System.Windows.Forms.DataGridViewTextBoxColumn StakeText;
        private System.Windows.Forms.DataGridViewTextBoxColumn StakeDouble;
        private System.Windows.Forms.DataGridViewImageColumn ChangeBet;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.CheckBox persistenceCheckBox;

    }
}
