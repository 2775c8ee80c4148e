using Microsoft.Extensions.Logging;

#if ANDROID
using Android.Gms.Ads;
#endif

#if IOS
using Google.MobileAds;
#endif


namespace MIRIVEL;

using Telerik.Maui.Controls.Compatibility;
public static class MauiProgram
{

    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder.UseTelerik()
            .UseMauiApp<App>()
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
                fonts.AddFont("TelerikFont.ttf", "TelerikFont");
            });

        return builder.Build();
    }
}
