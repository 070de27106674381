using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// Shown at login when the Betfair account has no subscription entry for this application.
    /// The code is activated through TokenForm; the form answers OK only once TokenForm has
    /// activated a code.
    /// </summary>
    public partial class WelcomeForm : Form
    {
        private MainForm mainForm;

        public WelcomeForm(MainForm mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
        }

        private void codeButton_Click(object sender, EventArgs e)
        {
            TokenForm tokenForm = new TokenForm(this.mainForm);
            if (tokenForm.ShowDialog(this) == DialogResult.OK)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void link_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Font = new Font(((Label)sender).Font, FontStyle.Regular);
        }

        private void link_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).Font = new Font(((Label)sender).Font, FontStyle.Underline);
        }

        private void openUrl_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(((Label)sender).Tag.ToString());
        }
    }
}
