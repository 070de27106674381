namespace CALTADEX.WindowsApp
{
    /// <summary>
    /// Shown at login when the account has no subscription entry and its subscription was already
    /// seen as expired: the welcome form, with the expired-licence title and message.
    /// </summary>
    public class RegisterForm : WelcomeForm
    {
        public RegisterForm(MainForm mainForm) : base(mainForm)
        {
            this.Name = "RegisterForm";
            this.Text = Languages.MainFormStrings.ExpiredLicenseTitle;
            this.messageLabel.Text = Languages.MainFormStrings.ExpiredLicenseMsg;
        }
    }
}
