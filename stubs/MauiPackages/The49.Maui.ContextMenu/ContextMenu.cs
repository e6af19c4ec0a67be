// Stands in for The49.Maui.ContextMenu: a menu of actions attached to a view (ContextMenu.Menu, a
// template made for the view's item). Android shows it on a long press, or on a tap with
// ShowMenuOnClick; here the host asks Open for it and Click runs a chosen action.
using System.Windows.Input;
using Microsoft.Maui.Controls;

[assembly: XmlnsDefinition("https://schemas.the49.com/dotnet/2023/maui", "The49.Maui.ContextMenu")]

namespace The49.Maui.ContextMenu;

public abstract class MenuElement : BindableObject
{
    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(MenuElement));

    public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
}

public class Menu : MenuElement
{
    public IList<MenuElement> Children { get; } = new List<MenuElement>();
}

public class Action : MenuElement
{
    public static readonly BindableProperty IconProperty =
        BindableProperty.Create(nameof(Icon), typeof(ImageSource), typeof(Action));
    public static readonly BindableProperty IsDestructiveProperty =
        BindableProperty.Create(nameof(IsDestructive), typeof(bool), typeof(Action), false);
    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Action));
    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(Action));

    public ImageSource Icon { get => (ImageSource)GetValue(IconProperty); set => SetValue(IconProperty, value); }
    public bool IsDestructive { get => (bool)GetValue(IsDestructiveProperty); set => SetValue(IsDestructiveProperty, value); }
    public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
    public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

    public event EventHandler Clicked;

    public void Click()
    {
        Clicked?.Invoke(this, EventArgs.Empty);
        if (Command?.CanExecute(CommandParameter) == true)
            Command.Execute(CommandParameter);
    }
}

public static class ContextMenu
{
    public static readonly BindableProperty MenuProperty =
        BindableProperty.CreateAttached("Menu", typeof(DataTemplate), typeof(ContextMenu), null);
    public static readonly BindableProperty ShowMenuOnClickProperty =
        BindableProperty.CreateAttached("ShowMenuOnClick", typeof(bool), typeof(ContextMenu), false);

    public static DataTemplate GetMenu(BindableObject view) => (DataTemplate)view.GetValue(MenuProperty);
    public static void SetMenu(BindableObject view, DataTemplate value) => view.SetValue(MenuProperty, value);
    public static bool GetShowMenuOnClick(BindableObject view) => (bool)view.GetValue(ShowMenuOnClickProperty);
    public static void SetShowMenuOnClick(BindableObject view, bool value) => view.SetValue(ShowMenuOnClickProperty, value);

    // The view's menu, made from its template for the view's item (a Menu, or a view the template
    // draws instead); null when the view has none.
    public static object Open(BindableObject view)
    {
        var content = GetMenu(view)?.CreateContent();
        if (content is BindableObject menu)
        {
            menu.BindingContext = view.BindingContext;
            if (menu is Menu m)
                foreach (var child in m.Children)
                    child.BindingContext = view.BindingContext;
        }
        return content;
    }
}
