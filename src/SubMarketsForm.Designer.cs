namespace CALTADEX.WindowsApp
{
    partial class SubMarketsForm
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
            this.titleLabel = new System.Windows.Forms.Label();
            this.marketsListBox = new System.Windows.Forms.ListBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.titleLabel.Size = new System.Drawing.Size(344, 30);
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // marketsListBox
            // 
            this.marketsListBox.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.marketsListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.marketsListBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.marketsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marketsListBox.ForeColor = System.Drawing.Color.White;
            this.marketsListBox.IntegralHeight = false;
            this.marketsListBox.ItemHeight = 14;
            this.marketsListBox.Name = "marketsListBox";
            this.marketsListBox.TabIndex = 0;
            this.marketsListBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.marketsListBox_MouseClick);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(344, 28);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "X";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // SubMarketsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(344, 420);
            this.Controls.Add(this.marketsListBox);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.titleLabel);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubMarketsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Markets";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.ListBox marketsListBox;
        private System.Windows.Forms.Button closeButton;
    }
}
