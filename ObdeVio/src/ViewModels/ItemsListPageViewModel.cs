/*
 * Three bindable classes for the item list page. ItemsListPageViewModel holds the shown items, the
 * search result groups and the list's flags, and owns a NewFiltersViewModel whose three groups
 * each hold NewFilterViewModel options. An option's IsActive is its only notifying property, so a
 * view can mark chosen options without rebuilding the group. The list page's setters raise
 * PropertyChanged on every assignment, even when the value is unchanged, unlike the
 * equality-checking Set helper of the sibling view models.
 */
using System.Collections.ObjectModel;

namespace ObdeVio.ViewModels;

/// <summary>The state of ItemsListPage: the items shown, the search panel and the filters handed to the filter popups.</summary>
public class ItemsListPageViewModel : BaseViewModel
{
	/// <summary>
	/// The collection properties have plain setters with no notification, so a bound view follows
	/// only changes made inside the current instance; assigning a new collection is not announced.
	/// </summary>
	public ObservableCollection<ItemViewModel> Items { get; set; } = new();
	public ObservableCollection<FiltersViewModel> Filters { get; set; } = new();
	public ObservableCollection<NewFilterViewModel> AllFilters { get; set; } = new();
	public NewFiltersViewModel NewFilters { get; set; } = new();
	public ObservableCollection<string> SearchResults { get; set; } = new();
	public ObservableCollection<ItemViewModel> ItemSearchResults { get; set; } = new();
	public ObservableCollection<ItemViewModel> YouMeanResults { get; set; } = new();
	public ObservableCollection<ItemViewModel> PopularResults { get; set; } = new();
	public ObservableCollection<ItemViewModel> CategoriesResults { get; set; } = new();
	public ObservableCollection<string> PersonalSearchHistory { get; set; } = new();

	bool _filtersEnabled, _isListEmpty, _isSearching, _isBusyLoadingMore, _foundResults, _personalSearchHistoryVisible;
	/// <summary>
	/// The strings start empty rather than null, so bound labels and the search entry show nothing
	/// instead of null.
	/// </summary>
	string _currentCategory = "", _searchItemEntry = "", _filterSelected = "", _countOfResults = "";
	int _countOfFiltersSelected;
	decimal _basketCount;

	/// <summary>
	/// Each setter writes and then notifies with no equality check, so setting the same value again
	/// still refreshes the binding.
	/// </summary>
	public bool FiltersEnabled { get => _filtersEnabled; set { _filtersEnabled = value; OnPropertyChanged(); } }
	public bool IsListEmpty { get => _isListEmpty; set { _isListEmpty = value; OnPropertyChanged(); } }
	public bool IsSearching { get => _isSearching; set { _isSearching = value; OnPropertyChanged(); } }
	public bool IsBusyLoadingMore { get => _isBusyLoadingMore; set { _isBusyLoadingMore = value; OnPropertyChanged(); } }
	public bool FoundResults { get => _foundResults; set { _foundResults = value; OnPropertyChanged(); } }
	public bool PersonalSearchHistoryVisible { get => _personalSearchHistoryVisible; set { _personalSearchHistoryVisible = value; OnPropertyChanged(); } }
	public string CurrentCategory { get => _currentCategory; set { _currentCategory = value; OnPropertyChanged(); } }
	public string SearchItemEntry { get => _searchItemEntry; set { _searchItemEntry = value; OnPropertyChanged(); } }
	public string FilterSelected { get => _filterSelected; set { _filterSelected = value; OnPropertyChanged(); } }
	public string CountOfResults { get => _countOfResults; set { _countOfResults = value; OnPropertyChanged(); } }
	public int CountOfFiltersSelected { get => _countOfFiltersSelected; set { _countOfFiltersSelected = value; OnPropertyChanged(); } }
	public decimal BasketCount { get => _basketCount; set { _basketCount = value; OnPropertyChanged(); } }
}

/// <summary>The filter groups (brands, teams, extra flags) and what the user picked in them.</summary>
public class NewFiltersViewModel : BaseViewModel
{
	/// <summary>
	/// The three groups start empty and their setters notify, so assigning a rebuilt group
	/// refreshes the filter popups bound to it.
	/// </summary>
	ObservableCollection<NewFilterViewModel> _brands = new(), _teams = new(), _extras = new();
	public ObservableCollection<NewFilterViewModel> BrandsFilters { get => _brands; set { _brands = value; OnPropertyChanged(); } }
	public ObservableCollection<NewFilterViewModel> TeamsFilters { get => _teams; set { _teams = value; OnPropertyChanged(); } }
	public ObservableCollection<NewFilterViewModel> ExtraFilters { get => _extras; set { _extras = value; OnPropertyChanged(); } }
	/// <summary>
	/// The selected names are plain auto-properties: changing them raises no event, so a binding to
	/// them does not follow later changes.
	/// </summary>
	public string BrandSelected { get; set; }
	public string TeamSelected { get; set; }
	public string ExtraSelected { get; set; }
}

/// <summary>One filter option: a brand, a team (sub-category) or an extra flag, with its count of items.</summary>
public class NewFilterViewModel : BaseViewModel
{
	/// <summary>
	/// Only IsActive notifies; changes to any of the other properties after an option is bound
	/// reach no view.
	/// </summary>
	bool _isActive;
	public string NameDescr { get; set; }
	public string BrandNameDescr { get; set; }
	public string TeamId { get; set; }
	public string TeamDesc { get; set; }
	public string ExtraFilterType { get; set; }
	public bool IsVegan { get; set; }
	public bool IsBio { get; set; }
	public bool IsGlutenFree { get; set; }
	public bool IsLowPriceFromSupplier { get; set; }
	public bool IsEthnic { get; set; }
	public bool IfNewItem { get; set; }
	public bool LactoseFree { get; set; }
	public bool IfTv { get; set; }
	public bool IfFil { get; set; }
	public int AllBrandsCount { get; set; }
	public int AllTeamsCount { get; set; }
	public int CounterItems { get; set; }
	public bool IsActive { get => _isActive; set { _isActive = value; OnPropertyChanged(); } }
}
