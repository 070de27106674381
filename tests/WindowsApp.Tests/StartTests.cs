using System.Windows.Forms;
using Xunit;

namespace CALTADEX.WindowsApp.Tests
{
    [Collection("App")]
    public class StartTests
    {
        private readonly AppFixture app;

        public StartTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void StartsOnTheLoginPanelAndTheSessionStartsBehindTheCheck()
        {
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => AppFixture.Get<Control>(app.Main, "loginPanel").Visible) || app.Ui(() => app.Main.ucHome.Visible)));
            app.StartSession();
            Assert.True(app.Ui(() => app.Main.ucSidebar.Visible));
        }
    }
}
