// Stands in for the suite's button icon placement (the coupon lists' delete buttons) and vertical content alignment (the
// card page's wallet button): kept on the button.
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core;


public static class DXButtonIconPlacement
{
    public static readonly BindableProperty IconPlacementProperty =
        BindableProperty.CreateAttached("IconPlacement", typeof(Dock), typeof(DXButtonIconPlacement), Dock.Left);

    extension(DXButton button)
    {
        public Dock IconPlacement
        {
            get => (Dock)button.GetValue(IconPlacementProperty);
            set => button.SetValue(IconPlacementProperty, value);
        }
    }
}

public static class DXButtonContentAlignment
{
    public static readonly BindableProperty VerticalContentAlignmentProperty =
        BindableProperty.CreateAttached("VerticalContentAlignment", typeof(LayoutAlignment), typeof(DXButtonContentAlignment), LayoutAlignment.Center);

    extension(DXButton button)
    {
        // Where the content sits vertically in the button (the card page's wallet button fills it).
        public LayoutAlignment VerticalContentAlignment
        {
            get => (LayoutAlignment)button.GetValue(VerticalContentAlignmentProperty);
            set => button.SetValue(VerticalContentAlignmentProperty, value);
        }
    }
}
