/*
 * After the card payment sheet closes, the page asks the server whether the stored transaction
 * went through. If it did, the page builds one order line per basket item, stamps the transaction
 * details on each line and posts them as one order; if not, it reports the transaction to a second
 * endpoint and shows a failure alert. A successful insert shows a confirmation whose OK button
 * runs the completion step. That step awaits cancelTimeslot, empties and stores the basket, and
 * then either offers to save the delivery slot to the calendar or opens the order list. The
 * navigated flag is set when completion starts and reset on every other path, so completion runs
 * at most once per insert, and exceptions are logged and turned into alerts rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;
using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using ObdeVio.Models; // For FacebookContentItem
using System.Globalization; // For InvariantCulture
using Newtonsoft.Json; // For JsonConvert
using System.Collections.ObjectModel;
using CommunityToolkit.Maui.Core.Extensions; // For ObservableCollectionExtensions
using ObdeVio.ViewModelsEshop; // For CheckoutViewModel
using DevExpress.Maui.Core;
namespace ObdeVio.EshopViews;

public partial class EshopCheckoutPage : ContentPage
{
    /// <summary>
    /// Runs when the payment sheet is dismissed, whether the payment succeeded or not.
    /// AppConstants.IfOrderVivaPayed selects the success or failure branch, and
    /// AppConstants.VivaTransaction holds the transaction being checked. Every exit path replaces
    /// AppConstants.VivaTransaction with a fresh instance, so the next dismissal does not reuse
    /// this transaction's codes.
    /// </summary>
    private async void VivaSheet_Dismissed(object sender, EventArgs e)
    {
        _isVivaOnForeground = false;
        try
        {
            // Cleared first so that the confirmation shown after a successful insert can still run
            // OrderCompleted.
            navigated = false;

            if (AppConstants.IfOrderVivaPayed)
            {
                if (AppConstants.VivaTransaction != null)
                {
                    try
                    {
                        // Amount is sent as 0. The server is asked about the transaction by its
                        // OrderCode, with customerTrns passed as chargeToken.
                        VivaTransactionDataContract VivaTransactionDataContract = new VivaTransactionDataContract
                        {
                            PassKey = AppConstants.PassKey,
                            Amount = 0,
                            Token = AppConstants.token256,
                            chargeToken = AppConstants.VivaTransaction.customerTrns,
                            OrderCode = AppConstants.VivaTransaction.OrderCode
                        };

                        string answer = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "CheckOrderSmartCheckOutForMobile", Singleton<JSonHandler>.Instance.Serialize(VivaTransactionDataContract));
                        BooleanAnswerDataContract VivaAnswerResult = Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(answer);

                        // If the answer does not deserialize, VivaAnswerResult is null and reading
                        // this property throws, which lands in the catch below and shows the retry
                        // alert.
                        if (VivaAnswerResult.IfOkFromService)
                        {
                            // If building the lines fails, an empty list comes back, and
                            // InsertOrder then tries to rebuild it from the basket once more.
                            List<OrdersDataContract> ordersData = ordersDataContracts();

                            decimal parsedPaymentToDo = 0;
                            // Both replacements together turn every comma into a dot, so "12,34"
                            // and "12.34" both parse as 12.34. If parsing fails, the value stays
                            // 0.
                            decimal.TryParse(bin.PaymentToDo.Replace('.', ',').Replace(',', '.'),
                                             CultureInfo.InvariantCulture, out parsedPaymentToDo);

                            foreach (var data in ordersData)
                            {
                                data.CouponTeam = AppConstants.VivaTransaction.OrderCode;
                                data.CouponID = AppConstants.VivaTransaction.customerTrns; // transaction id
                                // The paid amount is stored in whole cents, rounded down; for
                                // example, 12.345 becomes 1234.
                                data.AmountWithCoupon = Math.Floor(parsedPaymentToDo * 100);
                                // The service answers "1" for a pre-authorized charge; any other
                                // value marks the line as not pre-authorized.
                                data.IsPreAuth = VivaAnswerResult.ServiceResponse == "1" ? true : false;
                                data.CouponDescr = 0.ToString();
                                data.CouponCondition = VivaAnswerResult.NameCard;
                            }
                            CustomActivityIndicator.IsOpen = true;
                            bin.CheckOutMessage = "Καταχώρηση παραγγελίας";

                            // InsertOrder shows its own success or failure alert and resets the
                            // busy state itself, so nothing further is done with its result here.
                            var InsertedOrder = await InsertOrder(ordersData);
                            AppConstants.VivaTransaction = new VivaTransactionDataContract();
                            AppConstants.IfOrderVivaPayed = false;

                            navigated = false;
                        }
                        else
                        {
                            CustomActivityIndicator.IsOpen = false;
                            // The server's ServiceResponse text is shown to the user as the reason
                            // the transaction was not accepted.
                            customDisplayAlert.Show("", VivaAnswerResult.ServiceResponse, "", "OK", DismissCustomDisplayAlert, null);
                            AppConstants.VivaTransaction = new VivaTransactionDataContract();
                            navigated = false;

                            return;
                        }
                    }
                    catch (Exception serverEx)
                    {
                        // Reached on a network or deserialization failure during the check,
                        // because InsertOrder catches its own errors.
                        AppConstants._firebaseCrashlyticsService.Log(serverEx);
                        CustomActivityIndicator.IsOpen = false;
                        bin.IsBusy = false;
                        bin.CheckOutMessage = "";
                        bin.IsCheckoutBusy = false;
                        customDisplayAlert.Show("", "Παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert, null);
                        navigated = false;
                        AppConstants.VivaTransaction = new VivaTransactionDataContract();
                        return;
                    }
                }
                else
                {
                    // The payment was flagged as paid but no transaction is stored, so there is
                    // nothing to check with the server.
                    AppConstants.VivaTransaction = new VivaTransactionDataContract();
                    CustomActivityIndicator.IsOpen = false;
                    bin.IsBusy = false;
                    bin.CheckOutMessage = "";
                    bin.IsCheckoutBusy = false;
                    customDisplayAlert.Show("", "Παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert, null);
                    navigated = false;
                    return;
                }
            }
            else
            {
                try
                {
                    // A null OrderCode means no transaction exists to report, so the server call
                    // is skipped.
                    if (AppConstants.VivaTransaction.OrderCode == null)
                    {

                        CustomActivityIndicator.IsOpen = false;
                        customDisplayAlert.Show("", "Η συναλλαγή απέτυχε", "", "OK", DismissCustomDisplayAlert, null);
                        bin.IsBusy = false;
                        bin.CheckOutMessage = "";
                        navigated = false;
                        bin.IsCheckoutBusy = false;
                        AppConstants.VivaTransaction = new VivaTransactionDataContract();
                        return;

                    }

                    VivaTransactionDataContract VivaTransactionDataContract = new VivaTransactionDataContract
                    {
                        PassKey = AppConstants.PassKey,
                        Token = AppConstants.token256,
                        Amount = 0,
                        chargeToken = AppConstants.VivaTransaction.OrderCode,
                        bearerToken = AppConstants.VivaEventId
                    };
                    // The failed transaction is reported with its OrderCode and
                    // AppConstants.VivaEventId. The user sees the same failure alert whatever the
                    // answer is.
                    string answer = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "CheckNotOkOrderSmartCheckOutForMobile", Singleton<JSonHandler>.Instance.Serialize(VivaTransactionDataContract));
                    BooleanAnswerDataContract VivaAnswerResult = Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(answer);
                    AppConstants.VivaTransaction = new VivaTransactionDataContract();
                    CustomActivityIndicator.IsOpen = false;
                    customDisplayAlert.Show("", "Η συναλλαγή απέτυχε", "", "OK", DismissCustomDisplayAlert, null);
                    bin.IsBusy = false;
                    bin.CheckOutMessage = "";
                    navigated = false;
                    bin.IsCheckoutBusy = false;
                    return;
                }
                catch (Exception vivaDismissEx)
                {
                    AppConstants.VivaTransaction = new VivaTransactionDataContract();
                    AppConstants._firebaseCrashlyticsService.Log(vivaDismissEx);
                    CustomActivityIndicator.IsOpen = false;
                    customDisplayAlert.Show("", "Η συναλλαγή απέτυχε", "", "OK", DismissCustomDisplayAlert, null);
                    bin.IsBusy = false;
                    bin.CheckOutMessage = "";
                    navigated = false;
                    bin.IsCheckoutBusy = false;
                    return;
                }
            }

        }
        catch (Exception vivaDismissEx)
        {
            // Catches anything the inner handlers do not, and applies the same reset of the
            // transaction, indicator and busy flags.
            AppConstants.VivaTransaction = new VivaTransactionDataContract();
            AppConstants._firebaseCrashlyticsService.Log(vivaDismissEx);
            CustomActivityIndicator.IsOpen = false;
            customDisplayAlert.Show("", "Η συναλλαγή απέτυχε", "", "OK", DismissCustomDisplayAlert, null);
            bin.IsBusy = false;
            bin.CheckOutMessage = "";
            navigated = false;
            bin.IsCheckoutBusy = false;
        }


    }


    /// <summary>
    /// Posts the order lines and reports the outcome to the user. It returns true only when the
    /// server returns at least one coupon record. Every false return also shows an alert and clears
    /// navigated.
    /// </summary>
    public async Task<bool> InsertOrder(List<OrdersDataContract> orderItems)
    {
        try
        {
            // An empty list is rebuilt once from the basket. If it is still empty, for example
            // because ordersDataContracts failed, the user is asked to try later.
            if (orderItems.Count == 0)
            {
                orderItems = ordersDataContracts();
            }

            if (orderItems.Count > 0)
            {
                string orderAnswer = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "InsertNewOrderWithMarketPlaceAndLuckyTrolley", Singleton<JSonHandler>.Instance.Serialize(orderItems));
                // The server's answer is read as a list of coupon records. A null answer or an
                // empty list both mean the order was not recorded.
                ObservableCollection<OrdersCouponsDataContract> couponsAnswer = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<OrdersCouponsDataContract>>(orderAnswer);

                if (couponsAnswer != null)
                {
                    if (couponsAnswer.Count > 0)
                    {
                        //---FIREBASE ANALYTICS

                        bin.CheckOutMessage = "Ολοκλήρωση διαδικασίας";
                        CustomActivityIndicator.IsOpen = false;
                        // With scrim taps disabled, only the OK button can close this alert.
                        // Pressing OK runs OrderCompleted, so completion can't be skipped by
                        // tapping outside the alert.
                        customDisplayAlert.CloseOnScrimTap = false;
                        customDisplayAlert.Show("", "Η παραγγελία καταχωρήθηκε επιτυχώς", "", "OK", OrderCompleted, null, "", true);
                        navigated = false;

                        // Follows the pay now / pay later choice made in IfPayNowChanged.
                        string paymentMethod = "pay_at_delivery";
                        if (bin.IfPayNow)
                        {
                            paymentMethod = "online_payment";
                        }                        // Create custom parameters dictionary
                        // The transaction id is the customer id joined by an underscore to the
                        // SaleDate of the first returned coupon record. The same id is sent to
                        // Facebook below, so both analytics events can be matched.
                        var customParams = new Dictionary<string, string>
                        {
                            { "transaction_id", AppConstants.CurrentBririLor.CustomerID + "_" + couponsAnswer[0].SaleDate },
                            { "basket_count", bin.Items.Count().ToString() }, // Count of items in the cart
                            { "shipping", shipping_ != null ? shipping_.PosPrice.ToString("0.00", CultureInfo.InvariantCulture) : "0.00" }, // Shipping cost
                            { "currency", "EUR" },
                            { "total_amount", bin.Items.Sum(x => x.PosPrice).ToString("0.00", CultureInfo.InvariantCulture) }, // Total amount
                            { "payment_type",paymentMethod},
                            { "items", JsonConvert.SerializeObject(bin.Items.Select(item => new // item_list - Array of products
                            {
                                item_id =item.Itemcode?.ToString() ?? "",
                                item_name=item.ItemDescr??"",
                                quantity=item.UserQty,
                                discount=item.Discount??"",
                                price=item.PosPrice.ToString("0.00", CultureInfo.InvariantCulture)

                            }))
                            }

                        };
                        // Analytics run after the confirmation alert is shown, so the user is not
                        // kept waiting on them.
                        AppConstants._firebaseAnalytics.Log("purchase", customParams);

                        //---FACEBOOK ANALYTICS
                        //Add items to Facebook contentItems
                        var facebookContentItems = bin.Items.Select(item => new FacebookContentItem
                        {
                            quantity = (int)item.UserQty,
                            id = item.Itemcode?.ToString() ?? ""
                        }).ToList();

                        // Quantities are cast to int for the content items, so a quantity of 1.5
                        // is reported as 1.
                        var purchaseEvent = FacebookAppEventFactory.CreatePurchaseEvent(facebookContentItems, AppConstants.CurrentBririLor.CustomerID
                            + "_" + couponsAnswer[0].SaleDate, bin.Items.Sum(x => x.PosPrice), "EUR");
                        // The event is sent without awaiting it, so the method returns without
                        // waiting for it. Its failures are not caught by this method's handler.
                        _ = AppConstants.FaceBookAnalytics.LogEventAsync([purchaseEvent]);

                        return true;
                    }
                    else
                    {

                        CustomActivityIndicator.IsOpen = false;
                        customDisplayAlert.Show("", "Πρόβλημα - η παραγγελία δεν έχει καταχωρηθεί", "", "OK", DismissCustomDisplayAlert, null);
                        navigated = false;
                        return false;

                    }
                }
                else
                {


                    CustomActivityIndicator.IsOpen = false;
                    customDisplayAlert.Show("", "Πρόβλημα - η παραγγελία δεν έχει καταχωρηθεί", "", "OK", DismissCustomDisplayAlert, null);
                    navigated = false;
                    return false;

                }

            }
            else
            {
                CustomActivityIndicator.IsOpen = false;
                customDisplayAlert.Show("", "Παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert, null);
                navigated = false;
                return false;
            }
        }

        catch (Exception ex)
        {

            AppConstants._firebaseCrashlyticsService.Log(ex);
            CustomActivityIndicator.IsOpen = false;
            customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert, null);
            bin.IsCheckoutBusy = false;
            navigated = false;
            bin.CheckOutMessage = "";
            return false;

        }
    }


    /// <summary>
    /// Runs from the OK button of the success alert. Setting navigated to true at the start makes
    /// repeated taps do nothing until a failure resets it.
    /// </summary>
    private async void OrderCompleted(object sender, EventArgs e)
    {





        try
        {
            bin.IsBusy = true;
            if (!navigated)
            {
                _orderCompletes = true;
                navigated = true;
                CustomActivityIndicator.IsOpen = false;
                customDisplayAlert.Hide();
                bin.CheckOutMessage = "";
                bin.IsCheckoutBusy = false;
                // Awaited before the basket is cleared. If it throws, the catch below leaves the
                // basket untouched and clears navigated, so completion can run again.
                await cancelTimeslot();
                AppConstants.UserBasket.Clear();
                // The emptied basket is written to the same preference key, so the cleared basket
                // is also what is stored on the device.
                Microsoft.Maui.Storage.Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));
                _orderCompletes = false;
                nextPage = true;

                // Only when the stored calendar permission preference is true is the user asked.
                // SaveToCalendar and CancelSave then leave the page; otherwise the branch below
                // does.
                if (Preferences.Get("CalendarPermission", false)) //if user has calendar YES
                {
                    customDisplayAlert.Show("Ενημέρωση", "Θέλετε να γίνει αποθήκευση της παραγγελίας στο ημερολόγιο;", "Ακύρωση", "Αποθήκευση", SaveToCalendar, CancelSave, "", true);

                }
                else
                {
                    // The top three pages are removed, as CancelSave does, and the order list is
                    // pushed, only if at least three are on the stack.
                    Page[] stackCallItems = Navigation.NavigationStack.ToArray();
                    if (stackCallItems.Length >= 3)
                    {
                        Navigation.RemovePage(stackCallItems[stackCallItems.Length - 3]);
                        Navigation.RemovePage(stackCallItems[stackCallItems.Length - 2]);
                        Navigation.RemovePage(stackCallItems[stackCallItems.Length - 1]);

                        await Shell.Current.Navigation.PushAsync(new EshopOrdersListPage(true));
                    }
                }

            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            CustomActivityIndicator.IsOpen = false;
            bin.IsBusy = false;
            bin.CheckOutMessage = "";
            bin.IsCheckoutBusy = false;
            nextPage = false;
            navigated = false;
            customDisplayAlert.Show("Πρόβλημα", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert);
            return;
        }



    }

    /// <summary>
    /// Declining the calendar save hides the alert and leaves the checkout pages the same way
    /// SaveToCalendar does, without adding an event.
    /// </summary>
    private async void CancelSave(object sender, EventArgs e)
    {

        customDisplayAlert.Hide();
        Page[] stackCallItems = Navigation.NavigationStack.ToArray();
        if (stackCallItems.Length >= 3)
        {
            Navigation.RemovePage(stackCallItems[stackCallItems.Length - 3]);
            Navigation.RemovePage(stackCallItems[stackCallItems.Length - 2]);
            Navigation.RemovePage(stackCallItems[stackCallItems.Length - 1]);

            await Shell.Current.Navigation.PushAsync(new EshopOrdersListPage(true));
        }
    }


    /// <summary>
    /// Builds the calendar event from the active delivery slot. Any parse or calendar error is
    /// logged, and then the page is left the same way CancelSave does.
    /// </summary>
    private async void SaveToCalendar(object sender, EventArgs e)
    {
        try
        {
            customDisplayAlert.Hide();

            // Time is expected as two times joined by a dash; for example, "10:00 - 12:00" gives a
            // start of 10:00 and an end of 12:00. Without a dash, split[1] throws and the catch
            // below takes over.
            string[] split = bin.ActiveTimeSlot.Time.Split('-');
            string StartTime = split[0].Trim();
            string EndTime = split[1].Trim();


            // HeaderDate must match dd/MM/yyyy exactly, or ParseExact throws before any event is
            // added.
            DateTime check = DateTime.ParseExact(bin.ActiveTimeSlot.HeaderDate, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            DateTime startDate = DateTime.ParseExact(bin.ActiveTimeSlot.HeaderDate + " " + StartTime, "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
            DateTime endDate = DateTime.ParseExact(bin.ActiveTimeSlot.HeaderDate + " " + EndTime, "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);

            await AppConstants.CalendarService.AddEventAsync("Lorvitix", "Παραγγελία Lorvitix eshop", startDate, endDate, bin.ActiveTimeSlot.Address);
            Page[] stackCallItems = Navigation.NavigationStack.ToArray();
            if (stackCallItems.Length >= 3)
            {
                Navigation.RemovePage(stackCallItems[stackCallItems.Length - 3]);
                Navigation.RemovePage(stackCallItems[stackCallItems.Length - 2]);
                Navigation.RemovePage(stackCallItems[stackCallItems.Length - 1]);

                await Shell.Current.Navigation.PushAsync(new EshopOrdersListPage(true));
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            bin.IsBusy = false;
            CancelSave(sender, e);
        }
    }


    /// <summary>
    /// Turns each basket item into one order line that carries the shared delivery, payment and
    /// voucher data. It returns an empty list on any exception.
    /// </summary>
    private List<OrdersDataContract> ordersDataContracts()
    {
        try
        {
            List<OrdersDataContract> ods = new List<OrdersDataContract>();

            // DetID numbers the lines from 1 in basket order, skipping the excluded item.
            int aItem = 1;

            // --- Pre-calculate HasUC22 value ---
            decimal uc22Quantity = bin.Items
                                      .Where(x => x.Itemcode == "3328671")
                                      .Select(x => x.UserQty)
                                      .FirstOrDefault(); // Get the quantity or 0 if not found
            // The quantity of item 3328671, or 0 when it is absent, is truncated to int. That item
            // gets no line of its own and is sent as CouponCountPerCustomer on every other line.
            int hasUC22Value = (int)uc22Quantity;
            // --- End pre-calculation ---

            foreach (ItemViewModel aOrder in bin.Items.Where(x => x.Itemcode != "3328671").ToObservableCollection())
            {                OrdersDataContract oDC = new OrdersDataContract
            {
                Id = bin.CheckIfBulkTransaction ? (int)1 : (int)0,
                SAddress = bin.ActiveAddress.SAddress,
                SaleDate = DateTime.Now.ToString(), // Use current date/time
                SelectedChop = aOrder.SelectedChop,
                PromoId = aOrder.Id,
                OfferId = aOrder.OfferID,
                Itemcode = aOrder.Itemcode,
                Qty = aOrder.UserQty,
                PosPrice = aOrder.Price,
                Amount = aOrder.PosPrice,
                PassKey = AppConstants.PassKey,
                CouponCountPerCustomer = hasUC22Value, // Use pre-calculated 
                DetID = aItem++, // Increment counter
                DeliveryDate = bin.ActiveTimeSlot.DeliverySlot,
                Status = bin.ExtraComments,
                CouponDiscount = HasCoupons ? 1m : 0m,
                CouponTeam = string.IsNullOrEmpty(ChargeTokenVivaOut) ? "null" : ChargeTokenVivaOut,
                CouponID = string.IsNullOrEmpty(VivaTransactionIDOut) ? "null" : VivaTransactionIDOut,
                AmountWithCoupon = VivaTransactionAmount,
                ItemPoint = bin.IfTakeFromStore ? 1m : 0m,
                EvoucherCubitAmount = bin.IfPayWithVoucher
                                 ? decimal.TryParse(bin.VoucherPayAmount.Replace('.', ',').Replace(',', '.'), CultureInfo.InvariantCulture, out decimal parsedVoucherAmount)
                                     ? parsedVoucherAmount
                                     : 0m
                                 : 0m,
                LifeCard = bin.IfLifeCard ? bin.LifeCard : "",
                Token = AppConstants.token256,
                AnswerOk = "true"
            };


                // Each line repeats the same header data. Id is 1 for a bulk transaction. The
                // transaction fields hold the text "null" when the stored values are empty. The
                // voucher amount is parsed like the payment amount and falls back to 0.
                ods.Add(oDC);
            }

            return ods;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            // Callers treat the empty list as nothing to order.
            return new List<OrdersDataContract>();
        }

    }

    #region LatestData
    /// <summary>
    /// Both buttons clear the installments and Iris options. Only the pay now button sets IfPayNow;
    /// any other sender changes nothing.
    /// </summary>
    private void IfPayNowChanged(object sender, EventArgs e)
    {
        try
        {
            if (sender is DXButton btn)
            {
                if (btn == payNowBtn)
                {
                    bin.IfPayNow = true;
                    bin.IfInstallments = false;
                    bin.IfIris = false;
                }
                else if (btn == payLaterBtn)
                {
                    bin.IfPayNow = false;
                    bin.IfInstallments = false;
                    bin.IfIris = false;
                }

            }
        }
        catch (Exception ex)
        {

            AppConstants._firebaseCrashlyticsService.Log(ex);

        }
    }


    #endregion
}
