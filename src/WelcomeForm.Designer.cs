namespace CALTADEX.WindowsApp
{
    partial class WelcomeForm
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
            this.messageLabel = new System.Windows.Forms.Label();
            this.subscriptionLinkLabel = new System.Windows.Forms.Label();
            this.codeButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.BackColor = System.Drawing.Color.Transparent;
            this.messageLabel.ForeColor = System.Drawing.Color.White;
            this.messageLabel.Location = new System.Drawing.Point(20, 20);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(360, 70);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.WelcomeMsg;
            // 
            // subscriptionLinkLabel
            // 
            this.subscriptionLinkLabel.AutoSize = true;
            this.subscriptionLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.subscriptionLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.subscriptionLinkLabel.ForeColor = System.Drawing.Color.White;
            this.subscriptionLinkLabel.Location = new System.Drawing.Point(20, 118);
            this.subscriptionLinkLabel.Name = "subscriptionLinkLabel";
            this.subscriptionLinkLabel.Tag = "http://www.subscriptions.example/Subscription/";
            this.subscriptionLinkLabel.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.SubscribeLink;
            this.subscriptionLinkLabel.Click += new System.EventHandler(this.openUrl_Click);
            this.subscriptionLinkLabel.MouseEnter += new System.EventHandler(this.link_MouseEnter);
            this.subscriptionLinkLabel.MouseLeave += new System.EventHandler(this.link_MouseLeave);
            // 
            // codeButton
            // 
            this.codeButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.codeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.codeButton.ForeColor = System.Drawing.Color.White;
            this.codeButton.Location = new System.Drawing.Point(170, 112);
            this.codeButton.Name = "codeButton";
            this.codeButton.Size = new System.Drawing.Size(115, 28);
            this.codeButton.TabIndex = 1;
            this.codeButton.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.EnterCode;
            this.codeButton.UseVisualStyleBackColor = false;
            this.codeButton.Click += new System.EventHandler(this.codeButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.ForeColor = System.Drawing.Color.White;
            this.closeButton.Location = new System.Drawing.Point(295, 112);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(85, 28);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.Cancel;
            this.closeButton.UseVisualStyleBackColor = false;
            // 
            // WelcomeForm
            // 
            this.AcceptButton = this.codeButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(56, 69, 85);
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(400, 156);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.subscriptionLinkLabel);
            this.Controls.Add(this.codeButton);
            this.Controls.Add(this.closeButton);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WelcomeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.WelcomeTitle;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Label subscriptionLinkLabel;
        private System.Windows.Forms.Button codeButton;
        private System.Windows.Forms.Button closeButton;
    }
}
