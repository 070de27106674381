using System;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Properties;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// Notice that the session runs in practice mode, shown after login while TraningAlert is set.
    /// Ticking the box stores TraningAlert = false, so the notice is not shown again.
    /// </summary>
    public partial class AlertForm : Form
    {
        public AlertForm()
        {
            InitializeComponent();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Settings.Default.TraningAlert = !this.showCheckBox.Checked;
            this.Close();
        }
    }
}
