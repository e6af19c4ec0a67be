/*
 * Builds a resource dictionary of implicit styles in code, one per control type, and adds each
 * under its target type. Each style is a list of setters made by a small helper; fonts, sizes and
 * fixed colors are literal values. Most theme colors are dynamic resource references, so controls
 * follow later changes to those keys. The disabled label color is instead read once from the
 * application's resources when the dictionary is constructed. That lookup only finds the color if
 * those resources already hold it at that moment.
 */
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using ObdeVio.CustomControls;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;

namespace ObdeVio.Styles;

/// <summary>
/// Implicit styles apply to the exact target type only, because none of these sets
/// ApplyToDerivedTypes. That is why each control type below gets its own style.
/// </summary>
public class CustomStyles : ResourceDictionary
{
    public CustomStyles()
    {
        var comboBoxStyle = new Style(typeof(ComboBoxEdit))
        {
            Setters =
            {
                Set(EditBase.FontAutoScalingEnabledProperty, true),
                Set(EditBase.TextFontFamilyProperty, "RobotoRegular"),
                Set(EditBase.BottomTextFontFamilyProperty, "RobotoRegular")
            }
        };
        Add(comboBoxStyle);

        // The thumb is 15x15 when unchecked and grows to 25x25 when checked. The track is
        // transparent until checked, when it takes the theme color.
        var switchStyle = new Style(typeof(DXSwitch))
        {
            Setters =
            {
                Set(DXContentPresenterBase.FontAutoScalingEnabledProperty, true),
                Set(DXContentPresenterBase.TextColorProperty, new DynamicResource("DravolioThemeColor")),
                Set(DXViewBase.BorderThicknessProperty, new Thickness(0)),
                Set(DXViewBase.CornerRadiusProperty, new CornerRadius(15)),
                Set(DXSwitch.TrackColorProperty, Colors.Transparent),
                Set(DXSwitch.CheckedTextColorProperty, new DynamicResource("DravolioThemeColor")),
                Set(DXSwitch.CheckedTrackBorderColorProperty, new DynamicResource("ThemeColor")),
                Set(DXSwitch.CheckedTrackColorProperty, new DynamicResource("ThemeColor")),
                Set(DXSwitch.CheckedThumbColorProperty, new DynamicResource("DravolioThemeColor")),
                Set(DXContentPresenterBase.FontFamilyProperty, "RobotoRegular"),
                Set(DXSwitch.ThumbHeightProperty, 15d),
                Set(DXSwitch.ThumbWidthProperty, 15d),
                Set(DXSwitch.CheckedThumbWidthProperty, 25d),
                Set(DXSwitch.CheckedThumbHeightProperty, 25d)
            }
        };
        Add(switchStyle);

        // Disabled and pressed states reuse the normal background and white text and icons.
        // Pressing shrinks the button to 97% of its size, with the ripple effect turned off.
        var dxButtonStyle = new Style(typeof(DXButton))
        {
            Setters =
            {
                Set(DXContentPresenterBase.FontAutoScalingEnabledProperty, true),
                Set(DXButtonBase.UseRippleEffectProperty, false),
                Set(DXButtonBase.PressedIconColorProperty, Colors.White),
                Set(DXButtonBase.DisabledIconColorProperty, Colors.White),
                Set(DXButtonBase.DisabledBackgroundColorProperty, new DynamicResource("ThemeColor")),
                Set(DXContentPresenter.IconColorProperty, Colors.White),
                Set(DXButtonBase.PressedBackgroundColorProperty, new DynamicResource("ThemeColor")),
                Set(DXContentPresenterBase.FontSizeProperty, 14d),
                Set(DXContentPresenterBase.TextColorProperty, Colors.White),
                Set(VisualElement.BackgroundColorProperty, new DynamicResource("ThemeColor")),
                Set(DXViewBase.BorderThicknessProperty, new Thickness(0)),
                Set(DXViewBase.CornerRadiusProperty, new CornerRadius(15)),
                Set(DXContentPresenter.IconHeightProperty, 18d),
                Set(DXContentPresenter.IconWidthProperty, 18d),
                Set(DXContentPresenterBase.FontFamilyProperty, "RobotoRegular"),
                Set(DXViewBase.PaddingProperty, new Thickness(14, 10)),
                Set(DXButtonBase.PressedTextColorProperty, Colors.White),
                Set(DXButtonBase.PressedScaleProperty, 0.97),
                Set(VisualElement.ScaleProperty, 1d),
                Set(VisualElement.MinimumHeightRequestProperty, 25d),
                Set(VisualElement.MinimumWidthRequestProperty, 25d)
            }
        };
        Add(dxButtonStyle);

        var buttonStyle = new Style(typeof(Button))
        {
            Setters =
            {
                Set(Button.FontAutoScalingEnabledProperty, true),
                Set(Button.FontSizeProperty, 14d),
                Set(Button.TextColorProperty, Colors.White),
                Set(VisualElement.BackgroundColorProperty, Color.FromArgb("#dff0fd")),
                Set(Button.BorderWidthProperty, 0d),
                Set(Button.CornerRadiusProperty, 8),
                Set(Button.FontFamilyProperty, "RobotoRegular"),
                Set(Button.PaddingProperty, new Thickness(14, 10)),
                Set(VisualElement.MinimumHeightRequestProperty, 50d),
                Set(VisualElement.MinimumWidthRequestProperty, 50d)
            }
        };
        Add(buttonStyle);

        // The empty Normal state lets the manager leave Disabled: going back to Normal removes the
        // gray color, and the label returns to the style's black text.
        var labelStates = new VisualStateGroupList
        {
            new VisualStateGroup
            {
                Name = "CommonStates",
                States =
                {
                    new VisualState { Name = "Normal" },
                    new VisualState
                    {
                        Name = "Disabled",
                        Setters =
                        {
                            Set(Label.TextColorProperty, GetStaticResource("Gray600"))
                        }
                    }
                }
            }
        };

        var labelStyle = new Style(typeof(Label))
        {
            Setters =
            {
                Set(Label.FontAutoScalingEnabledProperty, true),
                Set(Label.LineHeightProperty, 1.1),
                Set(Label.TextColorProperty, Colors.Black),
                Set(VisualElement.BackgroundColorProperty, Colors.Transparent),
                Set(Label.FontFamilyProperty, "RobotoRegular"),
                Set(Label.FontSizeProperty, 16d),
                Set(VisualStateManager.VisualStateGroupsProperty, labelStates)
            }
        };
        Add(labelStyle);

        // Needs its own style despite matching the Entry style below, since the implicit Entry
        // style does not reach derived types.
        var borderlessEntryStyle = new Style(typeof(BorderlessEntry))
        {
            Setters =
            {
                Set(Entry.FontAutoScalingEnabledProperty, true),
                Set(Entry.FontFamilyProperty, "RobotoRegular")
            }
        };
        Add(borderlessEntryStyle);

        // Uses a different font family from the other entry styles.
        var otpEntryStyle = new Style(typeof(OTPEntry))
        {
            Setters =
            {
                Set(Entry.FontAutoScalingEnabledProperty, true),
                Set(Entry.FontFamilyProperty, "fontbold")
            }
        };
        Add(otpEntryStyle);

        var entryStyle = new Style(typeof(Entry))
        {
            Setters =
            {
                Set(Entry.FontAutoScalingEnabledProperty, true),
                Set(Entry.FontFamilyProperty, "RobotoRegular")
            }
        };
        Add(entryStyle);

        var borderStyle = new Style(typeof(Border))
        {
            Setters =
            {
                Set(VisualElement.BackgroundColorProperty, Colors.White),
                Set(Border.StrokeProperty, Brush.Transparent)
            }
        };
        Add(borderStyle);
    }

    /// <summary>
    /// Only pairs a property with a value, which keeps the setter lists short. Converting the value
    /// to the property's type is left to the framework when the style is applied.
    /// </summary>
    private static Setter Set(BindableProperty property, object value)
    {
        return new Setter { Property = property, Value = value };
    }

    /// <summary>
    /// Returns the value stored under key in the current application's resources, or null when
    /// there is no application or no such key. Callers get no error for a missing key, only a null
    /// value.
    /// </summary>
    private static object GetStaticResource(string key)
    {
        var application = Microsoft.Maui.Controls.Application.Current;
        if (application != null && application.Resources.TryGetValue(key, out var value))
            return value;
        return null;
    }
}
