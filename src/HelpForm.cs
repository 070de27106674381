using System;
using System.Windows.Forms;

using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Properties;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// The help dialog of the account panel (UCAccountInfo.helpImageButton_Click): how the screens
    /// work and the shortcut keys as currently set.
    /// </summary>
    public partial class HelpForm : Form
    {
        public HelpForm(MainForm mainForm)
        {
            InitializeComponent();

            // Multiline TextBox lines break only on CR LF, hence Environment.NewLine. The empty
            // strings give blank lines between sections. The text is built once, so shortcut keys
            // changed in Settings while this dialog is open are not shown.
            helpTextBox.Text = string.Join(Environment.NewLine, new string[]
            {
                "HOME",
                "The home page lists the markets starting in the next hours. Today, Tomorrow and the day after list a whole day; the search box filters by name from three letters; Filter chooses sports and competitions.",
                "Click a market to open it, middle-click to open it in the background, right-click for the other markets of the event.",
                "The sports bar at the top opens the page of one sport; the tree on the left browses all markets and adds favourites (right-click).",
                "",
                "SIDE PANEL",
                "Click the balance to refresh it. AUS switches to the Australian wallet. The practice-mode switch places simulated bets only.",
                "",
                "MARKET",
                "Each open market has a tab at the top. Views: grid, ladder, chart, multi bet and bank. Choose the stake and the staking plan in the side panel.",
                "",
                "SHORTCUT KEYS" + (Settings.Default.AllowShortcutKeys ? string.Empty : " (off, see Settings)"),
                string.Format("{0}: {1}", Settings.Default.KeyCancelBackBets, MainFormStrings.CancelBackBets),
                string.Format("{0}: {1}", Settings.Default.KeyCancelLayBets, MainFormStrings.CancelLayBets),
                string.Format("{0}: {1}", Settings.Default.KeyCancelAllBets, MainFormStrings.CancelAllBets),
                string.Format("{0}: {1}", Settings.Default.KeyCenterLadders, MainFormStrings.CenterLadders),
                string.Format("{0}: {1}", Settings.Default.KeyTrade, "Trade"),
                string.Format("{0}: {1}", Settings.Default.KeySwitchStakePlan, MainFormStrings.SwitchStakingPlan),
                string.Format("{0}: {1}", Settings.Default.KeySwitchStake, MainFormStrings.ChangeStake),
                "Ctrl+1..9 / Alt+1..9: back / lay the selection in that row of the grid",
                "Ctrl+Tab: next open market"
            });
            // Leaves the caret at the start with nothing selected, so the text does not open
            // highlighted.
            helpTextBox.Select(0, 0);
        }
    }
}
