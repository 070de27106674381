/*
 * Plots each selection's back odds as a live line chart, one series per selection, adding one
 * point per selection on every chartTimer tick. Render builds the series and starts the timer,
 * Locked stops it, and the range combo box sets how many points each series keeps.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCLiveGraph : UserControl
    {
        /// <summary>
        /// Serves as both the X-axis maximum and the number of points kept per series; with the
        /// 1000 ms timer, 60 points cover about one minute.
        /// </summary>
        private int chartMaxData;

        private BaseForm mainForm;
        private Market market;
        
        public UCLiveGraph()
        {
            InitializeComponent();
        }

        private void UCLiveGraph_Load(object sender, EventArgs e)
        {
            chartMaxData = 60;

            graphRangeFlatComboBox.SelectedIndex = 0;
        }

        public void Locked()
        {
            chartTimer.Enabled = false;
        }

        public void Render(BaseForm mainForm, Market market)
        {
            try
            {
                this.mainForm = mainForm;
                this.market = market;

                if (this.market != null && this.market.Selections != null && this.market.Selections.Count > 0)
                {
                    // One series per runner: the tab renders again each time it is chosen.
                    graphChart.Series.Clear();
                    foreach (Selection selection in this.market.Selections)
                    {
                        Series series = new Series(selection.Name);
                        series.ChartType = SeriesChartType.Line;
                        // A missing back odd is plotted as 1, the minimum of the logarithmic Y
                        // axis.
                        series.Points.Add(new double[] { selection.BackOdd.HasValue ? (double)selection.BackOdd.Value : 1d });

                        graphChart.Series.Add(series);
                    }

                    graphChart.ChartAreas[0].AxisX.Maximum = (double)chartMaxData;
                    chartTimer.Enabled = true;
                }
            }
            catch (Exception Exception)
            {
                this.mainForm.AddErrorToList(Exception.ToString());
            }
        }

        private void graphRangeFlatComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 to 4 gives 60 to 300 points; for example index 2 keeps 180, about three
                // minutes.
                chartMaxData = 60 * (graphRangeFlatComboBox.SelectedIndex + 1);
                graphChart.ChartAreas[0].AxisX.Maximum = (double)chartMaxData;
            }
            catch (Exception Exception)
            {
                mainForm.AddErrorToList(Exception.ToString());
            }
        }

        private void chartTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Series are matched to selections by position, so this relies on
                // market.Selections keeping the order and count it had when Render built the
                // series.
                for (int index = 0; index < market.Selections.Count; index++)
                {
                    Selection selection = market.Selections[index];

                    graphChart.Series[index].Points.Add(new double[] { selection.BackOdd.HasValue ? (double)selection.BackOdd.Value : 1d });

                    // A while loop trims the oldest points until the window fits, which also cuts
                    // a series down on the next tick after a smaller range is chosen.
                    while (graphChart.Series[index].Points.Count > chartMaxData)
                    {
                        graphChart.Series[index].Points.RemoveAt(0);
                    }
                }
            }
            catch (Exception Exception)
            {
                mainForm.AddErrorToList(Exception.ToString());
            }
        }
    }
}
