/*
 * Opens the log-in UI from the More page and clears the theme picker's selection. On Android the
 * log-in form is a bottom sheet shown through AppConstants._bottomSheetNavigationService. The
 * sheet's Closed handler rebuilds the page state in place with the same steps OnAppearingAsync
 * uses. On other platforms it is a Mopups popup, and LogginPopped, attached just before the push,
 * sends its close through OnAppearingAsync. Both paths read the session flags, preferences and
 * menu list kept in AppConstants and write the result into bin.
 */
using CommunityToolkit.Maui.Core.Extensions;
using DevExpress.Maui.Controls;
using DevExpress.Maui.Editors;
using DevExpress.Maui.Mvvm;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using ObdeVio.Data;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.ViewModels;
using Mopups.Events;
using Mopups.Extensions;
using Mopups.Hosting;
using Mopups.Pages;
using Mopups.Services;
using Plugin.Maui.BottomSheet;
using BottomSheetState = Plugin.BottomSheet.BottomSheetState;
using Plugin.Maui.BottomSheet.Extensions;
using Colors = Microsoft.Maui.Graphics.Colors;
using LoginBottomSheetAndroid = ObdeVio.SheetsAndPopUps.LoginBottomSheetAndroid;
using Rect = Microsoft.Maui.Graphics.Rect;

namespace ObdeVio.Views;

public partial class MorePage : ContentPage
{


    /// <summary>
    /// Starts a log-in and returns at once, because neither NavigateToAsync nor PushAsync is
    /// awaited. The finally block clears IsBusy and navigated before the user has done anything.
    /// The page refresh happens later, when the sheet or popup closes, and errors raised after this
    /// method returns are outside its try.
    /// </summary>
    private void LoginCreate(object sender, EventArgs e)
    {
        try
        {
            masopen = true;
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                // The constructor gets true here, as for the shopping-list and coupon entries; the
                // favourites, Quick Basket and history entries pass false.
                _loginsheetandr = new LoginBottomSheetAndroid(true);
                // Navigation is queued on the main thread, so the sheet opens after this method
                // has already returned.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    AppConstants._bottomSheetNavigationService.NavigateToAsync(_loginsheetandr, null, null, sheet =>
                    {
                        // Attached inside the configure callback to this new sheet instance only,
                        // so each log-in attempt has exactly one Closed handler tied to its own
                        // sheet.
                        sheet.Closed += async (s, c) =>
                        {
                            bin.IsBusy = true;
                            navigated = false;
                            AppConstants.TaskForLoginOrLogOutRunning = true;
                            {
                                AppConstants.TaskForLoginOrLogOutRunning = false;
                                MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);
                                // Same rule as OnAppearingAsync: true only when exactly one
                                // sign-in flag is set. && binds tighter than ||, so the missing
                                // parentheses give the same grouping.
                                bin.IfLogged = AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn || !AppConstants.LoggedIn && AppConstants.BririLorLoggedIn;
                                if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                                {
                                    bin.FullName = AppConstants.EshopBririLor.FirstName + " " + AppConstants.EshopBririLor.LastName;
                                }
                                else if (!AppConstants.LoggedIn && AppConstants.BririLorLoggedIn)
                                {
                                    bin.FullName = AppConstants.CurrentBririLor.FirstName + " " + AppConstants.CurrentBririLor.LastName;
                                }

                                if (bin.IfLogged)
                                {
                                    // When signed in, bin holds the AppConstants list itself, so
                                    // the removal below edits it too; otherwise it gets a filtered
                                    // copy without the IsLogin entries.
                                    bin.MoreMenuItems = AppConstants.MoreMenuItems;
                                }
                                else
                                {
                                    bin.MoreMenuItems = AppConstants.MoreMenuItems.Where(x => x.IsLogin == false).ToObservableCollection();
                                }

                                if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn || !AppConstants.LoggedIn && AppConstants.BririLorLoggedIn)
                                {
                                    var existing = bin.MoreMenuItems.Where(x => x.Title == "Αλλαγή Τ.Κ.").FirstOrDefault();
                                    if (existing != null)
                                    {
                                        bin.MoreMenuItems.Remove(existing);
                                    }
                                }
                                else if (bin.MoreMenuItems.Where(x => x.Title == "Αλλαγή Τ.Κ.").FirstOrDefault() == null && (!AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn))
                                {
                                    bin.MoreMenuItems.Insert(11, new MoreMenuItem { Title = "Αλλαγή Τ.Κ.", Icon = "\uf5a0" });
                                }


                                // The saved theme is deserialized once per item and once per
                                // setting. With no saved theme, every icon gets #65a0d3.
                                var themenow = Preferences.Get("appcolor_pref", "");
                                foreach (var item in AppConstants.MoreMenuItems)
                                {

                                    if (!string.IsNullOrEmpty(themenow))
                                    {
                                        var Svec = Singleton<JSonHandler>.Instance.Deserialize<ProfileSettingColor>(themenow);
                                        item.ImageColor.ActiveColor = Svec.ActiveColor;
                                    }
                                    else
                                    {
                                        item.ImageColor.ActiveColor = "#65a0d3";
                                    }

                                    if (item.Settings.Count > 0)
                                    {
                                        foreach (var Si in item.Settings)
                                        {
                                            if (!string.IsNullOrEmpty(themenow))
                                            {
                                                var Sis = Singleton<JSonHandler>.Instance.Deserialize<ProfileSettingColor>(themenow);
                                                Si.ImageColor.ActiveColor = Sis.ActiveColor;
                                                // Each setting overwrites ProfImageColor with the
                                                // same value; gray marks the signed-out state.
                                                if (bin.IfLogged)
                                                {
                                                    bin.ProfImageColor = Color.FromHex(Sis.ActiveColor);
                                                }
                                                else
                                                {
                                                    bin.ProfImageColor = Colors.Gray;
                                                }
                                            }
                                            else
                                            {
                                                Si.ImageColor.ActiveColor = "#65a0d3";
                                                if (bin.IfLogged)
                                                {
                                                    bin.ProfImageColor = Color.FromHex("#65a0d3");
                                                }
                                                else
                                                {
                                                    bin.ProfImageColor = Colors.Gray;
                                                }
                                            }

                                        }
                                    }

                                    // Applied after the theme, so this entry keeps #d3413e
                                    // whatever theme is saved.
                                    if (item.Title == "Αποσύνδεση")
                                    {
                                        item.ImageColor.ActiveColor = "#d3413e";
                                    }
                                }

                                // Prefill: a saved newsletter_mail first, then
                                // CurrentBririLor.Email, otherwise empty.
                                if (string.IsNullOrEmpty(Preferences.Get("newsletter_mail", "")))
                                {
                                    if (string.IsNullOrEmpty(AppConstants.CurrentBririLor.Email))
                                    {
                                        AddEmailToNewsLetter.Text = "";
                                    }
                                    else
                                    {
                                        AddEmailToNewsLetter.Text = AppConstants.CurrentBririLor.Email;
                                    }
                                }
                                else
                                {
                                    AddEmailToNewsLetter.Text = Preferences.Get("newsletter_mail", "");
                                }

                                AddEmailNewsLetter.Unfocus();

                                AppConstants.TaskForLoginOrLogOutRunning = false;
                            }



                            AppConstants.TaskForLoginOrLogOutRunning = false;
                            bin.IsBusy = false;
                            // Reassigning the rebuilt bin makes the page show the new session
                            // state without going through OnAppearingAsync.
                            this.BindingContext = bin;
                        };
                        // Opens this sheet in the Large state; the log-ins started from
                        // MoreMenuItemTapped use HalfExpanded.
                        sheet.CurrentState = BottomSheetState.Large;
                    });
                });
            }
            else
            {
                loginsheet = new LoginBottomSheet(true);
                // Attached before the push, so this popup's close reaches LogginPopped, which
                // reruns OnAppearingAsync. That method detaches LogginPopped again, so it fires
                // once.
                MopupService.Instance.Popped += LogginPopped;
                MopupService.Instance.PushAsync(loginsheet,true);
            }
        }
        catch (Exception ex)
        {
            bin.IsBusy = false;
            // Only exceptions raised while starting the log-in land here; they are logged through
            // the crash service.
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
        finally
        {
            bin.IsBusy = false;
            navigated = false;
        }
    }

    /// <summary>
    /// Resets the theme picker when it closes. Every entry loses its selection and both pending
    /// theme names are emptied, so reopening starts with nothing chosen. Exceptions are swallowed,
    /// and the finally block clears the busy and navigation flags either way.
    /// </summary>
    private void ThemeSelectorClosed(object sender, EventArgs e)
    {
        try
        {
            foreach (var item in bin.ThemeSelectorList)
            {
                item.Selected = false;
            }

            selected_theme = "";
            selected_theme_dravolio = "";
        }
        catch (Exception ex)
        {
            
        }
        finally
        {
            bin.IsBusy = false;
            navigated = false;
        }
        

    }


    
}
