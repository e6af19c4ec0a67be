/*
 * Builds one round colour button per item: the fill comes from the item's Color, the border from
 * its SelectedColorBorder, and clicks go to root.SelectColor.
 */
namespace ObdeVio.SheetsAndPopUps
{
    public partial class NewAddressBottomSheet : global::Plugin.Maui.BottomSheet.BottomSheet
    {
        private sealed partial class ColorTemplate
        {
            /// <summary>
            /// Each call returns a new button, and its bindings resolve against the item set as its
            /// binding context.
            /// </summary>
            internal object LoadDataTemplate()
            {
                global::DevExpress.Maui.Core.DXButton colorButton = new global::DevExpress.Maui.Core.DXButton();
                colorButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 50d);
                colorButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 50d);
                colorButton.SetBinding(global::DevExpress.Maui.Core.DXViewBase.BorderColorProperty, new global::Microsoft.Maui.Controls.Binding("SelectedColorBorder"));
                colorButton.SetValue(global::DevExpress.Maui.Core.DXViewBase.BorderThicknessProperty, new global::Microsoft.Maui.Thickness(2d));
                colorButton.SetBinding(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new global::Microsoft.Maui.Controls.Binding("Color"));
                ((global::DevExpress.Maui.Core.DXButtonBase)colorButton).Clicked += root.SelectColor;
                // Binding "." passes the whole item rather than one property, so the clicked
                // button carries its own colour item.
                colorButton.SetBinding(global::DevExpress.Maui.Core.DXButtonBase.CommandParameterProperty, new global::Microsoft.Maui.Controls.Binding("."));
                colorButton.SetValue(global::DevExpress.Maui.Core.DXButtonBase.DisabledBorderColorProperty, global::Microsoft.Maui.Graphics.Colors.Black);
                colorButton.SetValue(global::DevExpress.Maui.Core.DXButtonBase.UseRippleEffectProperty, false);
                // A radius of 50 is at least half the 50-wide button, so the corners meet in a
                // circle.
                colorButton.SetValue(global::DevExpress.Maui.Core.DXViewBase.CornerRadiusProperty, new global::Microsoft.Maui.CornerRadius(50d));
                // Disabled state is bound to the same Color, so a disabled button keeps its colour
                // fill.
                colorButton.SetBinding(global::DevExpress.Maui.Core.DXButtonBase.DisabledBackgroundColorProperty, new global::Microsoft.Maui.Controls.Binding("Color"));
                return colorButton;
            }
        }
    }
}
