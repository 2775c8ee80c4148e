#pragma warning disable
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
namespace Telerik.Theming.Telerik.Styles
{
	[global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
	[global::Microsoft.Maui.Controls.Xaml.XamlFilePath("TelerikTheming\\Styles\\Telerik\\DataGrid.xaml")]
	public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		private sealed partial class bv
		{
			public bv()
			{
			}
		}
	}
}
