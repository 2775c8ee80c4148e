using Microsoft.Extensions.Logging;
using MIRIVEL.Services;

namespace MIRIVEL
{
    public static class MauiProgram
    {
        public static MauiApp CreateMauiApp()
        {
            var builder = MauiApp.CreateBuilder();
            builder.UseMauiApp<App>();
            builder.ConfigureFonts(fonts =>
            {
                fonts.AddFont("Rowdies-Regular.ttf", "Rowdies");
                fonts.AddFont("OpenSans-Italic.ttf", "OpenSansItalic");
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
                fonts.AddFont("Jost-VariableFont_wght.ttf", "JostVariableFont");
                fonts.AddFont("Jost-Italic-VariableFont_wght.ttf", "JostVariableFontItalic");
                fonts.AddFont("FluentUI-System-Icons-Resizable.ttf", "FluentUIIcons");
                fonts.AddFont("Roboto-Black.ttf", "RobotoBlack");
                fonts.AddFont("Roboto-Bold.ttf", "RobotoBold");
                fonts.AddFont("Roboto-Medium.ttf", "RobotoMedium");
                fonts.AddFont("Roboto-Regular.ttf", "RobotoRegular");
                fonts.AddFont("Roboto-SemiBold.ttf", "RobotoSemibold");
                fonts.AddFont("FeatherIcons.ttf", "FeatherIcons");
            });

            builder.Services.AddSingleton<ApiService>();
            builder.Services.AddTransient<MaintenanceService>();
            builder.Services.AddTransient<LogoutService>();
            builder.Services.AddSingleton<AIService>();
            builder.Services.AddTransient<AIChatService>();

            builder.ConfigureMauiHandlers(handlers =>
            {
            });

#if DEBUG
            builder.Logging.AddDebug();
            builder.Logging.AddEventSourceLogger();
#endif

            return builder.Build();
        }
    }
}
