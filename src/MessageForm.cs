using System.Windows.Forms;
using CALTADEX.WindowsApp.Languages;

namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// The application's message box. The affirmative button answers Yes for YesNo and
    /// RetryCancel and OK for a plain message; the other button answers No or Cancel.
    /// </summary>
    public partial class MessageForm : Form
    {
        public MessageForm(string msg, string title)
            : this(msg, title, MessageBoxButtons.OK)
        {
        }

        public MessageForm(string msg, string title, MessageBoxButtons buttons)
        {
            InitializeComponent();

            this.Text = title;
            this.messageLabel.Text = msg;

            switch (buttons)
            {
                case MessageBoxButtons.YesNo:
                    this.yesButton.Text = MainFormStrings.Yes;
                    this.yesButton.DialogResult = DialogResult.Yes;
                    this.noButton.Text = MainFormStrings.No;
                    this.noButton.DialogResult = DialogResult.No;
                    break;
                case MessageBoxButtons.RetryCancel:
                    // The caller of the expired-licence prompt tests for Yes.
                    this.yesButton.Text = MainFormStrings.Retry;
                    this.yesButton.DialogResult = DialogResult.Yes;
                    this.noButton.Text = MainFormStrings.Cancel;
                    this.noButton.DialogResult = DialogResult.Cancel;
                    break;
                default:
                    this.yesButton.Text = MainFormStrings.OK;
                    this.yesButton.DialogResult = DialogResult.OK;
                    this.yesButton.Location = this.noButton.Location;
                    this.noButton.Visible = false;
                    this.CancelButton = this.yesButton;
                    break;
            }
        }
    }
}
