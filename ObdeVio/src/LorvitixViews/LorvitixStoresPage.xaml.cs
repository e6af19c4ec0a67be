/*
 * Builds the stores page in code: a header with back, filters and a map/list switch, a map of
 * store pins, a list of store rows, empty and loading states, an alert layer and a store popup.
 * The switch picks whether the map or the list is visible and rebuilds the pins from the view
 * model's StoreItems whenever the map is chosen. Tapping a pin opens a store-details popup. The
 * popup's two buttons check the chosen store for an address or phone, then either show the alert
 * or close and run a view-model command.
 */
using ObdeVio.Models;
using ObdeVio.ViewModels;
using Mopups.Services;
using Mopups.Pages;
using Microsoft.Maui;
using System.Collections.Concurrent;
using Microsoft.Maui.Maps;
using static Microsoft.Maui.ApplicationModel.Permissions;
using System.Runtime.Intrinsics.X86;
using Plugin.Maui.AppRating;
using ZXing.Net.Maui;
using Microsoft.Maui.Controls.Shapes;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.ApplicationModel;
using DevExpress.Maui.Controls;
using System.ComponentModel;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net.Http;
using static Microsoft.Maui.ApplicationModel.AppAction;
using System.Resources;
using FFImageLoading.Maui;
using DevExpress.Maui.Core;
using System;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Storage;
using ObdeVio.Services;
using ObdeVio.Converters;
using ObdeVio.CustomControls;
using SkiaSharp.Extended.UI.Controls;
using Microsoft.Maui.Controls.Maps;

namespace ObdeVio.LorvitixViews;

public partial class LorvitixStoresPage : ContentPage
{
    private Grid grid;
    private Plugin.Maui.SegmentedControl.SegmentedControl SegControl;
    private Microsoft.Maui.Controls.Maps.Map MyMap;
    private GlobalCustomDisplayAlert customDisplayAlert;
    private DXPopup StoreDisplay;
    private Label StoreName;

    /// <summary>
    /// InitializeComponent builds every view and binds them to a new StoresPageViewModel. The next
    /// line then replaces that context with the resolved one, so every binding re-reads the
    /// resolved view model.
    /// </summary>
    public LorvitixStoresPage()
	{
		InitializeComponent();
        BindingContext = ViewModelLocator.Resolve<StoresPageViewModel>();
        SegControl.SelectedSegment = 0;
    }

    private async void SelectPin(object sender, EventArgs e)
    {
		try
		{
			var StoreItern = sender as Pin;
			if (StoreItern.BindingContext is StoreItem)
			{
				// The details popup gets the store and the user's position, and binds to this
				// page's view model.
				await MopupService.Instance.PushAsync(new Popups.StoreDetails((StoreItem)StoreItern.BindingContext, ViewModel.MyCurrentLocation) { BindingContext = ViewModel });
			}
        }
        catch (Exception ex)
        {

            // A failure here is written to debug output only, so a failed tap leaves the page
            // unchanged.
            Debug.WriteLine("Pin error = " + ex.Message);
        }
	}

    private ZoomMap.JaltaLia _MapPage;
    /// <summary>
    /// Centres the map on MyCurrentLocation, with CurrentLocation's ZoomLevel used as the radius in
    /// miles. With no CurrentLocation the radius is 16 miles.
    /// </summary>
    public void MoveToRegion()
    {
        int? zoomLevel;
        if(ViewModel.CurrentLocation is null)
            zoomLevel = 16;
        else
            zoomLevel = ViewModel.CurrentLocation.ZoomLevel;

        MyMap.MoveToRegion(
         MapSpan.FromCenterAndRadius(
         new Location(ViewModel.MyCurrentLocation.Latitude, ViewModel.MyCurrentLocation.Longitude),
         Distance.FromMiles((double)zoomLevel))); // Set radius based on the zoom level or desired visible range
    }

    private void MoveToMyLocation(object sender, EventArgs e)
    {
        // Centres on MyCurrentLocation with a fixed 10-mile radius, whatever the current zoom.
        MyMap.MoveToRegion(
         MapSpan.FromCenterAndRadius(
         new Location(ViewModel.MyCurrentLocation.Latitude, ViewModel.MyCurrentLocation.Longitude),
         Distance.FromMiles(10))); // Set radius based on the zoom level or desired visible range
       
    }

    private void SegControl_ValueChanged(object sender, Plugin.Maui.SegmentedControl.ValueChangedEventArgs e)
    {
        // Segment 1 is the list and segment 0 the map. Visibility bindings on both sections follow
        // ListSegment.
        ViewModel.ListSegment = e.NewValue == 1;
        if(ViewModel.ListSegment is false)
        {
            // Clears the pins first, so choosing the map again does not add a second pin for each
            // store.
            MyMap.Pins.Clear();

            foreach (var store in ViewModel.StoreItems)
            {
                // Each store needs at least one Draw entry, because its first entry gives the
                // pin's position.
                var pin = new Pin
                {
                    BindingContext = store, // Attach the StoreItem for context
                    Type = PinType.Place, // General type
                    Location = new Location(store.Draw[0].Lat, store.Draw[0].Lon),
                    Label = store.CompanyName,
                    Address = $"{store.StoreAddress}, {store.StoreTk}"
                };

                pin.MarkerClicked += (s, e) => SelectPin(s, e);

                MyMap.Pins.Add(pin); // Add the pin to the map
            }
        }

    }

    public async void ShowZoomMap()
    {
        // The zoom popup is created once and reused. UpdateLocation runs only at creation, so
        // later pushes keep the first location it was given.
        if (_MapPage == null)
        {
            _MapPage = new ZoomMap.JaltaLia() { BindingContext = this, CurrentLocation = ViewModel.MyCurrentLocation };
            _MapPage.UpdateLocation();
        }

        await MopupService.Instance.PushAsync(_MapPage);

        GC.Collect();
    }

    private async void MapClicked(object sender, MapClickedEventArgs e)
    {
        // On Android a navigation URI with the tapped coordinates is opened, with mode=d for
        // driving. Other platforms pass the location to the platform's map app.
        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            string url = $"google.navigation:q={e.Location.Latitude},{e.Location.Longitude}&mode=d";
            await Launcher.OpenAsync(url);
        }
        else
            await Microsoft.Maui.ApplicationModel.Map.OpenAsync(e.Location);
    }

    private void OnMapPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        var map = sender as Microsoft.Maui.Controls.Maps.Map;
        if (map == null)
            return;
        // The visible region is read on every property change, but it is used only for
        // VisibleRegion changes.
        var region = map.VisibleRegion;

        if (e.PropertyName == nameof(Microsoft.Maui.Controls.Maps.Map.VisibleRegion))
        {
            // A latitude span of 0.0001 degrees or less counts as zoomed close. It sets
            // IsMapZoomClose and asks the view model to move the region with 15.
            if (region.LatitudeDegrees <= 0.0001)
            {
                ViewModel.IsMapZoomClose = true;
                ViewModel.MoveToRegionAfter(15);
            }
            else
                ViewModel.IsMapZoomClose = false;

            // Log visible region changes (for debugging purposes)
            Console.WriteLine($"Visible Region Changed: Center = {region.Center}, Lat Degrees = {region.LatitudeDegrees}, Lon Degrees = {region.LongitudeDegrees}");
        }
    }

    private void OpenFilters(object? sender, TappedEventArgs e)
    {
        ViewModel.IsFilterOpen = true;
    }

    private async void StoreDisplay_Closed(object? sender, EventArgs e)
    {
        // Closes the alert that SelectedLocationFromList handed to the view model.
        await ((AnimationView)ViewModel.customDisplayAlert).CloseAsync();

        // DisplayAlert1 switches the popup to InteractWithContent so its alert can be tapped.
        // Closing the popup returns it to InteractWithNone for the next opening.
        if (StoreDisplay.OpenMode == PopupOpenMode.InteractWithContent)
            StoreDisplay.OpenMode = PopupOpenMode.InteractWithNone;
    }

    private void ShowMeLocation(object? sender, TappedEventArgs e)
    {
        var stack = sender as Border;
        if (stack == null) return;

        // The "Favorite" case and every other type take the same steps; the type reaches the view
        // model only as the command parameter.
        switch(ViewModel.StoreDisplayType)
        {
            case "Favorite":
                // An empty address on the store's first Draw entry counts as no location. The
                // alert's button shows "Εντάξει!", and its no-op command runs before the alert
                // hides.
                if (string.IsNullOrEmpty(ViewModel.PlaceToShowMeTheWay.Item.Draw[0].Address))
                    _ = DisplayAlert1($"Λυπούμαστε, δεν υπάρχει διαθέσιμη τοποθεσία", new Command<object>((param) => { }), PositionDecimal.Bottom, new CardSlot("Εντάξει!", param: new Command<object>((param) => { })), new CardSlot("Ευχαριστώ!"));
                else
                {
                    // The popup's closing is not awaited, so the command runs while the popup
                    // animates away.
                    _ = StoreDisplay.CloseAsync();
                    ViewModel.ShowLocationCommand.Execute(ViewModel.StoreDisplayType);
                }
                break;

            default:
                if (string.IsNullOrEmpty(ViewModel.PlaceToShowMeTheWay.Item.Draw[0].Address))
                    _ = DisplayAlert1($"Λυπούμαστε, δεν υπάρχει διαθέσιμη τοποθεσία", new Command<object>((param) => { }), PositionDecimal.Bottom, new CardSlot("Εντάξει!", param: new Command<object>((param) => { })), new CardSlot("Ευχαριστώ!"));
                else
                {
                    _ = StoreDisplay.CloseAsync();
                    ViewModel.ShowLocationCommand.Execute(ViewModel.StoreDisplayType);
                }
                break;
        }
    }

    private void CallStore(object? sender, TappedEventArgs e)
    {
        var stack = sender as Border;
        if (stack == null) return;

        switch (ViewModel.StoreDisplayType)
        {
            case "Favorite":
                // A phone of null or "-" counts as no phone. An empty string passes this check and
                // reaches CallStoreCommand.
                if (ViewModel.PlaceToShowMeTheWay.Item.MobilePhone is null || ViewModel.PlaceToShowMeTheWay.Item.MobilePhone == "-")
                    _ = DisplayAlert1($"Λυπούμαστε, δεν υπάρχει διαθέσιμο τηλέφωνο", new Command<object>((param) => { }), PositionDecimal.Bottom, new CardSlot("Εντάξει!", param: new Command<object>((param) => { })), new CardSlot("Ευχαριστώ!"));
                else
                {
                    _ = StoreDisplay.CloseAsync();
                    ViewModel.CallStoreCommand.Execute(ViewModel.StoreDisplayType);
                }
                break;

            default:
                if (ViewModel.PlaceToShowMeTheWay.Item.MobilePhone is null || ViewModel.PlaceToShowMeTheWay.Item.MobilePhone == "-")
                    _ = DisplayAlert1($"Λυπούμαστε, δεν υπάρχει διαθέσιμο τηλέφωνο", new Command<object>((param) => { }), PositionDecimal.Bottom, new CardSlot("Εντάξει!", param: new Command<object>((param) => { })), new CardSlot("Ευχαριστώ!"));
                else
                {
                    _ = StoreDisplay.CloseAsync();
                    ViewModel.CallStoreCommand.Execute(ViewModel.StoreDisplayType);
                }
                break;
        }
    }

    /// <summary>
    /// Registers the converters in Resources, although the bindings below use the same instances
    /// directly. Row 0 holds the header and row 1 holds both the map section and the list section,
    /// which ListSegment shows one at a time. The loading overlay, alert and store popup are added
    /// last so they span both rows above the rest. The loading animation's RepeatCount of -1
    /// repeats it without end, while the empty-list animation's 0 plays it once. Each list row
    /// comes from StoreRowTemplate with this page as its root.
    /// </summary>
    private void InitializeComponent()
    {
        var intZero = new IntZeroConverter();
        var intToBool = new IntToBoolConverter();
        var esNot = new ESNotConverter();
        var stringEmpty = new StringEmptyConverter();

        Resources = new ResourceDictionary
        {
            { "intZero", intZero },
            { "intToBool", intToBool },
            { "decimalZero", new DecimalToBoolConverter() },
            { "esNOT", esNot },
            { "stringEmpty", stringEmpty },
            { "invertedProgress", new InvertedProgressConverter() }
        };
        Shell.SetNavBarIsVisible(this, false);
        BackgroundColor = Colors.WhiteSmoke;
        BindingContext = new StoresPageViewModel();

        grid = new Grid
        {
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) },
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        // Header: back button, title and filters
        var backTap = new TapGestureRecognizer();
        backTap.Tapped += OnBackPressed;
        var backButton = new StackLayout
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.Center,
            Padding = new Thickness(20, 7, 30, 7),
            GestureRecognizers = { backTap },
            Children =
            {
                new Image
                {
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 25,
                    Source = new FontImageSource { Glyph = "〈", Color = Colors.White, FontFamily = "Faregular400", Size = 21 }
                }
            }
        };
        AutomationProperties.SetIsInAccessibleTree(backButton, true);
        SemanticProperties.SetHint(backButton, "Πίσω");

        var titleBorder = new Border
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Padding = new Thickness(0, 8, 0, 8),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(30) },
            Content = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(0),
                Children =
                {
                    new Label { Text = "Καταστήματα", TextColor = Colors.White, HorizontalTextAlignment = TextAlignment.Center, FontSize = 18 }
                }
            }
        };
        titleBorder.SetDynamicResource(VisualElement.BackgroundColorProperty, "ObraNia");

        var filtersTap = new TapGestureRecognizer();
        filtersTap.Tapped += OpenFilters;
        var filtersButton = new StackLayout
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            VerticalOptions = LayoutOptions.Center,
            Padding = new Thickness(0, 10, 10, 10),
            Behaviors = { new TouchBehavior { DefaultOpacity = 1, PressedOpacity = 0.5 } },
            GestureRecognizers = { filtersTap },
            Children =
            {
                new Label { Text = "Φίλτρα", TextColor = Colors.White, HorizontalTextAlignment = TextAlignment.Start, FontSize = 16 }
            }
        };

        var headerRow = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            Children = { backButton, titleBorder, filtersButton }
        };

        SegControl = new Plugin.Maui.SegmentedControl.SegmentedControl
        {
            TextColor = Colors.White,
            HeightRequest = 30,
            SelectedTextColor = Colors.White,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            SelectedSegment = 0,
            Margin = new Thickness(20, 10, 20, 0),
            WidthRequest = 350,
            BackgroundColor = Colors.Transparent
        };
        SegControl.SetDynamicResource(Plugin.Maui.SegmentedControl.SegmentedControl.TintColorProperty, "ThemeColor");
        SegControl.ValueChanged += SegControl_ValueChanged;
        SegControl.Children.Add(new Plugin.Maui.SegmentedControl.SegmentedControlOption { Text = "Χάρτης", HorizontalOptions = LayoutOptions.FillAndExpand });
        SegControl.Children.Add(new Plugin.Maui.SegmentedControl.SegmentedControlOption { Text = "Λίστα", HorizontalOptions = LayoutOptions.FillAndExpand });

        var headerContent = new StackLayout
        {
            Padding = new OnIdiom<Thickness> { Phone = new Thickness(10, 70, 10, 5), Tablet = new Thickness(10, 50, 10, 5) },
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Start,
            Children = { headerRow, SegControl }
        };

        var header = new HeaderCardWithControls
        {
            HeightRequest = new OnIdiom<double> { Phone = 170, Tablet = 180 },
            ZIndex = 1
        };
        header.SetValue(HeaderCardWithControls.CustomContentProperty, headerContent);
        grid.Children.Add(header);

        // Map view
        var mapSection = new Grid
        {
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) },
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(mapSection, 1);
        mapSection.SetBinding(VisualElement.IsVisibleProperty, new Binding("ListSegment", converter: esNot));

        MyMap = new Microsoft.Maui.Controls.Maps.Map
        {
            IsShowingUser = true,
            IsTrafficEnabled = false,
            IsZoomEnabled = false,
            IsScrollEnabled = true,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(MyMap, 1);
        MyMap.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
        MyMap.PropertyChanged += OnMapPropertyChanged;
        mapSection.Children.Add(MyMap);

        var countLabel = new Label
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            TextColor = Colors.Black,
            HorizontalTextAlignment = TextAlignment.Center,
            FontSize = 17
        };
        countLabel.SetBinding(Label.TextProperty, "CountStores");
        var countBar = new StackLayout
        {
            VerticalOptions = LayoutOptions.End,
            Padding = new Thickness(8),
            BackgroundColor = Colors.WhiteSmoke,
            Children = { countLabel }
        };
        Grid.SetRow(countBar, 0);
        countBar.SetBinding(VisualElement.IsVisibleProperty, new Binding("CountStores", converter: stringEmpty));
        mapSection.Children.Add(countBar);

        var myLocationButton = new DXButton
        {
            Padding = new Thickness(10),
            Margin = new Thickness(0, 0, 30, 30),
            HeightRequest = 60,
            WidthRequest = 60,
            BorderColor = Colors.Silver,
            BorderThickness = new Thickness(0.3),
            DisabledBorderColor = Colors.Silver,
            PressedBorderColor = Colors.Silver,
            PressedScale = 0.7,
            IconColor = Colors.Gray,
            DisabledIconColor = Colors.Gray,
            VerticalOptions = LayoutOptions.End,
            CornerRadius = new CornerRadius(60),
            DisabledBackgroundColor = Colors.White,
            PressedBackgroundColor = Colors.White,
            PressedIconColor = Colors.Gray,
            HorizontalOptions = LayoutOptions.End,
            BackgroundColor = Colors.White,
            IconHeight = 25,
            IconWidth = 25,
            Scale = 1,
            Icon = new FontImageSource { Glyph = "\uF601", FontFamily = "Fasolid900", Color = Color.FromArgb("#3B7AB1"), Size = 30 }
        };
        Grid.SetRow(myLocationButton, 1);
        myLocationButton.Clicked += MoveToMyLocation;
        mapSection.Children.Add(myLocationButton);
        grid.Children.Add(mapSection);

        // List view
        var listSection = new Grid
        {
            BackgroundColor = Colors.WhiteSmoke,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) }
        };
        Grid.SetRow(listSection, 1);
        listSection.SetBinding(VisualElement.IsVisibleProperty, "ListSegment");

        var nearestLabel = new Label
        {
            Text = "Πλησιέστερα Καταστήματα",
            HorizontalOptions = LayoutOptions.Center,
            FontSize = 16,
            Padding = new Thickness(20, 10, 20, 10)
        };
        Grid.SetRow(nearestLabel, 0);
        listSection.Children.Add(nearestLabel);

        var storesList = new DXCollectionView
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            AllowCascadeUpdate = false,
            ItemTemplate = new DataTemplate(LoadStoreItemTemplate)
        };
        Grid.SetRow(storesList, 1);
        storesList.SetBinding(DXCollectionView.ItemsSourceProperty, "StoreItems");
        storesList.SetBinding(VisualElement.IsVisibleProperty, new Binding("StoreItems.Count", converter: intToBool));
        AutomationProperties.SetIsInAccessibleTree(storesList, true);
        listSection.Children.Add(storesList);

        var emptyAnimation = new SKLottieView
        {
            Source = new SKFileLottieImageSource { File = "emptylistanim.json" },
            HeightRequest = 250,
            VerticalOptions = LayoutOptions.Center,
            RepeatCount = 0,
            Progress = TimeSpan.Zero,
            RepeatMode = SKLottieRepeatMode.Restart
        };
        Grid.SetRow(emptyAnimation, 0);
        emptyAnimation.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
        emptyAnimation.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, new Binding("IsBusy", converter: esNot));

        var emptyLabel = new Label
        {
            Text = "Δεν βρέθηκαν καταστήματα",
            FontSize = 18,
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Center
        };
        Grid.SetRow(emptyLabel, 0);
        emptyLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));

        var emptyState = new Grid
        {
            BackgroundColor = Colors.WhiteSmoke,
            RowDefinitions = { new RowDefinition(GridLength.Star) },
            Children =
            {
                new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Spacing = 10,
                    Children = { emptyAnimation, emptyLabel }
                }
            }
        };
        Grid.SetRow(emptyState, 1);
        emptyState.SetBinding(VisualElement.IsVisibleProperty, new Binding("StoreItems.Count", converter: intZero));
        listSection.Children.Add(emptyState);
        grid.Children.Add(listSection);

        // Loading overlay
        var loadingAnimation = new SKLottieView
        {
            Source = new SKFileLottieImageSource { File = "loadingmaps.json" },
            HeightRequest = 200,
            WidthRequest = 200,
            RepeatCount = -1,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            RepeatMode = SKLottieRepeatMode.Restart
        };
        loadingAnimation.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, "LoadingLocation");
        loadingAnimation.SetBinding(VisualElement.IsVisibleProperty, "LoadingLocation");

        var loadingOverlay = new Grid { Children = { loadingAnimation } };
        Grid.SetColumnSpan(loadingOverlay, 2);
        Grid.SetRowSpan(loadingOverlay, 2);
        loadingOverlay.SetBinding(VisualElement.IsVisibleProperty, "LoadingLocation");
        loadingOverlay.SetBinding(VisualElement.InputTransparentProperty, new Binding("LoadingLocation", converter: esNot));
        grid.Children.Add(loadingOverlay);

        customDisplayAlert = new GlobalCustomDisplayAlert();
        Grid.SetRowSpan(customDisplayAlert, 2);
        grid.Children.Add(customDisplayAlert);

        // Store popup
        StoreName = new Label
        {
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            FontSize = 18,
            HorizontalTextAlignment = TextAlignment.Center
        };

        var directionsTap = new TapGestureRecognizer();
        directionsTap.Tapped += ShowMeLocation;
        var directionsButton = new Border
        {
            BackgroundColor = Color.FromArgb("#1B548E"),
            HeightRequest = 50,
            Padding = new Thickness(10, 0, 10, 0),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(30) },
            GestureRecognizers = { directionsTap },
            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 10,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(10, 0, 10, 5),
                Children =
                {
                    new Image
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.Center,
                        Margin = new Thickness(0, 0, 5, 0),
                        Source = new FontImageSource { FontFamily = "Fasolid900", Glyph = "\uF59F", Color = Color.FromArgb("#F8C33E"), Size = 15 }
                    },
                    new Label
                    {
                        Text = "Δείξε μου τον δρόμο",
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        FontSize = 18,
                        HorizontalOptions = LayoutOptions.Fill,
                        TextColor = Colors.White,
                        HorizontalTextAlignment = TextAlignment.Center
                    }
                }
            }
        };

        var callTap = new TapGestureRecognizer();
        callTap.Tapped += CallStore;
        var callButton = new Border
        {
            BackgroundColor = Color.FromArgb("#1B548E"),
            HeightRequest = 50,
            Padding = new Thickness(7, 0, 7, 0),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(30) },
            GestureRecognizers = { callTap },
            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 10,
                Margin = new Thickness(10, 0, 10, 5),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    new Image
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.Center,
                        Margin = new Thickness(0, 0, 5, 0),
                        Source = new FontImageSource { FontFamily = "Fasolid900", Glyph = "\uE11B", Color = Color.FromArgb("#F8C33E"), Size = 15 }
                    },
                    new Label
                    {
                        Text = "Καλέσε το κατάστημα",
                        TextColor = Colors.White,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        FontSize = 18,
                        HorizontalTextAlignment = TextAlignment.Center
                    }
                }
            }
        };

        var popupContent = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(20),
            Spacing = 20,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Children =
            {
                StoreName,
                new StackLayout
                {
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Spacing = 10,
                    Children = { directionsButton, callButton }
                }
            }
        };

        StoreDisplay = new DXPopup
        {
            ScrimColor = Color.FromRgba(0f, 0f, 0f, 0.4f),
            AllowScrim = true,
            Margin = new Thickness(30),
            BackgroundColor = Colors.White,
            CloseOnScrimTap = true,
            CornerRadius = new CornerRadius(13),
            Content = popupContent
        };
        Grid.SetRowSpan(StoreDisplay, 2);
        StoreDisplay.Closed += StoreDisplay_Closed;
        grid.Children.Add(StoreDisplay);

        Content = grid;
    }
}
