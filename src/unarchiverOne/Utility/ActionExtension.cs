/*
 * Wraps an action so that each call cancels the previous pending delay and starts a new one, so
 * only the last call in a burst runs func.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace unarchiverOne.Utility
{
    public static class ActionExtension
    {
        public static Action<T> Debounce<T>(this Action<T> func, int milliseconds = 300)
        {
            CancellationTokenSource cancelTokenSource = null;

            return arg =>
            {
                cancelTokenSource?.Cancel();
                cancelTokenSource = new CancellationTokenSource();

                Task.Delay(milliseconds, cancelTokenSource.Token)
                    .ContinueWith(t =>
                    {
                        // A cancelled delay does not finish successfully, so superseded calls skip
                        // func; the surviving call runs on a thread-pool thread.
                        if (t.IsCompletedSuccessfully)
                        {
                            func(arg);
                        }
                    }, TaskScheduler.Default);

            };
        }
    }
}
