/*
 * Shows users in a collection view that starts with an empty observable list, and reloads them
 * through LoadUsersAsync on each navigation to the page or call to RefreshUsersAsync.
 */
using MIRIVEL.Models;
using MIRIVEL.Services;
using System.Collections.ObjectModel;

namespace MIRIVEL;

public partial class UsersPage : ContentPage
{
	public UsersPage()
	{
		InitializeComponent();
		UsersCollectionView.ItemsSource = new ObservableCollection<APIUSERS>();
	}

	protected override async void OnNavigatedTo(NavigatedToEventArgs args)
	{
		base.OnNavigatedTo(args);
		await LoadUsersAsync();
	}

	public async Task RefreshUsersAsync()
	{
		await LoadUsersAsync();
	}

	private static Label CreateEmailLabel()
	{
		var emailLabel = new Label
		{
			VerticalOptions = LayoutOptions.Center,
			Margin = new Thickness(3),
			WidthRequest = 150,
			FontSize = 12
		};
		// The path is resolved against the label's binding context.
		emailLabel.SetBinding(Label.TextProperty, "Email");
		return emailLabel;
	}
}
