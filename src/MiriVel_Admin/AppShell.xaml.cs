/*
 * Builds the app's Shell and maps each route name to a page type, so that Shell navigation by one
 * of these names creates the matching page from the Views namespace. The constructor first loads
 * the shell declared in XAML and then registers every route, so all routes are in place once it
 * returns.
 */
using MiriVel_Admin.Views;

namespace MiriVel_Admin
{
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            // Runs first to load the shell items declared in the XAML half of this partial class.
            InitializeComponent();

            // Register the routes for pages (no "//" here)
            Routing.RegisterRoute("welcome", typeof(Welcome));
            // Route keys are plain strings, so callers must pass exactly these spellings,
            // including ones such as adminloginategories and privacyprypage.
            Routing.RegisterRoute("login", typeof(Login));
            Routing.RegisterRoute("createpin", typeof(CreatePIN));
            Routing.RegisterRoute("emailconfirmation", typeof(EmailConfirmation));
            Routing.RegisterRoute("aboutlisting", typeof(AboutListing));
            Routing.RegisterRoute("payment", typeof(Payment));
            Routing.RegisterRoute("termsandconditions", typeof(TermsAndConditions));
            Routing.RegisterRoute("socialpopup", typeof(SocialPopup));
            Routing.RegisterRoute("disabledscreening", typeof(DisabledScreening));
            Routing.RegisterRoute("adminloginategories", typeof(AdminLoginAcategories));
            Routing.RegisterRoute("forgotpassword", typeof(ForgotPassword));
            Routing.RegisterRoute("resetpassword", typeof(ResetPassword));
            Routing.RegisterRoute("adminhomepage", typeof(AdminHomepage));
            // Several keys differ from their page type names: settingspage opens Settings and
            // aboutpage opens AboutPageAdmin.
            Routing.RegisterRoute("settingspage", typeof(Settings));
            Routing.RegisterRoute("addusers", typeof(AddUsers));
            Routing.RegisterRoute("addproperty", typeof(AddProperty));
            Routing.RegisterRoute("editproperty", typeof(EditProperty));
            Routing.RegisterRoute("viewproperty", typeof(ViewProperty));
            Routing.RegisterRoute("activateproperty", typeof(ActivateProperty));
            Routing.RegisterRoute("privacyprypage", typeof(PrivacyPolicyPage));
            Routing.RegisterRoute("propertiesreports", typeof(PropertiesReports));
            Routing.RegisterRoute("adminviewpayment", typeof(AdminViewPayment));
            Routing.RegisterRoute("expiredproperties", typeof(ExpiredProperties));
            Routing.RegisterRoute("offlinepage", typeof(OfflinePage));
            Routing.RegisterRoute("imageviewer", typeof(ImageViewer));
            Routing.RegisterRoute("aboutpage", typeof(AboutPageAdmin));
            Routing.RegisterRoute("listingmonitoring", typeof(ListingMonitoring)); 
            Routing.RegisterRoute("listingmonitoringproperty", typeof(ListingMonitoringProperty));
        }
    }
}
