// Stands in for the MAUI platform host (Android MainApplication / WinUI App) that loads the app:
// like a platform's network indicator, it watches the app's HTTP requests (through .NET's own
// HttpClient diagnostics) so the host knows whether the app is still waiting for the network.
using System.Diagnostics;

namespace MiriVel.Host;

/// <summary>Counts HTTP requests in flight in this process.</summary>
public sealed class HttpActivity : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
{
    static readonly object Gate = new();
    static HttpActivity _instance;
    static IDisposable _subscription;
    static readonly Stopwatch Clock = Stopwatch.StartNew();
    static int _inFlight;
    static long _last;
    readonly List<IDisposable> _listeners = new();

    /// <summary>Requests started and not yet ended.</summary>
    public static int InFlight => Math.Max(0, Volatile.Read(ref _inFlight));

    /// <summary>Milliseconds since a request last started or ended.</summary>
    public static long QuietMs => Clock.ElapsedMilliseconds - Interlocked.Read(ref _last);

    public static void Install()
    {
        lock (Gate)
        {
            if (_instance != null)
                return;
            _instance = new HttpActivity();
            _subscription = DiagnosticListener.AllListeners.Subscribe(_instance);
        }
    }

    void IObserver<DiagnosticListener>.OnNext(DiagnosticListener listener)
    {
        if (listener.Name == "HttpHandlerDiagnosticListener")
            lock (_listeners)
                _listeners.Add(listener.Subscribe(this, (name, _, _) => name.StartsWith("System.Net.Http.HttpRequestOut", StringComparison.Ordinal)));
    }

    void IObserver<KeyValuePair<string, object>>.OnNext(KeyValuePair<string, object> e)
    {
        if (e.Key == "System.Net.Http.HttpRequestOut.Start")
            Interlocked.Increment(ref _inFlight);
        else if (e.Key == "System.Net.Http.HttpRequestOut.Stop")
            Interlocked.Decrement(ref _inFlight);
        else
            return;
        Interlocked.Exchange(ref _last, Clock.ElapsedMilliseconds);
    }

    void IObserver<DiagnosticListener>.OnCompleted() { }
    void IObserver<DiagnosticListener>.OnError(Exception error) { }
    void IObserver<KeyValuePair<string, object>>.OnCompleted() { }
    void IObserver<KeyValuePair<string, object>>.OnError(Exception error) { }
}
