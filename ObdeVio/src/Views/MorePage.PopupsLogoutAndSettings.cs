/*
 * Handles the More page's popup dismissals, logout confirmation, newsletter sign-up, theme colour
 * choice and postal-code check. The four Popped handlers share one pattern. Each detaches all six
 * Popped handlers so that it fires only once. It then opens a target page only when exactly one of
 * the two login flags (LoggedIn, BririLorLoggedIn) describes an active session. The handlers share
 * the bin view model's IsBusy flag, the page's navigated flag and the global
 * AppConstants.TaskForLoginOrLogOutRunning flag, and every exit path resets them. SelectedTheme
 * must run before SubmitColors, because SubmitColors returns without changing anything until both
 * selected_theme fields are filled.
 */
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using ObdeVio.DataContracts;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.EshopViews;
using ObdeVio.LorvitixViews;
using ObdeVio.Services;

using IConverter = Microsoft.Maui.Controls.IValueConverter;
using ObdeVio.Models;
using ObdeVio.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using Mopups.Events;
using Mopups.Services;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Media;
using Microsoft.Maui.Controls.Xaml;
using DevExpress.Maui.Controls;


namespace ObdeVio.Views
{
    public partial class MorePage : ContentPage
    {
        /// <summary>
        /// Runs when a Mopups popup is popped while this handler is attached, and opens the
        /// shopping list page for either kind of session.
        /// </summary>
        async void PoppedLists(object sender, Mopups.Events.PopupNavigationEventArgs e)
        {
            try
            {
                // All six handlers are detached, not only this one, so no sibling also reacts to
                // this pop or to a later unrelated popup. Removing a handler that was never
                // attached does nothing.
                MopupService.Instance.Popped -= LogginPopped;
                MopupService.Instance.Popped -= PoppedCoupons;
                MopupService.Instance.Popped -= PoppedQuick;
                MopupService.Instance.Popped -= PoppedHistory;
                MopupService.Instance.Popped -= PoppedLists;
                MopupService.Instance.Popped -= PoppedFavorites;
                // IsBusy shows the page as busy, and TaskForLoginOrLogOutRunning is raised while
                // this handler works. Each branch lowers both flags again before returning.
                bin.IsBusy = true;
                navigated = false;
                AppConstants.TaskForLoginOrLogOutRunning = true;
                // This is an exclusive-or of the two login flags: account session (true/false) or
                // BririLor session (false/true). If both flags are true or both are false, nothing
                // is opened.
                if ((AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false) || (AppConstants.LoggedIn == false && AppConstants.BririLorLoggedIn == true))
                {
					// navigated is set before the awaited push and cleared again in the finally
					// block, whether the push completes or throws.
					if (!navigated)
					{
						navigated = true;
						AppConstants.TaskForLoginOrLogOutRunning = false;
						await Shell.Current.Navigation.PushAsync(new ShoppingListPage(""));
					}
					
                    bin.IsBusy = false;
                    AppConstants.TaskForLoginOrLogOutRunning = false;
                    // Once the page has been pushed, the MainActivity instance is asked to trigger
                    // a widget update.
                    MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);
                    return;
                }
                else
                {
                    bin.IsBusy = false;
                    AppConstants.TaskForLoginOrLogOutRunning = false;
                    return;
                }

            }
            catch (Exception ex)
            {
                bin.IsBusy = false;
                navigated = false;
                AppConstants.TaskForLoginOrLogOutRunning = false;
                return;
            }
            finally {
                bin.IsBusy = false;
                navigated = false;
            }
        }
        /// <summary>
        /// Builds the request from the active session: the stored token for an account login, or
        /// CustomerID and Pin for a BririLor login. With no single session it returns an empty list
        /// without calling the server. The reply is deserialized into GetTransactionsHeader items.
        /// The result is never null: a null reply, zero items or an exception all give an empty
        /// list.
        /// </summary>
        private async Task<List<GetTransactionsHeader>> LoadRecentTransactions()
        {
            try
            {
                var logindata = new GetPointDataContract();
                if (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false)
                {
                    logindata.Token = AppConstants.token256;
                }
                else if (AppConstants.LoggedIn == false && AppConstants.BririLorLoggedIn == true)
                {
                    logindata.CustomerID = AppConstants.CurrentBririLor.CustomerID;
                    logindata.Pin = AppConstants.CurrentBririLor.Pin;
                }
                else
                {
                    return new List<GetTransactionsHeader>();
                }
                var ret = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "GetCustomersTransactions", Singleton<JSonHandler>.Instance.Serialize(logindata));
                var SCresponse = Singleton<JSonHandler>.Instance.Deserialize<System.Collections.ObjectModel.ObservableCollection<GetTransactionsHeader>>(ret);
                if (SCresponse != null)
                {
                    if (SCresponse.Count > 0)
                    {
                        // This local list is also named bin, so inside this block bin means the
                        // list and not the page's view model field.
                        List<GetTransactionsHeader> bin = new List<GetTransactionsHeader>();
                        int number = 0;
                        // Only the first two items, in server order, are kept and numbered. Three
                        // returned items give entries "#1" and "#2"; a single item gives "#1"
                        // only.
                        foreach (GetTransactionsHeader item in SCresponse.Take(2))
                        {
                            number++;
                            item.AscendingNumberInt = number;
                            item.AscendingNumber = "#" + number;
                            DateTime dat;
                            // Saledate is parsed with the current culture. If parsing fails,
                            // SaleYear keeps whatever value the deserialized item already had.
                            if(DateTime.TryParse(item.Saledate,out dat))
							{
                                item.SaleYear = dat.Year.ToString();
							}
                            bin.Add(item);
                        }
                        return bin;
                    }
                }
                return new List<GetTransactionsHeader>();
            }
            catch (Exception ex)
            {
                // Failures are logged to Crashlytics and the caller receives an empty list instead
                // of an exception.
                AppConstants._firebaseCrashlyticsService.Log(ex);
                return new List<GetTransactionsHeader>();
            }
        }
        /// <summary>
        /// Follows the same pattern as PoppedLists, but only an account session counts here: a
        /// BririLor-only session opens nothing. Opens EshopOrdersListPage with false.
        /// </summary>
        async void PoppedHistory(object sender, Mopups.Events.PopupNavigationEventArgs e)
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
                if (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false)
                {
					if (!navigated)
					{
						navigated = true;
						AppConstants.TaskForLoginOrLogOutRunning = false;
						await Shell.Current.Navigation.PushAsync(new EshopOrdersListPage(false));
					}
					
                    bin.IsBusy = false;
                    AppConstants.TaskForLoginOrLogOutRunning = false;
                    MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);
                    return;
                }
                else
                {
                    bin.IsBusy = false;
                    AppConstants.TaskForLoginOrLogOutRunning = false;
                    return;
                }

            }
            catch (Exception ex)
            {
                bin.IsBusy = false;
                navigated = false;
                AppConstants.TaskForLoginOrLogOutRunning = false;
                return;
            }
            finally {
                bin.IsBusy = false;
                navigated = false;
            }
        }
        /// <summary>
        /// Follows the same single-shot pattern for an account session only, opening the coupon
        /// categories page.
        /// </summary>
        async void PoppedCoupons(object sender, Mopups.Events.PopupNavigationEventArgs e)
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
                if (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false)
                {
					if (!navigated)
					{
						navigated = true;
						AppConstants.TaskForLoginOrLogOutRunning = false;
						await Shell.Current.Navigation.PushAsync(new LorvitixCouponsCategoriesPage());
					}
					
                    bin.IsBusy = false;
                    AppConstants.TaskForLoginOrLogOutRunning = false;
                    MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);
					return;
                }
                else
                {
                    bin.IsBusy = false;
                    AppConstants.TaskForLoginOrLogOutRunning = false;
                    return;
                }

            }
            catch (Exception ex)
            {
                bin.IsBusy = false;
                navigated = false;
                AppConstants.TaskForLoginOrLogOutRunning = false;
                return;
            }
            finally {
                bin.IsBusy = false;
                navigated = false;
            }
        }
        /// <summary>
        /// Follows the same single-shot pattern for an account session only, opening an item list
        /// titled "Quick Basket" built from the filter below.
        /// </summary>
        async void PoppedQuick(object sender, Mopups.Events.PopupNavigationEventArgs e)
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
                if (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false)
                {
                    // The filter puts the query string "?ifquickbasket=1" in Itemcode rather than
                    // an item code. IfWeight and ItemDescr are sent as the strings "1" and "0".
                    // PassKey, Zip and token come from AppConstants.
                    var itemsfilterCoupons = new ItemsCouponsDataContract
                    {
                        IfWeight = "1",
                        ItemDescr = "0",
                        Itemcode = $"?ifquickbasket=1",
                        PassKey = AppConstants.PassKey,
                        Zip = AppConstants.ZipCode,
                        Token = AppConstants.token256
                    };
					if (!navigated)
					{
						navigated = true;
						AppConstants.TaskForLoginOrLogOutRunning = false;
						
						await Shell.Current.Navigation.PushAsync(new ItemsListPage(itemsfilterCoupons, false, "Quick Basket", false, false));
					}
					
                    bin.IsBusy = false;
                    AppConstants.TaskForLoginOrLogOutRunning = false;
                    MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);
                    return;
                }
                else
                {
                    bin.IsBusy = false;
                    AppConstants.TaskForLoginOrLogOutRunning = false;
                    return;
                }

            }
            catch (Exception ex)
            {
                bin.IsBusy = false;
                navigated = false;
                AppConstants.TaskForLoginOrLogOutRunning = false;
                return;
            }
            finally {
                bin.IsBusy = false;
                navigated = false;
            }
        }
        /// <summary>
        /// Closes the logout confirmation only; the session is left as it was.
        /// </summary>
        void CancelLogout(object sender, EventArgs e)
        {
            try
            {
                customDisplayAlert.Hide();
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
            }
        }
        /// <summary>
        /// Confirmed logout: hides the alert, raises MainPage's LoggedOutEvent, then switches the
        /// shell to its first tab. If the main page is not an AppShell, the as cast yields null,
        /// the tab call throws, and the catch logs it.
        /// </summary>
        void Logout(object sender, EventArgs e)
        {
            try
            {
                customDisplayAlert.Hide();
                MainPage.instance.LoggedOutEvent();
                AppShell shell = (global::Microsoft.Maui.Controls.Application.Current.MainPage as AppShell);
                shell.SwitchtoTab(0);
                return;
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
            }
            finally {
                // IsBusy and navigated are reset even when the logout steps above throw.
                bin.IsBusy = false;
                navigated = false;
            }
        }
        /// <summary>
        /// Validates the trimmed address against emailValidation before any network call; an
        /// invalid address shows an alert and returns false. A valid address is posted as a
        /// NewsLetterDataContract to AddNewEmail. On success the trimmed address is saved under the
        /// "newsletter_mail" preference and written back into the entry field. Otherwise the
        /// server's ServiceResponse text is shown. A null email throws at Trim, which the catch
        /// logs before returning false.
        /// </summary>
        async Task<bool> AddToNewsLetter(string email)
        {
            try
            {
                if (emailValidation.IsMatch(email.Trim()) == false)
                {
                    customDisplayAlert.Show("Λάθος Email", "Παρακαλώ εισάγετε έγκυρο email", "", "ΟΚ", DismissAlert, null);
                    return false;
                }
                var logindata = new NewsLetterDataContract();
                logindata.Email = email.Trim();
                var ret = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "AddNewEmail", Singleton<JSonHandler>.Instance.Serialize(logindata));
                var SCresponse = Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(ret);
                if (SCresponse.IfOkFromService)
                {
                    Preferences.Set("newsletter_mail", email.Trim());
                    AddEmailToNewsLetter.Text = email.Trim();
                    customDisplayAlert.Show("Η καταχώρηση έγινε με επιτυχία!", "", "", "ΟΚ", DismissAlert, null);
					return true;
                }
                else
                {
                    customDisplayAlert.Show(SCresponse.ServiceResponse, "", "", "ΟΚ", DismissAlert, null);
                    return false;
                }
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
                return false;
            }
        }
        /// <summary>
        /// Passed to customDisplayAlert.Show as the button callback, so pressing OK just hides the
        /// alert.
        /// </summary>
        void DismissAlert(object sender, EventArgs e)
        {
            customDisplayAlert.Hide();
        }
        /// <summary>
        /// Hides any open alert and closes the newsletter popup before awaiting the request. The
        /// outcome is reported only through the alert that AddToNewsLetter shows; the returned bool
        /// is not used here.
        /// </summary>
        async void SubmitEmail(object sender, EventArgs e)
        {
            try
            {
                customDisplayAlert.Hide();
                AddEmailNewsLetter.IsOpen = false;
                await AddToNewsLetter(AddEmailToNewsLetter.Text);
            }
            catch (Exception ex)
            {
                AppConstants._firebaseCrashlyticsService.Log(ex);
            }
        }

        /// <summary>
        /// Needs both colours chosen through SelectedTheme; otherwise it returns at once and leaves
        /// the popup open. The translucent variants are built by swapping the leading '#' for an
        /// alpha prefix. For example, "#1A73E8" becomes "#221A73E8", which FromHex reads as ARGB
        /// with alpha 0x22 (about 13%). The "#55" prefix gives alpha 0x55, about 33%.
        /// </summary>
        void SubmitColors(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(selected_theme) || string.IsNullOrEmpty(selected_theme_dravolio))
                {
                    return;
                }
                bin.IsBusy = true;
                string color = "#22" + selected_theme.Substring(1);
                string color2 = "#55" + selected_theme_dravolio.Substring(1);
                if (Application.Current != null)
                {
                    // Replacing these application resource entries updates elements that use the
                    // keys as dynamic resources. The Application.Current check skips this step
                    // when there is no current application, but the preferences are still saved.
                    Application.Current.Resources["ThemeColor"] = Color.FromHex(selected_theme);
                    Application.Current.Resources["DravolioThemeColor"] = Color.FromHex(selected_theme_dravolio);
                    Application.Current.Resources["ThemeColorOpacity"] = Color.FromHex(color);
                    Application.Current.Resources["DravolioThemeColorOpacity"] = Color.FromHex(color2);
                }
				// The two base colours and their two alpha variants are stored under four
				// preference keys, so the choice persists beyond this page.
				Preferences.Set("selected_theme_dravolio", selected_theme_dravolio);
				Preferences.Set("selected_theme", selected_theme);
				Preferences.Set("selected_themeopacity", color);
                Preferences.Set("selected_masthemeopacity", color2);
                // The selections are cleared so that a second submit without a new selection hits
                // the early return.
                selected_theme_dravolio = "";
                selected_theme = "";
                // The menu item is found by its displayed title text, and its icon's active colour
                // is set to the fixed "#d3413e". If no item has that title, nothing is changed.
                var titletochange = bin.MoreMenuItems.Where(x => x.Title == "Αποσύνδεση").FirstOrDefault();
                if (titletochange != null) titletochange.ImageColor.ActiveColor = "#d3413e";
                ChangeThemePopUp.IsOpen = false;
                bin.IsBusy = false;
                MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);
                return;
            }
            catch (Exception ex)
            {
                // On failure the selections are discarded and the popup is closed, so the next
                // attempt starts from a clean state.
                AppConstants._firebaseCrashlyticsService.Log(ex);
                selected_theme_dravolio = "";
                selected_theme = "";
                ChangeThemePopUp.IsOpen = false;
                bin.IsBusy = false;
                return;
            }
            finally {
                bin.IsBusy = false;
                navigated = false;
            }
        } 
        /// <summary>
        /// Expects a DXButton whose CommandParameter is a ThemeSelector; any other sender is
        /// ignored. Every entry in ThemeSelectorList is deselected before the chosen one is marked,
        /// so only one shows as selected. Its two colours are copied into the fields that
        /// SubmitColors reads. Exceptions are swallowed without logging.
        /// </summary>
        void SelectedTheme(object sender, EventArgs e)
        {
            try
            {
                var item = sender as DXButton;
                if (item != null)
                {
                    var theme_selector = item.CommandParameter as ThemeSelector;
                    if (theme_selector != null)
                    {
                        foreach (var themeitem in bin.ThemeSelectorList)
                        {
                            themeitem.Selected = false;
                        }
                        theme_selector.Selected = true;
                        selected_theme = theme_selector.ThemeColor;
                        selected_theme_dravolio = theme_selector.ThemeDravolioColor;
                    }
                }

            }
            catch (Exception ex)
            { }
        }
		/// <summary>
		/// An empty entry shows an error for three seconds without calling the server. Only null or
		/// empty text counts as empty, so a whitespace-only value is still sent. The check posts
		/// the untrimmed text in the Customerid field of a CustCheckDataContract to CheckIfOkZip.
		/// </summary>
		async void ZipEntryCompleted(object sender, EventArgs e)
		{
			try
			{
				ErrorMessage.Text = "";
				if (string.IsNullOrEmpty(ChangePostalCodeEntry.Text))
				{
					ErrorMessage.Text = "Το πεδίο δεν μπορεί να είναι άδειο";
					await Task.Delay(3000);
					ErrorMessage.Text = "";
					return;
				}
				var custcheckdatacontract = new CustCheckDataContract
				{
					Customerid = ChangePostalCodeEntry.Text,
					PassKey = AppConstants.PassKey
				};
				var ret = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "CheckIfOkZip", Singleton<JSonHandler>.Instance.Serialize(custcheckdatacontract));
				var SCresponse = Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(ret);
				// On approval the trimmed code is stored in AppConstants.IfZipChanged and the
				// postal-code popup closes.
				if (SCresponse.IfOkFromService)
				{
					AppConstants.IfZipChanged = ChangePostalCodeEntry.Text.Trim();
					ChangePostalCode.IsOpen = false;
				}
				else
				{
					// The server's own message is preferred, with a generic prompt when that
					// message is empty. It stays visible for two seconds and the popup stays open
					// for another try.
					ErrorMessage.Text = string.IsNullOrEmpty(SCresponse.ServiceResponse) ?  "Ελέγξτε το πέδιο και προσπαθήστε ξανά" : SCresponse.ServiceResponse;
					await Task.Delay(2000);
					ErrorMessage.Text = "";
				}
				return;
			}
			catch (Exception ex)
			{
				AppConstants._firebaseCrashlyticsService.Log(ex);
				return;
			}
			finally {
				// IsBusy is reset here even though this handler never sets it.
				bin.IsBusy = false;
				navigated = false;
			}
		}
	}
}
