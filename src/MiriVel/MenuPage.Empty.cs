using Microsoft.Maui.Controls;

namespace MIRIVEL;

public partial class MenuPage : ContentPage
{
}
