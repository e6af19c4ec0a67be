// Stand-in for the device-level Android classes that the app calls: the activity's window (flags and
// status bar colour kept), colours, the secure settings, the content resolver and the home-screen
// widget manager (which keeps the widgets placed on the home screen and the views they were given).
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags { Fullscreen = 0x400, Secure = 0x2000 }

    public partial class Window : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; private set; }
        public Android.Graphics.Color StatusBarColor { get; private set; }
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);
        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
        public void SetStatusBarColor(Android.Graphics.Color color) => StatusBarColor = color;
    }
}

namespace Android.App
{
    public partial class Activity
    {
        public Android.Views.Window Window { get; } = new Android.Views.Window();
    }
}

namespace Android.Graphics
{
    public partial struct Color
    {
        public Color(byte r, byte g, byte b, byte a = 255) : this((a << 24) | (r << 16) | (g << 8) | b) { }

        /// <summary>#RRGGBB or #AARRGGBB.</summary>
        public static Color ParseColor(string colorString)
        {
            var hex = colorString.TrimStart('#');
            var value = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return new Color((int)(hex.Length == 6 ? 0xFF000000 | value : value));
        }

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Black => new Color(unchecked((int)0xFF000000));
    }
}

namespace Android.Content
{
    public partial class ContentResolver : Java.Lang.Object { }

    public partial class Context
    {
        public virtual ContentResolver ContentResolver { get; } = new ContentResolver();
    }
}

namespace Android.Provider
{
    public static partial class Settings
    {
        public static partial class Secure
        {
            public const string AndroidId = "android_id";
            /// <summary>This device's id: fixed for the device, like Android's.</summary>
            public static string GetString(ContentResolver resolver, string name) => name == AndroidId ? "0b5e71d0a1c3f2e4" : null;
        }
    }
}

namespace Android.Appwidget
{
    public partial class AppWidgetManager : Java.Lang.Object
    {
        static readonly AppWidgetManager instance = new AppWidgetManager();
        readonly List<(int id, string provider)> placed = new();
        public Dictionary<int, Android.Widget.RemoteViews> Views { get; } = new();

        public static AppWidgetManager GetInstance(Context context) => instance;

        /// <summary>What the launcher does when the user puts a widget of that provider on the home screen.</summary>
        public int Place(Java.Lang.Class provider)
        {
            var id = placed.Count + 1;
            placed.Add((id, provider.Name));
            return id;
        }

        public int[] GetAppWidgetIds(ComponentName provider) => placed.FindAll(p => p.provider == provider.Class.Name).ConvertAll(p => p.id).ToArray();

        public void UpdateAppWidget(int appWidgetId, Android.Widget.RemoteViews views) => Views[appWidgetId] = views;
    }
}

namespace Android.Widget
{
    public partial class EditText : Android.Views.View
    {
        public EditText(Context context) : base(context) { }
    }

    /// <summary>The views of a home-screen widget: keeps the texts, images and taps set on each view id.</summary>
    public partial class RemoteViews : Java.Lang.Object
    {
        public RemoteViews(string packageName, int layoutId) { PackageName = packageName; LayoutId = layoutId; }
        public string PackageName { get; }
        public int LayoutId { get; }
        public Dictionary<int, string> Texts { get; } = new();
        public void SetTextViewText(int viewId, Java.Lang.ICharSequence text) => Texts[viewId] = text?.ToString();
        public void SetTextViewText(int viewId, string text) => Texts[viewId] = text;
    }
}

namespace Java.Lang
{
    public partial interface ICharSequence : Android.Runtime.IJavaObject { }
}
