using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Threading;

namespace LormeDor.Front.UI
{
    /// <summary>
    /// Runs callbacks on one long-lived STA thread with a WPF dispatcher, so that windows created
    /// there stay alive after the call returns.
    /// </summary>
    public static class UiDispatcher
    {
        private static readonly Lazy<Dispatcher> SharedDispatcher = new Lazy<Dispatcher>(StartDispatcher);

        /// <summary>Runs the callback on the UI thread, waits for it and rethrows its exception.</summary>
        public static void DispatcherCallback(Action callback)
        {
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                // BeginInvoke and a wait, as Invoke from another thread never returns under Mono.
                SharedDispatcher.Value.BeginInvoke(DispatcherPriority.Normal, (Action)(() =>
                {
                    try
                    {
                        callback();
                    }
                    catch (Exception exception)
                    {
                        error = ExceptionDispatchInfo.Capture(exception);
                    }
                    finally
                    {
                        done.Set();
                    }
                }));
                done.Wait();
            }
            error?.Throw();
        }

        private static Dispatcher StartDispatcher()
        {
            Dispatcher dispatcher = null;
            using (var ready = new ManualResetEventSlim())
            {
                var thread = new Thread(() =>
                {
                    dispatcher = Dispatcher.CurrentDispatcher;
                    ready.Set();
                    Dispatcher.Run();
                })
                {
                    IsBackground = true,
                    Name = nameof(UiDispatcher)
                };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.Wait();
            }
            return dispatcher;
        }
    }
}
