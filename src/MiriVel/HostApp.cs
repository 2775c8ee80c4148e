namespace MIRIVEL
{
    /// <summary>
    /// The app's server addresses. MIRIVEL_SERVER (an origin such as http://127.0.0.1:5080), when
    /// set, points every address the code names at that server, keeping the address's path.
    /// </summary>
    public static class HostApp
    {
        private static readonly string Server = Environment.GetEnvironmentVariable("MIRIVEL_SERVER")?.TrimEnd('/');
        private static string apiBaseUrl = "https://rentals.example";

        public static string ApiBaseUrl { get => apiBaseUrl; set => apiBaseUrl = Url(value); }

        public static string AdminWebBaseUrl { get; set; }

        public static string Url(string address)
        {
            if (string.IsNullOrEmpty(Server))
                return address;
            int scheme = address.IndexOf("://");
            int path = scheme < 0 ? -1 : address.IndexOf('/', scheme + 3);
            return Server + (path < 0 ? "" : address.Substring(path));
        }
    }

    public static class AppData
    {
        public static string base_url_api => HostApp.ApiBaseUrl + "/api/";
    }

    public static class Config
    {
        public static string BASE_URL => AppData.base_url_api;
    }
}
