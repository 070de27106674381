namespace CALTADEX.WindowsApp
{
    partial class StakeForm
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StakeForm));
            this.label1 = new System.Windows.Forms.Label();
            this.valueTextBox = new System.Windows.Forms.TextBox();
            this.noImageButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.yesImageButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.titleLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.noImageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yesImageButton)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(85)))), ((int)(((byte)(97)))));
            this.label1.Name = "label1";
            // 
            // valueTextBox
            // 
            resources.ApplyResources(this.valueTextBox, "valueTextBox");
            this.valueTextBox.Name = "valueTextBox";
            // 
            // noImageButton
            // 
            this.noImageButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(85)))), ((int)(((byte)(97)))));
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
            this.yesImageButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(85)))), ((int)(((byte)(97)))));
            this.yesImageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.yesImageButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.yesImageButton.DownImage = null;
            this.yesImageButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.bot_hv;
            resources.ApplyResources(this.yesImageButton, "yesImageButton");
            this.yesImageButton.Name = "yesImageButton";
            this.yesImageButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.bot_dark;
            this.yesImageButton.TabStop = false;
            this.yesImageButton.TextColor = System.Drawing.Color.White;
            this.yesImageButton.Click += new System.EventHandler(this.yesImageButton_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.Cursor = System.Windows.Forms.Cursors.SizeAll;
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.titleLabel_MouseDown);
            // 
            // StakeForm
            // 
            this.AcceptButton = this.yesImageButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(47)))), ((int)(((byte)(62)))));
            this.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.base_sair_logout;
            this.CancelButton = this.noImageButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.noImageButton);
            this.Controls.Add(this.yesImageButton);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.valueTextBox);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StakeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.StakeForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.noImageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yesImageButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox valueTextBox;
        private CustomControls.ImageButton noImageButton;
        private CustomControls.ImageButton yesImageButton;
        private System.Windows.Forms.Label titleLabel;
    }
}
