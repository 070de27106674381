namespace CALTADEX.WindowsApp
{
    partial class MarketFilterForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.sportLabel = new System.Windows.Forms.Label();
            this.champLabel = new System.Windows.Forms.Label();
            this.sportCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.champCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // sportLabel
            // 
            this.sportLabel.AutoSize = true;
            this.sportLabel.Location = new System.Drawing.Point(12, 12);
            this.sportLabel.Name = "sportLabel";
            this.sportLabel.Text = "Sports";
            // 
            // champLabel
            // 
            this.champLabel.AutoSize = true;
            this.champLabel.Location = new System.Drawing.Point(220, 12);
            this.champLabel.Name = "champLabel";
            this.champLabel.Text = "Competitions";
            // 
            // sportCheckedListBox
            // 
            this.sportCheckedListBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.sportCheckedListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sportCheckedListBox.CheckOnClick = true;
            this.sportCheckedListBox.ForeColor = System.Drawing.Color.White;
            this.sportCheckedListBox.IntegralHeight = false;
            this.sportCheckedListBox.Location = new System.Drawing.Point(12, 30);
            this.sportCheckedListBox.Name = "sportCheckedListBox";
            this.sportCheckedListBox.Size = new System.Drawing.Size(196, 300);
            this.sportCheckedListBox.TabIndex = 0;
            this.sportCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.sportCheckedListBox_ItemCheck);
            // 
            // champCheckedListBox
            // 
            this.champCheckedListBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.champCheckedListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.champCheckedListBox.CheckOnClick = true;
            this.champCheckedListBox.ForeColor = System.Drawing.Color.White;
            this.champCheckedListBox.IntegralHeight = false;
            this.champCheckedListBox.Location = new System.Drawing.Point(220, 30);
            this.champCheckedListBox.Name = "champCheckedListBox";
            this.champCheckedListBox.Size = new System.Drawing.Size(300, 300);
            this.champCheckedListBox.TabIndex = 1;
            this.champCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.champCheckedListBox_ItemCheck);
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.okButton.Location = new System.Drawing.Point(334, 342);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 26);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = false;
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelButton.Location = new System.Drawing.Point(430, 342);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 26);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            // 
            // MarketFilterForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(532, 380);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.champCheckedListBox);
            this.Controls.Add(this.sportCheckedListBox);
            this.Controls.Add(this.champLabel);
            this.Controls.Add(this.sportLabel);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MarketFilterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label sportLabel;
        private System.Windows.Forms.Label champLabel;
        public System.Windows.Forms.CheckedListBox sportCheckedListBox;
        public System.Windows.Forms.CheckedListBox champCheckedListBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
