/*
 * Handles the shopping list page's actions. Tapping an item flips its picked state, posts it to
 * UpdateListItem and rebuilds bin.Details from the server's reply in the chosen order. The sort
 * sheet sets that order and stores it in preferences. The scan sheet hands back a barcode through
 * the "brcShopping" preference, which is then added as a new item. The navigated flag keeps one
 * sheet open at a time and is reset when a sheet closes or fails, and cameraopen tells the back
 * button whether to close the scan sheet or leave the page.
 */
using CommunityToolkit.Maui.Core.Extensions;
using DevExpress.Maui.Mvvm;
using Microsoft.Maui.ApplicationModel;
using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.ViewModels;
using Plugin.BottomSheet;
using System.Text.Json;

namespace ObdeVio.LorvitixViews;

public partial class ShoppingListDetailsPage : ContentPage
{
    /// <summary>
    /// The flip happens before the call so the tick shows at once. toggledItem remembers the item
    /// so the catch block can undo the flip if anything throws.
    /// </summary>
    private async void UpdateItem(object sender, TappedEventArgs e)
    {
        ShoppingListDetail toggledItem = null;
        try
        {
            var item = (ShoppingListDetail)e.Parameter;

            // Check connectivity
            if (string.IsNullOrEmpty(AppConstants.token256) ||
                           string.IsNullOrEmpty(AppConstants.ElveLorToken) ||
                Connectivity.Current.NetworkAccess != NetworkAccess.Internet)
            {
                customDisplayAlert.Show("Παρακαλώ ελέξτε την σύνδεσή σας", "", null, "OK", new System.EventHandler(DismissAlert));
                return;
            }

            Vibration.Vibrate(TimeSpan.FromMilliseconds(150));

            if (item != null)
            {

                var UsingModel = new CustomesListModel();

                // A card-only login sends ElveLorToken. Every other state, including the app
                // login, sends token256.
                if (!AppConstants.LoggedIn && AppConstants.BririLorLoggedIn)
                {
                    UsingModel.Token = AppConstants.ElveLorToken;
                }
                else
                {
                    UsingModel.Token = AppConstants.token256;
                }

                UsingModel.Header.Id = bin.ListID;

                item.IfPicked = !(item.IfPicked);
                toggledItem = item;

                // The request carries only the toggled item, which already holds its new IfPicked
                // value.
                UsingModel.Header.Details.Add(item);

                var sttring = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "UpdateListItem/", Singleton<JSonHandler>.Instance.Serialize(UsingModel));

                var CstListResponse = System.Text.Json.JsonSerializer.Deserialize<CustomesListModel>(sttring);

                // If the reply deserializes to null, reading IfServiceOk throws, and the catch
                // block reverts the flip and shows the communication alert.
                if (CstListResponse.IfServiceOk)
                {
                    // This is cleared first so that an exception during the rebuild does not flip
                    // the item back after the server has accepted the change.
                    toggledItem = null;
                    bin.Details.Clear();
                    // orderBy 1 puts picked items first, since sorting a bool descending puts true
                    // before false: [A unpicked, B picked] becomes [B, A]. orderBy 2 and any other
                    // value sort by ItemDescr. Each record is copied into a new ShoppingListDetail
                    // that carries only Id, DetId, IfDeleted, IfPicked and ItemDescr.
                    if (orderBy == 1)
                    {
                        bin.ListDetailOption = "Ενεργοποιημένο";
                        CstListResponse.Header.Details.OrderByDescending(x => x.IfPicked).ForEach(rec => { bin.Details.Add(new ShoppingListDetail { Id = rec.Id, DetId = rec.DetId, IfDeleted = rec.IfDeleted, IfPicked = rec.IfPicked, ItemDescr = rec.ItemDescr }); });
                    }
                    else if (orderBy == 2)
                    {
                        bin.ListDetailOption = "Όνομα Προϊόντος";
                        CstListResponse.Header.Details.OrderBy(x => x.ItemDescr).ForEach(rec => { bin.Details.Add(new ShoppingListDetail { Id = rec.Id, DetId = rec.DetId, IfDeleted = rec.IfDeleted, IfPicked = rec.IfPicked, ItemDescr = rec.ItemDescr }); });
                    }
                    else
                    {
                        CstListResponse.Header.Details.OrderBy(x => x.ItemDescr).ForEach(rec => { bin.Details.Add(new ShoppingListDetail { Id = rec.Id, DetId = rec.DetId, IfDeleted = rec.IfDeleted, IfPicked = rec.IfPicked, ItemDescr = rec.ItemDescr }); });
                    }
                    // Assigning the binding context again makes the page rebind to bin after
                    // Details has been refilled.
                    BindingContext = bin;
                }
                else
                {
                    // The server refused the change, so the local flip is undone and the server's
                    // message shows for 3000 ms.
                    item.IfPicked = !(item.IfPicked);
                    toggledItem = null;
                    ShowToast(CstListResponse.ServiceResponse, 3000, false, false);
                }
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            if (toggledItem != null)
            {
                toggledItem.IfPicked = !(toggledItem.IfPicked);
            }
            customDisplayAlert.Show("Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε ξανά αργότερα", "", null, "ΟΚ", new System.EventHandler(DismissAlert));
            bin.IsBusy = false;
        }
    }

    /// <summary>
    /// Returns true on every path, so the platform's own back handling never runs. With the scan
    /// sheet open, it closes the sheet and stays on the page. Otherwise it pops the page itself on
    /// the dispatcher and logs a failed pop.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        try
        {
            if (cameraopen)
            {
                cameraopen = false;

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    AppConstants._bottomSheetNavigationService.GoBackAsync();
                });

                return true;
            }
            else
            {
                Dispatcher.Dispatch(async () =>
                {
                    try
                    {
                        await Shell.Current.Navigation.PopAsync();
                    }
                    catch (Exception ex)
                    {
                        AppConstants._firebaseCrashlyticsService.Log(ex);
                    }
                });
                return true;
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            return true;
        }
    }

    private void OpenCameraForScanning(object sender, TappedEventArgs e)
    {
        try
        {

            // Taps are ignored while another sheet from this page is open.
            if (!navigated)
            {

                cameraopen = true;

                navigated = true;

                sheet = new BarcodeCaptureBottomSheet(AppConstants.ScanningPage.PrivateList);

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    AppConstants._bottomSheetNavigationService.NavigateToAsync(
                        sheet,

                    onActivated: (sheet) =>
                    {
                        sheet.Closed += async (s, c) =>
                        {

                            // Reset on close so the next tap can open a sheet again, even if the
                            // barcode handling below fails.
                            navigated = false;

                            try
                            {

                                cameraopen = false;

                                // An empty value means nothing was scanned. The preference is
                                // cleared before AddItemToList runs, so the same code is not added
                                // again on a later close.
                                BarcodeCheck = Preferences.Get("brcShopping", "");
                                if (!string.IsNullOrEmpty(BarcodeCheck))
                                {
                                    Preferences.Set("brcShopping", "");
                                    NewItem.Text = BarcodeCheck;
                                    AddItemToList(null, null);
                                }
                            }
                            catch (Exception ex)
                            {
                                AppConstants._firebaseCrashlyticsService.Log(ex);
                                cameraopen = false;
                                Preferences.Set("brcShopping", "");
                            }


                        };
                        sheet.CurrentState = BottomSheetState.HalfExpanded;
                    });
                });
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            customDisplayAlert.Show("Κάτι πήγε στραβά με την διαδικασία", "Δοκιμάστε ξανά", "", "OK", new System.EventHandler(DismissAlert));
            navigated = false;
        }
    }

    private async void OnBackPressed(object sender, TappedEventArgs e)
    {
        try
        {
            // Clearing drops any barcode left behind, so a later scan sheet closed without a scan
            // does not add it.
            Preferences.Set("brcShopping", "");
            await Shell.Current.Navigation.PopAsync();
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            // navigated is reset only when the pop fails, so the page's taps work again.
            navigated = false;
        }
    }

    private void OrderByClicked(object sender, TappedEventArgs e)
    {
        try
        {
            if (!navigated)
            {

                navigated = true;

                // Orderby_Dismissed reads the choice back from bin.ListDetailOption once this
                // sheet closes.
                var orderby = new OrderByShoppingList(null,bin,false,true);

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    AppConstants._bottomSheetNavigationService.NavigateToAsync(
                        orderby,

                    onActivated: (sheet) =>
                    {
                        sheet.Closed += Orderby_Dismissed;
                        sheet.CurrentState = BottomSheetState.Expanded;
                    });
                });

            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
        }
    }

    private void Orderby_Dismissed(object sender, EventArgs e)
    {
        try
        {
            navigated = false;

            // With no choice made, the order and the stored preference stay as they were.
            if (bin.ListDetailOption == null)
            {
                return;
            }

            // Options are matched by substring. A value that matches neither leaves orderBy
            // unchanged, and that unchanged value is still written to preferences below.
            if (bin.ListDetailOption.Contains("Ενεργοποιημένο"))
            {
                orderBy = 1;
                // The sorted copy replaces Details; it holds the same item objects, reordered
                // rather than rebuilt.
                var sMyObservableCollection = bin.Details.OrderByDescending(x => x.IfPicked).ToObservableCollection<ShoppingListDetail>();
                bin.Details = sMyObservableCollection;
            }
            else if (bin.ListDetailOption.Contains("Όνομα Προϊόντος"))
            {
                orderBy = 2;
                var sMyObservableCollection = bin.Details.OrderBy(x => x.ItemDescr).ToObservableCollection<ShoppingListDetail>();
                bin.Details = sMyObservableCollection;
            }

            // Persisted under "ShoppingListOrderBy" as 1 or 2, or as whatever orderBy already
            // held.
            Preferences.Set("ShoppingListOrderBy", orderBy);

            BindingContext = bin;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            customDisplayAlert.Show("Κάτι πήγε στραβά με την διαδικασία", "Δοκιμάστε ξανά", "", "OK", new System.EventHandler(DismissAlert));
            navigated = false;
        }
    }
}
