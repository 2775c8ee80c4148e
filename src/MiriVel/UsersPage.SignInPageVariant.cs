/*
 * Builds the users page, passes false to SetSaveIndicator for the save button, and shows the admin
 * button only when SignInPage.IsRootLevel is 1.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Newtonsoft.Json.Linq;
using static MIRIVEL.FullStandardList.Company;

namespace MIRIVEL;

public partial class UsersPage : ContentPage
{
    /// <summary>
    /// Static, so every UsersPage instance shares this flag.
    /// </summary>
    static bool bUserEditing = true;
    public UsersPage()
    {
        InitializeComponent();
        SetSaveIndicator(btn_save, false);
        if (SignInPage.IsRootLevel == 1)
        {
            btn_admin.IsVisible = true;
        }
        else
        {
            btn_admin.IsVisible = false;
        }
    }
}
