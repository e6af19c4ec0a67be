using ObdeVio.ViewModelsEshop;

namespace ObdeVio.Services;

/// <summary>Keeps on the device the colour and icon that the customer chose for each address (by its SID).</summary>
public class AddressService
{
    public void AddAddressColor(Address address)
    {
        if (!string.IsNullOrEmpty(address.AddressColor))
            Preferences.Set("address_color_" + address.SID, address.AddressColor);
        if (!string.IsNullOrEmpty(address.IconId))
            Preferences.Set("address_icon_" + address.SID, address.IconId);
    }

    public string GetAddressColor(string sid) => Preferences.Get("address_color_" + sid, new Address().AddressColor);

    public string GetImagePath(string sid) => Preferences.Get("address_icon_" + sid, new Address().IconId);
}
