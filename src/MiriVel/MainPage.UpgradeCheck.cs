/*
 * Asks an update endpoint for the newest version and, if it is higher than the running app's
 * version, shows a popup whose Download button opens a download link.
 */
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Networking;
using Telerik.Maui.Controls.Compatibility;
using Newtonsoft.Json;


namespace MIRIVEL;

public partial class MainPage : ContentPage
{
    
    
    public async Task<bool> UpgradeRequired()
    {
        try
        {
            using (HttpClient client = new HttpClient())
            {

                var url = HostApp.Url("https://updates.example/api/update_required.php");
                string responseData = await client.GetStringAsync(url);
                dynamic result = JsonConvert.DeserializeObject(responseData);
                // The parsed JSON is dynamic, so this comparison is bound at run time against
                // AppShell.app_version.
                if (result?.version > AppShell.app_version)
                {
                    SharedPopup.Show("New version is available download now!", true, async () =>  {
                        // The Guid is created when the button's action runs, so each tap builds a
                        // different query string.
                        await Launcher.Default.OpenAsync(new Uri(GlobalSettings.Get("app_download_url_windows", $"https://downloads.example/download/app.zip?guid={Guid.NewGuid()}")));
                    }, "Download");
                }
            }
        }
        catch (Exception e)
        {
            // Network or parsing errors end up here, and no popup is shown.
            return false;
        }

        return false;
    }
}
