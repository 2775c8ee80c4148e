namespace Telerik.Theming.Telerik.Styles;

// The three option templates that ImageEditor.2's InitializeComponent names, loaded from the pieces
// that hold them: crop (cc, ImageEditor.3), resize (ResizeViewTemplate, .4) and filter (ce, .5).
public partial class ImageEditor
{
    object LoadCropOptionsToolbarItemViewContentTemplate() => new cc().LoadDataTemplate();
    object LoadResizeOptionsToolbarItemViewContentTemplate() => new ResizeViewTemplate().LoadDataTemplate();
    object LoadFilterOptionsToolbarItemViewContentTemplate() => new ce().LoadDataTemplate();
}
