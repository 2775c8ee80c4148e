// The constructor of DataPager: it calls an InitializeComponent that exists nowhere (no DataPager.xaml). Kept out of the build.
namespace Telerik.Theming.Platform.Styles
{
    public partial class DataPager : ResourceDictionary
    {
        public DataPager()
        {
            // Loads the compiled XAML resources; without this call the dictionary stays empty and
            // no pager styles apply.
            InitializeComponent();
        }
    }
}
