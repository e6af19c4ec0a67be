/*
 * Builds one round colour swatch per list item: a 50 by 50 button filled and outlined from the
 * item's bindings, with taps sent to SelectColor on root.
 */
#pragma warning disable
namespace ObdeVio.SheetsAndPopUps;
public partial class NewAddressBottomSheetTablet : global::Mopups.Pages.PopupPage
{
	private sealed partial class ColorTemplate
	{
		internal object LoadDataTemplate()
		{
			var __XamlViewTemplate = new global::DevExpress.Maui.Core.DXButton();
			__XamlViewTemplate.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 50d);
			__XamlViewTemplate.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 50d);
			// The item's SelectedColorBorder alone decides whether this swatch looks outlined as
			// selected.
			__XamlViewTemplate.SetBinding(global::DevExpress.Maui.Core.DXViewBase.BorderColorProperty, new global::Microsoft.Maui.Controls.Binding("SelectedColorBorder"));
			__XamlViewTemplate.SetValue(global::DevExpress.Maui.Core.DXViewBase.BorderThicknessProperty, new global::Microsoft.Maui.Thickness(2));
			__XamlViewTemplate.SetBinding(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new global::Microsoft.Maui.Controls.Binding("Color"));
			__XamlViewTemplate.SetValue(global::DevExpress.Maui.Core.DXButtonBase.PressedScaleProperty, 0.98);
			// Every swatch raises this same handler; the CommandParameter bound below carries the
			// whole tapped item.
			__XamlViewTemplate.Clicked += root.SelectColor;
			__XamlViewTemplate.SetValue(global::DevExpress.Maui.Core.DXButtonBase.DisabledBorderColorProperty, global::Microsoft.Maui.Graphics.Colors.Black);
			__XamlViewTemplate.SetValue(global::DevExpress.Maui.Core.DXButtonBase.UseRippleEffectProperty, false);
			__XamlViewTemplate.SetValue(global::Microsoft.Maui.Controls.VisualElement.ScaleProperty, 1d);
			__XamlViewTemplate.SetBinding(global::DevExpress.Maui.Core.DXButtonBase.CommandParameterProperty, new global::Microsoft.Maui.Controls.Binding("."));
			// A radius of 50 is at least half the 50-unit width and height, so the corners meet
			// and the button draws as a circle.
			__XamlViewTemplate.SetValue(global::DevExpress.Maui.Core.DXViewBase.CornerRadiusProperty, new global::Microsoft.Maui.CornerRadius(50));
			// Binding the disabled fill to Color too keeps a disabled swatch showing its colour.
			__XamlViewTemplate.SetBinding(global::DevExpress.Maui.Core.DXButtonBase.DisabledBackgroundColorProperty, new global::Microsoft.Maui.Controls.Binding("Color"));
			return __XamlViewTemplate;
		}
	}
}
