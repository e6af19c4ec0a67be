/*
 * Builds a white card aligned to the bottom of a Mopups popup for one store. It shows the store's
 * name, its address with postcode, its phone and its distance from the given location, plus a
 * button that pops the popup.
 */
using Mopups.Pages;
using Mopups.Services;
using ObdeVio.ViewModels;

namespace ObdeVio.Popups;

/// <summary>A store's details over the stores page's map (a pin tapped): its name, address, phone and distance.</summary>
public class StoreDetails : PopupPage
{
    public StoreDetails(StoreItem store, Location myLocation)
    {
        // The distance runs from myLocation to the first entry of store.Draw, in kilometres, and
        // is shown to one decimal, so 2.36 km appears as 2.4 χλμ.
        var km = Location.CalculateDistance(myLocation, new Location(store.Draw[0].Lat, store.Draw[0].Lon), DistanceUnits.Kilometers);
        var close = new Button { Text = "Κλείσιμο" };
        close.Clicked += async (s, e) => await MopupService.Instance.PopAsync();
        Content = new Border
        {
            BackgroundColor = Colors.White, Padding = 20, VerticalOptions = LayoutOptions.End,
            Content = new VerticalStackLayout
            {
                Spacing = 5,
                Children =
                {
                    new Label { Text = store.StoreDescr, FontSize = 18, TextColor = Colors.Black },
                    new Label { Text = $"{store.StoreAddress}, {store.StoreTk}", TextColor = Colors.Gray },
                    new Label { Text = store.Phone, TextColor = Colors.Gray },
                    new Label { Text = $"{km:0.0} χλμ", TextColor = Colors.Gray },
                    close
                }
            }
        };
    }
}
