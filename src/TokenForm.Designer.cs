namespace CALTADEX.WindowsApp
{
    partial class TokenForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TokenForm));
            this.noImageButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.yesImageButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tokenTextBox = new System.Windows.Forms.MaskedTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.noImageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yesImageButton)).BeginInit();
            this.SuspendLayout();
            // 
            // noImageButton
            // 
            this.noImageButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.noImageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.noImageButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.noImageButton.DownImage = null;
            this.noImageButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.bot_hv;
            resources.ApplyResources(this.noImageButton, "noImageButton");
            this.noImageButton.Name = "noImageButton";
            this.noImageButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.bot_nm;
            this.noImageButton.TabStop = false;
            this.noImageButton.TextColor = System.Drawing.Color.White;
            this.noImageButton.Click += new System.EventHandler(this.noImageButton_Click);
            // 
            // yesImageButton
            // 
            this.yesImageButton.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.yesImageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.yesImageButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.yesImageButton.DownImage = null;
            this.yesImageButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.bot_hv;
            resources.ApplyResources(this.yesImageButton, "yesImageButton");
            this.yesImageButton.Name = "yesImageButton";
            this.yesImageButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.bot_dark;
            this.yesImageButton.TabStop = false;
            this.yesImageButton.TextColor = System.Drawing.Color.White;
            this.yesImageButton.Click += new System.EventHandler(this.yesImageButton_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(36, 44, 55);
            this.label5.Image = global::CALTADEX.WindowsApp.Properties.Resources.textbox2;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.MouseLeave += new System.EventHandler(this.link_MouseLeave);
            this.label4.Click += new System.EventHandler(this.label2_Click);
            this.label4.MouseEnter += new System.EventHandler(this.link_MouseEnter);
            // 
            // tokenTextBox
            // 
            this.tokenTextBox.BackColor = System.Drawing.Color.FromArgb(224, 224, 244);
            this.tokenTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tokenTextBox, "tokenTextBox");
            this.tokenTextBox.ForeColor = System.Drawing.Color.Black;
            this.tokenTextBox.Name = "tokenTextBox";
            // 
            // TokenForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(56, 69, 85);
            this.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.token;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.noImageButton;
            this.Controls.Add(this.tokenTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.noImageButton);
            this.Controls.Add(this.yesImageButton);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TokenForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.TokenForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.noImageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yesImageButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CALTADEX.WindowsApp.CustomControls.ImageButton noImageButton;
        private CALTADEX.WindowsApp.CustomControls.ImageButton yesImageButton;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MaskedTextBox tokenTextBox;
    }
}
