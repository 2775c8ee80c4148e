using System.Diagnostics.CodeAnalysis;
using Telerik.Maui.Controls.Enumerable;
using Telerik.Maui.Controls.Interactivity;
using Telerik.Maui.Controls.Interactivity.Animations;
using Telerik.Maui.Controls.Scheduler;
using Telerik.Maui.Core.Animations;
using Telerik.Maui.Core.Animations.Platform;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using MauiControls = Microsoft.Maui.Controls;
namespace Telerik.Theming.Platform.Styles;
public partial class Scheduler : ResourceDictionary
{
}
