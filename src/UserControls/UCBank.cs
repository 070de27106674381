using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp.UserControls
{
    /// <summary>
    /// The bank view: one UCBankItem tile per runner of the market, in a scrolling panel.
    /// </summary>
    public partial class UCBank : UserControl
    {
        public UCBank()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stops every tile's chart and drops the tiles; only Render builds them again.
        /// </summary>
        public void Locked()
        {
            try
            {
                List<UCBankItem> items = new List<UCBankItem>();
                foreach (Control c in this.contentPanel.Controls) if (c is UCBankItem) items.Add((UCBankItem)c);

                this.contentPanel.Controls.Clear();
                foreach (UCBankItem item in items)
                {
                    item.Locked();
                    // The tile's bindings hold on to the selection, so they go before the tile.
                    item.DataBindings.Clear();
                    item.Dispose();
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        public void Render(Market market)
        {
            try
            {
                this.Locked();

                if (market != null && market.Selections != null)
                {
                    this.contentPanel.SuspendLayout();
                    foreach (Selection selection in market.Selections)
                    {
                        UCBankItem item = new UCBankItem();
                        this.contentPanel.Controls.Add(item);
                        item.Render(selection);
                    }
                    this.contentPanel.ResumeLayout();
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }
    }
}
