/*
 * Loads a list of shop items into the ItemsCV collection view, using the int flag passed to the
 * constructor to choose which request to send each time the page appears. Most flags build a fresh
 * IFilters and POST it to GETITEMSLISTBYSEACHFLAGS. The all-items and manufacturer flags edit and
 * post the shared CurrentSearchInputFields. The trending flag issues a GET, and the name-search
 * flag hands off to the view model. The response goes into the latestItemResponse field, which
 * HoldButton_Clicked reuses when it reorders or reloads the list. The button's label text acts as
 * the toggle's state and decides which reload the next press performs. Selecting, tapping or
 * clicking an item pushes an ItemDetailsPage built from CurrentItemSelected.
 */
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Core;
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Shapes;
using System.Runtime.CompilerServices;

namespace ObdeVio.EshopViews;

public partial class ItemsListPage : ContentPage
{
    /// <summary>
    /// Set once by the constructor and compared against casts of Flags in OnAppearing and
    /// HoldButton_Clicked. It chooses both the request that loads the list and whether the order
    /// toggle is allowed at all.
    /// </summary>
    int flag;
    int manufacturersFlag;
    /// <summary>
    /// Static, so one template instance is shared by every page. The binding path "." binds Text to
    /// the item itself, so each row shows the item's ToString() text with 10/5 padding.
    /// </summary>
    static readonly DataTemplate TextItemTemplate = new DataTemplate(() =>
    {
        Label label = new Label { Padding = new Thickness(10, 5, 10, 5) };
        label.SetBinding(Label.TextProperty, new Binding("."));
        return label;
    });
    /// <summary>
    /// Only stores the flag; nothing is fetched here, and all loading waits for OnAppearing.
    /// </summary>
    public ItemsListPage(int _flag)
    {
        InitializeComponent();
        this.flag = _flag;

    }
    /// <summary>
    /// MAUI calls this each time the page becomes visible, including on return from an
    /// ItemDetailsPage pushed by the handlers below. Every visit therefore refetches the list and
    /// resets the toggle label. Most branches follow one pattern: disable the list, show the
    /// loading overlay, build filters, fetch, close the overlay in finally, then bind the items
    /// only on StatusCode "01".
    /// </summary>
    protected override async void OnAppearing()
    {
        if (flag == (int)Flags.OffersFlag)
        {
            // The list is disabled before the overlay is awaited, so rows can't be selected while
            // the request is running.
            ItemsCV.IsEnabled = false;
            await TaldeTor.LoadingMessage(ItemsCV);
            // A single manufacturer entry is built with the same id and image string in every
            // branch that builds its own filters.
            List<ManufacturerFlags> lenta = new List<ManufacturerFlags>();
            lenta.Add(new ManufacturerFlags() { ManufacturerId = 6, ManufacturerImageUrl = "lenta" });
            // The one ItemSearchFlags entry, with a single marker set to 1, is the only filter
            // that differs between the offers, promotion, week, two-week and BlackFriday branches.
            List<ItemSearchFlags> kots = new List<ItemSearchFlags>();
            kots.Add(new ItemSearchFlags() { OfferParentItem = 1 });
            // HoldButton_Clicked compares this exact text, so setting it here decides which toggle
            // branch the first press takes: the price branch that posts "desc".
            ItemsListBtnPromoteOrLowPrice.Text = "ΨΗΛΕΣ ΤΙΜΕΣ";
            // Asks for page 0 with up to 100 items, ordered by price descending, with no name,
            // barcode or date filter. SetLogTikValue() is evaluated anew for each request.
            IFilters filters = new IFilters()
            {
                ItemsSearchFlags = kots,
                ManufacturersFlags = lenta,
                ItemName = null,
                Barcode = null,
                OrderByPriceValeu = "desc",
                OrderByDateValeu = null,
                BypizzaFlagValue = null,
                CustomizeOrder = 0,
                PageNumber = 0,
                PageSize = 100,
                AllCheck = 0,
                OnlyEshopFlag = false,
                OfferCheck = false,
                PromoFlag = false,
                OverrideFamilyName = false,
                LogEnabledTikFlag = SetLogTikValue()
            };
            try
            {
                // The result goes into the latestItemResponse field rather than a local, so
                // HoldButton_Clicked later works on this same response.
                latestItemResponse = await client.PostAsync(filters, URLS.GETITEMSLISTBYSEACHFLAGS);
            }
            catch (Exception ex)
            {
                // The message, inner exception and stack trace are joined with newlines. When
                // InnerException is null, ?. yields null and concatenation turns it into an empty
                // line.
                await DisplayAlert("Αποτυχία λήψης δεδομένων!", ex.Message.ToString() + "\n" + ex.InnerException?.ToString() + "\n" + ex.StackTrace.ToString(), "ok");
                
                // The page is popped and the method returns, but the finally block below still
                // runs first and closes the overlay.
                this.Navigation.PopAsync();
                return;
            }
            finally
            {
                // Runs after success, after the catch block's return and after any exception, so
                // the overlay is always closed and the list re-enabled.
                TaldeTor.CloseHoleModal();
                TaldeTor.CloseModal();
                ItemsCV.IsEnabled = true;
            }

            // A null response is reported as "no results" and kept apart from a response that
            // carries an error status.
            if (latestItemResponse == null)
            {
                await DisplayAlert("Ενημέρωση", "Δεν βρέθηκαν αποτελέσματα", "OK");
                return;
            }
            // Only StatusCode "01" replaces ItemsSource. Any other code shows the server's Message
            // and leaves the previously shown items in place.
            if (latestItemResponse.StatusCode == "01")
            {
                ItemsCV.ItemsSource = latestItemResponse.Items;
            }
            else
            {
                await DisplayAlert("Προέκυψε κάποιο σφάλμα", latestItemResponse.Message, "OK");
            }
        }
        else if (flag == (int)Flags.PromotionFlag)
        {
            ItemsCV.IsEnabled = false;
            await TaldeTor.LoadingMessage(ItemsCV);
            List<ManufacturerFlags> lenta = new List<ManufacturerFlags>();
            lenta.Add(new ManufacturerFlags() { ManufacturerId = 6, ManufacturerImageUrl = "lenta" });
            List<ItemSearchFlags> kots = new List<ItemSearchFlags>();
            // Same request as the offers branch, except that PromoFlag = 1 replaces
            // OfferParentItem.
            kots.Add(new ItemSearchFlags() { PromoFlag = 1 });
            ItemsListBtnPromoteOrLowPrice.Text = "ΨΗΛΕΣ ΤΙΜΕΣ";
            IFilters filters = new IFilters()
            {
                ItemsSearchFlags = kots,
                ManufacturersFlags = lenta,
                ItemName = null,
                Barcode = null,
                OrderByPriceValeu = "desc",
                OrderByDateValeu = null,
                BypizzaFlagValue = null,
                CustomizeOrder = 0,
                PageNumber = 0,
                PageSize = 100,
                AllCheck = 0,
                OnlyEshopFlag = false,
                OfferCheck = false,
                PromoFlag = false,
                OverrideFamilyName = false,
                LogEnabledTikFlag = SetLogTikValue()
            };
            try
            {
                latestItemResponse = await client.PostAsync(filters, URLS.GETITEMSLISTBYSEACHFLAGS);
            }
            catch (Exception ex)
            {
                await DisplayAlert("Αποτυχία λήψης δεδομένων!", ex.Message.ToString() + "\n" + ex.InnerException?.ToString() + "\n" + ex.StackTrace.ToString(), "ok");
                
                this.Navigation.PopAsync();
                return;
            }
            finally
            {
                TaldeTor.CloseHoleModal();
                TaldeTor.CloseModal();
                ItemsCV.IsEnabled = true;
            }

            if (latestItemResponse == null)
            {
                await DisplayAlert("Ενημέρωση", "Δεν βρέθηκαν αποτελέσματα", "OK");
                return;
            }
            if (latestItemResponse.StatusCode == "01")
            {
                ItemsCV.ItemsSource = latestItemResponse.Items;
            }
            else
            {
                await DisplayAlert("Προέκυψε κάποιο σφάλμα", latestItemResponse.Message, "OK");
            }
        }
        else if (flag == (int)Flags.WeekOfferFlag)
        {
            ItemsCV.IsEnabled = false;
            await TaldeTor.LoadingMessage(ItemsCV);
            List<ManufacturerFlags> lenta = new List<ManufacturerFlags>();
            lenta.Add(new ManufacturerFlags() { ManufacturerId = 6, ManufacturerImageUrl = "lenta" });
            List<ItemSearchFlags> kots = new List<ItemSearchFlags>();
            // Same request as the offers branch, except that WeekParentItem = 1 is the marker.
            kots.Add(new ItemSearchFlags() { WeekParentItem = 1 });
            ItemsListBtnPromoteOrLowPrice.Text = "ΨΗΛΕΣ ΤΙΜΕΣ";
            IFilters filters = new IFilters()
            {
                ItemsSearchFlags = kots,
                ManufacturersFlags = lenta,
                ItemName = null,
                Barcode = null,
                OrderByPriceValeu = "desc",
                OrderByDateValeu = null,
                BypizzaFlagValue = null,
                CustomizeOrder = 0,
                PageNumber = 0,
                PageSize = 100,
                AllCheck = 0,
                OnlyEshopFlag = false,
                OfferCheck = false,
                PromoFlag = false,
                OverrideFamilyName = false,
                LogEnabledTikFlag = SetLogTikValue()
            };
            try
            {
                latestItemResponse = await client.PostAsync(filters, URLS.GETITEMSLISTBYSEACHFLAGS);
            }
            catch (Exception ex)
            {
                await DisplayAlert("Αποτυχία λήψης δεδομένων!", ex.Message.ToString() + "\n" + ex.InnerException?.ToString() + "\n" + ex.StackTrace.ToString(), "ok");
                
                this.Navigation.PopAsync();
                return;
            }
            finally
            {
                TaldeTor.CloseHoleModal();
                TaldeTor.CloseModal();
                ItemsCV.IsEnabled = true;
            }

            if (latestItemResponse == null)
            {
                await DisplayAlert("Ενημέρωση", "Δεν βρέθηκαν αποτελέσματα", "OK");
                return;
            }
            if (latestItemResponse.StatusCode == "01")
            {
                ItemsCV.ItemsSource = latestItemResponse.Items;
            }
            else
            {
                await DisplayAlert("Προέκυψε κάποιο σφάλμα", latestItemResponse.Message, "OK");
            }
        }
        else if (flag == (int)Flags.TwoWeeksOfferFlag)
        {
            ItemsCV.IsEnabled = false;
            await TaldeTor.LoadingMessage(ItemsCV);
            List<ManufacturerFlags> lenta = new List<ManufacturerFlags>();
            lenta.Add(new ManufacturerFlags() { ManufacturerId = 6, ManufacturerImageUrl = "lenta" });
            List<ItemSearchFlags> kots = new List<ItemSearchFlags>();
            // Same request as the offers branch, except that TwoWeeksOfferParentItem = 1 is the
            // marker.
            kots.Add(new ItemSearchFlags() { TwoWeeksOfferParentItem = 1 });
            ItemsListBtnPromoteOrLowPrice.Text = "ΨΗΛΕΣ ΤΙΜΕΣ";
            IFilters filters = new IFilters()
            {
                ItemsSearchFlags = kots,
                ManufacturersFlags = lenta,
                ItemName = null,
                Barcode = null,
                OrderByPriceValeu = "desc",
                OrderByDateValeu = null,
                BypizzaFlagValue = null,
                CustomizeOrder = 0,
                PageNumber = 0,
                PageSize = 100,
                AllCheck = 0,
                OnlyEshopFlag = false,
                OfferCheck = false,
                PromoFlag = false,
                OverrideFamilyName = false,
                LogEnabledTikFlag = SetLogTikValue()
            };
            try
            {
                latestItemResponse = await client.PostAsync(filters, URLS.GETITEMSLISTBYSEACHFLAGS);
            }
            catch (Exception ex)
            {
                await DisplayAlert("Αποτυχία λήψης δεδομένων!", ex.Message.ToString() + "\n" + ex.InnerException?.ToString() + "\n" + ex.StackTrace.ToString(), "ok");
                
                this.Navigation.PopAsync();
                return;
            }
            finally
            {
                TaldeTor.CloseHoleModal();
                TaldeTor.CloseModal();
                ItemsCV.IsEnabled = true;
            }

            if (latestItemResponse == null)
            {
                await DisplayAlert("Ενημέρωση", "Δεν βρέθηκαν αποτελέσματα", "OK");
                return;
            }
            if (latestItemResponse.StatusCode == "01")
            {
                ItemsCV.ItemsSource = latestItemResponse.Items;
            }
            else
            {
                await DisplayAlert("Προέκυψε κάποιο σφάλμα", latestItemResponse.Message, "OK");
            }
        }
        else if ((flag == (int)Flags.ShowAllFlag) || (flag == (int)Flags.SpecificManufacturerFlag))
        {
            ItemsCV.IsEnabled = false;
            await TaldeTor.LoadingMessage(ItemsCV);
            // These two flags reuse the shared CurrentSearchInputFields set up elsewhere. The
            // default manufacturer is filled in only when the list is null or empty, so a
            // manufacturer chosen before navigation is kept. For example, a list holding one other
            // manufacturer is left as is, while an empty list becomes the single default entry.
            if (CurrentSearchInputFields.ManufacturersFlags == null || CurrentSearchInputFields.ManufacturersFlags.Count() == 0)
            {
                List<ManufacturerFlags> lenta = new List<ManufacturerFlags>();
                lenta.Add(new ManufacturerFlags() { ManufacturerId = 6, ManufacturerImageUrl = "lenta" });
                CurrentSearchInputFields.ManufacturersFlags = lenta;
            }
            // Resets paging and three flags on the shared object, so a LowPriceFlag left true by
            // an earlier ascending toggle is cleared on each visit. OrderByPriceValeu is not reset
            // here and keeps whatever the last toggle wrote.
            CurrentSearchInputFields.PageSize = 100;
            CurrentSearchInputFields.PageNumber = 0;
            CurrentSearchInputFields.LowPriceFlag = false;
            CurrentSearchInputFields.OnlyGreekFlag = false;
            CurrentSearchInputFields.OnlyEshopFlag = false;
            ItemsListBtnPromoteOrLowPrice.Text = "ΨΗΛΕΣ ΤΙΜΕΣ";
            CurrentSearchInputFields.LogEnabledTikFlag = SetLogTikValue();
            try
            {
                // The shared object itself is posted, and HoldButton_Clicked later edits and
                // reposts this same instance.
                latestItemResponse = await client.PostAsync(CurrentSearchInputFields, URLS.GETITEMSLISTBYSEACHFLAGS);
            }
            catch (Exception ex)
            {
                await DisplayAlert("Αποτυχία λήψης δεδομένων!", ex.Message.ToString() + "\n" + ex.InnerException?.ToString() + "\n" + ex.StackTrace.ToString(), "ok");
                
                this.Navigation.PopAsync();
                return;
            }
            finally
            {
                TaldeTor.CloseHoleModal();
                TaldeTor.CloseModal();
                ItemsCV.IsEnabled = true;
            }

            if (latestItemResponse == null)
            {
                await DisplayAlert("Ενημέρωση", "Δεν βρέθηκαν αποτελέσματα", "OK");
                return;
            }
            if (latestItemResponse.StatusCode == "01")
            {
                ItemsCV.ItemsSource = latestItemResponse.Items;
            }
            else
            {
                await DisplayAlert("Προέκυψε κάποιο σφάλμα", latestItemResponse.Message, "OK");
            }
        }
        else if (flag == (int)Flags.NewArrivalsFlag)
        {
            ItemsCV.IsEnabled = false;
            await TaldeTor.LoadingMessage(ItemsCV);
            List<ManufacturerFlags> lenta = new List<ManufacturerFlags>();
            lenta.Add(new ManufacturerFlags() { ManufacturerId = 6, ManufacturerImageUrl = "lenta" });
            List<ItemSearchFlags> kots = new List<ItemSearchFlags>();
            // Unlike the other filter branches, two markers are set to 1 and OfferParentItem is
            // set explicitly to 0.
            kots.Add(new ItemSearchFlags() { WeekParentItem = 1, TwoWeeksOfferParentItem = 1, OfferParentItem = 0 });
            // A different label from the other branches, so the first toggle press goes to the
            // "ΝΕΑ ΠΡΟΪΟΝΤΑ" branch rather than to a price branch.
            ItemsListBtnPromoteOrLowPrice.Text = "ΝΕΑ ΠΡΟΪΟΝΤΑ";
            IFilters filters = new IFilters()
            {
                ItemsSearchFlags = kots,
                ManufacturersFlags = lenta,
                ItemName = null,
                Barcode = null,
                OrderByPriceValeu = "desc",
                OrderByDateValeu = null,
                BypizzaFlagValue = null,
                CustomizeOrder = 0,
                PageNumber = 0,
                PageSize = 100,
                AllCheck = 0,
                OnlyEshopFlag = false,
                OfferCheck = false,
                PromoFlag = false,
                OverrideFamilyName = false,
                LogEnabledTikFlag = SetLogTikValue()
            };
            try
            {
                latestItemResponse = await client.PostAsync(filters, URLS.GETITEMSLISTBYSEACHFLAGS);
            }
            catch (Exception ex)
            {
                await DisplayAlert("Αποτυχία λήψης δεδομένων!", ex.Message.ToString() + "\n" + ex.InnerException?.ToString() + "\n" + ex.StackTrace.ToString(), "ok");
                
                this.Navigation.PopAsync();
                return;
            }
            finally
            {
                TaldeTor.CloseHoleModal();
                TaldeTor.CloseModal();
                ItemsCV.IsEnabled = true;
            }

            if (latestItemResponse == null)
            {
                await DisplayAlert("Ενημέρωση", "Δεν βρέθηκαν αποτελέσματα", "OK");
                return;
            }
            if (latestItemResponse.StatusCode == "01")
            {
                ItemsCV.ItemsSource = latestItemResponse.Items;
            }
            else
            {
                await DisplayAlert("Προέκυψε κάποιο σφάλμα", latestItemResponse.Message, "OK");
            }
        }
        else if (flag == (int)Flags.WithSearchItemNameFlag)
        {
            // Delegates to the view model obtained by casting BindingContext, so the cast throws
            // if BindingContext is any other type. This branch doesn't disable ItemsCV, show the
            // overlay or bind ItemsSource here.
            await ((ObdeVio.EshopViewModels.ItemsListPageViewModel)this.BindingContext).GetLatestItemResponseByWithSearchItemNameFlagAsync(CurrentInputString, flag, CurrentCategory.CategoryName, CurrentCategory.CategoryId);
        }
        else if (flag == (int)Flags.BlackFridayFlag)
        {
            ItemsCV.IsEnabled = false;
            await TaldeTor.LoadingMessage(ItemsCV);
            List<ManufacturerFlags> lenta = new List<ManufacturerFlags>();
            lenta.Add(new ManufacturerFlags() { ManufacturerId = 6, ManufacturerImageUrl = "lenta" });
            List<ItemSearchFlags> kots = new List<ItemSearchFlags>();
            // The marker is OnlyEshopFlag = 1 inside the search flags entry, while the top-level
            // OnlyEshopFlag below stays false.
            kots.Add(new ItemSearchFlags() { OnlyEshopFlag = 1 });
            ItemsListBtnPromoteOrLowPrice.Text = "ΨΗΛΕΣ ΤΙΜΕΣ";
            IFilters filters = new IFilters()
            {
                ItemsSearchFlags = kots,
                ManufacturersFlags = lenta,
                ItemName = null,
                Barcode = null,
                OrderByPriceValeu = "desc",
                OrderByDateValeu = null,
                BypizzaFlagValue = null,
                CustomizeOrder = 0,
                PageNumber = 0,
                PageSize = 100,
                AllCheck = 0,
                OnlyEshopFlag = false,
                OfferCheck = false,
                PromoFlag = false,
                OverrideFamilyName = false,
                LogEnabledTikFlag = SetLogTikValue()
            };
            try
            {
                latestItemResponse = await client.PostAsync(filters, URLS.GETITEMSLISTBYSEACHFLAGS);
            }
            catch (Exception ex)
            {
                await DisplayAlert("Αποτυχία λήψης δεδομένων!", ex.Message.ToString() + "\n" + ex.InnerException?.ToString() + "\n" + ex.StackTrace.ToString(), "ok");
                
                this.Navigation.PopAsync();
                return;
            }
            finally
            {
                TaldeTor.CloseHoleModal();
                TaldeTor.CloseModal();
                ItemsCV.IsEnabled = true;
            }

            if (latestItemResponse == null)
            {
                await DisplayAlert("Ενημέρωση", "Δεν βρέθηκαν αποτελέσματα", "OK");
                return;
            }
            if (latestItemResponse.StatusCode == "01")
            {
                ItemsCV.ItemsSource = latestItemResponse.Items;
            }
            else
            {
                await DisplayAlert("Προέκυψε κάποιο σφάλμα", latestItemResponse.Message, "OK");
            }
        }
        else if (flag == (int)Flags.LastDaysTrendingFlag)
        {
            ItemsCV.IsEnabled = false;
            await TaldeTor.LoadingMessage(ItemsCV);
            // This label routes later toggle presses to the "ΣΥΝΗΘΕΙΣ" branch, which refetches the
            // trending list.
            ItemsListBtnPromoteOrLowPrice.Text = "ΣΥΝΗΘΕΙΣ";
            try
            {
                // A plain GET with no filter body; the response is deserialized directly into
                // ApiItemsResponse<Item>.
                latestItemResponse = await client.GetAsync<ApiItemsResponse<Item>>(URLS.GETLASTDAYSTRENDING);
            }
            catch (Exception ex)
            {
                await DisplayAlert("Αποτυχία λήψης δεδομένων!", ex.Message.ToString() + "\n" + ex.InnerException?.ToString() + "\n" + ex.StackTrace.ToString(), "ok");
                
                this.Navigation.PopAsync();
                return;
            }
            finally
            {
                TaldeTor.CloseHoleModal();
                TaldeTor.CloseModal();
                ItemsCV.IsEnabled = true;
            }

            if (latestItemResponse == null)
            {
                await DisplayAlert("Ενημέρωση", "Δεν βρέθηκαν αποτελέσματα", "OK");
                return;
            }
            if (latestItemResponse.StatusCode == "01")
            {
                ItemsCV.ItemsSource = latestItemResponse.Items;
            }
            else
            {
                await DisplayAlert("Προέκυψε κάποιο σφάλμα", latestItemResponse.Message, "OK");
            }
        }
    }
    /// <summary>
    /// Pops the modal stack without awaiting the task, so the handler returns before the pop
    /// animation finishes.
    /// </summary>
    private void BackButton_clicked(System.Object sender, System.EventArgs e)
    {
        Navigation.PopModalAsync();
    }
    /// <summary>
    /// The item details come from CurrentItemSelected, not from the event args.
    /// </summary>
    private void ItemsCV_SelectionChanged(System.Object sender, DevExpress.Maui.CollectionView.CollectionViewSelectionChangedEventArgs ee)
    {
        // The name falls back to ItemIdocCode when ItemName is null. For example, an item with no
        // name but a code of "A12" opens with "A12" as its title, and ItemIdocCode is also passed
        // again as its own argument.
        this.Navigation.PushAsync(new ItemDetailsPage(CurrentItemSelected.ItemId, CurrentItemSelected.ItemName ?? CurrentItemSelected.ItemIdocCode, CurrentItemSelected.ManufacturerCode, CurrentItemSelected.ManufacturerImageUrl, CurrentItemSelected.ManufacturerName, CurrentItemSelected.ItemImageUrl, CurrentItemSelected.Barcode, CurrentItemSelected.ItemIdocCode, CurrentItemSelected.FamilyName, CurrentItemSelected.SupplierName, CurrentItemSelected.OldFamilyId, CurrentItemSelected.MaxQuantityPerCustomer, CurrentItemSelected.MinQuantityPerCustomer, CurrentItemSelected.ParentItem, CurrentItemSelected.Dimension, CurrentItemSelected.Weight, CurrentItemSelected.EasyCode, CurrentItemSelected.ScaleQuantity));
        // Clearing the selection after the push lets the same row be picked again, so a second tap
        // registers as a new selection change.
        ItemsCV.SelectedItems.Clear();
    }
    /// <summary>
    /// Acts on the button's label as a state machine. With "ΨΗΛΕΣ ΤΙΜΕΣ" it posts "desc" and, on
    /// success, switches to "ΥΨΗΛΕΣ ΤΙΜΕΣ". With that label it posts "asc" and switches back. "ΝΕΑ
    /// ΠΡΟΪΟΝΤΑ" and "ΣΥΝΗΘΕΙΣ" each run their own reload. For example, starting from "ΨΗΛΕΣ
    /// ΤΙΜΕΣ", two successful presses send "desc" and then "asc", and the label ends where it
    /// began.
    /// </summary>
    private async void HoldButton_Clicked(System.Object sender, System.EventArgs e)
    {
        // For these five flags the press only shows a notice and pops the modal stack; no request
        // is made.
        if (flag == (int)Flags.OffersFlag || flag == (int)Flags.PromotionFlag || flag == (int)Flags.WeekOfferFlag || flag == (int)Flags.TwoWeeksOfferFlag || flag == (int)Flags.BlackFridayFlag)
        {
            await DisplayAlert("Στατική προβολή", "Δεν υποστηρίζεται αλλαγή προβολής", "OK");
            Navigation.PopModalAsync();
            return;
        }
        // The labels are compared as exact strings, so a label that matches none of the four
        // leaves the press with no effect.
        if (ItemsListBtnPromoteOrLowPrice.Text == "ΨΗΛΕΣ ΤΙΜΕΣ")
        {
            ItemsCV.IsEnabled = false;
            await TaldeTor.LoadingMessage(ItemsCV);

            try
            {
                // These three flags edit and repost the shared CurrentSearchInputFields, so the
                // "desc" order and cleared LowPriceFlag stay on it for later requests.
                if (flag == (int)Flags.ShowAllFlag || flag == (int)Flags.SpecificManufacturerFlag || flag == (int)Flags.NewArrivalsFlag)
                {
                    CurrentSearchInputFields.OrderByPriceValeu = "desc";
                    CurrentSearchInputFields.LowPriceFlag = false;
                    CurrentSearchInputFields.LogEnabledTikFlag = SetLogTikValue();
                    latestItemResponse = await client.PostAsync(CurrentSearchInputFields, URLS.GETITEMSLISTBYSEACHFLAGS);
                }
                else if (flag == (int)Flags.WithSearchItemNameFlag)
                {
                    ((ObdeVio.EshopViewModels.ItemsListPageViewModel)this.BindingContext).isLowPrice = false;
                    // Awaits the view model reload only after isLowPrice has been set to false on
                    // the view model just above, so the call runs with the new value already in
                    // place.
                    await ((ObdeVio.EshopViewModels.ItemsListPageViewModel)this.BindingContext).GetLatestItemResponseByWithSearchItemNameFlagAsync(CurrentInputString, flag, CurrentCategory.CategoryName, CurrentCategory.CategoryId);
                }
                else if (flag == (int)Flags.LastDaysTrendingFlag)
                {
                    // No network call here: the cached latestTrendingByItems list is re-sorted by
                    // Price, highest first, and written into the existing response's Items. When
                    // that cache is null, the earlier response is left unchanged and is bound
                    // again below.
                    if (latestTrendingByItems != null)
                    {
                        var sorted = latestTrendingByItems.OrderByDescending(p => p.Price).ToList();
                        latestItemResponse.Items = sorted;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike OnAppearing, a failure here keeps the page open and leaves the label
                // unchanged, so the next press retries the same order.
                await DisplayAlert("Αποτυχία λήψης δεδομένων!", ex.Message.ToString() + "\n" + ex.InnerException?.ToString() + "\n" + ex.StackTrace.ToString(), "ok");
                return;
            }
            finally
            {
                TaldeTor.CloseHoleModal();
                TaldeTor.CloseModal();
                ItemsCV.IsEnabled = true;
            }

            if (latestItemResponse == null)
            {
                await DisplayAlert("Ενημέρωση", "Δεν βρέθηκαν αποτελέσματα", "OK");
                return;
            }
            // The label flips only on "01", so a failed or empty reload repeats the same direction
            // on the next press.
            if (latestItemResponse.StatusCode == "01")
            {
                ItemsListBtnPromoteOrLowPrice.Text = "ΥΨΗΛΕΣ ΤΙΜΕΣ";
                ItemsCV.ItemsSource = latestItemResponse.Items;
            }
            else if (latestItemResponse.StatusCode == "00" && latestItemResponse.Message == "Δεν υπάρχουν διαθέσιμα προϊόντα")
            {
                // Only status "00" with exactly this message takes this path. It adds a note to
                // the alert and returns with ItemsSource and the label left as they were.
                await DisplayAlert("Προέκυψε κάποιο σφάλμα", latestItemResponse.Message + ", ενημερώθηκε ο πίνακας με την τελευταία αποθηκευμένη ενημέρωση", "OK");
                return;
            }
            else
            {
                await DisplayAlert("Προέκυψε κάποιο σφάλμα", latestItemResponse.Message, "OK");
            }
        }
        else if (ItemsListBtnPromoteOrLowPrice.Text == "ΥΨΗΛΕΣ ΤΙΜΕΣ")
        {
            // The ascending state; it mirrors the branch above, with the direction reversed.
            ItemsCV.IsEnabled = false;
            await TaldeTor.LoadingMessage(ItemsCV);

            try
            {
                if (flag == (int)Flags.ShowAllFlag || flag == (int)Flags.SpecificManufacturerFlag || flag == (int)Flags.NewArrivalsFlag)
                {
                    // Ascending order and LowPriceFlag = true are written together onto the shared
                    // object, and OnAppearing resets LowPriceFlag to false on the next visit.
                    CurrentSearchInputFields.OrderByPriceValeu = "asc";
                    CurrentSearchInputFields.LowPriceFlag = true;
                    CurrentSearchInputFields.LogEnabledTikFlag = SetLogTikValue();
                    latestItemResponse = await client.PostAsync(CurrentSearchInputFields, URLS.GETITEMSLISTBYSEACHFLAGS);
                }
                else if (flag == (int)Flags.WithSearchItemNameFlag)
                {
                    ((ObdeVio.EshopViewModels.ItemsListPageViewModel)this.BindingContext).isLowPrice = true;
                    await ((ObdeVio.EshopViewModels.ItemsListPageViewModel)this.BindingContext).GetLatestItemResponseByWithSearchItemNameFlagAsync(CurrentInputString, flag, CurrentCategory.CategoryName, CurrentCategory.CategoryId);
                }
                else if (flag == (int)Flags.LastDaysTrendingFlag)
                {
                    if (latestTrendingByItems != null)
                    {
                        // OrderBy is stable, so items with equal Price keep their cached relative
                        // order.
                        var sorted = latestTrendingByItems.OrderBy(p => p.Price).ToList();
                        latestItemResponse.Items = sorted;
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Αποτυχία λήψης δεδομένων!", ex.Message.ToString() + "\n" + ex.InnerException?.ToString() + "\n" + ex.StackTrace.ToString(), "ok");
                return;
            }
            finally
            {
                TaldeTor.CloseHoleModal();
                TaldeTor.CloseModal();
                ItemsCV.IsEnabled = true;
            }

            if (latestItemResponse == null)
            {
                await DisplayAlert("Ενημέρωση", "Δεν βρέθηκαν αποτελέσματα", "OK");
                return;
            }
            if (latestItemResponse.StatusCode == "01")
            {
                // Switching back to "ΨΗΛΕΣ ΤΙΜΕΣ" lets the next press request descending order
                // again.
                ItemsListBtnPromoteOrLowPrice.Text = "ΨΗΛΕΣ ΤΙΜΕΣ";
                ItemsCV.ItemsSource = latestItemResponse.Items;
            }
            else if (latestItemResponse.StatusCode == "00" && latestItemResponse.Message == "Δεν υπάρχουν διαθέσιμα προϊόντα")
            {
                await DisplayAlert("Προέκυψε κάποιο σφάλμα", latestItemResponse.Message + ", ενημερώθηκε ο πίνακας με την τελευταία αποθηκευμένη ενημέρωση", "OK");
                return;
            }
            else
            {
                await DisplayAlert("Προέκυψε κάποιο σφάλμα", latestItemResponse.Message, "OK");
            }
        }
        else if (ItemsListBtnPromoteOrLowPrice.Text == "ΝΕΑ ΠΡΟΪΟΝΤΑ")
        {
            // Reloads with a locally built filter, as OnAppearing does, rather than with the
            // shared CurrentSearchInputFields.
            ItemsCV.IsEnabled = false;
            await TaldeTor.LoadingMessage(ItemsCV);
            List<ManufacturerFlags> lenta = new List<ManufacturerFlags>();
            lenta.Add(new ManufacturerFlags() { ManufacturerId = 6, ManufacturerImageUrl = "lenta" });
            List<ItemSearchFlags> kots = new List<ItemSearchFlags>();
            // This reload uses the same markers and log flag as the new-arrivals load in
            // OnAppearing.
            kots.Add(new ItemSearchFlags() { WeekParentItem = 1, TwoWeeksOfferParentItem = 1, OfferParentItem = 0 });
            // The label is set to the price text before the request. It is set back at 671 only
            // when the status is "01", so after an error status the next press goes to the
            // descending price branch instead.
            ItemsListBtnPromoteOrLowPrice.Text = "ΨΗΛΕΣ ΤΙΜΕΣ";
            IFilters filters = new IFilters()
            {
                ItemsSearchFlags = kots,
                ManufacturersFlags = lenta,
                ItemName = null,
                Barcode = null,
                OrderByPriceValeu = "desc",
                OrderByDateValeu = null,
                BypizzaFlagValue = null,
                CustomizeOrder = 0,
                PageNumber = 0,
                PageSize = 100,
                AllCheck = 0,
                OnlyEshopFlag = false,
                OfferCheck = false,
                PromoFlag = false,
                OverrideFamilyName = false,
                LogEnabledTikFlag = SetLogTikValue()
            };
            try
            {
                latestItemResponse = await client.PostAsync(filters, URLS.GETITEMSLISTBYSEACHFLAGS);
            }
            catch (Exception ex)
            {
                await DisplayAlert("Αποτυχία λήψης δεδομένων!", ex.Message.ToString() + "\n" + ex.InnerException?.ToString() + "\n" + ex.StackTrace.ToString(), "ok");
                
                // On an exception the page is popped, as in OnAppearing, even though the list had
                // already loaded once.
                this.Navigation.PopAsync();
                return;
            }
            finally
            {
                TaldeTor.CloseHoleModal();
                TaldeTor.CloseModal();
                ItemsCV.IsEnabled = true;
            }

            if (latestItemResponse == null)
            {
                await DisplayAlert("Ενημέρωση", "Δεν βρέθηκαν αποτελέσματα", "OK");
                return;
            }
            if (latestItemResponse.StatusCode == "01")
            {
                // Restoring this label keeps later presses on this same reload.
                ItemsListBtnPromoteOrLowPrice.Text = "ΝΕΑ ΠΡΟΪΟΝΤΑ";
                ItemsCV.ItemsSource = latestItemResponse.Items;
            }
            else
            {
                await DisplayAlert("Προέκυψε κάποιο σφάλμα", latestItemResponse.Message, "OK");
            }
        }
        else if (ItemsListBtnPromoteOrLowPrice.Text == "ΣΥΝΗΘΕΙΣ")
        {
            ItemsCV.IsEnabled = false;
            await TaldeTor.LoadingMessage(ItemsCV);

            try
            {
                // Both interpolation holes are constants, so the URL is always GETLASTDAYSTRENDING
                // followed by "1&pagenumber=0".
                latestItemResponse = await client.GetAsync<ApiItemsResponse<Item>>($"{URLS.GETLASTDAYSTRENDING}{1}&pagenumber={0}");
            }
            catch (Exception ex)
            {
                await DisplayAlert("Αποτυχία λήψης δεδομένων!", ex.Message.ToString() + "\n" + ex.InnerException?.ToString() + "\n" + ex.StackTrace.ToString(), "ok");
                
                this.Navigation.PopAsync();
                return;
            }
            finally
            {
                TaldeTor.CloseHoleModal();
                TaldeTor.CloseModal();
                ItemsCV.IsEnabled = true;
            }

            if (latestItemResponse == null)
            {
                await DisplayAlert("Ενημέρωση", "Δεν βρέθηκαν αποτελέσματα", "OK");
                return;
            }
            if (latestItemResponse.StatusCode == "01")
            {
                // The label is reassigned to the same text, so every press repeats this refetch.
                ItemsListBtnPromoteOrLowPrice.Text = "ΣΥΝΗΘΕΙΣ";
                ItemsCV.ItemsSource = latestItemResponse.Items;
            }
            else
            {
                await DisplayAlert("Προέκυψε κάποιο σφάλμα", latestItemResponse.Message, "OK");
            }
        }
    }
    /// <summary>
    /// Starts as an empty instance rather than null, so the trending sort branches can assign Items
    /// before any fetch has succeeded. Each fetch replaces the whole instance.
    /// </summary>
    ApiItemsResponse<Item> latestItemResponse = new ApiItemsResponse<Item>();

    /// <summary>
    /// Builds the same ItemDetailsPage arguments as the selection handler, with the same
    /// name-to-code fallback, but reads CurrentItemSelected without checking it for null first.
    /// </summary>
    private void ItemDetails_Tapped(object sender, TappedEventArgs e)
    {
        this.Navigation.PushAsync(new ItemDetailsPage(CurrentItemSelected.ItemId, CurrentItemSelected.ItemName ?? CurrentItemSelected.ItemIdocCode, CurrentItemSelected.ManufacturerCode, CurrentItemSelected.ManufacturerImageUrl, CurrentItemSelected.ManufacturerName, CurrentItemSelected.ItemImageUrl, CurrentItemSelected.Barcode, CurrentItemSelected.ItemIdocCode, CurrentItemSelected.FamilyName, CurrentItemSelected.SupplierName, CurrentItemSelected.OldFamilyId, CurrentItemSelected.MaxQuantityPerCustomer, CurrentItemSelected.MinQuantityPerCustomer, CurrentItemSelected.ParentItem, CurrentItemSelected.Dimension, CurrentItemSelected.Weight, CurrentItemSelected.EasyCode, CurrentItemSelected.ScaleQuantity));

    }
    private void ItemDetails_Clicked(object sender, EventArgs e)
    {
        // Returns without navigating when no item is current, so a click before any selection does
        // nothing.
        if (CurrentItemSelected == null)
        {
            return;
        }
        // Pushes onto the navigation stack, so returning from the details page brings this page
        // back and OnAppearing reloads the list.
        this.Navigation.PushAsync(new ItemDetailsPage(CurrentItemSelected.ItemId, CurrentItemSelected.ItemName ?? CurrentItemSelected.ItemIdocCode, CurrentItemSelected.ManufacturerCode, CurrentItemSelected.ManufacturerImageUrl, CurrentItemSelected.ManufacturerName, CurrentItemSelected.ItemImageUrl, CurrentItemSelected.Barcode, CurrentItemSelected.ItemIdocCode, CurrentItemSelected.FamilyName, CurrentItemSelected.SupplierName, CurrentItemSelected.OldFamilyId, CurrentItemSelected.MaxQuantityPerCustomer, CurrentItemSelected.MinQuantityPerCustomer, CurrentItemSelected.ParentItem, CurrentItemSelected.Dimension, CurrentItemSelected.Weight, CurrentItemSelected.EasyCode, CurrentItemSelected.ScaleQuantity));

    }
}
