// Stands in for the MAUI platform host (Android MainApplication / WinUI App) that loads the app:
// the platform's side of MAUI Essentials (Preferences, SecureStorage, DeviceDisplay, Launcher,
// Browser, FilePicker, MediaPicker, WebAuthenticator, MainThread), installed where the platform
// build of Essentials has them, through Essentials' internal SetDefault/SetCurrent.
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Authentication;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;

namespace MiriVel.Host;

/// <summary>Installs the platform implementations of the Essentials services the app uses.</summary>
public static class PlatformServices
{
    public static void Install(HostSession session, UiLoop loop, string dataDir)
    {
        Directory.CreateDirectory(dataDir);
        SetInternal(typeof(Preferences), "SetDefault", typeof(IPreferences), new FilePreferences(Path.Combine(dataDir, "preferences.json")));
        SetInternal(typeof(SecureStorage), "SetDefault", typeof(ISecureStorage), new FileSecureStorage(Path.Combine(dataDir, "secure_storage.json")));
        SetInternal(typeof(DeviceDisplay), "SetCurrent", typeof(IDeviceDisplay), new HostDeviceDisplay());
        SetInternal(typeof(Launcher), "SetDefault", typeof(ILauncher), new HostLauncher(session));
        SetInternal(typeof(Browser), "SetDefault", typeof(IBrowser), new HostBrowser(session));
        SetInternal(typeof(FilePicker), "SetDefault", typeof(IFilePicker), new HostFilePicker(session));
        SetInternal(typeof(MediaPicker), "SetDefault", typeof(IMediaPicker), new HostMediaPicker(session));
        SetInternal(typeof(WebAuthenticator), "SetDefault", typeof(IWebAuthenticator), new HostWebAuthenticator(session));
        // MainThread.BeginInvokeOnMainThread / IsMainThread: the UI loop.
        var setMainThread = typeof(MainThread).GetMethod("SetCustomImplementation", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
            ?? throw new MissingMethodException(typeof(MainThread).FullName, "SetCustomImplementation");
        setMainThread.Invoke(null, new object[] { (Func<bool>)(() => loop.IsUiThread), (Action<Action>)(a => loop.Post(a)) });
    }

    static void SetInternal(Type facade, string method, Type service, object implementation)
    {
        var m = facade.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { service }, null)
            ?? throw new MissingMethodException(facade.FullName, method);
        m.Invoke(null, new[] { implementation });
    }
}

/// <summary>A small JSON file of string values, written at each change (the platform's app settings store).</summary>
sealed class JsonFileStore
{
    readonly string _path;
    readonly object _gate = new();
    Dictionary<string, Dictionary<string, string>> _data;

    public JsonFileStore(string path)
    {
        _path = path;
        try
        {
            _data = File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(path))
                : null;
        }
        catch (JsonException)
        {
            _data = null;
        }
        _data ??= new();
    }

    public bool TryGet(string group, string key, out string value)
    {
        lock (_gate)
        {
            value = null;
            return _data.TryGetValue(group ?? "", out var g) && g.TryGetValue(key, out value);
        }
    }

    public void Set(string group, string key, string value)
    {
        lock (_gate)
        {
            if (!_data.TryGetValue(group ?? "", out var g))
                _data[group ?? ""] = g = new();
            g[key] = value;
            Save();
        }
    }

    public bool Remove(string group, string key)
    {
        lock (_gate)
        {
            if (!_data.TryGetValue(group ?? "", out var g) || !g.Remove(key))
                return false;
            Save();
            return true;
        }
    }

    public void Clear(string group)
    {
        lock (_gate)
        {
            if (_data.Remove(group ?? ""))
                Save();
        }
    }

    void Save()
    {
        var tmp = _path + ".tmp";
        File.WriteAllText(tmp, JsonSerializer.Serialize(_data, new JsonSerializerOptions { WriteIndented = true }));
        File.Move(tmp, _path, overwrite: true);
    }
}

/// <summary>Preferences kept in preferences.json under the data folder.</summary>
sealed class FilePreferences : IPreferences
{
    readonly JsonFileStore _store;

    public FilePreferences(string path) => _store = new JsonFileStore(path);

    public bool ContainsKey(string key, string sharedName = null) => _store.TryGet(sharedName, key, out _);

    public void Remove(string key, string sharedName = null) => _store.Remove(sharedName, key);

    public void Clear(string sharedName = null) => _store.Clear(sharedName);

    public void Set<T>(string key, T value, string sharedName = null)
    {
        if (value == null)
        {
            _store.Remove(sharedName, key);
            return;
        }
        string text = value switch
        {
            DateTime d => d.ToBinary().ToString(CultureInfo.InvariantCulture),
            DateTimeOffset o => o.ToString("O", CultureInfo.InvariantCulture),
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
            _ => value.ToString(),
        };
        _store.Set(sharedName, key, text);
    }

    public T Get<T>(string key, T defaultValue, string sharedName = null)
    {
        if (!_store.TryGet(sharedName, key, out var text) || text == null)
            return defaultValue;
        try
        {
            object value = typeof(T) switch
            {
                var t when t == typeof(string) => text,
                var t when t == typeof(bool) => bool.Parse(text),
                var t when t == typeof(int) => int.Parse(text, CultureInfo.InvariantCulture),
                var t when t == typeof(long) => long.Parse(text, CultureInfo.InvariantCulture),
                var t when t == typeof(double) => double.Parse(text, CultureInfo.InvariantCulture),
                var t when t == typeof(float) => float.Parse(text, CultureInfo.InvariantCulture),
                var t when t == typeof(DateTime) => DateTime.FromBinary(long.Parse(text, CultureInfo.InvariantCulture)),
                var t when t == typeof(DateTimeOffset) => DateTimeOffset.Parse(text, CultureInfo.InvariantCulture),
                _ => Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture),
            };
            return (T)value;
        }
        catch (FormatException)
        {
            return defaultValue;
        }
    }
}

/// <summary>SecureStorage kept in secure_storage.json under the data folder (the platform's keystore).</summary>
sealed class FileSecureStorage : ISecureStorage
{
    readonly JsonFileStore _store;

    /// <summary>
    /// Unlike MAUI's SecureStorage, which encrypts values with the platform keystore, this stub
    /// writes values as plain text to a JSON file.
    /// </summary>
    public FileSecureStorage(string path) => _store = new JsonFileStore(path);

    public Task<string> GetAsync(string key) => Task.FromResult(_store.TryGet(null, key, out var v) ? v : null);

    public Task SetAsync(string key, string value)
    {
        if (value == null)
            throw new ArgumentNullException(nameof(value));
        _store.Set(null, key, value);
        return Task.CompletedTask;
    }

    public bool Remove(string key) => _store.Remove(null, key);

    public void RemoveAll() => _store.Clear(null);
}

/// <summary>The main display: a 1920 x 1080 desktop screen.</summary>
sealed class HostDeviceDisplay : IDeviceDisplay
{
    /// <summary>
    /// This only stores the flag; unlike the platform DeviceDisplay, setting it does not keep the
    /// screen awake.
    /// </summary>
    public bool KeepScreenOn { get; set; }

    /// <summary>
    /// The stub always reports a fixed 1920 x 1080 landscape display at density 1.0 and 60 Hz,
    /// where MAUI reports the real screen.
    /// </summary>
    public DisplayInfo MainDisplayInfo => new(1920, 1080, 1.0, DisplayOrientation.Landscape, DisplayRotation.Rotation0, 60);

    /// <summary>
    /// Handlers are dropped here, so this event never fires, unlike MAUI, which raises it when the
    /// display changes.
    /// </summary>
    public event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged { add { } remove { } }
}

/// <summary>Opening an address in another app: prints it.</summary>
sealed class HostLauncher : ILauncher
{
    readonly HostSession _session;

    public HostLauncher(HostSession session) => _session = session;

    /// <summary>
    /// The stub always answers true, where MAUI answers whether some app can handle the address.
    /// </summary>
    public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);

    /// <summary>
    /// Nothing is opened in another app; the stub only hands the address to the session.
    /// </summary>
    public Task<bool> OpenAsync(Uri uri)
    {
        _session.Opened(uri.ToString());
        return Task.FromResult(true);
    }

    public Task<bool> OpenAsync(OpenFileRequest request)
    {
        _session.Opened(request?.File?.FullPath ?? "(no file)");
        return Task.FromResult(true);
    }

    /// <summary>
    /// This always gives true, since OpenAsync here never fails, unlike MAUI, which gives false
    /// when no app can open the address.
    /// </summary>
    public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
}

/// <summary>Opening an address in the browser: prints it.</summary>
sealed class HostBrowser : IBrowser
{
    readonly HostSession _session;

    public HostBrowser(HostSession session) => _session = session;

    public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
    {
        _session.Opened(uri.ToString());
        return Task.FromResult(true);
    }
}

/// <summary>The file dialog: answers with the file named beforehand by the <c>pick</c> command, else the user cancels.</summary>
sealed class HostFilePicker : IFilePicker
{
    readonly HostSession _session;

    public HostFilePicker(HostSession session) => _session = session;

    public Task<FileResult> PickAsync(PickOptions options = null) => Task.FromResult(_session.TakePickedFile("file picker"));

    /// <summary>
    /// The stub gives at most one file, the one named by pick, where the platform dialog lets the
    /// user choose several.
    /// </summary>
    public Task<IEnumerable<FileResult>> PickMultipleAsync(PickOptions options = null)
    {
        var file = _session.TakePickedFile("file picker");
        return Task.FromResult<IEnumerable<FileResult>>(file == null ? Array.Empty<FileResult>() : new[] { file });
    }
}

/// <summary>The photo/video picker: answers with the file named by <c>pick</c>; there is no camera.</summary>
sealed class HostMediaPicker : IMediaPicker
{
    readonly HostSession _session;

    public HostMediaPicker(HostSession session) => _session = session;

    public bool IsCaptureSupported => false;

    public Task<FileResult> PickPhotoAsync(MediaPickerOptions options = null) => Task.FromResult(_session.TakePickedFile("photo picker"));

    public Task<List<FileResult>> PickPhotosAsync(MediaPickerOptions options = null) => Many("photo picker");

    public Task<FileResult> PickVideoAsync(MediaPickerOptions options = null) => Task.FromResult(_session.TakePickedFile("video picker"));

    public Task<List<FileResult>> PickVideosAsync(MediaPickerOptions options = null) => Many("video picker");

    public Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException("This device has no camera.");

    public Task<FileResult> CaptureVideoAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException("This device has no camera.");

    Task<List<FileResult>> Many(string what)
    {
        var file = _session.TakePickedFile(what);
        return Task.FromResult(file == null ? new List<FileResult>() : new List<FileResult> { file });
    }
}

/// <summary>
/// The platform's sign-in browser: opens the address the app gives it, does not follow the
/// redirect, and gives back the properties of the redirect address (as the browser would once the
/// sign-in page sends it to the app's callback).
/// </summary>
sealed class HostWebAuthenticator : IWebAuthenticator
{
    readonly HostSession _session;

    public HostWebAuthenticator(HostSession session) => _session = session;

    public Task<WebAuthenticatorResult> AuthenticateAsync(WebAuthenticatorOptions options) => AuthenticateAsync(options, CancellationToken.None);

    public async Task<WebAuthenticatorResult> AuthenticateAsync(WebAuthenticatorOptions options, CancellationToken cancellationToken)
    {
        var url = options?.Url ?? throw new ArgumentNullException(nameof(options));
        // The Google account is the one the person named with pick; with none, Google's page asks.
        if (_session.TakePicked("Google account") is string email)
            url = new Uri(url + "&login_hint=" + Uri.EscapeDataString(email));
        _session.Opened(url.ToString());
        // The real authenticator shows a browser where the user signs in. The stub instead makes
        // one GET request and stops at the first redirect, whose address stands in for the
        // callback.
        using var handler = new HttpClientHandler { AllowAutoRedirect = false };
        using var http = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(30) };
        HttpResponseMessage response;
        try
        {
            response = await http.GetAsync(url, cancellationToken).ConfigureAwait(false);
        }
        catch (HttpRequestException e)
        {
            _session.Log($"[signin] could not open the sign-in page: {e.Message}");
            throw new TaskCanceledException("The sign-in page could not be opened.", e);
        }
        using (response)
        {
            var location = response.Headers.Location;
            if ((int)response.StatusCode is < 300 or >= 400 || location == null)
            {
                _session.Log($"[signin] the sign-in page answered {(int)response.StatusCode} without a redirect: the user cancelled");
                // A missing redirect gives TaskCanceledException, the same exception MAUI gives
                // when the user closes the sign-in page.
                throw new TaskCanceledException("The sign-in did not return to the app.");
            }
            if (!location.IsAbsoluteUri)
                location = new Uri(url, location);
            _session.Log($"[signin] returned to {location}");
            return new WebAuthenticatorResult(location, options.ResponseDecoder);
        }
    }
}
