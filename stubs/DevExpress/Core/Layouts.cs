// Stand-in for the suite's layouts (DevExpress.Maui.Core: DXStackLayout, DXDockLayout) and its ViewHelper: plain MAUI layouts;
// a dock layout places each child at its Dock side, in order, the last one filling the rest when StretchLastItem.
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;

namespace DevExpress.Maui.Core
{
    public enum Dock { Left, Top, Right, Bottom }

    public class DXStackLayout : StackLayout { }

    public class DXDockLayout : Grid
    {
        public static readonly BindableProperty DockProperty = BindableProperty.CreateAttached("Dock", typeof(Dock), typeof(DXDockLayout), Dock.Left);
        public static Dock GetDock(BindableObject view) => (Dock)view.GetValue(DockProperty);
        public static void SetDock(BindableObject view, Dock value) => view.SetValue(DockProperty, value);
        public bool StretchLastItem { get; set; } = true;

        /// <summary>Left-docked children in columns from the left, Right-docked ones from the right, a filling column between
        /// (the last child's, when StretchLastItem).</summary>
        protected override Microsoft.Maui.Graphics.Size MeasureOverride(double widthConstraint, double heightConstraint)
        {
            var views = Children.OfType<View>().ToList();
            var left = views.Where(v => GetDock(v) != Dock.Right).ToList();
            var right = views.Where(v => GetDock(v) == Dock.Right).Reverse().ToList();
            ColumnDefinitions.Clear();
            for (int i = 0; i < left.Count + right.Count + 1; i++) ColumnDefinitions.Add(new ColumnDefinition(i == left.Count ? GridLength.Star : GridLength.Auto));
            for (int i = 0; i < left.Count; i++) Grid.SetColumn((BindableObject)left[i], i);
            for (int i = 0; i < right.Count; i++) Grid.SetColumn((BindableObject)right[i], ColumnDefinitions.Count - 1 - i);
            if (StretchLastItem && views.Count > 0) Grid.SetColumn((BindableObject)views[^1], left.Count);
            return base.MeasureOverride(widthConstraint, heightConstraint);
        }
    }
}

namespace DevExpress.Maui.Core.Internal
{
    public static class VisualElementHandlerExtensions
    {
        /// <summary>The element's handler with its Android view: the suite's own handler (made in the running app's context), else a host.</summary>
        public static IPlatformViewHandler ToHandler(this VisualElement element)
        {
            if (element.Handler is IPlatformViewHandler handler) return handler;
            var context = Application.Current?.Handler?.MauiContext;
            return context != null && DevExpressHandlers.Handlers.ContainsKey(element.GetType())
                ? (IPlatformViewHandler)Microsoft.Maui.Platform.ElementExtensions.ToHandler(element, context) : ViewHelper.ToHandler(element);
        }
    }

    public static class ViewHelper
    {
        /// <summary>Gives the element a handler with an Android host view (the renderer shows the element itself).</summary>
        public static IPlatformViewHandler ToHandler(VisualElement element)
        {
            var handler = new HostViewHandler();
            element.Handler = handler;
            return handler;
        }

        sealed class HostViewHandler : ViewHandler<IView, Microsoft.Maui.Platform.MauiViewHost>, IPlatformViewHandler
        {
            public HostViewHandler() : base(ViewMapper) { }
            protected override Microsoft.Maui.Platform.MauiViewHost CreatePlatformView() => new(global::Android.App.Application.Context, (VisualElement)VirtualView);
            global::Android.Views.View IPlatformViewHandler.PlatformView => PlatformView;
        }
    }
}
