/*
 * A title bar holding one bold label whose text follows the bindable TitleText property, which
 * defaults to an empty string.
 */
namespace MIRIVEL
{
    /// <summary>The title bar at the top of a page.</summary>
    public class PageHeaderView : ContentView
    {
        public static readonly BindableProperty TitleTextProperty =
            BindableProperty.Create(nameof(TitleText), typeof(string), typeof(PageHeaderView), string.Empty);

        public string TitleText
        {
            get => (string)GetValue(TitleTextProperty);
            set => SetValue(TitleTextProperty, value);
        }

        public PageHeaderView()
        {
            var title = new Label { FontSize = 20, FontAttributes = FontAttributes.Bold, Margin = new Thickness(10, 5) };
            // The binding source is the view itself, so the label tracks TitleText even when the
            // view's BindingContext changes.
            title.SetBinding(Label.TextProperty, new Binding(nameof(TitleText), source: this));
            Content = title;
        }
    }
}
