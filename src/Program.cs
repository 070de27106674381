using System;
using System.Net;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The saved language ("en-GB" or "pt-PT") sets the culture of the UI thread; worker
            // threads copy it through CultureManager.SetCurrentThreadCulture.
            CultureManager.LoadApplicationCulture(Properties.Settings.Default.LanguageSetting);
            CultureManager.SetCurrentThreadCulture();

            ServicePointManager.ServerCertificateValidationCallback = Certificates.ValidateRemoteCertificate;

            // Under Mono, controls bound to these models follow their PropertyChanged (see MonoBindingEvents).
            MonoBindingEvents.Register(typeof(Betfair.BetfairUser), typeof(Betfair.Market), typeof(Betfair.Selection), typeof(Betfair.Bet), typeof(Betfair.LadderInfo));

            Application.Run(new MainForm());
        }
    }
}
