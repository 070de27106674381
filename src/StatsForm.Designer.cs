namespace CALTADEX.WindowsApp
{
    partial class StatsForm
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
            this.scoreLabel = new System.Windows.Forms.Label();
            this.statsListView = new System.Windows.Forms.ListView();
            this.homeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.statColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.awayColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // scoreLabel
            // 
            this.scoreLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.scoreLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.scoreLabel.Name = "scoreLabel";
            this.scoreLabel.Size = new System.Drawing.Size(360, 30);
            this.scoreLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // statsListView
            // 
            this.statsListView.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.statsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.statsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.homeColumnHeader,
            this.statColumnHeader,
            this.awayColumnHeader});
            this.statsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statsListView.ForeColor = System.Drawing.Color.White;
            this.statsListView.FullRowSelect = true;
            this.statsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.statsListView.MultiSelect = false;
            this.statsListView.Name = "statsListView";
            this.statsListView.TabIndex = 0;
            this.statsListView.View = System.Windows.Forms.View.Details;
            // 
            // homeColumnHeader
            // 
            this.homeColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.homeColumnHeader.Width = 115;
            // 
            // statColumnHeader
            // 
            this.statColumnHeader.Text = "";
            this.statColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.statColumnHeader.Width = 125;
            // 
            // awayColumnHeader
            // 
            this.awayColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.awayColumnHeader.Width = 115;
            // 
            // StatsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.ClientSize = new System.Drawing.Size(360, 260);
            this.Controls.Add(this.statsListView);
            this.Controls.Add(this.scoreLabel);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.StatsForm_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label scoreLabel;
        private System.Windows.Forms.ListView statsListView;
        private System.Windows.Forms.ColumnHeader homeColumnHeader;
        private System.Windows.Forms.ColumnHeader statColumnHeader;
        private System.Windows.Forms.ColumnHeader awayColumnHeader;
    }
}
