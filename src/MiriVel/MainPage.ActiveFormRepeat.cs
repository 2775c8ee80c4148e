using Microsoft.Maui.Controls;
using System.Net.Http;
using System.Web;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui;
using System.Text.Json;
using Microsoft.Maui.Storage;
using System.Security.Cryptography;
using System.Net.Http.Json;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics;
using Application = Microsoft.Maui.Controls.Application;
#if IOS
using Foundation;
using UIKit;
using System.Drawing;
#else
using Rect = Microsoft.Maui.Graphics.Rect;
using Size = Microsoft.Maui.Graphics.Size;
using Point = Microsoft.Maui.Graphics.Point;
using Telerik.Licensing;
using Plugin.MauiMTAdmob.Extra;
using Plugin.MauiMTAdmob;
using Telerik.Maui.Controls.Compatibility;
using Grid = Microsoft.Maui.Controls.Grid;
using Label = Microsoft.Maui.Controls.Label;
#endif
#if ANDROID
using LicensingGoogleHelper;
using Android.Gms.Ads;
using Android.Webkit;
using Android.Content;
using Android.App;
using Android.OS;
using Android.Content.PM;
#endif

namespace MIRIVEL;

public partial class MainPage : ContentPage
{

    private enum ActiveForm { Login, Signup, ForgotPassword }
}
