// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadTreeView and the parts of its items (theme: Telerik.Microsoft.Maui.Controls.TreeView.xaml).
// No page of the app uses these controls: they are what the theme's styles target, and they keep
// the values the styles set.

namespace Telerik.Maui.Controls
{
    /// <summary>A tree of items; each level is indented by LevelIndentation and each item styled by ItemStyle.</summary>
    public class RadTreeView : View
    {
        public static readonly BindableProperty ItemStyleProperty =
            BindableProperty.Create(nameof(ItemStyle), typeof(Style), typeof(RadTreeView), null);

        public static readonly BindableProperty LevelIndentationProperty =
            BindableProperty.Create(nameof(LevelIndentation), typeof(double), typeof(RadTreeView), 0d);

        public Style ItemStyle
        {
            get => (Style)GetValue(ItemStyleProperty);
            set => SetValue(ItemStyleProperty, value);
        }

        public double LevelIndentation
        {
            get => (double)GetValue(LevelIndentationProperty);
            set => SetValue(LevelIndentationProperty, value);
        }
    }
}

namespace Telerik.Maui.Controls.TreeView
{
    /// <summary>One item of a RadTreeView: expand button, check box, image and text.</summary>
    public class TreeViewItemView : RadBorderContentView
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TreeViewItemView), null);

        public static readonly BindableProperty SpacingProperty =
            BindableProperty.Create(nameof(Spacing), typeof(double), typeof(TreeViewItemView), 0d);

        public static readonly BindableProperty ExpandButtonStyleProperty =
            BindableProperty.Create(nameof(ExpandButtonStyle), typeof(Style), typeof(TreeViewItemView), null);

        public static readonly BindableProperty CheckBoxStyleProperty =
            BindableProperty.Create(nameof(CheckBoxStyle), typeof(Style), typeof(TreeViewItemView), null);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public double Spacing
        {
            get => (double)GetValue(SpacingProperty);
            set => SetValue(SpacingProperty, value);
        }

        public Style ExpandButtonStyle
        {
            get => (Style)GetValue(ExpandButtonStyleProperty);
            set => SetValue(ExpandButtonStyleProperty, value);
        }

        public Style CheckBoxStyle
        {
            get => (Style)GetValue(CheckBoxStyleProperty);
            set => SetValue(CheckBoxStyleProperty, value);
        }
    }

    /// <summary>
    /// Lays out the parts of a tree item in a row (Spacing comes from the stack layout), indented by
    /// Indentation.
    /// </summary>
    public class TreeViewItemLayout : HorizontalStackLayout
    {
        public static readonly BindableProperty IndentationProperty =
            BindableProperty.Create(nameof(Indentation), typeof(double), typeof(TreeViewItemLayout), 0d);

        public double Indentation
        {
            get => (double)GetValue(IndentationProperty);
            set => SetValue(IndentationProperty, value);
        }
    }

    /// <summary>Shows the expand button, or a busy animation while the item's children load.</summary>
    public class TreeViewItemBusyIndicator : RadBusyIndicator
    {
    }

    /// <summary>The base of the buttons of a tree item.</summary>
    public class TreeViewItemButton : RadButton
    {
    }

    /// <summary>The button that expands or collapses a tree item (a leaf has none to show).</summary>
    public class TreeViewItemExpandButton : TreeViewItemButton
    {
        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(TreeViewItemExpandButton), false);

        public static readonly BindableProperty IsLeafProperty =
            BindableProperty.Create(nameof(IsLeaf), typeof(bool), typeof(TreeViewItemExpandButton), false);

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        public bool IsLeaf
        {
            get => (bool)GetValue(IsLeafProperty);
            set => SetValue(IsLeafProperty, value);
        }
    }

    /// <summary>The check box of a tree item.</summary>
    public class TreeViewItemCheckBox : RadCheckBox
    {
    }

    /// <summary>The image of a tree item.</summary>
    public class TreeViewItemImage : Image
    {
    }
}
