/*
 * Collects a 14-character activation code in a modal dialog and submits it through the main form's
 * client as an asynchronous request. The yes button checks the code's length, shows a wait cursor
 * and begins the request. The completion callback moves itself onto the UI thread, ends the
 * request and closes the dialog with OK only on success. Any failure is logged to the main form's
 * error list and shown as a generic message, leaving the dialog open. The no button closes the
 * dialog, and a label styled as a link opens a subscription web page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Languages;

namespace CALTADEX.WindowsApp
{
    public partial class TokenForm : Form
    {
        #region Delegates

        /// <summary>
        /// Matches the callback's signature so the callback can pass itself to Invoke and run again
        /// on the UI thread.
        /// </summary>
        delegate void ActivateApplicationSubscriptionAsyncCallbackDelegate(IAsyncResult asyncResult);

        #endregion

        #region Fields

        /// <summary>
        /// Supplies the request client and the error list that every failure path writes to.
        /// </summary>
        private MainForm mainForm;

        #endregion

        #region Constructor

        public TokenForm(MainForm mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
        }

        #endregion

        #region Events

        private void TokenForm_Load(object sender, EventArgs e)
        {
            this.ActiveControl = tokenTextBox;
        }

        private void yesImageButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The code is upper-cased before checking, so only its length is validated here: a
                // 13-character entry shows the invalid-code message and sends nothing.
                string token = tokenTextBox.Text.ToUpper();
                if (token.Length != 14)
                {
                    MessageForm messageForm = new MessageForm(MainFormStrings.InvalidCode, MainFormStrings.InvalidInformation);
                    messageForm.ShowDialog(this);
                    return;
                }

                // The wait cursor is reset in the callback once the request completes, or in the
                // catch below if starting the request throws.
                Cursor = Cursors.WaitCursor;
                ActivateApplicationSubscriptionAsyncRequest(token);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                mainForm.AddErrorToList(ex.ToString());
                MessageForm messageForm = new MessageForm(MainFormStrings.GenericErrorMsg, MainFormStrings.GenericErrorTitle);
                messageForm.ShowDialog(this);
            }
        }

        private void noImageButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Account management

        /// <summary>
        /// Returns null, after logging the error and showing the generic message, if the request
        /// cannot be started.
        /// </summary>
        public IAsyncResult ActivateApplicationSubscriptionAsyncRequest(string token)
        {
            try
            {
                return mainForm.BetfairClient.BeginActivateApplicationSubscription(token, ActivateApplicationSubscriptionAsyncCallback);
            }
            catch (Exception ex)
            {
                mainForm.AddErrorToList(ex.ToString());
                MessageForm messageForm = new MessageForm(MainFormStrings.GenericErrorMsg, MainFormStrings.GenericErrorTitle);
                messageForm.ShowDialog(this);
                return null;
            }
        }

        private void ActivateApplicationSubscriptionAsyncCallback(IAsyncResult asyncResult)
        {
            // The completion can arrive off the UI thread. Invoke re-runs this method
            // synchronously on the UI thread, where the else branch does the real work.
            if (InvokeRequired)
            {
                try
                {
                    ActivateApplicationSubscriptionAsyncCallbackDelegate async = new ActivateApplicationSubscriptionAsyncCallbackDelegate(ActivateApplicationSubscriptionAsyncCallback);
                    Invoke(async, new object[] { asyncResult });
                }
                catch (Exception ex)
                {
                    mainForm.AddErrorToList(ex.ToString());
                    MessageForm messageForm = new MessageForm(MainFormStrings.GenericErrorMsg, MainFormStrings.GenericErrorTitle);
                    messageForm.ShowDialog(this);
                }
            }
            else
            {
                // Sets the culture on the UI thread before any localized message strings are read.
                CALTADEX.WindowsApp.Util.CultureManager.SetCurrentThreadCulture();

                try
                {
                    Cursor = Cursors.Default;
                    // Must receive the same IAsyncResult that the Begin call returned.
                    Status status = mainForm.BetfairClient.EndActivateApplicationSubscription(asyncResult);
                    if (status == Status.SUCCESS)
                    {
                        MessageForm messageForm = new MessageForm(MainFormStrings.CodeSubmitted, MainFormStrings.Success);
                        messageForm.ShowDialog(this);
                        // Setting OK lets the caller of ShowDialog see the success.
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // A non-success status is turned into an exception so it takes the same
                        // log-and-message path as other errors, and the dialog stays open for
                        // another try.
                        throw new Exception("Fail subscription token.");
                    }

                    Close();
                }
                catch (Exception ex)
                {
                    mainForm.AddErrorToList(ex.ToString());
                    MessageForm messageForm = new MessageForm(MainFormStrings.GenericErrorMsg, MainFormStrings.GenericErrorTitle);
                    messageForm.ShowDialog(this);
                }
            }

        }

        #endregion

        #region Link events

        /// <summary>
        /// Rebuilds the label's current font without the underline, undoing the hover style.
        /// </summary>
        private void link_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Font = new System.Drawing.Font(((Label)sender).Font, FontStyle.Regular);
        }

        private void link_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).Font = new System.Drawing.Font(((Label)sender).Font, FontStyle.Underline);
        }

        /// <summary>
        /// Opens the subscription page through the shell, which normally uses the default browser.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.subscriptions.example/Subscription/");
        }

        #endregion
    }
}
