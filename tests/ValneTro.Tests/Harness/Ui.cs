using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ValneTro.Tests
{
    /// <summary>
    /// One GUI thread for the whole test run: forms are created and driven on it, as the program
    /// itself does on its main thread, and a DialogWatcher answers the dialogs that open there.
    /// </summary>
    internal static class Ui
    {
        private static Control marshal_g;
        private static readonly object lock_g = new object();

        private static void Start()
        {
            lock (lock_g)
            {
                if (marshal_g != null)
                {
                    return;
                }
                var ready = new ManualResetEvent(false);
                var thread = new Thread(() =>
                {
                    Application.EnableVisualStyles();
                    marshal_g = new Control();
                    marshal_g.CreateControl();
                    IntPtr handle = marshal_g.Handle;
                    DialogWatcher.Start();
                    ready.Set();
                    Application.Run();
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
        }

        /// <summary>Runs the action on the GUI thread and returns when it is done.</summary>
        internal static void Run(Action action)
        {
            Run<object>(() => { action(); return null; });
        }

        internal static T Run<T>(Func<T> func)
        {
            Start();
            Exception error = null;
            T result = default(T);
            marshal_g.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    result = func();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            }));
            if (error != null)
            {
                if (error is TargetInvocationException && error.InnerException != null)
                {
                    error = error.InnerException;
                }
                throw new Exception("on the GUI thread: " + error.Message, error);
            }
            return result;
        }

        /// <summary>Lets the GUI thread handle its pending messages for a while.</summary>
        internal static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Run(() => Application.DoEvents());
                Thread.Sleep(20);
            }
        }
    }
}
