using System.Linq;
using System.Text.RegularExpressions;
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
            int mark = Faults().Length;
            app.StartSession();
            Assert.True(app.Ui(() => app.Main.ucSidebar.Visible));
            Assert.Equal(string.Empty, Faults().Substring(mark));
        }

        /// <summary>
        /// The version check can't reach its host; it reports the failed fetch, says so (the
        /// fixture answers it) and then enables the login.
        /// </summary>
        [Fact]
        public void TheVersionCheckReportsTheUnreachableHostAndEnablesTheLogin()
        {
            Assert.Contains(Regex.Split(AppFixture.Errors(), @"(?m)^(?=\d{4}-)"), entry => entry.Contains("System.Net.WebException") && entry.Contains("checkVersionBackgroundWorker_DoWork"));
            Assert.True(AppFixture.WaitFor(() => app.Ui(() => AppFixture.Get<Control>(app.Main, "loginInfoPanel").Enabled)));
        }

        /// <summary>
        /// The reported errors other than the failed fetches from hosts that can't be had here.
        /// </summary>
        private static string Faults()
        {
            return string.Concat(Regex.Split(AppFixture.Errors(), @"(?m)^(?=\d{4}-\d\d-\d\d \d\d:\d\d:\d\d )").Where(entry => !entry.Contains("System.Net.WebException")));
        }
    }
}
