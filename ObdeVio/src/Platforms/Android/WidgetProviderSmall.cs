/*
 * Draws the small home-screen widget from widget_layout_small with just the card number and
 * points, reading the card through WidgetProvider.KeptCard; OnUpdate hands each widget id to
 * UpdateWidget.
 */
using Android.Appwidget;
using Android.Content;
using Android.Widget;

namespace ObdeVio.Platforms.Android;

/// <summary>The small BririLor card widget: card number and points, from the card kept in SecureStorage.</summary>
public class WidgetProviderSmall : AppWidgetProvider
{
    public override void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds)
    {
        foreach (var widgetId in appWidgetIds)
            UpdateWidget(context, appWidgetManager, widgetId);
    }

    public static void UpdateWidget(Context context, AppWidgetManager appWidgetManager, int widgetId)
    {
        var views = new RemoteViews(context.PackageName, Resource.Layout.widget_layout_small);
        var card = WidgetProvider.KeptCard();
        // With no card kept, the number view shows the log-in prompt and the points view is
        // blanked.
        views.SetTextViewText(Resource.Id.widget_card_number, card?.CustomerID ?? "Συνδεθείτε στην BririLor");
        views.SetTextViewText(Resource.Id.widget_points, card == null ? "" : card.CurrentPoints.ToString());
        appWidgetManager.UpdateAppWidget(widgetId, views);
    }
}
