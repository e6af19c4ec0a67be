/*
 * Routes taps on carousel banners to the right page by reading the banner link, and applies the
 * chop choice for weighed items on the home list. CarouselItemTapped parses the query of
 * ItemOpenLink and picks a branch from substrings of the link. Most branches stop the queue and
 * push a page. A bare category code instead opens an item bottom sheet, and when that sheet closes
 * its handler brings binHome.Items back in line with AppConstants.UserBasket. The shared navigated
 * flag blocks double taps, and CarouselLoading drives the banner's busy state; the finally block
 * clears both. SelectChopMethod sets the item's chop flags, posts the choice through
 * UpdateBasketChop, and then mirrors it into the local basket stored in Preferences.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using DevExpress.Maui.Core;
using Plugin.BottomSheet;
using ObdeVio.Data;
using ObdeVio.Interfaces;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.LorvitixViews;
using ObdeVio.EshopViews;
using ObdeVio.ViewModels;
using ObdeVio.DataContracts;
using ObdeVio.SheetsAndPopUps;
using CarouselItem = ObdeVio.Models.CarouselItem;

namespace ObdeVio.Views;
public partial class MainPage : ContentPage
{
    /// <summary>
    /// Async void event handler, so nothing awaits it and exceptions must be caught inside. The tap
    /// parameter must be a CarouselItem; any other parameter returns silently before the try block.
    /// </summary>
    private async void CarouselItemTapped(System.Object sender, TappedEventArgs e)
    {
        var _tosearch  = e.Parameter as CarouselItem;
        if (_tosearch is null)
        {
            return;
        }
        try
        {
            // navigated is page state shared with the other tap handlers. While it is true,
            // further taps are ignored, so a quick double tap cannot push two pages.
            if (!navigated)
            {
                navigated  = true;
                if (_tosearch!=null)
                {
                    _tosearch.CarouselLoading=true;
                    // Throws UriFormatException if ItemOpenLink is not an absolute URI. The outer
                    // catch logs it, and the finally block resets the flags.
                    Uri uri = new Uri(_tosearch.ItemOpenLink);

                    string decodedQuery = Uri.UnescapeDataString(uri.Query);
                    // ParseQueryString accepts the leading '?' in uri.Query and URL-decodes the
                    // values. A key that is absent from the query reads as null below.
                    var queryParameters = System.Web.HttpUtility.ParseQueryString(uri.Query);
                    string queryParametersResult = "";

                    var _itemscode = queryParameters["item"];
                    var _idquerry = queryParameters["Id"];
                    var _subitem = queryParameters["subitem"];
                    var _ifquickbasket = queryParameters["ifquickbasket"];
                    var _iffavorites = queryParameters["iffavorites"];
                    var _search = queryParameters["text"];
                    var _brand = queryParameters["brandname"];
                    var _tag = queryParameters["energy"];
                    var _skin = queryParameters["skin"];
                    var _sorting = queryParameters["sorting"];


                    // Takes the first key in the query to use later as a bare category code: for
                    // ?1234= the first key is 1234. A first segment without '=' has a null key,
                    // which the later IsNullOrEmpty check skips.
                    if (queryParameters.Count > 0)
                    {
                        queryParametersResult = queryParameters.AllKeys.FirstOrDefault();
                    }

                    bool IfRichMenu = false;
                    string ifitem = "";
                    // Branches are tested in order against plain substrings of the whole link, not
                    // just its path. A link containing both news and categories therefore goes to
                    // the news page, so order matters when adding routes.
                    if (_tosearch.ItemOpenLink.Contains("news"))
                    { 
                        StopQueue();
                        // _idquerry is null if the link has no Id key.
                        await Shell.Current.Navigation.PushAsync(new ObdeVio.LorvitixViews.LorvitixNewsArticlePage(_idquerry));
                        _tosearch.CarouselLoading = false; 
                    }
                    else if (_tosearch.ItemOpenLink.Contains("spametistimes"))
                    {
                        StopQueue();
                        await Shell.Current.Navigation.PushAsync(new ObdeVio.LorvitixViews.LorvitixBreakPricesPage());
                        _tosearch.CarouselLoading = false; 
                    }
                    else if (_tosearch.ItemOpenLink.Contains("services") && _tosearch.ItemOpenLink.Contains("visa"))
                    {
                        StopQueue();
                        await Shell.Current.Navigation.PushAsync(new ObdeVio.LorvitixViews.VisaPage());
                        _tosearch.CarouselLoading = false;
                    }
                    else if (_tosearch.ItemOpenLink.Contains("prosfores"))
                    {
                        StopQueue();
                        // The helper's result is turned into a string and sent as the item code.
                        // Sorting defaults to "2" here, while the category branches default to
                        // "0".
                        ifitem = ExtractItemAndSubitem(_tosearch.ItemOpenLink).ToString();
                        ItemsCouponsDataContract dataContract = new ItemsCouponsDataContract {
                            IfWeight = "1",
                            ItemDescr = _sorting ?? "2",
                            Itemcode = ifitem,
                            PassKey = AppConstants.PassKey, Zip = AppConstants.ZipCode, Token = AppConstants.token256,
                        };
                        await Shell.Current.Navigation.PushAsync(new ItemsListPage(dataContract,false,"",false,false));
                        _tosearch.CarouselLoading = false; 
                    }
                    else if (_tosearch.ItemOpenLink.Contains("recipes"))
                    {
                        StopQueue();
                        // Everything after the first '?' becomes the id, with every '=' removed:
                        // recipes?5= gives 5, and recipes?a=5 gives a5. With no '?', IndexOf
                        // returns -1 and Substring(0) keeps the whole link.
                        var questionPos = _tosearch.ItemOpenLink.IndexOf('?');
                        ifitem = _tosearch.ItemOpenLink.Substring(questionPos + 1).Replace("=", "");
                        // Links that also mention groups open the recipe group list; all other
                        // recipe links open a single recipe preview.
                        if (_tosearch.ItemOpenLink.Contains("recipes") && _tosearch.ItemOpenLink.Contains("groups"))
                        {
                            await Shell.Current.Navigation.PushAsync(new EshopRecipiesPage(ifitem));
                        }
                        else
                        {
                            await Shell.Current.Navigation.PushAsync(new RecipePreviewPage(ifitem));
                        }                            
                        
                        _tosearch.CarouselLoading = false; 
                    }
                    else if (_tosearch.ItemOpenLink.Contains("categories"))
                    {
                        // Category links are resolved in this order: brand name, then search text,
                        // then item or subitem codes, then the bare first query key. Only the
                        // first non-empty match is used.
                        if (!string.IsNullOrEmpty(_brand))
                        {
                            StopQueue();
                            ItemsCouponsDataContract dataContract = new ItemsCouponsDataContract
                            {
                                IfWeight = "1",
                                ItemDescr = _sorting ?? "0",
                                Itemcode = _brand,
                                PassKey = AppConstants.PassKey,
                                Zip = AppConstants.ZipCode,
                                Token = AppConstants.token256,
                            };
                            // The brand is passed both as the item code in the contract and as the
                            // page's text argument.
                            await Shell.Current.Navigation.PushAsync(new ItemsListPage(dataContract, false, _brand, true, false));                            
                            _tosearch.CarouselLoading = false; 
                        }
                        else if (!string.IsNullOrEmpty(_search))
                        {
                            StopQueue();
                            // Only the text-search branch sets IfRichMenu, which passes true as
                            // the list page's second argument.
                            IfRichMenu = true;
                            ItemsCouponsDataContract dataContract = new ItemsCouponsDataContract
                            {
                                IfWeight = "1",
                                ItemDescr = _sorting ?? "0",
                                Itemcode = _search,
                                PassKey = AppConstants.PassKey,
                                Zip = AppConstants.ZipCode,
                                Token = AppConstants.token256,
                            };
                            await Shell.Current.Navigation.PushAsync(new ItemsListPage(dataContract, IfRichMenu, _search, false,false));                            
                            _tosearch.CarouselLoading = false; 
                        }
                        else if (!string.IsNullOrEmpty(_itemscode) || !string.IsNullOrEmpty(_subitem))
                        {
                            string codes = _itemscode; ;
                            if (!string.IsNullOrEmpty(_subitem))
                            {
                                // Joins both codes with a comma: item=12&subitem=34 gives "12,34",
                                // and subitem=34 alone gives "34".
                                codes = string.IsNullOrEmpty(codes) ? _subitem : codes + "," + _subitem;
                            }

                            ItemsCouponsDataContract dataContract = new ItemsCouponsDataContract
                            {
                                IfWeight = "1",
                                ItemDescr = _sorting ?? "0",
                                Itemcode = codes,
                                PassKey = AppConstants.PassKey,
                                Zip = AppConstants.ZipCode,
                                Token = AppConstants.token256,
                            };
                            StopQueue();
                            await Shell.Current.Navigation.PushAsync(new ItemsListPage(dataContract,false,"",false,false));                            
                            _tosearch.CarouselLoading = false; 
                        }
                        else if (!string.IsNullOrEmpty(queryParametersResult))
                        {
                            // Any '=' left in the key is stripped before the key is used as the
                            // item code for the sheet.
                            queryParametersResult = queryParametersResult.Replace("=", "");
                            var ipage = new ItemViewBottomSheet(queryParametersResult);
                            // _item_Tapped is set before the sheet opens, as ItemTapped also does.
                            _item_Tapped = true;
                            // Opening the sheet and touching SearchEntry and FirstCarouselView are
                            // queued to the UI thread. The rest of this branch continues without
                            // waiting for that work.
                            Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread((() =>
                            {
                                // The callback receives the sheet before it is shown, so the close
                                // handlers and allowed states are attached here.
                                AppConstants._bottomSheetNavigationService.NavigateToAsync(ipage, null, null,
                                    sheet =>
                                    {
                                        // The item page may have changed the basket, so on closing
                                        // the home list is reconciled in three passes. First
                                        // basket values are copied onto matching items, then items
                                        // not in the basket are reset, and finally basket entries
                                        // with zero or negative quantity are dropped.
                                        sheet.Closing +=  async (fi, obj) =>
                                        {
                                            try
                                            {
                                                foreach (var item in  AppConstants.UserBasket)
                                                {
                                                    var page = binHome.Items.FirstOrDefault(x=>x.Itemcode==item.Itemcode);
                                                    if (page !=null)
                                                    {
                                                        page.UserQty  = item.UserQty ;
                                                        page.Price  = item.Price ; 
                                                        if (page.IfShowItemQty)
                                                        {
                                                            // ApproxQty is a unit count: UserQty 6 with ItemQty
                                                            // 2 gives 3. A null ItemQty counts as 1.
                                                            page.ApproxQty  = page.UserQty / page.ItemQty.GetValueOrDefault(1) ; 
                                                        }

                                                        if (page.IfWeight) {
                                                            // A chop flag ends up true only when the basket
                                                            // entry's chop matches one of the four labels.
                                                            // Otherwise all four flags stay false and
                                                            // SelectedChop keeps its previous value.
                                                            if (page.IfWeightChop.GetValueOrDefault())
                                                            {
                                                                page.IfFetesSelected = false;
                                                                page.IfPortionSelected = false;
                                                                page.IfSliceSelected = false;
                                                                page.IfGratedSelected = false;
                                                                if (item.SelectedChop == "Φέτες") {
                                                                    page.SelectedChop = item.SelectedChop;
                                                                    page.IfFetesSelected = true;
                                                                }
                                                                else if (item.SelectedChop == "Μερίδα") {
                                                                    page.SelectedChop = item.SelectedChop;
                                                                    page.IfPortionSelected = true;
                                                                }
                                                                else if (item.SelectedChop == "Κομμάτι") {
                                                                    page.SelectedChop = item.SelectedChop;
                                                                    page.IfSliceSelected = true;
                                                                }
                                                                else if (item.SelectedChop == "Τριμμένο") {
                                                                    page.SelectedChop = item.SelectedChop;
                                                                    page.IfGratedSelected = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // ToList takes a snapshot of the items first. Each
                                                // item not in the basket gets its price back from
                                                // PosPrice, its quantity set to zero and its chop
                                                // choice cleared.
                                                foreach (var page in binHome.Items.Where(x => AppConstants.UserBasket.All(b => b.Itemcode != x.Itemcode)).ToList())
                                                {
                                                    page.Price = 1 * page.PosPrice;
                                                    page.UserQty = 0;
                                                    if (page.IfShowItemQty)
                                                    {
                                                        page.ApproxQty = 0;
                                                    }

                                                    if (page.IfWeight)
                                                    {
                                                        if (page.IfWeightChop.GetValueOrDefault())
                                                        {
                                                            page.SelectedChop = "";
                                                            page.IfFetesSelected = false;
                                                            page.IfPortionSelected = false;
                                                            page.IfSliceSelected = false;
                                                            page.IfGratedSelected = false;
                                                        }
                                                    }
                                                }

                                                // The snapshot is needed because removing from
                                                // UserBasket while enumerating it directly would
                                                // throw.
                                                var removables = AppConstants.UserBasket.Where(s=>s.UserQty <= 0).ToList();
                                                foreach (var vm in removables)
                                                {
                                                    AppConstants.UserBasket.Remove(vm);
                                                    // Server-side deletion and the basket reload happen
                                                    // only for a plain logged-in user, meaning LoggedIn
                                                    // is true and BririLorLoggedIn is false.
                                                    if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                                                    {
                                                        await DeleteFromBasket(vm);
                                                    }
                                                   
                                                }

                                                if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                                                {
                                                    await GetBasket(true);
                                                }
                                                UpdateBadge();
                                            }
                                            catch (Exception nse)
                                            {
                                                AppConstants._firebaseCrashlyticsService.Log(nse, @"C:\Users\developer\Documents\Projects\LorvitixApp9\Views\MainPage.xaml.cs", 0, "CarouselItemTapped");
                                                // The badge is refreshed even after a failure, so it
                                                // reflects whatever changes were applied before the
                                                // exception.
                                                UpdateBadge();
                                            }
                                        };
                                        sheet.Closed += async (brc, obj) =>
                                        {
                                            try
                                            {
                                                // Clearing the guard once the sheet has closed lets
                                                // the next banner tap through.
                                                navigated = false;
                                            }
                                            catch (Exception exception)
                                            {
                                                
                                            }
                                        };
                                        // Only the half-expanded state is listed, so the sheet
                                        // cannot be dragged to full height.
                                        sheet.States = new List<BottomSheetState>()
                                        {
                                            BottomSheetState.HalfExpanded
                                        }; 
                                        sheet.CurrentState = BottomSheetState.HalfExpanded; 
                                    });
                                searchAnimationRunning = false;
                                SearchEntry.Placeholder  = "Αναζήτηση προϊόντων..."; 
                                FirstCarouselView.SlideShowDuration = 0 ; 
                            })
                            );
                            // Runs right after scheduling the sheet, without waiting for it. The
                            // search result collections and flags are also emptied so the search
                            // overlay closes behind the sheet.
                            navigated = false;
                            binHome.ItemSearchResults.Clear();
                            binHome.YouMeanResults.Clear();
                            binHome.PopularResults.Clear();
                            binHome.CategoriesResults.Clear();
                            binHome.SearchResults.Clear();
                            binHome.FoundResults = false;
                            binHome.IsSearching = false;
                        }
                        
                        _tosearch.CarouselLoading = false; 
                    }
                    else
                    {
                        _tosearch.CarouselLoading = false; 
                        
                    } 
                }

                navigated = false;
                _tosearch.CarouselLoading = false; 
            }

   
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex, @"C:\Users\developer\Documents\Projects\LorvitixApp9\Views\MainPage.xaml.cs", 6769, "CarouselItemTapped");
            navigated = false;
            _tosearch.CarouselLoading = false;
        }
        finally
        {
            // Runs after every path inside the try, including after an awaited push returns, so
            // the tap guard and the banner's busy state do not stay set.
            navigated = false;
            _tosearch.CarouselLoading = false;
        }
    }

    /// <summary>
    /// Returns the first text value, URL-decoded: ?a=1&amp;text=milk%20bar gives "milk bar". The
    /// value ends at the next '&amp;' or at the end of the string. An empty text= does not match
    /// and gives an empty string. UnescapeDataString leaves '+' as is rather than turning it into a
    /// space.
    /// </summary>
    public string ExtractTextParameter(string url)
    {
        // Define a regex pattern to capture the `text` parameter
        Regex regex = new Regex(@"[?&]text=([^&]+)");
        var match = regex.Match(url);

        if (match.Success)
        {
            // Return the decoded matched value
            return Uri.UnescapeDataString(match.Groups[1].Value);
        }

        return string.Empty; // Return empty string if no match is found
    }

    /// <summary>
    /// Returns null when the URL has no '?' or no brandname key. Otherwise it returns the value
    /// decoded by ParseQueryString, which, unlike ExtractTextParameter, turns '+' into a space.
    /// </summary>
    public string GetBrandNameFromUrl(string url)
    {
        // Parse the URL to get the query string
        var queryStartIndex = url.IndexOf('?');
        if (queryStartIndex == -1)
            return null; // No query string found

        var query = url.Substring(queryStartIndex + 1);
        var queryParams = System.Web.HttpUtility.ParseQueryString(query);

        // Return the 'brandname' parameter if it exists
        return queryParams["brandname"];
    }

    /// <summary>
    /// A tap on a Grid while the search border is visible only hides the keyboard and keeps the
    /// results. Every other sender also unfocuses the entry and empties all search result
    /// collections and flags.
    /// </summary>
    void CloseSearch(System.Object sender, System.EventArgs e)
    {
        try
        {
            if (sender is  Grid && SearchBorder.IsVisible)
            {
                KeyboardHelper.HideKeyboard();
                return;
            }
            else
            {
                KeyboardHelper.HideKeyboard();
                SearchEntry.Unfocus();
                navigated = false;
                binHome.IsSearching  = false;
                binHome.FoundResults  = false;
                binHome.ItemSearchResults.Clear();
                binHome.YouMeanResults.Clear();
                binHome.PopularResults.Clear();
                binHome.CategoriesResults.Clear();
                binHome.SearchResults.Clear();
            }


        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex, @"C:\Users\developer\Documents\Projects\LorvitixApp9\Views\MainPage.xaml.cs", 6835, "CloseSearch");
            navigated = false;
            return;
        }
    }
    /// <summary>
    /// The toggle's CommandParameter holds the item code and its Content holds the chop label; both
    /// are matched as exact strings.
    /// </summary>
    private async void SelectChopMethod(object sender, EventArgs e)
    {
        try
        {
            if (sender is not DXToggleButton tgl) return;
            
            var itcode = tgl.CommandParameter as string;
            
            var found = binHome.Items.FirstOrDefault(x=>x.Itemcode == itcode);
        
            if(found == null) return;
        
            var content = (string)tgl.Content;

            // Each flag is set from the label, so at most one is true. A label outside the four
            // leaves all flags false, and SelectedChop falls back to the placeholder text.
            found.IfFetesSelected    = content == "Φέτες"    ;
            found.IfPortionSelected  = content == "Μερίδα"   ; 
            found.IfSliceSelected    = content == "Κομμάτι"  ;
            found.IfGratedSelected   = content == "Τριμμένο"  ;

            found.SelectedChop =  
                found.IfFetesSelected   ? "Φέτες"      :
                found.IfPortionSelected ? "Μερίδα"     :  
                found.IfSliceSelected   ? "Κομμάτι"    :  
                found.IfGratedSelected  ? "Τριμμένο"   : "Τρόπος κοπής";


            // The server update comes first. If it fails for a plain logged-in user, the local
            // basket is left unchanged. For any other user the result is ignored and the local
            // copy is still updated.
            var chopUpdated = await UpdateBasketChop(found);
            if (!chopUpdated && AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
            {
                _userTouched = false;
                return;
            }

            var bsk = AppConstants.UserBasket.Where(x=>x.Itemcode == found.Itemcode).FirstOrDefault();
            
            if (bsk!=null)
            {
                bsk.SelectedChop  = found.SelectedChop; 
                // SelectedChopIndex is copied as it stands; this method never sets it on the item.
                bsk.SelectedChopIndex  = found.SelectedChopIndex;
                // The whole basket is saved to the userlocal_basket preference, which
                // Loginsheet_Dismissed reads back and merges after a login.
                string _basket3 = Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket);
                Preferences.Set("userlocal_basket", _basket3);
            }
            _userTouched = false;
            
        }
        catch (Exception ex)
        {
            _userTouched = false;
            AppConstants._firebaseCrashlyticsService.Log(ex, @"C:\Users\developer\Documents\Projects\LorvitixApp9\Views\MainPage.xaml.cs", 6881, "SelectChopMethod");
        }
    }

    /// <summary>
    /// Posts the item code, offer id, promo id (taken from Id) and chop to the UpdateBasketChop
    /// endpoint, then reads the reply as a JSON boolean. Any exception, including a reply that is
    /// not a boolean, returns false, so callers see a failed update rather than an error.
    /// </summary>
    private async Task<bool> UpdateBasketChop(ItemViewModel itemView)
    {
        try
        {
            AddToBasketDataContract data = new AddToBasketDataContract()
            {
                PassKey = AppConstants.PassKey,
                Token = AppConstants.token256, 
                OfferId = itemView.OfferID,
                SelectedChop =itemView.SelectedChop,
                PromoId = itemView.Id,
                Itemcode =itemView.Itemcode
            };
            string basketData = Singleton<JSonHandler>.Instance.Serialize(data);
            string content = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "UpdateBasketChop", basketData);
            var _logined_ = Singleton<JSonHandler>.Instance.Deserialize<bool>(content);
            if (_logined_)
            {
                return true;
            }

            return false;
        }
        catch
        {
            return false;
        }
    }
}
