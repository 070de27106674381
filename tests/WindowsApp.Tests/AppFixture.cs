using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CALTADEX.WindowsApp.Tests
{
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }

    /// <summary>
    /// Starts the program as its Main does, on its own UI thread, and lets tests act on its
    /// windows from outside: run code on the UI thread, wait for a dialog and answer it.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        public const int Timeout = 20000;
        private readonly Thread uiThread;

        public AppFixture()
        {
            Properties.Settings.Default.ShowPromoSetting = false;
            Properties.Settings.Default.TraningAlert = false;
            Properties.Settings.Default.SaveCredentialsSetting = false;
            // Errors the program catches are reported to the vendor service's stand-in, which
            // writes them to its log; tests read it to see that a job ran clean.
            Util.StaticAppKeys.ReportLog = true;
            File.Delete(LogPath);

            this.uiThread = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            this.uiThread.SetApartmentState(ApartmentState.STA);
            this.uiThread.IsBackground = true;
            this.uiThread.Start();

            Assert.True(WaitFor(() => Application.OpenForms.OfType<MainForm>().Any(f => f.IsHandleCreated)), "the main window did not open");
            this.Main = Application.OpenForms.OfType<MainForm>().First();

            // The version check can't reach its host here and says so once.
            this.Answer<MessageForm>(DialogResult.OK);
        }

        public MainForm Main { get; private set; }

        public static readonly string LogPath = Path.Combine(Path.GetDirectoryName(new Uri(typeof(TL.BetfairAPI.Client).Assembly.CodeBase).LocalPath), "welvonor.log");

        /// <summary>
        /// The errors the program has reported so far.
        /// </summary>
        public static string Errors()
        {
            return File.Exists(LogPath) ? File.ReadAllText(LogPath) : string.Empty;
        }

        public T Ui<T>(Func<T> function)
        {
            return (T)this.Main.Invoke(function);
        }

        public void Ui(Action action)
        {
            this.Main.Invoke(action);
        }

        public static bool WaitFor(Func<bool> condition, int timeout = Timeout)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (DateTime.Now < end)
            {
                try
                {
                    if (condition())
                        return true;
                }
                catch (InvalidOperationException)
                {
                }
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>
        /// Waits for an open dialog of type T and returns it.
        /// </summary>
        public T WaitForForm<T>() where T : Form
        {
            T form = null;
            Assert.True(WaitFor(() => (form = this.Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null), typeof(T).Name + " did not open");
            return form;
        }

        /// <summary>
        /// Waits for a dialog of type T and closes it with the given answer.
        /// </summary>
        public T Answer<T>(DialogResult result) where T : Form
        {
            T form = this.WaitForForm<T>();
            this.Ui(() => form.DialogResult = result);
            WaitFor(() => !this.Ui(() => form.Visible));
            return form;
        }

        public static object Get(object target, string name)
        {
            Type type = target.GetType();
            while (type != null)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field.GetValue(target);
                PropertyInfo property = type.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (property != null)
                    return property.GetValue(target);
                type = type.BaseType;
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Get(target, name);
        }

        public static object Call(object target, string name, params object[] arguments)
        {
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == arguments.Length);
            return method.Invoke(target, arguments);
        }

        /// <summary>
        /// Logs in with the stand-in exchange's account through the login panel, declines the
        /// welcome dialog that the refused subscription brings, and then starts the session as a
        /// valid subscription would (GetAccountDetailsAsyncRequest), behind the check.
        /// </summary>
        public void StartSession()
        {
            if (this.Ui(() => (bool)Get(this.Main, "hasSession")))
                return;

            this.LogIn("demo", "demo123");
            this.Answer<WelcomeForm>(DialogResult.Cancel);
            this.Ui(() => this.Main.GetAccountDetailsAsyncRequest());
            Assert.True(WaitFor(() => this.Ui(() => (bool)Get(this.Main, "hasSession") && this.Main.ucHome.Visible)), "the session did not start");
        }

        public void LogIn(string username, string password)
        {
            Assert.True(WaitFor(() => this.Ui(() => Get<Control>(this.Main, "loginInfoPanel").Enabled)), "the login is not enabled");
            this.Ui(() =>
            {
                Get<TextBox>(this.Main, "usernameTextBox").Text = username;
                Get<TextBox>(this.Main, "passwordTextBox").Text = password;
                Get<CustomControls.ImageButton>(this.Main, "loginButton").PerformClick();
            });
        }

        public void Dispose()
        {
        }
    }
}
