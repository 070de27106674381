/*
 * Shows a downloaded chart image for one selection in a panel that the title button collapses to
 * 30 pixels or expands to 276. While the panel is expanded and a selection is set, expanding it,
 * Render, SetSelection or the checkbox start a request through GetGraphAsyncRequest.
 * GetGraphAsyncCallback then puts the decoded image into chartPictureBox on the UI thread. Locked
 * clears the selection so later toggles and checkbox changes stop fetching.
 */
using System;
using System.Net;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCBFGraphSide : UserControl
    {
        /// <summary>
        /// Matches GetGraphAsyncCallback so the callback can pass itself to Invoke and run again on
        /// the UI thread.
        /// </summary>
        private delegate void GetGraphAsyncCallbackDelegate(IAsyncResult result);

        private Selection selection;
        private bool isAUSMarket;

        public UCBFGraphSide()
        {
            InitializeComponent();
        }

        public void Locked()
        {
            selection = null;
        }

        public void toggleSubMenu_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();

            // A height above 30 means expanded, so this collapses to 30 and otherwise expands to
            // 276; the image index is chosen from the height before the change.
            titleButton.ImageIndex = (this.Height > 30) ? 1 : 0;
            this.Height = (this.Height > 30) ? 30 : 276;

            this.ResumeLayout();

            if (this.Height <= 30)
            {
                // Collapsing shrinks the parent by the 246-pixel difference between the two
                // heights; expanding leaves the parent's height alone.
                this.Parent.Height -= 246;
            }
            else if (selection != null)
            {
                GetGraphAsyncRequest(selection.MarketId, selection.Id, isAUSMarket);
            }
        }

        public void Render(Selection selection, bool isAUSMarket)
        {
            try
            {
                this.selection = selection;
                this.isAUSMarket = isAUSMarket;

                if (this.selection != null)
                {
                    // Replaces any earlier name after the separator: "Chart" becomes "Chart :: A",
                    // then setting B keeps the text before "::", "Chart ", and gives "Chart :: B".
                    titleButton.Text = titleButton.Text.Contains("::")
                        ? titleButton.Text.Substring(0, titleButton.Text.IndexOf("::")) + ":: " + this.selection.Name
                        : titleButton.Text + " :: " + this.selection.Name;

                    if (this.Height > 30)
                    {
                        GetGraphAsyncRequest(this.selection.MarketId, this.selection.Id, this.isAUSMarket);
                    }
                }
            }
            catch (Exception Exception)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(Exception.ToString());
                }
            }
        }

        public void SetSelection(Selection selection)
        {
            this.selection = selection;

            if (this.selection != null)
            {
                titleButton.Text = titleButton.Text.Contains("::")
                    ? titleButton.Text.Substring(0, titleButton.Text.IndexOf("::")) + ":: " + this.selection.Name
                    : titleButton.Text + " :: " + this.selection.Name;

                if (this.Height > 30)
                {
                    GetGraphAsyncRequest(this.selection.MarketId, this.selection.Id, isAUSMarket);
                }
            }
        }

        public IAsyncResult GetGraphAsyncRequest(string marketId, long selectionId, bool isAUS)
        {
            try
            {
                // The third placeholder takes the optional logarithmic flag; isAUS picks a second
                // template that also adds an asianLineId parameter.
                string url = "http://uk.sportsiteexweb.betfair.com/betting/LoadRunnerInfoChartAction.do?marketId={0}&selectionId={1}{2}";
                if (isAUS)
                {
                    url = "http://au.site.sports.betfair.com/betting/LoadRunnerInfoChartAction.do?marketId={0}&selectionId={1}&asianLineId=0{2}";
                }

                // Only the part of marketId after its first dot is sent, so "1.234" gives "234";
                // without a dot IndexOf returns -1 and the whole id is used.
                string uri = string.Format(
                    url,
                    marketId.Substring(marketId.IndexOf(".") + 1),
                    selectionId,
                    invertedAxisCheckBox.Checked == true ? "&logarithmic=true" : string.Empty);
                WebRequest webRequest = WebRequest.Create(uri);

                // The request itself is the state object so the callback can end it; any failure
                // here returns null instead of throwing.
                return webRequest.BeginGetResponse(new AsyncCallback(GetGraphAsyncCallback), webRequest);
            }
            catch
            { }

            return null;
        }

        private void GetGraphAsyncCallback(IAsyncResult result)
        {
            // The response arrives on a worker thread, so this marshals to the UI thread with a
            // blocking Invoke before touching the picture box.
            if (this.InvokeRequired)
            {
                try
                {
                    GetGraphAsyncCallbackDelegate callback = new GetGraphAsyncCallbackDelegate(GetGraphAsyncCallback);

                    this.Invoke(callback, new object[] { result });
                }
                catch (Exception Exception)
                {
                    if (this.ParentForm != null)
                    {
                        ((BaseForm)this.ParentForm).AddErrorToList(Exception.ToString());
                    }
                }
            }
            else
            {
                try
                {
                    WebRequest webRequest = (WebRequest)result.AsyncState;

                    WebResponse webResult = webRequest.EndGetResponse(result);

                    // Any failure to read or decode the response is ignored and the previous image
                    // stays.
                    this.chartPictureBox.Image = System.Drawing.Image.FromStream(webResult.GetResponseStream(), true);
                }
                catch
                { }
            }
        }

        private void invertedAxisCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Height > 30 && selection != null)
            {
                GetGraphAsyncRequest(selection.MarketId, selection.Id, isAUSMarket);
            }
        }
    }
}
