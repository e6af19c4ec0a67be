// Stands in for Microsoft.Maui.Controls.Maps and Microsoft.Maui.Maps (Map, Pin, MapSpan,
// Distance): a map view with pins and a visible region. No tiles are drawn; MoveToRegion sets
// VisibleRegion (raising its change) and a pin's MarkerClicked runs when the host clicks it.
using System.Collections.ObjectModel;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Maps;

namespace Microsoft.Maui.Maps
{
    public readonly struct Distance
    {
        const double MetersPerMile = 1609.344;

        Distance(double meters) => Meters = meters;

        public double Meters { get; }
        public double Kilometers => Meters / 1000;

        public static Distance FromMiles(double miles) => new(miles * MetersPerMile);
        public static Distance FromKilometers(double kilometers) => new(kilometers * 1000);
    }

    public sealed class MapSpan
    {
        const double KilometersPerDegree = 111.32;

        public MapSpan(Location center, double latitudeDegrees, double longitudeDegrees)
        {
            Center = center;
            LatitudeDegrees = Math.Min(Math.Max(latitudeDegrees, 0), 90);
            LongitudeDegrees = Math.Min(Math.Max(longitudeDegrees, 0), 180);
        }

        public Location Center { get; }
        public double LatitudeDegrees { get; }
        public double LongitudeDegrees { get; }

        // A span whose nearer edges are radius away from center.
        public static MapSpan FromCenterAndRadius(Location center, Distance radius)
        {
            var latitude = 2 * radius.Kilometers / KilometersPerDegree;
            var longitude = latitude / Math.Max(Math.Cos(center.Latitude * Math.PI / 180), 1e-6);
            return new MapSpan(center, latitude, longitude);
        }
    }
}

namespace Microsoft.Maui.Controls.Maps
{
    public enum PinType
    {
        Place,
    }

    public class PinClickedEventArgs : EventArgs
    {
        public bool HideInfoWindow { get; set; }
    }

    public class MapClickedEventArgs : EventArgs
    {
        public MapClickedEventArgs(Location location) => Location = location;

        public Location Location { get; }
    }

    public class Pin : Element
    {
        public PinType Type { get; set; }
        public Location Location { get; set; }
        public string Label { get; set; }
        public string Address { get; set; }

        public event EventHandler<PinClickedEventArgs> MarkerClicked;

        // The host calls this when the pin's marker is clicked.
        public void SendMarkerClick() => MarkerClicked?.Invoke(this, new PinClickedEventArgs());
    }

    public class Map : View
    {
        MapSpan visibleRegion;

        public ObservableCollection<Pin> Pins { get; } = new();
        public bool IsShowingUser { get; set; }
        public bool IsTrafficEnabled { get; set; }
        public bool IsZoomEnabled { get; set; } = true;
        public bool IsScrollEnabled { get; set; } = true;

        public MapSpan VisibleRegion
        {
            get => visibleRegion;
            private set
            {
                visibleRegion = value;
                OnPropertyChanged();
            }
        }

        public event EventHandler<MapClickedEventArgs> MapClicked;

        public void MoveToRegion(MapSpan mapSpan) => VisibleRegion = mapSpan ?? throw new ArgumentNullException(nameof(mapSpan));

        // The host calls this for a click on the map.
        public void SendMapClicked(Location location) => MapClicked?.Invoke(this, new MapClickedEventArgs(location));
    }
}
