using System;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp.UserControls
{
    /// <summary>
    /// The chart view's indicator strip for one selection: MACD (line, signal and bars) and RSI in
    /// their own areas, from the samples chartCallback adds to Selection.ChartData every second.
    /// </summary>
    public partial class UCWelvonorGraph2 : UserControl
    {
        BaseForm mainForm;
        Selection selection;

        /// <summary>
        /// Window in seconds (one sample a second), also the X-axis maximum.
        /// </summary>
        int chartMaxData = 60;
        bool locked = false;

        public UCWelvonorGraph2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stops the refresh; only Render starts it again.
        /// </summary>
        public void Locked()
        {
            try
            {
                locked = true;
                chartTimer.Enabled = false;
                chartBindingSource.DataSource = null;
                graphChart.DataSource = null;
            }
            catch (Exception ex)
            {
                if (mainForm != null) mainForm.AddErrorToList(ex.ToString());
            }
        }

        public void Render(BaseForm mainForm, Selection selection)
        {
            try
            {
                locked = false;
                this.mainForm = mainForm;
                this.selection = selection;

                this.Bind();
                chartTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                if (this.mainForm != null) this.mainForm.AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Binds a snapshot of the samples of the last chartMaxData seconds; points are placed by
        /// index.
        /// </summary>
        private void Bind()
        {
            chartBindingSource.DataSource = selection.ChartData.Where(l => l.Date > DateTime.Now.AddSeconds(-chartMaxData)).ToList();
            graphChart.ChartAreas[0].AxisX.Maximum = chartMaxData;
            graphChart.ChartAreas[1].AxisX.Maximum = chartMaxData;
            graphChart.DataSource = chartBindingSource;
            graphChart.DataBind();
        }

        private void chartTimer_Tick(object sender, EventArgs e)
        {
            CultureManager.SetCurrentThreadCulture();
            // Stopped during the refresh so a slow bind cannot overlap the next tick.
            chartTimer.Enabled = false;
            try
            {
                graphChart.SuspendLayout();
                this.Bind();
                graphChart.ResumeLayout();
            }
            catch (Exception ex)
            {
                if (mainForm != null) mainForm.AddErrorToList(ex.ToString());
            }

            if (!locked)
            {
                chartTimer.Enabled = true;
            }
        }
    }
}
