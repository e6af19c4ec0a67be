/*
 * Keeps the home page's product list in step with AppConstants.UserBasket when a bottom sheet
 * closes, and declares static queues and flags for posting notifications. bottomerg and bottomerj
 * each attach an identical pair of handlers to a sheet and open it in its only allowed state,
 * HalfOpened. Closing first copies quantity, price and cut choice from basket entries onto
 * matching items in binHome.Items. It then resets every item without a basket entry and drops
 * basket entries with a quantity of zero or less. Closed restores the search placeholder, the 8000
 * slideshow duration and the _item_Tapped and navigated flags.
 */
using System.Collections.Concurrent;
using Microsoft.Maui.Controls;
using ObdeVio.ViewModels;
using ObdeVio.Data;
using Plugin.Maui.BottomSheet;
using PanCardView;


namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{



    #region Post Notifications

    /// <summary>
    /// These fields are static, so this queue and flag pair, and the general pair below, are shared
    /// by every MainPage instance.
    /// </summary>
    private static ConcurrentQueue<string> notificationQueueChop = new ConcurrentQueue<string>();
    private static bool isNotificationShowingChop = false;

    private static ConcurrentQueue<string> notificationQueue = new ConcurrentQueue<string>();
    private static bool isNotificationShowing = false;

    #endregion

    /// <summary>
    /// The handlers are subscribed before CurrentState is set at the end, so they are already
    /// attached when the sheet opens.
    /// </summary>
    private void bottomerg(IBottomSheet sheet)
    {
        sheet.Closing += async (sender, obj) =>
        {
            try
            {
                // First pass: each basket entry overwrites the page's copy of the same product.
                // Basket entries with no matching item in binHome.Items are skipped.
                foreach (var item in AppConstants.UserBasket)
                {
                    var ViewItem = binHome.Items.FirstOrDefault(x => x.Itemcode == item.Itemcode);

                    if (ViewItem != null)
                    {
                        ViewItem.UserQty = item.UserQty;
                        ViewItem.Price = item.Price;

                        // Example: UserQty 6 and ItemQty 2 give ApproxQty 3. A null ItemQty
                        // divides by 1, so ApproxQty equals UserQty.
                        if (ViewItem.IfShowItemQty)
                            ViewItem.ApproxQty = ViewItem.UserQty / (ViewItem.ItemQty ?? 1);

                        if (ViewItem.IfWeight)
                        {
                            if (ViewItem.IfWeightChop ?? false)
                            {
                                // All four cut flags are cleared first, so at most one is set
                                // below. A SelectedChop matching none of the four strings leaves
                                // every flag false and keeps the item's previous SelectedChop.
                                ViewItem.IfFetesSelected = false;
                                ViewItem.IfPortionSelected = false;
                                ViewItem.IfSliceSelected = false;
                                ViewItem.IfGratedSelected = false;


                                if (item.SelectedChop == "Φέτες")
                                {
                                    ViewItem.SelectedChop = item.SelectedChop;
                                    ViewItem.IfFetesSelected = true;
                                }
                                else if (item.SelectedChop == "Μερίδα")
                                {
                                    ViewItem.SelectedChop = item.SelectedChop;
                                    ViewItem.IfPortionSelected = true;
                                }

                                else if (item.SelectedChop == "Κομμάτι")
                                {
                                    ViewItem.SelectedChop = item.SelectedChop;
                                    ViewItem.IfSliceSelected = true;
                                }

                                else if (item.SelectedChop == "Τριμμένο")
                                {
                                    ViewItem.SelectedChop = item.SelectedChop;
                                    ViewItem.IfGratedSelected = true;
                                }
                            }
                        }
                    }
                }

                // Second pass: any item with no basket entry of the same Itemcode returns to its
                // PosPrice and a zero quantity. ToList takes a snapshot of the matches before they
                // are changed.
                foreach (var item in binHome.Items.Where(x => AppConstants.UserBasket.All(b => b.Itemcode != x.Itemcode)).ToList())
                {
                    item.Price = 1 * item.PosPrice;
                    item.UserQty = 0;

                    if (item.IfShowItemQty)
                        item.ApproxQty = 0;

                    if (item.IfWeight)
                    {
                        if (item.IfWeightChop ?? false)
                        {
                            item.SelectedChop = "";
                            item.IfFetesSelected = false;
                            item.IfPortionSelected = false;
                            item.IfSliceSelected = false;
                            item.IfGratedSelected = false;
                        }
                    }
                }

                // ToList fixes the entries to remove before Remove is called, because removing
                // from a collection while enumerating it throws. The matching page items already
                // received these entries' quantities in the first pass.
                var itemsToRemove = AppConstants.UserBasket.Where(s => s.UserQty <= 0).ToList();
                foreach (var item in itemsToRemove)
                {
                    AppConstants.UserBasket.Remove(item);
                    // Remote deletion, and the basket reload after the loop, only happen when
                    // LoggedIn is true and BririLorLoggedIn is false. Otherwise the basket changes
                    // only locally.
                    if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                        await DeleteFromBasket(item);
                }

                if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                    await GetBasket(true);

                // UpdateBadge is called on both the success and the failure path, so the badge
                // shows whatever the basket holds when the handler ends.
                UpdateBadge();
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
                UpdateBadge();
            }
        };

        sheet.Closed += async (sender, obj) =>
        {
            // Undoes the search UI changes made while an item was open, and restarts the carousel
            // slideshow at a duration of 8000.
            this.searchAnimationRunning = false;
            this.SearchEntry.Placeholder = "Αναζήτηση προϊόντων...";
            ((CardsView)this.FirstCarouselView).SlideShowDuration = 8000;
            this._item_Tapped = false;

            SyncItemsWithBasket();

            // True when exactly one of LoggedIn and BririLorLoggedIn is set. For example, LoggedIn
            // true with BririLorLoggedIn false gives true, while both true gives false.
            binHome.IfLogged = (!AppConstants.BririLorLoggedIn && AppConstants.LoggedIn) || (AppConstants.BririLorLoggedIn && !AppConstants.LoggedIn);

            // Clearing navigated lets the next product tap open a sheet again.
            this.navigated = false;
        };

        // The states this sheet can be in.
        sheet.States = new List<Plugin.BottomSheet.BottomSheetState> { Plugin.BottomSheet.BottomSheetState.HalfOpened };

        // Current state of the sheet, can be set in order to programmatically open/close the sheet.
        sheet.CurrentState = Plugin.BottomSheet.BottomSheetState.HalfOpened;
    }

    

    /// <summary>
    /// Attaches the same Closing and Closed steps as bottomerg and opens the sheet HalfOpened. A
    /// change to the sync steps in one method is not picked up by the other.
    /// </summary>
    private void bottomerj(IBottomSheet sheet)
    {
        sheet.Closing += async (sender, obj) =>
        {
            try
            {
                foreach (var item in AppConstants.UserBasket)
                {
                    var ViewItem = binHome.Items.FirstOrDefault(x => x.Itemcode == item.Itemcode);

                    if (ViewItem != null)
                    {
                        ViewItem.UserQty = item.UserQty;
                        ViewItem.Price = item.Price;

                        if (ViewItem.IfShowItemQty)
                            ViewItem.ApproxQty = ViewItem.UserQty / (ViewItem.ItemQty ?? 1);

                        if (ViewItem.IfWeight)
                        {
                            if (ViewItem.IfWeightChop ?? false)
                            {
                                ViewItem.IfFetesSelected = false;
                                ViewItem.IfPortionSelected = false;
                                ViewItem.IfSliceSelected = false;
                                ViewItem.IfGratedSelected = false;


                                if (item.SelectedChop == "Φέτες")
                                {
                                    ViewItem.SelectedChop = item.SelectedChop;
                                    ViewItem.IfFetesSelected = true;
                                }
                                else if (item.SelectedChop == "Μερίδα")
                                {
                                    ViewItem.SelectedChop = item.SelectedChop;
                                    ViewItem.IfPortionSelected = true;
                                }

                                else if (item.SelectedChop == "Κομμάτι")
                                {
                                    ViewItem.SelectedChop = item.SelectedChop;
                                    ViewItem.IfSliceSelected = true;
                                }

                                else if (item.SelectedChop == "Τριμμένο")
                                {
                                    ViewItem.SelectedChop = item.SelectedChop;
                                    ViewItem.IfGratedSelected = true;
                                }
                            }
                        }
                    }
                }

                foreach (var item in binHome.Items.Where(x => AppConstants.UserBasket.All(b => b.Itemcode != x.Itemcode)).ToList())
                {
                    item.Price = 1 * item.PosPrice;
                    item.UserQty = 0;

                    if (item.IfShowItemQty)
                        item.ApproxQty = 0;

                    if (item.IfWeight)
                    {
                        if (item.IfWeightChop ?? false)
                        {
                            item.SelectedChop = "";
                            item.IfFetesSelected = false;
                            item.IfPortionSelected = false;
                            item.IfSliceSelected = false;
                            item.IfGratedSelected = false;
                        }
                    }
                }

                var itemsToRemove = AppConstants.UserBasket.Where(s => s.UserQty <= 0).ToList();
                foreach (var item in itemsToRemove)
                {
                    AppConstants.UserBasket.Remove(item);
                    if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                        await DeleteFromBasket(item);
                }

                // GetBasket(true) reloads the basket after the deletions above, for the same login
                // condition.
                if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                    await GetBasket(true);

                UpdateBadge();
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
                UpdateBadge();
            }
        };

        sheet.Closed += async (sender, obj) =>
        {
            this.searchAnimationRunning = false;
            this.SearchEntry.Placeholder = "Αναζήτηση προϊόντων...";
            ((CardsView)this.FirstCarouselView).SlideShowDuration = 8000;
            this._item_Tapped = false;

            SyncItemsWithBasket();

            binHome.IfLogged = (!AppConstants.BririLorLoggedIn && AppConstants.LoggedIn) || (AppConstants.BririLorLoggedIn && !AppConstants.LoggedIn);

            this.navigated = false;

        };

        // The states this sheet can be in.
        sheet.States = new List<Plugin.BottomSheet.BottomSheetState> { Plugin.BottomSheet.BottomSheetState.HalfOpened };

        // Current state of the sheet, can be set in order to programmatically open/close the sheet.
        sheet.CurrentState = Plugin.BottomSheet.BottomSheetState.HalfOpened;
    }

}
