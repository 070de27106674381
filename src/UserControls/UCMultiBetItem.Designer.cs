namespace CALTADEX.WindowsApp.UserControls {
    partial class UCMultiBetItem {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.graphPictureBox = new System.Windows.Forms.PictureBox();
            this.oddsDomainUpDown = new System.Windows.Forms.DomainUpDown();
            this.profitLabel = new System.Windows.Forms.Label();
            this.stakeLabel = new System.Windows.Forms.Label();
            this.matchedLabel = new System.Windows.Forms.Label();
            this.selectCheckBox = new System.Windows.Forms.CheckBox();
            this.layOddLabel = new System.Windows.Forms.Label();
            this.backOddLabel = new System.Windows.Forms.Label();
            this.horsePictureBox = new System.Windows.Forms.PictureBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.oddLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.horsePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panel1.Controls.Add(this.graphPictureBox);
            this.panel1.Controls.Add(this.oddsDomainUpDown);
            this.panel1.Controls.Add(this.profitLabel);
            this.panel1.Controls.Add(this.stakeLabel);
            this.panel1.Controls.Add(this.matchedLabel);
            this.panel1.Controls.Add(this.selectCheckBox);
            this.panel1.Controls.Add(this.layOddLabel);
            this.panel1.Controls.Add(this.backOddLabel);
            this.panel1.Controls.Add(this.horsePictureBox);
            this.panel1.Controls.Add(this.nameLabel);
            this.panel1.Controls.Add(this.oddLabel);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(630, 39);
            this.panel1.TabIndex = 0;
            // 
            // graphPictureBox
            // 
            this.graphPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.graphPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.graphPictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.graf_icon;
            this.graphPictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.graphPictureBox.Location = new System.Drawing.Point(4, 12);
            this.graphPictureBox.Name = "graphPictureBox";
            this.graphPictureBox.Size = new System.Drawing.Size(16, 16);
            this.graphPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.graphPictureBox.TabIndex = 394;
            this.graphPictureBox.TabStop = false;
            this.graphPictureBox.Click += new System.EventHandler(this.graphPictureBox_Click);
            // 
            // oddsDomainUpDown
            // 
            this.oddsDomainUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.oddsDomainUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oddsDomainUpDown.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oddsDomainUpDown.Location = new System.Drawing.Point(414, 9);
            this.oddsDomainUpDown.Name = "oddsDomainUpDown";
            this.oddsDomainUpDown.Size = new System.Drawing.Size(62, 21);
            this.oddsDomainUpDown.TabIndex = 392;
            this.oddsDomainUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.oddsDomainUpDown.Visible = false;
            this.oddsDomainUpDown.SelectedItemChanged += new System.EventHandler(this.oddsDomainUpDown_SelectedItemChanged);
            this.oddsDomainUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.oddsDomainUpDown_KeyPress);
            // 
            // profitLabel
            // 
            this.profitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.profitLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.profitLabel.Location = new System.Drawing.Point(555, 0);
            this.profitLabel.Name = "profitLabel";
            this.profitLabel.Size = new System.Drawing.Size(75, 39);
            this.profitLabel.TabIndex = 391;
            this.profitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // stakeLabel
            // 
            this.stakeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stakeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stakeLabel.Location = new System.Drawing.Point(480, 0);
            this.stakeLabel.Name = "stakeLabel";
            this.stakeLabel.Size = new System.Drawing.Size(75, 39);
            this.stakeLabel.TabIndex = 390;
            this.stakeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // matchedLabel
            // 
            this.matchedLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.matchedLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.matchedLabel.Location = new System.Drawing.Point(345, 9);
            this.matchedLabel.Name = "matchedLabel";
            this.matchedLabel.Size = new System.Drawing.Size(60, 21);
            this.matchedLabel.TabIndex = 388;
            this.matchedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.matchedLabel.Visible = false;
            this.matchedLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.matchedLabel_Paint);
            // 
            // selectCheckBox
            // 
            this.selectCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.selectCheckBox.AutoSize = true;
            this.selectCheckBox.Location = new System.Drawing.Point(185, 13);
            this.selectCheckBox.Name = "selectCheckBox";
            this.selectCheckBox.Size = new System.Drawing.Size(15, 14);
            this.selectCheckBox.TabIndex = 386;
            this.selectCheckBox.UseVisualStyleBackColor = true;
            this.selectCheckBox.Click += new System.EventHandler(this.selectCheckBox_Click);
            // 
            // layOddLabel
            // 
            this.layOddLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.layOddLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(180)))));
            this.layOddLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.layOddLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(59)))), ((int)(((byte)(74)))));
            this.layOddLabel.Location = new System.Drawing.Point(279, 3);
            this.layOddLabel.Name = "layOddLabel";
            this.layOddLabel.Size = new System.Drawing.Size(61, 33);
            this.layOddLabel.TabIndex = 385;
            this.layOddLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.layOddLabel.Click += new System.EventHandler(this.layOddLabel_Click);
            // 
            // backOddLabel
            // 
            this.backOddLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.backOddLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(181)))), ((int)(((byte)(233)))));
            this.backOddLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backOddLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(59)))), ((int)(((byte)(74)))));
            this.backOddLabel.Location = new System.Drawing.Point(215, 3);
            this.backOddLabel.Name = "backOddLabel";
            this.backOddLabel.Size = new System.Drawing.Size(61, 33);
            this.backOddLabel.TabIndex = 384;
            this.backOddLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.backOddLabel.Click += new System.EventHandler(this.backOddLabel_Click);
            // 
            // horsePictureBox
            // 
            this.horsePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.horsePictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.silk2;
            this.horsePictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.horsePictureBox.Location = new System.Drawing.Point(25, 9);
            this.horsePictureBox.Name = "horsePictureBox";
            this.horsePictureBox.Size = new System.Drawing.Size(26, 21);
            this.horsePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.horsePictureBox.TabIndex = 383;
            this.horsePictureBox.TabStop = false;
            // 
            // nameLabel
            // 
            this.nameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.nameLabel.Location = new System.Drawing.Point(55, 0);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(115, 39);
            this.nameLabel.TabIndex = 1;
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nameLabel.Click += new System.EventHandler(this.nameLabel_Click);
            this.nameLabel.MouseEnter += new System.EventHandler(this.nameLabel_MouseEnter);
            // 
            // oddLabel
            // 
            this.oddLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.oddLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oddLabel.Location = new System.Drawing.Point(410, 0);
            this.oddLabel.Name = "oddLabel";
            this.oddLabel.Size = new System.Drawing.Size(70, 39);
            this.oddLabel.TabIndex = 393;
            this.oddLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCMultiBetItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(70)))), ((int)(((byte)(87)))));
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCMultiBetItem";
            this.Size = new System.Drawing.Size(630, 40);
            this.Load += new System.EventHandler(this.UCMultiBetItem_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.horsePictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.PictureBox horsePictureBox;
        private System.Windows.Forms.Label layOddLabel;
        private System.Windows.Forms.Label backOddLabel;
        private System.Windows.Forms.CheckBox selectCheckBox;
        private System.Windows.Forms.Label matchedLabel;
        private System.Windows.Forms.Label profitLabel;
        private System.Windows.Forms.Label stakeLabel;
        public System.Windows.Forms.DomainUpDown oddsDomainUpDown;
        private System.Windows.Forms.Label oddLabel;
        private System.Windows.Forms.PictureBox graphPictureBox;
    }
}
