using System;
using System.Windows.Forms;

namespace AutoUpdater
{
    /// <summary>
    /// Runs an action on the thread that owns the control, so callers on any thread can touch it.
    /// </summary>
    public static class CrossThreadExtensions
    {
        /// <summary>
        /// Invoke blocks the caller until the UI thread finishes the action, and exceptions from
        /// the action surface here.
        /// </summary>
        public static void PerformSafely(this Control target, Action action)
        {
            // If we're not on a thread that can access target,
            // do a thread switch and tell us to do it again
            if (target.InvokeRequired)
                target.Invoke(action);

            // But now we can just go!
            else
            {
                action();
            }
        }

        public static void PerformSafely<T1>(this Control target, Action<T1> action, T1 parameter)
        {
            if (target.InvokeRequired)
                target.Invoke(action, parameter);
            else
            {
                action(parameter);
            }
        }

        public static void PerformSafely<T1,T2>(this Control target,Action<T1,T2> action, T1 p1, T2 p2)
        {
            if (target.InvokeRequired)
                target.Invoke(action, p1, p2);

            else
            {
                action(p1, p2);
            }
        }
    }
}
