using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// The event's other markets, shown by the title bars instead of their context menu when more
    /// than ten markets start at the market's time. Clicking a market opens it the way the menu
    /// does and closes the dialog.
    /// </summary>
    public partial class SubMarketsForm : Form
    {
        private MainForm mainForm;

        public SubMarketsForm(MainForm mainForm, Market market, IList<MarketCatalogue> marketCatalogue, DateTime startDate)
        {
            InitializeComponent();

            this.mainForm = mainForm;
            this.titleLabel.Text = market.EventName + " - " + startDate.ToString("d MMM - HH:mm");

            // Same list as the menu: only markets starting at startDate, by name.
            this.marketsListBox.DisplayMember = "MarketName";
            foreach (MarketCatalogue l in marketCatalogue.Where(l => l.Description.MarketTime == startDate).OrderBy(l => l.MarketName))
            {
                this.marketsListBox.Items.Add(l);
            }
        }

        private void marketsListBox_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                int index = this.marketsListBox.IndexFromPoint(e.Location);
                if (index < 0) return;

                // A market id starting with "1." is requested with the UK wallet; any other id uses
                // AUS.
                MarketCatalogue mC = (MarketCatalogue)this.marketsListBox.Items[index];
                this.mainForm.GetMarketAsyncRequest(mC.MarketId, mC.MarketId.IndexOf("1.") == 0 ? "UK" : "AUS");
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                this.mainForm.AddErrorToList(ex.ToString());
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
