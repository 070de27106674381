/*
 * A collapsible panel lets the user set a fill-or-kill amount on the parent MainForm and place one
 * bet with start, trade and stop odds on a selection of the current market. Load fills three odds
 * pickers from a reversed copy of BetfairService.BetfairOdds. Render binds a market's selections
 * and hides the bet controls, and the limit-control picture toggles those controls and the panel
 * height. The bet button checks the odds order, works out the stake and passes a Bet to
 * MainForm.PlaceBet. Render must run before a bet is placed because the stored market supplies the
 * market Id and Wallet.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.CustomControls;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp.UserControls
{
    public class UCControlTools : UserControl
    {
        private Market market;
        /// <summary>
        /// Expanded height that the title button restores: 105 normally, or 170 while the bet
        /// controls are shown. The collapsed height is always 30.
        /// </summary>
        private int height;
        /// <summary>
        /// Holds the odds in the same order as the items of the three DomainUpDowns, so an IndexOf
        /// here is also the SelectedIndex of the matching text there.
        /// </summary>
        private ArrayList odds;
        private IContainer components;
        private ImageList imageList2;
        private Button titleButton;
        private Label label1;
        private PictureBox fillKillPictureBox;
        private NumericUpDown fillKillNumericUpDown;
        private Label fillKillLabel;
        private Label label2;
        private PictureBox limitControlPictureBox;
        private FlatComboBox selectionComboBox;
        private Label betTypeBackLabel;
        private Label betTypeLayLabel;
        private Label label3;
        public DomainUpDown startDomainUpDown;
        private CheckBox hedgeCheckBox;
        public DomainUpDown tradeDomainUpDown;
        private Label label4;
        public DomainUpDown stopDomainUpDown;
        private Label label5;
        private ImageButton betButton;

        public UCControlTools() => this.InitializeComponent();

        private void UCControlTools_Load(object sender, EventArgs e)
        {
            this.height = 105;
            // The list is cloned so that Reverse changes only this control's copy and not the
            // shared BetfairService list.
            this.odds = (ArrayList)BetfairService.BetfairOdds.Clone();
            this.odds.Reverse();
            foreach (double betfairOdd in this.odds)
            {
                string s;
                // Precision drops as the odds rise: for example 1.5 shows as "1.50", 5.5 as "5.5"
                // and 25 as "25".
                if (betfairOdd < 4.0)
                    s = string.Format("{0:0.00}", Convert.ToDecimal(betfairOdd));
                else if (betfairOdd < 20.0)
                    s = string.Format("{0:0.0}", Convert.ToDecimal(betfairOdd));
                else
                    s = string.Format("{0:0}", Convert.ToDecimal(betfairOdd));
                this.startDomainUpDown.Items.Add(s);
                this.tradeDomainUpDown.Items.Add(s);
                this.stopDomainUpDown.Items.Add(s);
            }
            this.startDomainUpDown.SelectedIndex = this.odds.IndexOf(2.0);
            this.tradeDomainUpDown.SelectedIndex = this.odds.IndexOf(1.5);
            this.stopDomainUpDown.SelectedIndex = this.odds.IndexOf(3.0);
        }

        public void Locked()
        {
        }
        /// <summary>
        /// Works as a toggle on the current height: anything above 30 collapses to 30, otherwise
        /// the panel grows back to the stored height.
        /// </summary>
        public void toggleSubMenu_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // The image index is chosen from the height before it changes, so collapsing shows
            // image 1 and expanding shows image 0.
            titleButton.ImageIndex = this.Height > 30 ? 1 : 0;
            this.Height = this.Height > 30 ? 30 : height;
            this.ResumeLayout();
            if (this.Height != 30)
                return;
            // Only a collapse shrinks the parent, by the space just given up. For example, a
            // collapse from 170 takes 140 off the parent. An expand does not grow the parent here.
            this.Parent.Height -= height - 30;
        }

        /// <summary>
        /// Resets the bet section for a new market. A panel that was expanded stays expanded at
        /// 105, and a collapsed one stays at 30.
        /// </summary>
        public void Render(Market market)
        {
            try
            {
                this.market = market;
                // DataSource is cleared first because WinForms does not allow Items to be changed
                // while a data source is bound.
                selectionComboBox.DataSource = null;
                selectionComboBox.Items.Clear();
                limitControlPictureBox.Image = (Image)Resources.off;
                this.selectionComboBox.Visible = this.betTypeBackLabel.Visible = this.betTypeLayLabel.Visible = this.label3.Visible = this.label4.Visible = this.label5.Visible = this.startDomainUpDown.Visible = this.hedgeCheckBox.Visible = this.tradeDomainUpDown.Visible = this.stopDomainUpDown.Visible = this.betButton.Visible = false;
                this.Height = this.Height > 30 ? 105 : 30;
                this.height = 105;
                // With no selections the combo stays empty, so the limit-control toggle does
                // nothing because of its Items.Count check.
                if (market.Selections == null || market.Selections.Count <= 0)
                    return;
                selectionComboBox.DataSource = market.Selections;
                selectionComboBox.DisplayMember = "Name";
                selectionComboBox.ValueMember = "Id";
            }
            catch (Exception ex)
            {
                if (this.ParentForm == null)
                    return;
                ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        private void fillKillPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                // The visibility of the numeric box stands for the on/off state. Switching off
                // sets MainForm.FillKill to 0.
                if (this.fillKillNumericUpDown.Visible)
                {
                    ((MainForm)this.ParentForm).FillKill = 0;
                    fillKillPictureBox.Image = (Image)Resources.off;
                    this.fillKillNumericUpDown.Visible = this.fillKillLabel.Visible = false;
                }
                else
                {
                    fillKillPictureBox.Image = (Image)Resources.on;
                    this.fillKillNumericUpDown.Visible = this.fillKillLabel.Visible = true;
                    // Switching on pushes the numeric box's current value to MainForm at once,
                    // through the same handler that runs on value changes.
                    this.fillKillNumericUpDown_ValueChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm == null)
                    return;
                ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        private void fillKillNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int result = 0;
                // Any value that fails to parse or is not positive turns fill-or-kill off by
                // writing 0.
                if (int.TryParse(fillKillNumericUpDown.Value.ToString(), out result) && result > 0)
                    ((MainForm)this.ParentForm).FillKill = result;
                else
                    ((MainForm)this.ParentForm).FillKill = 0;
            }
            catch (Exception ex)
            {
                if (this.ParentForm == null)
                    return;
                ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        private void limitControlPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.selectionComboBox.Items.Count <= 0)
                    return;
                // The visibility of the combo box stands for the toggle state of the bet section.
                if (this.selectionComboBox.Visible)
                {
                    limitControlPictureBox.Image = (Image)Resources.off;
                    this.selectionComboBox.Visible = this.betTypeBackLabel.Visible = this.betTypeLayLabel.Visible = this.label3.Visible = this.label4.Visible = this.label5.Visible = this.startDomainUpDown.Visible = this.hedgeCheckBox.Visible = this.tradeDomainUpDown.Visible = this.stopDomainUpDown.Visible = this.betButton.Visible = false;
                    this.Height = this.height = 105;
                }
                else
                {
                    limitControlPictureBox.Image = (Image)Resources.on;
                    // Only the Back label is shown, so each opening of the section starts on the
                    // back side.
                    this.selectionComboBox.Visible = this.betTypeBackLabel.Visible = this.label3.Visible = this.label4.Visible = this.label5.Visible = this.startDomainUpDown.Visible = this.hedgeCheckBox.Visible = this.tradeDomainUpDown.Visible = this.stopDomainUpDown.Visible = this.betButton.Visible = true;
                    this.Height = this.height = 170;
                    // Opening always selects the first selection and resets the odds to 2.0 start,
                    // 1.5 trade and 3.0 stop.
                    this.selectionComboBox.SelectedIndex = 0;
                    this.startDomainUpDown.SelectedIndex = this.odds.IndexOf(2.0);
                    this.tradeDomainUpDown.SelectedIndex = this.odds.IndexOf(1.5);
                    this.stopDomainUpDown.SelectedIndex = this.odds.IndexOf(3.0);
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm == null)
                    return;
                ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// The two labels form a side switch. Whichever one is visible is the current side, and
        /// betButton reads betTypeBackLabel.Visible.
        /// </summary>
        private void betTypeBackLabel_Click(object sender, EventArgs e)
        {
            this.betTypeBackLabel.Visible = false;
            this.betTypeLayLabel.Visible = true;
        }

        private void betTypeLayLabel_Click(object sender, EventArgs e)
        {
            this.betTypeBackLabel.Visible = true;
            this.betTypeLayLabel.Visible = false;
        }

        private void betButton_Click(object sender, EventArgs e)
        {
            try
            {
                double num1 = Convert.ToDouble(this.startDomainUpDown.Text);
                double num2 = Convert.ToDouble(this.tradeDomainUpDown.Text);
                double num3 = Convert.ToDouble(this.stopDomainUpDown.Text);
                double num4 = ((BaseForm)this.ParentForm).BetDefinition.CurrentStake;
                if (this.betTypeBackLabel.Visible)
                {
                    // A back bet needs trade < start < stop. The defaults 1.5 < 2.0 < 3.0 pass
                    // this check.
                    if (num1 <= num2 || num1 >= num3)
                    {
                        new MessageForm(MainFormStrings.InvalidConfiguration, MainFormStrings.Error).ShowDialog((IWin32Window)(BaseForm)this.ParentForm);
                        return;
                    }
                    // In PROFIT mode the stake is CurrentStake / (start - 1). For example, 10 at
                    // odds 3.0 gives 5, and at 2.0 it gives 10.
                    num4 = ((BaseForm)this.ParentForm).BetDefinition.BetStakingMode == StakingMode.PROFIT ? ((BaseForm)this.ParentForm).BetDefinition.CurrentStake / (num1 - 1.0) : ((BaseForm)this.ParentForm).BetDefinition.CurrentStake;
                }
                else
                {
                    // A lay bet needs the reverse order, stop < start < trade.
                    if (num1 >= num2 || num1 <= num3)
                    {
                        new MessageForm(MainFormStrings.InvalidConfiguration, MainFormStrings.Error).ShowDialog((IWin32Window)(BaseForm)this.ParentForm);
                        return;
                    }
                    // In LIABILITY mode a lay uses the same division. For example, a liability of
                    // 10 at odds 3.0 gives a stake of 5.
                    num4 = ((BaseForm)this.ParentForm).BetDefinition.BetStakingMode == StakingMode.LIABILITY ? ((BaseForm)this.ParentForm).BetDefinition.CurrentStake / (num1 - 1.0) : ((BaseForm)this.ParentForm).BetDefinition.CurrentStake;
                }
                // The bet id comes from the current tick count. The selection id comes from
                // SelectedValue, which is bound to "Id", and the stake is rounded to 2 decimals.
                CALTADEX.WindowsApp.Betfair.Bet bet = new CALTADEX.WindowsApp.Betfair.Bet(DateTime.Now.Ticks.ToString(), "0", this.market.Id, Convert.ToInt32(this.selectionComboBox.SelectedValue), this.betTypeBackLabel.Visible ? Side.BACK : Side.LAY, num1, Math.Round(num4, 2), false, DateTime.Now, ((BaseForm)this.ParentForm).BetDefinition.BetPersistence, 0.0, ((BaseForm)this.ParentForm).BetDefinition.FractionalOdds, this.market.Wallet);
                bet.SelectionName = this.selectionComboBox.Text;
                // Trade and stop distances are stored as absolute tick counts between the ladder
                // indexes of the odds, so they do not depend on the side.
                bet.TicksOffset = Math.Abs(BetfairService.GetOddIndex(num1) - BetfairService.GetOddIndex(num2));
                // A single hedge check box sets the hedge flag for both the trade offset and the
                // stop loss.
                bet.TickOffsetHedge = this.hedgeCheckBox.Checked ? 1 : 0;
                bet.StopLoss = Math.Abs(BetfairService.GetOddIndex(num1) - BetfairService.GetOddIndex(num3));
                bet.StopLossHedge = this.hedgeCheckBox.Checked ? 1 : 0;
                ((MainForm)this.ParentForm).PlaceBet(bet);
            }
            catch (Exception ex)
            {
                if (this.ParentForm == null)
                    return;
                ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// This handler is shared by all three odds pickers. Setting Handled to false lets the
        /// replaced ',' go on into the text.
        /// </summary>
        private void startDomainUpDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '.')
                return;
            e.KeyChar = ',';
            e.Handled = false;
        }

        /// <summary>
        /// Disposes the designer container, which owns the image list, before the base control's
        /// own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. The fill-or-kill box gets range 1 to 999 and a
        /// start value of 10, and the Load handler that fills the odds pickers is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = (IContainer)new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UCControlTools));
            this.imageList2 = new ImageList(this.components);
            this.label1 = new Label();
            this.fillKillNumericUpDown = new NumericUpDown();
            this.fillKillLabel = new Label();
            this.label2 = new Label();
            this.betTypeBackLabel = new Label();
            this.betTypeLayLabel = new Label();
            this.label3 = new Label();
            this.startDomainUpDown = new DomainUpDown();
            this.hedgeCheckBox = new CheckBox();
            this.tradeDomainUpDown = new DomainUpDown();
            this.label4 = new Label();
            this.stopDomainUpDown = new DomainUpDown();
            this.label5 = new Label();
            this.selectionComboBox = new FlatComboBox();
            this.betButton = new ImageButton();
            this.limitControlPictureBox = new PictureBox();
            this.fillKillPictureBox = new PictureBox();
            this.titleButton = new Button();
            ((ISupportInitialize)this.fillKillNumericUpDown).BeginInit();
            ((ISupportInitialize)this.betButton).BeginInit();
            ((ISupportInitialize)this.limitControlPictureBox).BeginInit();
            ((ISupportInitialize)this.fillKillPictureBox).BeginInit();
            this.SuspendLayout();
            this.imageList2.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList2.ImageStream");
            this.imageList2.TransparentColor = Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "close_sublista.png");
            this.imageList2.Images.SetKeyName(1, "open_sublista.png");
            this.label1.AccessibleDescription = (string)null;
            this.label1.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.fillKillNumericUpDown.AccessibleDescription = (string)null;
            this.fillKillNumericUpDown.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.fillKillNumericUpDown, "fillKillNumericUpDown");
            NumericUpDown numericUpDown1 = this.fillKillNumericUpDown;
            int[] bits1 = new int[4];
            bits1[0] = 999;
            Decimal num1 = new Decimal(bits1);
            numericUpDown1.Maximum = num1;
            NumericUpDown numericUpDown2 = this.fillKillNumericUpDown;
            int[] bits2 = new int[4];
            bits2[0] = 1;
            Decimal num2 = new Decimal(bits2);
            numericUpDown2.Minimum = num2;
            this.fillKillNumericUpDown.Name = "fillKillNumericUpDown";
            NumericUpDown numericUpDown3 = this.fillKillNumericUpDown;
            int[] bits3 = new int[4];
            bits3[0] = 10;
            Decimal num3 = new Decimal(bits3);
            numericUpDown3.Value = num3;
            this.fillKillNumericUpDown.ValueChanged += new EventHandler(this.fillKillNumericUpDown_ValueChanged);
            this.fillKillLabel.AccessibleDescription = (string)null;
            this.fillKillLabel.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.fillKillLabel, "fillKillLabel");
            this.fillKillLabel.Name = "fillKillLabel";
            this.label2.AccessibleDescription = (string)null;
            this.label2.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.betTypeBackLabel.AccessibleDescription = (string)null;
            this.betTypeBackLabel.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.betTypeBackLabel, "betTypeBackLabel");
            this.betTypeBackLabel.BackColor = Color.FromArgb(106, 122, 202);
            this.betTypeBackLabel.Cursor = Cursors.Hand;
            this.betTypeBackLabel.Name = "betTypeBackLabel";
            this.betTypeBackLabel.Click += new EventHandler(this.betTypeBackLabel_Click);
            this.betTypeLayLabel.AccessibleDescription = (string)null;
            this.betTypeLayLabel.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.betTypeLayLabel, "betTypeLayLabel");
            this.betTypeLayLabel.BackColor = Color.FromArgb(232, 124, 156);
            this.betTypeLayLabel.Cursor = Cursors.Hand;
            this.betTypeLayLabel.Name = "betTypeLayLabel";
            this.betTypeLayLabel.Click += new EventHandler(this.betTypeLayLabel_Click);
            this.label3.AccessibleDescription = (string)null;
            this.label3.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.startDomainUpDown.AccessibleDescription = (string)null;
            this.startDomainUpDown.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.startDomainUpDown, "startDomainUpDown");
            this.startDomainUpDown.BorderStyle = BorderStyle.FixedSingle;
            this.startDomainUpDown.Name = "startDomainUpDown";
            this.startDomainUpDown.KeyPress += new KeyPressEventHandler(this.startDomainUpDown_KeyPress);
            this.hedgeCheckBox.AccessibleDescription = (string)null;
            this.hedgeCheckBox.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.hedgeCheckBox, "hedgeCheckBox");
            this.hedgeCheckBox.BackgroundImage = (Image)null;
            this.hedgeCheckBox.ForeColor = Color.White;
            this.hedgeCheckBox.Name = "hedgeCheckBox";
            this.hedgeCheckBox.UseVisualStyleBackColor = true;
            this.tradeDomainUpDown.AccessibleDescription = (string)null;
            this.tradeDomainUpDown.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.tradeDomainUpDown, "tradeDomainUpDown");
            this.tradeDomainUpDown.BorderStyle = BorderStyle.FixedSingle;
            this.tradeDomainUpDown.Name = "tradeDomainUpDown";
            this.tradeDomainUpDown.KeyPress += new KeyPressEventHandler(this.startDomainUpDown_KeyPress);
            this.label4.AccessibleDescription = (string)null;
            this.label4.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.stopDomainUpDown.AccessibleDescription = (string)null;
            this.stopDomainUpDown.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.stopDomainUpDown, "stopDomainUpDown");
            this.stopDomainUpDown.BorderStyle = BorderStyle.FixedSingle;
            this.stopDomainUpDown.Name = "stopDomainUpDown";
            this.stopDomainUpDown.KeyPress += new KeyPressEventHandler(this.startDomainUpDown_KeyPress);
            this.label5.AccessibleDescription = (string)null;
            this.label5.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.selectionComboBox.AccessibleDescription = (string)null;
            this.selectionComboBox.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.selectionComboBox, "selectionComboBox");
            this.selectionComboBox.BackgroundImage = (Image)null;
            this.selectionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.selectionComboBox.Font = (Font)null;
            this.selectionComboBox.FormattingEnabled = true;
            this.selectionComboBox.Name = "selectionComboBox";
            this.betButton.AccessibleDescription = (string)null;
            this.betButton.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.betButton, "betButton");
            this.betButton.Cursor = Cursors.Hand;
            this.betButton.DialogResult = DialogResult.None;
            this.betButton.DownImage = (Image)null;
            this.betButton.Font = (Font)null;
            this.betButton.HoverImage = (Image)Resources.bet_hv1;
            this.betButton.Name = "betButton";
            this.betButton.NormalImage = (Image)Resources.bet_nm1;
            this.betButton.TabStop = false;
            this.betButton.TextColor = Color.Black;
            this.betButton.Click += new EventHandler(this.betButton_Click);
            this.limitControlPictureBox.AccessibleDescription = (string)null;
            this.limitControlPictureBox.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.limitControlPictureBox, "limitControlPictureBox");
            this.limitControlPictureBox.BackgroundImage = (Image)null;
            this.limitControlPictureBox.Cursor = Cursors.Hand;
            this.limitControlPictureBox.Font = (Font)null;
            this.limitControlPictureBox.Image = (Image)Resources.off;
            this.limitControlPictureBox.ImageLocation = (string)null;
            this.limitControlPictureBox.Name = "limitControlPictureBox";
            this.limitControlPictureBox.TabStop = false;
            this.limitControlPictureBox.Click += new EventHandler(this.limitControlPictureBox_Click);
            this.fillKillPictureBox.AccessibleDescription = (string)null;
            this.fillKillPictureBox.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.fillKillPictureBox, "fillKillPictureBox");
            this.fillKillPictureBox.BackgroundImage = (Image)null;
            this.fillKillPictureBox.Cursor = Cursors.Hand;
            this.fillKillPictureBox.Font = (Font)null;
            this.fillKillPictureBox.Image = (Image)Resources.off;
            this.fillKillPictureBox.ImageLocation = (string)null;
            this.fillKillPictureBox.Name = "fillKillPictureBox";
            this.fillKillPictureBox.TabStop = false;
            this.fillKillPictureBox.Click += new EventHandler(this.fillKillPictureBox_Click);
            this.titleButton.AccessibleDescription = (string)null;
            this.titleButton.AccessibleName = (string)null;
            componentResourceManager.ApplyResources(this.titleButton, "titleButton");
            this.titleButton.BackColor = Color.FromArgb(32, 39, 49);
            this.titleButton.BackgroundImage = (Image)Resources.base_aba;
            this.titleButton.FlatAppearance.BorderSize = 0;
            this.titleButton.FlatAppearance.MouseDownBackColor = Color.FromArgb(96, 122, 139);
            this.titleButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(96, 122, 139);
            this.titleButton.ForeColor = Color.White;
            this.titleButton.ImageList = this.imageList2;
            this.titleButton.Name = "titleButton";
            this.titleButton.UseVisualStyleBackColor = false;
            this.titleButton.Click += new EventHandler(this.toggleSubMenu_Click);
            this.AccessibleDescription = (string)null;
            this.AccessibleName = (string)null;
            this.AutoScaleMode = AutoScaleMode.None;
            componentResourceManager.ApplyResources(this, "$this");
            this.BackColor = Color.FromArgb(56, 67, 81);
            this.BackgroundImage = (Image)null;
            this.Controls.Add((Control)this.betButton);
            this.Controls.Add((Control)this.stopDomainUpDown);
            this.Controls.Add((Control)this.label5);
            this.Controls.Add((Control)this.tradeDomainUpDown);
            this.Controls.Add((Control)this.label4);
            this.Controls.Add((Control)this.hedgeCheckBox);
            this.Controls.Add((Control)this.startDomainUpDown);
            this.Controls.Add((Control)this.label3);
            this.Controls.Add((Control)this.selectionComboBox);
            this.Controls.Add((Control)this.limitControlPictureBox);
            this.Controls.Add((Control)this.label2);
            this.Controls.Add((Control)this.fillKillLabel);
            this.Controls.Add((Control)this.fillKillNumericUpDown);
            this.Controls.Add((Control)this.fillKillPictureBox);
            this.Controls.Add((Control)this.label1);
            this.Controls.Add((Control)this.titleButton);
            this.Controls.Add((Control)this.betTypeBackLabel);
            this.Controls.Add((Control)this.betTypeLayLabel);
            this.ForeColor = Color.White;
            this.Name = nameof(UCControlTools);
            this.Load += new EventHandler(this.UCControlTools_Load);
            ((ISupportInitialize)this.fillKillNumericUpDown).EndInit();
            ((ISupportInitialize)this.betButton).EndInit();
            ((ISupportInitialize)this.limitControlPictureBox).EndInit();
            ((ISupportInitialize)this.fillKillPictureBox).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
