namespace CALTADEX.WindowsApp
{
    partial class RadioForm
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
            this.radioWebBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // radioWebBrowser
            // 
            this.radioWebBrowser.AllowWebBrowserDrop = false;
            this.radioWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioWebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.radioWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.radioWebBrowser.Name = "radioWebBrowser";
            this.radioWebBrowser.ScriptErrorsSuppressed = true;
            this.radioWebBrowser.ScrollBarsEnabled = false;
            this.radioWebBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // RadioForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 39, 49);
            this.ClientSize = new System.Drawing.Size(320, 120);
            this.Controls.Add(this.radioWebBrowser);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RadioForm";
            this.ShowIcon = false;
            this.Text = "Radio";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RadioForm_FormClosed);
            this.Load += new System.EventHandler(this.RadioForm_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.WebBrowser radioWebBrowser;
    }
}
