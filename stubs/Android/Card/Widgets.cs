// Stand-in for the Android classes behind the app's home-screen widgets: the broadcast receiver that an
// AppWidgetProvider is, with the update callback the launcher raises, and the context's package name.
using Android.Appwidget;

namespace Android.Content
{
    public partial class Context
    {
        public virtual string PackageName => Microsoft.Maui.ApplicationModel.AppInfo.Current.PackageName;
    }

    public abstract partial class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}

namespace Android.Appwidget
{
    public partial class AppWidgetManager
    {
        public const string ActionAppwidgetUpdate = "android.appwidget.action.APPWIDGET_UPDATE";
    }

    /// <summary>A widget provider: an update broadcast for its placed widgets calls OnUpdate with their ids.</summary>
    public partial class AppWidgetProvider : Android.Content.BroadcastReceiver
    {
        public override void OnReceive(Android.Content.Context context, Android.Content.Intent intent)
        {
            if (intent?.Action != AppWidgetManager.ActionAppwidgetUpdate) return;
            var manager = AppWidgetManager.GetInstance(context);
            OnUpdate(context, manager, manager.GetAppWidgetIds(new Android.Content.ComponentName(context, Java.Lang.Class.FromType(GetType()))));
        }

        public virtual void OnUpdate(Android.Content.Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds) { }
    }
}
