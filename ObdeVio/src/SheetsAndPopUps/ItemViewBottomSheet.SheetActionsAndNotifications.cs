/*
 * Partial class half that handles the item sheet's quantity, closing, favorites, sharing, chop
 * selection and navigation, and keeps the local basket in step with the shop service. Every
 * handler that leaves the sheet calls StopQueue and then closes the sheet on the main thread, so
 * no notification keeps running after the sheet is gone. Quantity changes go to the server first
 * when the user is logged in and not BririLorLoggedIn; otherwise only AppConstants.UserBasket
 * changes. After such a change the basket is serialized to Preferences under "userlocal_basket".
 * Two notification queues (favorite and chop) are each drained by one async loop at a time,
 * guarded by a showing flag and a cancellation token.
 */
using System.Globalization;
using DevExpress.Maui.Core;
using Plugin.Maui.BottomSheet;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.EshopViews;
using ObdeVio.Interfaces;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using ObdeVio.Views;

namespace ObdeVio.SheetsAndPopUps;

public partial class ItemViewBottomSheet : BottomSheet
{
	/// <summary>
	/// Opens the recipe preview for a recipe tapped inside the sheet, and does nothing when there
	/// is no connectivity. The navigated flag blocks a second tap while the first navigation is
	/// running. It stays set on success and is cleared again only by the catch below or by
	/// OnAppearingAnimationBegin.
	/// </summary>
	private async void ToRecipe(object sender, TappedEventArgs e)
	{
        if (AppConstants.CheckInternetConnectivity())
        {
            RecipeViewModel setter;

            // A direct cast, so a parameter of another type throws and lands in the catch, which
            // shows the alert.
            setter = (RecipeViewModel)e.Parameter;

            try
            {
                if (setter != null && !navigated)
                {
                    navigated = true;

                    if (!string.IsNullOrEmpty(setter.ItemCode))
                    {
                        var xx = new ItemsCouponsDataContract
                        {
                            IfWeight = "1",
                            Itemcode = setter.ItemCode,
                            ItemDescr = "2",
                            PassKey = AppConstants.PassKey,
                            Zip = AppConstants.ZipCode
                        };

                        // Closing the sheet is posted to the main thread and not awaited, so the
                        // recipe page push below starts without waiting for the sheet to finish
                        // closing.
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            StopQueue();
                            AppConstants._bottomSheetNavigationService.GoBackAsync(null);
                        });
                        await Shell.Current.Navigation.PushAsync(new RecipePreviewPage(setter.ItemCode));
                    }
                }

            }
            catch (Exception ex)
            {
                // On failure the alert offers a retry, and navigated and IsBusy are reset so the
                // next tap can try again.
                AppConstants._firebaseCrashlyticsService.Log(ex);
                customDisplayAlert.Show("Κάτι πήγε στραβά με την διαδικασία", "Δοκιμάστε ξανά", "", "OK", OnDismissAlert, null, "", false);
                navigated = false;
                bin.IsBusy = false;
            }
        }
    }

    /// <summary>
    /// Saves the typed quantity into the current item when the sheet is dismissed, then closes it.
    /// _isDisposed makes this run at most once per sheet instance, and executes blocks re-entry
    /// while it runs.
    /// </summary>
    private void CloseSheet(object sender, EventArgs e)
	{
		try
		{
            if(_isDisposed)
            {
                return;
            }
            _isDisposed = true;
			_isKeyboardVisible = false;
            if (executes)
                return;

            executes = true;

            // The entry text is parsed with TryParseDecimalString and capped at MaxQty. Example:
            // text "2,5" with MaxQty 2 and PosPrice 3 gives UserQty 2 and Price 6.
            bin.CurrentItem.UserQty = TryParseDecimalString(QtyEntry.Text);
            if (bin.CurrentItem.UserQty >= bin.CurrentItem.MaxQty)
            {
                bin.CurrentItem.UserQty = bin.CurrentItem.MaxQty;
            }

            // Price is the line total (quantity times unit price), the same formula used by the
            // plus and minus buttons.
            bin.CurrentItem.Price = bin.CurrentItem.UserQty * bin.CurrentItem.PosPrice;

            // Persists the whole basket so the clamped quantity survives an app restart even
            // though no server call is made here.
            Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));

            MainThread.BeginInvokeOnMainThread(() =>
            {
                StopQueue();
                AppConstants._bottomSheetNavigationService.GoBackAsync(null);
            });

            bin.IsBusy = false;
            executes = false;
        }
		catch (Exception ex)
		{
			executes = false;
            AppConstants._firebaseCrashlyticsService.Log(ex);
            bin.IsBusy = false;
        }
	}

    private void OnDismissAlert(object? sender, EventArgs e)
    {
        customDisplayAlert.Hide();
    }

    /// <summary>
    /// Used for an alert that should also close the sheet after it is dismissed, unlike
    /// OnDismissAlert, which only hides the alert.
    /// </summary>
    private void OnDismissAlertNotFound(object? sender, EventArgs e)
    {
        customDisplayAlert.Hide();

        MainThread.BeginInvokeOnMainThread(() =>
        {
            StopQueue();
            AppConstants._bottomSheetNavigationService.GoBackAsync(null);
        });
    }

    

    /// <summary>
    /// Syncs the basket after the quantity entry changes. It ignores changes made while the sheet
    /// is loading (_Inits) or made by the plus and minus buttons (_plus_minus_clicked), since those
    /// paths update the basket themselves.
    /// </summary>
    private async void QtyEntry_TextChanged(object sender, TextChangedEventArgs e)
    {
        try
        {
            if (_Inits || _plus_minus_clicked) return;

            var decimalSeparator = CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator;

            // On iOS a comma in the new text makes the handler rewrite QtyEntry.Text. Assigning
            // Text raises this handler again with the rewritten value.
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                if (e.NewTextValue.Contains(","))
                {
                    if (DeviceInfo.Platform == DevicePlatform.iOS)
                    {
                        if (decimalSeparator == ",")
                        {
                            QtyEntry.Text = QtyEntry.Text.Replace(",", ".");
                        }
                        else if (decimalSeparator == ".")
                        {
                            QtyEntry.Text = QtyEntry.Text.Replace(".", ",");
                        }
                    }
                }
            }

            // From here on the handler works from bin.CurrentItem.UserQty as it stands, not from
            // e.NewTextValue.
            if (AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
            {
                // For logged-in users the server insert must succeed before the local basket is
                // touched. If it returns false, the local basket is left as it was but is still
                // persisted at the end.
                if (bin.CurrentItem.UserQty > 0)
                {
                    var s = await InsertIntoBasket(bin.CurrentItem);
                    if (s)
                    {
                        // Analytics events for adding to the basket are sent only when the item is
                        // new to the basket, not when an existing line's quantity changes.
                        if (!AppConstants.UserBasket.Any(x => x.Itemcode == bin.CurrentItem.Itemcode))
                        {
                            AppConstants.UserBasket.Add(bin.CurrentItem);
                            var @params = new Dictionary<string, string>
                            {
                                { "Itemcode", bin.CurrentItem.Itemcode },
                                { "Quantity", bin.CurrentItem.UserQty.ToString() }
                            };
                            AppConstants._firebaseAnalytics.Log("add_to_basket", @params);
                            AppConstants.FaceBookAnalytics.LogEventAsync(FacebookAppEventFactory.CreateAddToCartEvent(new List<FacebookContentItem>() { new FacebookContentItem { id = bin.CurrentItem.Itemcode, quantity = bin.CurrentItem.UserQty } }));
                        }
                        else
                        {
                            // An existing basket line is a separate object, so quantity, price and
                            // chop are copied onto it. For chopped weight items, all four chop
                            // flags are cleared and then exactly one is set to match SelectedChop.
                            // An unrecognized chop leaves all four false and SelectedChop
                            // unchanged.
                            var exists = AppConstants.UserBasket.Where(x => x.Itemcode == bin.CurrentItem.Itemcode).FirstOrDefault();
                            exists.UserQty = bin.CurrentItem.UserQty;
                            exists.Price = bin.CurrentItem.Price;

                            if (exists.IfWeight)
                            {
                                if (exists.IfWeightChop == true)
                                {
                                    exists.IfFetesSelected = false;
                                    exists.IfPortionSelected = false;
                                    exists.IfSliceSelected = false;
                                    exists.IfGratedSelected = false;
                                    if (bin.CurrentItem.SelectedChop == "Φέτες")
                                    {
                                        exists.SelectedChop = bin.CurrentItem.SelectedChop;
                                        exists.IfFetesSelected = true;
                                    }
                                    else if (bin.CurrentItem.SelectedChop == "Μερίδα")
                                    {
                                        exists.SelectedChop = bin.CurrentItem.SelectedChop;
                                        exists.IfPortionSelected = true;
                                    }
                                    else if (bin.CurrentItem.SelectedChop == "Κομμάτι")
                                    {
                                        exists.SelectedChop = bin.CurrentItem.SelectedChop;
                                        exists.IfSliceSelected = true;
                                    }
                                    else if (bin.CurrentItem.SelectedChop == "Τριμμένο")
                                    {
                                        exists.SelectedChop = bin.CurrentItem.SelectedChop;
                                        exists.IfGratedSelected = true;
                                    }
                                }

                            }
                        }

                    }

                }
                else
                {
                    // A zero quantity removes the line locally first and then asks the server to
                    // delete it. The local removal is not undone if the server call fails.
                    var exists = AppConstants.UserBasket.Where(x => x.Itemcode == bin.CurrentItem.Itemcode).FirstOrDefault();
                    if (exists != null)
                    {
                        AppConstants.UserBasket.Remove(AppConstants.UserBasket.Where(x => x.Itemcode == bin.CurrentItem.Itemcode).FirstOrDefault());
                        await DeleteFromBasket(exists);
                    }
                }
            }
            else
            {
                // Guest path: only the local basket changes, with the same add-or-update and
                // chop-flag rules as above.
                if (bin.CurrentItem.UserQty > 0)
                {
                    if (!AppConstants.UserBasket.Any(x => x.Itemcode == bin.CurrentItem.Itemcode))
                    {
                        AppConstants.UserBasket.Add(bin.CurrentItem);
                    }
                    else
                    {
                        var exists = AppConstants.UserBasket.Where(x => x.Itemcode == bin.CurrentItem.Itemcode).FirstOrDefault();
                        exists.UserQty = bin.CurrentItem.UserQty;
                        exists.Price = bin.CurrentItem.Price;

                        if (exists.IfWeight)
                        {
                            if (exists.IfWeightChop == true)
                            {
                                exists.IfFetesSelected = false;
                                exists.IfPortionSelected = false;
                                exists.IfSliceSelected = false;
                                exists.IfGratedSelected = false;
                                if (bin.CurrentItem.SelectedChop == "Φέτες")
                                {
                                    exists.SelectedChop = bin.CurrentItem.SelectedChop;
                                    exists.IfFetesSelected = true;
                                }
                                else if (bin.CurrentItem.SelectedChop == "Μερίδα")
                                {
                                    exists.SelectedChop = bin.CurrentItem.SelectedChop;
                                    exists.IfPortionSelected = true;
                                }
                                else if (bin.CurrentItem.SelectedChop == "Κομμάτι")
                                {
                                    exists.SelectedChop = bin.CurrentItem.SelectedChop;
                                    exists.IfSliceSelected = true;
                                }
                                else if (bin.CurrentItem.SelectedChop == "Τριμμένο")
                                {
                                    exists.SelectedChop = bin.CurrentItem.SelectedChop;
                                    exists.IfGratedSelected = true;
                                }
                            }

                        }


                    }
                }
                else
                {
                    // If the item is not in the basket, FirstOrDefault yields null and Remove
                    // finds nothing to remove.
                    AppConstants.UserBasket.Remove(AppConstants.UserBasket.Where(x => x.Itemcode == bin.CurrentItem.Itemcode).FirstOrDefault());
                }

            }
            
            
            // Reached on every path except an exception, so the stored basket always reflects the
            // in-memory one after a non-throwing run.
            Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }

 

    /// <summary>
    /// Hides the soft keyboard and unfocuses all entries under this sheet, but only when
    /// _isKeyboardVisible says it is open. Errors are swallowed.
    /// </summary>
    private void CloseKeyboard(object sender, TappedEventArgs e)
    {
        try
        {
            if (_isKeyboardVisible)
            {
                KeyboardHelper.HideKeyboard();
                KeyboardHelper.UnfocusAllEntries(null, this, null);
                _isKeyboardVisible = false;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Opens the full-screen zoom popup. CurrentPhotoChanged is cleared first; ImageTapped sets it
    /// when a thumbnail is chosen.
    /// </summary>
    private void PhotoTappedZoomed(object sender, TappedEventArgs e)
    {
        try
        {
            bin.CurrentPhotoChanged = false;
            ZoomedImage.IsOpen = true;
        }
        catch (Exception ex)
        {

        }
    }
    /// <summary>
    /// Resets the zoom view on close so the next open starts unzoomed.
    /// </summary>
    private void ZoomedImage_Closed(object? sender, EventArgs e)
    {
        try
        {
            ZoomedImage.IsOpen = false;
            ZoomImageView.Reset();
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Opens the platform share sheet with a link built from ItemDescrLink and titled with the item
    /// description. The request is not awaited, so failures after it starts do not reach this
    /// catch.
    /// </summary>
    private void ShareItem(object sender, EventArgs e)
    {
        try
        {
            ShareTextRequest request = new ShareTextRequest
            {
                Uri = "https://www.shop.example/categories/item/" + bin.CurrentItem.ItemDescrLink,
                Title = bin.CurrentItem.ItemDescr
            };
            Share.Default.RequestAsync(request);
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Toggles favorite state for an item in a list, using the ItemViewModel bound as the button's
    /// CommandParameter. The UI flag flips at once, before the server answers.
    /// </summary>
    private async void IsFavoriteList(object sender, EventArgs e)
    {
        OrdersDataContract model = new();
        try
        {
            var Favoritebutton = (DevExpress.Maui.Core.DXButton)sender;
            if (Favoritebutton != null)
            {
                var xx = Favoritebutton.CommandParameter as ItemViewModel;
                if (xx == null) return;
                // An item already marked favorite sends Status "DEL"; a request without Status
                // adds it.
                if (xx.IfFavorite)
                {
                    model = new()
                    {
                        Itemcode = xx.Itemcode,
                        PassKey = AppConstants.PassKey,
                        Status = "DEL",
                        Token = AppConstants.token256,
                    };
                    xx.IfFavorite = false;
                }
                else
                {
                    model = new()
                    {
                        Itemcode = xx.Itemcode,
                        PassKey = AppConstants.PassKey,
                        Token = AppConstants.token256,
                    };
                    xx.IfFavorite = true;

                    // Shows the favorite notification with the item's photo. This await lasts
                    // until the favorite queue has drained, so the server call below waits for the
                    // notification to finish.
                    await EnqueueNotification(xx.PhotoData);
                }

                // The service reply is checked after the optimistic toggle; a not-OK answer flips
                // the flag back to its previous value.
                var result2 = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "InsertFavoriteProduct",
                     Singleton<JSonHandler>.Instance.Serialize(model));

                var xx2 = Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(result2);

                if (!xx2.IfOkFromService)
                {
                    if (xx.IfFavorite)
                    {
                        xx.IfFavorite = false;
                    }
                    else
                    {
                        xx.IfFavorite = true;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }

    /// <summary>
    /// Adds a chop reminder and starts a drain loop only if none is running. A call made while a
    /// loop runs just enqueues, and that loop picks the entry up.
    /// </summary>
    public async Task EnqueueNotificationChop(string notification)
    {
        try
        {
            notificationQueueChop.Enqueue(notification);
            if (!isNotificationShowingChop)
            {
                await ProcessChopQueueAsync(chopCancellationTokenSource.Token);
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Must run before the queues are used again after StopQueue. A cancelled
    /// CancellationTokenSource cannot be reset, so without fresh sources every later drain loop
    /// would exit at its first cancellation check. The showing flags are cleared so the next
    /// enqueue starts a new loop.
    /// </summary>
    public void RestartChopQueue()
    {
        chopCancellationTokenSource?.Dispose();
        chopCancellationTokenSource = new CancellationTokenSource();
        isNotificationShowingChop = false;

        FavCancellationTokenSource?.Dispose();
        FavCancellationTokenSource = new CancellationTokenSource();
        isNotificationShowing = false;
    }

    /// <summary>
    /// Hides both notifications, cancels both drain loops and empties both queues. It throws if a
    /// token source was already disposed, which RestartChopQueue avoids by replacing them.
    /// </summary>
    public void StopQueue()
    {
        SelectChopMethodNotification.HideNotification();

        FavoriteNotification.HideNotification();
        FavCancellationTokenSource.Cancel();
        notificationQueue.Clear();

        chopCancellationTokenSource.Cancel();
        notificationQueueChop.Clear();
    }

    /// <summary>
    /// Drains the chop queue, showing the chop notification once per queued entry and awaiting each
    /// before the next. The dequeued value itself is not passed to the notification.
    /// </summary>
    private async Task ProcessChopQueueAsync(CancellationToken cancellationToken)
    {
        try
        {
            isNotificationShowingChop = true;

            // Αν έχει ακυρωθεί το token, πέτα εξαίρεση
            cancellationToken.ThrowIfCancellationRequested();

            // The loop ends when the queue is empty or the token is cancelled. Cancellation is
            // treated as a normal stop, not an error.
            while (notificationQueueChop.TryDequeue(out var notification))
            {
                // Πριν κάθε notification, ελέγχει αν έχει ακυρωθεί το token
                if (cancellationToken.IsCancellationRequested)
                    break;

                cancellationToken.ThrowIfCancellationRequested();

                // Εμφανίζει το notification μέχρι να τελειώσει
                await SelectChopMethodNotification.ShowNotification();
            }
        }
        catch (OperationCanceledException)
        {
            // Αγνόησε την εξαίρεση εάν έχει ακυρωθεί το token
            return;
        }
        catch (Exception ex)
        {
            return;
        }
        finally
        {
            // Cleared on every exit so EnqueueNotificationChop can start a new loop later.
            isNotificationShowingChop = false;
        }
    }

    /// <summary>
    /// Same single-loop pattern as EnqueueNotificationChop, but for the favorite queue, whose
    /// entries are photo data shown in the notification.
    /// </summary>
    public async Task EnqueueNotification(string notification)
    {
        try
        {
            notificationQueue.Enqueue(notification);
            if (!isNotificationShowing)
            {
                await ProcessQueueAsync(FavCancellationTokenSource.Token);
            }
        }
        catch (Exception ex)
        {

        }
    }


    /// <summary>
    /// Unlike the chop loop, this checks the token before setting isNotificationShowing. A
    /// cancelled token exits at once, and the finally still clears the flag.
    /// </summary>
    private async Task ProcessQueueAsync(CancellationToken cancellationToken)
    {
        try
        {
            cancellationToken.ThrowIfCancellationRequested();
            isNotificationShowing = true;

            while (notificationQueue.TryDequeue(out var notification))
            {
                if (cancellationToken.IsCancellationRequested)
                    break;

                cancellationToken.ThrowIfCancellationRequested();

                // Each queued photo is shown in turn; the next starts only after this call
                // completes.
                await FavoriteNotification.ShowNotification(notification);
            }
        }
        catch (OperationCanceledException)
        {
            // Αγνόησε την εξαίρεση εάν έχει ακυρωθεί το token
            return;
        }
        catch (Exception ex)
        {
            return;
        }
        finally
        {
            // Cleared on every exit so EnqueueNotification can start a new loop.
            isNotificationShowing = false;
        }
    }

    /// <summary>
    /// Opens the item list page for the code carried in the button's CommandParameter, after
    /// closing the sheet. A null CommandParameter throws in ToString and is logged.
    /// </summary>
    private async void ShowCategFromItem(object sender, EventArgs e)
    {
        try
        {
            DevExpress.Maui.Core.DXButton btn = sender as DevExpress.Maui.Core.DXButton;
            if (btn == null) return;



            // This request uses ItemDescr "0", while ToRecipe builds its request with "2".
            var xx = new ItemsCouponsDataContract
            {
                Token = AppConstants.token256,
                Itemcode = btn.CommandParameter.ToString(),
                IfWeight = "1",
                PassKey = AppConstants.PassKey,
                Zip = AppConstants.ZipCode,
                ItemDescr = "0"
            };

            MainThread.BeginInvokeOnMainThread(() =>
            {
                StopQueue();
                AppConstants._bottomSheetNavigationService.GoBackAsync(null);
            });

            await Shell.Current.Navigation.PushAsync(new ItemsListPage(xx, false, "", false, false));

        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }

    /// <summary>
    /// Sends a changed chop for one basket item and returns the service's boolean answer. Any
    /// exception, including a failed parse, yields false instead of being logged.
    /// </summary>
    private async Task<bool> UpdateBasketChop(ItemViewModel itemView)
    {
        try
        {

            var xx = new AddToBasketDataContract()
            {
                PassKey = AppConstants.PassKey,
                Token = AppConstants.token256,
                OfferId = itemView.OfferID,
                SelectedChop = itemView.SelectedChop,
                PromoId = itemView.Id,
                Itemcode = itemView.Itemcode
            };

            var response = await LorvitixWebClient.Client.ExecPostCallJson(
                AppConstants.EshopCtrl + "UpdateBasketChop",
                Singleton<JSonHandler>.Instance.Serialize(xx));

            // The response body is read as a bare JSON boolean.
            var ans1 = Singleton<JSonHandler>.Instance.Deserialize<bool>(response);

            if (ans1)
                return true;

            return false;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Handles the chop toggle buttons on suggested items. The item is found by the code in
    /// CommandParameter, and the button's text decides which chop is chosen.
    /// </summary>
    private async void SelectChopMethodList(object sender, EventArgs e)
    {
        try
        {
            if (sender is not DXToggleButton toggleButton)
                return;

            var itcode = toggleButton.CommandParameter as string;
            var found = bin.SuggestedItems.FirstOrDefault(x => x.Itemcode == itcode);
            if (found == null)
                return;

            // Exactly one of the four flags ends up true when the text matches a known chop.
            // Example: text "Μερίδα" sets only IfPortionSelected, and SelectedChop becomes
            // "Μερίδα". Any other text clears all four and falls back to "Τρόπος κοπής", the
            // placeholder that the plus and minus buttons treat as no chop chosen.
            var buttonText = (string)toggleButton.Content;
            found.IfFetesSelected = buttonText == "Φέτες";
            found.IfPortionSelected = buttonText == "Μερίδα";
            found.IfSliceSelected = buttonText == "Κομμάτι";
            found.IfGratedSelected = buttonText == "Τριμμένο";

            found.SelectedChop = found.IfFetesSelected ? "Φέτες" :
                                 found.IfPortionSelected ? "Μερίδα" :
                                 found.IfSliceSelected ? "Κομμάτι" :
                                 found.IfGratedSelected ? "Τριμμένο" : "Τρόπος κοπής";

            // The server update is tried for everyone. Only logged-in non-BririLorLoggedIn users
            // stop on failure; guests continue and update the local basket anyway.
            var chopUpdated = await UpdateBasketChop(found);
            if (!chopUpdated && AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
            {
                _userTouched = false;
                return;
            }

            // Only items already in the basket get the new chop. SelectedChopIndex is copied from
            // the suggested item as it stands, since this handler does not set it.
            var FoundBasket = AppConstants.UserBasket.Where(x => x.Itemcode == found.Itemcode).FirstOrDefault();
            if (FoundBasket != null)
            {
                FoundBasket.SelectedChop = found.SelectedChop;
                FoundBasket.SelectedChopIndex = found.SelectedChopIndex;
                Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));
            }

            _userTouched = false;
        }
        catch (Exception ex)
        {
            _userTouched = false;
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }



}
