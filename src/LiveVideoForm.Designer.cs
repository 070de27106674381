namespace CALTADEX.WindowsApp
{
    partial class LiveVideoForm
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
            this.videoWebBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // videoWebBrowser
            // 
            this.videoWebBrowser.AllowWebBrowserDrop = false;
            this.videoWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoWebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.videoWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.videoWebBrowser.Name = "videoWebBrowser";
            this.videoWebBrowser.ScriptErrorsSuppressed = true;
            this.videoWebBrowser.ScrollBarsEnabled = false;
            this.videoWebBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // LiveVideoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.ClientSize = new System.Drawing.Size(640, 380);
            this.Controls.Add(this.videoWebBrowser);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "LiveVideoForm";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LiveVideoForm_FormClosing);
            this.Load += new System.EventHandler(this.LiveVideoForm_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.WebBrowser videoWebBrowser;
    }
}
