/*
 * Defines a MAUI resource dictionary whose entries come from its paired, build-time compiled XAML;
 * constructing an instance loads them.
 */
#pragma warning disable CS0108

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;

using Telerik.Maui.Converters;


using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Compatibility;








namespace Telerik.Theming.Telerik.Styles
{
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class Rating : global::Microsoft.Maui.Controls.ResourceDictionary
    {
      			public Rating()
  			{
    				// Fills this dictionary from the XAML markup, so merging an instance brings in
    				// its resources.
    				this.InitializeComponent();
  			}
    }
}
