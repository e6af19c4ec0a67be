// Jobs 8-10: delivery slot and address, checkout and payment, orders. The app's start page is not in yet,
// so each test starts the app and pushes the job's first page as the place that names it does.
using ObdeVio.Data;
using ObdeVio.EshopViews;
using ObdeVio.Server;
using ObdeVio.Services;
using ObdeVio.ViewModels;

namespace ObdeVio.Tests;

public class CheckoutTests
{
    /// <summary>A session of the card holder (as E:GetCred issues one) and one item in the basket.</summary>
    static void LogIn(AppSession app, string card = "00012345678", string pin = "1234")
    {
        var token = "test-session-" + card;
        ServerApp.Data.Sessions[token] = card;
        AppConstants.token256 = token;
        AppConstants.LoggedIn = true;
        AppConstants.BririLorLoggedIn = false;
        AppConstants.UserBasket.Clear();
        AppConstants.UserBasket.Add(new ItemViewModel { Itemcode = "2000101", ItemDescr = "Γάλα", UserQty = 2, Price = 2.4m, PosPrice = 1.2m });
    }

    /// <summary>The button (the last thing shown with these words: a page's title can repeat them).</summary>
    static void TapButton(AppSession app, string text)
    {
        app.System.Show();
        for (Element e = app.System.Renderer.Shown.Last(s => s.text?.Contains(text) == true).element; e != null; e = e.Parent)
            if (e is Microsoft.Maui.IButton button) { button.Clicked(); break; }
        app.System.Settle();
    }

    static void Push(AppSession app, Page page)
    {
        app.System.App.Dispatcher.Dispatch(() => Shell.Current.Navigation.PushAsync(page));
        app.System.Settle();
    }

    /// <summary>Job 8 into job 9: a reserved slot is given back, another slot and an address are chosen, and the order's confirmation opens.</summary>
    static EshopConfirmPage ReserveSlot(AppSession app)
    {
        Push(app, new ReserveTimeslotPage());
        if (ServerApp.Data.Sessions.TryGetValue(AppConstants.token256, out var card) && ServerApp.Data.ByCard(card).Timeslot != null)
            app.System.Tap("Αποδέσμευση ώρας παράδοσης");
        var page = app.WaitForPage<ReserveTimeslotPage>();
        var picker = (Picker)page.FindByName("PickerSlot");
        Assert.True(app.System.WaitFor(() => picker.ItemsSource?.Count > 0));
        picker.SelectedIndex = 1;
        TapButton(app, "Δέσμευση ώρας παράδοσης");
        var confirm = app.WaitForPage<EshopConfirmPage>();
        app.System.Tap("[ ]"); // the terms accepted
        return confirm;
    }

    [Fact]
    public void ChoosingASlotAndAnAddressReservesIt()
    {
        using var app = new AppSession();
        LogIn(app);
        ReserveSlot(app);
        var slot = ServerApp.Data.ByCard("00012345678").Timeslot;
        Assert.NotNull(slot);
        Assert.Equal("0", slot.SAddress);
        Assert.Contains(" - ", slot.DeliveryDate);
    }

    [Fact]
    public void AnOrderPaidOnDeliveryIsPlacedFromTheBasketAndCanBeAddedToTheBasketAgain()
    {
        using var app = new AppSession();
        LogIn(app);
        ReserveSlot(app);
        app.System.Tap("Συνέχεια στην πληρωμή");
        app.WaitForPage<EshopCheckoutPage>();
        app.System.Tap("payLaterBtn");
        app.System.Tap("Ολοκλήρωση παραγγελίας");
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Η παραγγελία καταχωρήθηκε επιτυχώς")));
        var order = Assert.Single(ServerApp.Data.Orders);
        Assert.Equal(2, order.Lines.Single(l => l.Itemcode == "2000101").Qty);
        Assert.Null(ServerApp.Data.ByCard("00012345678").Timeslot);

        // Job 10: the order in the list, its detail, and back into the basket.
        app.System.Tap("OK");
        AppConstants.UserBasket.Clear();
        Push(app, new EshopOrdersListPage(false));
        app.System.Tap($"#{order.Id}");
        app.WaitForPage<EshopDetailOrderPage>();
        app.System.Tap("Αντιγραφή");
        Assert.True(app.System.WaitFor(() => ServerApp.Data.ByCard("00012345678").Basket.Any(l => l.Itemcode == "2000101" && l.Qty == 2)));
        Assert.Contains(AppConstants.UserBasket, x => x.Itemcode == "2000101");
    }

    [Fact]
    public void ACardPaymentLeftUnpaidPlacesNoOrder()
    {
        using var app = new AppSession();
        LogIn(app);
        AppConstants.UserBasket[0].Price = 12m;                        // more than the card's 5.00 cubit covers
        ReserveSlot(app);
        app.System.Tap("Συνέχεια στην πληρωμή");
        app.WaitForPage<EshopCheckoutPage>();
        app.System.Tap("payNowBtn");
        app.System.Tap("Ολοκλήρωση παραγγελίας");
        Assert.True(app.System.WaitFor(() => AndroidSystemOverlayIsPayment(app)));
        app.System.Back();
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Η συναλλαγή απέτυχε")));
        Assert.Empty(ServerApp.Data.Orders.Where(o => !o.PreOrder));
        Assert.All(ServerApp.Data.Payments.Values, p => Assert.NotEqual("Paid", p.Status));
    }

    static bool AndroidSystemOverlayIsPayment(AppSession app) =>
        app.System.Top is ObdeVio.SheetsAndPopUps.CheckOutBottomSheet or ObdeVio.SheetsAndPopUps.CheckOutBottomSheetTab;

    [Fact]
    public void WithAnActiveInStoreCouponListDecliningToGoOnPlacesNoOrder()
    {
        using var app = new AppSession();
        LogIn(app, "00087654321", "4321");
        ReserveSlot(app);
        app.System.Tap("Συνέχεια στην πληρωμή");
        app.WaitForPage<EshopCheckoutPage>();
        app.System.Tap("payLaterBtn");
        app.System.Tap("Ολοκλήρωση παραγγελίας");
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("η λίστα κουπονιών είναι ενεργή")));
        app.System.Tap("Όχι");
        Assert.Empty(ServerApp.Data.Orders);
    }

    [Fact]
    public void WithoutAReservedSlotTheOrderCannotBeConfirmed()
    {
        using var app = new AppSession();
        LogIn(app);
        ServerApp.Data.ByCard("00012345678").Timeslot = null;
        Push(app, new EshopConfirmPage());
        app.System.Tap("[ ]"); // the terms accepted
        Assert.True(app.System.WaitFor(() => app.System.Show().Contains("Δεν υπάρχει δέσμευση ώρας παράδοσης")));
        Assert.False(((ViewModelsEshop.CheckoutViewModel)app.WaitForPage<EshopConfirmPage>().BindingContext).CanSubmit);
    }
}
