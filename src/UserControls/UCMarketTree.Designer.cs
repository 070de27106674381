namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCMarketTree
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CALTADEX.WindowsApp.CustomControls.RepeatButton downButton;
        private CALTADEX.WindowsApp.CustomControls.RepeatButton upButton;
        private System.Windows.Forms.Panel treePanel;
        private System.Windows.Forms.Button titleButton;
        private System.Windows.Forms.Panel backPanel;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Button waitButton;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMarketTree));
            this.treePanel = new System.Windows.Forms.Panel();
            this.backPanel = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.waitButton = new System.Windows.Forms.Button();
            this.downButton = new CALTADEX.WindowsApp.CustomControls.RepeatButton();
            this.titleButton = new System.Windows.Forms.Button();
            this.upButton = new CALTADEX.WindowsApp.CustomControls.RepeatButton();
            this.treePanel.SuspendLayout();
            this.backPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // treePanel
            // 
            resources.ApplyResources(this.treePanel, "treePanel");
            this.treePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            this.treePanel.Controls.Add(this.backPanel);
            this.treePanel.Controls.Add(this.downButton);
            this.treePanel.Controls.Add(this.titleButton);
            this.treePanel.Controls.Add(this.upButton);
            this.treePanel.Name = "treePanel";
            // 
            // backPanel
            // 
            resources.ApplyResources(this.backPanel, "backPanel");
            this.backPanel.Controls.Add(this.contentPanel);
            this.backPanel.Name = "backPanel";
            // 
            // contentPanel
            // 
            this.contentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            this.contentPanel.Controls.Add(this.waitButton);
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Resize += new System.EventHandler(this.contentPanel_Resize);
            this.contentPanel.Move += new System.EventHandler(this.contentPanel_Move);
            // 
            // waitButton
            // 
            this.waitButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(88)))), ((int)(((byte)(102)))));
            this.waitButton.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.base_lista_extensivel1;
            resources.ApplyResources(this.waitButton, "waitButton");
            this.waitButton.FlatAppearance.BorderSize = 0;
            this.waitButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(122)))), ((int)(((byte)(139)))));
            this.waitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(122)))), ((int)(((byte)(139)))));
            this.waitButton.Name = "waitButton";
            this.waitButton.UseVisualStyleBackColor = false;
            // 
            // downButton
            // 
            this.downButton.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.down_lista_ext;
            resources.ApplyResources(this.downButton, "downButton");
            this.downButton.FlatAppearance.BorderSize = 0;
            this.downButton.Interval = 100;
            this.downButton.Name = "downButton";
            this.downButton.UseVisualStyleBackColor = true;
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // titleButton
            // 
            this.titleButton.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.base_favoritos2;
            resources.ApplyResources(this.titleButton, "titleButton");
            this.titleButton.FlatAppearance.BorderSize = 0;
            this.titleButton.Name = "titleButton";
            this.titleButton.UseVisualStyleBackColor = true;
            // 
            // upButton
            // 
            this.upButton.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.up_lista_ext;
            resources.ApplyResources(this.upButton, "upButton");
            this.upButton.FlatAppearance.BorderSize = 0;
            this.upButton.Interval = 100;
            this.upButton.Name = "upButton";
            this.upButton.UseVisualStyleBackColor = true;
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            // 
            // UCMarketTree
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            this.Controls.Add(this.treePanel);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCMarketTree";
            this.Load += new System.EventHandler(this.UCMarketTree_Load);
            this.treePanel.ResumeLayout(false);
            this.backPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
