/*
 * Shows one selection as a row of a multi-bet panel. Render binds the row's properties to a
 * Selection and fills the odds ladder, so it must run before any handler or public method, since
 * these all dereference selection and multiBet. The user picks an odd through the back or lay
 * label, the checkbox or the up-down list, and each path writes selection.Odd and then calls
 * multiBet.Calc(). The selBackOdd and selLayOdd flags let a later price pushed through the
 * bindings re-apply the odd and recalculate. Property setters pass through ChangeText, ChangeValue
 * and ChangeImage, which marshal onto the UI thread.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp.UserControls {
    public partial class UCMultiBetItem : UserControl {
        /// <summary>
        /// Owning panel, set by Render; its ModeType decides whether back or lay prices are used,
        /// and its Calc is called after each change to the odd.
        /// </summary>
        UCMultiBet multiBet;
        Selection selection;
        string name;
        Image jockey;
        string backOdd;
        string layOdd;
        string stake;
        double profit;
        /// <summary>
        /// Reversed copy of BetfairService.BetfairOdds, filled in the same loop order as
        /// oddsDomainUpDown.Items, so an index into this list is also an index into the up-down
        /// items.
        /// </summary>
        ArrayList odds;
        /// <summary>
        /// Set only by clicking the back or lay label; while one is true, ChangeText re-applies the
        /// new price as the odd. The checkbox, Selected, SelectedCustom and Clear reset both.
        /// </summary>
        bool selBackOdd, selLayOdd;

        /// <summary>
        /// Target of the "NameText" binding; the equality check skips label updates when the
        /// binding pushes an unchanged value.
        /// </summary>
        public string Name {
            get { return name; }
            set {
                if (name != value) {
                    name = value;
                    ChangeText(nameLabel, name);
                }
            }
        }

        public Image Jockey {
            get { return jockey; }
            set {
                if (jockey != value) {
                    jockey = value;
                    ChangeImage(horsePictureBox, jockey);
                }
            }
        }

        /// <summary>
        /// The equality guard means ChangeText re-syncs a back-label selection only when the price
        /// really changes.
        /// </summary>
        public string BackOdd {
            get { return backOdd; }
            set {
                if (backOdd != value) {
                    backOdd = value;
                    ChangeText(backOddLabel, backOdd);
                }
            }
        }

        public string LayOdd {
            get { return layOdd; }
            set {
                if (layOdd != value) {
                    layOdd = value;
                    ChangeText(layOddLabel, layOdd);
                }
            }
        }

        /// <summary>
        /// No equality guard, so every push of StakeText re-runs the matched-indicator logic in
        /// ChangeText, even when the text is the same.
        /// </summary>
        public string Stake {
            get { return stake; }
            set {
                stake = value;
                ChangeText(stakeLabel, stake);
            }
        }

        /// <summary>
        /// Repaints through ChangeValue only when the figure changes.
        /// </summary>
        public double Profit {
            get { return profit; }
            set {
                if (profit != value) {
                    profit = value;
                    ChangeValue(profitLabel, profit);
                }
            }
        }

        public UCMultiBetItem() {
            InitializeComponent();
        }

        private void UCMultiBetItem_Load(object sender, EventArgs e) {
            // Assigns the field directly, bypassing the setter, so horsePictureBox keeps the image
            // set by the designer.
            jockey = CALTADEX.WindowsApp.Properties.Resources.silk2;
        }

        /// <summary>
        /// Resets the selection's odd, stake and profit through Clear, then drops every binding so
        /// later Selection changes no longer reach the row.
        /// </summary>
        public void Locked() {
            Clear();
            DataBindings.Clear();
        }

        public void Render(UCMultiBet multiBet, Selection selection, Boolean isHorseRacing) {
            try {
                this.multiBet = multiBet;
                this.selection = selection;

                DataBindings.Clear();
                // Binds this class's own Name property, not the control name used by the designer.
                DataBindings.Add(new Binding("Name", this.selection, "NameText"));
                if (isHorseRacing) {
                    DataBindings.Add(new Binding("Jockey", this.selection, "Image"));
                    horsePictureBox.Visible = true;
                }
                else {
                    horsePictureBox.Visible = false;

                    // Without the silk image the label moves from x=55 to x=25 and grows by 30,
                    // from 115 to 145 wide, so its right edge stays at 170.
                    nameLabel.Location = new Point(25, 0);
                    nameLabel.Width += 30;
                }
                DataBindings.Add(new Binding("BackOdd", this.selection, "BackOddTextGrid"));
                DataBindings.Add(new Binding("LayOdd", this.selection, "LayOddTextGrid"));
                DataBindings.Add(new Binding("Stake", this.selection, "StakeText"));
                DataBindings.Add(new Binding("Profit", this.selection, "ProfitWhatIf"));

                // Cloned so that reversing the order does not reorder the shared service list.
                odds = (ArrayList)BetfairService.BetfairOdds.Clone();
                odds.Reverse();

                String oddToString = String.Empty;

                foreach (double od in odds) {
                    oddToString = String.Empty;
                    // Ladder text precision: below 4 uses two decimals (1.5 becomes "1.50"), below
                    // 20 uses one (12.5 becomes "12.5"), and 20 and above uses none (25 becomes
                    // "25"). Formatting follows the current culture.
                    if (od < 4) { oddToString = String.Format("{0:0.00}", Convert.ToDecimal(od)); }
                    else if (od < 20) { oddToString = String.Format("{0:0.0}", Convert.ToDecimal(od)); }
                    else { oddToString = String.Format("{0:0}", Convert.ToDecimal(od)); }

                    oddsDomainUpDown.Items.Add(oddToString);
                }
            }
            catch (Exception e) {
                // Errors go to the parent BaseForm's error list and are dropped if the control has
                // no parent form yet.
                if (ParentForm != null) { ((BaseForm)this.ParentForm).AddErrorToList(e.ToString()); }
            }
        }

        private void selectCheckBox_Click(object sender, EventArgs e) {
            selection.Selected = selectCheckBox.Checked;
            selBackOdd = false;
            selLayOdd = false;

            if (selection.Selected) {
                // DUTCHING uses the current back price; every other mode uses the lay price.
                selection.Odd = multiBet.ModeType == MultiBetModeType.DUTCHING ? selection.BackOdd : selection.LayOdd;
                if (selection.Odd.HasValue) {
                    oddsDomainUpDown.Visible = true;
                    // IndexOf returns -1 when the price is not on the ladder. Moving to a new
                    // index raises SelectedItemChanged, which parses the text back into
                    // selection.Odd and calls Calc.
                    oddsDomainUpDown.SelectedIndex = odds.IndexOf(selection.Odd);
                }
            }
            else {
                selection.Odd = null;
                oddsDomainUpDown.Visible = false;
                oddLabel.Text = string.Empty;
            }

            multiBet.Calc();
        }
        /// <summary>
        /// Turns a typed period into a comma; leaving Handled false lets the replaced character
        /// through.
        /// </summary>
        private void oddsDomainUpDown_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '.') {
                e.KeyChar = ',';
                e.Handled = false;
            }
        }

        private void oddsDomainUpDown_SelectedItemChanged(object sender, EventArgs e) {
            Double value = 0;
            // On a failed parse value stays 0, so text such as "abc" sets the odd to null.
            Double.TryParse(oddsDomainUpDown.Text, out value);
            selection.Odd = value != 0 ? (double?)value : null;
            multiBet.Calc();
        }

        /// <summary>
        /// Always takes the lay price, whatever the mode, and marks the selection selected while
        /// leaving the checkbox unchecked. It calls Calc only indirectly, through the up-down
        /// change event.
        /// </summary>
        public void SelectedCustom() {
            if (selection.LayOdd != null) {
                selection.Odd = selection.LayOdd;

                oddsDomainUpDown.Visible = true;
                oddsDomainUpDown.SelectedIndex = odds.IndexOf(selection.Odd);

                selectCheckBox.Checked = false;
                selectCheckBox.Visible = true;
                selection.Selected = true;

                selBackOdd = false;
                selLayOdd = false;
            }
        }

        /// <summary>
        /// Selects the row in code using the price for the mode; nothing happens when that price is
        /// null.
        /// </summary>
        public void Selected() {
            if (multiBet.ModeType == MultiBetModeType.DUTCHING) {
                if (selection.BackOdd != null) {
                    selectCheckBox.Checked = true;
                    selection.Odd = selection.BackOdd;

                    oddsDomainUpDown.Visible = true;
                    oddsDomainUpDown.SelectedIndex = odds.IndexOf(selection.Odd);

                    selectCheckBox.Visible = true;
                    selection.Selected = true;

                    selBackOdd = false;
                    selLayOdd = false;
                }

            }
            else if (selection.LayOdd != null) {
                selectCheckBox.Checked = true;
                selection.Odd = selection.LayOdd;

                oddsDomainUpDown.Visible = true;
                oddsDomainUpDown.SelectedIndex = odds.IndexOf(selection.Odd);

                selectCheckBox.Visible = true;
                selection.Selected = true;

                selBackOdd = false;
                selLayOdd = false;
            }
        }

        /// <summary>
        /// Resets both the selection's values and this row's odd controls; the flags are cleared so
        /// later price pushes no longer overwrite the odd.
        /// </summary>
        public void Clear() {
            selectCheckBox.Checked = false;
            selection.Odd = null;
            selection.Stake = 0;
            selection.ProfitWhatIf = 0;
            oddsDomainUpDown.Visible = false;
            selBackOdd = false;
            selLayOdd = false;

            oddLabel.Text = string.Empty;
        }

        /// <summary>
        /// Draws a one-pixel grey border around the matched indicator.
        /// </summary>
        private void matchedLabel_Paint(object sender, PaintEventArgs e) {
            ControlPaint.DrawBorder(e.Graphics,
                    matchedLabel.DisplayRectangle,
                    Color.FromArgb(171, 173, 179),
                    ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Fixes the odd at the current back price, hides the ladder and unchecks the box. The
        /// checkbox state is separate from selection.Selected, which stays true.
        /// </summary>
        private void backOddLabel_Click(object sender, EventArgs e) {
            selection.Selected = true;
            selectCheckBox.Checked = false;
            oddsDomainUpDown.Visible = false;
            selection.Odd = selection.BackOdd;
            oddLabel.Text = selection.MultiOddText;

            // Keeps the odd tracking later back-price updates through ChangeText.
            selBackOdd = true;
            selLayOdd = false;

            multiBet.Calc();
        }

        /// <summary>
        /// Mirror of the back-label handler for the lay price.
        /// </summary>
        private void layOddLabel_Click(object sender, EventArgs e) {
            selection.Selected = true;
            selectCheckBox.Checked = false;
            oddsDomainUpDown.Visible = false;
            selection.Odd = selection.LayOdd;
            oddLabel.Text = selection.MultiOddText;

            selBackOdd = false;
            selLayOdd = true;

            multiBet.Calc();
        }

        void ChangeText(Label control, string value) {
            if (InvokeRequired) {
                // Re-runs the same call on the UI thread and returns, so the logic below always
                // executes on the UI thread.
                Invoke(new Action(() => ChangeText(control, value)));
                return;
            }
            control.Text = value;

            // Dispatch relies on the Name strings assigned in InitializeComponent.
            if (control.Name.Equals("backOddLabel") && selBackOdd) {
                selection.Odd = selection.BackOdd;
                oddLabel.Text = selection.MultiOddText;
                multiBet.Calc();
            }
            else if (control.Name.Equals("layOddLabel") && selLayOdd) {
                selection.Odd = selection.LayOdd;
                oddLabel.Text = selection.MultiOddText;
                multiBet.Calc();
            }
            else if (control.Name.Equals("stakeLabel")) {
                // Matched indicator for back modes: green when the odd is below the best back
                // price, red when above. At an equal price it is green if the stake fits the
                // available amount; otherwise it is yellow with the fraction shown, e.g. stake 20
                // and BackAmount 5 give 0.25, which "P" formats as about 25.00 %.
                if (selection.Odd > 0 && selection.Odd != null) {
                    if (multiBet.ModeType == MultiBetModeType.DUTCHING || multiBet.ModeType == MultiBetModeType.BACKTHEFIELD) {
                        if (selection.BackOdd != null) {
                            matchedLabel.Visible = true;
                            matchedLabel.Text = string.Empty;
                            matchedLabel.BackColor = selection.Odd < selection.BackOdd && selection.Odd != null && selection.BackOdd != null ? Color.FromArgb(155, 200, 0) : Color.FromArgb(174, 29, 36);
                            if (selection.Odd == selection.BackOdd) {
                                if (selection.Stake <= selection.BackAmount) { matchedLabel.BackColor = Color.FromArgb(155, 200, 0); }
                                else {
                                    matchedLabel.BackColor = Color.FromArgb(213, 216, 0);
                                    Double percentage = selection.BackAmount / selection.Stake;
                                    matchedLabel.Text = percentage.ToString("P");
                                }
                            }
                        }
                        else { matchedLabel.Visible = false; }
                    }
                    else {
                        if (selection.LayOdd != null) {
                            matchedLabel.Visible = true;
                            matchedLabel.Text = string.Empty;
                            // Lay modes invert the comparison: an odd above the best lay price is
                            // green.
                            matchedLabel.BackColor = selection.Odd > selection.LayOdd && selection.Odd != null && selection.LayOdd != null ? Color.FromArgb(155, 200, 0) : Color.FromArgb(174, 29, 36);
                            if (selection.Odd == selection.LayOdd) {
                                if (selection.Stake <= selection.LayAmount) { matchedLabel.BackColor = Color.FromArgb(155, 200, 0); }
                                else {
                                    matchedLabel.BackColor = Color.FromArgb(213, 216, 0);
                                    Double percentage = selection.LayAmount / selection.Stake;
                                    matchedLabel.Text = percentage.ToString("P");
                                }
                            }
                        }
                        else { matchedLabel.Visible = false; }
                    }
                }
                else {
                    matchedLabel.Visible = false;
                }
            }
        }

        void ChangeValue(Label control, double value) {
            if (InvokeRequired) {
                Invoke(new Action(() => ChangeValue(control, value)));
                return;
            }
            // A negative stake shows "N/A" whatever the profit value is.
            if (selection.Stake < 0) {
                control.ForeColor = Color.FromArgb(56, 67, 81);
                control.Text = "N/A";
            }
            else {
                // Zero is grey, a loss red and a gain green, and the text uses the current
                // culture's currency format.
                control.ForeColor = value == 0 ? Color.FromArgb(56, 67, 81) : value < 0 ? Color.Red : Color.ForestGreen;
                control.Text = value.ToString("C");
            }
        }

        void ChangeImage(PictureBox control, Image value) {
            if (InvokeRequired) {
                Invoke(new Action(() => ChangeImage(control, value)));
                return;
            }
            // A null image falls back to the default silk resource.
            control.Image = value == null ? CALTADEX.WindowsApp.Properties.Resources.silk2 : value;
        }

        public void ChangeOddColor(Boolean back) {
            // Uses the same colours as backOddLabel (blue) and layOddLabel (pink).
            oddLabel.BackColor = back ? Color.FromArgb(163, 181, 233) : Color.FromArgb(255, 151, 180);
        }

        private void graphPictureBox_Click(object sender, EventArgs e) {
            // The graph form is owned by the parent form and added to its OpenForms list.
            GraphForm graph = new GraphForm((BaseForm)ParentForm, selection);
            graph.Show((BaseForm)ParentForm);
            ((BaseForm)this.ParentForm).OpenForms.Add(graph);
        }

        /// <summary>
        /// Hovering the name makes this selection the parent form's active selection.
        /// </summary>
        private void nameLabel_MouseEnter(object sender, EventArgs e) {
            ((BaseForm)this.ParentForm).SetActiveSelection(selection);
        }

        private void nameLabel_Click(object sender, EventArgs e) {
            // A horse form opens only when selection.Form has text.
            if (!String.IsNullOrEmpty(selection.Form)) {
                HorseForm horseForm = new HorseForm((BaseForm)ParentForm, selection);
                horseForm.Show(this);
            }
        }
    }
}
