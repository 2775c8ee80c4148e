/*
 * Picks the first window at startup by synchronously asking MaintenanceService whether maintenance
 * mode is on. If it is, a MaintenancePage is shown. Otherwise the API and admin web base URLs on
 * HostApp are set and AppShell is shown.
 */
using MIRIVEL.Services;

namespace MIRIVEL
{
    public partial class App : Application
    {
        public static bool IsAppConnected { get; set; }

        public App()
        {
            InitializeComponent();
        }

        public static TreeViewItem PerdiemTree;
        public static TreeViewItem ClaimTree;
        public static TreeViewItem ClaimBatchTree;
        public static TreeViewItem PaymentTree;
        public static TreeViewItem IncomeTree;

        protected override Window CreateWindow(IActivationState activationState)
        {
            var maintenanceService = new MaintenanceService();
            try
            {
                // Task.Run runs the async check off the calling thread, so blocking here does not
                // wait on a context the awaited call may need to resume on.
                bool ismaintenanceMode = Task.Run(() => maintenanceService.GetMaintenanceStatusAsync()).GetAwaiter().GetResult();
                if (ismaintenanceMode)
                {
                    var maintenancePage = new MaintenancePage();
                    return new Window(maintenancePage);
                }
                else
                {
                    // The URLs are assigned only here, before AppShell is built; the maintenance
                    // paths never assign them.
                    HostApp.ApiBaseUrl = "https://rentals.example";
                    HostApp.AdminWebBaseUrl = "https://rentals.example";
                    return new Window(new AppShell());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error reading Maintenance Mode: {ex.Message}");
            }
            // When the status check throws, the maintenance page is shown so a window is still created.
            return new Window(new MaintenancePage());
        }
    }
}
