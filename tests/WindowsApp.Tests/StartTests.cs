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
    }
}
