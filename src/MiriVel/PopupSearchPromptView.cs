/*
 * Shows a search popup: Show stores a callback and opens it with a message; Continue closes it and
 * hands the entry text to the callback, and Cancel just closes it.
 */
namespace MIRIVEL;

public partial class PopupSearchPromptView : ContentView
{
    private Func<string, Task>? _onContinueCallback;

    public PopupSearchPromptView()
    {
        InitializeComponent();
    }

    public void Show(string message, Func<string, Task>? onContinue = null)
    {
        // Each call replaces the earlier callback; with null, Continue only closes the popup.
        _onContinueCallback = onContinue;
        SearchPopup.IsOpen = true;
        MessageLabel.Text = message; // ✅ Set dynamic message
    }

    void OnCancelClicked(object sender, EventArgs e)
    {
        SearchPopup.IsOpen = false;
    }

    async void OnContinueClicked(object? sender, EventArgs e)
    {
        SearchPopup.IsOpen = false;

        if (_onContinueCallback != null)
        {
            await _onContinueCallback(EntrySearch.Text); // ✅ Run the stored action
        }
    }
}
