#if WINDOWS
using Microsoft.UI.Xaml.Media;
using MIRIVEL.Models;
using Microsoft.Maui.Handlers;
using WinRT.Interop;

namespace MIRIVEL.Platforms.Windows;

public static class Transaction
{
}
#endif
