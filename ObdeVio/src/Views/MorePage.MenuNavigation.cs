/*
 * Routes taps on the More menu. A tapped MoreMenuItem with a TargetType is matched by title, or by
 * target type name, to a destination page. Destinations that need a session check the AppConstants
 * sign-in flags. When the check fails they open a log-in form and continue once it closes: through
 * a Closed handler on Android, or a Popped handler on other platforms. Items without a TargetType
 * open controls on this page by setting IsOpen, push the settings page or ask to confirm logout.
 * The navigated field stops a second tap from starting another navigation while one is awaited.
 */
using CommunityToolkit.Maui.Core.Extensions;
using DevExpress.Maui.Core.Internal;
using Mopups.Events;
using Mopups.Pages;
using Mopups.Services;
using AppMessage = Mopups.Events.PopupNavigationEventArgs;
using ObdeVio.ApplicationViews;
using Plugin.Maui.BottomSheet;
using BottomSheetState = Plugin.BottomSheet.BottomSheetState;
using ObdeVio.CustomControls;
using DevExpress.Maui.Editors.Internal;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.EshopViews;
using ObdeVio.LorvitixViews;
using ObdeVio.Models;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Media;
using Microsoft.Maui.Devices;
using static Microsoft.Maui.ApplicationModel.Permissions;
using ObdeVio.SheetsAndPopUps;
using DevExpress.Maui.Controls;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using System;
using static System.Net.Mime.MediaTypeNames;

namespace ObdeVio.Views;

public partial class MorePage : ContentPage
{
    /// <summary>
    /// Checks run in a fixed order and the first match wins. Items with a TargetType go through the
    /// title tests, then the EshopRecipiesPage type-name test, then a page built from TargetType.
    /// Items without one reach only the later else-if chain. Contains is case-sensitive, which is
    /// why both capitalisations of "Ιστορικό" are tested.
    /// </summary>
    private async void MoreMenuItemTapped(object sender, TappedEventArgs e)
    {
        try
        {


            if (e.Parameter is MoreMenuItem menuItem && menuItem.TargetType != null)
            {
                // navigated blocks re-entry only while an awaited PushAsync is in progress. The
                // finally block sets it back to false when this method returns, and the log-in
                // paths return at once because their sheet and popup calls are not awaited.
                if (!navigated)
                {
                    navigated = true;
                   


                    // Favourites require LoggedIn without BririLorLoggedIn. A
                    // BririLorLoggedIn-only session is sent to the log-in form, the same as a
                    // signed-out one.
                    if (menuItem.Title.ToString().Contains("Αγαπημένων"))
                    {
                        if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                        {
                            // Itemcode carries the flag "?iffavorites=1", and the contract reuses
                            // the stored PassKey and token256. Unlike the Quick Basket contract,
                            // no Zip is set.
                            ItemsCouponsDataContract dataContract = new ItemsCouponsDataContract
                            {
                                IfWeight = "1",
                                ItemDescr = "0",
                                Itemcode = "?iffavorites=1",
                                PassKey = AppConstants.PassKey,
                                Token = AppConstants.token256
                            };



                            // The tapped item's title is passed on to ItemsListPage here; the
                            // popup path uses a fixed title instead.
                            await Shell.Current.Navigation.PushAsync(new ItemsListPage(dataContract, false, menuItem.Title, false, false));
                        }
                        else
                        { 
                            masopen = true;
                            // Android shows the log-in as a bottom sheet and reacts in its Closed
                            // handler; other platforms push a Mopups popup and react in a Popped
                            // handler.
                            if (DeviceInfo.Platform == DevicePlatform.Android)
                            {
                                _loginsheetandr = new LoginBottomSheetAndroid(false);
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    AppConstants._bottomSheetNavigationService.NavigateToAsync(_loginsheetandr, null, null,
                                     sheet =>
                                     {
                                         // Runs when this sheet closes, whether or not the user
                                         // signed in. It re-checks the flags and only then
                                         // continues to the favourites list; otherwise it only
                                         // clears the busy state.
                                         sheet.Closed += async (s, e) =>
                                         {
                                             bin.IsBusy = true;
                                             navigated = false;
                                             AppConstants.TaskForLoginOrLogOutRunning = true;

                                             if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                                             {
                                                 ItemsCouponsDataContract dataContract = new ItemsCouponsDataContract
                                                 {
                                                     IfWeight = "1",
                                                     ItemDescr = "0",
                                                     Itemcode = "?iffavorites=1",
                                                     PassKey = AppConstants.PassKey,
                                                     Token = AppConstants.token256
                                                 };

                                                 AppConstants.TaskForLoginOrLogOutRunning = false;
                                                 //Update widget
                                                 MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);

                                                 // IsBusy is cleared only after the pushed page has
                                                 // been awaited.
                                                 await Shell.Current.Navigation.PushAsync(new ItemsListPage(dataContract, false, menuItem.Title, false, false));
                                                 bin.IsBusy = false;
                                             }
                                             else
                                             {
                                                 bin.IsBusy = false;
                                                 AppConstants.TaskForLoginOrLogOutRunning = false;
                                             }

                                        };
                                         sheet.CurrentState = BottomSheetState.HalfExpanded;

                                     });
                                });
                            }
                            else
                            {
                                // PoppedFavorites is attached right before the push. When it runs
                                // it detaches all six handlers, so it acts only on the next popup
                                // close.
                                loginsheet = new LoginBottomSheet(false);

                                MopupService.Instance.Popped += PoppedFavorites;
                                MopupService.Instance.PushAsync(loginsheet);
                            }
                        }




                    }
                    else if (menuItem.Title.ToString().Contains("Quick"))
                    {
                        // Quick Basket follows the favourites pattern: the same session rule and
                        // the same log-in fallback. Its contract is flagged "?ifquickbasket=1" and
                        // also carries AppConstants.ZipCode.
                        if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                        {
                            ItemsCouponsDataContract dataContract = new ItemsCouponsDataContract
                            {
                                IfWeight = "1",
                                ItemDescr = "0",
                                Itemcode = "?ifquickbasket=1",
                                PassKey = AppConstants.PassKey,
                                Zip = AppConstants.ZipCode,
                                Token = AppConstants.token256
                            };

                            // The title argument is the fixed text "Quick Basket", not the tapped
                            // item's title.
                            await Shell.Current.Navigation.PushAsync(new ItemsListPage(dataContract, false, "Quick Basket", false, false));
                        }
                        else
                        {
                            // From here on, the steps repeat the favourites fallback with the
                            // Quick Basket contract.
                            masopen = true;

                            if (DeviceInfo.Platform == DevicePlatform.Android)
                            {
                                _loginsheetandr = new LoginBottomSheetAndroid(false);
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    AppConstants._bottomSheetNavigationService.NavigateToAsync(_loginsheetandr, null, null,
                                     sheet =>
                                     {
                                         sheet.Closed += async (s, e) =>
                                         {
                                             bin.IsBusy = true;
                                             navigated = false;
                                             AppConstants.TaskForLoginOrLogOutRunning = true;

                                             // After the sheet closes, the basket opens only for a
                                             // LoggedIn-only session; any other state just clears
                                             // the busy flag.
                                             if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                                             {
                                                 ItemsCouponsDataContract dataContract = new ItemsCouponsDataContract
                                                 {
                                                     IfWeight = "1",
                                                     ItemDescr = "0",
                                                     Itemcode = "?ifquickbasket=1",
                                                     PassKey = AppConstants.PassKey,
                                                     Zip = AppConstants.ZipCode,
                                                     Token = AppConstants.token256
                                                 };

                                                 AppConstants.TaskForLoginOrLogOutRunning = false;

                                                 //Update widget
                                                 MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);

                                                 await Shell.Current.Navigation.PushAsync(new ItemsListPage(dataContract, false, "Quick Basket", false, false));
                                                 bin.IsBusy = false;
                                             }
                                             else
                                             {
                                                 bin.IsBusy = false;
                                                 AppConstants.TaskForLoginOrLogOutRunning = false;
                                             }

                                         };
                                         sheet.CurrentState = BottomSheetState.HalfExpanded;

                                     });
                                });
                            }
                            else
                            {
                                loginsheet = new LoginBottomSheet(false);

                                // PoppedQuick is attached for this popup's close.
                                // OnAppearingAsync, OnDisappearing and PoppedFavorites each detach
                                // it.
                                MopupService.Instance.Popped += PoppedQuick;
                                MopupService.Instance.PushAsync(loginsheet);
                            }
                        }

                    }
                    else if (menuItem.TargetType.ToString().Contains("EshopRecipiesPage"))
                        await Shell.Current.Navigation.PushAsync(new EshopRecipiesPage(""));
                    else if (menuItem.Title.ToString().Contains("Ζούμε"))
                        await Shell.Current.Navigation.PushAsync(new LiveBetterNewsPage(""));
                    else if (menuItem.Title.ToString().Contains("Λίστες αγορών"))
                    {
                        // Shopping lists accept either single-flag session, unlike favourites and
                        // Quick Basket.
                        if ((!AppConstants.BririLorLoggedIn && AppConstants.LoggedIn) || (AppConstants.BririLorLoggedIn && !AppConstants.LoggedIn))
                            await Shell.Current.Navigation.PushAsync(new ShoppingListPage(""));
                        else
                        {
                            masopen = true;

                            if (DeviceInfo.Platform == DevicePlatform.Android)
                            {
                                _loginsheetandr = new LoginBottomSheetAndroid(true);
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    AppConstants._bottomSheetNavigationService.NavigateToAsync(_loginsheetandr, null, null,
                                     sheet =>
                                     {
                                         sheet.Closed += async (s, e) =>
                                         {
                                             {
                                                 bin.IsBusy = true;
                                                 navigated = false;
                                                 AppConstants.TaskForLoginOrLogOutRunning = true;

                                                 // The Closed check matches the entry check, so a
                                                 // log-in of either session type opens the lists.
                                                 if ((AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn) || (!AppConstants.LoggedIn && AppConstants.BririLorLoggedIn))
                                                 {
                                                     AppConstants.TaskForLoginOrLogOutRunning = false;

                                                     //Update widget
                                                     MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);

                                                     await Shell.Current.Navigation.PushAsync(new ShoppingListPage(""));
                                                     bin.IsBusy = false;
                                                 }
                                                 else
                                                 {
                                                     bin.IsBusy = false;
                                                     AppConstants.TaskForLoginOrLogOutRunning = false;

                                                 }
                                             }
                                         };
                                         sheet.CurrentState = BottomSheetState.HalfExpanded;

                                     });
                                });
                            }
                            else
                            {
                                loginsheet = new LoginBottomSheet(true);

                                // PoppedLists is attached for this popup's close and is detached
                                // by the same methods that detach the other Popped handlers.
                                MopupService.Instance.Popped += PoppedLists;
                                MopupService.Instance.PushAsync(loginsheet);
                            }
                        }
                    }
                    else if (menuItem.Title.ToString().Contains("ιστορικό παραγγελιών") || menuItem.Title.ToString().Contains("Ιστορικό παραγγελιών"))
                    {
                        // Order history needs LoggedIn without BririLorLoggedIn, both here and
                        // again in the sheet's Closed handler.
                        if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                            await Shell.Current.Navigation.PushAsync(new EshopOrdersListPage(false));
                        else
                        {
                            masopen = true;

                            if (DeviceInfo.Platform == DevicePlatform.Android)
                            {
                                _loginsheetandr = new LoginBottomSheetAndroid(false);
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    AppConstants._bottomSheetNavigationService.NavigateToAsync(_loginsheetandr, null, null,
                                     sheet =>
                                     {
                                         sheet.Closed += async (s, e) =>
                                         {
                                             {
                                                 bin.IsBusy = true;
                                                 navigated = false;
                                                 AppConstants.TaskForLoginOrLogOutRunning = true;

                                                 if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                                                 {
                                                     AppConstants.TaskForLoginOrLogOutRunning = false;

                                                     //Update widget
                                                     MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);

                                                     // The widget update runs before the push, so it
                                                     // happens even if the push fails.
                                                     await Shell.Current.Navigation.PushAsync(new EshopOrdersListPage(false));
                                                     bin.IsBusy = false;
                                                 }
                                                 else
                                                 {
                                                     bin.IsBusy = false;
                                                     AppConstants.TaskForLoginOrLogOutRunning = false;

                                                 }

                                             }
                                         };
                                         sheet.CurrentState = BottomSheetState.HalfExpanded;

                                     });
                                });
                            }
                            else
                            {
                                loginsheet = new LoginBottomSheet(false);

                                // PoppedHistory is also the handler the transaction-history entry
                                // attaches.
                                MopupService.Instance.Popped += PoppedHistory;
                                MopupService.Instance.PushAsync(loginsheet);
                            }
                        }
                    }
                    else if (menuItem.Title.ToString().Contains("ιστορικό συναλλαγών") || menuItem.Title.ToString().Contains("Ιστορικό συναλλαγών"))
                    {
                        // Transaction history opens for either single-flag session when tapped.
                        if ((AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn) || (!AppConstants.LoggedIn && AppConstants.BririLorLoggedIn))
                            await Shell.Current.Navigation.PushAsync(new LorvitixTransactionsListPage());
                        else
                        {
                            masopen = true;
                            if (DeviceInfo.Platform == DevicePlatform.Android)
                            {
                                _loginsheetandr = new LoginBottomSheetAndroid(false);
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    AppConstants._bottomSheetNavigationService.NavigateToAsync(_loginsheetandr, null, null,
                                     sheet =>
                                     {
                                         sheet.Closed += async (s, e) =>
                                         {
                                             {
                                                 bin.IsBusy = true;
                                                 navigated = false;
                                                 AppConstants.TaskForLoginOrLogOutRunning = true;

                                                 // After the Android sheet closes, only a
                                                 // LoggedIn-only session opens the transactions; a
                                                 // BririLorLoggedIn-only result just clears the busy
                                                 // state.
                                                 if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                                                 {
                                                     AppConstants.TaskForLoginOrLogOutRunning = false;

                                                     //Update widget
                                                     MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);

                                                     await Shell.Current.Navigation.PushAsync(new LorvitixTransactionsListPage());
                                                     bin.IsBusy = false;
                                                 }
                                                 else
                                                 {
                                                     bin.IsBusy = false;
                                                     AppConstants.TaskForLoginOrLogOutRunning = false;

                                                 }
                                             }
                                         };
                                         sheet.CurrentState = BottomSheetState.HalfExpanded;

                                     });
                                });
                            }
                            else
                            {
                                loginsheet = new LoginBottomSheet(false);

                                // Attaches PoppedHistory, the same handler the order-history entry
                                // uses.
                                MopupService.Instance.Popped += PoppedHistory;
                                MopupService.Instance.PushAsync(loginsheet);
                            }

                        }

                    }
                    else if (menuItem.Title.ToString().Contains("κουπόνια") || menuItem.Title.ToString().Contains("Κουπόνια"))
                    {
                        // Coupons accept either single-flag session, both here and after the
                        // log-in sheet closes.
                        if ((!AppConstants.BririLorLoggedIn && AppConstants.LoggedIn) || (AppConstants.BririLorLoggedIn && !AppConstants.LoggedIn))
                            await Shell.Current.Navigation.PushAsync(new LorvitixCouponsCategoriesPage());
                        else
                        {
                            masopen = true;

                            if (DeviceInfo.Platform == DevicePlatform.Android)
                            {
                                _loginsheetandr = new LoginBottomSheetAndroid(true);
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    AppConstants._bottomSheetNavigationService.NavigateToAsync(_loginsheetandr, null, null,
                                     sheet =>
                                     {
                                         sheet.Closed += async (s, e) =>
                                         {
                                             {
                                                 bin.IsBusy = true;
                                                 navigated = false;
                                                 AppConstants.TaskForLoginOrLogOutRunning = true;

                                                 if ((!AppConstants.BririLorLoggedIn && AppConstants.LoggedIn) || (AppConstants.BririLorLoggedIn && !AppConstants.LoggedIn))
                                                 {

                                                     AppConstants.TaskForLoginOrLogOutRunning = false;
                                                     // Here the page is pushed before the widget update,
                                                     // so the update waits until the push completes.
                                                     await Shell.Current.Navigation.PushAsync(new LorvitixCouponsCategoriesPage());
                                                     bin.IsBusy = false;

                                                     //Update widget
                                                     MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);

                                                 }
                                                 else
                                                 {
                                                     bin.IsBusy = false;
                                                     AppConstants.TaskForLoginOrLogOutRunning = false;

                                                 }
                                             }
                                         };
                                         sheet.CurrentState = BottomSheetState.HalfExpanded;

                                     });
                                });
                            }
                            else
                            {
                                loginsheet = new LoginBottomSheet(true);

                                // PoppedCoupons is attached for this popup's close;
                                // OnAppearingAsync and OnDisappearing both detach it.
                                MopupService.Instance.Popped += PoppedCoupons;
                                MopupService.Instance.PushAsync(loginsheet);
                            }
                        }
                    }

                    else if (Activator.CreateInstance(menuItem.TargetType) is Page page)
                        await Shell.Current.Navigation.PushAsync(page);
                }
            }
            else if (e.Parameter is MoreMenuItem mitem && mitem.Title.ToString().Contains("Αλλαγή Τ.Κ."))
            {
                // Prefills the entry with the current AppConstants.ZipCode before the control
                // opens. OnAppearingAsync adds this menu entry only when neither sign-in flag is
                // set.
                ChangePostalCodeEntry.Text = AppConstants.ZipCode;
                ChangePostalCode.IsOpen = true;
            }
            else if (e.Parameter is MoreMenuItem mitem1 && mitem1.Title.ToString().Contains("Αλλαγή Θέματος"))
            {
                // customDisplayAlert is hidden before the theme control opens, so the two are not
                // shown together.
                customDisplayAlert.Hide();
                ChangeThemePopUp.IsOpen = true;
            }
            else if (e.Parameter is MoreMenuItem mitem2 && mitem2.Title.ToString().Contains("Ρυθμίσεις"))
            {
                // Settings has its own navigated check because it sits outside the TargetType
                // branch. The page receives this item's Settings list, whose icon colours
                // OnAppearingAsync set.
                if (!navigated)
                {

                    navigated = true;
                    await Shell.Current.Navigation.PushAsync(new AppSettingsPage(mitem2.Settings));
                }


            }
            else if (e.Parameter is MoreMenuItem mitem3 && mitem3.Title.ToString().Contains("Newsletter"))
            {
                customDisplayAlert.Hide();
                // The newsletter control opens with the address OnAppearingAsync prefilled in
                // AddEmailToNewsLetter.
                AddEmailNewsLetter.IsOpen = true;
            }

            else if (e.Parameter is MoreMenuItem mitem4 && mitem4.Title.ToString().Contains("Αποσύνδεση"))
            {
                // Only asks for confirmation here; Logout or CancelLogout runs later from the
                // alert's buttons.
                customDisplayAlert.Show("Αποσύνδεση", "Θα αποσυνδεθείτε από όλες τις υπηρεσίες", "Ακύρωση", "Αποσύνδεση", new EventHandler(Logout), new EventHandler(CancelLogout), "");

            }


        }
        catch (Exception error)
        {
            // Errors from any branch are logged to the crash service.
            AppConstants._firebaseCrashlyticsService.Log(error);
            navigated = false;
        }
        finally
        {
            // Runs on every exit, so a finished, failed or skipped tap leaves the page idle and
            // ready for the next tap.
            bin.IsBusy = false; navigated = false;
        }
    }

    /// <summary>
    /// Detaches five popup handlers when the page goes away, so none fires for a popup closed
    /// elsewhere. LogginPopped stays attached until OnAppearingAsync detaches it.
    /// </summary>
    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        MopupService.Instance.Popped -= PoppedCoupons;
        MopupService.Instance.Popped -= PoppedQuick;
        MopupService.Instance.Popped -= PoppedHistory;
        MopupService.Instance.Popped -= PoppedLists;
        MopupService.Instance.Popped -= PoppedFavorites;
    }

    /// <summary>
    /// Continues the favourites tap after the non-Android log-in popup closes. All six handlers are
    /// detached first, so it runs once and leaves no other pending continuation attached. The list
    /// opens only for a LoggedIn-only session; otherwise the page just clears its busy state.
    /// </summary>
    async void PoppedFavorites(object sender, PopupNavigationEventArgs e)
    {
        try
        {
            MopupService.Instance.Popped -= LogginPopped;
            MopupService.Instance.Popped -= PoppedCoupons;
            MopupService.Instance.Popped -= PoppedQuick;
            MopupService.Instance.Popped -= PoppedHistory;
            MopupService.Instance.Popped -= PoppedLists;
            MopupService.Instance.Popped -= PoppedFavorites;


            bin.IsBusy = true;
            navigated = false;
            AppConstants.TaskForLoginOrLogOutRunning = true;

            // Same session rule as the tap itself: a BririLorLoggedIn-only log-in does not open
            // favourites.
            if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
            {
                ItemsCouponsDataContract dataContract = new ItemsCouponsDataContract
                {
                    IfWeight = "1",
                    ItemDescr = "0",
                    Itemcode = "?iffavorites=1",
                    PassKey = AppConstants.PassKey,
                    Token = AppConstants.token256
                };


                if (!navigated)
                {
                    navigated = true;
                    AppConstants.TaskForLoginOrLogOutRunning = false;

                    // Uses the fixed title "Λίστα Αγαπημένων" because the tapped item is not
                    // available in this handler.
                    await Shell.Current.Navigation.PushAsync(new ItemsListPage(dataContract, false, "Λίστα Αγαπημένων", false, false));
                }

                // The flags clear and the widget updates only after the pushed page has been
                // awaited.
                bin.IsBusy = false;
                AppConstants.TaskForLoginOrLogOutRunning = false;
                //Update widget
                MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);
            }
            else
            {
                bin.IsBusy = false;
                AppConstants.TaskForLoginOrLogOutRunning = false;
            }
        }
        catch (Exception)
        {
            // A failure leaves the sign-in task flag false, so the page is not left marked busy
            // with a log-in.
            bin.IsBusy = false;
            navigated = false;
            AppConstants.TaskForLoginOrLogOutRunning = false;
        }
        finally
        {
            // Whatever path ran, IsBusy and navigated end up false for the next tap.
            bin.IsBusy = false;
            navigated = false;
        }

    }
}
