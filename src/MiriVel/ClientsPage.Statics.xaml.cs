namespace MIRIVEL;

// The static fields ClientsPage.xaml.cs reads, as AssetsPage.Statics holds AssetsPage's: the static upload
// handlers set them, and the page's next save sends them.
public partial class ClientsPage : ContentPage
{
    private static bool bClientEditing = false;

    private static Stream StreamPhotoUpload { get; set; } = new MemoryStream();
    private static string PhotoUploadFileName = "";
    private static string PhotoUploadFileNameType = "";

    private static Stream StreamMediaUpload { get; set; } = new MemoryStream();
    private static string MediaUploadFileName = "";
    private static string MediaUploadFileNameType = "";

    private static bool bInitAppearing = false;
}
