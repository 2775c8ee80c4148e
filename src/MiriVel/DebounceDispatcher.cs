/*
 * Runs an action on the main thread once a delay passes with no newer Debounce call, so only the
 * last of a rapid burst fires.
 */
namespace MIRIVEL
{
    public class DebounceDispatcher
    {
        /// <summary>
        /// Static, so every caller shares one pending delay; any call cancels another caller's
        /// queued action.
        /// </summary>
        static CancellationTokenSource _cancellationTokenSource;
        public static void Debounce(int milliseconds, Action action)
        {
            _cancellationTokenSource?.Cancel();

            _cancellationTokenSource = new CancellationTokenSource();

            Task.Delay(milliseconds, _cancellationTokenSource.Token)
                .ContinueWith((task) =>
                {
                    // A cancelled delay still runs this continuation, so the check skips
                    // superseded actions.
                    if (!task.IsCanceled)
                    {
                        MainThread.BeginInvokeOnMainThread(action);
                    }
                }, TaskScheduler.Default);
        }
    }
}
