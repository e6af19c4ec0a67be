/*
 * Loads the delivery step from the shop service each time the page appears. If a slot is already
 * reserved, only that slot is shown; otherwise the customer's saved addresses are built from the
 * profile, the first one is selected, and the free slots are listed. Submitting reserves the
 * chosen slot and opens the confirmation page, and cancelling deletes the reservation and reloads.
 * The navigated flag blocks a second submit or address sheet while one is in progress; it is
 * cleared on appearing, when a sheet closes, and after a failed submit.
 */
using AlohaKit.Controls;
using ObdeVio.ViewModelsEshop;
using Microsoft.Maui.Layouts;
using System.Collections.ObjectModel;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using Mopups.Services;

namespace ObdeVio.EshopViews
{
    public partial class ReserveTimeslotPage : ContentPage
    {
        CheckoutViewModel bin => (CheckoutViewModel)BindingContext;
        bool navigated;

        public ReserveTimeslotPage()
        {
            InitializeComponent();
            // Every row gets its own template object: root lets its tap reach SelectedAddress, and
            // parentValues lets converter lookups search this page's resources.
            AddressesView.ItemTemplate = new DataTemplate(() => new AddressTemplate { root = this, parentValues = new object[] { this } }.LoadDataTemplate());
        }

        private sealed partial class AddressTemplate
        {
            internal ReserveTimeslotPage root;
            internal object[] parentValues;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            navigated = false;
            // Dispatching lets OnAppearing return before the network calls start.
            Dispatcher.Dispatch(async () => await LoadAsync());
        }

        /// <summary>The reserved slot (E:ShowCustomerDeliveryEntry); with none, the addresses (E:GetCustomerSynch) and the free slots (E:GetCustomersCapacity).</summary>
        async Task LoadAsync()
        {
            bin.IsBusy = true;
            bin.IfLogged = AppConstants.LoggedIn;
            try
            {
                var token = new UserForAuthenticationDataContract { PassKey = AppConstants.PassKey, Token = AppConstants.token256 };
                var entry = Singleton<JSonHandler>.Instance.Deserialize<CustomersCapacityDataContract>(
                    await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "ShowCustomerDeliveryEntry", Singleton<JSonHandler>.Instance.Serialize(token)));
                // A null reply or one not marked ok counts as no reservation.
                bin.IfAddressReserved = entry?.IfOkFromService == true;
                if (bin.IfAddressReserved)
                {
                    // In this single reserved slot, StoreId carries the remaining time as text,
                    // and home delivery is the inverse of the store pick-up flag.
                    bin.TimeSlot = new ObservableCollection<TimeSlot> { new TimeSlot { DeliverySlot = entry.DeliveryDate, StoreId = entry.RemainingTime.ToString(), Address = entry.SAddressDescr, IfBulkTrans = entry.IfBulkTrans, HomeDelivery = !entry.IfTakeFromStore } };
                    bin.ActiveTimeSlot = bin.TimeSlot[0];   // one of the picker's items, which its two-way SelectedItem keeps
                    return;
                }
                var profile = Singleton<JSonHandler>.Instance.Deserialize<EshopBririLorDataContract>(
                    await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetCustomerSynch", Singleton<JSonHandler>.Instance.Serialize(token)));
                var service = new AddressService();
                var addresses = new ObservableCollection<Address>();
                // Blank addresses are skipped, so the list holds zero to three entries; the street
                // and number are joined with a space, so "Main" and "12" give "Main 12".
                void Add(int sid, string address, string no, string descr)
                {
                    if (!string.IsNullOrWhiteSpace(address))
                        addresses.Add(new Address { SID = sid, SAddress = address + " " + no, Description = descr, AddressColor = service.GetAddressColor(sid.ToString()), IconId = service.GetImagePath(sid.ToString()) });
                }
                Add(0, profile.Address, profile.AddressNo, profile.Area + " " + profile.Zip + " " + profile.City);
                Add(2, profile.Address2, profile.AddressNo2, profile.Area2 + " " + profile.Zip2 + " " + profile.City2);
                Add(3, profile.Address3, profile.AddressNo3, profile.Area3 + " " + profile.Zip3 + " " + profile.City3);
                bin.Addresses = addresses;
                // True only when all three address slots are filled.
                bin.IfMaxAdresses = addresses.Count == 3;
                // Having a tax number counts as having invoice details.
                bin.HasBulkAddress = !string.IsNullOrEmpty(profile.Afm);   // invoice details, the profile's address SID 4
                bin.IfBulkAdded = bin.HasBulkAddress;
                // With no addresses this passes null, so nothing is marked active and
                // ActiveAddress becomes null.
                SelectAddress(addresses.FirstOrDefault());

                var slots = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<CustomersCapacityDataContract>>(
                    await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetCustomersCapacity", Singleton<JSonHandler>.Instance.Serialize(token)));
                // Only slots marked ok are kept, and AA counts among those kept: replies marked
                // ok, not ok, ok get AA values 0 and 1.
                bin.TimeSlot = new ObservableCollection<TimeSlot>(slots.Where(x => x.IfOkFromService).Select((x, n) => new TimeSlot { AA = n, DeliverySlot = x.DeliveryDate, StoreId = x.Storeid.ToString(), IfAvail = true, HomeDelivery = true }));
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
                customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissAlert);
            }
            finally
            {
                bin.IsBusy = false;
            }
        }

        /// <summary>
        /// Marks as active only the item equal to address and clears the flag on every other item.
        /// </summary>
        void SelectAddress(Address address)
        {
            foreach (var item in bin.Addresses)
                item.IfActive = item == address;
            bin.ActiveAddress = address;
        }

        private void SelectedAddress(object sender, TappedEventArgs e)
        {
            // The parameter is the tapped row's Address, set by the template's "." binding;
            // choosing an address also turns off store pick-up and clears its checkbox.
            if (e.Parameter is Address address)
            {
                SelectAddress(address);
                bin.IfTakeFromStore = false;
                IfTakeFromStoreBox.IsChecked = false;
            }
        }

        private void Picker_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PickerSlot.SelectedItem is TimeSlot slot)
                bin.ActiveTimeSlot = slot;
        }

        private void TakeFromStoreCheckBox(object sender, EventArgs e)
        {
            bin.IfTakeFromStore = IfTakeFromStoreBox.IsChecked;
        }

        private async void OpenMap(object sender, EventArgs e)
        {
            // Opens the map only when the active slot has a non-empty address.
            if (bin.ActiveTimeSlot?.Address is { Length: > 0 } address)
                await Map.Default.OpenAsync(new Placemark { Thoroughfare = address, CountryName = "Ελλάδα" });
        }

        private void AddNewAdress(object sender, EventArgs e)
        {
            bin.AddAdress = !bin.AddAdress;
        }

        /// <summary>
        /// Picks the first of slots 2 and 3 that has no address; when both are used, FirstOrDefault
        /// returns 0 and OpenAddressSheet does nothing.
        /// </summary>
        private void NewAddress(object sender, EventArgs e) => OpenAddressSheet(new[] { 2, 3 }.FirstOrDefault(sid => !bin.Addresses.Any(x => x.SID == sid)));

        private void BulkAdded(object sender, EventArgs e) => OpenAddressSheet(4);

        /// <summary>Opens the address sheet for address slot whatAddress (1 the main one, 2 and 3 the others, 4 the invoice details) and reloads when it closes.</summary>
        void OpenAddressSheet(int whatAddress)
        {
            // Zero means there is no free address slot.
            if (navigated || whatAddress == 0)
                return;
            navigated = true;
            // Phones get a bottom sheet and other devices a popup; closing either one clears
            // navigated and reloads the data so a new address appears.
            if (DeviceInfo.Idiom == DeviceIdiom.Phone)
            {
                var sheet = new NewAddressBottomSheet(whatAddress);
                AppConstants._bottomSheetNavigationService.NavigateToAsync(sheet, null, null, a => a.Closed += async (s, _) => { navigated = false; await LoadAsync(); });
            }
            else
            {
                var popup = new NewAddressBottomSheetTablet(whatAddress);
                popup.Disappearing += async (s, _) => { navigated = false; await LoadAsync(); };
                MopupService.Instance.PushAsync(popup);
            }
        }

        /// <summary>Reserves the chosen slot for the chosen address or store pick-up (E:InsertCustomerDelivery), then goes on to the order's confirmation.</summary>
        private async void submitTimeslot(object sender, EventArgs e)
        {
            if (navigated)
                return;
            // A slot is always required, and an address is required unless the order is picked up
            // from the store.
            if (bin.ActiveTimeSlot == null || (bin.ActiveAddress == null && !bin.IfTakeFromStore))
            {
                customDisplayAlert.Show("", "Επιλέξτε διεύθυνση και διάστημα παράδοσης", "", "OK", DismissAlert);
                return;
            }
            navigated = true;
            bin.IsBusy = true;
            try
            {
                var body = new OrdersCouponsDataContract
                {
                    PassKey = AppConstants.PassKey,
                    Token = AppConstants.token256,
                    DeliveryDate = bin.ActiveTimeSlot.DeliverySlot,
                    SAddress = bin.ActiveAddress?.SID.ToString() ?? "0",
                    ItemPoint = bin.IfTakeFromStore ? "1" : "0",            // store pick-up, as the order's lines carry it
                    Status = bin.CheckIfBulkTransaction ? "1" : "0",
                };
                var answer = Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(
                    await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "InsertCustomerDelivery", Singleton<JSonHandler>.Instance.Serialize(body)));
                // On success navigated stays true until OnAppearing clears it, so a second tap
                // cannot submit again during the push.
                bin.IsBusy = false;
                if (answer?.IfOkFromService != true)
                {
                    // Clearing navigated after a refusal lets the customer retry.
                    navigated = false;
                    customDisplayAlert.Show("", answer?.ServiceResponse ?? "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissAlert);
                    return;
                }
                await Navigation.PushAsync(new EshopConfirmPage());
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
                bin.IsBusy = false;
                navigated = false;
                customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissAlert);
            }
        }

        /// <summary>Gives the reserved slot back (E:CustomerDeliveryDelete) and shows the free ones again.</summary>
        private async void cancelTimeslot(object sender, EventArgs e)
        {
            try
            {
                // The reservation is deleted with zeroed date and address, the reply is not
                // inspected, and the reload shows whatever state the service returns.
                var body = new OrdersCouponsDataContract { PassKey = AppConstants.PassKey, Token = AppConstants.token256, DeliveryDate = "0", SAddress = "0" };
                await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "CustomerDeliveryDelete", Singleton<JSonHandler>.Instance.Serialize(body));
                await LoadAsync();
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
                customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissAlert);
            }
        }

        private async void OnBackPressed(object sender, EventArgs e) => await Navigation.PopAsync();

        private void DismissAlert(object sender, EventArgs e) => customDisplayAlert.Hide();
    }
}
