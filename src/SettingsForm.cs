using System;
using System.Windows.Forms;

using CALTADEX.WindowsApp.Properties;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// The options dialog (UCAccountInfo.optionsButton_Click). It shows the current settings and
    /// bet definition; after OK the caller reads the public controls back and stores them. Only
    /// the background colour is stored here: the slider previews it on the main window, and the
    /// caller re-applies the stored value afterwards, which undoes the preview on Cancel.
    /// </summary>
    public partial class SettingsForm : Form
    {
        private MainForm mainForm;

        public SettingsForm(MainForm mainForm)
        {
            InitializeComponent();

            this.mainForm = mainForm;

            totalRequestNumericUpDown.Value = Limit(totalRequestNumericUpDown, Settings.Default.TotalRequestsSetting);
            pricesNumericUpDown.Value = Limit(pricesNumericUpDown, Settings.Default.PricesIntervalSetting);
            walletNumericUpDown.Value = Limit(walletNumericUpDown, Settings.Default.WalletIntervalSetting);

            // Combo index 0 is English, 1 Portuguese (the caller maps it back the same way). Both
            // show a choice still waiting for the restart.
            languageComboBox.SelectedIndex = mainForm.Language.ToLower().Equals("pt-pt") ? 1 : 0;
            ausMarketsCheckBox.Checked = mainForm.ChangeAUSMarkets;
            backgroundTrackBar.Value = Math.Max(backgroundTrackBar.Minimum, Math.Min(backgroundTrackBar.Maximum, Settings.Default.BackgroundColorSetting));

            // Items in ViewMode order; the index is what ViewDefaultSetting stores.
            marketViewComboBox.SelectedIndex = Settings.Default.ViewDefaultSetting >= 0 && Settings.Default.ViewDefaultSetting < marketViewComboBox.Items.Count ? Settings.Default.ViewDefaultSetting : 0;
            fractionalOddsCheckBox.Checked = mainForm.BetDefinition.FractionalOdds;
            showHedgeCheckBox.Checked = mainForm.BetDefinition.ShowHedge;
            cancelBetsCheckBox.Checked = mainForm.BetDefinition.CancelBets;
            ladderStakesCheckBox.Checked = mainForm.BetDefinition.LadderStakes;
            hideTOCheckBox.Checked = mainForm.BetDefinition.HideTO;
            betAngelLadderCheckBox.Checked = mainForm.BetDefinition.BetAngelLadder;

            soundCheckBox.Checked = Settings.Default.AllowSoundsSetting;
            SetSound(marketSuspendedCheckBox, sound1ComboBox, Settings.Default.MarketSuspendedSoundSetting, 6);
            SetSound(marketBetCheckBox, sound2ComboBox, Settings.Default.MarketBetSoundSetting, 7);
            SetSound(preLiveCheckBox, sound3ComboBox, Settings.Default.PreLiveSoundSetting, 8);
            preLiveMinutesNumericUpDown.Value = Limit(preLiveMinutesNumericUpDown, Settings.Default.PreLiveMinutesSetting);
            SetSound(marketStartCheckBox, sound4ComboBox, Settings.Default.MarketStartSoundSetting, 9);
            SetSound(matchedBetCheckBox, sound5ComboBox, Settings.Default.MatchedBetSoundSetting, 1);

            keysCheckBox.Checked = Settings.Default.AllowShortcutKeys;
            SetKey(key1ComboBox, Settings.Default.KeyCancelBackBets);
            SetKey(key2ComboBox, Settings.Default.KeyCancelLayBets);
            SetKey(key3ComboBox, Settings.Default.KeyCancelAllBets);
            SetKey(key4ComboBox, Settings.Default.KeyCenterLadders);
            SetKey(key5ComboBox, Settings.Default.KeyTrade);
            SetKey(key6ComboBox, Settings.Default.KeySwitchStakePlan);
            SetKey(key7ComboBox, Settings.Default.KeySwitchStake);
        }

        private static decimal Limit(NumericUpDown control, int value)
        {
            return Math.Max(control.Minimum, Math.Min(control.Maximum, value));
        }

        /// <summary>
        /// A stored sound is a Sounds value, 0 for none. The ten items are the six effects and
        /// the four spoken alerts, Portuguese (7-10) or English (11-14) as the language is, so
        /// both map back onto indexes 6-9; the caller stores index + 1, or index + 5 above 5
        /// outside Portuguese.
        /// </summary>
        private static void SetSound(CheckBox checkBox, ComboBox comboBox, int value, int defaultIndex)
        {
            checkBox.Checked = value > 0;
            int index = value <= 0 ? defaultIndex : value > 10 ? value - 5 : value - 1;
            comboBox.SelectedIndex = index >= 0 && index < comboBox.Items.Count ? index : defaultIndex;
        }

        /// <summary>
        /// Shortcut keys are single letters; a stored key outside the list is added to it so it
        /// stays selected.
        /// </summary>
        private static void SetKey(ComboBox comboBox, string key)
        {
            string value = string.IsNullOrEmpty(key) ? string.Empty : key.Substring(0, 1).ToUpper();
            if (value.Length > 0 && !comboBox.Items.Contains(value))
            {
                comboBox.Items.Add(value);
            }
            comboBox.SelectedItem = value;
        }

        private void backgroundTrackBar_Scroll(object sender, EventArgs e)
        {
            mainForm.ChangeBackgroundColor(backgroundTrackBar.Value);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Settings.Default.BackgroundColorSetting = backgroundTrackBar.Value;
            // Without "Allow sounds" every alert is stored as none.
            if (!soundCheckBox.Checked)
                marketSuspendedCheckBox.Checked = marketBetCheckBox.Checked = preLiveCheckBox.Checked = marketStartCheckBox.Checked = matchedBetCheckBox.Checked = false;
        }
    }
}
