// Part of the host: it plays the Android system for the app. It creates MainApplication (which builds
// MauiProgram.CreateMauiApp()), places the app's home-screen widgets, then MainActivity with a launch intent
// (the launcher's, or a tapped notification's extras), raises the lifecycle events, delivers app links and
// notification intents, and does what a user's tap, typing and Back do.
using System.Reflection;
using Android.Appwidget;
using Android.Content;
using Android.OS;
using Android.Runtime;
using DevExpress.Maui.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace ObdeVio.Host;

public sealed class AndroidSystem
{
    public static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(700);
    public static readonly TimeSpan Limit = TimeSpan.FromSeconds(20);

    public MainApplication Application { get; private set; }
    public MainActivity Activity { get; private set; }
    public TextRenderer Renderer { get; } = new TextRenderer();

    /// <summary>The popups and sheets shown over the page, bottom first (the packages' stacks).</summary>
    public static Func<IEnumerable<Element>> Overlays = () =>
        (Plugin.Maui.BottomSheet.Navigation.BottomSheetNavigationService.Current?.NavigationStack.Cast<Element>() ?? Enumerable.Empty<Element>())
        .Concat(Mopups.Services.MopupService.Instance.PopupStack)
        .Concat(DevExpress.Maui.Controls.DXPopup.OpenPopups);

    public Microsoft.Maui.Controls.Application App => (Microsoft.Maui.Controls.Application)Application.Application;
    public Window Window => (Window)Activity.MauiWindow;

    /// <summary>Starts the app as Android does, then lets it settle; with extras, as a tapped notification starts it.</summary>
    public void Start(Action<string> firstScreen = null, IDictionary<string, string> launchExtras = null)
    {
        MainLooper.Prepare();
        Application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
        Application.OnCreate();
        PlaceWidgets();
        Activity = new MainActivity { Intent = IntentOf(launchExtras ?? new Dictionary<string, string>(), "android.intent.action.MAIN") };
        Activity.PerformCreate(null);
        PlatformViews.Context = Activity.MauiContext;
        Activity.PerformResume();
        firstScreen?.Invoke(Renderer.Render(Window.Page));
        Settle();
    }

    /// <summary>The app's widgets on the home screen, as a user who added them: the launcher gives each its id and sends
    /// its provider the update broadcast (once a process: they stay placed).</summary>
    void PlaceWidgets()
    {
        var manager = AppWidgetManager.GetInstance(Application);
        foreach (var provider in new AppWidgetProvider[] { new ObdeVio.Platforms.Android.WidgetProvider(), new ObdeVio.Platforms.Android.WidgetProviderSmall() })
        {
            var type = Java.Lang.Class.FromType(provider.GetType());
            if (manager.GetAppWidgetIds(new ComponentName(Application, type)).Length > 0) continue;
            manager.Place(type);
            provider.OnReceive(Application, new Intent(AppWidgetManager.ActionAppwidgetUpdate));
        }
    }

    /// <summary>The home screen's widgets as they read now: the texts of each one's views.</summary>
    public string Widgets() => string.Concat(AppWidgetManager.GetInstance(Application).Views.OrderBy(w => w.Key)
        .Select(w => $"-- widget {w.Key}: {string.Join(" | ", w.Value.Texts.Values.Where(t => !string.IsNullOrEmpty(t)))}{Environment.NewLine}"));

    Page shown;

    /// <summary>Runs the main thread until it is quiet; shows the page that is now current as Android would
    /// (the shell's tab page is made when its tab is first shown; a page appears when it comes on screen).</summary>
    public void Settle()
    {
        for (var round = 0; round < 20; round++)
        {
            MainLooper.RunUntilIdle(Quiet, Limit);
            if (!ShowCurrentPage()) return;
        }
    }

    /// <summary>Makes the shell's current tab page and lets the page now on screen appear; false if nothing changed.</summary>
    bool ShowCurrentPage()
    {
        if (Window?.Page is Shell shell && shell.CurrentItem?.CurrentItem?.CurrentItem is ShellContent content)
            ((IShellContentController)content).GetOrCreateContent();
        var visible = CurrentPage;
        if (visible == shown) return false;
        shown?.SendDisappearing();
        shown = visible;
        visible?.SendAppearing();
        return true;
    }

    public bool WaitFor(Func<bool> condition, TimeSpan? timeout = null) => MainLooper.RunUntil(() => { ShowCurrentPage(); return condition(); }, timeout ?? Limit);

    /// <summary>The page the user sees: the shell's current page, or the window's page.</summary>
    public Page CurrentPage
    {
        get
        {
            var page = Window.Page;
            if (page is Shell shell) page = shell.CurrentPage ?? page;
            var modal = page?.Navigation.ModalStack.LastOrDefault();
            return modal ?? page;
        }
    }

    /// <summary>What is on top: the last popup or sheet, else the current page (also under a popup that lets the page be touched).</summary>
    public Element Top => Overlays().LastOrDefault() is { } top && !(top is DXPopup popup && popup.OpenMode == PopupOpenMode.InteractWithContent) ? top : CurrentPage;

    public string Show()
    {
        var text = Renderer.Render(Top);
        return Window.Page is Shell shell && Top == CurrentPage
            ? text + "-- tabs: " + string.Join(" | ", shell.Items.SelectMany(i => i.Items).Select(t => t == shell.CurrentItem?.CurrentItem ? $"[{t.Title}]" : t.Title)) + Environment.NewLine
            : text;
    }

    public void Tap(string nameOrText)
    {
        if (Top == CurrentPage && Window.Page is Shell shell && shell.Items.SelectMany(i => i.Items).FirstOrDefault(t => t.Title == nameOrText) is ShellSection tab)
        {
            shell.CurrentItem = tab;
            Settle();
            return;
        }
        Renderer.Render(Top);
        var (element, item, itemsView) = Renderer.Find(nameOrText, Reacts);
        if (element == null) throw new InvalidOperationException($"nothing named or showing '{nameOrText}'");
        Invoke(element, item, itemsView);
        Settle();
    }

    public void Type(string name, string text)
    {
        Renderer.Render(Top);
        var (element, _, _) = Renderer.Find(name);
        switch (element)
        {
            case View view when PlatformViews.Type(view, text): break;
            case SearchBar search:
                search.Text = text;
                ((ISearchBarController)search).OnSearchButtonPressed();
                break;
            case Entry entry:
                entry.Text = text;
                entry.SendCompleted();
                break;
            case InputView input:
                input.Text = text;
                break;
            case null:
                throw new InvalidOperationException($"nothing named '{name}'");
            default:
                var property = element.GetType().GetProperty("Text", typeof(string)) ?? throw new InvalidOperationException($"'{name}' takes no text");
                property.SetValue(element, text);
                break;
        }
        Settle();
    }

    /// <summary>Android's Back: the top popup or sheet first, then the page and the shell.</summary>
    public bool Back()
    {
        var overlay = Overlays().LastOrDefault();
        var handled = overlay switch
        {
            Mopups.Pages.PopupPage => BackToPopups(),
            Plugin.Maui.BottomSheet.BottomSheet sheet => CloseSheet(sheet),
            DevExpress.Maui.Controls.DXPopup dxPopup => ClosePopup(dxPopup),
            _ => Activity.SendBackPressed(),
        };
        Settle();
        return handled;
    }

    static bool BackToPopups()
    {
        _ = Mopups.Services.MopupService.Instance.SendBackButtonPressed();
        return true;
    }

    static bool CloseSheet(Plugin.Maui.BottomSheet.BottomSheet sheet)
    {
        sheet.Cancel(Plugin.Maui.BottomSheet.CloseActionType.HardwareBackButton);
        return true;
    }

    static bool ClosePopup(DevExpress.Maui.Controls.DXPopup popup)
    {
        popup.IsOpen = false;
        return true;
    }

    public void OpenUri(string uri)
    {
        App.SendOnAppLinkRequestReceived(new Uri(uri));
        Settle();
    }

    /// <summary>A tapped notification: Android hands the activity a new intent with the extras.</summary>
    public void DeliverIntent(IDictionary<string, string> extras)
    {
        Activity.PerformNewIntent(IntentOf(extras, "android.intent.action.VIEW"));
        Settle();
    }

    /// <summary>An intent with those extras (numbers as int extras); action_name, else the given action, is its action.</summary>
    static Intent IntentOf(IDictionary<string, string> extras, string action)
    {
        var intent = new Intent(extras.TryGetValue("action_name", out var named) ? named : action);
        foreach (var (key, value) in extras.Where(e => e.Key != "action_name"))
            if (int.TryParse(value, out var number)) intent.PutExtra(key, number); else intent.PutExtra(key, value);
        return intent;
    }

    static void Invoke(Element element, object item, Element itemsView)
    {
        for (var current = element; current != null && current != itemsView; current = current.Parent)
            if (Cover(current) is { } cover && TryTap(cover) || TryTap(current)) return;
        if (itemsView != null && item != null)
        {
            if (PlatformViews.Pick(itemsView, item)) return;
            var selected = itemsView.GetType().GetProperty("SelectedItem");
            if (selected != null) { selected.SetValue(itemsView, item); return; }
        }
        throw new InvalidOperationException($"'{element}' does not react to a tap");
    }

    /// <summary>A view drawn after this one over its whole grid cell lies over it and takes a tap aimed at it (a tap layer).</summary>
    static View Cover(Element element) => element is View view && view.Parent is Grid grid
        ? grid.Children.OfType<View>().SkipWhile(c => c != view).Skip(1).LastOrDefault(c => c.IsVisible && !c.InputTransparent
            && Grid.GetRow(c) == Grid.GetRow(view) && Grid.GetColumn(c) == Grid.GetColumn(view) && c.GestureRecognizers.OfType<TapGestureRecognizer>().Any()
            && c.HorizontalOptions.Alignment == Microsoft.Maui.Controls.LayoutAlignment.Fill && c.VerticalOptions.Alignment == Microsoft.Maui.Controls.LayoutAlignment.Fill)
        : null;

    /// <summary>Whether a tap on the element does something: it or a parent up to its list reacts, or its list selects it.</summary>
    static bool Reacts(Element element, Element itemsView)
    {
        for (var current = element; current != null && current != itemsView; current = current.Parent)
            if (TextRenderer.IsTappable(current) || current is CheckBox or Switch or RadioButton || Cover(current) != null) return true;
        return itemsView != null;
    }

    static bool TryTap(Element element)
    {
        if (PlatformViews.Tap(element, Cover)) return true;
        switch (element)
        {
            case Button button: button.SendClicked(); return true;
            case ImageButton image: ((IButtonController)image).SendClicked(); return true;
            case CheckBox check: check.IsChecked = !check.IsChecked; return true;
            case Switch toggle: toggle.IsToggled = !toggle.IsToggled; return true;
            case RadioButton radio: radio.IsChecked = true; return true;
            case Microsoft.Maui.IButton pressable: pressable.Clicked(); return true;
            case Microsoft.Maui.Controls.Maps.Pin pin: pin.SendMarkerClick(); return true;   // a touch on the map's marker
            case SearchBar search: PlatformViews.Focus(search); return true;   // a tap focuses it, as the keyboard comes up
        }
        if (element is View view)
        {
            var tap = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            if (tap != null)
            {
                typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic)!
                    .Invoke(tap, new object[] { view, null });
                return true;
            }
            foreach (var behavior in view.Behaviors)
                if (behavior.GetType().GetProperty("Command")?.GetValue(behavior) is System.Windows.Input.ICommand command)
                {
                    var parameter = behavior.GetType().GetProperty("CommandParameter")?.GetValue(behavior);
                    if (command.CanExecute(parameter)) command.Execute(parameter);
                    return true;
                }
        }
        return false;
    }
}
