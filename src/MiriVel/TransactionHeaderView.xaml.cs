/*
 * Fills a rental transaction header from a rental record and its summary, formatting amounts,
 * dates and period counts for display. Show stores the asset and client photo paths in static
 * fields. The tap handlers later append those paths to a base address to open a photo popup, so
 * Show must run before a tap.
 */
using MIRIVEL.Rentals;

namespace MIRIVEL;

public partial class TransactionHeaderView : ContentView
{
    /// <summary>
    /// Static, so every instance shares this path, and the latest Show call on any header decides
    /// which photo a tap opens.
    /// </summary>
    private static string assetImage = "";
    private static string clientPhoto = "";
    public TransactionHeaderView()
	{
		InitializeComponent();
	}

    public void Show(RentalModel rental, RentalSummary summary)
    {
        TransactionAssetName.Text = rental.Asset_name;
        TransactionClientName.Text = rental.Client_name;
        TransactionRentalType.Text = rental.Rental_type;
        // N2 gives two decimals with group separators, so 1500 shows as 1,500.00 in an English
        // culture.
        TransactionRentalRate.Text = Convert.ToDecimal(rental.Rental_rate).ToString("N2");
        assetImage = rental.Asset_photo_url;
        clientPhoto = rental.Client_id_image_url;
        ImageAsset.IsVisible = !string.IsNullOrEmpty(assetImage);
        ImageClient.IsVisible = !string.IsNullOrEmpty(clientPhoto);
        TransactionBalance.Text = Convert.ToDecimal(summary.Balance).ToString("N2");
        // A due date that fails to parse is shown as its raw text rather than left blank.
        if (DateTime.TryParse(summary.Duedate, out DateTime duedate))
        {
            TransactionDueDate.Text = duedate.ToString("MMM d, yyyy h:mm tt");
        }
        else
        {
            TransactionDueDate.Text = summary.Duedate;
        }
        if (DateTime.TryParse(rental.End_datetime, out DateTime enddate))
        {
            TransactionEndDate.Text = enddate.ToString("MMM d, yyyy h:mm tt");
        }
        else
        {
            TransactionEndDate.Text = rental.End_datetime;
        }
        // A type other than hourly, daily or monthly leaves the period label with its previous
        // text.
        if (rental.Rental_type == "hourly")
        {
            TransactionTotalPeriod.Text = summary.TotalPeriods.ToString() + " / " + summary.TotalPeriodsFull.ToString() + " hours"; 
        }
        else if (rental.Rental_type == "daily")
        {
            TransactionTotalPeriod.Text = summary.TotalPeriods.ToString() + " / " + summary.TotalPeriodsFull.ToString() + " days";
        }
        else if (rental.Rental_type == "monthly")
        {
            TransactionTotalPeriod.Text = summary.TotalPeriods.ToString() + " / " + summary.TotalPeriodsFull.ToString() + " months";
        }
    }

    private void OnAssetImageTapped(object sender, EventArgs e)
    {
        RentalsPage.MessagePopupPhoto(HostApp.Url("https://rentals-api.example/api/") + assetImage);
    }
    private void OnClientImageTapped(object sender, EventArgs e)
    {
        RentalsPage.MessagePopupPhoto(HostApp.Url("https://rentals-api.example/api/") + clientPhoto);
    }
}
