// Stands in for the MAUI platform host (Android MainApplication / WinUI App) that loads the app:
// the platform's start-up (services, CreateMauiApp, the application and its window, the first page)
// and a session of a user at the screen, driven by typed commands. Tests use it directly.
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Storage;

namespace MiriVel.Host;

/// <summary>
/// The app running on the host: start it with <see cref="Start"/>, then drive it with
/// <see cref="Run"/> as a user would. One session at a time per process (MAUI's Application.Current,
/// dispatcher and Essentials are process-wide).
/// </summary>
public sealed class HostSession : IPlatformApplication, IDisposable
{
    static readonly object StartGate = new();
    static HostSession _current;
    readonly object _logGate = new();
    readonly object _runGate = new();
    readonly List<Exception> _crashes = new();
    readonly List<string> _opened = new();
    readonly List<HostDialog> _dialogs = new();
    readonly Renderer _renderer;
    StringBuilder _capture;
    IServiceScope _windowScope;
    string _picked;
    bool _disposed;

    HostSession(string dataDir)
    {
        DataDir = Path.GetFullPath(dataDir);
        _renderer = new Renderer(this);
    }

    /// <summary>The session running now, if any.</summary>
    public static HostSession Current => _current;

    /// <summary>Where Preferences and SecureStorage are kept.</summary>
    public string DataDir { get; }

    /// <summary>Everything the session prints is also written here as it happens (the console, for the program).</summary>
    public TextWriter Echo { get; set; }

    /// <summary>How long a command may wait for the app's work to finish.</summary>
    public TimeSpan SettleTimeout { get; set; } = TimeSpan.FromSeconds(15);

    /// <summary>How long the app must have been quiet for its work to count as done.</summary>
    public TimeSpan QuietTime { get; set; } = TimeSpan.FromMilliseconds(300);

    /// <summary>How long a running handler may pause (a Task.Delay) before the host stops waiting for it.</summary>
    public TimeSpan PauseTime { get; set; } = TimeSpan.FromMilliseconds(1200);

    /// <summary>How long the screen must stay the same while the app only polls.</summary>
    public TimeSpan SteadyTime { get; set; } = TimeSpan.FromMilliseconds(1500);

    public UiLoop Loop { get; private set; }

    public MauiApp MauiApp { get; private set; }

    public Application App { get; private set; }

    public Window Window { get; private set; }

    public Shell Shell => Window?.Page as Shell;

    /// <summary>The page on the screen.</summary>
    public Page CurrentPage => _renderer.Shown;

    /// <summary>The route of the Shell now, e.g. //menu.</summary>
    public string CurrentRoute => Loop.Look(() => Shell?.CurrentState?.Location?.ToString());

    /// <summary>Exceptions that escaped the app's code (on a device the app would have crashed).</summary>
    public IReadOnlyList<Exception> Crashes { get { lock (_logGate) return _crashes.ToList(); } }

    /// <summary>Addresses the app asked the platform to open (launcher, browser, sign-in).</summary>
    public IReadOnlyList<string> OpenedAddresses { get { lock (_logGate) return _opened.ToList(); } }

    /// <summary>Alerts, choices and prompts the app has open.</summary>
    public IReadOnlyList<HostDialog> Dialogs => Loop.Look(() => _dialogs.ToList());

    /// <summary>What the next file or photo picker (a file) or Google sign-in (an email) answers with (set by the pick command).</summary>
    public string Picked { get => _picked; set => _picked = value; }

    /// <summary>What the start printed (the first page, any crash).</summary>
    public string StartOutput { get; private set; }

    /// <summary>The user typed quit.</summary>
    public bool QuitRequested { get; private set; }

    IServiceProvider IPlatformApplication.Services => MauiApp?.Services;

    IApplication IPlatformApplication.Application => App;

    /// <summary>
    /// Starts the app as the platform does: installs the platform services (dispatcher, Essentials
    /// with Preferences and SecureStorage kept under <paramref name="dataDir"/>), calls
    /// MauiProgram.CreateMauiApp, creates the app's window, shows its first page, and waits for the
    /// app's start-up work.
    /// </summary>
    public static HostSession Start(string dataDir, TextWriter echo = null)
    {
        lock (StartGate)
        {
            if (_current != null && !_current._disposed)
                throw new InvalidOperationException("A HostSession is already running in this process; dispose it first.");
            var session = new HostSession(dataDir) { Echo = echo };
            _current = session;
            session._capture = new StringBuilder();
            try
            {
                session.Boot();
                lock (session._logGate)
                {
                    session.StartOutput = session._capture.ToString();
                    session._capture = null;
                }
            }
            catch
            {
                session.Dispose();
                throw;
            }
            return session;
        }
    }

    void Boot()
    {
        HttpActivity.Install();
        AppDomain.CurrentDomain.UnhandledException += OnProcessCrash;
        Loop = new UiLoop();
        Loop.Unhandled += e => Crash(e, "unhandled");
        Loop.Start("MiriVel UI");
        DispatcherProvider.SetCurrent(new HostDispatcherProvider(Loop));
        PlatformServices.Install(this, Loop, DataDir);
        Loop.Invoke(() =>
        {
            // Android's MauiApplication.OnCreate / WinUI's MauiWinUIApplication.OnLaunched.
            MauiApp = MIRIVEL.MauiProgram.CreateMauiApp();
            IPlatformApplication.Current = this;
            var services = MauiApp.Services;
            var appContext = new MauiContext(new HostServices(services, this));
            App = (Application)services.GetRequiredService<IApplication>();
            if (Application.Current != App)
                Application.Current = App;
            App.Handler = new HostElementHandler(appContext);

            // The platform's window (an Android activity, a WinUI window) with its own service scope.
            _windowScope = services.CreateScope();
            foreach (var init in _windowScope.ServiceProvider.GetServices<IMauiInitializeScopedService>())
                init.Initialize(_windowScope.ServiceProvider);
            var windowContext = new MauiContext(new HostServices(_windowScope.ServiceProvider, this));
            var window = ((IApplication)App).CreateWindow(new ActivationState(windowContext)) as Window
                ?? throw new InvalidOperationException("The app's CreateWindow gave no window.");
            Window = window;
            window.Handler = new HostElementHandler(windowContext);
            SubscribeDialogs(window);
            _renderer.Sync();
            ((IWindow)window).Created();
            ((IWindow)window).Activated();
            _renderer.Sync();
            Loop.AfterWork = _renderer.Sync;
        });
        Settle(afterAction: true);
    }

    /// <summary>MAUI shows alerts through the window's alert manager, which asks the window's services for the platform's dialogs.</summary>
    void SubscribeDialogs(Window window)
    {
        try
        {
            var manager = typeof(Window).GetProperty("AlertManager", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.GetValue(window);
            manager?.GetType().GetMethod("Subscribe", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(manager, null);
        }
        catch (Exception e)
        {
            Log($"[host] dialogs are not available: {e.GetBaseException().Message}");
        }
    }

    /// <summary>
    /// Runs one command line and returns what it printed. Commands: show, go ROUTE, set NAME TEXT,
    /// tap NAME, select NAME ROW, expand/collapse NAME ROW, sign NAME, swipe NAME DIRECTION, pick FILE|EMAIL, back, wait SECONDS, help, quit.
    /// </summary>
    public string Run(string command)
    {
        if (Loop.IsUiThread)
            throw new InvalidOperationException("Run waits for the UI thread; call it from another thread.");
        lock (_runGate)
        {
            lock (_logGate)
                _capture = new StringBuilder();
            try
            {
                Execute(command ?? "");
            }
            catch (Exception e)
            {
                Log($"[error] {e.GetBaseException().Message}");
            }
            lock (_logGate)
            {
                var text = _capture.ToString();
                _capture = null;
                return text;
            }
        }
    }

    /// <summary>The screen as a person sees it now.</summary>
    public string Show() => Loop.Look(() => Screen.Render(Capture()));

    /// <summary>The screen now, as elements (build and read it on the UI thread: use <see cref="OnUi{T}"/>).</summary>
    public Scene Capture() => Scene.Capture(_renderer.Shown, _dialogs);

    /// <summary>The element a command would act on: by x:Name (also Owner.Name), else by the text it shows; null if none is visible.</summary>
    public object Find(string name) => Loop.Look(() => Hands.Find(Capture(), name, out _)?.Element);

    /// <summary>The element a command would act on, as T (null if none or of another type).</summary>
    public T Find<T>(string name) where T : class => Find(name) as T;

    /// <summary>Runs code on the UI thread (where the app's elements may be read and changed).</summary>
    public T OnUi<T>(Func<T> func) => Loop.Invoke(func);

    public void OnUi(Action action) => Loop.Invoke(action);

    void Execute(string line)
    {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith('#'))
            return;
        var space = line.IndexOfAny(new[] { ' ', '\t' });
        var cmd = (space < 0 ? line : line[..space]).ToLowerInvariant();
        var rest = space < 0 ? "" : line[(space + 1)..].Trim();
        switch (cmd)
        {
            case "show":
                Log(Show().TrimEnd());
                break;
            case "go":
                if (rest == "")
                {
                    Log("[error] go needs a route, e.g. go menu");
                    break;
                }
                Act(() => GoTo(rest));
                break;
            case "set":
                Act(() =>
                {
                    var scene = Capture();
                    Target target = null;
                    string text = null, problem = null;
                    // NAME is quoted, or the longest run of first words that names something on the screen; the rest is the text.
                    foreach (var (name, value) in NameSplits(rest))
                    {
                        target = Hands.Find(scene, name, out var p);
                        if (p != null && (problem == null || !name.Contains(' ')))
                            problem = p;
                        if (target != null)
                        {
                            text = value;
                            break;
                        }
                    }
                    return target == null ? problem : Hands.Set(Hands.InputAfter(scene, target), text);
                });
                break;
            case "tap":
            case "click":
                Act(() =>
                {
                    var scene = Capture();
                    var target = Hands.Find(scene, Unquote(rest), out var problem);
                    if (target != null)
                        return Hands.Tap(this, target);
                    // tap NAME PLACE: a place inside a control (a grid's cell, a scheduler's slot or appointment).
                    var (name, place) = SplitName(rest);
                    var inside = place == "" ? null : Hands.Find(scene, name, out _);
                    return inside != null ? Hands.TapIn(inside, place) : problem;
                });
                break;
            case "select":
                {
                    var (name, row) = SplitLast(rest);
                    if (!int.TryParse(row, NumberStyles.Integer, CultureInfo.InvariantCulture, out var index))
                    {
                        Log("[error] select needs a grid and a row number, e.g. select RentalsGrid 0");
                        break;
                    }
                    Act(() => With(name, t => Hands.Select(t, index)));
                    break;
                }
            case "expand":
            case "collapse":
                {
                    var (name, row) = SplitLast(rest);
                    if (!int.TryParse(row, NumberStyles.Integer, CultureInfo.InvariantCulture, out var index))
                    {
                        Log($"[error] {cmd} needs a grid and a row number, e.g. {cmd} AssetsGrid 0");
                        break;
                    }
                    Act(() => With(name, t => Hands.Expand(t, index, cmd == "expand")));
                    break;
                }
            case "sign":
                Act(() => With(Unquote(rest), Hands.Sign));
                break;
            case "swipe":
                {
                    var (name, direction) = SplitLast(rest);
                    Act(() => With(name, t => Hands.Swipe(t, direction)));
                    break;
                }
            case "pick":
                {
                    var path = Unquote(rest);
                    if (path == "")
                    {
                        Log("[error] pick needs a file or an email");
                        break;
                    }
                    Picked = path;
                    Log(File.Exists(path) ? $"[pick] the next picker answers with {Path.GetFullPath(path)}"
                        : path.Contains('@') ? $"[pick] the next Google sign-in answers as {path}"
                        : $"[pick] the next picker answers with {Path.GetFullPath(path)} (no such file yet)");
                    break;
                }
            case "back":
                Act(() =>
                {
                    if (!((IWindow)Window).BackButtonClicked())
                        Log("[back] the app did not handle the back key (the platform would leave the app)");
                    return null;
                });
                break;
            case "wait":
                {
                    var seconds = double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out var s) ? s : 1;
                    Thread.Sleep(TimeSpan.FromSeconds(Math.Clamp(seconds, 0, 600)));
                    Settle(afterAction: false);
                    break;
                }
            case "help":
            case "?":
                Log(Help);
                break;
            case "quit":
            case "exit":
                QuitRequested = true;
                break;
            default:
                Log($"[error] unknown command '{cmd}' (type help)");
                break;
        }
    }

    public const string Help =
        "Commands:\n" +
        "  show                  print the screen\n" +
        "  go ROUTE              go to a Shell route (e.g. go menu)\n" +
        "  set NAME TEXT         type into an entry, tick a check box (true/false), choose in a picker or combo box, set a date (yyyy-MM-dd),\n" +
        "                        show a scheduler's view (Day, Week, Month) or date\n" +
        "  tap NAME              tap a button, a tappable image or label, a toolbar item, a dialog button\n" +
        "  tap GRID ROW COLUMN   tap in a grid's cell (its button, else the row)\n" +
        "  tap SCHEDULER WHEN    tap a scheduler's empty slot (yyyy-MM-dd HH:mm; a date alone: all day) or an appointment (its subject)\n" +
        "  select NAME ROW       select a grid row (rows count from 0)\n" +
        "  expand NAME ROW       show a grid row's details (collapse NAME ROW hides them)\n" +
        "  sign NAME             write a signature (one stroke) on a signature pad\n" +
        "  swipe NAME DIRECTION  swipe left/right/up/down on an element\n" +
        "  pick FILE             the next file or photo picker answers with FILE\n" +
        "  pick EMAIL            the next Google sign-in answers as the account EMAIL\n" +
        "  back                  press the back key\n" +
        "  wait SECONDS          let the app run\n" +
        "  quit                  leave\n" +
        "NAME is an element's x:Name (Owner.Name inside a view) or the text it shows; quote names with spaces.";

    /// <summary>Does something on the UI thread, prints its problem if any, then waits for the app's work.</summary>
    void Act(Func<string> action)
    {
        string problem;
        try
        {
            problem = Loop.Invoke(action);
        }
        catch (Exception e)
        {
            // The app's own handler threw while the host delivered the event: the app would crash.
            Crash(e, "while handling the command");
            problem = null;
        }
        if (problem != null)
            Log($"[error] {problem}");
        Settle(afterAction: true);
    }

    string With(string name, Func<Target, string> action)
    {
        var target = Hands.Find(Capture(), name, out var problem);
        return target == null ? problem : action(target);
    }

    string GoTo(string route)
    {
        var shell = Shell;
        if (shell == null)
            return "the window shows no Shell";
        var location = route.StartsWith('/') || route.StartsWith("..", StringComparison.Ordinal) ? route : "///" + route;
        Task task;
        try
        {
            task = shell.GoToAsync(location);
        }
        catch (Exception e) when (e is ArgumentException or InvalidOperationException or NotImplementedException)
        {
            return $"going to {location} failed: {e.Message}";
        }
        task.ContinueWith(t =>
        {
            if (t.Exception != null)
                Log($"[error] going to {location} failed: {t.Exception.GetBaseException().Message}");
        }, TaskScheduler.Default);
        return null;
    }

    /// <summary>
    /// Lets the app's pending work finish. It returns once the app has been quiet for
    /// <see cref="QuietTime"/>: no work on the UI thread, no running async event handler, no HTTP
    /// request, no timer about to fire. While an async handler still runs (a Task.Delay in
    /// progress) it waits up to <see cref="PauseTime"/> of quiet, unless the app waits for the
    /// user: a dialog is open, or the app polls (work every few tenths of a second) and the screen
    /// has stayed the same for <see cref="SteadyTime"/>. At most <see cref="SettleTimeout"/>.
    /// </summary>
    public void Settle(bool afterAction = true)
    {
        if (Loop.IsUiThread)
            throw new InvalidOperationException("Settle waits for the UI thread; call it from another thread.");
        var clock = Stopwatch.StartNew();
        long quiet = (long)QuietTime.TotalMilliseconds;
        long steady = (long)SteadyTime.TotalMilliseconds;
        string shot = null;
        long shotSince = 0, nextShot = 0;
        while (true)
        {
            long elapsed = clock.ElapsedMilliseconds;
            bool http = HttpActivity.InFlight > 0;
            long loopQuiet = afterAction ? Math.Min(Loop.QuietMs, elapsed) : Loop.QuietMs;
            long calm = Math.Min(loopQuiet, HttpActivity.QuietMs);
            bool loopIdle = !Loop.HasQueuedWork && !Loop.IsRunningWork;
            if (!http && loopIdle && calm >= quiet && !Loop.HasOneShotTimerWithin(TimeSpan.FromSeconds(1)))
            {
                if (Loop.RunningAsyncVoids <= 0)
                    return;
                // A handler awaits the user's answer to a dialog, or waits a long while (a delay
                // that keeps a message up): the screen is what the user sees meanwhile.
                if (calm >= (long)PauseTime.TotalMilliseconds || Loop.Look(() => _dialogs.Count) > 0)
                    return;
            }
            // A handler polls (a popup waiting to be closed): return once the screen stays the same.
            if (!http && HttpActivity.QuietMs >= quiet && elapsed >= quiet && loopQuiet < quiet && elapsed >= nextShot)
            {
                nextShot = elapsed + 100;
                string now;
                try { now = Loop.Look(() => Screen.Render(Capture())); } catch (Exception e) { now = e.Message; }
                if (now != shot)
                {
                    shot = now;
                    shotSince = elapsed;
                }
                else if (elapsed - shotSince >= steady)
                    return;
            }
            if (clock.Elapsed >= SettleTimeout)
            {
                Log($"[host] the app is still busy after {SettleTimeout.TotalSeconds:0} s; going on");
                return;
            }
            Thread.Sleep(20);
        }
    }

    /// <summary>Prints a line (captured for <see cref="Run"/>, echoed to <see cref="Echo"/>).</summary>
    public void Log(string text)
    {
        lock (_logGate)
        {
            _capture?.AppendLine(text);
            if (Echo != null)
            {
                Echo.WriteLine(text);
                Echo.Flush();
            }
        }
    }

    internal void Opened(string address)
    {
        lock (_logGate)
            _opened.Add(address);
        Log($"[open] {address}");
    }

    internal void Crash(Exception e, string where)
    {
        while ((e is TargetInvocationException || e is AggregateException) && e.InnerException != null)
            e = e.InnerException;
        lock (_logGate)
            _crashes.Add(e);
        var frames = (e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).Take(4);
        Log($"[crash] {where}: {e.GetType().FullName}: {e.Message}" + string.Concat(frames.Select(f => "\n    " + f)));
    }

    void OnProcessCrash(object sender, UnhandledExceptionEventArgs e)
    {
        // An exception on another thread ends the process, on the platforms as here: say why first.
        if (!_disposed && e.ExceptionObject is Exception ex)
            Crash(ex, "on a background thread; the app ends");
    }

    internal void OpenDialog(HostDialog dialog)
    {
        _dialogs.Add(dialog);
        Log($"[{dialog.Kind.ToLowerInvariant()}] {dialog.Title}{(string.IsNullOrEmpty(dialog.Message) ? "" : ": " + Screen.OneLine(dialog.Message))}");
    }

    internal void CloseDialog(HostDialog dialog, string button)
    {
        _dialogs.Remove(dialog);
        dialog.Answer(button);
    }

    internal FileResult TakePickedFile(string what)
    {
        var path = TakePicked(what);
        return path == null ? null : PlatformFile.Create(Path.GetFullPath(path));
    }

    /// <summary>What was named with pick, once; null when nothing was.</summary>
    internal string TakePicked(string what)
    {
        var picked = Interlocked.Exchange(ref _picked, null);
        Log(picked == null ? $"[{what}] nothing was named with pick: the user cancelled" : $"[{what}] chose {picked}");
        return picked;
    }

    static string Unquote(string s)
    {
        s = s.Trim();
        return s.Length >= 2 && (s[0] == '"' && s[^1] == '"' || s[0] == '\'' && s[^1] == '\'') ? s[1..^1] : s;
    }

    /// <summary>NAME TEXT: the name is the first word, or a quoted phrase; the text is the rest of the line.</summary>
    static (string Name, string Text) SplitName(string rest)
    {
        rest = rest.TrimStart();
        if (rest.Length > 0 && (rest[0] == '"' || rest[0] == '\''))
        {
            var end = rest.IndexOf(rest[0], 1);
            if (end > 0)
                return (rest[1..end], Unquote(rest[(end + 1)..]));
        }
        var space = rest.IndexOfAny(new[] { ' ', '\t' });
        return space < 0 ? (rest, "") : (rest[..space], UnquoteText(rest[(space + 1)..]));
    }

    /// <summary>The ways to read NAME TEXT: a quoted name, else the first words (most first) and the rest.</summary>
    static IEnumerable<(string Name, string Text)> NameSplits(string rest)
    {
        rest = rest.Trim();
        if (rest.Length > 0 && (rest[0] == '"' || rest[0] == '\''))
        {
            yield return SplitName(rest);
            yield break;
        }
        var cuts = new List<int>();
        for (int i = 0; i < rest.Length; i++)
            if ((rest[i] == ' ' || rest[i] == '\t') && i > 0 && rest[i - 1] != ' ' && rest[i - 1] != '\t')
                cuts.Add(i);
        for (int k = cuts.Count - 1; k >= 0; k--)
            yield return (rest[..cuts[k]].TrimEnd(), UnquoteText(rest[(cuts[k] + 1)..].TrimStart()));
        yield return (rest, "");
    }

    static string UnquoteText(string s) => s.Length >= 2 && s[0] == '"' && s[^1] == '"' ? s[1..^1] : s;

    /// <summary>NAME WORD: the last word apart.</summary>
    static (string Name, string Last) SplitLast(string rest)
    {
        rest = rest.Trim();
        var space = rest.LastIndexOfAny(new[] { ' ', '\t' });
        return space < 0 ? (rest, "") : (Unquote(rest[..space]), rest[(space + 1)..]);
    }

    /// <summary>Closes the window as the platform does when the app ends, and stops the UI thread.</summary>
    public void Dispose()
    {
        if (_disposed)
            return;
        _disposed = true;
        try
        {
            if (Window != null && Loop != null)
                Loop.Invoke(() =>
                {
                    Loop.AfterWork = null;
                    ((IWindow)Window).Deactivated();
                    ((IWindow)Window).Stopped();
                    ((IWindow)Window).Destroying();
                });
        }
        catch (Exception e)
        {
            Log($"[host] closing the window: {e.GetBaseException().Message}");
        }
        _windowScope?.Dispose();
        Loop?.Dispose();
        AppDomain.CurrentDomain.UnhandledException -= OnProcessCrash;
        if (IPlatformApplication.Current == this)
            IPlatformApplication.Current = null;
        lock (StartGate)
            if (_current == this)
                _current = null;
    }
}
