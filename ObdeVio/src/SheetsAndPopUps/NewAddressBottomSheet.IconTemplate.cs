/*
 * Builds the template for the sheet's icon choices: a round 50-unit button whose glyph, colours
 * and border all bind to the item. Taps go to SelectIcon, which restyles the items, so these
 * bindings show the change.
 */
using Plugin.Maui.BottomSheet;
using DevExpress.Maui.Core;
using ObdeVio.DataContracts;
using ObdeVio.Services;

using Address = ObdeVio.ViewModelsEshop.Address;
using Location = Microsoft.Maui.Devices.Sensors.Location;

namespace ObdeVio.SheetsAndPopUps;

public partial class NewAddressBottomSheet : Plugin.Maui.BottomSheet.BottomSheet
{
    /// <summary>
    /// Template of one selectable address icon.
    /// </summary>
    private DataTemplate CreateIconTemplate()
    {
        return new DataTemplate(() =>
        {
            var iconButton = new DXButton
            {
                WidthRequest = 50,
                HeightRequest = 50,
                CornerRadius = new CornerRadius(50),
                IconWidth = 40,
                UseRippleEffect = false,
                DisabledIconColor = Colors.Black,
                BorderThickness = new Thickness(2),
                DisabledBorderColor = Colors.Black,
                DisabledBackgroundColor = Colors.White,
                Padding = new Thickness(10)
            };
            // The "." path passes the whole IconSelectedModel, which SelectIcon pattern-matches
            // from CommandParameter.
            iconButton.SetBinding(DXButtonBase.CommandParameterProperty, ".");
            iconButton.SetBinding(DXContentPresenter.IconColorProperty, "IconSelectedColor");
            iconButton.SetBinding(VisualElement.BackgroundColorProperty, "IconBackgroundColor");
            iconButton.SetBinding(DXViewBase.BorderColorProperty, "IconSelectedBorder");
            iconButton.Clicked += SelectIcon;

            var iconSource = new FontImageSource
            {
                FontFamily = "Fasolid900",
                Size = 40,
                Color = Colors.White
            };
            // The glyph comes from the item's Icon string, drawn in the Fasolid900 font family.
            iconSource.SetBinding(FontImageSource.GlyphProperty, "Icon");
            iconButton.Icon = iconSource;

            return iconButton;
        });
    }
}
