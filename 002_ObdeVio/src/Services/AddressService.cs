using ObdeVio.ViewModelsEshop;

namespace ObdeVio.Services;

/// <summary>The icon and colour that the customer chose for each delivery address (by its SID), kept in Preferences.</summary>
public class AddressService
{
    const string DefaultIcon = "\uf015", DefaultColor = "#1f3461";

    public void AddAddressColor(Address address)
    {
        // The sheet sets one choice at a time; the other keeps the address's default and so what was kept.
        if (address.IconId != DefaultIcon) Preferences.Set("address_icon_" + address.SID, address.IconId);
        if (address.AddressColor != DefaultColor) Preferences.Set("address_color_" + address.SID, address.AddressColor);
    }

    public string GetImagePath(string sid) => Preferences.Get("address_icon_" + sid, DefaultIcon);

    public string GetAddressColor(string sid) => Preferences.Get("address_color_" + sid, DefaultColor);
}
