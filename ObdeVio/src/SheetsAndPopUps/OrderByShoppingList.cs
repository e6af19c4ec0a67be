using ObdeVio.Data;
using ObdeVio.ViewModels;

namespace ObdeVio.SheetsAndPopUps;

/// <summary>The order-by sheet of a shopping list (ShoppingListDetailsPage.OrderByClicked): the choice is left in
/// ListDetailOption of the list's view model, which the page reads when the sheet closes.</summary>
public class OrderByShoppingList : Plugin.Maui.BottomSheet.BottomSheet
{
    readonly ShoppingListDetailsViewModel details;

    public OrderByShoppingList(object lists, ShoppingListDetailsViewModel details, bool fromLists, bool fromDetails)
    {
        this.details = details;
        var stack = new VerticalStackLayout { Padding = new Thickness(20), Spacing = 10 };
        stack.Children.Add(new Label { Text = "Ταξινόμηση", FontSize = 20, TextColor = Colors.Black, HorizontalTextAlignment = TextAlignment.Center });
        foreach (var option in new[] { "Ενεργοποιημένο", "Όνομα Προϊόντος" })
        {
            var button = new Button { Text = option, BackgroundColor = Colors.WhiteSmoke, TextColor = Colors.Black };
            button.Clicked += Choose;
            stack.Children.Add(button);
        }
        Content = stack;
    }

    async void Choose(object sender, EventArgs e)
    {
        details.ListDetailOption = ((Button)sender).Text;
        await AppConstants._bottomSheetNavigationService.GoBackAsync();
    }
}
