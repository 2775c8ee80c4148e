/*
 * Partial resource dictionary whose constructor loads the resources declared in its paired XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;

namespace Telerik.Theming.Telerik.Styles;

public partial class Expander : ResourceDictionary
{
	public Expander()
	{
		this.InitializeComponent();
	}
}
