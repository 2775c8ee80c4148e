namespace Telerik.Theming.Platform.Styles;

// The loaders that ImageEditor.xaml.cs's InitializeComponent calls; their bodies are the templates of the
// other pieces: crop (ImageEditor.CropOptions), resize (ImageEditor.ConstructorAndResizeOptions) and filter
// (ImageEditor.FilterOptions, the sliders).
public partial class ImageEditor
{
    private object LoadCropOptionsContent() => new CropDialogTemplate().LoadDataTemplate();

    private object LoadResizeOptionsContent() => new ResizeTemplate().LoadDataTemplate();

    private object LoadFilterOptionsContent() => new FilterTemplate().LoadDataTemplate();
}
