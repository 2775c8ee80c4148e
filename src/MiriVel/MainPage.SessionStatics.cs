/*
 * Static fields shared by every MainPage instance hold login details as strings, each starting
 * empty.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;


namespace MIRIVEL;

public partial class MainPage : ContentPage
{
    public static string sLoginUsername = "";
    public static string sLoginAccountNumber = "";
    public static string sLoginIsAdmin = "";
    public static string sLoginEmail = "";

    /// <summary>
    /// One list shared process-wide, starting empty.
    /// </summary>
    public static List<string> allowedAccess = new List<string>();
}
