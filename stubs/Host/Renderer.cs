// Stands in for the MAUI platform host (Android MainApplication / WinUI App) that loads the app:
// the platform's application and window handlers (which give MAUI its MauiContext), the platform's
// alert dialogs, and the renderer's part of Shell: creating the page of the current route and
// sending appearing/disappearing as the platform's Shell renderer does.
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Internals;

namespace MiriVel.Host;

/// <summary>The platform handler of the Application and of the Window: it carries the MauiContext.</summary>
sealed class HostElementHandler : IElementHandler
{
    public HostElementHandler(IMauiContext context) => MauiContext = context;

    public object PlatformView => this;

    public IElement VirtualView { get; private set; }

    public IMauiContext MauiContext { get; private set; }

    public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;

    public void SetVirtualView(IElement view) => VirtualView = view;

    public void UpdateValue(string property) { }

    public void Invoke(string command, object args = null) { }

    public void DisconnectHandler() => VirtualView = null;
}

/// <summary>A dialog the app asked for with DisplayAlert / DisplayActionSheet / DisplayPromptAsync.</summary>
public sealed class HostDialog
{
    internal Action<string> Answer;

    public string Kind { get; internal set; }

    public string Title { get; internal set; }

    public string Message { get; internal set; }

    /// <summary>The button captions, in the order shown.</summary>
    public IReadOnlyList<string> Buttons { get; internal set; }

    /// <summary>The text typed into a prompt.</summary>
    public string Input { get; set; }

    public bool HasInput { get; internal set; }
}

/// <summary>
/// The app's services as the platform's MauiContext sees them, plus the platform's alert dialogs
/// (MAUI asks for them as keyed services of the window's context).
/// </summary>
sealed class HostServices : IServiceProvider, IKeyedServiceProvider
{
    const string AlertKey = "Microsoft.Maui.Controls.DisplayAlert";
    const string ActionSheetKey = "Microsoft.Maui.Controls.DisplayActionSheet";
    const string PromptKey = "Microsoft.Maui.Controls.DisplayPrompt";
    readonly IServiceProvider _inner;
    readonly HostSession _session;

    public HostServices(IServiceProvider inner, HostSession session)
    {
        _inner = inner;
        _session = session;
    }

    public object GetService(Type serviceType) => _inner.GetService(serviceType);

    public object GetKeyedService(Type serviceType, object serviceKey)
    {
        if (serviceKey is string key)
        {
            if (key == AlertKey && serviceType == typeof(Func<Page, AlertArguments, Task<bool>>))
                return (Func<Page, AlertArguments, Task<bool>>)Alert;
            if (key == ActionSheetKey && serviceType == typeof(Func<Page, ActionSheetArguments, Task<string>>))
                return (Func<Page, ActionSheetArguments, Task<string>>)ActionSheet;
            if (key == PromptKey && serviceType == typeof(Func<Page, PromptArguments, Task<string>>))
                return (Func<Page, PromptArguments, Task<string>>)Prompt;
        }
        return (_inner as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey);
    }

    public object GetRequiredKeyedService(Type serviceType, object serviceKey)
        => GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"No service for type '{serviceType}' with key '{serviceKey}'.");

    Task<bool> Alert(Page page, AlertArguments args)
    {
        var done = new TaskCompletionSource<bool>();
        var buttons = new List<string>();
        if (!string.IsNullOrEmpty(args.Accept))
            buttons.Add(args.Accept);
        buttons.Add(args.Cancel);
        _session.OpenDialog(new HostDialog
        {
            Kind = "Alert",
            Title = args.Title,
            Message = args.Message,
            Buttons = buttons,
            Answer = b => done.TrySetResult(args.Accept != null && b == args.Accept),
        });
        return done.Task;
    }

    Task<string> ActionSheet(Page page, ActionSheetArguments args)
    {
        var done = new TaskCompletionSource<string>();
        var buttons = new List<string>();
        if (!string.IsNullOrEmpty(args.Destruction))
            buttons.Add(args.Destruction);
        buttons.AddRange(args.Buttons ?? Enumerable.Empty<string>());
        if (!string.IsNullOrEmpty(args.Cancel))
            buttons.Add(args.Cancel);
        _session.OpenDialog(new HostDialog
        {
            Kind = "Choices",
            Title = args.Title,
            Buttons = buttons,
            Answer = b => done.TrySetResult(b),
        });
        return done.Task;
    }

    Task<string> Prompt(Page page, PromptArguments args)
    {
        var done = new TaskCompletionSource<string>();
        HostDialog dialog = null;
        dialog = new HostDialog
        {
            Kind = "Prompt",
            Title = args.Title,
            Message = args.Message,
            Buttons = new List<string> { args.Accept, args.Cancel },
            Input = args.InitialValue ?? "",
            HasInput = true,
            Answer = b => done.TrySetResult(b == args.Accept ? dialog.Input : null),
        };
        _session.OpenDialog(dialog);
        return done.Task;
    }
}

/// <summary>
/// The renderer's part: keeps the shown page in step with the window and its Shell. When the
/// current route changes, it creates that route's page (as the platform's Shell renderer does,
/// through the ShellContent) and sends disappearing to the old page and appearing to the new one.
/// </summary>
sealed class Renderer
{
    readonly HostSession _session;
    object _failedContent;
    Page _shown;

    public Renderer(HostSession session) => _session = session;

    public Page Shown => _shown;

    /// <summary>Looks at the window and shows what it holds now. Runs on the UI thread after each work item.</summary>
    public void Sync()
    {
        var window = _session.Window;
        if (window == null)
            return;
        var page = Resolve(window);
        if (page == _shown)
            return;
        var old = _shown;
        _shown = page;
        old?.SendDisappearing();
        if (page == null)
            return;
        page.IsPlatformEnabled = true;
        _session.Log($"[page] {Describe(page)}");
        page.SendAppearing();
    }

    public static string RouteOf(Page page)
    {
        if (Shell.Current is Shell shell)
            try { return shell.CurrentState?.Location?.ToString(); } catch { }
        return null;
    }

    public static string Describe(Page page)
    {
        var route = RouteOf(page);
        var title = string.IsNullOrWhiteSpace(page.Title) ? "" : $" \"{page.Title}\"";
        return route == null ? $"{page.GetType().Name}{title}" : $"{page.GetType().Name}{title} at {route}";
    }

    Page Resolve(Window window)
    {
        var modal = window.Navigation?.ModalStack;
        return modal != null && modal.Count > 0 ? Top(modal[modal.Count - 1]) : Top(window.Page);
    }

    /// <summary>The page a person sees inside this one (the Shell's current content, a navigation page's top ...).</summary>
    Page Top(Page page)
    {
        switch (page)
        {
            case null:
                return null;
            case Shell shell:
                {
                    var shellContent = shell.CurrentItem?.CurrentItem?.CurrentItem;
                    if (shellContent == null)
                        return null;
                    var controller = (IShellContentController)shellContent;
                    if (_failedContent != null && _failedContent != shellContent)
                        _failedContent = null;
                    if (controller.Page == null && _failedContent == null)
                    {
                        try
                        {
                            // As the platform's Shell renderer does when it shows a route.
                            controller.GetOrCreateContent();
                        }
                        catch (Exception e)
                        {
                            _failedContent = shellContent;
                            _session.Crash(e, $"creating the page of route '{shellContent.Route}'");
                        }
                    }
                    Page current = null;
                    try { current = shell.CurrentPage; } catch { }
                    return current ?? controller.Page;
                }
            case NavigationPage nav:
                return nav.CurrentPage == null ? nav : Top(nav.CurrentPage);
            case FlyoutPage flyout:
                return flyout.Detail == null ? flyout : Top(flyout.Detail);
            case TabbedPage tabs:
                return tabs.CurrentPage == null ? tabs : Top(tabs.CurrentPage);
            default:
                return page;
        }
    }
}
