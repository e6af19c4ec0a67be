/*
 * Adds the order detail page's actions on its EshopOrderDetailViewModel: a calendar event built
 * from the header's delivery text, and cancellation on the server, which leaves the page on
 * success. It also holds the basket helpers that GetBasket and InsertItemsToBasket use. Failures
 * are logged and reported through customDisplayAlert, which DismissAlert hides.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using ObdeVio.ViewModelsEshop;

namespace ObdeVio.EshopViews;

/// <summary>The order detail's actions: add its delivery to the calendar, cancel it, put its items back in the basket.</summary>
public partial class EshopDetailOrderPage
{
    EshopOrderDetailViewModel bin => (EshopOrderDetailViewModel)BindingContext;

    /// <summary>The delivery window ("dd/MM/yyyy HH:mm - HH:mm") as a calendar event.</summary>
    async void AddToCalendar(object sender, EventArgs e)
    {
        try
        {
            // Split(' ', 2) splits at the first space only. For example, "D 10:00 - 12:00" gives
            // the day D and "10:00 - 12:00", which the dash splits into start and end times after
            // trimming. Text without a space or a dash throws, which shows the failure alert.
            var parts = bin.Header.DeliveryDate.Split(' ', 2);
            var times = parts[1].Split('-');
            var start = DateTime.ParseExact(parts[0] + " " + times[0].Trim(), "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
            var end = DateTime.ParseExact(parts[0] + " " + times[1].Trim(), "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
            await AppConstants.CalendarService.AddEventAsync("Lorvitix", "Παραγγελία Lorvitix eshop", start, end, bin.Header.SAddress);
            customDisplayAlert.Show("", "Η παραγγελία αποθηκεύτηκε στο ημερολόγιο", "", "OK", DismissAlert);
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            customDisplayAlert.Show("", "Δεν ήταν δυνατή η αποθήκευση στο ημερολόγιο", "", "OK", DismissAlert);
        }
    }

    /// <summary>Cancels an order not yet started on (E:DeleteEshopOrder).</summary>
    async void DeleteWebOrder(object sender, EventArgs e)
    {
        try
        {
            var body = new OrdersCouponsDataContract { PassKey = AppConstants.PassKey, Token = AppConstants.token256, Id = bin.OrderId };
            var answer = Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(
                await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "DeleteEshopOrder", Singleton<JSonHandler>.Instance.Serialize(body)));
            // A null answer or a false flag shows the server's message, or the fixed text when
            // there is none.
            if (answer?.IfOkFromService == true)
                await Navigation.PopAsync();
            else
                customDisplayAlert.Show("", answer?.ServiceResponse ?? "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissAlert);
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissAlert);
        }
    }

    void DismissAlert(object sender, EventArgs e) => customDisplayAlert.Hide();

    /// <summary>Sends the whole local basket to the server (E:InsertBasketFromCategories) and reads it back.</summary>
    async Task<bool> InsertBasketFromCategories()
    {
        try
        {
            // The reload runs only when the device basket was sent. A send that returns false
            // still yields true; false comes only from an exception.
            if (await BasketService.SendDeviceBasket())
                await GetBasket(false);
            return true;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            return false;
        }
    }

    async Task<bool> DeleteFromBasket(ItemViewModel item)
    {
        // Quantity and price 0 with the line's Itemcode, OfferId and PromoId form the delete
        // request. No try here, so exceptions reach the caller's handler.
        var request = new OrdersDataContract { Itemcode = item.Itemcode, OfferId = item.OfferID, PassKey = AppConstants.PassKey, PromoId = item.Id, Token = AppConstants.token256, Qty = 0, PosPrice = 0 };
        var answer = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "DeleteEshopItemToBasket", JSonHandler.Instance.Serialize(request));
        // The server's reply is read as a plain boolean.
        return JSonHandler.Instance.Deserialize<bool>(answer);
    }
}
