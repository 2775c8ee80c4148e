// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// Start-up hooks: the builder extension and the licence call. Neither checks or unlocks anything.

using Microsoft.Maui.Hosting;

namespace Telerik.Maui.Controls.Compatibility
{
    public static class AppHostBuilderExtensions
    {
        /// <summary>
        /// The stand-in controls need no handlers or services, so this returns the builder as it is.
        /// </summary>
        public static MauiAppBuilder UseTelerik(this MauiAppBuilder builder)
        {
            return builder;
        }
    }
}

namespace Telerik.Licensing
{
    public static class RadLicense
    {
        /// <summary>Accepts any key and does nothing: there is no licence to check.</summary>
        public static void Register(string licenseKey)
        {
        }
    }
}
