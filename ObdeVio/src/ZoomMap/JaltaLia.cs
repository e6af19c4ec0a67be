using Microsoft.Maui.Controls.Maps;
using Microsoft.Maui.Maps;
using Mopups.Pages;
using Mopups.Services;

namespace ObdeVio.ZoomMap;

/// <summary>The stores' map over the whole screen (the stores page's zoom), drawn around CurrentLocation.</summary>
public class JaltaLia : PopupPage
{
    readonly Microsoft.Maui.Controls.Maps.Map map = new Microsoft.Maui.Controls.Maps.Map();

    public JaltaLia()
    {
        var close = new Button { Text = "Κλείσιμο" };
        close.Clicked += async (s, e) => await MopupService.Instance.PopAsync();
        Content = new Grid { Children = { map, close } };
    }

    public Location CurrentLocation { get; set; }

    /// <summary>Centres the map on CurrentLocation.</summary>
    public void UpdateLocation()
    {
        if (CurrentLocation != null)
            map.MoveToRegion(MapSpan.FromCenterAndRadius(CurrentLocation, Distance.FromMiles(3)));
    }
}
