/*
 * Fetches app settings from the server when the shell is built, decrypts the payload and hands the
 * result to GlobalSettings. The constructor starts the download, which checks the HTTP status and
 * the response's own status field, then decrypts the data field with AesEncryption and parses it
 * as a dictionary. Any exception ends the load without further action.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;

namespace MIRIVEL
{
    public partial class AppShell : Microsoft.Maui.Controls.Shell
    {
        public static string jwt_token = string.Empty;
        /// <summary>
        /// Text is appended directly to this base, so it needs a trailing slash for the paths to
        /// join correctly.
        /// </summary>
        public static readonly string ApiBaseUrl = HostApp.Url("https://api.rental-service.example/api/");
        public static int app_version = 13;
        public static string App_Server_Url => AppData.base_url_api;

        public AppShell()
        {
            InitializeComponent();
            // The task is not awaited, so the constructor returns before the settings arrive.
            LoadAppSettings().ConfigureAwait(false);
        }


        private async Task LoadAppSettings()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // The current local time, down to seconds, makes each request URL different.
                    var response = await client.GetAsync(
                        $"{ApiBaseUrl}settings_api.php?d=" + DateTime.Now.ToString("yyyyMMddHmmss")
                    );

                    if (response.IsSuccessStatusCode)
                    {
                        var json = await response.Content.ReadAsStringAsync();
                        var result = JsonSerializer.Deserialize<ApiSettingsResponse>(json);

                        // Settings are stored only when the status is exactly "success" and data
                        // is present.
                        if (result?.status == "success" && result.data != null)
                        {
                            // Decode AES data
                            var decryptedJson = AesEncryption.Decrypt(result.data.ToString());

                            // Deserialize decrypted JSON
                            var settings = JsonSerializer.Deserialize<Dictionary<string, object>>(decryptedJson);

                            if (settings != null)
                            {
                                GlobalSettings.SetSettings(settings);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The property names are lowercase because System.Text.Json matches names case-sensitively
        /// by default, so they must match the response's JSON keys.
        /// </summary>
        private class ApiSettingsResponse
        {
            public string status { get; set; }
            public string data { get; set; }
        }


    }
}
