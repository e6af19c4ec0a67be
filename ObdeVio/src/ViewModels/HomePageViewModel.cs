/*
 * Holds the home page's bindable state: flags for log-in, carousel, menu and search progress, the
 * greeting and countdown text, and one observable collection for each list the page shows. Every
 * property goes through Set, so a bound view is told only when a value really changes. Replacing a
 * whole collection raises that property's change, while adding to the current collection relies on
 * the collection's own events. CheckTimeOfDay is the only behaviour: it picks the greeting from
 * the device clock, morning text for hours 5 to 11 and the other text otherwise, so 4 and 12 both
 * get the second.
 */
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using ObdeVio.Models;

namespace ObdeVio.ViewModels;

/// <summary>MainPage's state: carousels, promo items and captions, the quick menu, the search and its results, the delivery countdown.</summary>
public class HomePageViewModel : BaseViewModel
{
    /// <summary>
    /// Stores the value and raises PropertyChanged under the caller's property name, which
    /// CallerMemberName fills in, so each setter passes only the field and the value.
    /// </summary>
    void Set<T>(ref T field, T value, [CallerMemberName] string name = "")
    {
        // Equal values return early with no event. For collections and VisualElement the default
        // comparer is reference equality, so assigning the same instance again raises nothing even
        // if its contents changed.
        if (EqualityComparer<T>.Default.Equals(field, value)) return;
        field = value;
        // The field is written before the event so that a handler reading the property already
        // sees the new value.
        OnPropertyChanged(name);
    }

    /// <summary>
    /// These strings start as null, so Greeting stays null until CheckTimeOfDay or another setter
    /// assigns it.
    /// </summary>
    string firstName, timeRemaining, greeting;
    bool ifLogged, carouselLoaded, isCarouselVisible, menuLoading, isBusyDismissed, isSearching, isFindingResults, foundResults, personalSearchHistoryVisible, ifReservedTimeslot;
    VisualElement focusControl;
    /// <summary>
    /// Every list starts as an empty collection, so bindings see an empty list rather than null
    /// until the page assigns another.
    /// </summary>
    ObservableCollection<ItemViewModel> items = new(), carousel = new(), searchResults = new(), itemSearchResults = new(), categoriesResults = new(), popularResults = new(), youMeanResults = new();
    ObservableCollection<CarouselItem> firstCarousel = new(), secondCarousel = new();
    ObservableCollection<MoreMenuItem> menuItems = new();
    ObservableCollection<CategoryViewModel> eshopFirstmenu = new(), eshopSecondmenu = new();
    ObservableCollection<CaptionViewModel> captions = new();
    ObservableCollection<string> personalSearchHistory = new();

    public string FirstName { get => firstName; set => Set(ref firstName, value); }
    public bool IfLogged { get => ifLogged; set => Set(ref ifLogged, value); }
    public string Greeting { get => greeting; set => Set(ref greeting, value); }
    public string TimeRemaining { get => timeRemaining; set => Set(ref timeRemaining, value); }
    public bool IfReservedTimeslot { get => ifReservedTimeslot; set => Set(ref ifReservedTimeslot, value); }
    public bool CarouselLoaded { get => carouselLoaded; set => Set(ref carouselLoaded, value); }
    public bool IsCarouselVisible { get => isCarouselVisible; set => Set(ref isCarouselVisible, value); }
    public bool MenuLoading { get => menuLoading; set => Set(ref menuLoading, value); }
    public bool IsBusyDismissed { get => isBusyDismissed; set => Set(ref isBusyDismissed, value); }
    public bool IsSearching { get => isSearching; set => Set(ref isSearching, value); }
    public bool IsFindingResults { get => isFindingResults; set => Set(ref isFindingResults, value); }
    public bool FoundResults { get => foundResults; set => Set(ref foundResults, value); }
    public bool PersonalSearchHistoryVisible { get => personalSearchHistoryVisible; set => Set(ref personalSearchHistoryVisible, value); }
    public VisualElement FocusControl { get => focusControl; set => Set(ref focusControl, value); }
    public ObservableCollection<ItemViewModel> Items { get => items; set => Set(ref items, value); }
    public ObservableCollection<ItemViewModel> Carousel { get => carousel; set => Set(ref carousel, value); }
    public ObservableCollection<CarouselItem> FirstCarousel { get => firstCarousel; set => Set(ref firstCarousel, value); }
    public ObservableCollection<CarouselItem> SecondCarousel { get => secondCarousel; set => Set(ref secondCarousel, value); }
    public ObservableCollection<MoreMenuItem> MenuItems { get => menuItems; set => Set(ref menuItems, value); }
    public ObservableCollection<CategoryViewModel> EshopFirstmenu { get => eshopFirstmenu; set => Set(ref eshopFirstmenu, value); }
    public ObservableCollection<CategoryViewModel> EshopSecondmenu { get => eshopSecondmenu; set => Set(ref eshopSecondmenu, value); }
    public ObservableCollection<CaptionViewModel> Captions { get => captions; set => Set(ref captions, value); }
    /// <summary>
    /// Here SearchResults holds items, whereas ItemsListPageViewModel's SearchResults holds
    /// strings.
    /// </summary>
    public ObservableCollection<ItemViewModel> SearchResults { get => searchResults; set => Set(ref searchResults, value); }
    public ObservableCollection<ItemViewModel> ItemSearchResults { get => itemSearchResults; set => Set(ref itemSearchResults, value); }
    public ObservableCollection<ItemViewModel> CategoriesResults { get => categoriesResults; set => Set(ref categoriesResults, value); }
    public ObservableCollection<ItemViewModel> PopularResults { get => popularResults; set => Set(ref popularResults, value); }
    public ObservableCollection<ItemViewModel> YouMeanResults { get => youMeanResults; set => Set(ref youMeanResults, value); }
    public ObservableCollection<string> PersonalSearchHistory { get => personalSearchHistory; set => Set(ref personalSearchHistory, value); }

    /// <summary>Sets the greeting for the hour of the day.</summary>
    public void CheckTimeOfDay() => Greeting = DateTime.Now.Hour is >= 5 and < 12 ? "Καλημέρα" : "Καλησπέρα";
}
