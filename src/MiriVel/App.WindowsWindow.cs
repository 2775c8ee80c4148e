using System;
using System.Threading;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.UI.Windowing;
using WinRT.Interop;

namespace MIRIVEL
{
    public partial class App : Application
    {
        /// <summary>
        /// Holds the named mutex taken in CreateWindow, and the static field keeps its handle open
        /// while the process runs.
        /// </summary>
        private static Mutex appMutex;

        public App()
        {
            InitializeComponent();
            Application.Current.UserAppTheme = AppTheme.Light;
        }

        protected override Window CreateWindow(IActivationState activationState)
        {
            var window = new Window(new AppShell());
            window.Width = 600;
            window.Height = 800;

            // Runs once the platform window exists, because the handler's native WinUI window is
            // needed to reach its AppWindow.
            window.Created += (s, e) =>
            {
                var nativeWindow = (Microsoft.UI.Xaml.Window)window.Handler.PlatformView;
                var appWindow = AppWindow.GetFromWindowId(
                    Microsoft.UI.Win32Interop.GetWindowIdFromWindow(WindowNative.GetWindowHandle(nativeWindow)));

                // The overlapped presenter gives a normal framed window, and the check below
                // applies its settings only when the cast succeeds.
                appWindow.SetPresenter(AppWindowPresenterKind.Overlapped);

                if (appWindow.Presenter is OverlappedPresenter presenter)
                {
                    presenter.IsMaximizable = false;
                }

                if (nativeWindow.Content is Microsoft.UI.Xaml.FrameworkElement content)
                {
                    content.RequestedTheme = Microsoft.UI.Xaml.ElementTheme.Dark;
                }
            };

            // createdNew is false when this name already exists, so a second instance exits with
            // code 0 before its window is returned.
            appMutex = new Mutex(true, "MiriVelAppMutex", out bool createdNew);
            if (!createdNew)
            {
                Environment.Exit(0);
            }

            return window;
        }
    }
}
