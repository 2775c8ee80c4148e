// The constructor of ClientsPage.MetaRowTemplate, a repeat of the main line (ClientsPage.xaml.cs). Kept out of the build.
namespace MIRIVEL
{
    public partial class ClientsPage : ContentPage
    {
        public ClientsPage()
        {
            InitializeComponent();
        }
    }
}
