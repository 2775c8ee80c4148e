/*
 * Builds, in code, the view for an item that shows no color: a fixed-size grid with a circular
 * ring and a smaller transparent circle crossed by a diagonal bar. The ring is visible only while
 * the enclosing ToolbarListItemView is selected. Every size comes from PlatformValue, which reads
 * the current device platform each time it is called. Border and bar colors use the
 * "RadBorderColor" dynamic resource, so they follow theme changes.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;

namespace Telerik.Theming.Telerik.Styles
{
	public partial class RichTextEditor: global::Microsoft.Maui.Controls.ResourceDictionary
	{
		private sealed partial class NoColorItemTemplate
		{
			internal object LoadDataTemplate()
			{
				var grid = new global::Microsoft.Maui.Controls.Grid();
				// On platforms not listed, -1 is passed, which MAUI treats as no requested size.
				grid.WidthRequest = PlatformValue(-1d, android: 48d, iOS: 44d, macCatalyst: 22d, winUI: 40d);
				grid.HeightRequest = PlatformValue(-1d, android: 48d, iOS: 44d, macCatalyst: 22d, winUI: 40d);

				var selectionBorder = new global::Telerik.Maui.Controls.RadBorder();
				selectionBorder.SetDynamicResource(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, "RadBorderColor");
				// The binding walks up the visual tree to the nearest ToolbarListItemView and
				// mirrors its IsSelected property onto this ring's visibility.
				selectionBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding(
					"IsSelected",
					source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(global::Telerik.Maui.Controls.ToolbarListItemView))));
				selectionBorder.WidthRequest = PlatformValue(30d, macCatalyst: 16d, winUI: 24d);
				selectionBorder.HeightRequest = PlatformValue(30d, macCatalyst: 16d, winUI: 24d);
				// The radius is half the size (30→15, 16→8, 24→12), which makes the ring a circle,
				// so change both together.
				selectionBorder.CornerRadius = new global::Microsoft.Maui.Thickness(PlatformValue(15d, macCatalyst: 8d, winUI: 12d));
				selectionBorder.BorderThickness = new global::Microsoft.Maui.Thickness(1);
				selectionBorder.HorizontalOptions = LayoutOptions.Center;
				selectionBorder.VerticalOptions = LayoutOptions.Center;
				grid.Children.Add(selectionBorder);

				var swatchBorder = new global::Telerik.Maui.Controls.RadBorder();
				swatchBorder.WidthRequest = PlatformValue(24d, macCatalyst: 12d, winUI: 20d);
				swatchBorder.HeightRequest = PlatformValue(24d, macCatalyst: 12d, winUI: 20d);
				// Half of the swatch size, as with the ring above.
				swatchBorder.CornerRadius = new global::Microsoft.Maui.Thickness(PlatformValue(12d, macCatalyst: 6d, winUI: 10d));
				swatchBorder.BorderThickness = new global::Microsoft.Maui.Thickness(1);
				swatchBorder.SetDynamicResource(global::Telerik.Maui.Controls.RadBorder.BorderColorProperty, "RadBorderColor");
				swatchBorder.BackgroundColor = Colors.Transparent;
				swatchBorder.HorizontalOptions = LayoutOptions.Center;
				swatchBorder.VerticalOptions = LayoutOptions.Center;

				var strikeLine = new global::Telerik.Maui.Controls.RadBorder();
				strikeLine.SetDynamicResource(VisualElement.BackgroundColorProperty, "RadBorderColor");
				strikeLine.HeightRequest = 2;
				// A bar 2 units high, turned -45 degrees, draws the slash that marks the empty
				// swatch.
				strikeLine.Rotation = -45;
				swatchBorder.Content = strikeLine;
				grid.Children.Add(swatchBorder);

				return grid;
			}

			/// <summary>
			/// Picks the argument for the current platform, or the fallback when that argument is
			/// null. For example, on Android, PlatformValue(30d, macCatalyst: 16d, winUI: 24d)
			/// returns 30.
			/// </summary>
			private static double PlatformValue(double fallback, double? android = null, double? iOS = null, double? macCatalyst = null, double? winUI = null)
			{
				var platform = DeviceInfo.Platform;
				if (platform == DevicePlatform.Android && android.HasValue)
					return android.Value;
				if (platform == DevicePlatform.iOS && iOS.HasValue)
					return iOS.Value;
				if (platform == DevicePlatform.MacCatalyst && macCatalyst.HasValue)
					return macCatalyst.Value;
				if (platform == DevicePlatform.WinUI && winUI.HasValue)
					return winUI.Value;
				return fallback;
			}
		}
	}
}
