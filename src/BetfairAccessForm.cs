using System;
using System.Windows.Forms;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// Links to the exchange's own pages for the signed-in account (UCAccountInfo's licence-icon
    /// button). Each link keeps its address in Tag and opens it in the browser, as
    /// MainForm.openUrl_Click does.
    /// </summary>
    public partial class BetfairAccessForm : Form
    {
        private MainForm mainForm;

        public BetfairAccessForm(MainForm mainForm)
        {
            InitializeComponent();

            this.mainForm = mainForm;

            if (mainForm.User != null)
            {
                userLabel.Text = mainForm.User.Username;
            }
        }

        private void openUrl_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(((Label)sender).Tag.ToString());
            }
            catch (Exception ex)
            {
                // No browser to hand the address to.
                mainForm.AddErrorToList(ex.ToString());
            }
        }
    }
}
