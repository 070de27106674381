namespace CALTADEX.WindowsApp
{
    partial class AlertForm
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
            this.showCheckBox = new System.Windows.Forms.CheckBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.BackColor = System.Drawing.Color.Transparent;
            this.messageLabel.ForeColor = System.Drawing.Color.White;
            this.messageLabel.Location = new System.Drawing.Point(20, 20);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(360, 60);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.TraningModeAlertMsg;
            // 
            // showCheckBox
            // 
            this.showCheckBox.AutoSize = true;
            this.showCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.showCheckBox.ForeColor = System.Drawing.Color.White;
            this.showCheckBox.Location = new System.Drawing.Point(20, 90);
            this.showCheckBox.Name = "showCheckBox";
            this.showCheckBox.TabIndex = 1;
            this.showCheckBox.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.DontShowAgain;
            this.showCheckBox.UseVisualStyleBackColor = false;
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.ForeColor = System.Drawing.Color.White;
            this.closeButton.Location = new System.Drawing.Point(295, 112);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(85, 28);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.OK;
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // AlertForm
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(9, 50, 73);
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(400, 156);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.showCheckBox);
            this.Controls.Add(this.closeButton);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::CALTADEX.WindowsApp.Languages.MainFormStrings.TraningModeTitle;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.CheckBox showCheckBox;
        private System.Windows.Forms.Button closeButton;
    }
}
