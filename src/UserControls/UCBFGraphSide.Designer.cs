namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCBFGraphSide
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCBFGraphSide));
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.titleButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chartPictureBox = new System.Windows.Forms.PictureBox();
            this.invertedAxisCheckBox = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "close_sublista.png");
            this.imageList2.Images.SetKeyName(1, "open_sublista.png");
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
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.chartPictureBox);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // chartPictureBox
            // 
            resources.ApplyResources(this.chartPictureBox, "chartPictureBox");
            this.chartPictureBox.Name = "chartPictureBox";
            this.chartPictureBox.TabStop = false;
            // 
            // invertedAxisCheckBox
            // 
            resources.ApplyResources(this.invertedAxisCheckBox, "invertedAxisCheckBox");
            this.invertedAxisCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(53)))), ((int)(((byte)(73)))));
            this.invertedAxisCheckBox.ForeColor = System.Drawing.Color.White;
            this.invertedAxisCheckBox.Name = "invertedAxisCheckBox";
            this.invertedAxisCheckBox.UseVisualStyleBackColor = false;
            this.invertedAxisCheckBox.CheckedChanged += new System.EventHandler(this.invertedAxisCheckBox_CheckedChanged);
            // 
            // UCBFGraphSide
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.Controls.Add(this.invertedAxisCheckBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.titleButton);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCBFGraphSide";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button titleButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox chartPictureBox;
        private System.Windows.Forms.CheckBox invertedAxisCheckBox;
    }
}
