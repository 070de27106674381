/*
 * Shows a collapsible live-video panel for one market, where the title button switches the control
 * between a 30-pixel collapsed height and 280 pixels, and expanding loads a player page for the
 * stored market id into the embedded browser. On load, the parent form's session token is written
 * as a cookie for the video host. Render sets the market before any toggle. Render, Locked,
 * collapsing and the popup icon all blank the browser to stop playback, and caught errors go to
 * the parent form's error list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Runtime.InteropServices;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.Properties;
using System.Diagnostics;

namespace CALTADEX.WindowsApp.UserControls
{
    public class UCLiveVideo : UserControl
    {
        private IContainer components;
        private Button titleButton;
        private WebBrowser videoWebBrowser;
        private ImageList imageList2;
        private PictureBox popupPictureBox;

        #region Private Fields
        /// <summary>
        /// Set only by Render; it goes into the player URL and is passed to the popup form.
        /// </summary>
        private string marketId;
        private string marketName;
        #endregion Private Fields

        /// <summary>
        /// Writes into the WinINet cookie store the embedded browser uses; with a null cookie name,
        /// the data string carries the whole name=value text.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool InternetSetCookie(string lpszUrlName, string lpszCookieName,
                                             string lpszCookieData);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLiveVideo));
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.popupPictureBox = new System.Windows.Forms.PictureBox();
            this.videoWebBrowser = new System.Windows.Forms.WebBrowser();
            this.titleButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.popupPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "close_sublista.png");
            this.imageList2.Images.SetKeyName(1, "open_sublista.png");
            // 
            // popupPictureBox
            // 
            this.popupPictureBox.AccessibleDescription = null;
            this.popupPictureBox.AccessibleName = null;
            resources.ApplyResources(this.popupPictureBox, "popupPictureBox");
            this.popupPictureBox.BackgroundImage = null;
            this.popupPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.popupPictureBox.Font = null;
            this.popupPictureBox.Image = global::CALTADEX.WindowsApp.Properties.Resources.tv;
            this.popupPictureBox.ImageLocation = null;
            this.popupPictureBox.Name = "popupPictureBox";
            this.popupPictureBox.TabStop = false;
            this.popupPictureBox.Click += new System.EventHandler(this.popupPictureBox_Click);
            // 
            // videoWebBrowser
            // 
            this.videoWebBrowser.AccessibleDescription = null;
            this.videoWebBrowser.AccessibleName = null;
            this.videoWebBrowser.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.videoWebBrowser, "videoWebBrowser");
            this.videoWebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.videoWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.videoWebBrowser.Name = "videoWebBrowser";
            this.videoWebBrowser.ScriptErrorsSuppressed = true;
            this.videoWebBrowser.ScrollBarsEnabled = false;
            this.videoWebBrowser.WebBrowserShortcutsEnabled = false;
            this.videoWebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.videoWebBrowser_DocumentCompleted);
            // 
            // titleButton
            // 
            this.titleButton.AccessibleDescription = null;
            this.titleButton.AccessibleName = null;
            resources.ApplyResources(this.titleButton, "titleButton");
            this.titleButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            this.titleButton.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.base_aba;
            this.titleButton.FlatAppearance.BorderSize = 0;
            this.titleButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(122)))), ((int)(((byte)(139)))));
            this.titleButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(122)))), ((int)(((byte)(139)))));
            this.titleButton.ForeColor = System.Drawing.Color.White;
            this.titleButton.ImageList = this.imageList2;
            this.titleButton.Name = "titleButton";
            this.titleButton.UseVisualStyleBackColor = false;
            this.titleButton.Click += new System.EventHandler(this.toggleSubMenu_Click);
            // 
            // UCLiveVideo
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(67)))), ((int)(((byte)(81)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.popupPictureBox);
            this.Controls.Add(this.titleButton);
            this.Controls.Add(this.videoWebBrowser);
            this.Name = "UCLiveVideo";
            this.Load += new System.EventHandler(this.UCLiveVideo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public UCLiveVideo()
        {
            InitializeComponent();

        }

        private void UCLiveVideo_Load(object sender, EventArgs e)
        {
            try
            {
                // If the parent form is missing or is not a BaseForm, this throws and the cookie
                // is silently skipped.
                Cookie ssoid = new Cookie("ssoid", ((BaseForm)this.ParentForm).BetfairClient.SessionToken);
                InternetSetCookie("https://livevideo.betfair.com/", null, ssoid.ToString()); 
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Blanking the page stops any playing video without changing the panel's height.
        /// </summary>
        public void Locked()
        {
            videoWebBrowser.Navigate("about:blank");
        }

        public void toggleSubMenu_Click(object sender, EventArgs e)
        {
            try
            {
                this.SuspendLayout();

                // Both lines read the old height: from 280 the icon becomes 1 and the height 30,
                // and from 30 the icon becomes 0 and the height 280.
                titleButton.ImageIndex = this.Height > 30 ? 1 : 0;
                this.Height = this.Height > 30 ? 30 : 280;

                this.ResumeLayout();

                if (this.Height > 30)
                {
                    if (IsFlashInstalled())
                        videoWebBrowser.Url = new Uri(string.Format("https://livevideo.betfair.com/GetPlayer.do?mID={0}&width={1}&height={2}", marketId, videoWebBrowser.Width, 255));
                    else
                    {
                        MessageForm form = new MessageForm(MainFormStrings.InstallFlashPlayersMsg, MainFormStrings.InstallFlashPlayerTitle, MessageBoxButtons.YesNo);
                        if (form.ShowDialog(this.ParentForm) == DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start("iexplore", "http://get.adobe.com/flashplayer/");
                        }

                        // Without the player the panel collapses again, even if the user chose the
                        // download.
                        this.Height = 30;
                    }
                }
                else
                {
                    // 250 is the 280-to-30 difference, shrunk from the container.
                    this.Parent.Height -= 250;
                    videoWebBrowser.Navigate("about:blank");
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        private void videoWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Returns true only if an instance of the COM class with this CLSID can be created, and
        /// the finally block releases that probe instance either way.
        /// </summary>
        private bool IsFlashInstalled()
        {
            object shockwaveFlash = null;

            try
            {
                Type flashType = Type.GetTypeFromCLSID(new Guid("{d27cdb6e-ae6d-11cf-96b8-444553540000}"));
                shockwaveFlash = Activator.CreateInstance(flashType);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (shockwaveFlash != null)
                {
                    Marshal.FinalReleaseComObject(shockwaveFlash);
                }
            }
        }

        #region UI manipulation
        /// <summary>
        /// Stores the market for later toggles and popups, collapses the panel and blanks the
        /// browser, but leaves the title icon as it was.
        /// </summary>
        public void Render(string marketId, string marketName)
        {
            try
            {
                this.marketId = marketId;
                this.marketName = marketName;
                this.Height = 30;

                videoWebBrowser.Navigate("about:blank");
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }
        #endregion UI manipulation

        #region User Input
        private void popupPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                this.SuspendLayout();

                titleButton.ImageIndex = 1;
                this.Height = 30;

                this.ResumeLayout();

                videoWebBrowser.Navigate("about:blank");

                // The inline view is collapsed and blanked before this, so only the separate form,
                // owned by the parent form, plays video.
                LiveVideoForm liveVideoForm = new LiveVideoForm((BaseForm)this.ParentForm, marketId, marketName);
                liveVideoForm.Show(this.ParentForm);
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                {
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }
        #endregion User Input
    }
}
