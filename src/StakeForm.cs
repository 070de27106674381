/*
 * Shows a borderless modal dialog with a stake value in a text box that is preselected for
 * editing. The text box is public so the caller can read the edited value, and the window is
 * dragged by its title label through native Win32 messages.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace CALTADEX.WindowsApp
{
    public partial class StakeForm : Form
    {
        #region Declarações de objetos

        /// <summary>
        /// Win32 message for a left click in the window's non-client area.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Hit-test code telling Windows that the click landed on the caption bar.
        /// </summary>
        public const int HT_CAPTION = 0x2;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        #endregion

        public StakeForm(string stake)
        {
            InitializeComponent();

            valueTextBox.Text = stake;
        }

        private void StakeForm_Load(object sender, EventArgs e)
        {
            // Focus and selection let typing replace the preset stake at once.
            this.ActiveControl = valueTextBox;
            valueTextBox.SelectAll();
        }

        private void titleLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing capture and then posting a caption click makes Windows run its own
                // drag loop, so the borderless form follows the mouse.
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void yesImageButton_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult None, so setting OK here is what closes
            // the dialog; Enter also reaches it through AcceptButton.
            this.DialogResult = DialogResult.OK;
        }

        private void noImageButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
