/*
 * Runs a card payment in a WebView and reports the outcome through AppConstants. The constructor
 * resets VivaTransaction and IfOrderVivaPayed. The first finished navigation starts a repeating
 * five-second timer, and each tick calls LoadHtml, which reads the page address, fills the
 * transaction fields from its query and closes the sheet. The timer is stopped once an outcome is
 * found and disposed when the sheet closes.
 */
using System.Text.RegularExpressions;
using ObdeVio.Data;
using ObdeVio.DataContractsEshop;
using Plugin.Maui.BottomSheet;

namespace ObdeVio.SheetsAndPopUps;

/// <summary>
/// The phone's card payment sheet: the payment provider's page in a WebView. Its address is read every five
/// seconds; "Completed" marks the order paid and "TransactionCancelled" not paid, and either closes the sheet.
/// </summary>
public partial class CheckOutBottomSheet : BottomSheet
{
    readonly WebView webviewSource = new WebView();
    System.Timers.Timer _timer;

    public CheckOutBottomSheet(string _url)
    {
        webviewSource.Source = _url;
        webviewSource.Navigated += loadFinished;
        Content = new BottomSheetContent { Content = new Grid { HeightRequest = 600, Children = { webviewSource } } };
        // Reset on every opening, so IfOrderVivaPayed stays false unless this sheet sees
        // "Completed".
        AppConstants.VivaTransaction = new VivaTransactionDataContract();
        AppConstants.IfOrderVivaPayed = false;
        Closed += (s, e) => _timer?.Dispose();
    }

    private void loadFinished(object sender, WebNavigatedEventArgs e)
    {
        // Later navigations inside the payment pages don't start a second timer.
        if (_timer != null)
            return;
        _timer = new System.Timers.Timer(5000) { AutoReset = true };
        // Elapsed fires off the UI thread, so the read is dispatched to touch the WebView on its
        // own thread.
        _timer.Elapsed += (s, a) => Dispatcher.Dispatch(async () => await LoadHtml());
        _timer.Start();
    }

    public async Task<bool> LoadHtml()
    {
        try
        {
            string body = await webviewSource.EvaluateJavaScriptAsync("window.location.href");
            if (string.IsNullOrEmpty(body) || !(body.Contains("Completed") || body.Contains("TransactionCancelled")))
                return false;
            AppConstants.IfOrderVivaPayed = body.Contains("Completed");
            // Query values are taken with a regex: an address ending "?s=111&t=222" gives
            // OrderCode "111" and customerTrns "222", and a key that is absent gives an empty
            // string.
            AppConstants.VivaTransaction.OrderCode = Regex.Match(body, @"[?&]s=([^&#]*)").Groups[1].Value;
            if (AppConstants.IfOrderVivaPayed)
                AppConstants.VivaTransaction.customerTrns = Regex.Match(body, @"[?&]t=([^&#]*)").Groups[1].Value;
            else
                AppConstants.VivaEventId = Regex.Match(body, @"[?&]eventId=([^&#]*)").Groups[1].Value;
            _timer?.Stop();
            await AppConstants._bottomSheetNavigationService.GoBackAsync(null);
            return true;
        }
        catch (Exception ex)
        {
            // On an error the timer keeps running, so the next tick tries again.
            AppConstants._firebaseCrashlyticsService.Log(ex);
            return false;
        }
    }
}
