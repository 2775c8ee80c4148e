// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadBusyIndicator: a content view with a busy flag and the look of its animation.

namespace Telerik.Maui.Controls
{
    public enum AnimationType
    {
        Animation1,
        Animation2,
        Animation3,
        Animation4,
        Animation5,
        Animation6,
        Animation7,
        Animation8,
        Animation9,
        Animation10
    }

    /// <summary>
    /// Shows its Content; while IsBusy is true the real control plays an animation over it.
    /// </summary>
    public class RadBusyIndicator : ContentView
    {
        public static readonly BindableProperty IsBusyProperty =
            BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(RadBusyIndicator), false);

        public static readonly BindableProperty AnimationTypeProperty =
            BindableProperty.Create(nameof(AnimationType), typeof(AnimationType), typeof(RadBusyIndicator), AnimationType.Animation1);

        public static readonly BindableProperty AnimationContentColorProperty =
            BindableProperty.Create(nameof(AnimationContentColor), typeof(Color), typeof(RadBusyIndicator), null);

        public static readonly BindableProperty AnimationContentWidthRequestProperty =
            BindableProperty.Create(nameof(AnimationContentWidthRequest), typeof(double), typeof(RadBusyIndicator), -1d);

        public static readonly BindableProperty AnimationContentHeightRequestProperty =
            BindableProperty.Create(nameof(AnimationContentHeightRequest), typeof(double), typeof(RadBusyIndicator), -1d);

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        public AnimationType AnimationType
        {
            get => (AnimationType)GetValue(AnimationTypeProperty);
            set => SetValue(AnimationTypeProperty, value);
        }

        public Color AnimationContentColor
        {
            get => (Color)GetValue(AnimationContentColorProperty);
            set => SetValue(AnimationContentColorProperty, value);
        }

        public double AnimationContentWidthRequest
        {
            get => (double)GetValue(AnimationContentWidthRequestProperty);
            set => SetValue(AnimationContentWidthRequestProperty, value);
        }

        public double AnimationContentHeightRequest
        {
            get => (double)GetValue(AnimationContentHeightRequestProperty);
            set => SetValue(AnimationContentHeightRequestProperty, value);
        }
    }
}
