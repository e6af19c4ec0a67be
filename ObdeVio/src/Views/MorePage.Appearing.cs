/*
 * Refreshes the More page from the shared session state each time it runs. It decides whether
 * exactly one of the two sign-in flags is set, fills the name, and picks which menu entries show.
 * It also adds or removes the "Αλλαγή Τ.Κ." entry, recolours icons from the saved theme preference
 * and prefills the newsletter e-mail. Popup-closed handlers attached elsewhere in MorePage are
 * detached first, and LogginPopped re-enters this method after a log-in popup closes. Everything
 * is written to bin, which becomes the page's BindingContext once every step has run.
 */
using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics.Platform;
using ObdeVio.Data;
using ObdeVio.Models;
using ObdeVio.Services;
using Mopups.Services;
namespace ObdeVio.Views;

public partial class MorePage : ContentPage
{
    private async void OnAppearingAsync(object sender, EventArgs e)
    {
        // Detaching here means a handler added before a log-in popup opened cannot fire again on
        // some later, unrelated popup close.
        MopupService.Instance.Popped -= LogginPopped;
        MopupService.Instance.Popped -= PoppedCoupons;
        MopupService.Instance.Popped -= PoppedQuick;
        MopupService.Instance.Popped -= PoppedHistory;
        MopupService.Instance.Popped -= PoppedLists;
        MopupService.Instance.Popped -= PoppedFavorites;
        try
        {
            bin.IsBusy = true;
            navigated = false;
            AppConstants.TaskForLoginOrLogOutRunning = true;
            {
                AppConstants.TaskForLoginOrLogOutRunning = false;
                // True only when exactly one flag is set: LoggedIn without BririLorLoggedIn, or
                // the reverse. Both true or both false give false, and the page then shows as
                // signed out.
                bin.IfLogged = (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn) || (!AppConstants.LoggedIn && AppConstants.BririLorLoggedIn);

                if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                {
                    // The name comes from EshopBririLor for the LoggedIn-only session and from
                    // CurrentBririLor for the other; when IfLogged is false, FullName keeps
                    // whatever value it had before.
                    bin.FullName = AppConstants.EshopBririLor.FirstName + " " + AppConstants.EshopBririLor.LastName;
                }
                else if (!AppConstants.LoggedIn && AppConstants.BririLorLoggedIn)
                {
                    bin.FullName = AppConstants.CurrentBririLor.FirstName + " " + AppConstants.CurrentBririLor.LastName;
                }
                // When signed in, bin holds the AppConstants collection itself, so the removal
                // below also changes AppConstants.MoreMenuItems. When signed out, it gets a new
                // collection holding only entries whose IsLogin is false.
                if (bin.IfLogged)
                {
                    bin.MoreMenuItems = AppConstants.MoreMenuItems;
                }
                else
                {
                    bin.MoreMenuItems = AppConstants.MoreMenuItems.Where(x => x.IsLogin == false).ToObservableCollection();
                }

                // Same test as IfLogged: a signed-in menu never lists the "Αλλαγή Τ.Κ." entry.
                if ((AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn) || (!AppConstants.LoggedIn && AppConstants.BririLorLoggedIn))
                {
                    var existmenu = bin.MoreMenuItems.Where(x => x.Title == "Αλλαγή Τ.Κ.").FirstOrDefault();
                    if (existmenu != null)
                    {
                        bin.MoreMenuItems.Remove(existmenu);
                    }
                }
                else
                {
                    var existmenu = bin.MoreMenuItems.Where(x => x.Title == "Αλλαγή Τ.Κ.").FirstOrDefault();

                    // The else branch is reached with both flags false or both true, and only both
                    // false inserts. In that case bin.MoreMenuItems is the filtered copy, so the
                    // shared list is untouched. Insert at index 11 needs at least 11 entries in
                    // the copy; otherwise it throws and the catch ends the refresh.
                    if (existmenu == null && !AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                    {
                        bin.MoreMenuItems.Insert(11, new()
                        {
                            Title = "Αλλαγή Τ.Κ.",
                            Icon = "\uf5a0",
                        });
                    }
                }

                var selectedcolor = Preferences.Get("appcolor_pref", "");
                // Loops over AppConstants.MoreMenuItems, not bin's list. The filtered copy holds
                // the same item objects, so the colours still reach what is shown.
                foreach (var item in AppConstants.MoreMenuItems)
                {
                    if (!string.IsNullOrEmpty(selectedcolor))
                    {
                        // appcolor_pref holds a ProfileSettingColor as JSON. An empty preference
                        // falls back to the default accent #65a0d3.
                        var selectedcolorinthefirstitem = Singleton<JSonHandler>.Instance.Deserialize<ProfileSettingColor>(selectedcolor);
                        item.ImageColor.ActiveColor = selectedcolorinthefirstitem.ActiveColor;
                    }
                    else
                    {
                        item.ImageColor.ActiveColor = "#65a0d3";
                    }
                    if (item.Settings.Count > 0)
                    {
                        foreach (var itemi in item.Settings)
                        {
                            if (!string.IsNullOrEmpty(selectedcolor))
                            {
                                var selectedcolorinthefirstitemi = Singleton<JSonHandler>.Instance.Deserialize<ProfileSettingColor>(selectedcolor);
                                itemi.ImageColor.ActiveColor = selectedcolorinthefirstitemi.ActiveColor;
                                // ProfImageColor is overwritten for every setting entry with the
                                // same value. It ends as the theme colour when signed in and gray
                                // otherwise, and it changes only if some item has settings.
                                if (bin.IfLogged)
                                {
                                    bin.ProfImageColor = Microsoft.Maui.Graphics.Color.FromArgb(selectedcolorinthefirstitemi.ActiveColor);
                                }
                                else
                                {
                                    bin.ProfImageColor = Microsoft.Maui.Graphics.Colors.Gray;
                                }
                            }
                            else
                            {
                                itemi.ImageColor.ActiveColor = "#65a0d3";
                                if (bin.IfLogged)
                                {
                                    bin.ProfImageColor = Microsoft.Maui.Graphics.Color.FromArgb("#65a0d3");
                                }
                                else
                                {
                                    bin.ProfImageColor = Microsoft.Maui.Graphics.Colors.Gray;
                                }
                            }
                        }
                    }
                    // Runs after the theme colour is applied, so the "Αποσύνδεση" entry keeps its
                    // own fixed colour #d3413e.
                    if (item.Title == "Αποσύνδεση")
                    {
                        item.ImageColor.ActiveColor = "#d3413e";
                    }
                }
                // Prefill order: a saved newsletter_mail wins, then CurrentBririLor.Email,
                // otherwise the field is empty.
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
            MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);
        
            // Reached only if no step above threw. On an exception the catch resets the flags, but
            // the binding context is not reassigned.
            BindingContext = bin;
        }
        catch (Exception)
        {
            bin.IsBusy = false;
            navigated = false;
            AppConstants.TaskForLoginOrLogOutRunning = false;
        }
        finally
        {
            // Runs after success and failure alike, so the busy indicator clears and navigated
            // cannot block the next menu tap.
            bin.IsBusy = false;
            navigated = false;
        }
    }

    // The log-in popup closed: the page shows the session as it now is.
    void LogginPopped(object sender, Mopups.Events.PopupNavigationEventArgs e) => OnAppearingAsync(sender, e);
}
