namespace Telerik.Theming.Telerik.Styles;

// The three option templates that the InitializeComponent of ImageEditor.InitializeComponent.cs names, loaded from the pieces
// that hold them: crop (CropViewTemplate, ImageEditor.CropTemplate.cs), resize (ResizeViewTemplate, ImageEditor.ResizeTemplate.cs) and filter (FilterViewTemplate, ImageEditor.FilterTemplate.cs).
public partial class ImageEditor
{
    object LoadCropOptionsToolbarItemViewContentTemplate() => new CropViewTemplate().LoadDataTemplate();
    object LoadResizeOptionsToolbarItemViewContentTemplate() => new ResizeViewTemplate().LoadDataTemplate();
    object LoadFilterOptionsToolbarItemViewContentTemplate() => new FilterViewTemplate().LoadDataTemplate();
}
