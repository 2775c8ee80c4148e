/*
 * Android application class that routes unhandled Android exceptions to BootstrapExceptionReporter
 * and builds the MAUI app from MauiProgram.
 */
using Android.App;
using Android.Content.Res;
using Android.Runtime;

namespace MiriVel;

// You can specify additional application information in this attribute.
[Application(ManageSpaceActivity =typeof(StorageManagerActivity),UsesCleartextTraffic = true)]
public class MainApplication : MauiApplication {
	public MainApplication(IntPtr handle, JniHandleOwnership ownership)
		: base(handle, ownership) {
		// The empty catch stops a reporting failure from throwing again inside the crash handler.
		AndroidEnvironment.UnhandledExceptionRaiser += (_, e) => {
			try {
				BootstrapExceptionReporter.Report("MainApplication", e.Exception);
			}
			catch {
			}
		};
	}

	protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
}
