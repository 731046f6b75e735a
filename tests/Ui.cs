/*
 * Test harness for the plug-in: the static constructor starts one STA background thread with a
 * WinForms synchronization context that runs queued actions one after another, so each test builds
 * its AppPlugin and form on that UI thread. Run queues the test body, blocks the caller until it
 * ends, disposes the plug-in's form and rethrows any failure on the caller's thread. Inside a
 * body, Until and Pump process window messages while waiting, OnDialog handles the next modal
 * dialog, and Find and Press reach controls by name. Tests never run in parallel because the queue
 * and Unhandled are shared.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The host's menu: keeps what the plug-in tells it.</summary>
    public class Menu
    {
        public readonly List<string> Messages = new List<string>();
        public void ShowMessage(Account account, string message) => Messages.Add(message);
    }

    /// <summary>Runs each test on one UI thread and pumps its messages while the test waits.</summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
        /// <summary>
        /// Set by the UI thread's ThreadException handler and cleared at the start of each Run;
        /// Until rethrows it, so an exception in an event handler fails the test.
        /// </summary>
        static Exception Unhandled;

        static Ui()
        {
            var thread = new Thread(() =>
            {
                // CatchException sends exceptions from message handlers to ThreadException instead
                // of ending the process.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (s, e) => Unhandled = e.Exception;
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // Blocks while the queue is empty; each action runs to completion before the next
                // one is taken.
                foreach (var work in Work.GetConsumingEnumerable())
                    work();
            }) { IsBackground = true };
            // Must be set before Start, since Windows Forms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>A plug-in for a new account as the host makes and shows it; the body gets it with its working form.</summary>
        public static void Run(Action<AppPlugin, FrmEvviZo, Menu> body, int accountId = 0, string urlUtama = null, Action<Form> onDialog = null)
        {
            ExceptionDispatchInfo error = null;
            var done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                AppPlugin plugin = null;
                try
                {
                    Unhandled = null;
                    if (accountId == 0)
                        accountId = NewAccountId();
                    // UrlUtama is static, so it is set on every run to keep one test's value from
                    // reaching the next; by default it is a fresh temp page.
                    FrmEvviZo.UrlUtama = urlUtama ?? Page("<p id='home'>home</p>");
                    var menu = new Menu();
                    // The timer starts before the plug-in is made, so a dialog opened while it is
                    // built or shown is still handled.
                    if (onDialog != null)
                        OnDialog(onDialog);
                    plugin = new AppPlugin(new Account { Code = "test", Id = accountId }, menu);
                    plugin.PluginForm().Show();
                    body(plugin, plugin.FrmPlugin, menu);
                }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                finally
                {
                    plugin?.PluginForm().Dispose();
                    done.Set();
                }
            });
            done.Wait();
            // Rethrows with the original stack trace after the UI thread has finished and disposed
            // the form.
            error?.Throw();
        }

        /// <summary>An account id that has no session file.</summary>
        public static int NewAccountId()
        {
            int id = new Random().Next(1000, int.MaxValue);
            // Deleting the session file makes the account start with an empty session.
            File.Delete(SessionFile(id));
            return id;
        }

        public static string SessionFile(int accountId) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obsalin", $"EVZ_{accountId}.json");

        /// <summary>Writes a page to a new file and gives its file URL.</summary>
        public static string Page(string body, string path = null)
        {
            path = path ?? Path.GetTempFileName() + ".html";
            File.WriteAllText(path, "<html><body>" + body + "</body></html>");
            return new Uri(path).AbsoluteUri;
        }

        /// <summary>Pumps messages for ms, or until the condition holds; fails on an exception that nothing caught.</summary>
        public static void Until(Func<bool> condition, int ms = 10000, bool mustHold = true)
        {
            // The condition is checked before each round, with 10 ms sleeps, so the default 10000
            // ms allows about 1000 rounds.
            for (var end = DateTime.UtcNow.AddMilliseconds(ms); !condition() && DateTime.UtcNow < end; Thread.Sleep(10))
                Application.DoEvents();
            if (Unhandled != null)
                ExceptionDispatchInfo.Capture(Unhandled).Throw();
            // With mustHold false only the unhandled-exception check applies; Pump uses this to
            // process messages for the full time.
            Assert.True(!mustHold || condition(), "the condition did not come true in time");
        }

        public static void Pump(int ms) => Until(() => false, ms, false);

        /// <summary>Acts on the next modal dialog once it is open.</summary>
        public static void OnDialog(Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Takes the most recently opened modal form; the timer is disposed before act so
                // it acts only once.
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Searches all descendants; Single throws when no control or more than one has the name.
        /// </summary>
        public static T Find<T>(this Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        public static void Press(this Control parent, string name) => parent.Find<Button>(name).PerformClick();
    }
}
