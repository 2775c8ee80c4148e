/*
 * Fetches HTML for a map view from a server each time the page appears and shows it in a web view,
 * with the page title set from localized text. A busy indicator covers the request, and any
 * exception hides it and shows an error popup instead. Hovering over an image scales it up, and
 * leaving scales it back.
 */
using Microsoft.Maui.Controls;
using System;
using System.Net.Http;
using MIRIVEL;

namespace MIRIVEL
{
    public partial class MapViewPage : ContentPage
    {
        public MapViewPage()
        {
            InitializeComponent();
            // Binding to the page itself lets the XAML bindings resolve against this page's
            // members.
            this.BindingContext = this;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            TitlePageView.TitleText = Lang.Get("pagetitle_Mapview");
            // MAPView is async void, so OnAppearing returns before the request finishes, and every
            // appearance starts a new fetch.
            MAPView();
        }

        private async void MAPView()
        {            
            

            BusyIndicator.Show(true);

            string server_html = "";
         

            try
            {
                using (HttpClient client = new HttpClient())
                {

                    try
                    {

                        // Escaping keeps characters such as + or & in the token from splitting the
                        // query string.
                        var encodedToken1 = Uri.EscapeDataString(AppShell.jwt_token);
                        var baseUrl = HostApp.Url("https://mapservice.example/api/map_view.php");
                        var apiUrl = baseUrl + "?token=" + encodedToken1;

                        Console.WriteLine("URL " + baseUrl);

                        System.Net.Http.HttpResponseMessage response = await client.GetAsync(apiUrl);
                        // A non-success status throws nothing, so server_html stays empty and the
                        // web view is given an empty page.
                        if (response.IsSuccessStatusCode)
                        {
                            server_html = await response.Content.ReadAsStringAsync();
                        }
                       
                    }
                    catch (Exception ex)
                    {
                        BusyIndicator.Show(false);
                        SharedPopup.Show("Error 1 : " + ex.Message, true, null, "Close");

                        // Returning skips the web view update, so whatever the view showed before
                        // stays in place.
                        return;

                    }





                }
            }
            catch (Exception ex)
            {
                BusyIndicator.Show(false);
                SharedPopup.Show("Error 2 : " + ex.Message, true, null, "Close");

                return;

            }


            BusyIndicator.Show(false);


            var urlSource = new HtmlWebViewSource();
            urlSource.Html = server_html;
            MyWebView.Source = urlSource;



        }

        private async void OnDashBoardClicked(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("///menu");
        }

        private async void OnPointerEntered(object sender, PointerEventArgs e)
        {
            // The type check means only Image senders are animated and other senders are ignored.
            if (sender is Image btn)
                await btn.ScaleTo(1.2, 100, Easing.CubicOut);
        }

        private async void OnPointerExited(object sender, PointerEventArgs e)
        {
            if (sender is Image btn)
                await btn.ScaleTo(1, 100, Easing.CubicIn);
        }
    }
}
