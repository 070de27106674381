using System;
using System.Net;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// Price graph of one runner: the exchange's chart image for the selection, fetched from the
    /// exchange's chart host as the sidebar graph (UCBFGraphSide) does. When the host can't be
    /// reached the failure is dropped and the picture stays empty. The caller adds the form to
    /// the parent's OpenForms; it takes itself out when it closes.
    /// </summary>
    public partial class GraphForm : Form
    {
        /// <summary>
        /// This signature matches GetGraphAsyncCallback so the callback can be re-invoked on the UI
        /// thread.
        /// </summary>
        private delegate void GetGraphAsyncCallbackDelegate(IAsyncResult result);

        private BaseForm parentForm;
        private Selection selection;

        public GraphForm(BaseForm parentForm, Selection selection)
        {
            InitializeComponent();

            this.parentForm = parentForm;
            this.selection = selection;
            this.Text = selection.NameComplete;
            this.titleLabel.Text = selection.NameComplete;
        }

        private void GraphForm_Load(object sender, EventArgs e)
        {
            GetGraphAsyncRequest();
        }

        private void GraphForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.parentForm.OpenForms.Remove(this);
            }
            catch (Exception ex)
            {
                this.parentForm.AddErrorToList(ex.ToString());
            }
        }

        private void logarithmicCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            GetGraphAsyncRequest();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same chart address as the sidebar graph: the AUS host for the AUS wallet, and only the
        /// part of the market id after the first '.'. A request that can't be started returns null.
        /// </summary>
        private IAsyncResult GetGraphAsyncRequest()
        {
            try
            {
                string url = "http://uk.sportsiteexweb.betfair.com/betting/LoadRunnerInfoChartAction.do?marketId={0}&selectionId={1}{2}";
                if ("AUS".Equals(this.selection.Wallet))
                {
                    url = "http://au.site.sports.betfair.com/betting/LoadRunnerInfoChartAction.do?marketId={0}&selectionId={1}&asianLineId=0{2}";
                }

                string uri = string.Format(
                    url,
                    this.selection.MarketId.Substring(this.selection.MarketId.IndexOf(".") + 1),
                    this.selection.Id,
                    this.logarithmicCheckBox.Checked ? "&logarithmic=true" : string.Empty);
                WebRequest webRequest = WebRequest.Create(uri);

                return webRequest.BeginGetResponse(new AsyncCallback(GetGraphAsyncCallback), webRequest);
            }
            catch
            { }

            return null;
        }

        private void GetGraphAsyncCallback(IAsyncResult result)
        {
            // The completion runs off the UI thread, so it is marshalled back before the picture
            // box is touched. A form closed meanwhile is left alone.
            if (this.IsDisposed)
                return;

            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new GetGraphAsyncCallbackDelegate(GetGraphAsyncCallback), new object[] { result });
                }
                catch
                { }
            }
            else
            {
                try
                {
                    WebRequest webRequest = (WebRequest)result.AsyncState;
                    WebResponse webResponse = webRequest.EndGetResponse(result);

                    // GDI+ needs the stream open while the image is in use. On failure the
                    // previous image stays.
                    this.chartPictureBox.Image = System.Drawing.Image.FromStream(webResponse.GetResponseStream(), true);
                }
                catch
                { }
            }
        }
    }
}
