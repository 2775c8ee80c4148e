#pragma warning disable

namespace Telerik.Theming.Telerik.Styles {
    
    
    /// <summary>
    /// Defines the Scheduler
    /// </summary>
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Telerik\\Scheduler.xaml")]
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class Scheduler : global::Microsoft.Maui.Controls.ResourceDictionary {
    }
}
