// Stands in for the suite's button icon placement (the coupon lists' delete buttons): which side of the
// content the icon sits on, kept on the button.
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core;

public enum Dock { Left, Top, Right, Bottom }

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
