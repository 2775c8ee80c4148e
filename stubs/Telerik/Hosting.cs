// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// The licence call, which checks or unlocks nothing.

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
