namespace CALTADEX.WindowsApp
{
    partial class HorseForm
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
            this.silkPictureBox = new System.Windows.Forms.PictureBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.formLabel = new System.Windows.Forms.Label();
            this.infoLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.silkPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // silkPictureBox
            // 
            this.silkPictureBox.Location = new System.Drawing.Point(8, 10);
            this.silkPictureBox.Name = "silkPictureBox";
            this.silkPictureBox.Size = new System.Drawing.Size(24, 24);
            this.silkPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.silkPictureBox.TabIndex = 0;
            this.silkPictureBox.TabStop = false;
            // 
            // nameLabel
            // 
            this.nameLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.nameLabel.Location = new System.Drawing.Point(38, 10);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(254, 24);
            this.nameLabel.TabIndex = 1;
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // formLabel
            // 
            this.formLabel.Location = new System.Drawing.Point(8, 42);
            this.formLabel.Name = "formLabel";
            this.formLabel.Size = new System.Drawing.Size(284, 20);
            this.formLabel.TabIndex = 2;
            this.formLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new System.Drawing.Point(8, 64);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(284, 36);
            this.infoLabel.TabIndex = 3;
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(300, 26);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "X";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // HorseForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(300, 134);
            this.Controls.Add(this.silkPictureBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.formLabel);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.closeButton);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HorseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form";
            ((System.ComponentModel.ISupportInitialize)(this.silkPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox silkPictureBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label formLabel;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Button closeButton;
    }
}
