// Stands in for Plugin.Maui.BottomSheet (its Android-specific settings): how far a half-expanded
// sheet rises, as a share of the screen.
using Microsoft.Maui.Controls;

namespace Plugin.Maui.BottomSheet.PlatformConfiguration.AndroidSpecific;

public static class BottomSheet
{
    public static readonly BindableProperty HalfExpandedRatioProperty =
        BindableProperty.CreateAttached("HalfExpandedRatio", typeof(float), typeof(BottomSheet), 0.5f);

    public static float GetHalfExpandedRatio(BindableObject element) => (float)element.GetValue(HalfExpandedRatioProperty);

    public static void SetHalfExpandedRatio(BindableObject element, float value) => element.SetValue(HalfExpandedRatioProperty, value);
}
