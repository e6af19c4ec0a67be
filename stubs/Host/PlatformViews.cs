// Part of the host: the platform views. As Android does for each view that comes on screen, the host makes the handler
// of every view whose registered handler creates an Android view (the controls suite's editors, the barcode SDK's views),
// through the app's MauiContext; the handler makes the Android view and maps the properties onto it. MAUI's own controls
// have no such handler here and keep being driven by the host (one it focuses gets a handler that takes only the app's
// Unfocus()). A tap or typing on such a view goes through its Android view, so the change comes back through the handler;
// the renderer shows what that view shows.
using DevExpress.Android.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;

namespace ObdeVio.Host;

public static class PlatformViews
{
    /// <summary>The app's MauiContext (the activity's), set when the activity is created.</summary>
    public static IMauiContext Context { get; set; }

    static readonly Dictionary<Type, bool> makesAndroidView = new();

    /// <summary>Makes the element's handler, as Android would on screen, if it has none and its registered handler creates an Android view.</summary>
    public static void Realize(Element element)
    {
        if (Context != null && element is View { Handler: null } view && MakesAndroidView(view.GetType()))
            view.ToHandler(Context);
    }

    static bool MakesAndroidView(Type viewType)
    {
        if (makesAndroidView.TryGetValue(viewType, out var makes)) return makes;
        for (var type = Context.Handlers.GetHandlerType(viewType); type != null && !makes; type = type.BaseType)
            makes = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Microsoft.Maui.Handlers.ViewHandler<,>)
                && typeof(Android.Views.View).IsAssignableFrom(type.GetGenericArguments()[1]);
        return makesAndroidView[viewType] = makes;
    }

    /// <summary>A tap focuses the view; one with no handler gets the host's focus handler, so that the app's Unfocus() reaches the host.</summary>
    public static void Focus(View view)
    {
        view.Handler ??= new FocusHandler();
        ((IView)view).IsFocused = true;
    }

    /// <summary>The handler of a view the host focuses that makes no Android view here: it has no view (so no keyboard to hide)
    /// and takes only the Unfocus command, which takes the focus from the view as Android does.</summary>
    sealed class FocusHandler() : Microsoft.Maui.Handlers.ViewHandler<IView, object>(new PropertyMapper<IView, FocusHandler>(),
        new CommandMapper<IView, FocusHandler> { [nameof(IView.Unfocus)] = (handler, view, args) => view.IsFocused = false })
    {
        protected override object CreatePlatformView() => null;
    }

    static Android.Views.View AndroidView(Element element) => (element as View)?.Handler?.PlatformView as Android.Views.View;

    /// <summary>What the element's Android view shows, or null where it has none the renderer reads.</summary>
    public static string Describe(Element element, string tag) => AndroidView(element) switch
    {
        CheckEdit check => $"[{(check.Value == DXCheckEditValue.Checked ? "x" : check.Value == DXCheckEditValue.Unchecked ? " " : "-")}] {check.Label}{tag}",
        EditBase box => $"<{element.GetType().Name}{tag}: {box.DisplayText}|{(string.IsNullOrEmpty(box.LabelText) ? box.Placeholder : box.LabelText)}>",
        _ => null,
    };

    /// <summary>A tap on the element goes to its Android view where that view takes one and no view covers it (cover: what lies over a view).</summary>
    public static bool Tap(Element element, Func<Element, View> cover)
    {
        var view = AndroidView(element);
        if (view is not (CheckEdit or EditBase or DevExpress.Android.Editors.Chip)) return false;
        for (var up = element; up != null; up = up.Parent)
            if (cover(up) != null) return false;
        return view switch
        {
            CheckEdit check => check.PerformClick(),
            EditBase box => box.PerformClick(),
            DevExpress.Android.Editors.Chip chip => chip.PerformClick(),
            _ => false,
        };
    }

    /// <summary>A tap on an item of a combo box: the box opens its drop-down and the item is picked in the drop-down's list.</summary>
    public static bool Pick(Element itemsView, object item)
    {
        if (AndroidView(itemsView) is not ComboBoxEdit box) return false;
        if (!box.IsDropDownShown) box.PerformClick();
        var list = (box.CollectionViewOwner?.CollectionView as MauiViewHost)?.VirtualView;
        var selected = list?.GetType().GetProperty("SelectedItem");
        if (selected == null) return false;
        selected.SetValue(list, item);
        return true;
    }

    /// <summary>Typing into the element's Android view: a tap into its box, the text, then the keyboard's action key.</summary>
    public static bool Type(Element element, string text)
    {
        switch (AndroidView(element))
        {
            case AutoCompleteEdit auto:
                auto.Type(text);
                return true;
            case ItemsEditBase:
                return false;
            case TextEditBase box:
                box.PerformClick();
                box.Text = text;
                box.PerformEditorAction();
                return true;
            case NumericEdit number:
                number.PerformClick();
                number.Text = text;
                number.PerformEditorAction();
                return true;
        }
        return false;
    }
}
