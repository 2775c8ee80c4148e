using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Diagnostics;

namespace Telerik.Theming.Platform.Styles
{
	[Microsoft.Maui.Controls.Xaml.XamlCompilation(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
	[XamlFilePath("TelerikTheming\\Styles\\Platform\\DataGrid.xaml")]
	public partial class DataGrid : ResourceDictionary
	{
	}
}
