// Jobs 8-10 from the app's start (the home tab's delivery entry, the More tab's order history), against the server
// stand-in: delivery slot and address, checkout and payment (the payment stand-in leaves a card payment unpaid), orders.
using ObdeVio.Data;
using ObdeVio.EshopViews;
using ObdeVio.Server;
using ObdeVio.Services;
using ObdeVio.ViewModels;

namespace ObdeVio.Tests;

/// <summary>
/// UI tests of delivery slots, addresses, checkout, payment and orders, each run from a fresh
/// AppSession. Asserts read both the screen text and ServerApp.Data, so each test checks what
/// reached the server as well as what the app shows. Tests that set OBDEVIO_DEVICE clear it in
/// finally, so later sessions do not start on that device.
/// </summary>
public class CheckoutTests
{
    /// <summary>The card holder logs in from the home page's log-in sheet; one item in the basket.</summary>
    static void LogIn(AppSession app, string card = "00012345678", string pin = "1234")
    {
        app.System.Tap("Σύνδεση");
        app.System.Type("CustIDEntry", card);
        app.System.Type("CustPinEntry", pin);
        app.System.Tap("LoginButton");
        // Waits for the logged-in flag and the home page, so the session token exists before
        // AddToBasket looks it up.
        Assert.True(app.System.WaitFor(() => AppConstants.LoggedIn && app.System.Top is ObdeVio.Views.MainPage));
        // Every test that logs in starts with this one line: 2 × 2000101 at 1.39€, a 2.78€ line.
        AddToBasket("2000101", 2, 1.39m);
    }

    /// <summary>A line of the basket as the item pages leave it: on the device (Price is the line's total) and on the server.</summary>
    static void AddToBasket(string itemcode, decimal qty, decimal unitPrice, string chop = null)
    {
        // Price holds the line's total, for example 2 × 1.39 = 2.78, while PosPrice keeps the unit
        // price.
        AppConstants.UserBasket.Add(new ItemViewModel { Itemcode = itemcode, UserQty = qty, PosPrice = unitPrice, Price = qty * unitPrice, SelectedChop = chop });
        // The server's basket is found through Sessions keyed by token256, whose value is the card
        // passed to ByCard, so this needs a logged-in session.
        ServerApp.Data.ByCard(ServerApp.Data.Sessions[AppConstants.token256]).Basket.Add(new BasketLine { Itemcode = itemcode, Qty = qty, SelectedChop = chop });
    }

    /// <summary>The home tab's delivery entry (its words tell of a reserved slot once there is one).</summary>
    static void OpenDelivery(AppSession app)
    {
        // The entry's words change once a slot is reserved, so the tap picks whichever of the two
        // labels the screen shows.
        app.System.Tap(app.System.Show().Contains("Κλείσε ώρα παράδοσης") ? "Κλείσε ώρα παράδοσης" : "Η κράτηση της ώρας παράδοσης");
        app.WaitForPage<ReserveTimeslotPage>();
    }

    /// <summary>Job 8 from the home tab's delivery entry: a reserved slot is given back, the 14:00 slot is chosen for the
    /// main address and reserved, and the order's confirmation opens with its terms accepted.</summary>
    static EshopConfirmPage ReserveSlot(AppSession app)
    {
        OpenDelivery(app);
        // A slot already held on the server is released first, so 14:00 can be reserved again. The
        // release is skipped when there is no session or no slot.
        if (ServerApp.Data.Sessions.TryGetValue(AppConstants.token256, out var card) && ServerApp.Data.ByCard(card).Timeslot != null)
            app.System.Tap("Αποδέσμευση ώρας παράδοσης");
        // Waits for the slot list to load before tapping the slot.
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("14:00 - 16:00")));
        app.System.Tap("14:00 - 16:00");
        app.System.Tap("Δέσμευση ώρας παράδοσης");           // the button (the page's title repeats its words)
        var confirm = app.WaitForPage<EshopConfirmPage>();
        app.System.Tap("[ ]"); // the terms accepted
        return confirm;
    }

    [Fact]
    public void ANewAddressIsSavedOnlyWithAServedPostcodeAndItsSlotIsReserved()
    {
        using var app = new AppSession();
        LogIn(app);
        OpenDelivery(app);
        // Released without checking, unlike ReserveSlot, which asks the server first.
        app.System.Tap("Αποδέσμευση ώρας παράδοσης");
        app.System.Tap("Προσθήκη διεύθυνσης");
        app.System.Tap("+ Νέα Διεύθυνση");
        Assert.True(app.System.WaitFor(() => app.System.Top is ObdeVio.SheetsAndPopUps.NewAddressBottomSheet));
        app.System.Type("AddressEntry", "Εγνατίας");
        app.System.Type("NumberEntry", "5");
        app.System.Type("ZipCodeEntry", "12345");
        app.System.Type("AreaEntry", "Κέντρο");
        app.System.Type("CityEntry", "Θεσσαλονίκη");
        app.System.Tap("Καταχώρηση");
        // With a postcode that is not served, the message shows and Address3 stays null, so
        // nothing is saved.
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Δεν εξυπηρετείται ο Τ.Κ. 12345")));
        Assert.Null(ServerApp.Data.ByCard("00012345678").Address3);
        app.System.Tap("Κλείσιμο");
        // Only the postcode is retyped; the other fields keep what was typed before.
        app.System.Type("ZipCodeEntry", "54631");
        app.System.Tap("Καταχώρηση");
        app.WaitForPage<ReserveTimeslotPage>();
        // The new address is saved to the third address fields, Zip3 here.
        Assert.Equal("54631", ServerApp.Data.ByCard("00012345678").Zip3);

        app.System.Tap("Εγνατίας 5");                                  // the new address, offered now
        app.System.Tap("14:00 - 16:00");
        app.System.Tap("Δέσμευση ώρας παράδοσης");
        app.WaitForPage<EshopConfirmPage>();
        var slot = ServerApp.Data.ByCard("00012345678").Timeslot;
        // SAddress "3" matches the Address3/Zip3 fields the new address was saved to.
        Assert.Equal("3", slot.SAddress);
        // Only the time range at the end is checked, not the date before it.
        Assert.EndsWith("14:00 - 16:00", slot.DeliveryDate);
        app.System.Tap("[ ]");
        app.System.Tap("Συνέχεια στην πληρωμή");
        app.WaitForPage<EshopCheckoutPage>();
        Assert.Contains("Εγνατίας 5", app.System.Show());               // the order goes to the chosen address
    }

    [Fact]
    public void OnATabletTheAddressPopupSavesOnlyWithADescription()
    {
        // Set before AppSession so the app starts as a tablet and opens the tablet address popup.
        Environment.SetEnvironmentVariable("OBDEVIO_DEVICE", "tablet");
        try
        {
            using var app = new AppSession();
            LogIn(app);
            OpenDelivery(app);
            app.System.Tap("Αποδέσμευση ώρας παράδοσης");
            app.System.Tap("Προσθήκη διεύθυνσης");
            app.System.Tap("+ Νέα Διεύθυνση");
            Assert.True(app.System.WaitFor(() => app.System.Top is ObdeVio.SheetsAndPopUps.NewAddressBottomSheetTablet));
            foreach (var (entry, text) in new[] { ("AddressEntry", "Εγνατίας"), ("NumberEntry", "5"), ("ZipCodeEntry", "54631"), ("AreaEntry", "Κέντρο"), ("CityEntry", "Θεσσαλονίκη") })
                app.System.Type(entry, text);
            // This first submit has no description, and Address3 stays null.
            app.System.Tap("Καταχώρηση");
            Assert.Null(ServerApp.Data.ByCard("00012345678").Address3);
            app.System.Type("DescriptionEntry", "Σπίτι");
            app.System.Tap("Καταχώρηση");
            app.WaitForPage<ReserveTimeslotPage>();
            Assert.Equal("Σπίτι", ServerApp.Data.ByCard("00012345678").Address3Descr);
        }
        finally { Environment.SetEnvironmentVariable("OBDEVIO_DEVICE", null); }
    }

    [Fact]
    public void ACustomerWithInvoiceDetailsReservesForAnInvoiceAndTheReservedSlotShowsIt()
    {
        using var app = new AppSession();
        LogIn(app, "00055512345", "5555");                                // the seed's customer with invoice details
        OpenDelivery(app);
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("14:00 - 16:00")));
        // Chosen before the slot, so the reservation is made with BulkTrans set.
        app.System.Tap("Έκδοση Τιμολογίου");
        app.System.Tap("14:00 - 16:00");
        app.System.Tap("Δέσμευση ώρας παράδοσης");
        app.WaitForPage<EshopConfirmPage>();
        Assert.True(ServerApp.Data.ByCard("00055512345").Timeslot.BulkTrans);
        // Going back to the slot page must show the reservation's document type as an invoice.
        app.System.Back();
        app.WaitForPage<ReserveTimeslotPage>();
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Τύπος Παραστατικού: Τιμολόγιο")), app.System.Show());
    }

    [Fact]
    public void PickingUpFromTheStoreStaysWithTheReservationIntoTheCheckout()
    {
        using var app = new AppSession();
        LogIn(app);
        OpenDelivery(app);
        app.System.Tap("Αποδέσμευση ώρας παράδοσης");
        // Store pickup is ticked before the slot, so the reservation carries TakeFromStore.
        app.System.Tap("IfTakeFromStoreBox");
        app.System.Tap("14:00 - 16:00");
        app.System.Tap("Δέσμευση ώρας παράδοσης");
        app.WaitForPage<EshopConfirmPage>();
        Assert.True(ServerApp.Data.ByCard("00012345678").Timeslot.TakeFromStore);
        app.System.Tap("[ ]");
        app.System.Tap("Συνέχεια στην πληρωμή");
        app.WaitForPage<EshopCheckoutPage>();
        Assert.Contains("Τσιμισκή 50", app.System.Show());              // the store's address, not the customer's
    }

    [Fact]
    public void AnOrderPaidOnDeliveryIsPlacedFromTheBasketAndCanBeAddedToTheBasketAgain()
    {
        using var app = new AppSession();
        LogIn(app);
        // Adds a second line, 2 × 4000101 at 2.10€, to the one LogIn put in.
        AddToBasket("4000101", 2, 2.10m);
        ReserveSlot(app);
        app.System.Tap("Συνέχεια στην πληρωμή");
        app.WaitForPage<EshopCheckoutPage>();
        // Pay on delivery, so no payment page opens before the order is placed.
        app.System.Tap("payLaterBtn");
        app.System.Tap("Ολοκλήρωση παραγγελίας");
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Η παραγγελία καταχωρήθηκε επιτυχώς")));
        // Exactly one order; its 2000101 line keeps LogIn's quantity of 2, and placing it clears
        // the reservation.
        var order = Assert.Single(ServerApp.Data.Orders);
        Assert.Equal(2, order.Lines.Single(l => l.Itemcode == "2000101").Qty);
        Assert.Null(ServerApp.Data.ByCard("00012345678").Timeslot);

        // Job 10: the order in the list, its detail, and back into the basket.
        app.System.Tap("OK");
        app.WaitForPage<EshopOrdersListPage>();                          // in place of the slot, confirmation and checkout pages
        Assert.Empty(AppConstants.UserBasket);
        app.System.Tap("Περισσότερα");
        app.System.Tap("Ιστορικό παραγγελιών");
        app.WaitForPage<EshopOrdersListPage>();
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains($"#{order.Id}")));
        app.System.Tap($"#{order.Id}");
        app.WaitForPage<EshopDetailOrderPage>();
        // A fresh line of 1 × 2000101 is added before copying, and the order's 2 is added to it: 1
        // + 2 = 3 on the server.
        AddToBasket("2000101", 1, 1.39m);                                // copied on top of a line the basket holds
        app.System.Tap("Αντιγραφή");
        app.WaitForPage<EshopBasketPage>();
        Assert.True(app.System.WaitFor(() => ServerApp.Data.ByCard("00012345678").Basket.Any(l => l.Itemcode == "2000101" && l.Qty == 3)));
        // 3 × 1.39 = 4.17 and 2 × 2.10 = 4.20, making 8.37.
        Assert.Contains("Σύνολο 8.37 €", app.System.Show());             // 3 × 1.39 + 2 × 2.10, each line at its price
        Assert.Equal(1, AppConstants.UserBasket.Single(x => x.Itemcode == "4000101").OrderQty);
    }

    [Fact]
    public void AnOrderNobodyHasStartedOnCanBeCancelled()
    {
        using var app = new AppSession();
        LogIn(app);
        // Two orders are seeded on the server, one per status. Only 2001 is cancelled; 2002 is the
        // check that nothing else goes.
        foreach (var (id, status) in new[] { (2001, "Καταχωρήθηκε"), (2002, "Σε επεξεργασία") })
            ServerApp.Data.Orders.Add(new Order { Id = id, CustomerID = "00012345678", SaleDate = "2026-12-01 10:00", DeliveryDate = "02/12/2026 10:00 - 12:00",
                SAddress = "Τσιμισκή 10", Status = status, Amount = 1.39m, Lines = { new BasketLine { Itemcode = "2000101", Qty = 1 } } });
        app.System.Tap("Περισσότερα");
        app.System.Tap("Ιστορικό παραγγελιών");
        // Waits for row "#2002" so the list has loaded before "#2001" is tapped.
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("#2002")));
        app.System.Tap("#2001");
        app.WaitForPage<EshopDetailOrderPage>();
        app.System.Tap("Ακύρωση");
        // Waits until 2001 is gone from the server.
        Assert.True(app.System.WaitFor(() => ServerApp.Data.Orders.All(o => o.Id != 2001)));
        Assert.Contains(ServerApp.Data.Orders, o => o.Id == 2002);
    }

    [Theory]
    [InlineData("phone")]                                                // the payment page in a bottom sheet
    [InlineData("tablet")]                                               // in a popup
    public void ACardPaymentLeftUnpaidPlacesNoOrder(string device)
    {
        Environment.SetEnvironmentVariable("OBDEVIO_DEVICE", device);
        // A tablet expects CheckOutBottomSheetTab and a phone CheckOutBottomSheet.
        try { PayByCardAndLeave(device == "tablet" ? typeof(ObdeVio.SheetsAndPopUps.CheckOutBottomSheetTab) : typeof(ObdeVio.SheetsAndPopUps.CheckOutBottomSheet)); }
        finally { Environment.SetEnvironmentVariable("OBDEVIO_DEVICE", null); }
    }

    /// <summary>
    /// Shared body of both theory cases. The caller has already set OBDEVIO_DEVICE, so the
    /// AppSession built here starts on that device.
    /// </summary>
    static void PayByCardAndLeave(Type paymentPage)
    {
        using var app = new AppSession();
        LogIn(app);
        // The basket total is 2.78 from LogIn plus 9.90, giving 12.68€.
        AddToBasket("2000201", 1, 9.90m, "Φέτες");                     // 12.68€: more than the card's 5.00€ cubit covers
        ReserveSlot(app);
        app.System.Tap("Συνέχεια στην πληρωμή");
        app.WaitForPage<EshopCheckoutPage>();
        app.System.Tap("payNowBtn");
        app.System.Tap("Ολοκλήρωση παραγγελίας");
        Assert.True(app.System.WaitFor(() => paymentPage.IsInstanceOfType(app.System.Top)));
        // Back leaves the payment page without paying, which must end in the failure message.
        app.System.Back();
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Η συναλλαγή απέτυχε")));
        // Orders marked PreOrder are left out, so only a placed order would fail this. No payment
        // may reach the status "Paid".
        Assert.Empty(ServerApp.Data.Orders.Where(o => !o.PreOrder));
        Assert.All(ServerApp.Data.Payments.Values, p => Assert.NotEqual("Paid", p.Status));
    }

    [Fact]
    public void WhatTheCubitAndTheDealsLeaveIsPaidWithTheEVoucherAndTakenOffItsBalance()
    {
        using var app = new AppSession();
        LogIn(app);
        // The 12.68€ is 2.78 from LogIn plus this 9.90.
        AddToBasket("2000201", 1, 9.90m, "Φέτες");                     // 12.68€ - 5.00€ cubit - 1.50€ deal on the feta = 6.18€ to pay
        ReserveSlot(app);
        app.System.Tap("Συνέχεια στην πληρωμή");
        app.WaitForPage<EshopCheckoutPage>();
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Υπόλοιπο e-voucher: 12.50€")));
        Assert.Contains("Έκπτωση deals: 1.50€", app.System.Show());
        app.System.Tap("Πληρωμή με e-voucher");
        // Choosing the e-voucher fills voucherEntry with the whole 6.18, which the 12.50 balance
        // covers. Show renders an entry as "<Entry name: text|".
        Assert.Contains("<Entry voucherEntry: 6.18|", app.System.Show());
        app.System.Tap("payLaterBtn");
        app.System.Tap("Ολοκλήρωση παραγγελίας");
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Η παραγγελία καταχωρήθηκε επιτυχώς")));
        Assert.Equal(6.18m, Assert.Single(ServerApp.Data.Orders).Evoucher);
        // 12.50 − 6.18 = 6.32 is left on the card.
        Assert.Equal(6.32m, ServerApp.Data.ByCard("00012345678").Evoucher);
    }

    [Fact]
    public void BackFromTheDealsTheCheckoutIsKeptOutOfScreenshotsAgain()
    {
        using var app = new AppSession();
        LogIn(app);
        ReserveSlot(app);
        app.System.Tap("Συνέχεια στην πληρωμή");
        app.WaitForPage<EshopCheckoutPage>();
        // Opens the deals page and comes back, after which protection must be on again.
        app.System.Tap("Super Market Deals");
        app.WaitForPage<RedeemSuperMarketDealsPage>();
        app.System.Back();
        app.WaitForPage<EshopCheckoutPage>();
        Assert.True(AppConstants.ScreenSecurity.IsProtectionEnabled);
    }

    [Fact]
    public void WithAnActiveInStoreCouponListDecliningToGoOnPlacesNoOrderUntilTheNextSubmit()
    {
        using var app = new AppSession();
        // This seeded card has an active in-store coupon list, so submitting asks before going on.
        LogIn(app, "00087654321", "4321");
        ReserveSlot(app);
        app.System.Tap("Συνέχεια στην πληρωμή");
        app.WaitForPage<EshopCheckoutPage>();
        app.System.Tap("payLaterBtn");
        app.System.Tap("Ολοκλήρωση παραγγελίας");
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("η λίστα κουπονιών είναι ενεργή")));
        // Declining places nothing, and the next submit asks again; "Ναι" lets it through.
        app.System.Tap("Όχι");
        Assert.Empty(ServerApp.Data.Orders);
        app.System.Tap("Ολοκλήρωση παραγγελίας");
        app.System.Tap("Ναι");
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Η παραγγελία καταχωρήθηκε επιτυχώς")));
    }

    [Fact]
    public void WithoutAReservedSlotTheOrderCannotBeConfirmed()
    {
        using var app = new AppSession();
        LogIn(app);
        // The reservation is cleared on the server after log-in, without passing through the slot
        // page.
        ServerApp.Data.ByCard("00012345678").Timeslot = null;
        // The confirmation as the slot page opens it (a reservation can lapse before it appears).
        app.System.App.Dispatcher.Dispatch(() => Shell.Current.Navigation.PushAsync(new EshopConfirmPage()));
        var confirm = app.WaitForPage<EshopConfirmPage>();
        // Lets the page finish loading before the terms are ticked.
        app.System.Settle();
        app.System.Tap("[ ]"); // the terms accepted
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Δεν υπάρχει δέσμευση ώρας παράδοσης")));
        // CanSubmit stays false even with the terms accepted.
        Assert.False(((ViewModelsEshop.CheckoutViewModel)confirm.BindingContext).CanSubmit);
    }

    [Fact]
    public void BackFromTheConfirmationTheSlotPageShowsTheReservation()
    {
        using var app = new AppSession();
        LogIn(app);
        ReserveSlot(app);
        app.System.Back();
        app.WaitForPage<ReserveTimeslotPage>();
        var slot = ServerApp.Data.ByCard("00012345678").Timeslot;
        // DeliveryDate is read from the server, so the expected text matches whatever date was
        // reserved.
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Παράδοση: " + slot.DeliveryDate)));
        Assert.Contains("Τσιμισκή 10", app.System.Show());
        Assert.DoesNotContain("Τιμολόγιο", app.System.Show());            // the slot is reserved with a receipt
    }

    [Fact]
    public void AfterARefusedEVoucherAmountACorrectedOnePlacesTheOrder()
    {
        using var app = new AppSession();
        LogIn(app);
        AddToBasket("2000201", 1, 9.90m, "Φέτες");                     // 6.18€ to pay, as above
        ReserveSlot(app);
        app.System.Tap("Συνέχεια στην πληρωμή");
        app.WaitForPage<EshopCheckoutPage>();
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Υπόλοιπο e-voucher: 12.50€")));
        app.System.Tap("Πληρωμή με e-voucher");
        // An amount of 0 is refused by the server.
        app.System.Type("voucherEntry", "0");                           // refused by the server
        app.System.Tap("payLaterBtn");
        app.System.Tap("Ολοκλήρωση παραγγελίας");
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Αδύνατη η Αποστολή Στοιχείων")));
        // After OK, pay-on-delivery is still chosen and only the amount is retyped.
        app.System.Tap("OK");
        app.System.Type("voucherEntry", "5");
        app.System.Tap("Ολοκλήρωση παραγγελίας");
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Η παραγγελία καταχωρήθηκε επιτυχώς")));
        // The order records the typed 5, not the full 6.18.
        Assert.Equal(5m, Assert.Single(ServerApp.Data.Orders).Evoucher);
    }
}
