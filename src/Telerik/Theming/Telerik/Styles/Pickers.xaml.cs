namespace Telerik.Theming.Telerik.Styles
{
	[Microsoft.Maui.Controls.Xaml.XamlCompilation(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
	public partial class Pickers : Microsoft.Maui.Controls.ResourceDictionary
	{
	
	    /// <summary>
	    /// The buttons dictionary is merged before InitializeComponent, so picker styles that look
	    /// up button resources can resolve them while the XAML loads.
	    /// </summary>
	    public Pickers(Microsoft.Maui.Controls.ResourceDictionary buttons)
	    {
	        // Set up the dependency on the Buttons to pull in their shared resources.
			base.MergedDictionaries.Add(buttons);
	
	        // Calls the XamlC-generated code to merge in the resources from the .xaml file.
	        InitializeComponent();
	    }
	}
}
