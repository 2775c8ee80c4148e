#if WINDOWS
using Microsoft.Maui.LifecycleEvents;
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml;
using MIRIVEL.Models;
using MIRIVEL.Services;
using Microsoft.Maui.Handlers;

namespace MIRIVEL.Platforms.Windows;

public static class Profile
{
}
#endif
