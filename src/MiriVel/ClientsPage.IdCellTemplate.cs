/*
 * Creates the clients page's Id cell: a tail-truncating, vertically centred label bound to Id.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace MIRIVEL
{
	public partial class ClientsPage : ContentPage
	{
		private static object LoadIdTemplate()
		{
			var idLabel = new Label
			{
				LineBreakMode = LineBreakMode.TailTruncation,
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(3d)
			};
			// The path is resolved against the label's binding context once one is set.
			idLabel.SetBinding(Label.TextProperty, "Id");
			return idLabel;
		}
	}
}
