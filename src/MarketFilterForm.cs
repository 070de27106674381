using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Languages;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// Picks the sports (Market.EventName) and competitions (Market.Detail) a market list shows.
    /// The filter string lists the excluded names, "{|sport|…},{|competition|…}" as UCHome and
    /// UCLiveNow write it; their items start unchecked. Sport item 0 is the all-markets switch,
    /// which the callers skip when they read the list back.
    /// </summary>
    public partial class MarketFilterForm : Form
    {
        private bool isUpdating;

        public MarketFilterForm(MainForm mainForm, List<Market> markets, string filter)
        {
            InitializeComponent();

            string eventType = string.Empty;
            string eventDetail = string.Empty;
            if (!string.IsNullOrEmpty(filter) && filter.Contains("},{"))
            {
                eventType = filter.Split(new string[] { "},{" }, StringSplitOptions.None)[0];
                eventDetail = filter.Split(new string[] { "},{" }, StringSplitOptions.None)[1];
            }
            List<string> excludedTypes = eventType.Split('|').ToList();
            List<string> excludedDetails = eventDetail.Split('|').ToList();

            isUpdating = true;

            sportCheckedListBox.Items.Add(MainFormStrings.AllMarkets);
            foreach (string name in markets.Where(l => !string.IsNullOrEmpty(l.EventName)).Select(l => l.EventName).Distinct().OrderBy(l => l))
            {
                sportCheckedListBox.Items.Add(name, !excludedTypes.Contains(name));
            }
            foreach (string name in markets.Where(l => !string.IsNullOrEmpty(l.Detail)).Select(l => l.Detail).Distinct().OrderBy(l => l))
            {
                champCheckedListBox.Items.Add(name, !excludedDetails.Contains(name));
            }
            sportCheckedListBox.SetItemChecked(0, AllChecked(null, -1, false));

            isUpdating = false;
        }

        /// <summary>
        /// Whether every sport and competition item is checked, counting the item being changed
        /// (ItemCheck fires before the change) as newValue. Sport item 0 is left out.
        /// </summary>
        private bool AllChecked(CheckedListBox changedList, int changedIndex, bool newValue)
        {
            for (int i = 1; i < sportCheckedListBox.Items.Count; i++)
            {
                if (!(changedList == sportCheckedListBox && i == changedIndex ? newValue : sportCheckedListBox.GetItemChecked(i)))
                    return false;
            }
            for (int i = 0; i < champCheckedListBox.Items.Count; i++)
            {
                if (!(changedList == champCheckedListBox && i == changedIndex ? newValue : champCheckedListBox.GetItemChecked(i)))
                    return false;
            }
            return true;
        }

        private void sportCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isUpdating)
                return;

            isUpdating = true;
            if (e.Index == 0)
            {
                // The all-markets item checks or clears both lists.
                bool value = e.NewValue == CheckState.Checked;
                for (int i = 1; i < sportCheckedListBox.Items.Count; i++)
                    sportCheckedListBox.SetItemChecked(i, value);
                for (int i = 0; i < champCheckedListBox.Items.Count; i++)
                    champCheckedListBox.SetItemChecked(i, value);
            }
            else
            {
                sportCheckedListBox.SetItemChecked(0, AllChecked(sportCheckedListBox, e.Index, e.NewValue == CheckState.Checked));
            }
            isUpdating = false;
        }

        private void champCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isUpdating)
                return;

            isUpdating = true;
            sportCheckedListBox.SetItemChecked(0, AllChecked(champCheckedListBox, e.Index, e.NewValue == CheckState.Checked));
            isUpdating = false;
        }
    }
}
