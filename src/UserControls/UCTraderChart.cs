/*
 * Draws one horizontal bar per market selection, spanning its minimum to maximum odds, with a blue
 * back-odds marker and a pink lay-odds marker inside it and min/max labels beside it. Render
 * builds the name labels and bar controls from scratch and arms a one-shot threading timer. Each
 * tick of that timer calls Redraw, which moves to the UI thread, looks up the existing controls by
 * names built from selection Id and Handicap, moves them and then re-arms the timer. Redraw
 * therefore only finds what Render created. Clicking a bar binds that selection's matched ladder
 * to a volume chart near it, and clicking the bare panel hides the chart; Locked clears the bars
 * and stops the timer.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CALTADEX.WindowsApp.Betfair;


namespace CALTADEX.WindowsApp.UserControls
{
    public class UCTraderChart : UserControl
    {
        #region Variables

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel namesPanel;
        private System.Windows.Forms.Panel barsPanel;
        private System.Windows.Forms.DataVisualization.Charting.Chart volumeChart;

        /// <summary>
        /// Owner of the error list that every catch block here writes to; the timer callback also
        /// reads its WindowState.
        /// </summary>
        private BaseForm mainForm;
        /// <summary>
        /// Market drawn by Render and re-read on every Redraw and bar click; Render replaces it,
        /// but its selections are read live.
        /// </summary>
        private Market market;
        /// <summary>
        /// One-shot timer: each Change uses an Infinite period, so it fires once per arming and is
        /// re-armed by refreshCallback.
        /// </summary>
        private System.Threading.Timer refreshTimer;
        /// <summary>
        /// Read by the timer callback and by Redraw so that no refresh touches bars that Locked has
        /// cleared; Render and Load reset it.
        /// </summary>
        private bool isLocked;
        
        /// <summary>
        /// Parameterless delegate that Redraw uses to re-invoke itself on the UI thread.
        /// </summary>
        private delegate void DrawDelegate();

        #endregion


        #region User methods

        /// <summary>
        /// Method called on dispose UC
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The callback may still run after this and call Change; it catches the
            // ObjectDisposedException that follows.
            if (disposing && this.refreshTimer != null)
            {
                this.refreshTimer.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Removes the controls of a collection and disposes them, with the fonts they set themselves
        /// </summary>
        private static void ClearAndDispose(Control.ControlCollection controls)
        {
            // A child that never set its own Font returns the owner's Font object, so comparing by
            // reference keeps the shared font from being disposed.
            Control owner = controls.Owner;
            List<Control> old = controls.Cast<Control>().ToList();
            // Fonts are gathered before the controls are disposed; in Render these are the Arial 6
            // fonts created for the min/max labels.
            List<Font> fonts = old.Select(c => c.Font).Where(f => !ReferenceEquals(f, owner.Font)).ToList();
            // Removing the controls first takes them out of the layout before they are disposed.
            controls.Clear();
            foreach (Control c in old) c.Dispose();
            foreach (Font f in fonts) f.Dispose();
        }


        /// <summary>
        /// Initialization procedure
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTraderChart));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.namesPanel = new System.Windows.Forms.Panel();
            this.barsPanel = new System.Windows.Forms.Panel();
            this.volumeChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            ((System.ComponentModel.ISupportInitialize)(this.volumeChart)).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // namesPanel
            // 
            resources.ApplyResources(this.namesPanel, "namesPanel");
            this.namesPanel.Name = "namesPanel";
            // 
            // barsPanel
            // 
            resources.ApplyResources(this.barsPanel, "barsPanel");
            this.barsPanel.Name = "barsPanel";
            this.barsPanel.Click += new System.EventHandler(this.barsPanel_Click);
            this.barsPanel.SizeChanged += new System.EventHandler(this.barsPanel_SizeChanged);
            // 
            // volumeChart
            // 
            this.volumeChart.BorderlineColor = System.Drawing.Color.Black;
            this.volumeChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Arial", 6.75F);
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.Title = "Odd";
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea1.AxisY.Title = "Volume";
            chartArea1.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.AxisY2.LabelStyle.Font = new System.Drawing.Font("Arial", 6.75F);
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated90;
            chartArea1.AxisY2.Title = "MACD";
            chartArea1.Name = "ChartArea1";
            this.volumeChart.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.volumeChart, "volumeChart");
            this.volumeChart.Name = "volumeChart";
            this.volumeChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            this.volumeChart.PaletteCustomColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(0, 192, 192)};
            series1.ChartArea = "ChartArea1";
            series1.Name = "SeriesVolume";
            series1.XValueMember = "Odd";
            series1.YValueMembers = "Matched";
            this.volumeChart.Series.Add(series1);

            // 
            // UCTraderChart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.volumeChart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.namesPanel);
            this.Controls.Add(this.barsPanel);
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCTraderChart";
            this.Load += new System.EventHandler(this.UCTraderChart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.volumeChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// Constructor
        /// </summary>
        public UCTraderChart()
        {
            InitializeComponent();

            // Due time Infinite means the timer stays idle until Render arms it.
            this.refreshTimer = new System.Threading.Timer(this.refreshCallback, null, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
        }
        #endregion


        #region Ui Event Implementation

        private void UCTraderChart_Load(object sender, EventArgs e)
        {
            this.isLocked = false;
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Method called when user locked account
        /// </summary>
        public void Locked()
        {
            ClearAndDispose(this.namesPanel.Controls);
            ClearAndDispose(this.barsPanel.Controls);
            this.isLocked = true;

            // Stops any pending tick; a callback that is already running still returns early
            // because isLocked is set.
            this.refreshTimer.Change(Timeout.Infinite, Timeout.Infinite);
        }


        public void Render(BaseForm mainForm, Market market)
        {
            try
            {
                this.mainForm = mainForm;

                this.market = market;
                this.isLocked = false;
                
                // With no market or no selections, nothing is cleared and the timer is not armed,
                // so bars from an earlier Render stay as they were.
                if (this.market != null && this.market.Selections != null && this.market.Selections.Count > 0)
                {
                    this.namesPanel.SuspendLayout();
                    ClearAndDispose(this.namesPanel.Controls);
                    for (int i = 0; i < this.market.Selections.Count; i++)
                    {
                        Selection selection = this.market.Selections[i];
                        Label label = new Label();
                        label.Text = selection.Name;
                        label.AutoSize = true;
                        // Rows are 30 px apart, and the bars use the same pitch so that each name
                        // lines up with its bar.
                        label.Location = new Point(0, i * 30);
                        this.namesPanel.Controls.Add(label);
                    }
                    this.namesPanel.ResumeLayout();

                    this.barsPanel.SuspendLayout();
                    ClearAndDispose(this.barsPanel.Controls);

                    // The index of odds 1000 is the scale's upper bound: positions are
                    // controlWidth * index / that index, in integer arithmetic.
                    int controlMinOdd = BetfairService.GetOddIndex(1000);
                    // 20 px of the panel width are kept back for the 5 to 15 px offsets added
                    // below.
                    int controlWidth = this.barsPanel.Width - 20;

                    for (int i = 0; i < this.market.Selections.Count; i++)
                    {
                        Selection selection = this.market.Selections[i];
                        // A 1 px grey guide line at the middle of every row, drawn even for
                        // selections without a range; the anchor stretches it on resize.
                        Panel verticalAxleBar = new Panel();
                        verticalAxleBar.BackColor = Color.FromArgb(224, 224, 224);
                        verticalAxleBar.Location = new Point(0, (i * 30) + 12);
                        verticalAxleBar.Size = new Size(this.barsPanel.Width, 1);
                        verticalAxleBar.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                        this.barsPanel.Controls.Add(verticalAxleBar);

                        // Only selections with a known range get a bar, markers and labels; Redraw
                        // applies the same test.
                        if (selection.MaxOdd > 0 && selection.MinOdd < 10000)
                        {
                            int minOddIndex = BetfairService.GetOddIndex(selection.MinOdd);
                            int maxOddIndex = BetfairService.GetOddIndex(selection.MaxOdd);

                            // Example: controlWidth 380, upper-bound index 350, min index 35 gives
                            // left = 5 + 13300 / 350 = 43.
                            int left = Convert.ToInt32(5 + (controlWidth * minOddIndex) / controlMinOdd);
                            // Right adds 15 against left's 5, so when min and max odds are equal
                            // the bar is still 10 px wide.
                            int right = Convert.ToInt32(15 + (controlWidth * maxOddIndex) / controlMinOdd);

                            verticalAxleBar = new Panel();
                            // Redraw finds the bar, markers and labels through these Id and
                            // Handicap names, so the same pattern must be kept in both methods.
                            verticalAxleBar.Name = "Bar_" + selection.Id + "_" + selection.Handicap;
                            // bar_Click splits this on '|' to find the selection again.
                            verticalAxleBar.Tag = selection.Id + "|" + selection.Handicap;
                            verticalAxleBar.BackColor = Color.FromArgb(204, 204, 204);
                            verticalAxleBar.Location = new Point(left, (i * 30));
                            verticalAxleBar.Size = new Size(right - left, 25);
                            verticalAxleBar.Cursor = Cursors.Hand;

                            verticalAxleBar.Click += new EventHandler(bar_Click);

                            // A missing back odd is placed as 1.01, and below a missing lay odd is
                            // placed as 1000.
                            int backOddIndex = BetfairService.GetOddIndex(selection.BackOdd ?? 1.01);
                            // The offset of 10 sits between the bar's 5 and 15, so a marker at the
                            // min or max odd falls inside the bar.
                            int backOddPosition = Convert.ToInt32(10 + (controlWidth * backOddIndex) / controlMinOdd);

                            Panel backLine = new Panel();
                            backLine.Name = "Back_" + selection.Id + "_" + selection.Handicap;
                            backLine.BackColor = Color.FromArgb(163, 181, 233);
                            // Marker x is relative to the bar; a position left of the bar becomes
                            // -10, outside the bar's client area.
                            int left1 = backOddPosition >= left ? Convert.ToInt32(backOddPosition - left) : -10;
                            backLine.Location = new Point(left1, 0);
                            backLine.Size = new Size(2, verticalAxleBar.Height);
                            verticalAxleBar.Controls.Add(backLine);


                            int layOddIndex = BetfairService.GetOddIndex(selection.LayOdd ?? 1000d);
                            int layOddPosition = Convert.ToInt32(10 + (controlWidth * layOddIndex) / controlMinOdd);

                            Panel layLine = new Panel();
                            layLine.Name = "Lay_" + selection.Id + "_" + selection.Handicap;
                            layLine.BackColor = Color.FromArgb(255, 151, 180);
                            // If the lay marker would sit on or touching the back marker, it is
                            // moved to 2 px right of it. With back at 60 and lay at 60, left2 = 60
                            // - left + 2.
                            int left2 = layOddPosition >= left ? (layOddPosition > backOddPosition + 1 ? Convert.ToInt32(layOddPosition - left) : Convert.ToInt32(backOddPosition - left + 2)) : -10;
                            layLine.Location = new Point(left2, 0);
                            layLine.Size = new Size(2, verticalAxleBar.Height);
                            verticalAxleBar.Controls.Add(layLine);

                            this.barsPanel.Controls.Add(verticalAxleBar);
                            // Brought in front of the guide line that shares the row.
                            verticalAxleBar.BringToFront();

                            Label minLabel = new Label();
                            minLabel.Name = "MinOdd_" + selection.Id + "_" + selection.Handicap;
                            minLabel.Text = selection.OddText(selection.MinOdd);
                            minLabel.Font = new Font("Arial", 6);
                            minLabel.AutoSize = true;
                            this.barsPanel.Controls.Add(minLabel);
                            minLabel.BringToFront();
                            // Set after the label is added so its AutoSize width is known; the
                            // label's right edge then meets the bar's left edge.
                            minLabel.Location = new Point(left - minLabel.Width, (i * 30) + 7);

                            Label maxLabel = new Label();
                            maxLabel.Name = "MaxOdd_" + selection.Id + "_" + selection.Handicap;
                            maxLabel.Text = selection.OddText(selection.MaxOdd);
                            maxLabel.Font = new Font("Arial", 6);
                            maxLabel.AutoSize = true;
                            maxLabel.Location = new Point(right, (i * 30) + 7);
                            this.barsPanel.Controls.Add(maxLabel);
                            maxLabel.BringToFront();
                        }
                    }

                    this.barsPanel.ResumeLayout();

                    // First refresh two seconds after rendering; refreshCallback keeps that
                    // cadence going.
                    this.refreshTimer.Change(2000, Timeout.Infinite);
                }
            }
            catch (Exception ex)
            {
                this.mainForm.AddErrorToList(ex.ToString());
            }            
        }


        private void bar_Click(object sender, EventArgs e)
        {
            try
            {
                if (market != null && market.Selections != null && market.Selections.Count > 0)
                {
                    Panel panel = (Panel)sender;
                    string[] info = panel.Tag.ToString().Split('|');

                    // Id and Handicap are compared as strings, matching the text written into the
                    // Tag by Render.
                    Selection selection = market.Selections.Where(l => l.Id.ToString().Equals(info[0]) && l.Handicap.ToString().Equals(info[1])).FirstOrDefault();

                    if (selection != null)
                    {
                        // Only price levels with matched volume, in rising odds order; the series
                        // binds Odd to X and Matched to Y.
                        List<LadderInfo> list = selection.LadderData.Where(l => l.Matched > 0).OrderBy(l => l.Odd).ToList();
                        
                        this.volumeChart.DataSource = list;
                        this.volumeChart.DataBind();
                        this.volumeChart.Visible = true;

                        // The chart is placed 150 px left of and 210 px above the bar, in this
                        // control's coordinates.
                        int left = panel.Location.X + this.barsPanel.Location.X - 150;
                        // If the chart would run past the right edge, its left is set to Width -
                        // 300.
                        left = left + this.volumeChart.Width > Width ? Width - 300 : left;
                        int top = panel.Location.Y + this.barsPanel.Location.Y - 210;
                        // Clamped so the chart never starts above the control's top.
                        top = top < 0 ? 0 : top;

                        this.volumeChart.Location = new Point(left, top);

                        this.volumeChart.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                mainForm.AddErrorToList(ex.ToString());
            }
        }


        private void Redraw()
        {
            // Timer ticks arrive on a pool thread; Invoke blocks that thread until the UI thread
            // has run Redraw.
            if (this.InvokeRequired)
            {
                try
                {
                    DrawDelegate del = new DrawDelegate(this.Redraw);
                    this.Invoke(del);
                }
                catch(Exception ex)
                {
                    mainForm.AddErrorToList(ex.ToString());
                }
            }
            else
            {
                try
                {
                    // Locked may have cleared the bars while this refresh waited for the UI thread.
                    if (!this.isLocked && market != null && market.Selections != null && market.Selections.Count > 0)
                    {
                        this.barsPanel.SuspendLayout();
                        int controlMinOdd = BetfairService.GetOddIndex(1000);
                        int controlWidth = this.barsPanel.Width - 20;

                        for (int i = 0; i < market.Selections.Count; i++)
                        {
                            Selection selection = market.Selections[i];
                            if (selection.MaxOdd > 0 && selection.MinOdd < 10000)
                            {
                                int minOddIndex = BetfairService.GetOddIndex(selection.MinOdd);
                                int maxOddIndex = BetfairService.GetOddIndex(selection.MaxOdd);

                                int left = Convert.ToInt32(5 + (controlWidth * minOddIndex) / controlMinOdd);
                                int right = Convert.ToInt32(15 + (controlWidth * maxOddIndex) / controlMinOdd);

                                // The search is recursive because the back and lay markers are
                                // children of the bar, not of barsPanel.
                                Panel bar = (Panel)this.barsPanel.Controls.Find("Bar_" + selection.Id + "_" + selection.Handicap, true).FirstOrDefault();
                                // A selection that gains a range after Render has no bar yet and
                                // is skipped until the next Render.
                                if (bar == null) continue;
                                bar.Location = new Point(left, (i * 30));
                                bar.Size = new Size(right - left, 25);

                                int backOddIndex = BetfairService.GetOddIndex(selection.BackOdd ?? 1.01);
                                int backOddPosition = Convert.ToInt32(10 + (controlWidth * backOddIndex) / controlMinOdd);
                                // Markers and labels are created together with their bar in
                                // Render, so once the bar is found they are looked up without a
                                // null test.
                                Panel backLine = (Panel)this.barsPanel.Controls.Find("Back_" + selection.Id + "_" + selection.Handicap, true).FirstOrDefault();
                                int left1 = backOddPosition >= left ? Convert.ToInt32(backOddPosition - left) : -10;
                                backLine.Location = new Point(left1, 0);

                                int layOddIndex = BetfairService.GetOddIndex(selection.LayOdd ?? 1000d);
                                int layOddPosition = Convert.ToInt32(10 + (controlWidth * layOddIndex) / controlMinOdd);
                                Panel layLine = (Panel)this.barsPanel.Controls.Find("Lay_" + selection.Id + "_" + selection.Handicap, true).FirstOrDefault();
                                int left2 = layOddPosition >= left ? (layOddPosition > backOddPosition + 1 ? Convert.ToInt32(layOddPosition - left) : Convert.ToInt32(backOddPosition - left + 2)) : -10;
                                layLine.Location = new Point(left2, 0);

                                Label minLabel = (Label)this.barsPanel.Controls.Find("MinOdd_" + selection.Id + "_" + selection.Handicap, true).FirstOrDefault();
                                minLabel.Text = selection.OddText(selection.MinOdd);
                                // Text is updated first so the AutoSize width used for
                                // right-alignment matches the new text.
                                minLabel.Location = new Point(left - minLabel.Width, (i * 30) + 7);

                                Label maxLabel = (Label)this.barsPanel.Controls.Find("MaxOdd_" + selection.Id + "_" + selection.Handicap, true).FirstOrDefault();
                                maxLabel.Text = selection.OddText(selection.MaxOdd);
                                maxLabel.Location = new Point(right, (i * 30) + 7);
                            }
                        }

                        this.barsPanel.ResumeLayout();
                    }
                }
                catch (Exception ex)
                {
                    mainForm.AddErrorToList(ex.ToString());
                }
            }
        }
        #endregion


        #region Events ui

        private void barsPanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // The bars are recomputed against the new width; only the guide lines follow the
                // resize by anchoring.
                Redraw();
            }
            catch (Exception ex)
            {
                mainForm.AddErrorToList(ex.ToString());
            }
        }


        private void refreshCallback(object state)
        {
            // While locked or minimized the timer is not re-armed, so refreshes stop until the
            // next Render arms it.
            if (!this.isLocked && this.mainForm.WindowState != FormWindowState.Minimized)
            {
                try
                {
                    Redraw();
                }
                catch (Exception ex)
                {
                    this.mainForm.AddErrorToList(ex.ToString());
                }

                // Then reset the timer
                try
                {
                    // Disposal can race with this tick, and Change on a disposed timer throws,
                    // which is ignored here.
                    this.refreshTimer.Change(2000, Timeout.Infinite);
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        private void barsPanel_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicks on a bar go to bar_Click, so this fires only for empty panel space and
                // hides the chart.
                this.volumeChart.Visible = false;
            }
            catch (Exception ex)
            {
                this.mainForm.AddErrorToList(ex.ToString());
            }
        }
        #endregion
    }
}
