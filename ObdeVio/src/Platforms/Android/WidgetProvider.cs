/*
 * Draws the large home-screen widget from the BririLor card kept in SecureStorage. OnUpdate passes
 * each widget id to UpdateWidget, which reads the card through KeptCard, fills a RemoteViews built
 * from widget_layout and pushes it to that id. With no card kept, only the card-number view is
 * set, to a prompt to log in.
 */
using Android.Appwidget;
using Android.Content;
using Android.Widget;
using ObdeVio.Models;

namespace ObdeVio.Platforms.Android;

/// <summary>The BririLor card on the home screen: the card's data that BririLorPage keeps in SecureStorage ("BririLorForPoints").</summary>
public class WidgetProvider : AppWidgetProvider
{
    public override void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds)
    {
        foreach (var widgetId in appWidgetIds)
            UpdateWidget(context, appWidgetManager, widgetId);
    }

    public static void UpdateWidget(Context context, AppWidgetManager appWidgetManager, int widgetId)
    {
        var views = new RemoteViews(context.PackageName, Resource.Layout.widget_layout);
        var card = KeptCard();
        if (card == null)
        {
            views.SetTextViewText(Resource.Id.widget_card_number, "Συνδεθείτε στην BririLor");
        }
        else
        {
            views.SetTextViewText(Resource.Id.widget_card_number, card.CustomerID);
            views.SetTextViewText(Resource.Id.widget_name, $"{card.FirstName} {card.LastName}".Trim());
            views.SetTextViewText(Resource.Id.widget_points, $"Πόντοι κάρτας: {card.CurrentPoints}");
            // Blank when NeededPoints is null or empty; otherwise a value such as "120" reads as
            // 120 points missing.
            views.SetTextViewText(Resource.Id.widget_needed_points, string.IsNullOrEmpty(card.NeededPoints) ? "" : $"Σας λείπουν {card.NeededPoints} πόντοι");
            views.SetTextViewText(Resource.Id.widget_evoucher, card.IsCustomerEnable ? $"E-voucher: {card.EVoucher}€" : "");
            views.SetTextViewText(Resource.Id.widget_updated, card.DravolioUpdated);
        }
        appWidgetManager.UpdateAppWidget(widgetId, views);
    }

    /// <summary>The card kept on the device, or null when none is kept.</summary>
    internal static BririLorProfile KeptCard()
    {
        var card = Services.Singleton<Services.JSonHandler>.Instance.Deserialize<BririLorProfile>(SecureStorage.GetAsync("BririLorForPoints").Result);
        // Deserialize returns null for missing or empty text, and a card whose CustomerID is empty
        // also counts as none, so callers only test for null.
        return string.IsNullOrEmpty(card?.CustomerID) ? null : card;
    }
}
