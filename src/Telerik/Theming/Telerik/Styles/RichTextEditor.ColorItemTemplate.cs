/*
 * Builds, in code, the view for one color choice in the rich text editor toolbar: a grid sized per
 * device platform with two centered round borders. The inner border is filled from the bound item
 * itself, and the outer ring shows only while the enclosing ToolbarListItemView is selected.
 * LoadDataTemplate calls PlatformValue to size each border for Mac Catalyst, WinUI or all other
 * platforms.
 */
#pragma warning disable
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Telerik.Maui.Controls;
namespace Telerik.Theming.Telerik.Styles;
public partial class RichTextEditor : global::Microsoft.Maui.Controls.ResourceDictionary
{

private sealed class ColorItemTemplate {
	internal object LoadDataTemplate()
	{
		var platform = DeviceInfo.Platform;
		var grid = new Grid();
		// Platforms not matched here set no size request on the grid.
		if (platform == DevicePlatform.Android)
		{
			grid.WidthRequest = 48;
			grid.HeightRequest = 48;
		}
		else if (platform == DevicePlatform.iOS)
		{
			grid.WidthRequest = 44;
			grid.HeightRequest = 44;
		}
		else if (platform == DevicePlatform.MacCatalyst)
		{
			grid.WidthRequest = 22;
			grid.HeightRequest = 22;
		}
		else if (platform == DevicePlatform.WinUI)
		{
			grid.WidthRequest = 40;
			grid.HeightRequest = 40;
		}

		var selectionBorder = new RadBorder();
		selectionBorder.SetDynamicResource(RadBorder.BorderColorProperty, "RadBorderColor");
		selectionBorder.SetBinding(VisualElement.IsVisibleProperty,
			new Binding("IsSelected", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(ToolbarListItemView))));
		selectionBorder.WidthRequest = PlatformValue(30, 16, 24);
		selectionBorder.HeightRequest = PlatformValue(30, 16, 24);
		// The radius is half the width, so the ring is a circle: 30 gives 15, and Mac Catalyst's
		// 16 gives 8.
		selectionBorder.CornerRadius = new Thickness(PlatformValue(15, 8, 12));
		selectionBorder.BorderThickness = new Thickness(1);
		selectionBorder.HorizontalOptions = LayoutOptions.Center;
		selectionBorder.VerticalOptions = LayoutOptions.Center;
		// This is added before the swatch, so the swatch draws on top; the ring is 6 units wider,
		// leaving 3 on each side.
		grid.Children.Add(selectionBorder);

		var colorBorder = new RadBorder();
		// Binding.SelfPath binds to the item itself, so each item should be a color.
		colorBorder.SetBinding(VisualElement.BackgroundColorProperty, new Binding(Binding.SelfPath));
		colorBorder.WidthRequest = PlatformValue(24, 12, 20);
		colorBorder.HeightRequest = PlatformValue(24, 12, 20);
		colorBorder.CornerRadius = new Thickness(PlatformValue(12, 6, 10));
		colorBorder.BorderThickness = new Thickness(1);
		colorBorder.SetDynamicResource(RadBorder.BorderColorProperty, "RadBorderColor");
		colorBorder.HorizontalOptions = LayoutOptions.Center;
		colorBorder.VerticalOptions = LayoutOptions.Center;
		grid.Children.Add(colorBorder);

		return grid;
	}

	/// <summary>
	/// The platform is read on each call; Android, iOS and others get defaultValue, and on WinUI
	/// PlatformValue(30, 16, 24) returns 24.
	/// </summary>
	private static double PlatformValue(double defaultValue, double macCatalyst, double winUI)
	{
		var platform = DeviceInfo.Platform;
		if (platform == DevicePlatform.MacCatalyst)
		{
			return macCatalyst;
		}
		if (platform == DevicePlatform.WinUI)
		{
			return winUI;
		}
		return defaultValue;
	}
}
}
