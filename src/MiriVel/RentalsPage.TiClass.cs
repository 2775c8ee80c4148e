namespace MIRIVEL;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Telerik.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;
using Microsoft.Maui;
public partial class RentalsPage : ContentPage {
    private sealed partial class ti {
    }
}
