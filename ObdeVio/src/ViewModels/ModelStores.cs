/*
 * Holds the view-model state behind a stores screen: a filter panel, a list of stores with map
 * pins, and the store records themselves. StoresFiltersViewModel fills its pick lists and a fixed
 * set of facility filters in its constructor, then places those filters on a two-column grid.
 * StoresPageViewModel.LoadStores gets the device location, fetches the stores, measures each
 * store's distance from that location and publishes them nearest first. StoreItem carries the
 * fetched fields, parses its coordinate strings into a StoreDraw, and exposes the alias names the
 * page reads. Every bindable property follows one pattern: compare with the stored value, assign
 * it, then raise a change notification under the property's literal name, so renaming a property
 * means changing that string too.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using ObdeVio.Data;

namespace ObdeVio.ViewModels
{
    /// <summary>
    /// Filter panel state: two pick lists with selected index and text, a postal code, and a tile
    /// per facility filter, all built once in the constructor.
    /// </summary>
    public class StoresFiltersViewModel : BaseViewModel
    {
        private ObservableCollection<StoresFiltersModel> _storesFilters = new ObservableCollection<StoresFiltersModel>();
        private ObservableCollection<string> _States= new ObservableCollection<string>();
        private ObservableCollection<string> _StoreType = new ObservableCollection<string>();
        /// <summary>
        /// Starts null; no value is set anywhere here.
        /// </summary>
        private string _PostalCode;
        /// <summary>
        /// Both indexes start at 0, which in each list is the "Επιλογή Όλων" entry placed first by
        /// the constructor.
        /// </summary>
        private int _SelectedStateIndex;
        private int _SelectedStoreTypeIndex;
        /// <summary>
        /// The selected text and the selected index are separate properties, and nothing in this
        /// class keeps them in step.
        /// </summary>
        private string _SelectedState;
        private string _SelectedStoreType;

        private bool _ChangesMade;

        public StoresFiltersViewModel()
        {

            // Both pick lists start with the same first entry, so index 0 means the same choice in
            // either list.
            StoreTypes = new ObservableCollection<string>() { "Επιλογή Όλων", "ΧΟΝΔΡΙΚΗ", "ΛΙΑΝΙΚΕΣ", "GRAND", "DARK STORE", "ΠΡΑΣΙΝΟ" };

            States = new ObservableCollection<string>() { "Επιλογή Όλων", "ΑΙΤΩΛΟΑΚΑΡΝΑΝΙΑΣ", "ΑΤΤΙΚΗ", "ΑΧΑΪΑΣ", "ΒΟΙΩΤΙΑΣ", "ΓΡΕΒΕΝΩΝ", "ΔΡΑΜΑΣ",
                     "ΔΩΔΕΚΑΝΗΣΩΝ", "ΕΒΡΟΥ", "ΕΥΒΟΙΑΣ", "ΗΜΑΘΙΑΣ", "ΗΡΑΚΛΕΙΟΥ", "ΘΕΣΠΡΩΤΙΑΣ",
                     "ΘΕΣΣΑΛΟΝΙΚΗΣ", "ΙΩΑΝΝΙΝΩΝ", "ΚΑΒΑΛΑΣ", "ΚΑΡΔΙΤΣΑΣ", "ΚΑΣΤΟΡΙΑΣ", "ΚΕΡΚΥΡΑΣ", "ΚΙΛΚΙΣ",
                     "ΚΟΖΑΝΗΣ", "ΚΥΚΛΑΔΩΝ", "ΛΑΡΙΣΑΣ", "ΛΕΣΒΟΥ", "ΜΑΓΝΗΣΙΑΣ", "ΞΑΝΘΗΣ", "ΠΕΛΛΑΣ", "ΠΙΕΡΙΑΣ",
                     "ΠΡΕΒΕΖΑΣ", "ΡΟΔΟΠΗΣ", "ΣΕΡΡΩΝ", "ΤΡΙΚΑΛΩΝ", "ΦΘΙΩΤΙΔΑΣ", "ΧΑΛΚΙΔΙΚΗΣ", "ΧΙΟΥ" };

            // Every filter starts unselected, and each FilterTag is spelled exactly like one of
            // StoreItem's flag properties, for example "IFbutchershop" and
            // StoreItem.IFbutchershop, including the differing capitals of "IF", "If" and "if".
            StoresFilters = new ObservableCollection<StoresFiltersModel>()
                {
                    new StoresFiltersModel(){FilterDescr="Κρεοπωλείο",IsSelected=false,FilterImage="kreopoleio.jpg",FilterTag="IFbutchershop"},
                    new StoresFiltersModel(){FilterDescr="Μανάβικο",IsSelected=false,FilterImage="manaviko.jpg",FilterTag="IFgroceryShop"},
                    new StoresFiltersModel(){FilterDescr="Ιχθυοπωλείο",IsSelected=false,FilterImage="fish.jpg",FilterTag="IfFishShop"},
                    new StoresFiltersModel(){FilterDescr="Βενζινάδικο",IsSelected=false,FilterImage="venzinadiko.jpg",FilterTag="IFGasStation"},
                    new StoresFiltersModel(){FilterDescr="Parking",IsSelected=false,FilterImage="parkin.jpg",FilterTag="IfParking"},
                    new StoresFiltersModel(){FilterDescr="Καφετέρια",IsSelected=false,FilterImage="kafeteria.jpg",FilterTag="IfCafe"},
                    new StoresFiltersModel(){FilterDescr="ATM",IsSelected=false,FilterImage="atm.jpg",FilterTag="IfAtm"},
                    new StoresFiltersModel(){FilterDescr="Αρτοσκευάσματα",IsSelected=false,FilterImage="artos.jpg",FilterTag="IfBakery"},
                    new StoresFiltersModel(){FilterDescr="Έτοιμο Φαγητό",IsSelected=false,FilterImage="food.jpg",FilterTag="IfReadyMeals"},
                    new StoresFiltersModel(){FilterDescr="Χώρος απασχόλησης παιδιών",IsSelected=false,FilterImage="kids.jpg",FilterTag="IfChildCare"},
                    new StoresFiltersModel(){FilterDescr="Self CheckOut",IsSelected=false,FilterImage="checkout_fltr.jpg",FilterTag="ifShelfShopping"},
                    new StoresFiltersModel(){FilterDescr="Μετρό Θεσσαλονίκης",IsSelected=false,FilterImage="metro_thes_fltr.jpg",FilterTag="IfMetroThes"},
                    new StoresFiltersModel(){FilterDescr="Μετρό Αθήνας",IsSelected=false,FilterImage="metro_athens_fltr.jpg",FilterTag="IfMetroAthens"},
                    new StoresFiltersModel(){FilterDescr="Ηλεκτρικός Αθήνας",IsSelected=false,FilterImage="ilektrikos_athens_fltr.jpg",FilterTag="IfElectricRailAth"},
                    new StoresFiltersModel(){FilterDescr="Φόρτιση Ηλ.Οχημάτων",IsSelected=false,FilterImage="charging_fltr.jpg",FilterTag="IfChargingPoint"},
                    new StoresFiltersModel(){FilterDescr="Ανακύκλωση Ηλ.Συσκευών",IsSelected=false,FilterImage="rec_electr_fltr.jpg",FilterTag="IfRecycleElectric"},
                    new StoresFiltersModel(){FilterDescr="Ανακύκλωση Λαμπτήρων",IsSelected=false,FilterImage="rec_lamp_fltr.jpg",FilterTag="IfRecycleLamp"},
                    new StoresFiltersModel(){FilterDescr="Ανακύκλωση Μπαταριών",IsSelected=false,FilterImage="rec_battery_fltr.jpg",FilterTag="IfRecycleBatteries"},
                    new StoresFiltersModel(){FilterDescr="Ανακύκλωση Μαγ.Λαδιού",IsSelected=false,FilterImage="rec_oil_fltr.jpg",FilterTag="IfRecycleCookingOil"},

                };



            // Lays the filters out two per row, left to right: filter 0 goes to row 0, column 0;
            // filter 1 to row 0, column 1; filter 5 to row 2, column 1. The 19 filters fill rows 0
            // to 9, and the last one, index 18, sits alone in row 9, column 0.
            for (int i = 0; i < StoresFilters.Count; i++)
            {
                StoresFilters[i].RowIndex = i / 2;
                StoresFilters[i].ColumnIndex = i % 2;
            }
        }

        /// <summary>
        /// Setting the same value again raises nothing; only a real change of the flag notifies.
        /// </summary>
        public bool ChangesMade
        {
            get { return _ChangesMade; }
            set
            {
                if (_ChangesMade != value)
                {
                    _ChangesMade = value;
                    OnPropertyChanged("ChangesMade");
                }
            }

        }


        public int SelectedStoreTypeIndex
        {
            get { return _SelectedStoreTypeIndex; }
            set
            {
                if (_SelectedStoreTypeIndex != value)
                {
                    _SelectedStoreTypeIndex = value;
                    OnPropertyChanged("SelectedStoreTypeIndex");
                }
            }
        }

        public int SelectedStateIndex
        {
            get { return _SelectedStateIndex; }
            set
            {

                if (_SelectedStateIndex != value)
                {
                    _SelectedStateIndex = value;
                    OnPropertyChanged("SelectedStateIndex");
                }
            }
        }

        public string SelectedState
        {
            get { return _SelectedState; }
            set
            {

                if (_SelectedState != value)
                {
                    _SelectedState = value;
                    OnPropertyChanged("SelectedState");
                }
            }
        }


        public string SelectedStoreType
        {
            get { return _SelectedStoreType; }
            set
            {

                if (_SelectedStoreType != value)
                {
                    _SelectedStoreType = value;
                    OnPropertyChanged("SelectedStoreType");
                }
            }
        }


        /// <summary>
        /// Replacing the whole collection raises StoresFilters, while toggling one tile's
        /// IsSelected raises only that tile's own notification.
        /// </summary>
        public ObservableCollection<StoresFiltersModel> StoresFilters
        {
            get { return _storesFilters; }
            set
            {
                if (_storesFilters != value)
                {
                    _storesFilters = value;
                    OnPropertyChanged("StoresFilters");
                }
            }
        }

        public ObservableCollection<string> StoreTypes
        {
            get { return _StoreType; }
            set
            {
                if (_StoreType != value)
                {
                    _StoreType = value;
                    OnPropertyChanged("StoreTypes");
                }
            }
        }

        public ObservableCollection<string> States
        {
            get { return _States; }
            set
            {
                if (_States != value)
                {
                    _States = value;
                    OnPropertyChanged("States");
                }
            }
        }

        /// <summary>
        /// Any string is accepted as it is, null or blank included, with no format check.
        /// </summary>
        public string PostalCode
        {
            get { return _PostalCode; }
            set
            {
                if (_PostalCode != value)
                {
                    _PostalCode = value;
                    OnPropertyChanged("PostalCode");
                }
            }
        }
    }


    /// <summary>
    /// One filter tile: its label, image file name, the StoreItem flag name it stands for, whether
    /// it is ticked, and its grid cell.
    /// </summary>
    public class StoresFiltersModel : BaseViewModel
    {
        private string _FilterDescr;
        private string _FilterImage;
        private bool _isSelected;
        private string _filterTag;

        /// <summary>
        /// Plain properties that raise no notification, so they are set before the view reads them,
        /// as the constructor does; changing them later would not move a tile that is already
        /// bound.
        /// </summary>
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }


        /// <summary>
        /// Holds a StoreItem property name as text, not a value.
        /// </summary>
        public string FilterTag
        {
            get { return _filterTag; }
            set
            {
                if (_filterTag != value)
                {
                    _filterTag = value;
                    OnPropertyChanged("FilterTag");
                }
            }
        }



        public string FilterDescr
        {
            get { return _FilterDescr; }
            set
            {
                if (_FilterDescr != value)
                {
                    _FilterDescr = value;
                    OnPropertyChanged("FilterDescr");
                }
            }
        }

        public string FilterImage
        {
            get { return _FilterImage; }
            set
            {
                if (_FilterImage != value)
                {
                    _FilterImage = value;
                    OnPropertyChanged("FilterImage");
                }
            }
        }



        /// <summary>
        /// Notifies only this tile; the owning view model gets no signal from here when a filter is
        /// ticked.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }


    }



    /// <summary>
    /// State for the stores page: the loaded stores and their count, busy and location flags, the
    /// user's position, and commands that act on the chosen store.
    /// </summary>
    public class StoresPageViewModel : BaseViewModel
    {
        private bool _isBusy;
        private bool _IfFilters;
        /// <summary>
        /// LoadStores does not fill this collection; only the list of StoreItems is built there.
        /// </summary>
        private ObservableCollection<Microsoft.Maui.Controls.Maps.Pin> _StorePins= new ObservableCollection<Microsoft.Maui.Controls.Maps.Pin>();
        private ObservableCollection<StoreItem> _StoreItems= new ObservableCollection<StoreItem>();
        /// <summary>
        /// Null until the first successful LoadStores, which sets it to the count followed by a
        /// fixed word.
        /// </summary>
        private string _CountStores;
        private bool _LoadingLocation;
        private bool _ListSegment;


        public Command SegControl_ValueChanged { get; set; }

        public ObservableCollection<Microsoft.Maui.Controls.Maps.Pin> StorePins
        {
            get { return _StorePins; }
            set
            {
                if (_StorePins != value)
                {
                    _StorePins = value;
                    OnPropertyChanged("StorePins");
                }
            }
        }


        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                if (_isBusy != value)
                {
                    _isBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        }

        public bool LoadingLocation
        {
            get { return _LoadingLocation; }
            set
            {
                if (_LoadingLocation != value)
                {
                    _LoadingLocation = value;
                    OnPropertyChanged("LoadingLocation");
                }
            }
        }

        public ObservableCollection<StoreItem> StoreItems
        {
            get { return _StoreItems; }
            set
            {
                if (_StoreItems != value)
                {
                    _StoreItems = value;
                    OnPropertyChanged("StoreItems");
                }
            }
        }

        public bool ListSegment
        {
            get { return _ListSegment; }
            set
            {
                if (_ListSegment != value)
                {
                    _ListSegment = value;
                    OnPropertyChanged("ListSegment");
                }
            }
        }

        public string CountStores
        {
            get { return _CountStores; }
            set
            {
                if (_CountStores != value)
                {
                    _CountStores = value;
                    OnPropertyChanged("CountStores");
                }
            }
        }


        // What the stores page asks of its view model: where the user is, the store shown, its commands.
        public Location MyCurrentLocation { get; set; } = new Location(37.9838, 23.7275);
        /// <summary>
        /// Set by MoveToRegionAfter to a position that carries only a zoom level.
        /// </summary>
        public StoreMapPosition CurrentLocation { get; set; }
        public bool IsFilterOpen { get; set; }
        public bool IsMapZoomClose { get; set; }
        public string StoreDisplayType { get; set; }
        public object customDisplayAlert { get; set; }
        public StorePlace PlaceToShowMeTheWay { get; set; }
        /// <summary>
        /// The geo URI is "geo:lat,lon" with both numbers formatted in the invariant culture, so
        /// the decimal mark is always '.' and cannot be confused with the comma between them under
        /// a culture that writes decimals with commas. Each read of the property returns a new
        /// Command, and PlaceToShowMeTheWay is read when the command runs, not when it is created.
        /// </summary>
        public Command ShowLocationCommand => new Command(async () => await Launcher.OpenAsync($"geo:{PlaceToShowMeTheWay.Item.Draw[0].Lat.ToString(System.Globalization.CultureInfo.InvariantCulture)},{PlaceToShowMeTheWay.Item.Draw[0].Lon.ToString(System.Globalization.CultureInfo.InvariantCulture)}"));
        /// <summary>
        /// Opens the dialer with MobilePhone, which is the store's Phone field.
        /// </summary>
        public Command CallStoreCommand => new Command(() => PhoneDialer.Default.Open(PlaceToShowMeTheWay.Item.MobilePhone));

        /// <summary>The zoom level the map returns to after coming too close.</summary>
        public void MoveToRegionAfter(int zoomLevel) => CurrentLocation = new StoreMapPosition { ZoomLevel = zoomLevel };

        /// <summary>The stores (L:GetStores), nearest first, each with its distance from where the user is (the device's location).</summary>
        public async Task LoadStores()
        {
            // Both flags rise before any await so the page shows progress while the location
            // request is pending.
            IsBusy = true;
            LoadingLocation = true;
            try
            {
                // If the location service returns null, the previous MyCurrentLocation is kept; on
                // first use that is the preset coordinates it was initialised with.
                MyCurrentLocation = await Geolocation.Default.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Medium)) ?? MyCurrentLocation;
                // Clears the location indicator as soon as a position is known, while IsBusy stays
                // true through the fetch.
                LoadingLocation = false;
                // The stores come back as a typed list fetched under the "GetStores" key.
                var stores = await GetLorvitixList<StoreItem>("GetStores");
                // Distance is measured to each store's single Draw point. A store whose coordinate
                // strings fail to parse gets Lat 0 and Lon 0, so its distance is measured to that
                // point and it sorts by that value.
                foreach (var store in stores)
                    store.StoreKillometersFromMyLoc = Location.CalculateDistance(MyCurrentLocation, store.Draw[0].Lat, store.Draw[0].Lon, DistanceUnits.Kilometers);
                // A new collection is assigned rather than the old one being filled, so the
                // StoreItems setter always sees a different instance and raises its notification.
                // OrderBy is ascending: stores at 2.1 km, 0.4 km and 7.0 km end up ordered 0.4,
                // 2.1, 7.0.
                StoreItems = new ObservableCollection<StoreItem>(stores.OrderBy(s => s.StoreKillometersFromMyLoc));
                // The count text is taken from the sorted list just assigned, so it always matches
                // StoreItems.
                CountStores = $"{StoreItems.Count} καταστήματα";
            }
            catch (Exception ex)
            {
                // Any failure in locating, fetching or measuring is logged and swallowed;
                // StoreItems and CountStores keep whatever they held before the call.
                AppConstants._firebaseCrashlyticsService.Log(ex);
            }
            // Runs after both success and a caught failure; when the location request itself
            // throws, this is the line that clears LoadingLocation.
            LoadingLocation = false;
            IsBusy = false;
        }
    }


    /// <summary>
    /// One store as fetched, plus a computed distance and read-only aliases under the names the
    /// stores page binds to.
    /// </summary>
    public class StoreItem : BaseViewModel
    {
        private double _StoreKillometersFromMyLoc;

        /// <summary>
        /// Left out of both System.Text.Json and data-contract serialization, so the value never
        /// comes from stored or fetched data; LoadStores fills it after each fetch.
        /// </summary>
        [JsonIgnore] 
        [IgnoreDataMember]
        public double StoreKillometersFromMyLoc 
        {
            get { return _StoreKillometersFromMyLoc; }
            set
            {
                if (_StoreKillometersFromMyLoc != value)
                {
                    _StoreKillometersFromMyLoc = value;
                    OnPropertyChanged("StoreKillometersFromMyLoc");
                }
            }
        }
        public int Storeid { get; set; }
        public string StoreDescr { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string KategoryID { get; set; }
        /// <summary>
        /// Holds the latitude as text; Draw parses it into Lat.
        /// </summary>
        public string Langitude { get; set; }
        public string Longitude { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// Unlike the other facility flags this one is not nullable, so an absent value reads as
        /// false rather than null.
        /// </summary>
        public bool IfParking { get; set; }
        public string Zip { get; set; }
        public string StoreDescrEn { get; set; }
        public string CityEn { get; set; }
        public string CountryEn { get; set; }
        public string KategoryIDEn { get; set; }
        public bool? IfCafe { get; set; }
        public bool? IfAtm { get; set; }
        public bool? IFgroceryShop { get; set; }
        public bool? IFbutchershop { get; set; }
        public bool? IfFishShop { get; set; }
        public bool? IFGasStation { get; set; }
        public bool? IfReadyMeals { get; set; }
        public bool? IfBakery { get; set; }
        public bool? IfChildCare { get; set; }
        public bool? ifShelfShopping { get; set; }
        public string PhotoData { get; set; }
        public bool? IfMetroThes { get; set; }
        public bool? IfMetroAthens { get; set; }
        public bool? IfElectricRailAth { get; set; }
        public bool? IfRecycleElectric { get; set; }
        public bool? IfRecycleLamp { get; set; }
        public bool? IfRecycleBatteries { get; set; }
        public bool? IfRecycleCookingOil { get; set; }
        public bool? IfChargingPoint { get; set; }



        // The same store under the names the stores page reads.
        public string CompanyName => StoreDescr;
        /// <summary>
        /// Returns the City field, not a street address.
        /// </summary>
        public string StoreAddress => City;
        public string StoreTk => Zip;
        public string MobilePhone => Phone;
        /// <summary>
        /// Builds a new one-element list on every read, so edits made to the returned list or its
        /// StoreDraw are lost on the next read. Address is empty when either coordinate string is
        /// null or blank, and otherwise holds City.
        /// </summary>
        public List<StoreDraw> Draw => new List<StoreDraw> { new StoreDraw { Lat = Coordinate(Langitude), Lon = Coordinate(Longitude), Address = string.IsNullOrWhiteSpace(Langitude) || string.IsNullOrWhiteSpace(Longitude) ? "" : City } };
        /// <summary>
        /// Parses with the invariant culture and NumberStyles.Float: "37.98" gives 37.98, while
        /// "37,98", "" and null all fail to parse and give 0.
        /// </summary>
        static double Coordinate(string value) => double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : 0;
    }


    /// <summary>A store's point on the map.</summary>
    public class StoreDraw { public double Lat { get; set; } public double Lon { get; set; } public string Address { get; set; } }

    /// <summary>How close the map is drawn.</summary>
    public class StoreMapPosition { public int? ZoomLevel { get; set; } }

    /// <summary>The store the user asked the way to or wants to call.</summary>
    public class StorePlace { public StoreItem Item { get; set; } }
}
