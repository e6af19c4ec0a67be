/*
 * Fetches the signed-in customer's profile from the server when the page appears and shows its
 * non-blank addresses in a CollectionView bound to the CheckoutViewModel's Addresses. The first
 * row added starts as the active one. A tap through SelectedAddress moves the IfActive flag to the
 * tapped row and stores that row as ActiveAddress, so exactly one shown row is flagged at a time.
 */
using System.Collections.ObjectModel;
using ObdeVio.Converters;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.Services;
using ObdeVio.ViewModelsEshop;

namespace ObdeVio.EshopViews;

/// <summary>The delivery address choice: the customer's saved addresses (E:GetCustomerSynch) as rows of LoadAddressTemplate; a tapped row becomes the active one.</summary>
public partial class EshopDeliveryOptionsPage : ContentPage
{
    CheckoutViewModel bin => (CheckoutViewModel)BindingContext;

    public EshopDeliveryOptionsPage()
    {
        Resources.Add("esNOT", new ESNotConverter());
        Resources.Add("stringEmpty", new StringEmptyConverter());
        BindingContext = new CheckoutViewModel();
        var list = new CollectionView { ItemTemplate = new DataTemplate(LoadAddressTemplate) };
        list.SetBinding(ItemsView.ItemsSourceProperty, "Addresses");
        Content = list;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        try
        {
            var token = new UserForAuthenticationDataContract { PassKey = AppConstants.PassKey, Token = AppConstants.token256 };
            var profile = Singleton<JSonHandler>.Instance.Deserialize<EshopBririLorDataContract>(
                await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetCustomerSynch", Singleton<JSonHandler>.Instance.Serialize(token)));
            var service = new AddressService();
            var addresses = new ObservableCollection<Address>();
            // The three profile slots carry SIDs 0, 2 and 3 as they stand, and each row's text is
            // address, a space, then number. Blank addresses are skipped, and IfActive is true
            // only while the list is still empty. For example, with only Address2 and Address3
            // filled, the rows get SIDs 2 and 3, and SID 2 is active.
            foreach (var (sid, address, no) in new[] { (0, profile?.Address, profile?.AddressNo), (2, profile?.Address2, profile?.AddressNo2), (3, profile?.Address3, profile?.AddressNo3) })
                if (!string.IsNullOrWhiteSpace(address))
                    addresses.Add(new Address { SID = sid, SAddress = address + " " + no, AddressColor = service.GetAddressColor(sid.ToString()), IconId = service.GetImagePath(sid.ToString()), IfActive = addresses.Count == 0 });
            bin.Addresses = addresses;
            // Stays null when the profile has no address at all.
            bin.ActiveAddress = addresses.FirstOrDefault();
        }
        catch (Exception ex)
        {
            // Any failure in the call or the parsing is only logged, so the page keeps whatever
            // Addresses it already had.
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }

    private void SelectedAddress(object sender, TappedEventArgs e)
    {
        // Taps whose parameter is not an Address are ignored.
        if (e.Parameter is not Address address)
            return;
        // Sets the flag on every row, true only for the tapped one, so no earlier choice stays
        // marked.
        foreach (var item in bin.Addresses)
            item.IfActive = item == address;
        bin.ActiveAddress = address;
    }
}
