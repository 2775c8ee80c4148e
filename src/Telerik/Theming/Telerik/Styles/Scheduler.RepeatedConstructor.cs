/*
 * Builds a MAUI resource dictionary whose entries come from an associated XAML file, loaded into
 * each instance as it is constructed.
 */
using Microsoft.Maui.Controls;

namespace Telerik.Theming.Telerik.Styles
{
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Telerik\\Scheduler.xaml")]
    public partial class Scheduler : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        public Scheduler()
        {
            // The type argument selects which XAML is parsed into this dictionary.
            global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(global::Telerik.Theming.Telerik.Styles.Scheduler));
        }
    }
}
