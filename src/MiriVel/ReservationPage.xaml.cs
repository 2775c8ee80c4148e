using MIRIVEL.Assets;
using System.Collections.ObjectModel;


namespace MIRIVEL;

public partial class ReservationsPage : ContentPage
{
}

public class ReservationViewModel
{
    public ObservableCollection<MIRIVEL.Assets.AssetModel> Assets { get; }
    public string TitlePage { get; }
    /// <summary>
    /// Starts empty, never null; the setter lets the calendar's item source be replaced as a whole
    /// collection.
    /// </summary>
    public ObservableCollection<ReservationCustomAppointment> Appointments { get; set; } = new ObservableCollection<ReservationCustomAppointment>();
    /// <summary>
    /// The asset collection is stored by reference, not copied, so changes the caller makes to it
    /// show up through Assets.
    /// </summary>
    public ReservationViewModel(ObservableCollection<MIRIVEL.Assets.AssetModel> assets)
    {
        Assets = assets;
        TitlePage = Lang.Get("pagetitle_Reservations");
        var currentDate = DateTime.Today;
        // Every reservation the scheduler adds picks its asset among the loaded assets, so a copy
        // made for editing finds its SelectedAsset again.
        Appointments.CollectionChanged += (s, e) =>
        {
            foreach (ReservationCustomAppointment appointment in e.NewItems ?? Array.Empty<object>())
                appointment.AssetOptions = Assets;
        };
    }


}
