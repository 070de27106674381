using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// The pop-out of the sidebar's live-video panel (UCLiveVideo): the same player page for the
    /// market, with the session cookie set the same way, in a window of its own.
    /// </summary>
    public partial class LiveVideoForm : Form
    {
        private BaseForm baseForm;
        private string marketId;

        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool InternetSetCookie(string lpszUrlName, string lpszCookieName,
                                             string lpszCookieData);

        public LiveVideoForm(BaseForm baseForm, string marketId, string marketName)
        {
            InitializeComponent();

            this.baseForm = baseForm;
            this.marketId = marketId;
            this.Text = marketName;
        }

        private void LiveVideoForm_Load(object sender, EventArgs e)
        {
            try
            {
                // WinINet keeps the cookie store the WebBrowser uses, so the player page gets the
                // user's session, as in UCLiveVideo.
                Cookie ssoid = new Cookie("ssoid", this.baseForm.BetfairClient.SessionToken);
                InternetSetCookie("https://livevideo.betfair.com/", null, ssoid.ToString());
            }
            catch
            {
            }

            try
            {
                this.videoWebBrowser.Url = new Uri(string.Format("https://livevideo.betfair.com/GetPlayer.do?mID={0}&width={1}&height={2}", this.marketId, this.videoWebBrowser.Width, this.videoWebBrowser.Height));
            }
            catch (Exception ex)
            {
                this.baseForm.AddErrorToList(ex.ToString());
            }
        }

        private void LiveVideoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the stream before the window goes.
            this.videoWebBrowser.Navigate("about:blank");
        }
    }
}
