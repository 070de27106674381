using System;
using System.Windows.Forms;
using Xunit;

namespace CALTADEX.WindowsApp.Tests
{
    [Collection("App")]
    public class BindingTests
    {
        private readonly AppFixture app;

        public BindingTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void ABoundLabelFollowsItsModel()
        {
            // The funds refresh (a click on the balance) shows the wait text; the reply reaches
            // the label only through the binding to BetfairUser.AvailableText.
            app.StartSession();
            UserControls.UCAccountInfo info = app.Main.ucSidebar.ucAccountInfo;
            Label available = AppFixture.Get<Label>(info, "availableLabel");
            app.Ui(() => AppFixture.Call(info, "refreshInfo_Click", available, EventArgs.Empty));
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => available.Text != Languages.MainFormStrings.WaitMsg)), "the balance label did not follow the funds reply");
            Assert.Contains(((int)app.Ui(() => app.Main.User.Available)).ToString(), app.Ui(() => available.Text));
        }
    }
}
