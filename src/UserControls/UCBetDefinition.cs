/*
 * Shows and edits the bet settings held in the parent BaseForm's BetDefinition. Render must be
 * called once the control sits on a BaseForm: it copies each setting into its control, stores the
 * expanded height, then sets isRender. Until then every change handler ignores its event, so
 * filling the controls does not write the values back. The title button switches the panel between
 * a 30-pixel collapsed strip and the stored height.
 */
using System;
using System.Windows.Forms;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCBetDefinition : BaseUserControl
    {
        /// <summary>
        /// Gates write-back from the change handlers; false until Render has filled the controls.
        /// </summary>
        private bool isRender = false;
        /// <summary>
        /// Expanded height given by Render or SetHeight; Height itself drops to 30 while collapsed.
        /// </summary>
        private int height;

        #region Init UserControl

        public UCBetDefinition()
        {
            InitializeComponent();
        }

        private void UCBetDefinition_Load(object sender, EventArgs e)
        {
            // Load resets the gate, so handlers stay inert until Render runs.
            isRender = false;
        }

        public void toggleSubMenu_Click(object sender, EventArgs e)
        {
            SuspendLayout();
            // Heights above 30 count as expanded, so the click collapses (image 1); otherwise it
            // expands (image 0).
            titleButton.ImageIndex = Height > 30 ? 1 : 0;
            Height = Height > 30 ? 30 : height;
            ResumeLayout();

            // Only collapsing shrinks the parent, by the hidden part: with height 161 the parent
            // loses 131 pixels.
            if (Height.Equals(30))
            {
                Parent.Height -= height - 30;
            }
        }
        #endregion

        private void confirmBetCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isRender)
            {
                ((BaseForm)ParentForm).BetDefinition.ConfirmBet = confirmBetCheckBox.Checked;
            }
        }

        private void betfairCommissionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Commission is both stored and pushed to the form, so the form can apply it at once.
            if (isRender)
            {
                ((BaseForm)ParentForm).BetDefinition.BetfairCommission = betfairCommissionCheckBox.Checked;
                ((BaseForm)ParentForm).SetBetfairCommission(betfairCommissionCheckBox.Checked);
            }
        }

        private void betModeFlatComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 with nothing selected; 0 maps to LAPSE, 1 to PERSIST, any other
            // to MARKET_ON_CLOSE.
            if (isRender && betModeFlatComboBox.SelectedIndex >= 0)
            {
                ((BaseForm)ParentForm).BetDefinition.BetPersistence = betModeFlatComboBox.SelectedIndex == 0 ? PersistenceType.LAPSE : (betModeFlatComboBox.SelectedIndex == 1 ? PersistenceType.PERSIST : PersistenceType.MARKET_ON_CLOSE);
            }
        }

        private void tickOffsetCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void tickOffsetComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void tickOffsetHedgeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void stopLossCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void stopLossComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void stopLossHedgeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        public void Render(int height)
        {
            confirmBetCheckBox.Checked = ((BaseForm)ParentForm).BetDefinition.ConfirmBet;
            betfairCommissionCheckBox.Checked = ((BaseForm)ParentForm).BetDefinition.BetfairCommission;
            // Any persistence other than LAPSE or PERSIST selects index 2.
            betModeFlatComboBox.SelectedIndex = ((BaseForm)ParentForm).BetDefinition.BetPersistence == PersistenceType.LAPSE ? 0 :
                                                ((BaseForm)ParentForm).BetDefinition.BetPersistence == PersistenceType.PERSIST ? 1 : 2;
            rightClickCheckBox.Checked = ((BaseForm)ParentForm).BetDefinition.RightClickBet;
            // Any mode other than STANDARD selects index 1.
            womComboBox.SelectedIndex = ((BaseForm)ParentForm).BetDefinition.WOMMode == StakingMode.STANDARD ? 0 : 1;

            this.height = height;
            // A collapsed panel keeps its 30 pixels; the new height applies on the next expand.
            if (Height > 30)
            {
                Height = height;
            }
            // The right-click option shows only when the expanded height is exactly 161.
            rightClickCheckBox.Visible = this.height == 161;
            isRender = true;
        }

        private void rightClickCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isRender)
            {
                ((BaseForm)ParentForm).BetDefinition.RightClickBet = rightClickCheckBox.Checked;
            }
        }

        public void SetHeight(int height)
        {
            if (Height > 30)
            {
                Height = height;
            }
            this.height = height;
            rightClickCheckBox.Visible = this.height == 161;
        }

        private void womComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRender && womComboBox.SelectedIndex >= 0)
            {
                ((BaseForm)ParentForm).BetDefinition.WOMMode = womComboBox.SelectedIndex == 0 ? StakingMode.STANDARD : StakingMode.LIABILITY;
            }
        }
    }
}
