/*
 * Builds the data template behind each shopping list's context menu. The menu title is bound to
 * the item's Listname. The edit and delete actions both send clicks to the shared ActionTaken
 * handler, and each binds its CommandParameter to the list item.
 */
using The49.Maui.ContextMenu;
using ContextAction = The49.Maui.ContextMenu.Action;

namespace ObdeVio.LorvitixViews;

public partial class ShoppingListPage : ContentPage
{
    #region List Context Menu

    private DataTemplate CreateUserListMenuTemplate()
    {
        // The factory lambda runs per templated item, so each item gets its own Menu and action
        // instances.
        return new DataTemplate(() =>
        {
            var menu = new Menu();
            menu.SetBinding(MenuElement.TitleProperty, new Binding("Listname"));

            // Edit list
            var editAction = new ContextAction();
            editAction.SetValue(MenuElement.TitleProperty, "Επεξεργασία Λίστας");
            editAction.Clicked += ActionTaken;
            editAction.SetValue(ContextAction.IconProperty, ImageSource.FromFile("filepen.png"));
            // Binding "." passes the whole bound list item as the parameter rather than one of its
            // properties.
            editAction.SetBinding(ContextAction.CommandParameterProperty, new Binding("."));
            menu.Children.Add(editAction);

            // Delete list
            var deleteAction = new ContextAction();
            deleteAction.SetValue(MenuElement.TitleProperty, "Διαγραφή");
            deleteAction.Clicked += ActionTaken;
            // Flags only the delete action as destructive, leaving edit as an ordinary action.
            deleteAction.SetValue(ContextAction.IsDestructiveProperty, true);
            deleteAction.SetValue(ContextAction.IconProperty, ImageSource.FromFile("trashcan.png"));
            deleteAction.SetBinding(ContextAction.CommandParameterProperty, new Binding("."));
            menu.Children.Add(deleteAction);

            return menu;
        });
    }

    #endregion
}
