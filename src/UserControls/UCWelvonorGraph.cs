/*
 * Draws a live chart of a selection's ChartData, with matched volume on the secondary axis, back
 * odds as a step line, and indicator series the user switches on with checkboxes. Render binds the
 * data and starts a one-second timer. Each tick rebinds only the points from the last chartMaxData
 * seconds and restarts the timer unless Locked has been called. The range combo sets the window in
 * multiples of 60 seconds. Load restores the range and three checkboxes from a settings string,
 * and Locked writes them back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.Properties;
using System.Windows.Forms.DataVisualization.Charting;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCWelvonorGraph : UserControl
    {
        #region Propriedades

        BaseForm mainForm;
        Selection selection;

        int chartMaxData;
        bool locked = false;
        bool isChartView = false;

        #endregion

        #region Construtores

        public UCWelvonorGraph()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        private void UCBetfairGraph_Load(object sender, EventArgs e)
        {
            try
            {
                locked = false;
                chartMaxData = 60;
                graphRangeFlatComboBox.SelectedIndex = 0;

                string chartSetting = Settings.Default.WelvonorChartSetting;

                // Setting string layout: character 0 is the range index, and characters 1 to 3 are
                // the matched, average and Bollinger flags. For example, "2101" gives index 2,
                // chartMaxData 180, matched on, average off and Bollinger on.
                if (chartSetting[0].ToString().Equals("0"))
                {
                    chartMaxData = 60;
                    graphRangeFlatComboBox.SelectedIndex = 0;
                }
                else
                {
                    int index = Convert.ToInt32(chartSetting[0].ToString());
                    chartMaxData = 60 * (index + 1);
                    graphRangeFlatComboBox.SelectedIndex = index;
                }

                // Checked raises CheckedChanged only when the value changes, and that handler
                // switches the matching chart series.
                matchedCheckBox.Checked = chartSetting[1].ToString().Equals("1");

                avgCheckBox.Checked = chartSetting[2].ToString().Equals("1");

                bollingerCheckBox.Checked = chartSetting[3].ToString().Equals("1");
            }
            catch (Exception ex)
            {
                mainForm.AddErrorToList(ex.ToString());
            }
        }

        public void Locked()
        {
            try
            {
                locked = true;
                // Clearing both sources and stopping the timer freezes the chart. The locked flag
                // keeps a tick that is already running from restarting the timer.
                chartBindingSource.DataSource = null;
                graphChart.DataSource = null;
                chartTimer.Enabled = false;

                if (graphRangeFlatComboBox.SelectedIndex > -1)
                {
                    // The four-character string uses the same layout that Load parses.
                    Settings.Default.WelvonorChartSetting = graphRangeFlatComboBox.SelectedIndex.ToString() + (matchedCheckBox.Checked ? "1" : "0") + (avgCheckBox.Checked ? "1" : "0") + (bollingerCheckBox.Checked ? "1" : "0");
                }
            }
            catch (Exception ex)
            {
                mainForm.AddErrorToList(ex.ToString());
            }
        }

        #endregion

        #region Métodos

        public void Render(BaseForm mainForm, Selection selection, bool isChartView)
        {
            try
            {
                locked = false;

                this.mainForm = mainForm;

                this.selection = selection;

                this.isChartView = isChartView;

                chartBindingSource.DataSource = this.selection.ChartData;
                // The X axis has no labels and runs to chartMaxData, so the visible width follows
                // the chosen window.
                graphChart.ChartAreas[0].AxisX.Maximum = chartMaxData;
                graphChart.DataSource = chartBindingSource;
                graphChart.DataBind();

                chartTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                this.mainForm.AddErrorToList(ex.ToString());
            }
        }

        private void graphRangeFlatComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Combo indexes 0 to 4 map to 60, 120, 180, 240 and 300 seconds; index 3, for
                // example, gives 240.
                chartMaxData = 60 * (graphRangeFlatComboBox.SelectedIndex + 1);
            }
            catch (Exception ex)
            {
                mainForm.AddErrorToList(ex.ToString());
            }
        }

        private void chartSeries_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Tag is an index into graphChart.Series in the order the series were added: 0
                // matched, 2 average, 3 upper Bollinger, 5 EMA, 6 black MACD, 9 RSI, 10 WOM.
                // Series 1, the back odds, has no checkbox.
                graphChart.Series[Convert.ToInt32(((CheckBox)sender).Tag)].Enabled = ((CheckBox)sender).Checked;
                //Bollinger and MACD
                if (Convert.ToInt32(((CheckBox)sender).Tag) == 3)
                {
                    // The Bollinger checkbox also drives series 4, the lower band.
                    graphChart.Series[4].Enabled = ((CheckBox)sender).Checked;
                }
                else if (Convert.ToInt32(((CheckBox)sender).Tag) == 6)
                {
                    // The MACD checkbox also drives the red line (7) and the bars (8).
                    graphChart.Series[7].Enabled = ((CheckBox)sender).Checked;
                    graphChart.Series[8].Enabled = ((CheckBox)sender).Checked;
                }
            }
            catch (Exception ex)
            {
                mainForm.AddErrorToList(ex.ToString());
            }
        }

        private void chartTimer_Tick(object sender, EventArgs e)
        {
            // If the tick arrives off the UI thread, the method calls itself again on the
            // control's thread with the same arguments.
            if (this.InvokeRequired == true)
            {
                try
                {
                    chartTimer_TickDelegate del = new chartTimer_TickDelegate(chartTimer_Tick);
                    this.Invoke(del, new object[] { sender, e });
                }
                catch (Exception ex)
                {
                    mainForm.AddErrorToList(ex.ToString());
                }
            }
            else
            {
                CultureManager.SetCurrentThreadCulture();
                // The timer stays off while rebinding and is restarted below only if Locked has
                // not run in the meantime.
                chartTimer.Enabled = false;
                try
                {
                    graphChart.SuspendLayout();
                    graphChart.ChartAreas[0].AxisX.Maximum = chartMaxData;
                    // With chartMaxData 120, only points dated within the last 120 seconds of
                    // local time are kept. ToList gives the binding a fixed snapshot.
                    chartBindingSource.DataSource = selection.ChartData.Where(l => l.Date > DateTime.Now.AddSeconds(-chartMaxData)).ToList();
                    graphChart.DataBind();
                    graphChart.ResumeLayout();
                }
                catch (Exception ex)
                {
                    mainForm.AddErrorToList(ex.ToString());
                }

                if (!locked)
                {
                    chartTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Matches chartTimer_Tick's signature so that Invoke can marshal the call.
        /// </summary>
        private delegate void chartTimer_TickDelegate(object sender, EventArgs e);
        #endregion
    }
}
