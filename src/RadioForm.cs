using System;
using System.Windows.Forms;
using CALTADEX.WindowsApp.UserControls;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// The racing radio commentary window opened from a horse-race title bar. Closing it, from
    /// here or from the title bar's button, gives the title bar back its radio button.
    /// </summary>
    public partial class RadioForm : Form
    {
        /// <summary>
        /// The commentary stream page. Its host can't be reached here, so the page stays blank.
        /// </summary>
        private const string RadioUrl = "http://www.radio.example/live";

        private UCMarketTitle ucMarketTitle;

        public RadioForm(UCMarketTitle ucMarketTitle)
        {
            InitializeComponent();

            this.ucMarketTitle = ucMarketTitle;
        }

        private void RadioForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.radioWebBrowser.Navigate(RadioUrl);
            }
            catch (Exception ex)
            {
                if (this.ucMarketTitle.ParentForm != null) ((BaseForm)this.ucMarketTitle.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        private void RadioForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.ucMarketTitle.CloseRadio();
        }
    }
}
