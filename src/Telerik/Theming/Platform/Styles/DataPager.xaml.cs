using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Theming.Platform.Controls;

namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataPager : ResourceDictionary
    {
        public DataPager()
        {
            // Loads the compiled XAML resources; without this call the dictionary stays empty and
            // no pager styles apply.
            InitializeComponent();
        }

        private sealed partial class StyleHelper
        {
            /// <summary>
            /// Empty constructor; it holds no state.
            /// </summary>
            public StyleHelper()
            {
            }
        }
    }
}
