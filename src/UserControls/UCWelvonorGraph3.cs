using System;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp.UserControls
{
    /// <summary>
    /// The chart view's candlestick tab for one selection: the back-price candles chartCallback
    /// builds in Selection.ChartCandlestick (one per 30 samples; the last one is still growing).
    /// </summary>
    public partial class UCWelvonorGraph3 : UserControl
    {
        BaseForm mainForm;
        Selection selection;
        bool locked = false;

        public UCWelvonorGraph3()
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
        /// Binds a snapshot of the candles; the open candle changes in place, so every tick binds
        /// again.
        /// </summary>
        private void Bind()
        {
            chartBindingSource.DataSource = selection.ChartCandlestick.ToList();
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
