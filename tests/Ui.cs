/*
 * Test harness that runs plug-in tests on one shared STA thread with a WinForms message loop, as
 * the host would. Run marshals each async test onto that thread and blocks the xunit thread until
 * it ends, then reports any exception the form raised. Until polls a condition without blocking
 * the loop, Answer dismisses the next modal dialog, and Get and Call reach non-public members by
 * reflection. Plugin builds the account, menu and AppPlugin, shows the form with all intervals
 * zeroed, and Dispose stops and closes it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    /// <summary>Runs each test on one UI thread with a message loop, as the host runs the plug-in.</summary>
    public static class Ui
    {
        /// <summary>
        /// Set by the loop thread's ThreadException handler and taken and cleared by Run, so a form
        /// exception fails the test during which it was raised.
        /// </summary>
        private static Exception error;
        /// <summary>
        /// Created once per test run; tests are not parallelised, so they take the loop in turn.
        /// </summary>
        private static readonly Control Loop = StartLoop();

        public static string Site(string page) => new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site", page)).AbsoluteUri;

        private static Control StartLoop()
        {
            Control loop = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (s, e) => error = e.Exception;
                loop = new Control();
                // Forcing the handle here lets Invoke from other threads marshal onto this thread;
                // ready is set only afterwards.
                loop.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            // Must be set before Start, since a running thread's apartment cannot change.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return loop;
        }

        public static void Run(Func<Task> test)
        {
            Task task = null;
            Loop.Invoke((Action)(() =>
            {
                // Lets every await inside the test resume on the loop thread.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                task = test();
            }));
            // Blocks for up to 120000 ms; GetResult then rethrows the test's own exception rather
            // than an AggregateException.
            Assert.True(task.Wait(120000), "the test did not end in time");
            task.GetAwaiter().GetResult();
            var thrown = Interlocked.Exchange(ref error, null);
            Assert.True(thrown == null, "the form threw: " + thrown);
        }

        /// <summary>
        /// Checks every 50 ms; Task.Delay yields, so the message loop keeps pumping while waiting.
        /// </summary>
        public static async Task Until(Func<bool> done, int timeout = 45000)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < timeout, "waited in vain");
                await Task.Delay(50);
            }
        }

        /// <summary>Answers the next modal dialog as a user would: fill it in, then press OK (or Cancel).</summary>
        public static void Answer(bool ok, Action<Form> fill = null)
        {
            // A Forms timer ticks on the loop thread, and the modal dialog's own loop keeps it
            // ticking, so Answer must be called before the step that opens the dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                // Disposed first, so one Answer handles exactly one dialog.
                timer.Dispose();
                fill?.Invoke(dialog);
                // Setting DialogResult on a modal form closes it.
                dialog.DialogResult = ok ? DialogResult.OK : DialogResult.Cancel;
            };
            timer.Start();
        }

        public static T Get<T>(object owner, string name)
        {
            var type = owner.GetType();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            var field = type.GetField(name, flags);
            // A field wins over a property of the same name; if neither exists, GetProperty
            // returns null and the call throws.
            return (T)(field != null ? field.GetValue(owner) : type.GetProperty(name, flags).GetValue(owner));
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }
    }

    /// <summary>The plug-in as the host joins it: an account, the menu, AppPlugin, its form shown and started.</summary>
    public class Plugin : IDisposable
    {
        public readonly FrmMenu Menu = new FrmMenu();
        public readonly Account Account;
        public readonly AppPlugin App;

        public Plugin(string page = "page-1.html", string accountId = null, Action<AppSession> prepare = null)
        {
            Environment.SetEnvironmentVariable("URL_UTAMA", Ui.Site(page) + "?category=");
            Account = new Account { Id = accountId ?? Guid.NewGuid().ToString("N"), Code = "Test", Name = "tester" };
            App = new AppPlugin(Account, Menu);
            var cfg = Session.Cfg;
            // Zero intervals remove every pause between lists, pages and details.
            cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
            // Runs after the zeroing and before the form shows, so it can override any setting.
            prepare?.Invoke(Session);
            App.PluginForm().Show();
        }

        public FrmGallaDex Form => App.FrmPlugin;
        public AppSession Session => Ui.Get<AppSession>(Form, "Session");
        public Microsoft.Web.WebView2.WinForms.WebView2 WebView => Ui.Get<Browser>(Form, "Browser").WebView;
        public T Control<T>(string name) => Ui.Get<T>(Form, name);
        public string Shown => WebView?.Source?.AbsoluteUri ?? "";

        /// <summary>Starts the plug-in and waits for the category page.</summary>
        public async Task Start()
        {
            await App.Start();
            // Browser is null until created, hence both checks.
            await Ui.Until(() => Ui.Get<Browser>(Form, "Browser") != null && Shown.Contains("?category="));
        }

        public void Click(string button) => Control<Button>(button).PerformClick();

        public void Dispose()
        {
            // Stopped before the form is closed.
            App.Stop();
            App.PluginForm().Close();
        }
    }
}
