/*
 * Holds static AssetsPage state that all instances share: editing and appearance flags, plus a
 * photo upload stream and its names.
 */
namespace MIRIVEL;

public partial class AssetsPage : ContentPage
{
    private static bool bAssetEditing = false;

    private static Stream StreamPhotoUpload { get; set; } = new MemoryStream();
    private static string PhotoUploadFileName = "";
    private static string PhotoUploadFileNameType = "";

    private static bool bInitAppearing = false;
}
