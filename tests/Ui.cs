/*
 * Gives the tests a scraper window set up to run without pauses, plus ways to wait on it from the
 * test thread. Waiting pumps Windows messages with Application.DoEvents, so async work posted back
 * through the installed synchronization context keeps running while a test blocks. Modal dialogs
 * are reached from an Application.Idle handler, which fires inside the dialog's own message loop.
 * Tests run one at a time because Browser.Cfg and the synchronization context are shared.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ssel.ASFramework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    /// <summary>
    /// Opens the scraper window with no waits, pumps its messages and answers its dialogs.
    /// </summary>
    internal static class Ui
    {
        public static FrmExpatriatesComSlovenia OpenWindow()
        {
            // Set before the form exists so that awaits started on this thread resume through its
            // message queue, which WaitUntil pumps.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Browser.Cfg.DefaultTimeout = 0;
            var form = new FrmExpatriatesComSlovenia();
            form.Show();
            Application.DoEvents();
            var settings = form.Session.Settings;
            settings.IntervalListMax = settings.IntervalListMin = 0;
            settings.IntervalNextPageMax = settings.IntervalNextPageMin = 0;
            settings.IntervalDetailMax = settings.IntervalDetailMin = 0;
            return form;
        }

        public static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        public static void WaitUntil(Func<bool> done)
        {
            var end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Run<T>(Task<T> task)
        {
            WaitUntil(() => task.IsCompleted);
            return task.Result;
        }

        /// <summary>
        /// Acts on the next modal dialog once it is open and waiting.
        /// </summary>
        public static void OnNextDialog(Action<Form> act)
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // The first open modal form is taken. Until one exists, the handler stays attached
                // and tries again on the next idle event.
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                // Detached before act runs, so act handles only this one dialog even if more idle
                // events arrive while it runs.
                Application.Idle -= idle;
                act(dialog);
            };
            Application.Idle += idle;
        }

        public static string WritePage(string name, string html)
        {
            var dir = Path.Combine(Path.GetTempPath(), "obsalin-tests");
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, name);
            File.WriteAllText(path, html);
            return new Uri(path).AbsoluteUri;
        }
    }
}
