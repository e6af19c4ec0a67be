/*
 * Shows one shopping list's items and lets the user add or remove them, keeping the screen a copy
 * of what the server last returned. Each appearance checks connectivity, then FetchDetails posts
 * the list id to GetListDetails. Adding and removing each post one detail to UpdateListItem. All
 * three rebuild bin.Details from the full detail list in the response, sorted by the orderBy value
 * read from preferences. Every call picks its token by the same rule and toggles bin.IsBusy around
 * the request, and failures end in a toast with the server's message or in an alert.
 */
using System.Text.Json;
using DevExpress.Maui.Mvvm;
using ObdeVio.Data;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.ViewModels;

namespace ObdeVio.LorvitixViews;

public partial class ShoppingListDetailsPage : ContentPage
{
    /// <summary>
    /// View model set as BindingContext. Its ListID selects the list every request targets, and its
    /// Details collection is cleared and refilled after each successful call.
    /// </summary>
    ShoppingListDetailsViewModel bin = new();
    bool navigated = false;
    string BarcodeCheck = "";
    bool cameraopen = false;
 
    /// <summary>
    /// Assigned in OnAppearing to the page that most recently appeared; this class never clears it.
    /// </summary>
    public static ShoppingListDetailsPage instance;
    /// <summary>
    /// The constructor sets this to true and nothing in this class resets it, so every OnAppearing
    /// fetches the details again.
    /// </summary>
    bool IfNewList = false;
    /// <summary>
    /// Sort mode read from the ShoppingListOrderBy preference, and only on an online appearance.
    /// Mode 1 puts picked items first; 2 and every other value sort by item description. The add
    /// and remove handlers reuse the last value read.
    /// </summary>
    int orderBy = 0;

    BarcodeCaptureBottomSheet sheet = null;

    public ShoppingListDetailsPage(ShoppingListHeader header)
	{
        InitializeComponent();
        AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
        IfNewList = true;
        // Only the header's Id and Listname are kept here; the items arrive later through
        // FetchDetails.
        bin.ListID = header.Id;
        bin.ListName = header.Listname;
		BindingContext = bin;

        AppConstants._firebaseAnalytics.Log("screen_view", "ShoppingListDetailsPage", "screen_name");

        AppConstants.FaceBookAnalytics.LogEventAsync(FacebookAppEventFactory.CreateScreenViewEvent("ShoppingListDetailsPage"));
    }

	protected override void OnDisappearing()
	{
		base.OnDisappearing();
        Preferences.Remove("brcShopping");
	}


	protected override void OnAppearing()
	{
        base.OnAppearing();
        AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
        instance = this;
        navigated = false;
        if (IfNewList)
        {
            bin.IsBusy = true;
            // The fetch is queued on the page dispatcher and runs after OnAppearing returns.
            // IsBusy is already true by then and is cleared on both branches.
            Dispatcher.Dispatch(async () =>
            {
                if (Connectivity.Current.NetworkAccess != NetworkAccess.Internet)
                {
                    customDisplayAlert.Show("Παρακαλώ ελέξτε την σύνδεσή σας", "", null, "ΔΟΚΙΜΑΣΕ ΞΑΝΑ", new EventHandler(Retry));
                    bin.IsBusy = false;
                }
                else
                {
                    // Defaults to 0 when the preference was never stored, and 0 sorts like mode 2.
                    orderBy = Preferences.Get("ShoppingListOrderBy", 0);
                    await FetchDetails();
                    bin.IsBusy = false;
                }
            });
        }
        BindingContext = bin;
	}


    /// <summary>
    /// Hides the alert and calls OnAppearing directly, so base.OnAppearing runs again and the
    /// connectivity check and fetch repeat. A second offline result shows the same alert again.
    /// </summary>
    public async void Retry(object sender, EventArgs e)
    {
        customDisplayAlert.Hide();
        OnAppearing();
    }

    public void DismissAlert(object sender, EventArgs e)
    {
        customDisplayAlert.Hide();
    }

    public async Task<bool> FetchDetails()
    {
        try
        {
            bin.IsBusy = true;
            CustomesListModel cusModel = new CustomesListModel();
            // ElveLorToken is used only when LoggedIn is false and BririLorLoggedIn is true; every
            // other combination sends token256. AddItemToList and RemoveItemFromList repeat this
            // rule.
            if (!AppConstants.LoggedIn && AppConstants.BririLorLoggedIn)
            {
                cusModel.Token = AppConstants.ElveLorToken;
            }
            else
            {
                cusModel.Token = AppConstants.token256;
            }
            
            cusModel.Header.Id = bin.ListID;

            // The request has only Token and Header.Id set. A null answer makes the next line
            // throw, and malformed JSON throws in Deserialize; both end in the catch's
            // communication alert.
            CustomesListModel ListRes = JsonSerializer.Deserialize<CustomesListModel>(await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "GetListDetails/", Singleton<JSonHandler>.Instance.Serialize(cusModel)));
            if (ListRes.IfServiceOk)
            {
                if (ListRes.Header != null)
                {
                    // The list is cleared before the count check. An existing list that comes back
                    // with no items therefore empties the screen and returns true without updating
                    // ListName.
                    bin.Details.Clear();
                    if (ListRes.Header.Details.Count > 0)
                    {
                        bin.ListName = ListRes.Header.Listname;
                        bin.Details.Clear();
                        if (orderBy == 1)
                        {
                            bin.ListDetailOption = "Ενεργοποιημένο";
                            // OrderByDescending on a bool puts true first, so [Milk unpicked,
                            // Bread picked] becomes [Bread, Milk]. The sort is stable, so items
                            // with equal keys keep the server's order.
                            ListRes.Header.Details.OrderByDescending(x => x.IfPicked).ForEach(rec =>
                            {
                                // Each copy takes only these five fields, so any other field in
                                // the response stays at its default in bin.Details.
                                bin.Details.Add(new ShoppingListDetail
                                {
                                    Id = rec.Id,
                                    DetId = rec.DetId,
                                    IfDeleted = rec.IfDeleted,
                                    IfPicked = rec.IfPicked,
                                    ItemDescr = rec.ItemDescr
                                });
                            });
                        }
                        else if (orderBy == 2)
                        {
                            bin.ListDetailOption = "Όνομα Προϊόντος";
                            ListRes.Header.Details.OrderBy(x => x.ItemDescr).ForEach(rec =>
                            {
                                bin.Details.Add(new ShoppingListDetail
                                {
                                    Id = rec.Id,
                                    DetId = rec.DetId,
                                    IfDeleted = rec.IfDeleted,
                                    IfPicked = rec.IfPicked,
                                    ItemDescr = rec.ItemDescr
                                });
                            });
                        }
                        else
                        {
                            // Mode 0, and any value other than 1 or 2, sorts by description like
                            // mode 2 but leaves ListDetailOption as it was.
                            ListRes.Header.Details.OrderBy(x => x.ItemDescr).ForEach(rec =>
                            {
                                bin.Details.Add(new ShoppingListDetail
                                {
                                    Id = rec.Id,
                                    DetId = rec.DetId,
                                    IfDeleted = rec.IfDeleted,
                                    IfPicked = rec.IfPicked,
                                    ItemDescr = rec.ItemDescr
                                });
                            });
                        }
                        BindingContext = bin;
                        bin.IsBusy = false;
                    }
                    else
                    {
                        bin.IsBusy = false;
                        return true;
                    }
                }
                else
                {
                    bin.IsBusy = false;
                    customDisplayAlert.Show("Δεν βρέθηκε η λίστα", "", null, "OK", new EventHandler(DismissAlert));
                    return false;
                }
            }
            else
            {
                bin.IsBusy = false;
                // The server answered but rejected the request; its ServiceResponse text is shown
                // in a red toast.
                ShowToast(ListRes.ServiceResponse, 3000, false, false);
                return false;
            }
        }
        catch (Exception e)
        {
            // Network, serialization and null-reference errors all land here. The exception is
            // logged to the crash reporting service and false is returned.
            AppConstants._firebaseCrashlyticsService.Log(e);
            bin.IsBusy = false;
            customDisplayAlert.Show("Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε ξανά αργότερα", "", null, "ΟΚ", new EventHandler(DismissAlert));
            return false;
        }
        return true;
    }


    /// <summary>
    /// Animates ToastFrame: fade in over 150 ms, drop to Y 40 over 300 ms, wait for duration, then
    /// slide back to Y -150 and fade out over 300 ms each, and reset. With the default 3000 the
    /// toast stays about 4050 ms in all.
    /// </summary>
    private void ShowToast(string message = "", int duration = 3000, bool completed = false, bool exists = false)
    {
        try
        {
            Dispatcher.Dispatch(async () =>
            {
                ToastFrame.IsVisible = true;
                (ToastFrame.Content as Microsoft.Maui.Controls.Label).Text = message;

                // Completed without exists gives green, completed with exists gives amber, and
                // completed false gives red whatever exists is. The calls in this class pass only
                // (true, false) or (false, false).
                if (completed == true && exists == false)
                {                  
                    ToastFrame.BackgroundColor = Colors.MediumSeaGreen;
                }
                else if (completed == true && exists == true)
                {
                    ToastFrame.BackgroundColor = Color.FromHex("#FFC107");
                }
                else
                {
                    ToastFrame.BackgroundColor = Colors.IndianRed;
                }

                // Position and opacity are set before animating, so each toast starts from the
                // same place whatever state the previous one left.
                ToastFrame.TranslationY = -150;
                ToastFrame.Opacity = 0;
                ToastFrame.IsVisible = true;

                await ToastFrame.FadeTo(1, 150); // fade in

                await ToastFrame.TranslateTo(0, 40, 300, Easing.BounceOut);

                await Task.Delay(duration); // show time

                // fade out
                await ToastFrame.TranslateTo(0, -150, 300, Easing.SinOut);
                await ToastFrame.FadeTo(0, 300);

                (ToastFrame.Content as Microsoft.Maui.Controls.Label).Text = "";
                ToastFrame.IsVisible = false;
                ToastFrame.Opacity = 0;
                ToastFrame.TranslationY = -150;

            });
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Only null or empty text is rejected; text made only of spaces is still sent as an item.
    /// </summary>
    public async void AddItemToList(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(NewItem.Text))
        {
            return;
        }
        try
        {
            if (Connectivity.Current.NetworkAccess != NetworkAccess.Internet)
            {
                // Retry hides the alert and reloads the list through OnAppearing; the typed text
                // stays in NewItem.
                customDisplayAlert.Show("Παρακαλώ ελέξτε την σύνδεσή σας", "", null, "ΔΟΚΙΜΑΣΕ ΞΑΝΑ", new EventHandler(Retry));
                return;
            }
            bin.IsBusy = true;
            CustomesListModel cusModel = new CustomesListModel();
            if (!AppConstants.LoggedIn && AppConstants.BririLorLoggedIn)
            {
                cusModel.Token = AppConstants.ElveLorToken;
            }
            else
            {
                cusModel.Token = AppConstants.token256;
            }
            cusModel.Header.Id = bin.ListID;
            // The new row carries the list id in Id and DetId -1. What is shown afterwards comes
            // from the response, not from this object.
            cusModel.Header.Details.Add(new ShoppingListDetail
            {
                Id = bin.ListID,
                DetId = -1,
                ItemDescr = NewItem.Text,
                IfPicked = false
            });

            CustomesListModel ListRes = JsonSerializer.Deserialize<CustomesListModel>(await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "UpdateListItem/", Singleton<JSonHandler>.Instance.Serialize(cusModel)));
            if (ListRes.IfServiceOk)
            {
                // The response's full detail list replaces the screen contents, ordered by the
                // same orderBy rules as FetchDetails. A response without a Header throws below and
                // ends in the catch alert.
                bin.Details.Clear();
                if (orderBy == 1)
                {
                    bin.ListDetailOption = "Ενεργοποιημένο";
                    ListRes.Header.Details.OrderByDescending(x => x.IfPicked).ForEach(rec =>
                    {
                        bin.Details.Add(new ShoppingListDetail
                        {
                            Id = rec.Id,
                            DetId = rec.DetId,
                            IfDeleted = rec.IfDeleted,
                            IfPicked = rec.IfPicked,
                            ItemDescr = rec.ItemDescr
                        });
                    });
                }
                else if (orderBy == 2)
                {
                    bin.ListDetailOption = "Όνομα Προϊόντος";
                    ListRes.Header.Details.OrderBy(x => x.ItemDescr).ForEach(rec =>
                    {
                        bin.Details.Add(new ShoppingListDetail
                        {
                            Id = rec.Id,
                            DetId = rec.DetId,
                            IfDeleted = rec.IfDeleted,
                            IfPicked = rec.IfPicked,
                            ItemDescr = rec.ItemDescr
                        });
                    });
                }
                else
                {
                    ListRes.Header.Details.OrderBy(x => x.ItemDescr).ForEach(rec =>
                    {
                        bin.Details.Add(new ShoppingListDetail
                        {
                            Id = rec.Id,
                            DetId = rec.DetId,
                            IfDeleted = rec.IfDeleted,
                            IfPicked = rec.IfPicked,
                            ItemDescr = rec.ItemDescr
                        });
                    });
                }

                // The message is built from NewItem.Text before the next line clears the entry;
                // reversing the two would show an empty name.
                ShowToast("Το προϊόν προστέθηκε με επιτυχία: " + NewItem.Text, 3000, true, false);

                NewItem.Text = "";
                BindingContext = bin;
            }
            else
            {
                ShowToast(ListRes.ServiceResponse, 3000, false, false);
            }

            bin.IsBusy = false;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            bin.IsBusy = false;
            customDisplayAlert.Show("Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε ξανά αργότερα", "", null, "ΟΚ", new EventHandler(DismissAlert));
        }
    }

    private async void RemoveItemFromList(object sender, TappedEventArgs e)
    {
        try
        {
            // Hard cast of the tap parameter: any other type throws and ends in the communication
            // alert, while null skips the request.
            ShoppingListDetail Itemselected = (ShoppingListDetail)e.Parameter;
            if (Connectivity.Current.NetworkAccess != NetworkAccess.Internet)
            {
                customDisplayAlert.Show("Παρακαλώ ελέξτε την σύνδεσή σας", "", null, "OK", new EventHandler(DismissAlert));
                return;
            }
            if (Itemselected != null)
            {
                bin.IsBusy = true;
                CustomesListModel cusModel = new CustomesListModel();
                if (!AppConstants.LoggedIn && AppConstants.BririLorLoggedIn)
                {
                    cusModel.Token = AppConstants.ElveLorToken;
                }
                else
                {
                    cusModel.Token = AppConstants.token256;
                }

                cusModel.Header.Id = bin.ListID;
                // The flag is set on the tapped object that is bound on screen. If the request
                // fails it stays set, because the list is not rebuilt on that path.
                Itemselected.IfDeleted = true;
                // The request carries just this one detail, with all its current fields, under the
                // list id.
                cusModel.Header.Details.Add(Itemselected);

                CustomesListModel ListRes = JsonSerializer.Deserialize<CustomesListModel>(await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "UpdateListItem/", Singleton<JSonHandler>.Instance.Serialize(cusModel)));
                if (ListRes.IfServiceOk)
                {
                    // Rebuilt as in AddItemToList, with every returned detail copied whatever its
                    // IfDeleted value.
                    bin.Details.Clear();
                    if (orderBy == 1)
                    {
                        bin.ListDetailOption = "Ενεργοποιημένο";
                        ListRes.Header.Details.OrderByDescending(x => x.IfPicked).ForEach(rec =>
                        {
                            bin.Details.Add(new ShoppingListDetail
                            {
                                Id = rec.Id,
                                DetId = rec.DetId,
                                IfDeleted = rec.IfDeleted,
                                IfPicked = rec.IfPicked,
                                ItemDescr = rec.ItemDescr
                            });
                        });
                    }
                    else if (orderBy == 2)
                    {
                        bin.ListDetailOption = "Όνομα Προϊόντος";
                        ListRes.Header.Details.OrderBy(x => x.ItemDescr).ForEach(rec =>
                        {
                            bin.Details.Add(new ShoppingListDetail
                            {
                                Id = rec.Id,
                                DetId = rec.DetId,
                                IfDeleted = rec.IfDeleted,
                                IfPicked = rec.IfPicked,
                                ItemDescr = rec.ItemDescr
                            });
                        });
                    }
                    else
                    {
                        ListRes.Header.Details.OrderBy(x => x.ItemDescr).ForEach(rec =>
                        {
                            bin.Details.Add(new ShoppingListDetail
                            {
                                Id = rec.Id,
                                DetId = rec.DetId,
                                IfDeleted = rec.IfDeleted,
                                IfPicked = rec.IfPicked,
                                ItemDescr = rec.ItemDescr
                            });
                        });
                    }
                    BindingContext = bin;
                }
                else
                {
                    ShowToast(ListRes.ServiceResponse, 3000, false, false);
                }
                bin.IsBusy = false;
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            customDisplayAlert.Show("Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε ξανά αργότερα", "", null, "ΟΚ", new EventHandler(DismissAlert));
            bin.IsBusy = false;
        }
    }

}
