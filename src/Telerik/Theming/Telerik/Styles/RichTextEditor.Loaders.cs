namespace Telerik.Theming.Telerik.Styles;

// The fields of the image dialog's template loader (RichTextEditor.ImageDialogTemplate.cs) that the generated code
// sets; the piece that declared them isn't here.
public partial class RichTextEditor
{
    private sealed partial class ImageDialogTemplate
    {
        internal object root;
        internal object[] parentValues;
        internal global::Microsoft.Maui.Controls.Internals.NameScope _scope0, _scope150;
    }
}
