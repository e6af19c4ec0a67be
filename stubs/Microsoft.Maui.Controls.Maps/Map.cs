// Stands in for Microsoft.Maui.Controls.Maps (Map, Pin) and Microsoft.Maui.Maps (MapSpan, Distance), which
// are not served for plain net10.0: a map that keeps its pins and the region it was moved to. No tiles
// are drawn; a tap on the map or on a pin comes in through SendMapClicked / SendMarkerClick.
using System.Collections.ObjectModel;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Maps;

namespace Microsoft.Maui.Controls.Maps
{
	public enum PinType { Generic, Place }

	public class MapClickedEventArgs : EventArgs
	{
		public MapClickedEventArgs(Location location) => Location = location;
		public Location Location { get; }
	}

	public class PinClickedEventArgs : EventArgs
	{
		public bool HideInfoWindow { get; set; }
	}

	/// <summary>A marker on the map at a location, with a label and an address.</summary>
	public class Pin : Element
	{
		public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(Pin));
		public static readonly BindableProperty AddressProperty = BindableProperty.Create(nameof(Address), typeof(string), typeof(Pin));
		public static readonly BindableProperty LocationProperty = BindableProperty.Create(nameof(Location), typeof(Location), typeof(Pin));
		public static readonly BindableProperty TypeProperty = BindableProperty.Create(nameof(Type), typeof(PinType), typeof(Pin), PinType.Generic);

		public string Label { get => (string)GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
		public string Address { get => (string)GetValue(AddressProperty); set => SetValue(AddressProperty, value); }
		public Location Location { get => (Location)GetValue(LocationProperty); set => SetValue(LocationProperty, value); }
		public PinType Type { get => (PinType)GetValue(TypeProperty); set => SetValue(TypeProperty, value); }

		public event EventHandler<PinClickedEventArgs> MarkerClicked;

		/// <summary>A tap on the marker; true if the info window is to be hidden.</summary>
		public bool SendMarkerClick()
		{
			var args = new PinClickedEventArgs();
			MarkerClicked?.Invoke(this, args);
			return args.HideInfoWindow;
		}
	}

	/// <summary>A map with pins, showing the region it was last moved to.</summary>
	public class Map : View
	{
		public static readonly BindableProperty IsShowingUserProperty = BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map), false);
		public static readonly BindableProperty IsTrafficEnabledProperty = BindableProperty.Create(nameof(IsTrafficEnabled), typeof(bool), typeof(Map), false);
		public static readonly BindableProperty IsZoomEnabledProperty = BindableProperty.Create(nameof(IsZoomEnabled), typeof(bool), typeof(Map), true);
		public static readonly BindableProperty IsScrollEnabledProperty = BindableProperty.Create(nameof(IsScrollEnabled), typeof(bool), typeof(Map), true);

		MapSpan visibleRegion;

		public Map()
		{
			var pins = new ObservableCollection<Pin>();
			pins.CollectionChanged += (s, e) =>
			{
				foreach (var pin in e.NewItems?.OfType<Pin>() ?? Enumerable.Empty<Pin>()) pin.Parent = this;
			};
			Pins = pins;
		}

		public IList<Pin> Pins { get; }
		public bool IsShowingUser { get => (bool)GetValue(IsShowingUserProperty); set => SetValue(IsShowingUserProperty, value); }
		public bool IsTrafficEnabled { get => (bool)GetValue(IsTrafficEnabledProperty); set => SetValue(IsTrafficEnabledProperty, value); }
		public bool IsZoomEnabled { get => (bool)GetValue(IsZoomEnabledProperty); set => SetValue(IsZoomEnabledProperty, value); }
		public bool IsScrollEnabled { get => (bool)GetValue(IsScrollEnabledProperty); set => SetValue(IsScrollEnabledProperty, value); }

		/// <summary>The region shown, once the map has been moved somewhere.</summary>
		public MapSpan VisibleRegion
		{
			get => visibleRegion;
			private set { visibleRegion = value; OnPropertyChanged(); }
		}

		public event EventHandler<MapClickedEventArgs> MapClicked;

		public void MoveToRegion(MapSpan region) => VisibleRegion = region ?? throw new ArgumentNullException(nameof(region));

		/// <summary>A tap on the map at a location.</summary>
		public void SendMapClicked(Location location) => MapClicked?.Invoke(this, new MapClickedEventArgs(location));
	}
}

namespace Microsoft.Maui.Maps
{
	/// <summary>A length on the ground.</summary>
	public readonly struct Distance
	{
		const double MetersPerMile = 1609.344;
		Distance(double meters) => Meters = meters;
		public double Meters { get; }
		public static Distance FromMiles(double miles) => new(miles * MetersPerMile);
	}

	/// <summary>A region of the map: its centre and how many degrees of latitude and longitude it spans.</summary>
	public class MapSpan
	{
		const double MetersPerDegreeOfLatitude = 111_320;

		public MapSpan(Location center, double latitudeDegrees, double longitudeDegrees)
		{
			Center = center;
			LatitudeDegrees = Math.Min(latitudeDegrees, 90);
			LongitudeDegrees = Math.Min(longitudeDegrees, 180);
		}

		public Location Center { get; }
		public double LatitudeDegrees { get; }
		public double LongitudeDegrees { get; }

		/// <summary>The region around a centre that reaches the given distance in every direction.</summary>
		public static MapSpan FromCenterAndRadius(Location center, Distance radius)
		{
			var latitudeDegrees = 2 * radius.Meters / MetersPerDegreeOfLatitude;
			var longitudeDegrees = latitudeDegrees / Math.Max(Math.Cos(center.Latitude * Math.PI / 180), 1e-6);
			return new MapSpan(center, latitudeDegrees, longitudeDegrees);
		}
	}
}
