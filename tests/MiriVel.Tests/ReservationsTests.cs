/*
 * Exercises the reservations page, a scheduler whose appointments live in the page's
 * ReservationViewModel. Each test logs in to the shared account and opens the page with
 * Reservations. Reserve then makes an appointment by tapping today's 10:00 slot and filling its
 * dialog. Assertions mix the host's rendered text with view-model values read on the UI thread
 * through OnUi.
 */
using MiriVel.Host;
using MIRIVEL;
using static MiriVel.Tests.LoginTests;

namespace MiriVel.Tests;

/// <summary>The Reservations page's jobs, through the page as the host starts it, against the stand-in server.</summary>
[Collection("app")]
public class ReservationsTests(AppFixture fixture)
{
    /// <summary>
    /// Formatted yyyy-MM-dd to match how the host renders scheduler dates and how tap commands name
    /// a slot.
    /// </summary>
    static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");

    HostSession Reservations()
    {
        var app = fixture.LoggedIn();
        app.Run("go reservations");
        return app;
    }

    /// <summary>A new reservation made in the scheduler's dialog, from a tap on today's 10:00 slot.</summary>
    static void Reserve(HostSession app, string subject, string asset)
    {
        // Tapping an empty slot opens the new-appointment dialog for that slot; Save at the end
        // closes it.
        app.Run($"tap Scheduler {Today} 10:00");
        app.Run("set Name " + subject);
        // The asset is picked by its displayed name.
        app.Run("set Asset " + asset);
        app.Run("set Email guest@example.com");
        app.Run("tap Save");
    }

    [Fact]
    public void AppearingShowsTheTitleTheSchedulerOnTodayItsViewsAndTheLoadedAssets()
    {
        using var app = Reservations();
        string screen = app.Show();
        Assert.Contains("Label: Reservations", screen);
        Assert.Contains("Scheduler Scheduler: Week view, ", screen);
        Assert.Contains("(views: Week | Day | Month), 0 appointments", screen);

        app.Run("set Scheduler Day");
        // The day view's range starts and ends on today.
        Assert.Contains($"Day view, {Today} to {Today} ", app.Show());
        app.Run("set Scheduler Month");
        var first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        // The month view spans the first to the last day of the month, the last being the first of
        // next month minus one day.
        Assert.Contains($"Month view, {first:yyyy-MM-dd} to {first.AddMonths(1).AddDays(-1):yyyy-MM-dd} ", app.Show());

        // Tapping a slot opens the dialog, whose asset picker lists the loaded assets.
        app.Run($"tap Scheduler {Today} 10:00");
        Assert.Contains("{Toyota Vios 2022 | Honda Click 125 | Blue Marlin | Generator 5kVA", app.Show());
    }

    [Fact]
    public void NewReservationFromASlotAppearsWithItsAssetAndPhotoAddress()
    {
        using var app = Reservations();
        Reserve(app, "Island trip", "Blue Marlin");

        // A slot tap gives a one-hour appointment, here 10:00 to 11:00.
        Assert.Contains($"1 appointment\n  {Today} 10:00 - {Today} 11:00 Island trip", app.Show());
        var reservation = app.OnUi(() => ((ReservationViewModel)app.CurrentPage.BindingContext).Appointments.Single());
        // AssetId is the id the chosen asset has in the server's seeded data.
        Assert.Equal((12, "Blue Marlin", "guest@example.com"), (reservation.AssetId, reservation.AssetName, reservation.Email));
        // With no photo, the photo address is just the API base.
        Assert.Equal(Origin + "/api/", reservation.PhotoFullUrl);

        app.Run("tap Scheduler Island trip");
        string preview = app.Show();
        Assert.Contains("Label: Blue Marlin", preview);
        Assert.Contains("Label: guest@example.com", preview);
    }

    [Fact]
    public void EditWorksOnACopyThatSaveHandsBackAndDeleteRemovesTheReservation()
    {
        using var app = Reservations();
        Reserve(app, "Boat day", "Blue Marlin");

        app.Run("tap Scheduler Boat day");
        app.Run("tap rentals_edit.png");
        app.Run("set Name Not kept");
        // Cancel discards the edit: the name typed into the copy must not reach the listed
        // appointment.
        app.Run("tap Cancel");
        Assert.Contains($"{Today} 10:00 - {Today} 11:00 Boat day", app.Show());

        app.Run("tap Scheduler Boat day");
        app.Run("tap rentals_edit.png");
        Assert.Contains("Entry: \"Boat day\"", app.Show());
        app.Run("set Name Generator day");
        app.Run("set Asset Generator");
        // Save hands the edited copy back, so both the new name and the new asset show.
        app.Run("tap Save");
        Assert.Contains($"{Today} 10:00 - {Today} 11:00 Generator day", app.Show());
        app.Run("tap Scheduler Generator day");
        Assert.Contains("Label: Generator 5kVA", app.Show());

        app.Run("tap Delete");
        Assert.Contains("0 appointments", app.Show());
        // An empty view-model list confirms the delete, beyond what the rendered count shows.
        Assert.Empty(app.OnUi(() => ((ReservationViewModel)app.CurrentPage.BindingContext).Appointments.ToList()));
    }

    [Fact]
    public void DashboardReturnsToTheDashboard()
    {
        using var app = Reservations();
        app.Run("tap Dashboard");
        Assert.Equal("MenuPage", app.CurrentPage.GetType().Name);
    }
}
