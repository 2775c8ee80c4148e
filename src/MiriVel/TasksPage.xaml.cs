/*
 * Shows tasks in a grid and switches to an add/edit form that TaskData builds into
 * FormFieldsContainer. Refreshing loads assets first and then tasks. Edit copies the selected
 * task's properties and Meta entries into TaskData's field lists before the form is rendered. Save
 * posts TaskData.GetFieldData() to save_task.php with the token and iUpdateTaskId, where 0 means a
 * new task. Because OnTaskEditing is static, it reaches the page through the "NotifyTaskEditing"
 * MessagingCenter message, which swaps the Back button for Cancel and Save.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using MIRIVEL.Assets;
using MIRIVEL.Tasks;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Telerik.Maui.Controls.DataGrid;

namespace MIRIVEL;

public partial class TasksPage : ContentPage
{
	public ObservableCollection<TaskModel> Tasks { get; set; } = new();
	public ObservableCollection<AssetModel> Assets { get; set; } = new();
	/// <summary>
	/// OnEditClicked treats an Id of 0 as no selection, and ResetVariables puts a fresh model back
	/// here.
	/// </summary>
	TaskModel SelectedTask { get; set; } = new TaskModel();

	bool bInitAppearing;
	/// <summary>
	/// Set only after a successful save, so Cancel reloads the grid only when the server data has
	/// changed.
	/// </summary>
	bool bRefreshTaskGrid;
	/// <summary>
	/// 0 means the next Save adds a task, and any other value updates that id; after an add it
	/// takes the returned task_id.
	/// </summary>
	int iUpdateTaskId;
	/// <summary>
	/// Static so the static OnTaskEditing can read it; add, edit and a successful save arm it, and
	/// one notification consumes it.
	/// </summary>
	static bool bTaskEditing;
	/// <summary>
	/// The asset last chosen in the form's asset_id combo box (set by TaskData).
	/// </summary>
	public static int addtask_selected_asset_id;

	public TasksPage()
	{
		InitializeComponent();
		BindingContext = this;

		// Subscribe to event
		MessagingCenter.Subscribe<object>(this, "NotifyTaskEditing", sender =>
		{
			NotifyTaskEditing();
		});
	}
	/// <summary>
	/// Returning true cancels the default back action; the navigation task runs without being
	/// awaited.
	/// </summary>
	protected override bool OnBackButtonPressed()
	{
		HandleBackNavigation();
		return true;
	}
	async Task HandleBackNavigation()
	{
		ShowGrid();
		ResetVariables();
		await Shell.Current.GoToAsync("///menu");
	}
	protected override async void OnAppearing()
	{
		base.OnAppearing();
		TitlePageView.TitleText = Lang.Get("pagetitle_Tasks");
		await TasksGridDataRefresh();
	}
	public static void OnTaskEditing()
	{
		// The flag is cleared after sending, so repeated calls raise at most one message per
		// arming.
		if (bTaskEditing)
		{
			MessagingCenter.Send<object>(new object(), "NotifyTaskEditing");
			bTaskEditing = false;
		}
	}
	void NotifyTaskEditing()
	{
		// The swap happens only while Cancel is hidden, so a second message leaves the buttons as
		// they are.
		if (StackLayoutCancel.IsVisible != true)
		{
			StackLayoutCancel.IsVisible = true;
			StackLayoutSave.IsVisible = true;
			StackLayoutBack.IsVisible = false;
		}
	}
	private async void OnCancelClicked(object sender, EventArgs e)
	{
		ResetVariables();
		FormFieldsContainer.Clear();
		ShowGrid();
		if (bRefreshTaskGrid)
		{
			await TaskData.LoadTasksFromApi(Tasks, Assets, "");
			bRefreshTaskGrid = false;
		}
	}
	private async void OnBackClicked(object sender, EventArgs e)
	{
		ShowGrid();
		ResetVariables();
		await Shell.Current.GoToAsync("///menu");
	}
	private async void OnSaveClicked(object sender, EventArgs e)
	{
		BusyIndicator.Show(true);
		try
		{
			// The body is whatever GetFieldData currently holds for the rendered form.
			var content = new FormUrlEncodedContent(TaskData.GetFieldData());

			string encodedToken = Uri.EscapeDataString(AppShell.jwt_token);
			string url = $"{HostApp.Url("https://rentals.example/api/")}save_task.php?token={encodedToken}&id={iUpdateTaskId}";

			using var client = new HttpClient
			{
				Timeout = TimeSpan.FromSeconds(15) // Prevents hanging
			};

			// Send request
			HttpResponseMessage response = await client.PostAsync(url, content);

			// Read response regardless of success
			string jsonResponse = await response.Content.ReadAsStringAsync();
			dynamic? json = JsonConvert.DeserializeObject(jsonResponse);
			// The error is read before the status check so that both failure branches can show it;
			// it is null when the response has no error field.
			string strBody = json?.error;

			if (response.IsSuccessStatusCode)
			{
				if (json?.success == true)
				{
					// After a save, Back replaces Cancel and Save until an edit notification
					// arrives again.
					ShowBackButton();
					string cStatus = "";
					if (iUpdateTaskId == 0)
						cStatus = "added";
					else
						cStatus = "updated";
					SharedPopup.Show("Task " + cStatus + " successfully!", false, null, "Close");
					string strTaskID = json?.task_id;
					bRefreshTaskGrid = true;
					// For example, after an add returns task_id "42", iUpdateTaskId becomes 42, so
					// the next Save sends id=42 and reports "updated".
					if (strTaskID != "")
					{
						iUpdateTaskId = Convert.ToInt32(strTaskID);
						bTaskEditing = true;
					}
				}
				else
				{
					SharedPopup.Show($"Failed\n{strBody}", true, null, "Close");
				}
			}
			else
			{
				SharedPopup.Show($"Failed\n{strBody}", true, null, "Close");
			}
		}
		catch (HttpRequestException ex)
		{
			SharedPopup.Show("Network Error\nCannot connect to server.", true, null, "Close");
		}
		catch (TaskCanceledException ex)
		{
			// HttpClient reports its 15-second timeout as a TaskCanceledException.
			SharedPopup.Show($"Timeout\nThe request timed out.", true, null, "Close");
		}
		catch (Exception ex)
		{
			SharedPopup.Show($"Error\n{ex.Message}", true, null, "Close");
		}

		// Keeps the spinner visible briefly, even after a fast response.
		await Task.Delay(500);
		BusyIndicator.Show(false);
	}
	private async void OnEditClicked(object sender, EventArgs e)
	{
		if (SelectedTask.Id == 0)
		{
			SharedPopup.Show("Please select an task to edit.", true, null, "Close");
			return;
		}

		bTaskEditing = true;
		bRefreshTaskGrid = false;
		iUpdateTaskId = SelectedTask.Id;
		BusyIndicator.Show(true);

		var taskProperties = typeof(TaskModel).GetProperties(BindingFlags.Public | BindingFlags.Instance);
		//  Fill base fields
		foreach (var field in TaskData._baseFields)
		{
			// Names match case-insensitively, and a field with no matching property keeps its
			// previous value.
			var property = taskProperties.FirstOrDefault(p => p.Name.Equals(field.Name, StringComparison.OrdinalIgnoreCase));
			if (property != null)
			{
				var rawValue = property.GetValue(SelectedTask);
				string? value = rawValue?.ToString();
				field.Value = value;
			}
		}

		// fill type-specific fields
		foreach (FormField fieldType in TaskData._typeSpecificFields)
		{
			// Cleared first so that a field missing from this task's Meta does not show a value
			// from the previous task.
			fieldType.Value = "";
			foreach (var field in SelectedTask.Meta ?? new())
			{
				if (fieldType.Name == field.Key)
				{
					fieldType.Value = field.Value.ToString();
				}
			}
		}

		// Bind fields
		FormFieldsContainer.Clear();
		await TaskData.RenderForm(FormFieldsContainer, Tasks, Assets, true);

		ShowBackButton();
		ShowAddEdit();
		BusyIndicator.Show(false);
	}
	private async void OnAddClicked(object sender, EventArgs e)
	{
		ResetVariables();
		BusyIndicator.Show(true);
		FormFieldsContainer.Clear();
		// Clears the previous form's controls before a fresh, empty form is rendered.
		TaskData.dynamicControls.Clear();
		bTaskEditing = true;
		bRefreshTaskGrid = false;
		//  Init fields
		await TaskData.RenderForm(FormFieldsContainer, Tasks, Assets, false);
		ShowBackButton();
		ShowAddEdit();
		BusyIndicator.Show(false);
	}
	void ShowGrid()
	{
		TasksGridView.IsVisible = true;
		TasksGridButtons.IsVisible = true;
		AddEditTask.IsVisible = false;
		AddUpdateButtons.IsVisible = false;
	}
	void ResetVariables()
	{
		iUpdateTaskId = 0;
		bTaskEditing = false;
		SelectedTask = new TaskModel();
		TaskData.dynamicControls.Clear();

	}
	void OnSelectTask(object sender, Telerik.Maui.Controls.DataGrid.DataGridSelectionChangedEventArgs e)
	{
		// Only the first added item counts, so a deselection leaves the previous SelectedTask in
		// place.
		if (e.AddedItems?.FirstOrDefault() is TaskModel task)
		{
			SelectedTask = task;
		}
	}
	void ShowBackButton()
	{
		StackLayoutCancel.IsVisible = false;
		StackLayoutSave.IsVisible = false;
		StackLayoutBack.IsVisible = true;
	}
	void ShowAddEdit()
	{
		TasksGridView.IsVisible = false;
		TasksGridButtons.IsVisible = false;
		AddEditTask.IsVisible = true;
		AddUpdateButtons.IsVisible = true;
	}
	private void OnSearchClicked(object sender, EventArgs e)
	{
		SearchPopup.Show("Search task ", async (inputText) =>
		{
			string strError = await TaskData.LoadTasksFromApi(Tasks, Assets, inputText);
			// An empty string from LoadTasksFromApi means the load succeeded.
			if (strError != "")
				SharedPopup.Show(strError, true, null, "Close");

		});
	}
	/// <summary>
	/// The key beside a task's date in the grid: shows that task's full assigned date, which the
	/// narrow Date cell cannot hold.
	/// </summary>
	private void OnDateExpandKeyClicked(object sender, EventArgs e)
	{
		if (sender is Button button && button.BindingContext is TaskModel task)
		{
			SharedPopup.Show("Date: " + task.Assigned_date, false, null, "Close");
		}
	}
	private void OnImageTapped(object sender, EventArgs e)
	{
		// Only images loaded from a URI open the popup.
		if (sender is Image image &&
			image.Source is UriImageSource uriSource)
		{
			string imageUrl = uriSource.Uri.ToString();
			SharedPopup.ShowImage(imageUrl);
		}
	}
	private async void OnPointerEntered(object sender, PointerEventArgs e)
	{
		if (sender is Image img)
		{
			await img.ScaleTo(1.2, 100, Easing.CubicOut);
		}
	}

	private async void OnPointerExited(object sender, PointerEventArgs e)
	{
		if (sender is Image img)
		{
			await img.ScaleTo(1.0, 100, Easing.CubicIn);
		}
	}
	private async void OnTasksGridDataRefresh(object sender, EventArgs e)
	{
		await TasksGridDataRefresh();
	}
	async Task TasksGridDataRefresh()
	{
		BusyIndicator.Show(true);
		// Yields once so the spinner can draw before the loads begin.
		await Task.Yield(); // Let MAUI draw the spinner once
		// Assets load first because LoadTasksFromApi is given the Assets collection.
		string error1 = await AssetData.LoadAssetsFromApi(Assets, "");
		string error2 = await TaskData.LoadTasksFromApi(Tasks, Assets, "");

		// Only the first refresh holds the spinner for an extra two seconds.
		if (!bInitAppearing)
		{
			bInitAppearing = true;
			await Task.Delay(2000);
		}
		BusyIndicator.Show(false);
		// Only a task-load error opens the popup; an asset error is shown beside it but does not
		// open the popup by itself.
		if (error2 != "")
			SharedPopup.Show(error1 + " " + error2, true, null, "Close");
	}
}
