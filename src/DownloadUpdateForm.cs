using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Languages;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// Downloads the new version's installer into the temp folder, starts it and closes the
    /// application. A failed download shows the error and closes this window.
    /// </summary>
    public partial class DownloadUpdateForm : Form
    {
        private string downloadUrl;
        private string fileName;
        private WebClient webClient;

        public DownloadUpdateForm(string downloadUrl)
        {
            InitializeComponent();
            this.downloadUrl = downloadUrl;
        }

        private void DownloadUpdateForm_Shown(object sender, EventArgs e)
        {
            try
            {
                Uri uri = new Uri(this.downloadUrl);
                string name = Path.GetFileName(uri.LocalPath);
                this.fileName = Path.Combine(Path.GetTempPath(), string.IsNullOrEmpty(name) ? "update.exe" : name);

                this.webClient = new WebClient();
                this.webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.webClient_DownloadProgressChanged);
                this.webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.webClient_DownloadFileCompleted);
                // Started from the UI thread, so the progress and completion handlers run on it
                // and may touch controls directly.
                this.webClient.DownloadFileAsync(uri, this.fileName);
            }
            catch (Exception ex)
            {
                // Covers a malformed URL as well as a failure to start the download.
                this.ShowError(ex);
            }
        }

        private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // The percentage runs from 0 to 100, matching the progress bar's default range.
            this.downloadProgressBar.Value = e.ProgressPercentage;
            this.progressLabel.Text = e.ProgressPercentage + "%";
        }

        private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Cancelled only when this window was closed during the download.
            if (e.Cancelled)
            {
                // The window is already closing, so there is nothing to show or close.
                return;
            }

            if (e.Error != null)
            {
                this.ShowError(e.Error);
                return;
            }

            try
            {
                // The installer replaces this program, so the application closes once it runs.
                Process.Start(this.fileName);
                Application.Exit();
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
            }
        }

        private void ShowError(Exception ex)
        {
            if (this.Owner is BaseForm)
            {
                ((BaseForm)this.Owner).AddErrorToList(ex.ToString());
            }

            // Network failures get their own message; any other exception gets the generic one.
            new MessageForm(ex is WebException ? MainFormStrings.InternetFail : MainFormStrings.GenericErrorMsg, MainFormStrings.GenericErrorTitle).ShowDialog(this);
            this.Close();
        }

        private void DownloadUpdateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.webClient != null && this.webClient.IsBusy)
            {
                // The download then completes with Cancelled set, which the completion handler
                // ignores.
                this.webClient.CancelAsync();
            }
        }
    }
}
