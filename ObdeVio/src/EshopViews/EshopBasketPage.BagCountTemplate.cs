/*
 * Builds a template that turns each bound item into a styled button showing that item, with every
 * click routed to the page's SelectBagCount.
 */
using DevExpress.Maui.Core;

namespace ObdeVio.EshopViews;

public partial class EshopBasketPage : ContentPage
{
    private DataTemplate LoadDataTemplate() => new DataTemplate(() =>
    {
        // Init
        DXButton btn = new DXButton
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(10),
            CornerRadius = 15,
            VerticalContentAlignment = LayoutAlignment.Fill,
            Scale = 1,
            PressedScale = 0.98,
            FontAttributes = FontAttributes.None,
            BackgroundColor = Color.FromArgb("#EBEBEB")
        };

        // "." binds the whole item, so each button passes its own item as parameter.
        btn.SetBinding(DXButtonBase.CommandParameterProperty, new Binding("."));

        btn.SetBinding(DXBorder.ContentProperty,new Binding("."));

        btn.FontSize = 19;

        // Font color
        btn.TextColor = Color.FromArgb("#1c75bc");

        // Every button the factory creates subscribes to this one page handler.
        btn.Clicked += SelectBagCount;

        //Pressed font color
        btn.PressedTextColor = Colors.White;

        btn.HorizontalContentAlignment = LayoutAlignment.Center;

        return btn;
    });
}
