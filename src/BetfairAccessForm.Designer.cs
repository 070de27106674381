namespace CALTADEX.WindowsApp
{
    partial class BetfairAccessForm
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
            this.userLabel = new System.Windows.Forms.Label();
            this.accountLabel = new System.Windows.Forms.Label();
            this.exchangeLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // userLabel
            // 
            this.userLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.userLabel.Location = new System.Drawing.Point(12, 12);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(296, 20);
            // 
            // accountLabel
            // 
            this.accountLabel.AutoSize = true;
            this.accountLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.accountLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Underline);
            this.accountLabel.ForeColor = System.Drawing.Color.FromArgb(188, 209, 236);
            this.accountLabel.Location = new System.Drawing.Point(12, 42);
            this.accountLabel.Name = "accountLabel";
            this.accountLabel.Tag = "https://myaccount.betfair.com/";
            this.accountLabel.Text = "My Betfair account";
            this.accountLabel.Click += new System.EventHandler(this.openUrl_Click);
            // 
            // exchangeLabel
            // 
            this.exchangeLabel.AutoSize = true;
            this.exchangeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.exchangeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Underline);
            this.exchangeLabel.ForeColor = System.Drawing.Color.FromArgb(188, 209, 236);
            this.exchangeLabel.Location = new System.Drawing.Point(12, 68);
            this.exchangeLabel.Name = "exchangeLabel";
            this.exchangeLabel.Tag = "https://www.betfair.com/exchange/plus/";
            this.exchangeLabel.Text = "Betfair Exchange";
            this.exchangeLabel.Click += new System.EventHandler(this.openUrl_Click);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.Location = new System.Drawing.Point(218, 100);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(90, 26);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "OK";
            this.closeButton.UseVisualStyleBackColor = false;
            // 
            // BetfairAccessForm
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(320, 138);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.exchangeLabel);
            this.Controls.Add(this.accountLabel);
            this.Controls.Add(this.userLabel);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BetfairAccessForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Betfair";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label userLabel;
        private System.Windows.Forms.Label accountLabel;
        private System.Windows.Forms.Label exchangeLabel;
        private System.Windows.Forms.Button closeButton;
    }
}
