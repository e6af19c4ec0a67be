/*
 * Builds the context menu for notification items: a template whose factory creates a menu with a
 * mark-as-read action and a destructive delete action, both wired to one click handler.
 */
using The49.Maui.ContextMenu;
using Action = The49.Maui.ContextMenu.Action;

namespace ObdeVio.Views;

public partial class NotificationsPage : ContentPage
{
    /// <summary>
    /// Each read of this property returns a new template.
    /// </summary>
    private DataTemplate ContextMenuTemplate => new DataTemplate(CreateContextMenu);

    private Menu CreateContextMenu()
    {
        var markAsRead = new Action
        {
            Title = "Αναγνωσμένο",
            Icon = ImageSource.FromFile("checkmarkbadge"),
        };
        markAsRead.Clicked += ActionTaken;
        // Binding to "." makes the command parameter the item's binding context, so the shared
        // handler can receive the item.
        markAsRead.SetBinding(Action.CommandParameterProperty, new Binding("."));

        var delete = new Action
        {
            Title = "Διαγραφή",
            IsDestructive = true,
            Icon = ImageSource.FromFile("trashcan.png"),
        };
        delete.Clicked += ActionTaken;
        delete.SetBinding(Action.CommandParameterProperty, new Binding("."));

        var contextMenu = new Menu();
        contextMenu.Children.Add(markAsRead);
        contextMenu.Children.Add(delete);
        return contextMenu;
    }
}
