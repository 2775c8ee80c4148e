/*
 * A yes/no popup view: Show or ShowAsync fill in the text, labels and height and open it, either
 * button closes it, and Yes then awaits the stored callback.
 */
using System.Threading.Tasks;

namespace MIRIVEL;
public partial class PopupYesNoPrompt : ContentView
{
    /// <summary>
    /// Replaced on every Show or ShowAsync call; when null, Yes only closes the popup.
    /// </summary>
    private Func<Task> _onContinueCallback;
    public PopupYesNoPrompt()
	{
		InitializeComponent();
	}
	public void Show(string message, string labelYes = "Yes", string LabelNo = "No", Func<Task> onContinue = null, int PopupBorderHeight = 300)
	{
        _onContinueCallback = onContinue;
        YesNoPopup.IsOpen = true;
        MessageLabel.Text = message;
        YesButton.Text = labelYes;
        NoButton.Text = LabelNo;
        PopupBorder.HeightRequest = PopupBorderHeight;
    }

    public async Task ShowAsync(string message, string labelYes = "Yes", string LabelNo = "No", Func<Task> onContinue = null, int PopupBorderHeight = 300)
    {
        _onContinueCallback = onContinue;
        YesNoPopup.IsOpen = true;
        MessageLabel.Text = message;
        YesButton.Text = labelYes;
        NoButton.Text = LabelNo;
        PopupBorder.HeightRequest = PopupBorderHeight;

        // Returns only once a button click sets IsOpen to false, checked every 100 ms.
        while (YesNoPopup.IsOpen)
        {
            await Task.Delay(100); // poll every 100ms
        }
    }


    private void OnNoClicked(object sender, EventArgs e)
	{
        YesNoPopup.IsOpen = false;
    }

    private async void OnYesClicked(object sender, EventArgs e)
    {
        // Closing first lets a waiting ShowAsync caller resume without waiting for the callback to
        // finish.
        YesNoPopup.IsOpen = false;
        if (_onContinueCallback != null)
        {
            await _onContinueCallback();
        }
    }
}
