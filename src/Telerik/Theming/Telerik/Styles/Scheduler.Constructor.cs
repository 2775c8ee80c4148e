/*
 * Declares a MAUI resource dictionary whose resources come from the compiled Scheduler.xaml
 * markup.
 */
namespace Telerik.Theming.Telerik.Styles
{
    /// <summary>
    /// Interaction logic for Scheduler.xaml
    /// </summary>
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePath("TelerikTheming\\Styles\\Telerik\\Scheduler.xaml")]
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class Scheduler : global::Microsoft.Maui
        .Controls.ResourceDictionary
    {
        
        /// <summary>
        /// LoadFromXaml fills this instance from the XAML tied to this type, so its resources exist
        /// once construction returns.
        /// </summary>
        public Scheduler() => global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(
            global::Telerik.Theming.Telerik.Styles.Scheduler
            ));
    }
}
