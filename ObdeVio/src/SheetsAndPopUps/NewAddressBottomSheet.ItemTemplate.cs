/*
 * Supplies a static factory for the sheet's list item template; each displayed item gets its own
 * label.
 */
using ObdeVio.DataContracts;
using Plugin.Maui.BottomSheet;
using DevExpress.Maui.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace ObdeVio.SheetsAndPopUps
{
    public partial class NewAddressBottomSheet : BottomSheet
    {
        private static DataTemplate CreateItemTemplate()
        {
            // The lambda runs whenever the list needs a view, and each call builds a new label.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    TextColor = Colors.Black,
                    Padding = new Thickness(10, 5, 10, 5),
                    FontSize = 16
                };
                // The "." path binds Text to the whole binding context, which is the item itself
                // rather than one of its properties.
                label.SetBinding(Label.TextProperty, ".");
                return label;
            });
        }
    }
}
