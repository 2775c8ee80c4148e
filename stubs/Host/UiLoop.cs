// Stands in for the MAUI platform host (Android MainApplication / WinUI App) that loads the app:
// the platform's UI thread and its message loop (Android's Looper, WinUI's DispatcherQueue), with the
// dispatcher and timers that MAUI asks the platform for.
using System.Diagnostics;
using System.Runtime.ExceptionServices;

namespace MiriVel.Host;

/// <summary>
/// One UI thread running a message loop. It is the thread's SynchronizationContext, so the app's
/// async continuations come back to it, and it counts the app's running <c>async void</c> methods
/// (event handlers, OnAppearing) so the host knows when the app's work is done.
/// </summary>
public sealed class UiLoop : SynchronizationContext, IDisposable
{
    sealed class LoopTimer
    {
        public long Due;
        public Action Action;
        public bool Periodic;
        public bool Cancelled;
    }

    readonly object _gate = new();
    readonly Queue<(SendOrPostCallback Callback, object State, bool Quiet)> _queue = new();
    readonly List<LoopTimer> _timers = new();
    readonly Stopwatch _clock = Stopwatch.StartNew();
    Thread _thread;
    volatile bool _stopping;
    int _asyncVoids;
    long _lastWork;
    bool _running;

    /// <summary>Called on the UI thread with any exception that escaped a work item (the platform would crash).</summary>
    public event Action<Exception> Unhandled;

    /// <summary>Called on the UI thread after each work item (the renderer looks at what changed).</summary>
    public Action AfterWork { get; set; }

    public bool IsUiThread => Thread.CurrentThread == _thread;

    /// <summary>async void methods of the app that have started and not yet finished.</summary>
    public int RunningAsyncVoids => Volatile.Read(ref _asyncVoids);

    public bool HasQueuedWork { get { lock (_gate) return _queue.Count > 0; } }

    /// <summary>Milliseconds since the loop last ran a work item.</summary>
    public long QuietMs => _clock.ElapsedMilliseconds - Interlocked.Read(ref _lastWork);

    /// <summary>True if a one-shot timer (DispatchDelayed, non-repeating dispatcher timer) falls due within the given time.</summary>
    public bool HasOneShotTimerWithin(TimeSpan span)
    {
        long limit = _clock.ElapsedMilliseconds + (long)span.TotalMilliseconds;
        lock (_gate)
            return _timers.Any(t => !t.Cancelled && !t.Periodic && t.Due <= limit);
    }

    public void Start(string name = "UI")
    {
        using var started = new ManualResetEventSlim();
        _thread = new Thread(() => { SetSynchronizationContext(this); started.Set(); Loop(); })
        {
            IsBackground = true,
            Name = name,
        };
        _thread.Start();
        started.Wait();
    }

    public override SynchronizationContext CreateCopy() => this;

    public override void Post(SendOrPostCallback d, object state) => Enqueue(d, state, false);

    void Enqueue(SendOrPostCallback d, object state, bool quiet)
    {
        lock (_gate)
        {
            _queue.Enqueue((d, state, quiet));
            Monitor.PulseAll(_gate);
        }
    }

    public override void Send(SendOrPostCallback d, object state) => Send(d, state, false);

    void Send(SendOrPostCallback d, object state, bool quiet)
    {
        if (IsUiThread)
        {
            d(state);
            return;
        }
        if (_stopping)
            throw new ObjectDisposedException(nameof(UiLoop));
        Exception error = null;
        using var done = new ManualResetEventSlim();
        Enqueue(_ =>
        {
            try { d(state); }
            catch (Exception e) { error = e; }
            finally { done.Set(); }
        }, null, quiet);
        done.Wait();
        if (error != null)
            ExceptionDispatchInfo.Capture(error).Throw();
    }

    public override void OperationStarted() => Interlocked.Increment(ref _asyncVoids);

    public override void OperationCompleted() => Interlocked.Decrement(ref _asyncVoids);

    /// <summary>Runs the function on the UI thread and returns its result.</summary>
    public T Invoke<T>(Func<T> func)
    {
        T result = default;
        Send(_ => result = func(), null);
        return result;
    }

    public void Invoke(Action action) => Send(_ => action(), null);

    /// <summary>Runs the function on the UI thread without counting it as the app's work (the host only looks).</summary>
    public T Look<T>(Func<T> func)
    {
        T result = default;
        Send(_ => result = func(), null, true);
        return result;
    }

    public void Post(Action action) => Post(_ => action(), null);

    internal object Schedule(TimeSpan delay, Action action, bool periodic)
    {
        var timer = new LoopTimer
        {
            Due = _clock.ElapsedMilliseconds + Math.Max(0, (long)delay.TotalMilliseconds),
            Action = action,
            Periodic = periodic,
        };
        lock (_gate)
        {
            _timers.Add(timer);
            Monitor.PulseAll(_gate);
        }
        return timer;
    }

    internal void Cancel(object timer)
    {
        if (timer is not LoopTimer t)
            return;
        lock (_gate)
        {
            t.Cancelled = true;
            _timers.Remove(t);
        }
    }

    void Loop()
    {
        while (!_stopping)
        {
            Action timerAction = null;
            (SendOrPostCallback Callback, object State, bool Quiet) item = default;
            bool haveItem = false;
            lock (_gate)
            {
                long now = _clock.ElapsedMilliseconds;
                LoopTimer due = null;
                foreach (var t in _timers)
                    if (t.Due <= now && (due == null || t.Due < due.Due))
                        due = t;
                if (due != null)
                {
                    _timers.Remove(due);
                    timerAction = due.Action;
                }
                else if (_queue.Count > 0)
                {
                    item = _queue.Dequeue();
                    haveItem = true;
                }
                else
                {
                    long wait = 1000;
                    foreach (var t in _timers)
                        wait = Math.Min(wait, Math.Max(1, t.Due - now));
                    Monitor.Wait(_gate, (int)wait);
                    continue;
                }
            }
            if (haveItem && item.Quiet)
            {
                item.Callback(item.State);
                continue;
            }
            Interlocked.Exchange(ref _lastWork, _clock.ElapsedMilliseconds);
            _running = true;
            try
            {
                if (timerAction != null)
                    timerAction();
                else if (haveItem)
                    item.Callback(item.State);
                AfterWork?.Invoke();
            }
            catch (Exception e)
            {
                try { Unhandled?.Invoke(e); } catch { }
            }
            finally
            {
                _running = false;
                Interlocked.Exchange(ref _lastWork, _clock.ElapsedMilliseconds);
            }
        }
    }

    /// <summary>True while a work item is running on the UI thread.</summary>
    public bool IsRunningWork => _running;

    public void Dispose()
    {
        _stopping = true;
        lock (_gate)
            Monitor.PulseAll(_gate);
        if (_thread != null && !IsUiThread)
            _thread.Join(2000);
    }
}

/// <summary>The platform's dispatcher for the UI thread (what MAUI's Dispatcher.GetForCurrentThread returns there).</summary>
public sealed class HostDispatcher : IDispatcher
{
    readonly UiLoop _loop;

    public HostDispatcher(UiLoop loop) => _loop = loop;

    public bool IsDispatchRequired => !_loop.IsUiThread;

    public bool Dispatch(Action action)
    {
        _loop.Post(action);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        _loop.Schedule(delay, action, periodic: false);
        return true;
    }

    public IDispatcherTimer CreateTimer() => new HostDispatcherTimer(_loop);
}

/// <summary>Gives the UI thread its dispatcher; other threads have none, as on the platforms.</summary>
public sealed class HostDispatcherProvider : IDispatcherProvider
{
    readonly UiLoop _loop;
    readonly HostDispatcher _dispatcher;

    public HostDispatcherProvider(UiLoop loop)
    {
        _loop = loop;
        _dispatcher = new HostDispatcher(loop);
    }

    public IDispatcher Dispatcher => _dispatcher;

    public IDispatcher GetForCurrentThread() => _loop.IsUiThread ? _dispatcher : null;
}

/// <summary>A dispatcher timer whose ticks run on the UI loop.</summary>
public sealed class HostDispatcherTimer : IDispatcherTimer
{
    readonly UiLoop _loop;
    object _pending;

    public HostDispatcherTimer(UiLoop loop) => _loop = loop;

    public TimeSpan Interval { get; set; }

    public bool IsRepeating { get; set; } = true;

    public bool IsRunning { get; private set; }

    public event EventHandler Tick;

    public void Start()
    {
        if (IsRunning)
            return;
        IsRunning = true;
        Arm();
    }

    public void Stop()
    {
        if (!IsRunning)
            return;
        IsRunning = false;
        _loop.Cancel(_pending);
        _pending = null;
    }

    void Arm() => _pending = _loop.Schedule(Interval, OnTick, IsRepeating);

    void OnTick()
    {
        if (!IsRunning)
            return;
        if (!IsRepeating)
            IsRunning = false;
        Tick?.Invoke(this, EventArgs.Empty);
        if (IsRunning && IsRepeating)
            Arm();
    }
}
