/*
 * Drives the checkout submit flow and its follow-up after a payment popup closes. OnSubmit checks
 * connectivity and the LifeCard and e-voucher inputs, asks the server whether coupons can be
 * applied, and can redeem an e-voucher amount. It then either inserts the order directly, or
 * requests a payment order and inserts a pre-order before showing a payment sheet. On non-phone
 * devices, VivaSheet_Popped runs when that popup closes and completes or cancels the order. Both
 * methods share the navigated guard, the bin view model's busy fields, CustomActivityIndicator and
 * the static AppConstants.VivaTransaction and IfOrderVivaPayed values.
 */
using DevExpress.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.Services;
using ObdeVio.ViewModelsEshop;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Platform;
using Plugin.Maui.BottomSheet;
using BottomSheetState = Plugin.BottomSheet.BottomSheetState;
using Mopups;
using Mopups.Events;
using Mopups.Services;

namespace ObdeVio.EshopViews;

public partial class EshopCheckoutPage
{
    /// <summary>
    /// Event handler for the submit action; async void, so exceptions inside the try are caught and
    /// logged here rather than observed by a caller.
    /// </summary>
    private async void OnSubmit(object sender, EventArgs e)
    {
        // Without connectivity only the communication alert is shown; navigated and the busy state
        // are left untouched.
        if (AppConstants.CheckInternetConnectivity())
        {
            // navigated acts as a re-entrancy guard: a second tap while a submit is running does
            // nothing until one of the reset points sets it back to false.
            if (!navigated)
            {
                navigated = true;
                CustomActivityIndicator.IsOpen = true;
                // The following if/else is the whole body of this if, so the LifeCard code is
                // checked only when IfLifeCard is set.
                if (bin.IfLifeCard)
                    if (string.IsNullOrEmpty(bin.LifeCard))
                    {
                        CustomActivityIndicator.IsOpen = false;
                        customDisplayAlert.Show("", "Παρακαλώ εισάγετε τον κωδικό της LifeCard", "", "OK", DismissCustomDisplayAlert);
                        return;
                    }
                    else
                    {
                        // When CheckLifeCard returns false the submit stops here, without showing
                        // an alert from this method.
                        if (!await CheckLifeCard(bin.LifeCard))
                            return;
                    }

                // ifVoucher is true only when voucher payment is chosen and its terms are
                // accepted; choosing voucher payment without accepting the terms stops the submit
                // with an alert.
                bool ifVoucher = false;

                if (bin.IfPayWithVoucher && bin.IfVoucherTermsAccepted)
                {
                    ifVoucher = true;
                }
                else if (bin.IfPayWithVoucher && !bin.IfVoucherTermsAccepted)
                {
                    CustomActivityIndicator.IsOpen = false;
                    customDisplayAlert.Show("", "Παρακαλώ αποδεχθείτε τους όρους χρήσης των e-voucher", "", "OK", DismissCustomDisplayAlert);
                    return;
                }

                // IsCheckoutBusy and CheckOutMessage drive the progress text; each later stage
                // overwrites the message.
                bin.IsCheckoutBusy = true;
                bin.CheckOutMessage = "Έλεγχος Κουπονιών";
                try
                {
                    // The coupon check sends only the pass key and token; the server's reply is a
                    // JSON boolean.
                    var custCheck = new CustCheckDataContract
                    {
                        PassKey = AppConstants.PassKey,
                        Token = AppConstants.token256
                    };
                    
                    var answer = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "CheckIfCouponsOk", Singleton<JSonHandler>.Instance.Serialize(custCheck));
                    
                    var ifOk = Singleton<JSonHandler>.Instance.Deserialize<bool>(answer);
                    
                    // When the coupon check fails, the user is asked whether to continue without
                    // coupons, and the flow waits for that answer.
                    if (!ifOk)
                    {
                        // A new _tcs is created before the alert is shown; OnSubmitAction and
                        // OnDeclineSubmitAction are the alert's callbacks, and the value from
                        // WaitForResponseAsync decides whether checkout goes on.
                        _tcs = new TaskCompletionSource<bool>();
                        CustomActivityIndicator.IsOpen = false;
                        customDisplayAlert.Show("Πρόβλημα", "Σε κάποιο κατάστημα ExampleMart η λίστα κουπονιών είναι ενεργή. Θέλετε να συνεχίσετε χωρίς τα κουπόνια?",
                            "Όχι", "Ναι", OnSubmitAction, OnDeclineSubmitAction);
                                
                        // A false answer returns the page to idle by clearing the indicator, the
                        // busy flag and navigated.
                        if (!await WaitForResponseAsync())
                        {
                            CustomActivityIndicator.IsOpen = false;
                            bin.IsCheckoutBusy = false;
                            navigated = false;
                            return;
                        }
                    }
                    else
                        HasCoupons = true;

                    decimal sumToPayDecimal;
                    
                    if (ifVoucher)
                    {
                        bin.CheckOutMessage = "Έλεγχος e-Voucher";
                        
                        // SearchText carries the voucher amount to redeem and SearchText2 carries
                        // the order total string.
                        var getVouchers = new CustCheckDataContract
                        {
                            PassKey = AppConstants.PassKey,
                            Token = AppConstants.token256,
                            SearchText = bin.VoucherPayAmount,
                            SearchText2 = bin.SumAmountStr
                        };
                        
                        var answerVouchers = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "RedeemAmountEvoucher", Singleton<JSonHandler>.Instance.Serialize(getVouchers));
                        
                        var voucherData = Singleton<JSonHandler>.Instance.Deserialize<ReturnVoucherDataContract>(answerVouchers);
                        
                        // A redemption the service does not confirm ends the submit with a generic
                        // send-failure alert.
                        if (!voucherData.IfOkFromService)
                        {
                            CustomActivityIndicator.IsOpen = false;
                            bin.IsCheckoutBusy = false;
                            customDisplayAlert.Show("", "Αδύνατη η Αποστολή Στοιχείων", "", "OK", DismissCustomDisplayAlert);
                            return;
                        }
                    }

                    // Parses with the current culture after trimming only leading and trailing
                    // commas and periods; for example, "12.50" keeps its inner separator. A failed
                    // parse leaves sumToPayDecimal at 0, which sends the flow to the direct-insert
                    // branch.
                    decimal.TryParse(bin.PaymentToDo.Trim(',').Trim('.'), out sumToPayDecimal);
                    // The online payment path runs only when paying now and the amount is
                    // positive; otherwise the order is inserted directly.
                    if (bin.IfPayNow && sumToPayDecimal > 0M)
                    {
                        // The payment request carries the parsed amount plus the installments and
                        // IfIris choices from the view model.
                        var setVivaData = new VivaTransactionDataContract
                        {
                            PassKey = AppConstants.PassKey,
                            Token = AppConstants.token256,
                            Amount = sumToPayDecimal,
                            chargeToken = "VIVA_CHARGE_TOKEN_PLACEHOLDER",
                            Installments = bin.IfInstallments,
                            IfIris = bin.IfIris,
                        };
                        
                        var answerViva = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetVivaOrderSmartCheckOutForMobile", Singleton<JSonHandler>.Instance.Serialize(setVivaData));
                        
                        var getVivaData = Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(answerViva);
                        
                        // The response is handled in three layers: a null reply shows a retry
                        // message, a reply not marked OK shows the server's own ServiceResponse
                        // text, and an OK reply continues to the pre-order.
                        if (getVivaData != null)
                        {
                            if (getVivaData.IfOkFromService)
                            {
                                // The order lines are built from the current page state; an empty
                                // list skips the pre-order and shows a retry message.
                                var orderData = ordersDataContracts();
                                if (orderData.Count > 0)
                                {
                                    // The pre-order is stored before any payment UI opens, so the
                                    // server holds the order before the payment starts.
                                    var answerOrder = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "InsertPreOrderForViva", Singleton<JSonHandler>.Instance.Serialize(orderData));
                                   
                                    var answerData = Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(answerOrder);
                                    
                                    if (answerData != null)
                                    {
                                        if (answerData.IfOkFromService)
                                        {
                                            // Phones get a bottom sheet; any other idiom gets a
                                            // Mopups popup whose close is handled by
                                            // VivaSheet_Popped.
                                            if (Microsoft.Maui.Devices.DeviceInfo.Idiom ==  Microsoft.Maui.Devices.DeviceIdiom.Phone)
                                            {
                                                // Replaces the shared transaction with an empty
                                                // object, so values left over from an earlier
                                                // attempt cannot be read after this sheet closes.
                                                AppConstants.VivaTransaction = new VivaTransactionDataContract();
                                                
                                                _isVivaOnForeground = true;
                                        
                                                // On success, ServiceResponse holds the data the
                                                // sheet is built from, not a message for the user.
                                                vivaSheet = new CheckOutBottomSheet(getVivaData.ServiceResponse);
                                                CustomActivityIndicator.IsOpen = false;
                                                // Navigation is queued on the main thread; the
                                                // callback subscribes VivaSheet_Dismissed to the
                                                // sheet's Closed event and expands the sheet.
                                                MainThread.BeginInvokeOnMainThread(() =>
                                                {
                                                    AppConstants._bottomSheetNavigationService.NavigateToAsync(vivaSheet, null, null, sheet =>
                                                    {
                                                        sheet.Closed += VivaSheet_Dismissed;
                                                        sheet.CurrentState = BottomSheetState.Expanded;
                                                    });
                                                });
                                                // navigated is released as soon as the sheet is
                                                // queued; the rest of the order is handled by the
                                                // sheet's close handler.
                                                navigated = false;
                                            }
                                            else
                                            {
                                                AppConstants.VivaTransaction = new VivaTransactionDataContract();
                                                
                                                _isVivaOnForeground = true;
                                        
                                                vivaSheetTab = new CheckOutBottomSheetTab(getVivaData.ServiceResponse);

                                                // The Popped subscription is made before the push so
                                                // that closing this popup reaches VivaSheet_Popped,
                                                // which removes the subscription again.
                                                MopupService.Instance.Popped += VivaSheet_Popped;

                                                CustomActivityIndicator.IsOpen = false;
                                                // PushAsync is not awaited, so the method returns
                                                // while the popup is opening.
                                                MopupService.Instance.PushAsync(vivaSheetTab);
                                                navigated = false;
                                            }
                                            
                                            // Both device branches end the submit here;
                                            // IsCheckoutBusy stays set for the close handlers to
                                            // clear.
                                            return;
                                        }

                                        // Reached when the pre-order reply is not marked OK.
                                        CustomActivityIndicator.IsOpen = false;
                                        customDisplayAlert.Show("", "Αδύνατη η Αποστολή Στοιχείων", "", "OK", DismissCustomDisplayAlert);
                                        bin.IsCheckoutBusy = false;
                                        bin.CheckOutMessage = "";
                                        bin.IsBusy = false;
                                        navigated = false;
                                        return;
                                    }
                                    
                                    // Reached when the pre-order reply is null.
                                    CustomActivityIndicator.IsOpen = false;
                                    bin.IsCheckoutBusy = false;
                                    bin.CheckOutMessage = "";
                                    bin.IsBusy = false;
                                    customDisplayAlert.Show("", "Παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert);
                                    return;
                                }
                                
                                // Reached when there are no order lines to send.
                                CustomActivityIndicator.IsOpen = false;
                                bin.IsCheckoutBusy = false;
                                bin.CheckOutMessage = "";
                                bin.IsBusy = false;
                                customDisplayAlert.Show("", "Παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert);
                                navigated = false;
                                return;
                            }

                            // The payment service's ServiceResponse is shown to the user as the
                            // error text.
                            CustomActivityIndicator.IsOpen = false;
                            customDisplayAlert.Show("", getVivaData.ServiceResponse, "", "OK", DismissCustomDisplayAlert);
                            bin.IsCheckoutBusy = false;
                            bin.CheckOutMessage = "";
                            navigated = false;
                            return;
                        }

                        // Reached when the payment-order reply could not be read into a
                        // BooleanAnswerDataContract.
                        CustomActivityIndicator.IsOpen = false;
                        bin.IsCheckoutBusy = false;
                        bin.CheckOutMessage = "";
                        bin.IsBusy = false;
                        customDisplayAlert.Show("", "Παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert);
                    }
                    else
                    {
                        // Direct insert when no online payment is due: InsertOrder gets an empty
                        // list, unlike the payment path, which passes filled order lines.
                        bin.CheckOutMessage = "Καταχώρηση Παραγγελίας";
                        await InsertOrder(new List<OrdersDataContract>());
                        navigated = false;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the flow is logged, the guard is released and a
                    // communication alert is shown.
                    AppConstants._firebaseCrashlyticsService.Log(ex);
                    navigated = false;
                    CustomActivityIndicator.IsOpen = false;
                    customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert);
                }
            }
        }
        else
        {
            customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert);
        }
    }

    /// <summary>
    /// Handles the close of the tablet payment popup. It confirms and inserts a paid order, or
    /// reports the failed transaction to the server.
    /// </summary>
    private async void VivaSheet_Popped(object? sender, PopupNavigationEventArgs e)
    {
        // Unsubscribes first, because OnSubmit adds the handler again for each popup; this way
        // each push is handled by exactly one pop.
        MopupService.Instance.Popped -= VivaSheet_Popped;

        _isVivaOnForeground = false;
        
        navigated = false;                        
        try
        {
            // IfOrderVivaPayed selects the paid branch; otherwise the transaction is treated as
            // failed.
            if (AppConstants.IfOrderVivaPayed)
            {
                if (AppConstants.VivaTransaction != null)
                {
                    try
                    {
                        // The confirmation sends customerTrns in chargeToken together with the
                        // OrderCode recorded for this transaction.
                        var setOrderToProceed = new VivaTransactionDataContract
                        {
                            PassKey = AppConstants.PassKey,
                            Amount = 0M,
                            Token = AppConstants.token256,
                            chargeToken = AppConstants.VivaTransaction.customerTrns,
                            OrderCode = AppConstants.VivaTransaction.OrderCode,
                        };
                            
                        var answerGetData = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "CheckOrderSmartCheckOutForMobile",
                            Singleton<JSonHandler>.Instance.Serialize(setOrderToProceed));
                        
                        var responJsonIfOk = Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(answerGetData);
                        
                        // Only a confirmed order gets its order lines filled with payment details
                        // and inserted.
                        if (responJsonIfOk.IfOkFromService)
                        {
                            var orderData = ordersDataContracts();

                            decimal amount;
                            // Every '.' becomes ',', and then every ',' becomes '.', before the
                            // invariant-culture parse; for example, "12,50" gives "12.50", which
                            // parses to 12.50.
                            decimal.TryParse(bin.PaymentToDo.Replace('.', ',').Replace(',','.'), System.Globalization.CultureInfo.InvariantCulture, out amount);
                            foreach (var item in orderData)
                            {
                                // Each order line carries the payment references: OrderCode in
                                // CouponTeam and customerTrns in CouponID.
                                item.CouponTeam = AppConstants.VivaTransaction.OrderCode;
                                item.CouponID = AppConstants.VivaTransaction.customerTrns;
                                // The amount is stored in hundredths, truncated by Math.Floor; for
                                // example, 12.50 gives 1250.
                                item.AmountWithCoupon = Math.Floor(amount * 100);
                                // A ServiceResponse of "1" marks the line as a pre-authorisation;
                                // any other value gives false.
                                item.IsPreAuth = responJsonIfOk.ServiceResponse == "1" ? true : false;
                                item.CouponDescr = "0";
                                // NameCard from the confirmation reply is stored in
                                // CouponCondition.
                                item.CouponCondition = responJsonIfOk.NameCard;
                            }

                            CustomActivityIndicator.IsOpen = true;
                            bin.CheckOutMessage = "Καταχώρηση παραγγελίας";
                            await InsertOrder(orderData);
                            navigated = false;
                            
                            // The shared transaction and the paid flag are reset only after the
                            // insert, so the next checkout starts from an empty state.
                            AppConstants.VivaTransaction = new VivaTransactionDataContract();
                            AppConstants.IfOrderVivaPayed = false;
                            
                            return;
                        }
                        // An unconfirmed order shows the server's ServiceResponse text and drops
                        // the transaction data.
                        CustomActivityIndicator.IsOpen = false;
                        customDisplayAlert.Show("", responJsonIfOk.ServiceResponse, "", "OK", DismissCustomDisplayAlert);

                        AppConstants.VivaTransaction = new VivaTransactionDataContract();

                        navigated = false;
                        return;

                    }
                    catch (Exception ex)
                    {
                        AppConstants._firebaseCrashlyticsService.Log(ex);
                        CustomActivityIndicator.IsOpen = false;
                        bin.IsBusy = false;
                        bin.CheckOutMessage = "";
                        bin.IsCheckoutBusy = false;
                        customDisplayAlert.Show("", "Παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert);
                        navigated = false;
                        AppConstants.VivaTransaction = new VivaTransactionDataContract();
                        return;
                    }
                }
                
                // Reached when the paid flag is set but no transaction object exists; the user
                // gets a retry message.
                AppConstants.VivaTransaction = new VivaTransactionDataContract();
                
                CustomActivityIndicator.IsOpen = false;
                bin.IsBusy = false;
                bin.CheckOutMessage = "";
                bin.IsCheckoutBusy = false;
                customDisplayAlert.Show("", "Παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissCustomDisplayAlert);
                navigated = false;
                return;
            }

            // Unpaid branch, which runs when the popup closed without the paid flag being set.
            try
            {
                // OnSubmit left an empty transaction before the popup opened, so a null OrderCode
                // means no order code was recorded; no server call is made in that case.
                if (AppConstants.VivaTransaction.OrderCode == null)
                {
                    CustomActivityIndicator.IsOpen = false;
                    customDisplayAlert.Show("", "Η συναλλαγή απέτυχε", "", "OK", DismissCustomDisplayAlert);
                    bin.IsBusy = false;
                    bin.CheckOutMessage = "";
                    bin.IsCheckoutBusy = false;
                    navigated = false;

                    AppConstants.VivaTransaction = new VivaTransactionDataContract();
                        
                    return;
                }

                // Reports the unpaid order, sending OrderCode in chargeToken and
                // AppConstants.VivaEventId in bearerToken.
                var setGetTransaction = new VivaTransactionDataContract
                {
                    PassKey = AppConstants.PassKey,
                    Token = AppConstants.token256,
                    Amount = 0M,
                    chargeToken = AppConstants.VivaTransaction.OrderCode,
                    bearerToken = AppConstants.VivaEventId
                };

                var returnAnswer = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "CheckNotOkOrderSmartCheckOutForMobile",
                    Singleton<JSonHandler>.Instance.Serialize(setGetTransaction));

                var getProperObject =
                    Singleton<JSonHandler>.Instance.Deserialize<BooleanAnswerDataContract>(returnAnswer);

                // Whatever the reply contains, the transaction data is cleared and the user is
                // told the transaction failed.
                AppConstants.VivaTransaction = new VivaTransactionDataContract();
                    
                CustomActivityIndicator.IsOpen = false;
                customDisplayAlert.Show("", "Η συναλλαγή απέτυχε", "", "OK", DismissCustomDisplayAlert);
                bin.IsBusy = false;
                bin.CheckOutMessage = "";
                navigated = false;
                bin.IsCheckoutBusy = false;
            }
            catch (Exception ex)
            {
                // The transaction data is cleared before logging, so a failed report does not
                // leave stale values for the next attempt.
                AppConstants.VivaTransaction = new VivaTransactionDataContract();
                
                AppConstants._firebaseCrashlyticsService.Log(ex);
                CustomActivityIndicator.IsOpen = false;
                customDisplayAlert.Show("", "Η συναλλαγή απέτυχε", "", "OK", DismissCustomDisplayAlert);
                bin.IsBusy = false;
                bin.CheckOutMessage = "";
                navigated = false;
                bin.IsCheckoutBusy = false;
            }
        }
        catch (Exception ex)
        {
            
            // The outer catch covers the code outside the inner try blocks, such as the
            // null-transaction and retry paths, and resets the same page state as the inner
            // handlers.
            AppConstants.VivaTransaction = new VivaTransactionDataContract();
            
            AppConstants._firebaseCrashlyticsService.Log(ex);
            CustomActivityIndicator.IsOpen = false;
            customDisplayAlert.Show("", "Η συναλλαγή απέτυχε", "", "OK", DismissCustomDisplayAlert);
            bin.IsBusy = false;
            bin.CheckOutMessage = "";
            navigated = false;
            bin.IsCheckoutBusy = false;
        }
    }
}
