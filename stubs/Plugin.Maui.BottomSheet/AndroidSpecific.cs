// Stands in for Plugin.Maui.BottomSheet's Android platform settings: how high a half-expanded sheet stands.
namespace Plugin.Maui.BottomSheet.PlatformConfiguration.AndroidSpecific;

public static class BottomSheet
{
	public static readonly BindableProperty HalfExpandedRatioProperty =
		BindableProperty.CreateAttached("HalfExpandedRatio", typeof(float), typeof(BottomSheet), 0.5f);

	public static float GetHalfExpandedRatio(BindableObject view) => (float)view.GetValue(HalfExpandedRatioProperty);
	public static void SetHalfExpandedRatio(BindableObject view, float value) => view.SetValue(HalfExpandedRatioProperty, value);
}
