/*
 * Gives every WinForms test one shared STA thread: Run queues a test onto it, resets settings and
 * the shared statics first, blocks until it ends and rethrows any failure on the caller. A
 * WinForms timer on that thread answers message boxes and open-file dialogs from DialogAnswer and
 * FileToOpen and records box texts in Dialogs. PumpUntil and Pump process messages while waiting,
 * which is also what lets that timer fire; StartForm and SignIn drive Form_Main through its
 * startup and Login page.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutoUpdater.Tests
{
    // Runs every WinForms test on one UI thread, and reaches the form's controls and private members.
    internal static class Ui
    {
        private static readonly Thread Thread;
        /// <summary>
        /// Queue of tests for the UI thread; Run adds to it, and the thread's consuming loop takes
        /// them one at a time in order.
        /// </summary>
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> Work = new System.Collections.Concurrent.BlockingCollection<Action>();

        // The text of every message box the test met, each answered with DialogAnswer.
        public static readonly List<string> Dialogs = new List<string>();
        public static DialogResult DialogAnswer;
        // The file an open-file dialog is given, when the test sets one.
        public static string FileToOpen;

        static Ui()
        {
            Thread = new Thread(() =>
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Timer ticks arrive only while messages are pumped, so dialogs are answered
                // during DoEvents in PumpUntil and Pump or inside a modal dialog's own message
                // loop, never while the thread waits on Work.
                var closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Dialogs.Add(Field<string>(box, "msgbox_text"));
                        // Setting DialogResult on a modal form closes it with that result.
                        box.DialogResult = DialogAnswer;
                    }
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm" && FileToOpen != null).ToList())
                    {
                        var controls = All(dialog).ToList();
                        // Enters the file into the editable combo box and presses Open; dialogs
                        // are only answered while FileToOpen is set, and are otherwise left open.
                        controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = FileToOpen;
                        controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    }
                };
                closer.Start();
                foreach (var action in Work.GetConsumingEnumerable()) action();
            });
            // Background, so the endless loop does not keep the test process alive; the STA
            // apartment must be set before Start.
            Thread.IsBackground = true;
            Thread.SetApartmentState(ApartmentState.STA);
            Thread.Start();
        }

        public static void Run(Action test)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try
                    {
                        ResetSettings();
                        Dialogs.Clear();
                        DialogAnswer = DialogResult.OK;
                        FileToOpen = null;
                        // Each test starts with default settings, no recorded dialogs, an OK
                        // answer, no file and membershipLevel 1, because all of these are static
                        // and would otherwise carry over between tests.
                        Form_Main.membershipLevel = 1;
                        test();
                    }
                    catch (Exception ex) { failure = ex; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            // Rethrown on the calling thread so the test runner sees the failure; the original
            // exception, with its stack trace, is kept as InnerException.
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        public static void ResetSettings()
        {
            Properties.Settings.Default.Reset();
            Properties.Settings.Default.Reload();
        }

        public static void PumpUntil(Func<bool> condition, int timeoutMs = 15000)
        {
            var sw = Stopwatch.StartNew();
            // The condition is checked before any pumping, so one that already holds returns at
            // once.
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > timeoutMs) throw new TimeoutException("Condition not met in " + timeoutMs + " ms");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Pump(int ms) { var sw = Stopwatch.StartNew(); while (sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(10); } }

        public static string Temp()
        {
            var dir = Path.Combine(Path.GetTempPath(), "autoupdater-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static IEnumerable<Control> All(Control root) => root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Searches all descendants and takes the first match; no match throws
        /// IndexOutOfRangeException, and a control of another type throws InvalidCastException.
        /// </summary>
        public static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true)[0];

        public static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);

        public static object Prop(object target, string name) => target.GetType().GetProperty(name).GetValue(target);

        public static object Call(object target, string name, params object[] args) =>
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);

        // Shows a new Form_Main as Program.Main creates it and pumps past the startup splash.
        public static Form_Main StartForm()
        {
            var form = new Form_Main();
            form.Show();
            PumpUntil(() => !Find<Panel>(form, "panelStartup").Visible);
            return form;
        }

        // Signs in through the Login page as a member does and waits for the answer.
        public static void SignIn(Form_Main form, string email, string token, bool rememberMe = false)
        {
            Find<TextBox>(form, "textBox_Username").Text = email;
            Find<TextBox>(form, "textBox_Token").Text = token;
            Find<CheckBox>(form, "checkBox_RememberMe").Checked = rememberMe;
            var login = Find<Button>(form, "button_Login");
            login.PerformClick();
            // Waits until the Login button is enabled again, so the wait only covers the request
            // if clicking disables the button.
            PumpUntil(() => login.Enabled);
        }
    }
}
