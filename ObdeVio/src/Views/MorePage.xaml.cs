/*
 * Runs the More tab. The constructor installs the menu and theme templates, binds the page to one
 * MorePageViewModel, and logs a screen view to both analytics services. On every appearance,
 * OnAppearing works out the login state, picks and trims the menu list, colours the icons from the
 * saved theme, and fills the newsletter field. The masopen and navigated flags are shared with the
 * back button handler, which closes an open sheet or popup before it leaves for the first tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using CommunityToolkit.Maui.Core.Extensions;

using Microsoft.Maui;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Controls;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using Mopups.Services;
using ObdeVio.Data;
using ObdeVio.Models;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.ViewModels;
using ObdeVio.Services;
using Microsoft.Maui.Graphics;

namespace ObdeVio.Views
;
public partial class MorePage : ContentPage
{
    /// <summary>
    /// The one view model behind the page, bound in the constructor and again at the end of
    /// OnAppearing.
    /// </summary>
    MorePageViewModel bin = new MorePageViewModel();
    string selected_theme_dravolio = "";
    string selected_theme = "";
    private LoginBottomSheetAndroid _loginsheetandr;
    private LoginBottomSheet loginsheet;
    private bool navigated;
    /// <summary>
    /// When true, the back button closes the open sheet or popup instead of leaving the page.
    /// </summary>
    private bool masopen;
    Regex emailValidation = new Regex("^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\\.[a-zA-Z]{2,}$");
    public static MorePage instance;
    public MorePage()
    {
        InitializeComponent();
        MenuList.ItemTemplate = CreateMoreMenuItemTemplate();
        ThemeList.ItemTemplate = ThemeItemTemplate;
        // Clearing Selected puts every theme item back on its unbordered button, so the popup
        // reopens with no theme marked.
        ChangeThemePopUp.Closing += (sender, obj) =>
        {
            selected_theme = "";
            selected_theme_dravolio = "";
            foreach (var item in bin.ThemeSelectorList)
            {
                item.Selected = false;
            }
        };
        BindingContext = bin;
        AppConstants._firebaseAnalytics.Log("screen_view", "MorePage", "screen_name");
        AppConstants.FaceBookAnalytics.LogEventAsync(Models.FacebookAppEventFactory.CreateScreenViewEvent("MorePage"));
        instance = this;
    }

    protected override bool OnBackButtonPressed()
    {
        // The flags are cleared first. On Android the close is queued to the main thread through
        // the bottom sheet service; elsewhere the top Mopups popup is popped. Either way true is
        // returned, so the page stays.
        if (masopen == true)
        {
            navigated = false;
            masopen = false;
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    AppConstants._bottomSheetNavigationService.GoBackAsync(null);
                });
            }
            else
                MopupService.Instance.PopAsync(true);
            return true;
        }

        ((AppShell)Application.Current.MainPage).SwitchtoTab(0);
        return true;
    }
    public void ScrollToTop()
    {
        try
        {
            // The task is not awaited, so the catch sees only exceptions thrown before it starts.
            ScrollV.ScrollToAsync(0, 0, false);
        }
        catch (Exception)
        {
        }
        finally
        {
            bin.IsBusy = false;
            navigated = false;
        }
    }
    protected override void OnAppearing()
    {
        base.OnAppearing();
        try
        {
            AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
            bin.IsBusy = false;
            masopen = false;
            navigated = false;
            customDisplayAlert.Hide();
            ScrollV.ScrollToAsync(0, 0, false);
            // True only when exactly one login flag is set. If both are true or both are false,
            // the result is false and FullName keeps its old value.
            bin.IfLogged = (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false) || (AppConstants.LoggedIn == false && AppConstants.BririLorLoggedIn == true);
            if (AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false)
            {
                bin.FullName = AppConstants.EshopBririLor.FirstName + " " + AppConstants.EshopBririLor.LastName;
            }
            else if (AppConstants.LoggedIn == false && AppConstants.BririLorLoggedIn == true)
            {
                bin.FullName = AppConstants.CurrentBririLor.FirstName + " " + AppConstants.CurrentBririLor.LastName;
            }


            // Logged in, bin shares AppConstants.MoreMenuItems itself, so the Remove below changes
            // that shared list. Logged out, it gets a new collection of the IsLogin-false items.
            if (bin.IfLogged)
                bin.MoreMenuItems = AppConstants.MoreMenuItems;
            else
                bin.MoreMenuItems = AppConstants.MoreMenuItems.Where(x => x.IsLogin == false).ToObservableCollection();


            if ((AppConstants.LoggedIn == true && AppConstants.BririLorLoggedIn == false) || (AppConstants.LoggedIn == false && AppConstants.BririLorLoggedIn == true))
            {
                var itemToRemove = bin.MoreMenuItems.Where(x => x.Title == "Αλλαγή Τ.Κ.").FirstOrDefault();
                if (itemToRemove != null)
                {
                    bin.MoreMenuItems.Remove(itemToRemove);
                }
            }
            else
            {
                //when logged out, the option should appear 
                if (bin.MoreMenuItems.Where(x => x.Title == "Αλλαγή Τ.Κ.").FirstOrDefault() == null && AppConstants.LoggedIn == false && AppConstants.BririLorLoggedIn == false)
                {
                    // Index 11 needs at least 11 items. With fewer, this throws and the catch
                    // skips the colours and the newsletter field.
                    bin.MoreMenuItems.Insert(11,
                        new Models.MoreMenuItem()
                        {
                            Title = "Αλλαγή Τ.Κ.",
                            Icon = "\uF5A0"
                        });
                }
            }


            var theme = Preferences.Get("appcolor_pref", "");

            // Walks AppConstants.MoreMenuItems, so an item inserted above into the logged-out
            // collection is not recoloured.
            foreach (var item in AppConstants.MoreMenuItems)
            {
                if (!string.IsNullOrEmpty(theme))
                {
                    var resp = Singleton<JSonHandler>.Instance.Deserialize<ProfileSettingColor>(theme);
                    item.ImageColor.ActiveColor = resp.ActiveColor;
                }
                else
                    item.ImageColor.ActiveColor = "#65a0d3";

                // ProfImageColor changes only when some item has settings, and it is gray whenever
                // the user is logged out.
                if (item.Settings.Count > 0)
                {
                    foreach (var setting in item.Settings)
                    {
                        if (!string.IsNullOrEmpty(theme))
                        {
                            var myColors = Singleton<JSonHandler>.Instance.Deserialize<ProfileSettingColor>(theme);

                            setting.ImageColor.ActiveColor = myColors.ActiveColor;


                            if (bin.IfLogged)
                            {

                                bin.ProfImageColor = Color.FromHex(myColors.ActiveColor);
                            }
                            else
                            {
                                bin.ProfImageColor = Colors.Gray;

                            }
                        }
                        else
                        {
                            setting.ImageColor.ActiveColor = "#65a0d3";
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

                // This runs after the theme colour, so the logout item stays red under any theme.
                if (item.Title == "Αποσύνδεση")
                    item.ImageColor.ActiveColor = "#d3413e";
            }
            // A saved newsletter address wins, then CurrentBririLor's email, then empty.
            if(string.IsNullOrEmpty(Preferences.Get("newsletter_mail", "")))
            {
                if(string.IsNullOrEmpty(AppConstants.CurrentBririLor.Email))
                {
                    AddEmailToNewsLetter.Text ="";
                }
                else
                    AddEmailToNewsLetter.Text = AppConstants.CurrentBririLor.Email;
            }
            else
                AddEmailToNewsLetter.Text = Preferences.Get("newsletter_mail", "");

            AddEmailNewsLetter.Unfocus();
            BindingContext = bin;
        }
        catch (Exception)
        {
            BindingContext = bin;
            return;
        }
        finally
        {
            bin.IsBusy = false;
            navigated = false;
        }
    }
}
