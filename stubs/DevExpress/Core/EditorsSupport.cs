// Stand-in for the suite's helpers that its editors handlers call (DevExpress.Maui.Core.Internal and .Android.Internal:
// ImageConverter, ContextUtils, InputHelper, DisplayTextHelper, focus services, MAUI's internal members reached by reflection).
using System;
using System.Reflection;
using System.Threading.Tasks;
using DevExpress.Maui.Core.Android.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using ADrawable = global::Android.Graphics.Drawables.Drawable;

namespace DevExpress.Maui.Core.Internal
{
    public static class MauiInternals
    {
        static readonly BindablePropertyKey isFocusedPropertyKey = (BindablePropertyKey)typeof(VisualElement)
            .GetField("IsFocusedPropertyKey", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
        extension(VisualElement)
        {
            /// <summary>MAUI's key of the read-only IsFocused property.</summary>
            public static BindablePropertyKey IsFocusedPropertyKey => isFocusedPropertyKey;
        }
        extension(Element element)
        {
            public Element RealParent => element.Parent;
        }
    }

    public static class ElementTreeExtensions
    {
        /// <summary>The focused view changed: MAUI raises Focused/Unfocused from IsFocused, nothing more to do here.</summary>
        public static void UpdateFocusForView(this IServiceProvider services, VisualElement view) { }

        /// <summary>The native views of the element's visual tree, the element's own first.</summary>
        public static System.Collections.Generic.IEnumerable<global::Android.Views.View> GetPlatformChildrenInTree(this Element element)
        {
            if (element is Microsoft.Maui.IElement { Handler.PlatformView: global::Android.Views.View native }) yield return native;
            if (element is not Microsoft.Maui.IVisualTreeElement tree) yield break;
            foreach (var child in tree.GetVisualChildren())
                if (child is Element e)
                    foreach (var view in e.GetPlatformChildrenInTree()) yield return view;
        }
    }

    public static class InputHelper
    {
        /// <summary>Shows the soft keyboard for the view's native editor.</summary>
        public static void ShowKeyboardOnAndroid(VisualElement view)
        {
            if (view.Handler?.PlatformView is global::Android.Views.View native
                && native.Context.GetSystemService(global::Android.Content.Context.InputMethodService) is global::Android.Views.InputMethods.InputMethodManager imm)
                imm.ShowSoftInput(native, global::Android.Views.InputMethods.ShowFlags.Implicit);
        }
    }

    public class DisplayTextHelper
    {
        public static DisplayTextHelper Instance { get; } = new();
        /// <summary>The text through a .NET format ("{0:...}" or a bare format string).</summary>
        public string GetDisplayText(string format, object value)
        {
            if (string.IsNullOrEmpty(format)) return value?.ToString() ?? string.Empty;
            try { return format.Contains('{') ? string.Format(format, value) : string.Format("{0:" + format + "}", value); }
            catch (FormatException) { return value?.ToString() ?? string.Empty; }
        }
    }
}

namespace DevExpress.Maui.Core.Android.Internal
{
    public static class ImageConverter
    {
        public static Task<ADrawable> ToPlatformImageAsync(ImageSource source) => source.ToPlatformImageAsync();
        /// <summary>Makes the drawable and hands it on (on the dispatcher when made later).</summary>
        public static async Task SetPlatformImageAsync(IDispatcher dispatcher, ImageSource source, Action<ADrawable> assign)
        {
            var task = ToPlatformImageAsync(source);
            if (task.IsCompleted) { assign(task.Result); return; }
            var drawable = await task;
            dispatcher.Dispatch(() => assign(drawable));
        }
    }

    public static class ContextUtils
    {
        /// <summary>Device-independent units as pixels.</summary>
        public static float DXToPixels(this global::Android.Content.Context context, double value) => (float)(value * context.Resources.DisplayMetrics.Density);
        /// <summary>The activity the context belongs to (none for the application's context).</summary>
        public static global::Android.Content.Context GetActivity(this global::Android.Content.Context context)
            => context as global::Android.App.Activity;
    }
}

namespace DevExpress.Maui.Controls.Android.Internal
{
    public static class ToNativeConvertersShared
    {
        public static DevExpress.Android.Editors.DXIconVisibility ToAndroid(this DevExpress.Maui.Core.IconVisibility visibility) => visibility switch
        {
            DevExpress.Maui.Core.IconVisibility.Always => DevExpress.Android.Editors.DXIconVisibility.Always,
            DevExpress.Maui.Core.IconVisibility.Never => DevExpress.Android.Editors.DXIconVisibility.Never,
            _ => DevExpress.Android.Editors.DXIconVisibility.Auto,
        };
    }
}
