namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCBetDefinition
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCBetDefinition));
            this.titleButton = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.betfairCommissionCheckBox = new System.Windows.Forms.CheckBox();
            this.confirmBetCheckBox = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.betModeFlatComboBox = new CALTADEX.WindowsApp.CustomControls.FlatComboBox();
            this.rightClickCheckBox = new System.Windows.Forms.CheckBox();
            this.womComboBox = new CALTADEX.WindowsApp.CustomControls.FlatComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // titleButton
            // 
            this.titleButton.AccessibleDescription = null;
            this.titleButton.AccessibleName = null;
            resources.ApplyResources(this.titleButton, "titleButton");
            this.titleButton.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.titleButton.BackgroundImage = CALTADEX.WindowsApp.Properties.Resources.base_aba;
            this.titleButton.FlatAppearance.BorderSize = 0;
            this.titleButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(96, 122, 139);
            this.titleButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(96, 122, 139);
            this.titleButton.ForeColor = System.Drawing.Color.White;
            this.titleButton.ImageList = this.imageList2;
            this.titleButton.Name = "titleButton";
            this.titleButton.UseVisualStyleBackColor = false;
            this.titleButton.Click += new System.EventHandler(this.toggleSubMenu_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "close_sublista.png");
            this.imageList2.Images.SetKeyName(1, "open_sublista.png");
            // 
            // betfairCommissionCheckBox
            // 
            this.betfairCommissionCheckBox.AccessibleDescription = null;
            this.betfairCommissionCheckBox.AccessibleName = null;
            resources.ApplyResources(this.betfairCommissionCheckBox, "betfairCommissionCheckBox");
            this.betfairCommissionCheckBox.BackgroundImage = null;
            this.betfairCommissionCheckBox.Font = null;
            this.betfairCommissionCheckBox.Name = "betfairCommissionCheckBox";
            this.betfairCommissionCheckBox.UseVisualStyleBackColor = true;
            this.betfairCommissionCheckBox.CheckedChanged += new System.EventHandler(this.betfairCommissionCheckBox_CheckedChanged);
            // 
            // confirmBetCheckBox
            // 
            this.confirmBetCheckBox.AccessibleDescription = null;
            this.confirmBetCheckBox.AccessibleName = null;
            resources.ApplyResources(this.confirmBetCheckBox, "confirmBetCheckBox");
            this.confirmBetCheckBox.BackgroundImage = null;
            this.confirmBetCheckBox.Checked = true;
            this.confirmBetCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.confirmBetCheckBox.Font = null;
            this.confirmBetCheckBox.Name = "confirmBetCheckBox";
            this.confirmBetCheckBox.UseVisualStyleBackColor = true;
            this.confirmBetCheckBox.CheckedChanged += new System.EventHandler(this.confirmBetCheckBox_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // betModeFlatComboBox
            // 
            this.betModeFlatComboBox.AccessibleDescription = null;
            this.betModeFlatComboBox.AccessibleName = null;
            resources.ApplyResources(this.betModeFlatComboBox, "betModeFlatComboBox");
            this.betModeFlatComboBox.BackgroundImage = null;
            this.betModeFlatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.betModeFlatComboBox.Font = null;
            this.betModeFlatComboBox.FormattingEnabled = true;
            this.betModeFlatComboBox.Items.AddRange(new object[] {
            resources.GetString("betModeFlatComboBox.Items"),
            resources.GetString("betModeFlatComboBox.Items1"),
            resources.GetString("betModeFlatComboBox.Items2")});
            this.betModeFlatComboBox.Name = "betModeFlatComboBox";
            this.betModeFlatComboBox.SelectedIndexChanged += new System.EventHandler(this.betModeFlatComboBox_SelectedIndexChanged);
            // 
            // rightClickCheckBox
            // 
            this.rightClickCheckBox.AccessibleDescription = null;
            this.rightClickCheckBox.AccessibleName = null;
            resources.ApplyResources(this.rightClickCheckBox, "rightClickCheckBox");
            this.rightClickCheckBox.BackgroundImage = null;
            this.rightClickCheckBox.Font = null;
            this.rightClickCheckBox.Name = "rightClickCheckBox";
            this.rightClickCheckBox.UseVisualStyleBackColor = true;
            this.rightClickCheckBox.CheckedChanged += new System.EventHandler(this.rightClickCheckBox_CheckedChanged);
            // 
            // womComboBox
            // 
            this.womComboBox.AccessibleDescription = null;
            this.womComboBox.AccessibleName = null;
            resources.ApplyResources(this.womComboBox, "womComboBox");
            this.womComboBox.BackgroundImage = null;
            this.womComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.womComboBox.Font = null;
            this.womComboBox.FormattingEnabled = true;
            this.womComboBox.Items.AddRange(new object[] {
            resources.GetString("womComboBox.Items"),
            resources.GetString("womComboBox.Items1")});
            this.womComboBox.Name = "womComboBox";
            this.womComboBox.SelectedIndexChanged += new System.EventHandler(this.womComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // UCBetDefinition
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.BackgroundImage = null;
            this.Controls.Add(this.womComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.titleButton);
            this.Controls.Add(this.rightClickCheckBox);
            this.Controls.Add(this.betModeFlatComboBox);
            this.Controls.Add(this.betfairCommissionCheckBox);
            this.Controls.Add(this.confirmBetCheckBox);
            this.Controls.Add(this.label13);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCBetDefinition";
            this.Load += new System.EventHandler(this.UCBetDefinition_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button titleButton;
        private System.Windows.Forms.CheckBox betfairCommissionCheckBox;
        private System.Windows.Forms.CheckBox confirmBetCheckBox;
        private System.Windows.Forms.Label label13;
        private CALTADEX.WindowsApp.CustomControls.FlatComboBox betModeFlatComboBox;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.CheckBox rightClickCheckBox;
        private CALTADEX.WindowsApp.CustomControls.FlatComboBox womComboBox;
        private System.Windows.Forms.Label label1;
    }
}
