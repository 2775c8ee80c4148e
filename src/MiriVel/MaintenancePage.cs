namespace MIRIVEL
{
    /// <summary>Shown instead of the app while the server is under maintenance.</summary>
    public class MaintenancePage : ContentPage
    {
        public MaintenancePage()
        {
            Content = new Label
            {
                Text = "The system is under maintenance. Please try again later.",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
        }
    }
}
