/*
 * Represents a Telerik MAUI scheduler appointment that also carries reservation data: client,
 * reservation and asset ids, an email and a list of selectable assets. Choosing an asset through
 * SelectedAsset fills AssetId and AssetName and raises a change for PhotoFullUrl, which joins a
 * base URL with the selected asset's photo path. Copy and CopyFrom clone these fields, pick the
 * selected asset again from the copied options by id, and then copy the base appointment fields.
 */
using System.Linq;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using MIRIVEL.Assets;
using Telerik.Maui.Controls.Scheduler;

namespace MIRIVEL
{
    public class ReservationCustomAppointment : Appointment
    {
        private int clientId;
        private int assetId;
        private int reservationId;
        private ObservableCollection<AssetModel> assetOptions;
        private AssetModel selectedAsset;
        private string assetName;
        private string email;

        public string Email { get => email; set => UpdateValue(ref email, value); }

        public string AssetName { get => assetName; set => UpdateValue(ref assetName, value); }

        public int ClientId { get => clientId; set => UpdateValue(ref clientId, value); }

        public int ReservationId { get => reservationId; set => UpdateValue(ref reservationId, value); }

        public int AssetId { get => assetId; set => UpdateValue(ref assetId, value); }

        public ObservableCollection<AssetModel> AssetOptions
        {
            get => this.assetOptions;
            set
            {
                // Null values and the same collection instance are ignored, so this setter can
                // never clear the options list.
                if (value != null && this.assetOptions != value)
                {
                    UpdateValue(ref assetOptions, value);
                }
            }
        }

        public AssetModel SelectedAsset
        {
            get => selectedAsset;
            set
            {
                UpdateValue(ref selectedAsset, value);
                // Setting null clears the selection but leaves AssetId and AssetName at their
                // earlier values.
                if (value != null)
                {
                    this.AssetId = value.Id;
                    this.AssetName = value.Name;
                    // PhotoFullUrl is computed from SelectedAsset and has no setter, so its change
                    // must be raised here.
                    this.OnPropertyChanged(nameof(PhotoFullUrl));
                }
            }
        }

        public override IAppointment Copy()
        {
            ReservationCustomAppointment copy = new ReservationCustomAppointment();
            copy.CopyFrom(this);
            return copy;
        }

        public override void CopyFrom(IAppointment other)
        {
            // Appointments of any other type skip the reservation fields and only receive the base
            // copy.
            ReservationCustomAppointment? a = other as ReservationCustomAppointment;
            if (a != null)
            {
                this.ClientId = a.ClientId;
                this.AssetId = a.AssetId;
                this.ReservationId = a.ReservationId;
                this.AssetOptions = a.AssetOptions;
                // If no option matches AssetId, or the source has no options, the selection
                // becomes null while the copied AssetId stays.
                this.SelectedAsset = a.AssetOptions?.FirstOrDefault(asset => asset.Id == a.AssetId);
                this.Email = a.Email;
            }

            base.CopyFrom(other);
        }

        /// <summary>
        /// Returns null when no asset is selected.
        /// </summary>
        public string PhotoFullUrl => this.SelectedAsset != null ? HostApp.Url("https://rentals.example/api/") + this.SelectedAsset.Photo_url : null;
    }
}
