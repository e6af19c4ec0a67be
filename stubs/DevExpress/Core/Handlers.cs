// Stand-in for the suite's handler base and helpers (DevExpress.Maui.Core.Internal: DXViewHandler, Locker, MauiReflection):
// a MAUI ViewHandler over an Android view stand-in; property changes reach UpdateValue as in MAUI.
using System;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;

namespace DevExpress.Maui.Core.Internal
{
    public abstract class DXViewHandler<TVirtualView, TPlatformView> : ViewHandler<TVirtualView, TPlatformView>, IPlatformViewHandler
        where TVirtualView : class, IView
        where TPlatformView : global::Android.Views.View
    {
        public static readonly IPropertyMapper<IView, IViewHandler> DXViewMapper = new PropertyMapper<IView, IViewHandler>(ViewMapper);

        protected DXViewHandler() : this(DXViewMapper) { }
        protected DXViewHandler(IPropertyMapper mapper, CommandMapper commandMapper = null) : base(mapper, commandMapper) { }

        /// <summary>The Android context the views are made in (the running application's).</summary>
        public global::Android.Content.Context Context => (MauiContext?.Services.GetService(typeof(global::Android.Content.Context)) as global::Android.Content.Context) ?? global::Android.App.Application.Context;

        protected abstract TPlatformView CreateNativeView();
        protected virtual void Setup(TPlatformView platformView) { }
        protected virtual void UpdateAll() { }
        protected bool IsPlatformViewDisposed() => ((IElementHandler)this).PlatformView == null;
        protected TVirtualView Element => VirtualView;
        global::Android.Views.View IPlatformViewHandler.PlatformView => Control;
        protected TPlatformView Control => ((IElementHandler)this).PlatformView as TPlatformView;
        protected bool IsUpdateOnThemeChanged { get; set; }
        protected bool TryGetPlatformView(out TPlatformView platformView) => (platformView = Control) != null;
        protected virtual void BeforeInvalidateView() { }
        protected virtual void AfterInvalidateView() { }

        protected override TPlatformView CreatePlatformView()
        {
            var view = CreateNativeView();
            Setup(view);
            return view;
        }
    }

    /// <summary>Guards an action against re-entry (a value set from the native view must not be sent back to it).</summary>
    public class Locker
    {
        int count;
        public bool IsLocked => count > 0;
        public void Lock() => count++;
        public void Unlock() => count--;
        public void DoLockedAction(Action action) { count++; try { action(); } finally { count--; } }
        public void DoIfNotLocked(Action action) { if (!IsLocked) action(); }
        public void DoLockedActionIfNotLocked(Action action) { if (!IsLocked) DoLockedAction(action); }
        /// <summary>Runs the action once on the dispatcher; further requests before it runs are dropped.</summary>
        public void DispatchLockedActionIfNotLocked(Microsoft.Maui.Dispatching.IDispatcher dispatcher, Action action)
        {
            if (IsLocked) return;
            count++;
            dispatcher.Dispatch(() => { count--; action(); });
        }
    }

    public static class ThreadUtils
    {
        /// <summary>Runs the action now (the handlers call it on the UI thread).</summary>
        public static void RunSafe(Action action) => action();
    }

    public static class MauiReflection
    {
        public static class VisualElement
        {
            /// <summary>The native view's size changed: the virtual view measures anew.</summary>
            public static void PlatformSizeChanged(IView view) => view?.InvalidateMeasure();
        }
        public static class Element
        {
            static readonly Type specificityType = typeof(Microsoft.Maui.Controls.BindableObject).Assembly.GetType("Microsoft.Maui.Controls.SetterSpecificity");
            static readonly System.Reflection.MethodInfo setValueWithSpecificity = typeof(Microsoft.Maui.Controls.BindableObject).GetMethod("SetValue",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, new[] { typeof(Microsoft.Maui.Controls.BindableProperty), typeof(object), specificityType });
            static readonly object defaultValueSpecificity = specificityType.GetField("DefaultValue").GetValue(null);
            /// <summary>A value the control gives itself: while the app has set none, it stays below any the app (or a style) sets and the property stays unset.</summary>
            public static void SetValueFromRenderer(Microsoft.Maui.Controls.BindableObject element, Microsoft.Maui.Controls.BindableProperty property, object value)
            {
                if (element.IsSet(property)) element.SetValue(property, value);
                else setValueWithSpecificity.Invoke(element, new[] { property, value, defaultValueSpecificity });
            }
        }
        public static class IElementController
        {
            public static void SetValueFromRenderer(object element, Microsoft.Maui.Controls.BindableProperty property, object value) => ((Microsoft.Maui.Controls.BindableObject)element).SetValue(property, value);
        }
    }
}
