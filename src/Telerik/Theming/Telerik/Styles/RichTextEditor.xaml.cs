/*
 * Builds the visual for one color swatch in the rich text editor's color picker: a fixed-size grid
 * holding a ring border and a filled inner circle, both bound to the item's color. The ring is
 * shown only while the enclosing ToolbarListItemView reports IsSelected. Every size comes from
 * ByPlatform, which picks one of five values by the running device platform.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;
namespace Telerik.Theming.Telerik.Styles
{
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Telerik\\RichTextEditor.xaml")]
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class RichTextEditor : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class ColorPickerItemTemplate
        {
            internal object LoadDataTemplate()
            {
                var grid = new Grid();
                // On Android the cell is 48 by 48, while -1 leaves the size unset on platforms not
                // matched.
                grid.WidthRequest = ByPlatform(-1, 48, 44, 22, 40);
                grid.HeightRequest = ByPlatform(-1, 48, 44, 22, 40);

                var selectionBorder = new RadBorder();
                // Binding "." takes the data item itself, so each item is expected to be a color.
                selectionBorder.SetBinding(RadBorder.BorderColorProperty, new Binding("."));
                selectionBorder.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IsSelected", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(ToolbarListItemView))));
                selectionBorder.WidthRequest = ByPlatform(30, 30, 30, 16, 24);
                selectionBorder.HeightRequest = ByPlatform(30, 30, 30, 16, 24);
                // A corner radius of half the width, here 15 for a 30-wide border, turns the
                // square border into a circle.
                selectionBorder.CornerRadius = new Thickness(ByPlatform(15, 15, 15, 8, 12));
                selectionBorder.BorderThickness = new Thickness(1);
                selectionBorder.HorizontalOptions = LayoutOptions.Center;
                selectionBorder.VerticalOptions = LayoutOptions.Center;
                // Added before the inner circle, so the ring is drawn beneath it; a 30-wide ring
                // around a 24-wide swatch leaves a 3-unit visible band on each side.
                grid.Children.Add(selectionBorder);

                var colorBorder = new RadBorder();
                colorBorder.SetBinding(VisualElement.BackgroundColorProperty, new Binding("."));
                colorBorder.WidthRequest = ByPlatform(24, 24, 24, 12, 20);
                colorBorder.HeightRequest = ByPlatform(24, 24, 24, 12, 20);
                colorBorder.CornerRadius = new Thickness(ByPlatform(12, 12, 12, 6, 10));
                colorBorder.BorderThickness = new Thickness(0);
                colorBorder.BorderColor = Colors.Transparent;
                colorBorder.HorizontalOptions = LayoutOptions.Center;
                colorBorder.VerticalOptions = LayoutOptions.Center;
                grid.Children.Add(colorBorder);

                return grid;
            }

            private static double ByPlatform(double other, double android, double iOS, double macCatalyst, double winUI)
            {
                // Platforms are checked in a fixed order, and any platform not matched returns the
                // first argument.
                var platform = DeviceInfo.Platform;
                if (platform == DevicePlatform.Android)
                    return android;
                if (platform == DevicePlatform.iOS)
                    return iOS;
                if (platform == DevicePlatform.MacCatalyst)
                    return macCatalyst;
                if (platform == DevicePlatform.WinUI)
                    return winUI;
                return other;
            }
        }
    }
}
