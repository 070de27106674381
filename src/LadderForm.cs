/*
 * A floating ladder window for one market shows price ladders for the selections the user opens,
 * keeps a profit/loss banner in step with the market, and can place hedge bets that even out
 * profit across runners. Betting, cancelling and selection requests are passed to the owning form;
 * this window only works out stakes and keeps its own display up to date. Market status and profit
 * arrive through data bindings that the Load handler sets up. When the owner reports a bet delay,
 * the panel shows a one-second countdown. Closing the form clears the bindings, locks every ladder
 * and unregisters the window from its owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTADEX.BetfairAPI;
using CALTADEX.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.CustomControls;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.UserControls;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// Every control in laddersPanel is cast to UCLadderItemAdvanced throughout the class, so only
    /// that control type may be added there; each ladder is 350 pixels wide and placed on a
    /// 355-pixel step.
    /// </summary>
    public class LadderForm : BaseForm
    {
        #region Globals

        /// <summary>
        /// The owning form. Bet definitions, bet placement, cancellation and selection requests all
        /// go through it, and it is told when this window closes.
        /// </summary>
        private BaseForm mainForm;
        private BetDefinition bDefinition;
        /// <summary>
        /// The market this window was built for, set once in the constructor; CurrentMarket and
        /// MarketId read it.
        /// </summary>
        private Market market;
        /// <summary>
        /// Last profit pushed through the Profit setter, used to choose the red, green or neutral
        /// banner image.
        /// </summary>
        private double profit;
        /// <summary>
        /// Last status text received through the Status setter.
        /// </summary>
        private string status;
        /// <summary>
        /// Seconds left in the bet-delay countdown. AlertBet sets it, DelayBetAlert counts it down
        /// once per second, and CancelAlertBet resets it to zero.
        /// </summary>
        private int betDelay;
        /// <summary>
        /// True while a delayed bet is counting down; AlertBet sets it, and DelayBetAlert (on
        /// reaching zero) and CancelAlertBet clear it.
        /// </summary>
        private bool isBetDelay;
        /// <summary>
        /// Ids of the selections that have a ladder open, in the order they were opened. The count
        /// sets the next ladder's x position and the form width. The Load handler creates the list,
        /// so anything that uses it must run after Load.
        /// </summary>
        private List<long> openSelectionIds;

        #endregion

        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Initialize

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel laddersPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private CALTADEX.WindowsApp.CustomControls.ImageButton hedgeButton;
        private System.Windows.Forms.Panel hedgePanel;
        public System.Windows.Forms.Label placeBetTimerLabel;
        private System.Windows.Forms.Label hedgeLabel;
        private System.Windows.Forms.Timer placeBetTimer;
        private System.Windows.Forms.ContextMenuStrip selectionsContextMenuStrip;
        private CALTADEX.WindowsApp.CustomControls.ImageButton imageButton1;
        private CALTADEX.WindowsApp.CustomControls.ImageButton pinImageButton;
        private System.Windows.Forms.ToolTip tlToolTip;

        /// <summary>
        /// The pin, plus and hedge buttons are wired here to pinImageButton_Click, button1_Click
        /// and hedgeLabel_Click. KeyPreview lets the form's KeyPress handler see keys before the
        /// focused ladder does. The timer ticks every 1000 ms while enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LadderForm));
            this.laddersPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pinImageButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.hedgeButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.hedgePanel = new System.Windows.Forms.Panel();
            this.placeBetTimerLabel = new System.Windows.Forms.Label();
            this.hedgeLabel = new System.Windows.Forms.Label();
            this.imageButton1 = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.placeBetTimer = new System.Windows.Forms.Timer(this.components);
            this.selectionsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pinImageButton)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hedgeButton)).BeginInit();
            this.hedgePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton1)).BeginInit();
            this.SuspendLayout();
            // 
            // laddersPanel
            // 
            resources.ApplyResources(this.laddersPanel, "laddersPanel");
            this.laddersPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.laddersPanel.Name = "laddersPanel";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.panel1.Controls.Add(this.pinImageButton);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.imageButton1);
            this.panel1.Name = "panel1";
            // 
            // pinImageButton
            // 
            this.pinImageButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pinImageButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pinImageButton.DownImage = null;
            this.pinImageButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.pin_hover;
            resources.ApplyResources(this.pinImageButton, "pinImageButton");
            this.pinImageButton.Name = "pinImageButton";
            this.pinImageButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.pin_normal;
            this.pinImageButton.TabStop = false;
            this.pinImageButton.TextColor = System.Drawing.Color.Black;
            this.tlToolTip.SetToolTip(this.pinImageButton, resources.GetString("pinImageButton.ToolTip"));
            this.pinImageButton.Click += new System.EventHandler(this.pinImageButton_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.bg_trade;
            this.panel2.Controls.Add(this.hedgeButton);
            this.panel2.Controls.Add(this.hedgePanel);
            this.panel2.Name = "panel2";
            // 
            // hedgeButton
            // 
            this.hedgeButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(48)))), ((int)(((byte)(57)))));
            this.hedgeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hedgeButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.hedgeButton.DownImage = null;
            resources.ApplyResources(this.hedgeButton, "hedgeButton");
            this.hedgeButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.trade_click;
            this.hedgeButton.Name = "hedgeButton";
            this.hedgeButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.trade_inactive;
            this.hedgeButton.TabStop = false;
            this.hedgeButton.TextColor = System.Drawing.Color.Black;
            this.hedgeButton.Click += new System.EventHandler(this.hedgeLabel_Click);
            // 
            // hedgePanel
            // 
            this.hedgePanel.BackColor = System.Drawing.Color.Transparent;
            this.hedgePanel.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.normal;
            this.hedgePanel.Controls.Add(this.placeBetTimerLabel);
            this.hedgePanel.Controls.Add(this.hedgeLabel);
            resources.ApplyResources(this.hedgePanel, "hedgePanel");
            this.hedgePanel.Name = "hedgePanel";
            // 
            // placeBetTimerLabel
            // 
            this.placeBetTimerLabel.BackColor = System.Drawing.Color.Transparent;
            this.placeBetTimerLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.placeBetTimerLabel, "placeBetTimerLabel");
            this.placeBetTimerLabel.ForeColor = System.Drawing.Color.White;
            this.placeBetTimerLabel.Name = "placeBetTimerLabel";
            // 
            // hedgeLabel
            // 
            this.hedgeLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.hedgeLabel, "hedgeLabel");
            this.hedgeLabel.ForeColor = System.Drawing.Color.White;
            this.hedgeLabel.Name = "hedgeLabel";
            // 
            // imageButton1
            // 
            this.imageButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton1.DownImage = null;
            this.imageButton1.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.plus_hv;
            resources.ApplyResources(this.imageButton1, "imageButton1");
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.plus_nm;
            this.imageButton1.TabStop = false;
            this.imageButton1.TextColor = System.Drawing.Color.Black;
            this.imageButton1.Click += new System.EventHandler(this.button1_Click);
            // 
            // placeBetTimer
            // 
            this.placeBetTimer.Interval = 1000;
            this.placeBetTimer.Tick += new System.EventHandler(this.placeBetTimer_Tick);
            // 
            // selectionsContextMenuStrip
            // 
            this.selectionsContextMenuStrip.Name = "selectionsContextMenuStrip";
            resources.ApplyResources(this.selectionsContextMenuStrip, "selectionsContextMenuStrip");
            // 
            // LadderForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.laddersPanel);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "LadderForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.LadderForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LadderForm_FormClosing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pinImageButton)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hedgeButton)).EndInit();
            this.hedgePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageButton1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Check this ladder popup is delaying bets
        /// </summary>
        public bool IsBetDelay
        {
            // Callers can check this to see whether a delayed bet is still counting down in this
            // window.
            get { return isBetDelay; }
        }

        /// <summary>
        /// Set text according with market status
        /// </summary>
        /// <param name="value"></param>
        private void ChangeText(string value)
        {
            // Marshals itself onto the UI thread, because Status can be set by a binding fired
            // from another thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => ChangeText(value)));
                return;
            }

            if (value == null)
                return;

            // Status text can arrive in several languages, so each state lists all of its
            // translations. Active and live both show the profit banner and a live trade button.
            // Suspended, closed and any unrecognised text hide the profit label, show the inactive
            // button image and drop the hand cursor.
            switch (value)
            {
                case "ACTIVO":
                case "ACTIVE":
                case "ATIVO":
                case "АКТИВЕН":
                    // Banner colour follows the sign of the stored profit: zero gives the neutral
                    // image, negative red, positive green.
                    hedgePanel.BackgroundImage = profit == 0 ? Resources.normal : profit < 0 ? Resources.trade_red : Resources.trade_green;
                    hedgeLabel.Visible = true;
                    hedgeButton.NormalImage = Resources.trade_nm;
                    hedgeButton.Cursor = Cursors.Hand;
                    break;
                case "EM DIRECTO":
                case "LIVE":
                case "AO VIVO":
                case "НА ЖИВО":
                    hedgePanel.BackgroundImage = profit == 0 ? Resources.normal : profit < 0 ? Resources.trade_red : Resources.trade_green;
                    hedgeLabel.Visible = true;
                    hedgeButton.NormalImage = Resources.trade_nm;
                    hedgeButton.Cursor = Cursors.Hand;
                    break;
                case "SUSPENSO":
                case "SUSPENDED":
                case "ПРЕКРАТЕН":
                    hedgePanel.BackgroundImage = Resources.normal;
                    hedgeLabel.Visible = false;
                    hedgeButton.NormalImage = Resources.trade_click;
                    hedgeButton.Cursor = Cursors.Default;
                    break;
                case "FECHADO":
                case "CLOSED":
                case "ЗАТВОРЕН":
                    hedgePanel.BackgroundImage = Resources.normal;
                    hedgeLabel.Visible = false;
                    hedgeButton.NormalImage = Resources.trade_click;
                    hedgeButton.Cursor = Cursors.Default;
                    break;
                default:
                    hedgePanel.BackgroundImage = Resources.normal;
                    hedgeLabel.Visible = false;
                    hedgeButton.NormalImage = Resources.trade_click;
                    hedgeButton.Cursor = Cursors.Default;
                    break;
            }
        }
        /// <summary>
        /// Change profit text, when ladderForm is loading markets
        /// </summary>
        /// <param name="value"></param>
        private void ChangeText(double value)
        {
            // Marshals onto the UI thread, since the bound Profit can change from a background
            // update.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => ChangeText(value)));
                return;
            }

            // An inactive market always clears the banner. An active market updates it only while
            // no countdown label is showing, so the countdown is not overwritten. Any other status
            // leaves the banner as it is.
            if (market.Status == MarketStatus.INACTIVE)
            {
                hedgePanel.BackgroundImage = Resources.normal;
                hedgeLabel.Text = string.Empty;
            }else
                if (!placeBetTimerLabel.Visible && market.Status == MarketStatus.ACTIVE)
                {
                    // The zero test uses the value rounded to cents, so 0.004 keeps the neutral
                    // image while the label still shows the currency-formatted value.
                    hedgePanel.BackgroundImage = Math.Round(value, 2) == 0 ? Resources.normal : (value < 0 ? Resources.trade_red : Resources.trade_green);
                    hedgeLabel.Text = value.ToString("C");
                }
        }

        /// <summary>
        /// Profit property
        /// </summary>
        public double Profit
        {
            get { return profit; }
            set
            {
                // The display is refreshed only when the value really changes, so the Load handler
                // first sets profit to 0 to force a refresh.
                if (profit != value)
                {
                    profit = value;
                    ChangeText(profit);
                }
            }
        }
        /// <summary>
        /// Status property
        /// </summary>
        public string Status
        {
            get { return status; }
            set 
            {
                if (status != value)
                {
                    status = value;
                }
                // Unlike Profit, the display is refreshed on every set, even when the text is
                // unchanged.
                ChangeText(status);
            }
        }

        /// <summary>
        /// Ladder Form constructor
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="market"></param>
        /// <param name="bfCommission"></param>
        public LadderForm(BaseForm mainForm, Market market, double bfCommission, BetfairAPI.Client betfairClient)
        {
            // A handle is created at once so that InvokeRequired and Invoke work for updates
            // arriving from other threads before the window is first shown.
            InitializeComponent();

            if(!this.IsHandleCreated)
              this.CreateHandle();

            this.mainForm = mainForm;
            this.market = market;
            this.bfCommission = bfCommission;
            this.BetfairClient = betfairClient;
            // The caption is built from the market's hour, name and type.
            this.Text = string.Concat(this.market.Hour, " - ", this.market.Name, " - ", market.Type);
        }

        #endregion

        /// <summary>
        /// ChangeTradeStatus method
        /// Change trade status
        /// </summary>
        /// <param name="active"></param>
        public void ChangeTradeStatus(bool active)
        {
            // Enabling only acts when the button is disabled, so repeated calls don't reset its
            // image. Disabling always sets the inactive image.
            if (active)
            {
                if (!hedgeButton.Enabled)
                {
                    hedgeButton.Image = Resources.trade_nm;
                    hedgeButton.Enabled = true;
                }
            }
            else
            {
                hedgeButton.Image = Resources.trade_inactive;
                hedgeButton.Enabled = false;
            }
        }

        /// <summary>
        /// TradeButton click event handler
        /// Execute Trade action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void hedgeLabel_Click(object sender, System.EventArgs e)
        {
            // The trade button is disabled first so that a second click can't start another hedge;
            // nothing in this handler enables it again.
            ChangeTradeStatus(false);
            try
            {
                Market market = CurrentMarket;
                if (market != null && market.Selections != null)
                {
                    // When the bet definition asks for it, all unmatched bets in the market are
                    // cancelled under the market's unmatched-bet lock before any hedge is worked
                    // out.
                    if (BetDefinition.CancelBets)
                    {
                        lock (market.LockUnmatchedBets)
                        {
                            CancelBet(market.UnmatchedBets.ToList());
                        }
                    }

                    // BetProfit is a working copy of each active runner's profit. The loop below
                    // changes it as each simulated hedge bet is added, while Profit keeps the
                    // starting figure.
                    foreach (Selection s in market.Selections.Where(l => l.Status == RunnerStatus.ACTIVE))
                    {
                        s.BetProfit = s.Profit;
                    }

                    // Runners that have a bet are visited from lowest to highest starting Profit.
                    // Each one is compared with a target profit and gets one back or lay bet that
                    // brings it to that target.
                    foreach (Selection sel in market.Selections.Where(l => l.HasBet && l.Status == RunnerStatus.ACTIVE).OrderBy(l => l.Profit))
                    {
                        // Found again on each pass because earlier hedges change BetProfit. First
                        // throws if no active runner exists, and the outer catch logs it.
                        long maxSel = market.Selections.Where(l => l.Status == RunnerStatus.ACTIVE).OrderByDescending(l => l.BetProfit).First().Id;

                        double selProfit = sel.BetProfit;
                        double profitMax;
                        // If every other active runner, apart from this one and the top runner,
                        // already has a bet, the target is the highest working profit among the
                        // other active runners. Otherwise it is the lowest working profit among
                        // the active runners with no bet, leaving out the top runner.
                        if (market.Selections.FirstOrDefault(l => l.Id != sel.Id && l.Id != maxSel && !l.HasBet && l.Status == RunnerStatus.ACTIVE) == null)
                            profitMax = market.Selections.Where(l => l.Id != sel.Id && l.Status == RunnerStatus.ACTIVE)
                                                         .OrderByDescending(l => l.BetProfit).First().BetProfit;
                        else
                            profitMax = market.Selections.Where(l => l.Id != sel.Id && l.Id != maxSel && !l.HasBet && l.Status == RunnerStatus.ACTIVE)
                                                         .OrderBy(l => l.BetProfit).First().BetProfit;

                        // If the runner is below the target, it is backed. A back stake s adds
                        // s*(odd-1) to this runner and takes s from every other active runner, so
                        // the gap closes by s*odd.
                        if (selProfit < profitMax)
                        {
                            //back bet price
                            double diff = Math.Abs((Math.Abs(selProfit) + (selProfit < 0 ? profitMax : -profitMax)));

                            // With no back price shown, the lowest price, 1.01, is used.
                            double odd = sel.BackOdd == null ? Convert.ToDouble(1.01) : Convert.ToDouble(sel.BackOdd);
                            // Continuing the example at odds 3.0: stake 30 / 3 = 10. The runner
                            // gains 10 * 2 = 20 and goes to 10, while a runner on 20 loses 10, so
                            // both end on 10.
                            double newStake = Math.Abs(diff / odd);

                            sel.BetProfit += newStake * (odd - 1);

                            foreach (var exSel in market.Selections.Where(l => l.Id != sel.Id && l.Status == RunnerStatus.ACTIVE))
                            {
                                exSel.BetProfit -= newStake;
                            }
                            // Bet ids are "0" and the stake is rounded to two decimals. The
                            // working profits above use the unrounded stake.
                            Bet bet = new Bet("0", "0", market.Id, sel.Id, Side.B, odd, Math.Round(newStake, 2), false, System.DateTime.Now, BetDefinition.BetPersistence, sel.Handicap, BetDefinition.FractionalOdds, sel.Wallet);
                            bet.SelectionName = sel.Name;
                            bet.IsHedge = true;

                            // Goes through the owner's PlaceBet with this window as the source.
                            PlaceBet(bet);
                        }
                        else if (selProfit > profitMax)
                        {
                            // With no lay price shown, 1000 is used. Example: selProfit 30,
                            // profitMax 0, odds 3.0 gives stake 10; the runner drops by 20 to 10
                            // and the others rise by 10 to 10.
                            double odd = sel.LayOdd == null ? 1000 : Convert.ToDouble(sel.LayOdd);
                            double diff = Math.Abs((Math.Abs(selProfit) + (selProfit < 0 ? profitMax : -profitMax)));
                            double newStake = Math.Abs(diff / odd);

                            sel.BetProfit -= newStake * (odd - 1);

                            foreach (var exSel in market.Selections.Where(l => l.Id != sel.Id && l.Status == RunnerStatus.ACTIVE))
                            {
                                exSel.BetProfit += newStake;
                            }

                            Bet bet = new Bet("0", "0", market.Id, sel.Id, Side.L, odd, Math.Round(newStake, 2), false, System.DateTime.Now, BetDefinition.BetPersistence, sel.Handicap, BetDefinition.FractionalOdds, sel.Wallet);
                            bet.SelectionName = sel.Name;
                            bet.IsHedge = true;
                            PlaceBet(bet);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and the trade stops. Bets already sent for earlier runners
                // are not undone.
                AddErrorToList(ex.ToString());
            }
        }

        public delegate void AlertBetDelegate(int betDelay, double odd, long selectionId, Side side);

        /// <summary>
        /// AlertBet method
        /// Show information about when bets will be placed
        /// </summary>
        /// <param name="betDelay"></param>
        /// <param name="odd"></param>
        /// <param name="selectionId"></param>
        /// <param name="side"></param>
        public void AlertBet(int betDelay, double odd, long selectionId, Side side)
        {
            // When called from another thread, the call is re-run on the UI thread through a
            // delegate, and a failure while marshalling is logged.
            if (this.InvokeRequired)
            {
                try
                {
                    AlertBetDelegate d = new AlertBetDelegate(AlertBet);
                    this.Invoke(d, new object[] { betDelay, odd, selectionId, side });
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                }
            }
            else
            {
                // Starts the countdown. The timer label is raised above the profit label and the
                // banner goes neutral until the delay ends or is cancelled.
                isBetDelay = true;

                this.betDelay = betDelay;
                this.placeBetTimerLabel.Visible = true;
                placeBetTimerLabel.BringToFront();
                hedgePanel.BackgroundImage = Resources.normal;

                placeBetTimerLabel.Text = this.betDelay.ToString();
                // Shows the first number and starts the timer; later numbers come from
                // placeBetTimer_Tick.
                DelayBetAlert();
                // Only the first ladder whose selection id matches is told which price and side
                // the delayed bet is for.
                foreach (Control ctrl in laddersPanel.Controls)
                {
                    if (((UCLadderItemAdvanced)ctrl).SelectionId == selectionId)
                    {
                        ((UCLadderItemAdvanced)ctrl).AlertBet(betDelay, odd, side);
                        break;
                    }
                }
            }
        }

        private delegate void CancelAlertBetDelegate(long selectionId, double odd);

        /// <summary>
        /// CancelAlertBet method
        /// Only if LadderForm had bets delayed, this bets are cancelled
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="odd"></param>
        public void CancelAlertBet(long selectionId, double odd)
        {
            // Marshalled onto the UI thread the same way as AlertBet.
            if (this.InvokeRequired)
            {
                try
                {
                    CancelAlertBetDelegate d = new CancelAlertBetDelegate(CancelAlertBet);
                    this.Invoke(d, new object[] { selectionId, odd });
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                }
            }
            else
            {
                // Stops the countdown at once. Zeroing betDelay means a tick already queued will
                // take the finished branch of DelayBetAlert and won't count on.
                isBetDelay = false;
                betDelay = 0;
                placeBetTimerLabel.Visible = false;
                // Shows the last stored profit again, the same way DelayBetAlert does when it
                // reaches zero.
                hedgePanel.BackgroundImage = profit == 0 ? Resources.normal : profit < 0 ? Resources.trade_red : Resources.trade_green;
                hedgeLabel.Text = profit.ToString("C");

                foreach (Control ctrl in laddersPanel.Controls)
                {
                    if (((UCLadderItemAdvanced)ctrl).SelectionId == selectionId)
                    {
                        ((UCLadderItemAdvanced)ctrl).CancelAlertBet(odd);
                        break;
                    }
                }
            }
        }

        private delegate void placeBetTimer_TickDelegate(object sender, EventArgs e);

        /// <summary>
        /// Runs once per second while the countdown is active. The timer is switched off first, and
        /// DelayBetAlert switches it back on only if seconds remain, so it stops by itself at zero.
        /// </summary>
        private void placeBetTimer_Tick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    placeBetTimer_TickDelegate d = new placeBetTimer_TickDelegate(placeBetTimer_Tick);
                    this.Invoke(d, new object[] { sender, e });
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                }
            }
            else
            {
                // Sets the thread culture before anything is formatted, so numbers and currency
                // follow the configured culture.
                CultureManager.SetCurrentThreadCulture();
                placeBetTimer.Enabled = false;

                try
                {
                    DelayBetAlert();
                }
                catch (Exception ex)
                {
                    AddErrorToList(ex.ToString());
                }

            }

        }

        /// <summary>
        /// Delay bet information
        /// </summary>
        private void DelayBetAlert()
        {
            try
            {
                // Counting from 3: AlertBet shows "3" and leaves 2. The next ticks show "2" then
                // "1" and leave 0, and the tick after that hides the label, about three seconds
                // after the alert.
                if (betDelay > 0)
                {
                    placeBetTimerLabel.Text = betDelay.ToString();
                    betDelay--;
                    placeBetTimer.Enabled = true;
                }
                else
                {
                    // Reached when the countdown ends, or when it is cancelled and a tick is still
                    // queued. The delay flag is cleared and the profit banner comes back.
                    isBetDelay = false;
                    placeBetTimerLabel.Visible = false;
                    placeBetTimerLabel.Text = string.Empty;
                    hedgePanel.BackgroundImage = profit == 0 ? Resources.normal : profit < 0 ? Resources.trade_red : Resources.trade_green;
                    hedgeLabel.Text = profit.ToString("C");
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Form closing event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LadderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the bindings stops the market from pushing Status and Profit into a form
            // that is closing.
            this.DataBindings.Clear();

            // Every open ladder is locked before the owner removes this popup.
            foreach (Control control in laddersPanel.Controls)
            {
                ((UCLadderItemAdvanced)control).Locked();
            }

            mainForm.RemoveLadderPopup(this);
        }

        /// <summary>
        /// MenuSelections button click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu is rebuilt on each click, so the prices and open markers are current.
                selectionsContextMenuStrip.Items.Clear();
                Market market = CurrentMarket;
                if (market != null && market.Selections != null)
                {
                    foreach (Selection selection in market.Selections)
                    {
                        // Each item shows the runner's full name and back price. The Selection is
                        // kept in Tag for the click handler.
                        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(selection.NameComplete + " [ " + selection.BackOddText + " ]");
                        toolStripMenuItem.Tag = selection;
                        // Runners that already have a ladder open are shown in bold.
                        if (openSelectionIds.Contains(selection.Id))
                            toolStripMenuItem.Font = new Font(toolStripMenuItem.Font, FontStyle.Bold);

                        toolStripMenuItem.Click += new EventHandler(oToolStripMenuItem_Click);
                        selectionsContextMenuStrip.Items.Add(toolStripMenuItem);
                    }
                }
               
                // The menu opens at the cursor, converted to the clicked button's own coordinates.
                selectionsContextMenuStrip.Show((Control)sender, ((Control)sender).PointToClient(Cursor.Position));
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// ToolStripItem click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Selection selection = (Selection)((ToolStripMenuItem)sender).Tag;
                // Picking a runner whose ladder is already open does nothing.
                if (selection != null && !openSelectionIds.Contains(selection.Id))
                {
                    SuspendLayout();
                    UCLadderItemAdvanced ctl = new UCLadderItemAdvanced();
                    ctl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                    // The new ladder goes to the right of the ones already open. With two open, x
                    // = 5 + 2*355 = 715.
                    ctl.Location = new System.Drawing.Point(5 + (openSelectionIds.Count * 355), 5);
                    ctl.Size = new System.Drawing.Size(350, laddersPanel.Height - 10);
                    laddersPanel.Controls.Add(ctl);
                    ctl.Render(selection, market.EventId.Equals("7"));
                    openSelectionIds.Add(selection.Id);
                    // The form grows to fit all ladders. Three open give a width of 31 + 3*355 =
                    // 1096.
                    this.Width = 31 + (openSelectionIds.Count * 355);
                    ResumeLayout();
                    
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Form load event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LadderForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The open-ladder list is created here, so the menu and remove handlers depend on
                // Load having run.
                openSelectionIds = new List<long>();

                isBetDelay = false;
                isBetDelay = false;
                hedgePanel.BackgroundImage = Resources.normal;
                hedgeLabel.Text = string.Empty;
                hedgeLabel.Visible = true;

                // Profit is shown only when the market has a non-zero profit or any back or lay
                // bets. Otherwise the banner stays empty.
                if (market.Profit != 0 || market.BetsBack.Count > 0 || market.BetsLay.Count > 0)
                {
                    // profit is reset first so that the Profit setter sees a change and refreshes
                    // the banner. The lines after it set the image and text directly as well,
                    // which covers a zero market profit.
                    profit = 0;
                    Profit = market.Profit;
                    hedgePanel.BackgroundImage = market.Profit == 0 ? Resources.normal : market.Profit < 0 ? Resources.trade_red : Resources.trade_green;
                    hedgeLabel.Text = market.Profit.ToString("C");                
                }
                else
                {
                    hedgePanel.BackgroundImage = Resources.normal;
                    hedgeLabel.Text = string.Empty;
                }

                status = string.Empty;
                // Status is set once by hand so the trade button matches the current state before
                // the bindings take over.
                Status = market.StatusText;

                this.DataBindings.Clear();
                this.DataBindings.Add(new Binding("Status", market, "StatusText"));
                // Profit is bound to the commission-adjusted or the plain market profit, depending
                // on the bet definition's commission setting when the form loads.
                this.DataBindings.Add(new Binding("Profit", market, BetDefinition.BetfairCommission ? "ProfitCommission" : "Profit"));

                // Only the first runner gets a ladder on load. Others are added from the plus
                // button's menu.
                if (market.Selections != null && market.Selections.Count > 0)
                {
                    SuspendLayout();
                    UCLadderItemAdvanced ctl = new UCLadderItemAdvanced();
                    ctl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                    ctl.Location = new System.Drawing.Point(5 + (openSelectionIds.Count * 355), 5);
                    ctl.Size = new System.Drawing.Size(350, laddersPanel.Height - 10);
                    laddersPanel.Controls.Add(ctl);
                    ctl.Render(market.Selections[0], market.EventId.Equals("7"));
                    openSelectionIds.Add(market.Selections[0].Id);
                    ResumeLayout();
                }

            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// BetDefinition property
        /// </summary>
        public override BetDefinition BetDefinition
        {
            get
            {
                // This window has no bet definition of its own; it always reads the owner's.
                return mainForm.BetDefinition;
            }
        }
        /// <summary>
        /// ChangeProfitMode method
        /// Execute when profit mode is changin by user
        /// </summary>
        /// <param name="type"></param>
        public override void ChangeProfitMode(ProfitType type)
        {
            try
            {
                // The profit mode is stored through the base class's BetDefinition, not through
                // this class's override.
                base.BetDefinition.ProfitMode = type;

                if (markets != null)
                {
                    foreach (Market market in markets)
                    {
                        if (market.Selections != null)
                        {
                            foreach (Selection sel in market.Selections)
                            {
                                // Each ladder row's hedge figures are cleared before they are
                                // worked out again for the new mode, so figures from the old mode
                                // don't carry over.
                                foreach (LadderInfo ldInfo in sel.LadderData)
                                {
                                    ldInfo.Hedge = 0.0;
                                    ldInfo.HedgeCommission = 0.0;
                                }

                                // In green-book mode, each back or lay bet on this runner adds, at
                                // every ladder price, the profit of closing that bet at that
                                // price. The bet lists are read under the market's back and lay
                                // locks.
                                if (type == ProfitType.GREEN_BOOK)
                                {
                                    if (market.BetsBack != null)
                                    {
                                        lock (market.LockBackBets)
                                        {
                                            foreach (Bet bet in market.BetsBack.Where(l => l.SelectionId == sel.Id))
                                            {
                                                foreach (LadderInfo ldInfo in sel.LadderData)
                                                {
                                                    // For a back bet: stake 10 at 3.0 checked against
                                                    // the 2.0 row gives 3/2*10 - 10 = 5.
                                                    ldInfo.Hedge += bet.Odd / ldInfo.Odd * bet.Stake - bet.Stake;
                                                    // Positive hedges are multiplied by the commission
                                                    // factor; negative ones are copied unchanged.
                                                    ldInfo.HedgeCommission = (ldInfo.Hedge > 0 ? ldInfo.Hedge * bfCommission : ldInfo.Hedge);
                                                }
                                            }
                                        }
                                    }

                                    if (market.BetsLay != null)
                                    {
                                        lock (market.LockLayBets)
                                        {
                                            foreach (Bet bet in market.BetsLay.Where(l => l.SelectionId == sel.Id))
                                            {
                                                foreach (LadderInfo ldInfo in sel.LadderData)
                                                {
                                                    // For a lay bet: stake 10 at 2.0 checked against the
                                                    // 3.0 row gives 10 - 2/3*10 ≈ 3.33.
                                                    ldInfo.Hedge += bet.Stake - (bet.Odd / ldInfo.Odd * bet.Stake);
                                                    ldInfo.HedgeCommission = (ldInfo.Hedge > 0 ? ldInfo.Hedge * bfCommission : ldInfo.Hedge);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // In any other mode, the runner's bets are summed first.
                                    // tmpHedge is lay stakes minus back stakes, and tmpStake is
                                    // back winnings minus lay liabilities.
                                    double tmpHedge = 0;
                                    double tmpStake = 0;

                                    if (market.BetsBack != null)
                                    {
                                        lock (market.LockBackBets)
                                        {
                                            foreach (Bet bet in market.BetsBack.Where(l => l.SelectionId == sel.Id))
                                            {
                                                tmpHedge -= bet.Stake;
                                                tmpStake += bet.Stake * (bet.Odd - 1);
                                            }
                                        }
                                    }
                                    if (market.BetsLay != null)
                                    {
                                        lock (market.LockLayBets)
                                        {
                                            foreach (Bet bet in market.BetsLay.Where(l => l.SelectionId == sel.Id))
                                            {
                                                tmpHedge += bet.Stake;
                                                tmpStake -= bet.Stake * (bet.Odd - 1);
                                            }
                                        }

                                    }

                                    // When back and lay stakes are equal, tmpHedge is 0 and every
                                    // row keeps the zero set above.
                                    if (tmpHedge != 0)
                                    {
                                        foreach (LadderInfo info in sel.LadderData)
                                        {
                                            if (tmpHedge > 0)
                                            {
                                                double hedge = Math.Abs(tmpHedge);
                                                info.Hedge = tmpStake + (hedge * (info.Odd - 1));
                                                info.HedgeCommission = (info.Hedge > 0 ? info.Hedge * bfCommission : info.Hedge);
                                            }
                                            else
                                            {
                                                // Mostly backed: one back of 10 at 3.0 gives
                                                // tmpHedge -10 and tmpStake 20, so the 2.0 row shows
                                                // 20 - 10*(2 - 1) = 10.
                                                double hedge = Math.Abs(tmpHedge);
                                                info.Hedge = tmpStake - (hedge * (info.Odd - 1));
                                                info.HedgeCommission = (info.Hedge > 0 ? info.Hedge * bfCommission : info.Hedge);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Is place bet timer label visible
        /// </summary>
        public override bool IsPlaceBetTimerLabelVisible
        {
            // The countdown label is visible only while a delayed bet is counting down.
            get { return placeBetTimerLabel.Visible; }
        }
        /// <summary>
        /// Execute when betfair commission rate is changing by user
        /// </summary>
        /// <param name="status"></param>
        public override void SetBetfairCommission(bool status)
        {
            // The commission setting is passed on to every open ladder.
            foreach (Control control in laddersPanel.Controls)
            {
                ((UCLadderItemAdvanced)control).SetBetfairCommission(status);
            }
        }

        /// <summary>
        /// PlaceBet method
        /// </summary>
        /// <param name="bet"></param>
        public override void PlaceBet(Bet bet)
        {
            // Bets always go through the owner with no market form and this window as the source.
            mainForm.PlaceBet(bet, (MarketForm)null, this);
        }

        /// <summary>
        /// CancelBetAsyncRequest method
        /// </summary>
        /// <param name="bets"></param>
        /// <returns></returns>
        public override IAsyncResult CancelBetAsyncRequest(List<Bet> bets)
        {
            return mainForm.CancelBetAsyncRequest(bets);
        }


        /// <summary>
        /// CancelBet method
        /// </summary>
        /// <param name="bets"></param>
        /// <returns></returns>
        public override bool CancelBet(List<Bet> bets)
        {
            return mainForm.CancelBet(bets);
        }

        /// <summary>
        /// GetMarketSelectionsAsyncRequest method
        /// </summary>
        /// <param name="market"></param>
        public override void GetMarketSelectionsAsyncRequest(Market market)
        {
            mainForm.GetMarketSelectionsAsyncRequest(market);
        }

        /// <summary>
        /// CurrentMarket property
        /// </summary>
        public override Market CurrentMarket
        {
            get
            {
                return market;
            }
        }

        /// <summary>
        /// MarketId property
        /// </summary>
        public string MarketId
        {
            get
            {
                return market.Id;
            }
        }

        /// <summary>
        /// RemoveLadder method
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool RemoveLadder(UCLadderItemAdvanced item)
        {
            bool res = false;
            // A ladder is removed only if another stays open, so the window always keeps at least
            // one. The method returns false when it refuses.
            if (laddersPanel.Controls.Count > 1)
            {
                SuspendLayout();
                laddersPanel.Controls.Remove(item);
                openSelectionIds.Remove(item.SelectionId);
                // The ladders left are moved back into a row at 5 + i*355, in the panel's control
                // order.
                for (int i = 0; i < laddersPanel.Controls.Count; i++)
                {
                    Control ctl = laddersPanel.Controls[i];
                    ((UCLadderItemAdvanced)ctl).Location = new System.Drawing.Point(5 + (i * 355), 5);
                }
                // The width shrinks to match, for example 31 + 1*355 = 386 with one ladder left.
                this.Width = 31 + (openSelectionIds.Count * 355);
                ResumeLayout();
                res = true;
            }
            return res;
        }

        /// <summary>
        /// Pin form always on top
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pinImageButton_Click(object sender, EventArgs e)
        {
            // Toggles staying on top; the pin image shows the new state.
            TopMost = !TopMost;

            pinImageButton.NormalImage = this.TopMost ? Resources.pin_hover : Resources.pin_normal;
        }

        /// <summary>
        /// Manage keys
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Keys are ignored unless shortcut keys are enabled in settings.
                if (Settings.Default.AllowShortcutKeys)
                {
                    Market market = CurrentMarket;
                    if (market != null)
                    {
                        // Each configured key matches in upper or lower case. Convert.ToChar needs
                        // a one-character setting; any other length throws, and the catch logs it.
                        // The first match wins, checked in the order cancel back, cancel lay,
                        // cancel all, center, trade.
                        if (e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCancelBackBets.ToUpper())) ||
                            e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCancelBackBets.ToLower())))
                        {
                            // Only unmatched back bets are cancelled. The request is sent while
                            // the unmatched-bet lock is held.
                            if (market.UnmatchedBets != null && market.UnmatchedBets.Count(l => l.Side == Side.B) > 0)
                            {
                                lock (market.LockUnmatchedBets)
                                {
                                    CancelBetAsyncRequest(market.UnmatchedBets.Where(l => l.Side == Side.B).ToList());
                                }
                            }
                        }
                        else
                            if (e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCancelLayBets.ToUpper())) ||
                                e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCancelLayBets.ToLower())))
                            {
                                if (market.UnmatchedBets != null && market.UnmatchedBets.Count(l => l.Side == Side.L) > 0)
                                {
                                    lock (market.LockUnmatchedBets)
                                    {
                                        CancelBetAsyncRequest(market.UnmatchedBets.Where(l => l.Side == Side.L).ToList());
                                    }
                                }
                            }
                            else
                                if (e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCancelAllBets.ToUpper())) ||
                                    e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCancelAllBets.ToLower())))
                                {
                                    if (market.UnmatchedBets != null && market.UnmatchedBets.Count > 0)
                                    {
                                        lock (market.LockUnmatchedBets)
                                        {
                                            CancelBetAsyncRequest(market.UnmatchedBets.ToList());
                                        }
                                    }
                                }
                                else if (e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCenterLadders.ToUpper())) ||
                                    e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyCenterLadders.ToLower())))
                                {
                                    // Every open ladder is centred.
                                    foreach (Control control in laddersPanel.Controls)
                                    {
                                        ((UCLadderItemAdvanced)control).CenterLadder();
                                    }
                                }
                                else if (e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyTrade.ToUpper())) ||
                                e.KeyChar.Equals(Convert.ToChar(Settings.Default.KeyTrade.ToLower())))
                                {
                                    // Same action as the trade button. It is called with null
                                    // sender and arguments, which that handler doesn't read.
                                    hedgeLabel_Click(null, null);
                                }
                    }
                }
            }
            catch (Exception ex)
            {
                AddErrorToList(ex.ToString());
            }
        }
    }
}
