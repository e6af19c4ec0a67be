// Stand-in for the core Android classes (Context, View, Activity, Application, Bundle, Intent):
// a plain device; each object keeps what is set on it.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content
{
    public partial class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public Context() { }
        public Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public virtual Context ApplicationContext => Android.App.Application.Context;
        public virtual Java.Lang.Object GetSystemService(string name) => name == InputMethodService ? new Android.Views.InputMethods.InputMethodManager() : null;
    }

    public partial class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context context, Java.Lang.Class cls) { PackageContext = context; Class = cls; }
        public Context PackageContext { get; }
        public Java.Lang.Class Class { get; }
    }

    public partial class Intent : Java.Lang.Object
    {
        readonly Android.OS.Bundle extras = new();
        public Intent() { }
        public Intent(string action) { Action = action; }
        public string Action { get; set; }
        public Android.OS.Bundle Extras => extras.Size() == 0 ? null : extras;
        public bool HasExtra(string name) => extras.ContainsKey(name);
        public string GetStringExtra(string name) => extras.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => extras.GetInt(name, defaultValue);
        public Intent PutExtra(string name, string value) { extras.PutString(name, value); return this; }
        public Intent PutExtra(string name, int value) { extras.PutInt(name, value); return this; }
    }
}

namespace Android.OS
{
    public partial class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new();
        public int Size() => values.Count;
        public bool ContainsKey(string key) => values.ContainsKey(key);
        public ICollection<string> KeySet() => values.Keys;
        public Java.Lang.Object Get(string key) => values.TryGetValue(key, out var v) ? new Java.Lang.String(v?.ToString()) : null;
        public string GetString(string key) => values.TryGetValue(key, out var v) ? v?.ToString() : null;
        public int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var v) && v is int i ? i : int.TryParse(v?.ToString(), out var p) ? p : defaultValue;
        public void PutString(string key, string value) => values[key] = value;
        public void PutInt(string key, int value) => values[key] = value;
    }
}

namespace Java.Lang
{
    public sealed partial class String : Object
    {
        readonly string value;
        public String(string value) { this.value = value; }
        public override string ToString() => value;
    }
}

namespace Android.App
{
    public partial class Application : Android.Content.Context
    {
        public Application() { }
        public Application(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        /// <summary>The running application's context; set when the host creates the application.</summary>
        public static Android.Content.Context Context { get; set; } = new Android.Content.Context();
        public virtual void OnCreate() { }
    }

    public partial class Activity : Android.Content.Context
    {
        public Activity() { }
        public virtual Android.Content.Intent Intent { get; set; }
        public virtual Android.Views.View CurrentFocus { get; set; }
        public virtual Android.Content.PM.ScreenOrientation RequestedOrientation { get; set; }
        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { }
        protected virtual void OnNewIntent(Android.Content.Intent intent) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        public virtual bool DispatchTouchEvent(Android.Views.MotionEvent ev) => false;
        public virtual void OnBackPressed() { }

        // What the system (the host) calls to move the activity through its lifecycle.
        public void PerformCreate(Android.OS.Bundle savedInstanceState) => OnCreate(savedInstanceState);
        public void PerformNewIntent(Android.Content.Intent intent) => OnNewIntent(intent);
        public void PerformResume() => OnResume();
        public void PerformPause() => OnPause();
    }
}

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        public View(Android.Content.Context context) { Context = context; }
        public View(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public Android.Content.Context Context { get; }
        public virtual Android.OS.IBinder WindowToken => null;
        public virtual void ClearFocus() { }
    }

    public partial class MotionEvent : Java.Lang.Object { }
}

namespace Android.OS
{
    public partial interface IBinder : IJavaObject { }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    public partial class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) => true;
    }
}
