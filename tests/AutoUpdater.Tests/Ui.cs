using System;
using System.Diagnostics;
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
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> Work = new System.Collections.Concurrent.BlockingCollection<Action>();

        static Ui()
        {
            Thread = new Thread(() =>
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                foreach (var action in Work.GetConsumingEnumerable()) action();
            });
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
                    try { ResetSettings(); test(); }
                    catch (Exception ex) { failure = ex; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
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
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > timeoutMs) throw new TimeoutException("Condition not met in " + timeoutMs + " ms");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Pump(int ms) { var sw = Stopwatch.StartNew(); while (sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(10); } }

        public static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true)[0];

        public static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);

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
    }
}
