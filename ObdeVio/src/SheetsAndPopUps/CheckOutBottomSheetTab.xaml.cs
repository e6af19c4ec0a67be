/*
 * Shows a checkout web page in a popup and polls it to learn how the payment ended. The
 * constructor loads the URL behind a loading animation and resets the shared transaction record.
 * After navigation finishes, a repeating five-second timer starts, and each tick reads the web
 * view's current address on the UI thread. When that address contains "Completed" or
 * "TransactionCancelled", its query values go into shared static state, the paid flag is set, the
 * timer is torn down and the popup closes.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Views;
using ObdeVio.Data;
using ObdeVio.DataContractsEshop;
using ObdeVio.Models;
using Mopups.Animations;
using Mopups.Services;
using System.Text.RegularExpressions;

namespace ObdeVio.SheetsAndPopUps;

public partial class CheckOutBottomSheetTab : Mopups.Pages.PopupPage
{
    System.Timers.Timer _timer;
    /// <summary>
    /// Set once teardown has begun, so the timer is disposed and the popup popped only once, and so
    /// a later navigation cannot start a new timer.
    /// </summary>
    bool iftimerStopped = false;

    /// <summary>
    /// Holds the most recently constructed popup; each constructor call overwrites it.
    /// </summary>
    public static CheckOutBottomSheetTab instance;
    public CheckOutBottomSheetTab(string _url)
    {
        InitializeComponent();
        skiaAnim.IsAnimationEnabled = true;
        skiaAnim.IsVisible = true;
        webviewSource.IsVisible = false;
        webviewSource.Source = _url;
        instance = this; 
        // A fresh record per checkout, so codes from an earlier payment are not carried into this
        // one.
        AppConstants.VivaTransaction = new VivaTransactionDataContract();
        AppConstants._firebaseAnalytics.Log("screen_view", "CheckOutBottomSheetTab", "screen_name");
        AppConstants.FaceBookAnalytics.LogEventAsync(FacebookAppEventFactory.CreateScreenViewEvent("CheckOutBottomSheetTab"));
    }

    private void OnTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        try
        {
            // Timers.Timer raises Elapsed off the UI thread, and the web view must be queried on
            // it, so the work is dispatched; LoadHtml handles its own exceptions.
            Dispatcher.Dispatch(async () => await LoadHtml());
        }
        catch (Exception ex)
        {

        }
    }

    public async Task<bool> LoadHtml()
    {
        try
        {
            // The JavaScript result is the page's current URL, which carries the outcome in its
            // path and query.
            string HtmlSource = await webviewSource.EvaluateJavaScriptAsync("window.location.href");
            string body = HtmlSource;
            if (string.IsNullOrEmpty(body))
            {
                return false;
            }
            if (body.Contains("Completed"))
            {
                Regex ReOrderCode = new Regex(@"[?&]s=([^&#]*)");
				// Each match includes the leading ? or & plus "s=", so Substring(3) keeps only the
				// value: "&s=123" gives "123". With several matches the last one wins.
				foreach (Match match in ReOrderCode.Matches(body))
				{
					string c = match.ToString();
					AppConstants.VivaTransaction.OrderCode = match.ToString().Substring(3);

                }          
                Regex OrderCodeTransaction = new Regex(@"[?&]t=([^&#]*)");
				foreach (Match match in OrderCodeTransaction.Matches(body))
				{
                    string c = match.ToString();
                    AppConstants.VivaTransaction.customerTrns = match.ToString().Substring(3);

                }
				AppConstants.IfOrderVivaPayed = true;
                // A tick queued before the stop can still run, and this check keeps it from
                // disposing and popping a second time.
                if (iftimerStopped is false)
                {
                    iftimerStopped = true;
                    _timer.Elapsed -= OnTimerElapsed;
                    _timer.Stop();
                    _timer.Dispose();
                    MopupService.Instance.PopAsync(true);
                }
                return true; ;
            }
            // Reached only when "Completed" is absent, so a URL containing both counts as
            // completed.
            if (body.Contains("TransactionCancelled"))
            {
                AppConstants.IfOrderVivaPayed = false;
                Regex ReOrderCode = new Regex(@"[?&]s=([^&#]*)");
                foreach (Match match in ReOrderCode.Matches(body))
                {
                    string c = match.ToString();
                    AppConstants.VivaTransaction.OrderCode = match.ToString().Substring(3);

                }
                Regex PaymentFailedCodeTransaction = new Regex(@"[?&]eventId=([^&#]*)");
                foreach (Match match in PaymentFailedCodeTransaction.Matches(body))
                {

                    string c = match.ToString();
                    // "?eventId=" and "&eventId=" are both nine characters, so Substring(9) leaves
                    // just the id.
                    AppConstants.VivaEventId = match.ToString().Substring(9);

                }
				AppConstants.IfOrderVivaPayed = false;
                if (iftimerStopped is false)
                {
                    iftimerStopped = true;
                    _timer.Elapsed -= OnTimerElapsed;
                    _timer.Stop();
                    _timer.Dispose();
                    MopupService.Instance.PopAsync(true);
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            return false;
        }
    }

    
    private void loadFinished(object sender, WebNavigatedEventArgs e)
    {
        try
        {
            skiaAnim.IsVisible = false;
            skiaAnim.IsAnimationEnabled = false;
            webviewSource.IsVisible = true;
            // WebView raises Navigated for every page load, including redirects, so only the first
            // one creates the timer.
            if (_timer != null || iftimerStopped)
            {
                return;
            }
            // Interval is 5000 ms; with AutoReset true it keeps firing until stopped.
            _timer = new System.Timers.Timer(5000);
            _timer.Elapsed += OnTimerElapsed;
            _timer.AutoReset = true;
            _timer.Enabled = true;
            _timer.Start();
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Converts the pixel height to device-independent units, then takes 80 percent: 2400 px at
    /// density 3 gives 800, then 640. Returns 800 if reading the display fails.
    /// </summary>
    private double GetEightyFivePercentOfScreenHeight()
    {
        try
        {
            double screenHeightInDeviceUnits = DeviceDisplay.MainDisplayInfo.Height;
            double screenDensity = DeviceDisplay.MainDisplayInfo.Density;
            double screenHeight = screenHeightInDeviceUnits / screenDensity;
            double popupHeight = screenHeight * 0.8;
            return popupHeight;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            return 800;
        }
    }
    private void PopupPage_SizeChanged(object sender, EventArgs e)
    {
        try
        {
            FilterBorder.HeightRequest = GetEightyFivePercentOfScreenHeight();
        }
        catch (Exception ex)
        {
        }
    }
    protected override void OnDisappearingAnimationBegin()
    {
        base.OnDisappearingAnimationBegin();
        try
        {
            // Setting the flag first stops any queued tick in LoadHtml from running its own
            // teardown and pop.
            iftimerStopped = true;
            _timer.Elapsed -= OnTimerElapsed;
            _timer.Stop();
            _timer.Dispose();
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }

        
    }
}
