/*
 * Shows one market selection as a panel of price labels and a live chart, and places back, lay and
 * hedge bets on it. Render binds ten properties to a Betfair.Selection, and each property setter
 * writes its label through a UI-thread marshalling helper. A one-second timer rebinds the chart to
 * the recent ChartData points. Click handlers build Bet objects from the current odds and the
 * parent BaseForm's bet settings, then hand them to that form. Render must run before the timer or
 * click handlers, because they read the selection field it sets.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp.UserControls
{
    public class UCBankItem : UserControl
    {
        /// <summary>
        /// Set by Render and read by the chart timer and every bet handler; it stays null until the
        /// first Render.
        /// </summary>
        private Betfair.Selection selection;
        private string name;
        private string backOdd;
        private string layOdd;
        private string backBuy;
        private string backSell;
        private string layBuy;
        private string laySell;
        private string prob;
        /// <summary>
        /// Overround values are kept as doubles and shown as percentages through ChangeProb, not as
        /// preformatted text like the other fields.
        /// </summary>
        private double backOver;
        private double layOver;

        /// <summary>
        /// Each bound property below compares before assigning, so a binding that pushes an
        /// unchanged value causes no label write and no cross-thread Invoke.
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                if (name != value)
                {
                    name = value;
                    ChangeText(nameLabel, name);
                }
            }
        }

        public string BackOdd
        {
            get { return backOdd; }
            set
            {
                if (backOdd != value)
                {
                    backOdd = value;
                    ChangeText(backOddLabel, backOdd);
                }
            }
        }

        public string LayOdd
        {
            get { return layOdd; }
            set
            {
                if (layOdd != value)
                {
                    layOdd = value;
                    ChangeText(layOddLabel, layOdd);
                }
            }
        }


        public string BackBuy
        {
            get { return backBuy; }
            set
            {
                if (backBuy != value)
                {
                    backBuy = value;
                    ChangeText(backBuyLabel, backBuy);
                }
            }
        }

        public string BackSell
        {
            get { return backSell; }
            set
            {
                if (backSell != value)
                {
                    backSell = value;
                    ChangeText(backSellLabel, backSell);
                }
            }
        }

        public string LayBuy
        {
            get { return layBuy; }
            set
            {
                if (layBuy != value)
                {
                    layBuy = value;
                    ChangeText(layBuyLabel, layBuy);
                }
            }
        }

        public string LaySell
        {
            get { return laySell; }
            set
            {
                if (laySell != value)
                {
                    laySell = value;
                    ChangeText(laySellLabel, laySell);
                }
            }
        }

        public string Prob
        {
            get { return prob; }
            set
            {
                if (prob != value)
                {
                    prob = value;
                    ChangeText(probLabel, prob);
                }
            }
        }

        public double BackOver
        {
            get { return backOver; }
            set
            {
                if (backOver != value)
                {
                    backOver = value;
                    ChangeProb(backOverroundLabel, backOver);
                }
            }
        }

        public double LayOver
        {
            get { return layOver; }
            set
            {
                if (layOver != value)
                {
                    layOver = value;
                    ChangeProb(layOverroundLabel, layOver);
                }
            }
        }

        /// <summary>
        /// Length in seconds of the chart window. Load sets it, the timer uses it to filter points,
        /// and Render and the timer also use it as the X-axis maximum.
        /// </summary>
        private int chartMaxData;

        public UCBankItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bindings can push values from a non-UI thread. In that case the call re-enters itself
        /// through Invoke on the control's thread, and the return stops the label from also being
        /// written on the calling thread.
        /// </summary>
        private void ChangeText(Label control, string value)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => ChangeText(control, value)));
                return;
            }

            control.Text = value;
        }

        /// <summary>
        /// Formats with the "P" specifier, which multiplies by 100. For example, 1.05 shows as
        /// about "105.00 %", with the exact spacing and decimal separator depending on culture.
        /// </summary>
        private void ChangeProb(Label control, double value)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => ChangeProb(control, value)));
                return;
            }

            control.Text = value.ToString("P");
        }

        private void UCBankItem_Load(object sender, EventArgs e)
        {
            chartMaxData = 60;
        }

        /// <summary>
        /// Detaches the chart from its data and stops the refresh timer. A later Render reattaches
        /// both and restarts the timer.
        /// </summary>
        public void Locked()
        {
            chartBindingSource.DataSource = null;
            graphChart.DataSource = null;

            chartTimer.Enabled = false;
            
        }

        /// <summary>
        /// Can be called again for a different selection. Clearing DataBindings first matters
        /// because WinForms throws when a second binding is added for an already bound property.
        /// </summary>
        public void Render(Betfair.Selection selection)
        {
            try
            {
                this.selection = selection;

                DataBindings.Clear();

                DataBindings.Add(new Binding("Name", this.selection, "NameText"));
                DataBindings.Add(new Binding("BackOdd", this.selection, "BackOddTextGrid"));
                DataBindings.Add(new Binding("LayOdd", this.selection, "LayOddTextGrid"));
                DataBindings.Add(new Binding("BackBuy", this.selection, "BuyBackText"));
                DataBindings.Add(new Binding("BackSell", this.selection, "SellBackText"));
                DataBindings.Add(new Binding("LayBuy", this.selection, "BuyLayText"));
                DataBindings.Add(new Binding("LaySell", this.selection, "SellLayText"));
                DataBindings.Add(new Binding("Prob", this.selection, "ProbText")); 
                DataBindings.Add(new Binding("BackOver", this.selection, "BackOverround"));
                DataBindings.Add(new Binding("LayOver", this.selection, "LayOverround"));

                // Binds the full ChartData once. From then on, each timer tick replaces the source
                // with a filtered copy.
                chartBindingSource.DataSource = this.selection.ChartData;
                graphChart.ChartAreas[0].AxisX.Maximum = chartMaxData;
                graphChart.DataSource = chartBindingSource;
                graphChart.DataBind();
                

                chartTimer.Enabled = true;

            }
            catch (Exception ex)
            {
                // Errors go to the parent form's list only when the control is hosted. Without a
                // parent, the exception is dropped.
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }

        }

        private void chartTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Keeps only points newer than chartMaxData seconds (60 after Load) and
                // materialises them with ToList, so each tick binds a fresh snapshot of the list.
                chartBindingSource.DataSource = selection.ChartData.Where(l => l.Date > DateTime.Now.AddSeconds(-chartMaxData)).ToList();
                // The layout suspension brackets the axis reset and DataBind so the chart is laid
                // out once per tick.
                graphChart.SuspendLayout();
                graphChart.ChartAreas[0].AxisX.Maximum = chartMaxData;
                graphChart.DataBind();
                graphChart.ResumeLayout();
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }


        private void action_Click(object sender, EventArgs e)
        {
            try
            {
                var pb = (PictureBox) sender;

                // Tag "2" belongs to putPictureBox and places a BACK at the current back odds,
                // staking BetDefinition.CurrentStake directly. Nothing happens while there is no
                // back price.
                if (pb.Tag.ToString().Equals("2")) //BackOdd
                {
                    if (selection.BackOdd != null)
                    {
                        var odd = (double) selection.BackOdd;

                        // The bet id is the current tick count as text, so two clicks in the same
                        // tick would get the same id.
                        var bet = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId,
                            selection.Id, Side.BACK, odd,
                            ((BaseForm) ParentForm).BetDefinition.CurrentStake, false, DateTime.Now,
                            ((BaseForm) ParentForm).BetDefinition.BetPersistence,
                            selection.Handicap, ((BaseForm) ParentForm).BetDefinition.FractionalOdds,
                            selection.Wallet);

                        bet.SelectionName = selection.NameComplete;

                        bet.TicksOffset = 0;
                        bet.TickOffsetHedge = 0;
                        bet.StopLoss = 0;
                        bet.StopLossHedge = 0;

                        ((BaseForm) ParentForm).PlaceBet(bet);
                    }
                }

                // Tag "1" belongs to callPictureBox and places a LAY. The lay stake is chosen so
                // that the liability, stake × (odd − 1), equals CurrentStake. For example, a stake
                // of 10 at odds 3.0 gives 10 / 2 = 5.00.
                if (pb.Tag.ToString().Equals("1")) //LayOdd
                {
                    if (selection.LayOdd != null)
                    {
                        var odd = (double) selection.LayOdd;
                        var betAmount = ((BaseForm) ParentForm).BetDefinition.CurrentStake;
                        // The result is rounded to two decimals when the Bet is built.
                        var layStake = betAmount/(odd - 1);


                        var bet = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId,
                            selection.Id, Side.LAY, odd, Math.Round(layStake, 2), false,
                            DateTime.Now, ((BaseForm) ParentForm).BetDefinition.BetPersistence,
                            selection.Handicap, ((BaseForm) ParentForm).BetDefinition.FractionalOdds,
                            selection.Wallet);

                        bet.SelectionName = selection.Name;

                        // The tick offsets and stop-loss fields are zeroed, the same as in the
                        // back and hedge paths.
                        bet.TicksOffset = 0;
                        bet.TickOffsetHedge = 0;
                        bet.StopLoss = 0;
                        bet.StopLossHedge = 0;

                        ((BaseForm) ParentForm).PlaceBet(bet);
                    }
                }
                

            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Nets the money at risk on this selection from the current market's ToWin back and lay
        /// bets, then places one opposite bet for the net amount.
        /// </summary>
        private void hedgeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // When a side has no price, it falls back to 1.01 for back or 1000 for lay, so the
                // division below always has a number.
                var backOdd = selection.BackOdd != null ? (double)selection.BackOdd : 1.01;
                var layOdd = selection.LayOdd != null ? (double)selection.LayOdd : 1000d;
                var exposure = 0.0;

                var market = ((BaseForm) ParentForm).CurrentMarket;

                if (market != null)
                {
                    if (market.BetsBack != null)
                    {
                        foreach (
                    var b in market.BetsBack.Where(l => l.SelectionId == selection.Id && l.ToWin))
                        {
                            // Each back bet adds its stake scaled by its odds over the current lay
                            // odds. For example, 10 backed at 4.0 with a lay price of 2.0 adds 20.
                            exposure += (b.Odd / layOdd) * b.Stake;
                        }
                    }

                    if (market.BetsLay != null)
                    {
                        foreach (
                            var b in market.BetsLay.Where(l => l.SelectionId == selection.Id && l.ToWin))
                        {
                            // Each lay bet subtracts its stake scaled by its odds over the current
                            // back odds, so opposing positions cancel.
                            exposure -= (b.Odd / backOdd) * b.Stake;
                        }
                    }

                    // A positive net is closed with a LAY of that amount at the lay odds.
                    // Continuing the example, that is a 20.00 lay at 2.0.
                    if (exposure > 0) //Aposta no Lay
                    {
                        var bet = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id,
                            Side.LAY, layOdd, Math.Round(exposure, 2), false, DateTime.Now,
                            ((BaseForm) ParentForm).BetDefinition.BetPersistence, selection.Handicap,
                            ((BaseForm) ParentForm).BetDefinition.FractionalOdds, selection.Wallet);
                        bet.SelectionName = selection.NameComplete;

                        bet.TicksOffset = 0;
                        bet.TickOffsetHedge = 0;
                        bet.StopLoss = 0;
                        bet.StopLossHedge = 0;

                        ((BaseForm) ParentForm).PlaceBet(bet);
                    }
                    else if (exposure < 0) //Aposta na Back
                    {
                        var bet = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id,
                            Side.BACK, backOdd, Math.Round(-exposure, 2), false, DateTime.Now,
                            ((BaseForm) ParentForm).BetDefinition.BetPersistence, selection.Handicap,
                            ((BaseForm) ParentForm).BetDefinition.FractionalOdds, selection.Wallet);

                        bet.SelectionName = selection.NameComplete;

                        bet.TicksOffset = 0;
                        bet.TickOffsetHedge = 0;
                        bet.StopLoss = 0;
                        bet.StopLossHedge = 0;

                        ((BaseForm) ParentForm).PlaceBet(bet);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Owns the timer and the binding source, so disposing it stops the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label layOddLabel;
        private System.Windows.Forms.Label backOddLabel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label probLabel;
        private System.Windows.Forms.Timer chartTimer;
        private System.Windows.Forms.BindingSource chartBindingSource;
        private System.Windows.Forms.DataVisualization.Charting.Chart graphChart;
        private System.Windows.Forms.Label backBuyLabel;
        private System.Windows.Forms.Label layBuyLabel;
        private System.Windows.Forms.PictureBox putPictureBox;
        private System.Windows.Forms.PictureBox callPictureBox;
        private System.Windows.Forms.Label backOverroundLabel;
        private System.Windows.Forms.Label layOverroundLabel;
        private System.Windows.Forms.Label backSellLabel;
        private System.Windows.Forms.Label laySellLabel;

        /// <summary>
        /// Only managed disposal releases the container. The base call then disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel layout. The chart's X maximum starts at 60 to match chartMaxData.
        /// BackBuy is plotted as a spline on the primary Y axis and LayBuy on the secondary one,
        /// and the two palette colours match the back and lay odd label backgrounds. The
        /// picture-box Tags route clicks in action_Click, and the timer ticks every 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCBankItem));
            this.panel1 = new System.Windows.Forms.Panel();
            this.backSellLabel = new System.Windows.Forms.Label();
            this.laySellLabel = new System.Windows.Forms.Label();
            this.backOverroundLabel = new System.Windows.Forms.Label();
            this.layOverroundLabel = new System.Windows.Forms.Label();
            this.graphChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.backBuyLabel = new System.Windows.Forms.Label();
            this.layBuyLabel = new System.Windows.Forms.Label();
            this.putPictureBox = new System.Windows.Forms.PictureBox();
            this.callPictureBox = new System.Windows.Forms.PictureBox();
            this.probLabel = new System.Windows.Forms.Label();
            this.layOddLabel = new System.Windows.Forms.Label();
            this.backOddLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.chartTimer = new System.Windows.Forms.Timer(this.components);
            this.chartBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.putPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.callPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panel1.Controls.Add(this.backSellLabel);
            this.panel1.Controls.Add(this.laySellLabel);
            this.panel1.Controls.Add(this.backOverroundLabel);
            this.panel1.Controls.Add(this.layOverroundLabel);
            this.panel1.Controls.Add(this.graphChart);
            this.panel1.Controls.Add(this.backBuyLabel);
            this.panel1.Controls.Add(this.layBuyLabel);
            this.panel1.Controls.Add(this.putPictureBox);
            this.panel1.Controls.Add(this.callPictureBox);
            this.panel1.Controls.Add(this.probLabel);
            this.panel1.Controls.Add(this.layOddLabel);
            this.panel1.Controls.Add(this.backOddLabel);
            this.panel1.Controls.Add(this.nameLabel);
            this.panel1.Location = new System.Drawing.Point(0, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(630, 140);
            this.panel1.TabIndex = 3;
            // 
            // backSellLabel
            // 
            this.backSellLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.backSellLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backSellLabel.ForeColor = System.Drawing.Color.Red;
            this.backSellLabel.Location = new System.Drawing.Point(458, 106);
            this.backSellLabel.Name = "backSellLabel";
            this.backSellLabel.Size = new System.Drawing.Size(80, 20);
            this.backSellLabel.TabIndex = 29;
            this.backSellLabel.Text = "label4";
            this.backSellLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // laySellLabel
            // 
            this.laySellLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.laySellLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.laySellLabel.ForeColor = System.Drawing.Color.Red;
            this.laySellLabel.Location = new System.Drawing.Point(459, 35);
            this.laySellLabel.Name = "laySellLabel";
            this.laySellLabel.Size = new System.Drawing.Size(80, 20);
            this.laySellLabel.TabIndex = 28;
            this.laySellLabel.Text = "label3";
            this.laySellLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // backOverroundLabel
            // 
            this.backOverroundLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.backOverroundLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backOverroundLabel.ForeColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.backOverroundLabel.Location = new System.Drawing.Point(385, 86);
            this.backOverroundLabel.Name = "backOverroundLabel";
            this.backOverroundLabel.Size = new System.Drawing.Size(80, 40);
            this.backOverroundLabel.TabIndex = 27;
            this.backOverroundLabel.Text = "label3";
            this.backOverroundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // layOverroundLabel
            // 
            this.layOverroundLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.layOverroundLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layOverroundLabel.ForeColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.layOverroundLabel.Location = new System.Drawing.Point(385, 15);
            this.layOverroundLabel.Name = "layOverroundLabel";
            this.layOverroundLabel.Size = new System.Drawing.Size(80, 40);
            this.layOverroundLabel.TabIndex = 26;
            this.layOverroundLabel.Text = "label3";
            this.layOverroundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // graphChart
            // 
            this.graphChart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.graphChart.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.graphChart.BorderlineWidth = 0;
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.Maximum = 60D;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.Title = "Descer";
            chartArea1.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LabelStyle.Font = new System.Drawing.Font("Arial", 6.75F);
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.Title = "Subir";
            chartArea1.Name = "ChartArea1";
            this.graphChart.ChartAreas.Add(chartArea1);
            this.graphChart.Location = new System.Drawing.Point(102, 5);
            this.graphChart.Name = "graphChart";
            this.graphChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            this.graphChart.PaletteCustomColors = new System.Drawing.Color[] {
                System.Drawing.Color.FromArgb(199, 168, 255),
                System.Drawing.Color.FromArgb(255, 151, 180)};
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series1.Name = "BackBuy";
            series1.YValueMembers = "BackBuy";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series2.Name = "LayBuy";
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series2.YValueMembers = "LayBuy";
            this.graphChart.Series.Add(series1);
            this.graphChart.Series.Add(series2);
            this.graphChart.Size = new System.Drawing.Size(277, 130);
            this.graphChart.TabIndex = 21;
            // 
            // backBuyLabel
            // 
            this.backBuyLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.backBuyLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backBuyLabel.ForeColor = System.Drawing.Color.ForestGreen;
            this.backBuyLabel.Location = new System.Drawing.Point(459, 86);
            this.backBuyLabel.Name = "backBuyLabel";
            this.backBuyLabel.Size = new System.Drawing.Size(80, 20);
            this.backBuyLabel.TabIndex = 20;
            this.backBuyLabel.Text = "label4";
            this.backBuyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // layBuyLabel
            // 
            this.layBuyLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.layBuyLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layBuyLabel.ForeColor = System.Drawing.Color.ForestGreen;
            this.layBuyLabel.Location = new System.Drawing.Point(459, 15);
            this.layBuyLabel.Name = "layBuyLabel";
            this.layBuyLabel.Size = new System.Drawing.Size(80, 20);
            this.layBuyLabel.TabIndex = 19;
            this.layBuyLabel.Text = "label3";
            this.layBuyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // putPictureBox
            // 
            this.putPictureBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.putPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.putPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("putPictureBox.Image")));
            this.putPictureBox.Location = new System.Drawing.Point(545, 81);
            this.putPictureBox.Name = "putPictureBox";
            this.putPictureBox.Size = new System.Drawing.Size(75, 49);
            this.putPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.putPictureBox.TabIndex = 18;
            this.putPictureBox.TabStop = false;
            this.putPictureBox.Tag = "2";
            this.putPictureBox.Click += new System.EventHandler(this.action_Click);
            // 
            // callPictureBox
            // 
            this.callPictureBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.callPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.callPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("callPictureBox.Image")));
            this.callPictureBox.Location = new System.Drawing.Point(545, 10);
            this.callPictureBox.Name = "callPictureBox";
            this.callPictureBox.Size = new System.Drawing.Size(76, 50);
            this.callPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.callPictureBox.TabIndex = 17;
            this.callPictureBox.TabStop = false;
            this.callPictureBox.Tag = "1";
            this.callPictureBox.Click += new System.EventHandler(this.action_Click);
            // 
            // probLabel
            // 
            this.probLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.probLabel.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.probLabel.ForeColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.probLabel.Location = new System.Drawing.Point(5, 35);
            this.probLabel.Name = "probLabel";
            this.probLabel.Size = new System.Drawing.Size(90, 25);
            this.probLabel.TabIndex = 7;
            this.probLabel.Text = "label5";
            this.probLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // layOddLabel
            // 
            this.layOddLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.layOddLabel.BackColor = System.Drawing.Color.FromArgb(255, 151, 180);
            this.layOddLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layOddLabel.ForeColor = System.Drawing.Color.FromArgb(48, 59, 74);
            this.layOddLabel.Location = new System.Drawing.Point(6, 102);
            this.layOddLabel.Name = "layOddLabel";
            this.layOddLabel.Size = new System.Drawing.Size(90, 33);
            this.layOddLabel.TabIndex = 5;
            this.layOddLabel.Text = "label2";
            this.layOddLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // backOddLabel
            // 
            this.backOddLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.backOddLabel.BackColor = System.Drawing.Color.FromArgb(199, 168, 255);
            this.backOddLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backOddLabel.ForeColor = System.Drawing.Color.FromArgb(48, 59, 74);
            this.backOddLabel.Location = new System.Drawing.Point(6, 65);
            this.backOddLabel.Name = "backOddLabel";
            this.backOddLabel.Size = new System.Drawing.Size(90, 33);
            this.backOddLabel.TabIndex = 4;
            this.backOddLabel.Text = "label1";
            this.backOddLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nameLabel
            // 
            this.nameLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameLabel.ForeColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.nameLabel.Location = new System.Drawing.Point(5, 5);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(90, 25);
            this.nameLabel.TabIndex = 3;
            this.nameLabel.Text = "label1";
            // 
            // chartTimer
            // 
            this.chartTimer.Interval = 1000;
            this.chartTimer.Tick += new System.EventHandler(this.chartTimer_Tick);
            // 
            // UCBankItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(2, 0);
            this.Name = "UCBankItem";
            this.Size = new System.Drawing.Size(630, 144);
            this.Load += new System.EventHandler(this.UCBankItem_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.putPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.callPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
