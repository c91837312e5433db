using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Obmelor.Tests
{
    /// <summary>
    /// Runs a test on a thread of its own that serves what is posted to it, as the program's UI
    /// thread does, so the device model's finishes arrive on it.
    /// </summary>
    sealed class UiThread : SynchronizationContext
    {
        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();

        public static void Run(Action<UiThread> test)
        {
            ExceptionDispatchInfo error = null;
            var thread = new Thread(() =>
            {
                var context = new UiThread();
                // Controls made on this thread would otherwise install WinForms' own context,
                // which Mono serves only on the first thread that made one.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(context);
                try { test(context); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(180000))
                throw new TimeoutException("test thread hangs");
            if (error != null)
                error.Throw();
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            _queue.Add(() => d(state));
        }

        /// <summary>
        /// Serves posted work until done holds; fails after timeout milliseconds.
        /// </summary>
        public void Until(Func<bool> done, int timeout = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (!done())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met");
                Action action;
                if (_queue.TryTake(out action, 20))
                    action();
                Application.DoEvents();
            }
        }
    }
}
