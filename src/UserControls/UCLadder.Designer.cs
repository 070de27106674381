namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCLadder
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
            this.laddersPanel = new System.Windows.Forms.Panel();
            this.ucLadderItem1 = new UCLadderItem();
            this.ucLadderItem2 = new UCLadderItem();
            this.ucLadderItem3 = new UCLadderItem();
            this.ucLadderItem4 = new UCLadderItem();
            this.ucLadderItem5 = new UCLadderItem();
            this.laddersPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // laddersPanel
            // 
            this.laddersPanel.AutoScroll = true;
            this.laddersPanel.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.laddersPanel.Controls.Add(this.ucLadderItem1);
            this.laddersPanel.Controls.Add(this.ucLadderItem2);
            this.laddersPanel.Controls.Add(this.ucLadderItem3);
            this.laddersPanel.Controls.Add(this.ucLadderItem4);
            this.laddersPanel.Controls.Add(this.ucLadderItem5);
            this.laddersPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.laddersPanel.Location = new System.Drawing.Point(0, 0);
            this.laddersPanel.Name = "laddersPanel";
            this.laddersPanel.Size = new System.Drawing.Size(650, 500);
            this.laddersPanel.TabIndex = 0;
            this.laddersPanel.Resize += new System.EventHandler(this.laddersPanel_Resize);
            // 
            // ucLadderItem1
            // 
            this.ucLadderItem1.Location = new System.Drawing.Point(5, 5);
            this.ucLadderItem1.Name = "ucLadderItem1";
            this.ucLadderItem1.Size = new System.Drawing.Size(250, 490);
            this.ucLadderItem1.TabIndex = 0;
            this.ucLadderItem1.Visible = false;
            // 
            // ucLadderItem2
            // 
            this.ucLadderItem2.Location = new System.Drawing.Point(260, 5);
            this.ucLadderItem2.Name = "ucLadderItem2";
            this.ucLadderItem2.Size = new System.Drawing.Size(250, 490);
            this.ucLadderItem2.TabIndex = 1;
            this.ucLadderItem2.Visible = false;
            // 
            // ucLadderItem3
            // 
            this.ucLadderItem3.Location = new System.Drawing.Point(515, 5);
            this.ucLadderItem3.Name = "ucLadderItem3";
            this.ucLadderItem3.Size = new System.Drawing.Size(250, 490);
            this.ucLadderItem3.TabIndex = 2;
            this.ucLadderItem3.Visible = false;
            // 
            // ucLadderItem4
            // 
            this.ucLadderItem4.Location = new System.Drawing.Point(770, 5);
            this.ucLadderItem4.Name = "ucLadderItem4";
            this.ucLadderItem4.Size = new System.Drawing.Size(250, 490);
            this.ucLadderItem4.TabIndex = 3;
            this.ucLadderItem4.Visible = false;
            // 
            // ucLadderItem5
            // 
            this.ucLadderItem5.Location = new System.Drawing.Point(1025, 5);
            this.ucLadderItem5.Name = "ucLadderItem5";
            this.ucLadderItem5.Size = new System.Drawing.Size(250, 490);
            this.ucLadderItem5.TabIndex = 4;
            this.ucLadderItem5.Visible = false;
            // 
            // UCLadder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.Controls.Add(this.laddersPanel);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCLadder";
            this.Size = new System.Drawing.Size(650, 500);
            this.laddersPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel laddersPanel;
        private UCLadderItem ucLadderItem1;
        private UCLadderItem ucLadderItem2;
        private UCLadderItem ucLadderItem3;
        private UCLadderItem ucLadderItem4;
        private UCLadderItem ucLadderItem5;
    }
}
