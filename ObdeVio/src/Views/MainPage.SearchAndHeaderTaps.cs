/*
 * Handles the main page's search box, its suggestion lists and the header taps, and loads the
 * shop's category menu. Typing three or more characters fills binHome.SearchResults through
 * SearchResultsProposals, and that list is split by Type into four bound lists. Submitting, or
 * tapping a suggestion or a recent search, builds an ItemsCouponsDataContract and pushes
 * ItemsListPage. The shared navigated flag keeps a second tap from starting another push while one
 * is under way, and each Shell push here is preceded by StopQueue.
 */
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.Data;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.ViewModels;
using ObdeVio.EshopViews;
using ObdeVio.Models;
using ObdeVio.Interfaces;
using PanCardView;
using System.Collections.ObjectModel;
using ObdeVio.CustomControls;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Animations;
using DevExpress.Maui.Core;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Extensions;
using Mopups.Services;
using System.Collections.Specialized;
using System.Web;

namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
    #region Search

    /// <summary>
    /// Handles taps on recent-search entries. The entry template binds CommandParameter to the
    /// whole item, so the parameter is the search text itself. After the push completes, the
    /// suggestion lists are emptied so the panel is blank when the page shows again.
    /// </summary>
    private async void ShowPersonalSearchItem(object sender, TappedEventArgs e)
    {
    // A parameter that is not a string gives null here, so the Trim calls below throw and the
    // catch runs.
    var personalHistoryEntry = e.Parameter as string;

        try
        {
            // While one push is pending, navigated is true and further taps do nothing.
            if (!navigated)
            {
                navigated = true;

                // Itemcode carries the trimmed search text, so a history entry "  milk " is sent
                // and shown as "milk".
                ItemsCouponsDataContract itemsCoupons = new()
                {
                    IfWeight = "1",
                    ItemDescr = "0",
                    Itemcode = personalHistoryEntry.Trim(),
                    PassKey = AppConstants.PassKey,
                    Zip = AppConstants.ZipCode,
                    Token = AppConstants.token256
                };
                StopQueue();

                await Shell.Current.Navigation.PushAsync(new EshopViews.ItemsListPage(itemsCoupons, true, personalHistoryEntry.Trim(), false, false));
                binHome.ItemSearchResults.Clear();
                binHome.YouMeanResults.Clear();
                binHome.PopularResults.Clear();
                binHome.CategoriesResults.Clear();
                binHome.SearchResults.Clear();
                binHome.IsSearching = false;
            }
        }
        catch (Exception ex)
        {
            // Resetting navigated and IsSearching after a failure lets the user tap again.
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
            binHome.IsSearching = false;
        }
    }

    /// <summary>
    /// Submit handler for the search box. With empty text it only resets the search state.
    /// Otherwise it stores the text in history, empties the box and the lists, and opens the
    /// results page. The finally block clears navigated and IsSearching whether the push finished,
    /// failed or the empty branch returned.
    /// </summary>
    private async void OnSearch(object sender, EventArgs e)
    {
        try
        {
            KeyboardHelper.HideKeyboard();
            // Both null and "" count as empty and lead to the reset branch.
            if (string.IsNullOrEmpty(SearchEntry.SearchText))
            {
                SearchEntry.Unfocus(); navigated = false;
                binHome.IsSearching = false;
                binHome.FoundResults = false;
                binHome.ItemSearchResults.Clear();
                binHome.YouMeanResults.Clear();
                binHome.PopularResults.Clear();
                binHome.CategoriesResults.Clear();
                binHome.SearchResults.Clear();
                return;
            }
            if (!navigated)
            {
                navigated = true;
                SearchEntry.Unfocus();
                SearchHistoryManagerService.AddToHistory(SearchEntry.SearchText.Trim());

                ItemsCouponsDataContract itemsCoupons = new()
                {
                    IfWeight = "1",
                    ItemDescr = "0",
                    Itemcode = SearchEntry.SearchText.Trim(),
                    PassKey = AppConstants.PassKey,
                    Zip = AppConstants.ZipCode,
                    Token = AppConstants.token256
                };



                // The request already holds the trimmed text in Itemcode, so clearing the box does
                // not change what is searched.
                SearchEntry.SearchText = "";
                binHome.IsSearching = false;
                binHome.FoundResults = false;
                binHome.PersonalSearchHistoryVisible = false;
                binHome.ItemSearchResults.Clear();
                binHome.YouMeanResults.Clear();
                binHome.PopularResults.Clear();
                binHome.CategoriesResults.Clear();
                binHome.SearchResults.Clear();
				// After an add, a list of 11 entries loses one entry, the last in the returned
				// list, and goes back to 10. Only one entry is removed per call.
				if (SearchHistoryManagerService.GetSearchHistory().Count > 10)
				{
					SearchHistoryManagerService.RemoveFromHistory(SearchHistoryManagerService.GetSearchHistory().Last());
				}

				StopQueue();
				await Shell.Current.Navigation.PushAsync(new EshopViews.ItemsListPage(itemsCoupons, true, itemsCoupons.Itemcode.Trim(), false, false));

            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
        finally
        {
            navigated = false;
            binHome.IsSearching = false;
        }
    }
    /// <summary>
    /// Refreshes suggestions as the text changes. One or two characters match no branch, so
    /// IsFindingResults stays true and the border stays visible. Null text makes .Length throw, and
    /// the catch then shows the history panel.
    /// </summary>
    private async void SearchEntry_TextChanged(object sender, TextChangedEventArgs e)
    {
        try
        {
            binHome.IsFindingResults = true;
            SearchBorder.IsVisible = true;
            // Three characters is the threshold: "ab" sends no request and "abc" does.
            if (SearchEntry.SearchText.Length >= 3)
            {
                if (await SearchResultsProposals())
                {
                    // The text is read again after the await, so if the box was emptied meanwhile,
                    // the fetched results are dropped rather than shown.
                    if (string.IsNullOrEmpty(SearchEntry.SearchText))
                    {
                        binHome.ItemSearchResults.Clear();
                        binHome.YouMeanResults.Clear();
                        binHome.PopularResults.Clear();
                        binHome.CategoriesResults.Clear();
                        binHome.SearchResults.Clear();
                        return;
                    }
                    // If the call succeeded with zero results, nothing below runs and
                    // IsFindingResults stays true.
                    if (binHome.SearchResults.Count > 0)
                    {
                        binHome.PersonalSearchHistoryVisible = false;
                        // Each Type code feeds one list: "1" items, "2" popular, "3" categories,
                        // "4" you-mean. Entries with any other code show in none of them.
                        binHome.ItemSearchResults = binHome.SearchResults.Where(x => x.Type == "1").ToObservableCollection();
                        binHome.PopularResults = binHome.SearchResults.Where(x => x.Type == "2").ToObservableCollection();
                        binHome.CategoriesResults = binHome.SearchResults.Where(x => x.Type == "3").ToObservableCollection();
                        binHome.YouMeanResults = binHome.SearchResults.Where(x => x.Type == "4").ToObservableCollection();
                        // A discount is derived by comparing the two prices. StartPrice 5.00 and
                        // PosPrice 4.20 give true, and equal prices give false.
                        foreach (ItemViewModel item in binHome.ItemSearchResults)
                        {
                            if (item.StartPrice != item.PosPrice)
                            {
                                item.HasDiscount = true;
                            }
                            else
                            {
                                item.HasDiscount = false;
                            }
                        }



                        binHome.FoundResults = true;
                        SearchBorder.IsVisible = true;
                        binHome.IsFindingResults = false;
                        return;
                    }
                }
                else
                {

                    binHome.ItemSearchResults.Clear();
                    binHome.YouMeanResults.Clear();
                    binHome.PopularResults.Clear();
                    binHome.CategoriesResults.Clear();
                    binHome.SearchResults.Clear();
                    binHome.PersonalSearchHistoryVisible = SearchHistoryManagerService.GetSearchHistory().Count > 0;
                    binHome.FoundResults = false;
                    binHome.IsFindingResults = false;
                    SearchBorder.IsVisible = false;
                    return;

                }
            }

            else if (string.IsNullOrEmpty(SearchEntry.SearchText))
            {

                // Clearing the box drops all suggestions and falls back to the history panel.
                binHome.ItemSearchResults.Clear();
                binHome.YouMeanResults.Clear();
                binHome.PopularResults.Clear();
                binHome.CategoriesResults.Clear();
                binHome.SearchResults.Clear();
                binHome.PersonalSearchHistoryVisible = SearchHistoryManagerService.GetSearchHistory().Count > 0;
                binHome.FoundResults = false;
                binHome.IsFindingResults = false;
                // FoundResults was just set to false, so this test reduces to whether any history
                // exists.
                if (binHome.PersonalSearchHistoryVisible || binHome.FoundResults)
                {
                    SearchBorder.IsVisible = true;
                }
                else
                {
                    SearchBorder.IsVisible = false;
                }
                return;
            }
        }
        catch (Exception ex)
        {
            navigated = false;

            binHome.PersonalSearchHistoryVisible = true;
            binHome.IsSearching = false;
            binHome.FoundResults = false;
            binHome.IsFindingResults = false;
            if(binHome.PersonalSearchHistoryVisible || binHome.FoundResults)
            {
                SearchBorder.IsVisible = true;
            }
            else
            {
                SearchBorder.IsVisible = false;
            }
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }

    }

    #endregion



	/// <summary>
	/// Scrolls ItemsListFirst so that item 0 sits at the start of the view.
	/// </summary>
	public void ScrollToTop()
	{
		ItemsListFirst.ScrollTo(0, DXScrollToPosition.Start);
	}

	/// <summary>
	/// On focus with empty text, the recent searches are loaded and the border is shown only if
	/// there are any. With text present, the suggestions are rebuilt by running the text-changed
	/// logic again.
	/// </summary>
	private void SearchEntry_Focused(object sender, FocusEventArgs e)
	{

		if (string.IsNullOrEmpty(SearchEntry.SearchText))
		{

			binHome.ItemSearchResults.Clear();
			binHome.YouMeanResults.Clear();
			binHome.PopularResults.Clear();
			binHome.CategoriesResults.Clear();
			binHome.SearchResults.Clear();
            binHome.IsSearching = true;
			binHome.FoundResults = false;
			binHome.PersonalSearchHistoryVisible = SearchHistoryManagerService.GetSearchHistory().Count > 0;
			// The bound list is replaced with the list the history service returns.
			binHome.PersonalSearchHistory = SearchHistoryManagerService.GetSearchHistory();
			if (binHome.PersonalSearchHistoryVisible)
			{
				SearchBorder.IsVisible = true;
			}
			else
			{
				SearchBorder.IsVisible = false;
			}
		}
		else
		{
			binHome.FoundResults = true;
			binHome.PersonalSearchHistoryVisible = false;
			binHome.IsSearching = true;
			// Passing nulls works because SearchEntry_TextChanged reads neither sender nor e.
			SearchEntry_TextChanged(null, null);
		}
	}
	/// <summary>
	/// Opens the basket only when it holds at least one item. The finally block clears navigated
	/// once the push completes or fails, so the flag blocks taps only during the push.
	/// </summary>
	private async void BasketTapped(object sender, TappedEventArgs e)
    {
        try
        {
			if (AppConstants.UserBasket.Count > 0)
			{
				if (!navigated)
				{
					navigated = true;
					StopQueue();
					await Shell.Current.Navigation.PushAsync(new EshopViews.EshopBasketPage());
				}
			}
			else
			{
				navigated = false;
				return;
			}
		}
        catch (Exception ex)
        {
			AppConstants._firebaseCrashlyticsService.Log(ex);
			navigated = false;
        }
		finally
		{
			navigated = false;
		}

	}
	/// <summary>
	/// Opens a tapped product suggestion. History stores the product's description while the
	/// request uses its Itemcode, so the recent-search entry shows the name even though the search
	/// ran by code.
	/// </summary>
	private async void ShowSearchedItem(object sender, TappedEventArgs e)
	{
		try
		{
			ItemViewModel item = e.Parameter as ItemViewModel;
			if (item != null)
			{
				ItemsCouponsDataContract itemsCoupons = new()
				{
					IfWeight = "1",
					ItemDescr = "0",
					Itemcode = item.Itemcode.Trim(),
					PassKey = AppConstants.PassKey,
					Zip = AppConstants.ZipCode,
					Token = AppConstants.token256
				};
				SearchHistoryManagerService.AddToHistory(item.ItemDescr.Trim());
				// Applies the same cap as OnSearch: one entry is trimmed once there are more than
				// 10.
				if(SearchHistoryManagerService.GetSearchHistory().Count > 10)
				{
					SearchHistoryManagerService.RemoveFromHistory(SearchHistoryManagerService.GetSearchHistory().Last());
				}

				SearchEntry.SearchText = "";
				StopQueue();
				await Shell.Current.Navigation.PushAsync(new EshopViews.ItemsListPage(itemsCoupons, true, item.Itemcode.Trim(), false, false));
				binHome.ItemSearchResults.Clear();
				binHome.YouMeanResults.Clear();
				binHome.PopularResults.Clear();
				binHome.CategoriesResults.Clear();
				binHome.SearchResults.Clear();
				binHome.IsSearching = false;

			}
		}
		catch (Exception ex)
		{
			AppConstants._firebaseCrashlyticsService.Log(ex);
		}
	}

	/// <summary>
	/// Opens the multi-scan page. In this handler navigated is cleared only in the catch, so after
	/// a successful push it stays set.
	/// </summary>
	private async void BarcodeTapped(object sender, EventArgs e)
	{
		try
		{
			if (!navigated)
			{
				navigated = true;
				StopQueue();
				await Shell.Current.Navigation.PushAsync(new EshopMultiScanItemPage());
			}
		}
		catch (Exception ex)
		{
			AppConstants._firebaseCrashlyticsService.Log(ex);
			navigated = false;
		}
	}

	/// <summary>
	/// A logged-in user with BririLorLoggedIn false goes straight to timeslot booking. Any other
	/// combination sets _bririlor and shows a login sheet first, with a dismiss handler attached.
	/// </summary>
	private async void DeliveryTapped(object sender, TappedEventArgs e)
	{
		try
		{
			if (!navigated)
			{
				navigated = true;
				if (AppConstants.BririLorLoggedIn == false && AppConstants.LoggedIn == true)
				{
					StopQueue();
					await Shell.Current.Navigation.PushAsync(new EshopViews.ReserveTimeslotPage());
				}
				else
				{
					_bririlor = true;
					// Android shows the login through the bottom-sheet service. Other platforms
					// use a Mopups popup instead.
					if (DeviceInfo.Platform == DevicePlatform.Android)
                    {
                        loginsheetandr = new LoginBottomSheetAndroid(false);
                        // The sheet callback subscribes the Closed handler and opens the sheet
                        // partially expanded. The call is queued on the main thread rather than
                        // awaited.
                        MainThread.BeginInvokeOnMainThread(() =>
                                      AppConstants._bottomSheetNavigationService.NavigateToAsync(loginsheetandr, null, null, sheet => {
                                          sheet.Closed += LoginsheetAndr_Dismissed;
                                          sheet.CurrentState = Plugin.BottomSheet.BottomSheetState.PartiallyExpanded;
                                      }));
                    }
                    else
                    {
					    var loginsheet = new LoginBottomSheet(false);
						// The Popped handler is attached before the push, so it is already in
						// place when the popup closes.
						Mopups.Services.MopupService.Instance.Popped += Loginsheet_Dismissed;
						await Mopups.Services.MopupService.Instance.PushAsync(loginsheet, true);
                    }
				}
			}
		}
		catch (Exception ex)
		{
			AppConstants._firebaseCrashlyticsService.Log(ex);
			navigated = false;
		}
    }

	/// <summary>
	/// A link containing "biologika-proionta" selects the brands font and any other link selects
	/// the solid font. The match is case-sensitive, and a null link throws.
	/// </summary>
	private string CheckFontofImgCondition(string headerMenuItemLinkDescr)
	{
		if (headerMenuItemLinkDescr.Contains("biologika-proionta"))
		{
			return "FaBrands400";
		}
		else
		{
			return "Fasolid900";
		}
	}

	/// <summary>
	/// Fetches the full menu, maps icon names to glyphs and rebuilds both category lists. It
	/// returns true even when the response is empty, in which case the lists keep their old
	/// contents. It returns false only when an exception occurs.
	/// </summary>
	async Task<bool> GetCategories()
	{
		ObservableCollection<MenuItemsDataContract> menu_items;
		try
		{
			var itemswaiter = new ItemsCouponsDataContract
			{
				PassKey = AppConstants.PassKey,
				Zip = AppConstants.ZipCode ?? "",
				Token = AppConstants.token256
			};

			var mtvpCtrl = "GetScanNShopMenuAllLevelsAutoScheduler";
			var urlIn = AppConstants.EshopCtrl + mtvpCtrl;

			string response_shopping_list = await LorvitixWebClient.Client.ExecPostCallJson(urlIn, JSonHandler.Instance.Serialize(itemswaiter));
			menu_items = JSonHandler.Instance.Deserialize<ObservableCollection<MenuItemsDataContract>>(response_shopping_list);
			if (menu_items != null && menu_items.Count > 0)
			{
				// Reflection collects every public const string on FontAwesomeIcons as a
				// name-to-glyph pair. A row whose HeaderMenuPhotoClass equals a constant's name
				// gets that constant's glyph.
				Dictionary<string, string> fontAwesomeIcons = typeof(FontAwesomeIcons)
		.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.FlattenHierarchy)
		.Where(fi => fi.IsLiteral && !fi.IsInitOnly && fi.FieldType == typeof(string))
		.ToDictionary(fi => fi.Name, fi => fi.GetValue(null).ToString());
				// The lists are cleared only after a non-empty response, so an empty reply leaves
				// the previous menu intact.
				AppConstants.FirstEshopCategories.Clear();
				AppConstants.SecondEshopCategories.Clear();
				foreach (var item in menu_items)
				{
					string iconValue;
					// A first-level entry needs a matching icon and is deduplicated by title: two
					// rows titled "Fruit" give one first-level entry. Every row still adds a
					// second-level entry.
					if (fontAwesomeIcons.TryGetValue(item.HeaderMenuPhotoClass, out iconValue))
					{
						if (!AppConstants.FirstEshopCategories.Any(x => x.CategoryTitle == item.HeaderMenuItemDescr))
						{
							AppConstants.FirstEshopCategories.Add(new CategoryViewModel
							{
								CategoryImage = iconValue,
								CategoryImageColor = item.HeaderMenuPhotoClassColor,
								CategoryTitle = item.HeaderMenuItemDescr,
								HeaderMenuItem = item.HeaderMenuItem,
								CatTextColor = Colors.Black,
								FrameColor = Colors.WhiteSmoke,
								IsIconVisible = true,
								IsFirstLevel = true,
								MenuItemcode = item.MenuItemcode,
								OrderByItem = item.OrderByItem,
								IfLevelHasMore = true,
								IfCoupons = item.HeaderMenuItemLinkDescr.Contains("coupons"),
								FontofImg = CheckFontofImgCondition(item.HeaderMenuItemLinkDescr)
							});
						}
					}
					AppConstants.SecondEshopCategories.Add(new CategoryViewModel
					{
						CategoryTitle = item.MenuItemDescr,
						CatTextColor = Colors.Black,
						IsIconVisible = false,
						FrameColor = Colors.WhiteSmoke,
						HeaderMenuItem = item.HeaderMenuItem,
						MenuItemcode = item.MenuItemcode,
						OrderByItem = item.OrderByItem,
						IfLevelHasMore = item.IfLevelHasMore
					});
				}
				// Menu navigation restarts at level 0 whenever the lists are rebuilt.
				AppConstants.EshopMenuLevel = 0;
				return true;
			}
			return true;
		}
		catch (Exception ex)
		{
			AppConstants._firebaseCrashlyticsService.Log(ex);
			navigated = false;
			return false;
		}
	}

	/// <summary>
	/// Returns the item and subitem query values joined by a comma: "shop?item=12&amp;subitem=7"
	/// gives "12,7". Without '?' it returns "". A missing key contributes an empty part, so
	/// "shop?item=12" gives "12,". ParseQueryString also URL-decodes the values.
	/// </summary>
	public string ExtractItemAndSubitem(string url)
	{
		string result = string.Empty;

		var queryStartIndex = url.IndexOf('?');
		if (queryStartIndex == -1)
		{
			return result;
		}

		var queryString = url.Substring(queryStartIndex + 1);
		NameValueCollection queryParams = HttpUtility.ParseQueryString(queryString);

		string itemValue = queryParams["item"];
		string subitemValue = queryParams["subitem"];

		result = itemValue + "," + subitemValue;
		return result;
	}

	/// <summary>
	/// Runs only when no search is active. It stops the placeholder animation, fixes the
	/// placeholder text, sets the carousel's slideshow duration to 0 and empties the suggestions
	/// before opening the quick-menu popup.
	/// </summary>
	private async void EditQuickMenu(object sender, EventArgs e)
	{
		try
		{
			if(binHome.IsSearching == false)
			{

				editQuickmenu = true;
				searchAnimationRunning = false;
				SearchEntry.Placeholder = "Αναζήτηση προϊόντων...";
				FirstCarouselView.SlideShowDuration = 0;
				binHome.ItemSearchResults.Clear();
				binHome.YouMeanResults.Clear();
				binHome.PopularResults.Clear();
				binHome.CategoriesResults.Clear();
				binHome.SearchResults.Clear();
				binHome.FoundResults = false;
				binHome.IsSearching = false;
				await MopupService.Instance.PushAsync(new AddMenuItemsPopUp(), true);
			}
		}
		catch (Exception ex)
		{
			AppConstants._firebaseCrashlyticsService.Log(ex);
			navigated = false;
		}
		
	}

	/// <summary>
	/// Asks the service whether the customer holds a delivery slot. If so, the remaining time is
	/// shown as text, and otherwise the flag is cleared and the text is emptied. It returns true
	/// whenever the call and parsing succeed, and false on any exception, including a null reply.
	/// </summary>
	public async Task<bool> ShowCustomerDeliveryEntry()
	{
		try
		{
			CustCheckDataContract buyerUp = new()
			{
				PassKey = AppConstants.PassKey,
				Token = AppConstants.token256
			};
			var orderTypeCtrl = "ShowCustomerDeliveryEntry";
			var urlIn = AppConstants.EshopCtrl + orderTypeCtrl;
			string response_costumer_entry = await LorvitixWebClient.Client.ExecPostCallJson(urlIn, JSonHandler.Instance.Serialize(buyerUp));
			var CustomerDelivery = JSonHandler.Instance.Deserialize<CustomersCapacityDataContract>(response_costumer_entry);
			if (CustomerDelivery.IfOkFromService)
			{
				binHome.IfReservedTimeslot = true;
				binHome.TimeRemaining = CustomerDelivery.RemainingTime.ToString();
			}
			else
			{
				binHome.IfReservedTimeslot = false;
				binHome.TimeRemaining = "";
			}
			return true;
		}
		catch (Exception ex)
		{
			AppConstants._firebaseCrashlyticsService.Log(ex);
			navigated = false;
			return false;
		}
	}

	/// <summary>
	/// Opens a category suggestion using the "item,subitem" pair from its link, for example "12,7".
	/// The second ItemsListPage argument is false here, while the search paths pass true. A
	/// parameter that is not an ItemViewModel throws and resets navigated.
	/// </summary>
	private async void CategorySearchTapped(object sender, TappedEventArgs e)
	{
		try
		{
			if (!navigated)
			{
				navigated = true;
				ItemViewModel item = e.Parameter as ItemViewModel;

				ItemsCouponsDataContract itemsCoupons = new()
				{
					IfWeight = "1",
					ItemDescr = "0",
					Itemcode = ExtractItemAndSubitem(item.ItemDescrLink),
					PassKey = AppConstants.PassKey,
					Zip = AppConstants.ZipCode,
					Token = AppConstants.token256
				};
				SearchEntry.SearchText = "";
				StopQueue();

				await Shell.Current.Navigation.PushAsync(new EshopViews.ItemsListPage(itemsCoupons, false, item.ItemDescr, false, false));
			}
		}
		catch (Exception ex)
		{
			AppConstants._firebaseCrashlyticsService.Log(ex);
			navigated = false;
		}
	}
	/// <summary>
	/// Works like CategorySearchTapped, except that the code is taken by ExtractTextParameter and
	/// true is passed as the second ItemsListPage argument.
	/// </summary>
	private async void PopularSearchTapped(object sender, TappedEventArgs e)
	{
		try
		{
			if (!navigated)
			{
				navigated = true;
				ItemViewModel? item = e.Parameter as ItemViewModel;

				ItemsCouponsDataContract itemsCoupons = new()
				{
					IfWeight = "1",
					ItemDescr = "0",
					Itemcode = ExtractTextParameter(item.ItemDescrLink),
					PassKey = AppConstants.PassKey,
					Zip = AppConstants.ZipCode,
					Token = AppConstants.token256
				};
				SearchEntry.SearchText = "";
				StopQueue();
				await Shell.Current.Navigation.PushAsync(new EshopViews.ItemsListPage(itemsCoupons, true, item.ItemDescr, false, false));
				return;
			}
		}
		catch (Exception ex)
		{
			AppConstants._firebaseCrashlyticsService.Log(ex);
			navigated = false;
		}
	}

	/// <summary>
	/// Removes every history entry one at a time, then empties the bound list. Visibility is
	/// recomputed from the service afterwards, so the border hides once nothing is left.
	/// </summary>
	private void ClearSearchHistory(object sender, TappedEventArgs e)
    {
        try
        {
            if (SearchHistoryManagerService.GetSearchHistory().Count > 0)
            {
                var searchHtory = SearchHistoryManagerService.GetSearchHistory();
                foreach (var item in searchHtory)
                {
                    SearchHistoryManagerService.RemoveFromHistory(item);
                }
                binHome.PersonalSearchHistory.Clear();
				binHome.PersonalSearchHistoryVisible = SearchHistoryManagerService.GetSearchHistory().Count > 0;
				if (binHome.PersonalSearchHistoryVisible)
				{
					SearchBorder.IsVisible = true;
				}
				else
				{
					SearchBorder.IsVisible = false;
				}
			}
        }
        catch (Exception ex)
        {
			AppConstants._firebaseCrashlyticsService.Log(ex);
			navigated = false;

		}
    }
}
