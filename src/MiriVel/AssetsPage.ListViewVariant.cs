/*
 * Sets up the assets page so its list view shows each item's Status as one small, truncated,
 * centred label.
 */
using System.Dynamic;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;

namespace MIRIVEL;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AssetsPage : ContentPage
{
	public AssetsPage()
	{
		InitializeComponent();
		// Runs after InitializeComponent, because assetsListView is only assigned once the XAML
		// layout is built.
		LoadDashboardAssets();
	}

	private void LoadDashboardAssets()
	{
		assetsListView.ItemTemplate = new DataTemplate(() => {
			var label = new Label();
			// Bound by name, so items without a Status property show blank text.
			label.SetBinding(Label.TextProperty, "Status");
			label.LineBreakMode = LineBreakMode.TailTruncation;
			label.VerticalOptions = LayoutOptions.Center;
			label.Margin = new Thickness(3);
			label.FontSize = 12;
				
			return label;
		});
	}
}
