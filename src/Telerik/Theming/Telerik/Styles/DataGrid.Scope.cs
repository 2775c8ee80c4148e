#pragma warning disable CS0105 // Dupicate using
using System.Runtime.CompilerServices;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;

namespace Telerik.Theming.Telerik.Styles {
	public partial class DataGrid : global::Microsoft.Maui.Controls.ResourceDictionary {
		
		private sealed partial class Scope {
			public Scope () {
			}
		}
	}
}
