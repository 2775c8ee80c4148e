namespace Telerik.Theming.Telerik.Styles;

// The field of the picker frame loader PickerFrameTemplate (Chat.PickerFrameTemplate.cs) that the generated code sets; the piece
// that declared it isn't here.
public partial class Chat
{
    private sealed partial class PickerFrameTemplate
    {
        internal object root;
    }
}
