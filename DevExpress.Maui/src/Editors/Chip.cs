/*
 * Declares a chip view with text, three optional icons, a selection state and a large set of
 * per-state colors, plus a helper that resolves effective appearance values. Chip keeps each
 * setting in a BindableProperty. Colors default to null, and several numeric or struct values
 * default to negative sentinels, both meaning unset. ChipActualAppearance reads the owner on every
 * access and resolves unset values, often by falling back to another resolved property, so one
 * explicit color can spread to several states. Icon image changes raise an internal event tagged
 * with Chip.IconType, and internal Raise methods fire the public Tap, DoubleTap, LongPress and
 * RemoveIconClicked events.
 */
using System;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Generic over the enum that names the icon; Chip uses its nested IconType, so subscribers
    /// switch on Icon, Check or Remove instead of on property-name strings as with CheckEdit's
    /// args.
    /// </summary>
    public class IconPropertyChangedEventArgs<TIconType> : EventArgs {
        public IconPropertyChangedEventArgs(TIconType iconType) { IconType = iconType; }
        public TIconType IconType { get; }
    }

    // The values the Android chip uses: each property where it is set, else the default look.
    public class ChipActualAppearance {
        /// <summary>
        /// Every getter dereferences this reference, so the object only works with a non-null
        /// owner, which Chip's constructor supplies.
        /// </summary>
        readonly Chip owner;
        internal ChipActualAppearance(Chip owner) { this.owner = owner; }
        /// <summary>
        /// BackgroundColor is the property Chip inherits from VisualElement, not one declared here;
        /// null falls back to transparent.
        /// </summary>
        public Color BackgroundColor => owner.BackgroundColor ?? Colors.Transparent;
        public Color PressedBackgroundColor => owner.PressedBackgroundColor ?? Color.FromArgb("#1F49454F");
        public Color DisabledBackgroundColor => owner.DisabledBackgroundColor ?? Colors.Transparent;
        public Color SelectedBackgroundColor => owner.SelectedBackgroundColor ?? Color.FromArgb("#E8DEF8");
        public Color SelectedDisabledBackgroundColor => owner.SelectedDisabledBackgroundColor ?? Color.FromArgb("#1F1C1B1F");
        public Color TextColor => owner.TextColor ?? Color.FromArgb("#49454F");
        /// <summary>
        /// Pressed states fall back to the resolved normal value, not to a literal. With only
        /// TextColor set to red, PressedTextColor is red too; with nothing set, both give the
        /// TextColor literal.
        /// </summary>
        public Color PressedTextColor => owner.PressedTextColor ?? TextColor;
        public Color DisabledTextColor => owner.DisabledTextColor ?? Color.FromArgb("#611C1B1F");
        public Color SelectedTextColor => owner.SelectedTextColor ?? Color.FromArgb("#1D192B");
        /// <summary>
        /// Falls back to the resolved DisabledTextColor, so setting DisabledTextColor alone also
        /// changes this value.
        /// </summary>
        public Color SelectedDisabledTextColor => owner.SelectedDisabledTextColor ?? DisabledTextColor;
        public Color BorderColor => owner.BorderColor ?? Color.FromArgb("#79747E");
        public Color PressedBorderColor => owner.PressedBorderColor ?? BorderColor;
        public Color DisabledBorderColor => owner.DisabledBorderColor ?? Color.FromArgb("#1F1C1B1F");
        public Color SelectedBorderColor => owner.SelectedBorderColor ?? Colors.Transparent;
        public Color SelectedDisabledBorderColor => owner.SelectedDisabledBorderColor ?? Colors.Transparent;
        public Color IconColor => owner.IconColor ?? Color.FromArgb("#6750A4");
        public Color PressedIconColor => owner.PressedIconColor ?? IconColor;
        /// <summary>
        /// DisabledTextColor backs this value, four other disabled icon colors below and
        /// SelectedDisabledTextColor above. All six follow one explicit DisabledTextColor unless
        /// they are set themselves.
        /// </summary>
        public Color DisabledIconColor => owner.DisabledIconColor ?? DisabledTextColor;
        /// <summary>
        /// Selected icon colors follow SelectedTextColor, which in turn falls back to its own
        /// literal.
        /// </summary>
        public Color SelectedIconColor => owner.SelectedIconColor ?? SelectedTextColor;
        public Color SelectedDisabledIconColor => owner.SelectedDisabledIconColor ?? DisabledTextColor;
        /// <summary>
        /// The check icon follows SelectedTextColor rather than TextColor, and
        /// PressedCheckIconColor then follows this value. This gives the chain
        /// PressedCheckIconColor, then CheckIconColor, then SelectedTextColor, then the literal.
        /// </summary>
        public Color CheckIconColor => owner.CheckIconColor ?? SelectedTextColor;
        public Color PressedCheckIconColor => owner.PressedCheckIconColor ?? CheckIconColor;
        public Color DisabledCheckIconColor => owner.DisabledCheckIconColor ?? DisabledTextColor;
        /// <summary>
        /// Remove icon colors follow TextColor in the normal state and SelectedTextColor when
        /// selected. With only TextColor set, the remove icon matches the text while the chip is
        /// unselected.
        /// </summary>
        public Color RemoveIconColor => owner.RemoveIconColor ?? TextColor;
        public Color PressedRemoveIconColor => owner.PressedRemoveIconColor ?? RemoveIconColor;
        public Color DisabledRemoveIconColor => owner.DisabledRemoveIconColor ?? DisabledTextColor;
        public Color SelectedRemoveIconColor => owner.SelectedRemoveIconColor ?? SelectedTextColor;
        public Color SelectedDisabledRemoveIconColor => owner.SelectedDisabledRemoveIconColor ?? DisabledTextColor;
        public FontAttributes FontAttributes => owner.FontAttributes;
        public string FontFamily => owner.FontFamily;
        /// <summary>
        /// Negative values are the unset sentinel (property default -1) and give 14. Zero and
        /// positive values pass through, so a FontSize of 0 stays 0, whereas CheckEdit replaces 0
        /// as well.
        /// </summary>
        public double FontSize => owner.FontSize < 0 ? 14d : owner.FontSize;
        /// <summary>
        /// Same rule: the default -1 gives 1, while an explicit 0 is kept.
        /// </summary>
        public double BorderThickness => owner.BorderThickness < 0 ? 1d : owner.BorderThickness;
        /// <summary>
        /// The default -1 gives 8; an explicit 0 is kept.
        /// </summary>
        public double IconIndent => owner.IconIndent < 0 ? 8d : owner.IconIndent;
        /// <summary>
        /// Only Width is tested: the default Size(-1) gives 18 by 18, but Size(20, -1) passes
        /// through unchanged and keeps a Height of -1.
        /// </summary>
        public Size IconSize => owner.IconSize.Width < 0 ? new Size(18) : owner.IconSize;
        /// <summary>
        /// Only Left is tested. The fallback Thickness(16, 6) means 16 left and right and 6 top and
        /// bottom. Thickness(-1, 4, 4, 4) is replaced whole by that fallback.
        /// </summary>
        public Thickness Padding => owner.Padding.Left < 0 ? new Thickness(16, 6) : owner.Padding;
        /// <summary>
        /// Only TopLeft is tested: a negative TopLeft replaces all four corners with 8, and a
        /// non-negative TopLeft keeps the struct as set, including the other corners.
        /// </summary>
        public CornerRadius CornerRadius => owner.CornerRadius.TopLeft < 0 ? new CornerRadius(8) : owner.CornerRadius;
    }

    // A chip: a tap selects it where its group allows; the remove icon asks to remove it.
    public class Chip : View {
        /// <summary>
        /// Names which image property changed in IconPropertyChanged; each member matches one image
        /// property and one internal image getter.
        /// </summary>
        public enum IconType { Icon, Check, Remove }
        /// <summary>
        /// Typed to Chip, so the callbacks below receive a Chip as x and can call its private
        /// RaiseIconPropertyChanged.
        /// </summary>
        static readonly BPRegistrar<Chip> register = new BPRegistrar<Chip>();
        public static readonly BindableProperty TextProperty = register.Create<string>(nameof(Text), null);
        /// <summary>
        /// Only the three image properties carry a change callback; it discards the old and new
        /// values and reports just the IconType.
        /// </summary>
        public static readonly BindableProperty IconProperty = register.Create<ImageSource>(nameof(Icon), null, (x, _, _) => x.RaiseIconPropertyChanged(IconType.Icon));
        public static readonly BindableProperty CheckIconProperty = register.Create<ImageSource>(nameof(CheckIcon), null, (x, _, _) => x.RaiseIconPropertyChanged(IconType.Check));
        public static readonly BindableProperty RemoveIconProperty = register.Create<ImageSource>(nameof(RemoveIcon), null, (x, _, _) => x.RaiseIconPropertyChanged(IconType.Remove));
        /// <summary>
        /// TwoWay by default, so a selection set by the view flows back to a bound source; the
        /// property itself is a plain bool with no group logic.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty = register.Create(nameof(IsSelected), false, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty IsIconVisibleProperty = register.Create(nameof(IsIconVisible), true);
        public static readonly BindableProperty IsCheckIconVisibleProperty = register.Create(nameof(IsCheckIconVisible), true);
        /// <summary>
        /// Unlike the other two icon visibility flags, the remove icon starts hidden.
        /// </summary>
        public static readonly BindableProperty IsRemoveIconVisibleProperty = register.Create(nameof(IsRemoveIconVisible), false);
        public static readonly BindableProperty RoundedIconProperty = register.Create(nameof(RoundedIcon), false);
        public static readonly BindableProperty UseRippleEffectProperty = register.Create(nameof(UseRippleEffect), true);
        public static readonly BindableProperty FontAutoScalingEnabledProperty = register.Create(nameof(FontAutoScalingEnabled), true);
        public static readonly BindableProperty ContentTemplateProperty = register.Create<DataTemplate>(nameof(ContentTemplate), null);
        public static readonly BindableProperty HorizontalContentAlignmentProperty = register.Create(nameof(HorizontalContentAlignment), TextAlignment.Center);
        public static readonly BindableProperty VerticalContentAlignmentProperty = register.Create(nameof(VerticalContentAlignment), TextAlignment.Center);
        public static readonly BindableProperty FontAttributesProperty = register.Create(nameof(FontAttributes), FontAttributes.None);
        public static readonly BindableProperty FontFamilyProperty = register.Create<string>(nameof(FontFamily), null);
        /// <summary>
        /// This and the next five defaults are negative sentinels meaning unset.
        /// ChipActualAppearance tests the sign, or one component for the struct values, and
        /// substitutes its own default.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = register.Create(nameof(FontSize), -1d);
        public static readonly BindableProperty BorderThicknessProperty = register.Create(nameof(BorderThickness), -1d);
        public static readonly BindableProperty IconIndentProperty = register.Create(nameof(IconIndent), -1d);
        public static readonly BindableProperty IconSizeProperty = register.Create(nameof(IconSize), new Size(-1));
        public static readonly BindableProperty PaddingProperty = register.Create(nameof(Padding), new Thickness(-1));
        public static readonly BindableProperty CornerRadiusProperty = register.Create(nameof(CornerRadius), new CornerRadius(-1));
        /// <summary>
        /// Colors default to null, meaning unset; Chip declares no BackgroundColorProperty of its
        /// own and uses the inherited one.
        /// </summary>
        public static readonly BindableProperty PressedBackgroundColorProperty = register.Create<Color>(nameof(PressedBackgroundColor), null);
        public static readonly BindableProperty DisabledBackgroundColorProperty = register.Create<Color>(nameof(DisabledBackgroundColor), null);
        public static readonly BindableProperty SelectedBackgroundColorProperty = register.Create<Color>(nameof(SelectedBackgroundColor), null);
        public static readonly BindableProperty SelectedDisabledBackgroundColorProperty = register.Create<Color>(nameof(SelectedDisabledBackgroundColor), null);
        public static readonly BindableProperty TextColorProperty = register.Create<Color>(nameof(TextColor), null);
        public static readonly BindableProperty PressedTextColorProperty = register.Create<Color>(nameof(PressedTextColor), null);
        public static readonly BindableProperty DisabledTextColorProperty = register.Create<Color>(nameof(DisabledTextColor), null);
        public static readonly BindableProperty SelectedTextColorProperty = register.Create<Color>(nameof(SelectedTextColor), null);
        public static readonly BindableProperty SelectedDisabledTextColorProperty = register.Create<Color>(nameof(SelectedDisabledTextColor), null);
        public static readonly BindableProperty BorderColorProperty = register.Create<Color>(nameof(BorderColor), null);
        public static readonly BindableProperty PressedBorderColorProperty = register.Create<Color>(nameof(PressedBorderColor), null);
        public static readonly BindableProperty DisabledBorderColorProperty = register.Create<Color>(nameof(DisabledBorderColor), null);
        public static readonly BindableProperty SelectedBorderColorProperty = register.Create<Color>(nameof(SelectedBorderColor), null);
        public static readonly BindableProperty SelectedDisabledBorderColorProperty = register.Create<Color>(nameof(SelectedDisabledBorderColor), null);
        public static readonly BindableProperty IconColorProperty = register.Create<Color>(nameof(IconColor), null);
        public static readonly BindableProperty PressedIconColorProperty = register.Create<Color>(nameof(PressedIconColor), null);
        public static readonly BindableProperty DisabledIconColorProperty = register.Create<Color>(nameof(DisabledIconColor), null);
        public static readonly BindableProperty SelectedIconColorProperty = register.Create<Color>(nameof(SelectedIconColor), null);
        public static readonly BindableProperty SelectedDisabledIconColorProperty = register.Create<Color>(nameof(SelectedDisabledIconColor), null);
        public static readonly BindableProperty CheckIconColorProperty = register.Create<Color>(nameof(CheckIconColor), null);
        public static readonly BindableProperty PressedCheckIconColorProperty = register.Create<Color>(nameof(PressedCheckIconColor), null);
        public static readonly BindableProperty DisabledCheckIconColorProperty = register.Create<Color>(nameof(DisabledCheckIconColor), null);
        public static readonly BindableProperty RemoveIconColorProperty = register.Create<Color>(nameof(RemoveIconColor), null);
        public static readonly BindableProperty PressedRemoveIconColorProperty = register.Create<Color>(nameof(PressedRemoveIconColor), null);
        public static readonly BindableProperty DisabledRemoveIconColorProperty = register.Create<Color>(nameof(DisabledRemoveIconColor), null);
        public static readonly BindableProperty SelectedRemoveIconColorProperty = register.Create<Color>(nameof(SelectedRemoveIconColor), null);
        public static readonly BindableProperty SelectedDisabledRemoveIconColorProperty = register.Create<Color>(nameof(SelectedDisabledRemoveIconColor), null);

        /// <summary>
        /// Runs once, after the static field initializers and before the first Chip is constructed
        /// or a static member is used, so Init is called before any instance exists.
        /// </summary>
        static Chip() {
            EditorsHandlersRegistrar.Init();
        }
        /// <summary>
        /// The appearance object is created once and keeps a reference to this chip, reading its
        /// properties live.
        /// </summary>
        public Chip() {
            ActualAppearance = new ChipActualAppearance(this);
        }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public ImageSource Icon { get => (ImageSource)GetValue(IconProperty); set => SetValue(IconProperty, value); }
        public ImageSource CheckIcon { get => (ImageSource)GetValue(CheckIconProperty); set => SetValue(CheckIconProperty, value); }
        public ImageSource RemoveIcon { get => (ImageSource)GetValue(RemoveIconProperty); set => SetValue(RemoveIconProperty, value); }
        public bool IsSelected { get => (bool)GetValue(IsSelectedProperty); set => SetValue(IsSelectedProperty, value); }
        public bool IsIconVisible { get => (bool)GetValue(IsIconVisibleProperty); set => SetValue(IsIconVisibleProperty, value); }
        public bool IsCheckIconVisible { get => (bool)GetValue(IsCheckIconVisibleProperty); set => SetValue(IsCheckIconVisibleProperty, value); }
        public bool IsRemoveIconVisible { get => (bool)GetValue(IsRemoveIconVisibleProperty); set => SetValue(IsRemoveIconVisibleProperty, value); }
        public bool RoundedIcon { get => (bool)GetValue(RoundedIconProperty); set => SetValue(RoundedIconProperty, value); }
        public bool UseRippleEffect { get => (bool)GetValue(UseRippleEffectProperty); set => SetValue(UseRippleEffectProperty, value); }
        public bool FontAutoScalingEnabled { get => (bool)GetValue(FontAutoScalingEnabledProperty); set => SetValue(FontAutoScalingEnabledProperty, value); }
        public DataTemplate ContentTemplate { get => (DataTemplate)GetValue(ContentTemplateProperty); set => SetValue(ContentTemplateProperty, value); }
        public TextAlignment HorizontalContentAlignment { get => (TextAlignment)GetValue(HorizontalContentAlignmentProperty); set => SetValue(HorizontalContentAlignmentProperty, value); }
        public TextAlignment VerticalContentAlignment { get => (TextAlignment)GetValue(VerticalContentAlignmentProperty); set => SetValue(VerticalContentAlignmentProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public double BorderThickness { get => (double)GetValue(BorderThicknessProperty); set => SetValue(BorderThicknessProperty, value); }
        public double IconIndent { get => (double)GetValue(IconIndentProperty); set => SetValue(IconIndentProperty, value); }
        public Size IconSize { get => (Size)GetValue(IconSizeProperty); set => SetValue(IconSizeProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public CornerRadius CornerRadius { get => (CornerRadius)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public Color PressedBackgroundColor { get => (Color)GetValue(PressedBackgroundColorProperty); set => SetValue(PressedBackgroundColorProperty, value); }
        public Color DisabledBackgroundColor { get => (Color)GetValue(DisabledBackgroundColorProperty); set => SetValue(DisabledBackgroundColorProperty, value); }
        public Color SelectedBackgroundColor { get => (Color)GetValue(SelectedBackgroundColorProperty); set => SetValue(SelectedBackgroundColorProperty, value); }
        public Color SelectedDisabledBackgroundColor { get => (Color)GetValue(SelectedDisabledBackgroundColorProperty); set => SetValue(SelectedDisabledBackgroundColorProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public Color PressedTextColor { get => (Color)GetValue(PressedTextColorProperty); set => SetValue(PressedTextColorProperty, value); }
        public Color DisabledTextColor { get => (Color)GetValue(DisabledTextColorProperty); set => SetValue(DisabledTextColorProperty, value); }
        public Color SelectedTextColor { get => (Color)GetValue(SelectedTextColorProperty); set => SetValue(SelectedTextColorProperty, value); }
        public Color SelectedDisabledTextColor { get => (Color)GetValue(SelectedDisabledTextColorProperty); set => SetValue(SelectedDisabledTextColorProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public Color PressedBorderColor { get => (Color)GetValue(PressedBorderColorProperty); set => SetValue(PressedBorderColorProperty, value); }
        public Color DisabledBorderColor { get => (Color)GetValue(DisabledBorderColorProperty); set => SetValue(DisabledBorderColorProperty, value); }
        public Color SelectedBorderColor { get => (Color)GetValue(SelectedBorderColorProperty); set => SetValue(SelectedBorderColorProperty, value); }
        public Color SelectedDisabledBorderColor { get => (Color)GetValue(SelectedDisabledBorderColorProperty); set => SetValue(SelectedDisabledBorderColorProperty, value); }
        public Color IconColor { get => (Color)GetValue(IconColorProperty); set => SetValue(IconColorProperty, value); }
        public Color PressedIconColor { get => (Color)GetValue(PressedIconColorProperty); set => SetValue(PressedIconColorProperty, value); }
        public Color DisabledIconColor { get => (Color)GetValue(DisabledIconColorProperty); set => SetValue(DisabledIconColorProperty, value); }
        public Color SelectedIconColor { get => (Color)GetValue(SelectedIconColorProperty); set => SetValue(SelectedIconColorProperty, value); }
        public Color SelectedDisabledIconColor { get => (Color)GetValue(SelectedDisabledIconColorProperty); set => SetValue(SelectedDisabledIconColorProperty, value); }
        public Color CheckIconColor { get => (Color)GetValue(CheckIconColorProperty); set => SetValue(CheckIconColorProperty, value); }
        public Color PressedCheckIconColor { get => (Color)GetValue(PressedCheckIconColorProperty); set => SetValue(PressedCheckIconColorProperty, value); }
        public Color DisabledCheckIconColor { get => (Color)GetValue(DisabledCheckIconColorProperty); set => SetValue(DisabledCheckIconColorProperty, value); }
        public Color RemoveIconColor { get => (Color)GetValue(RemoveIconColorProperty); set => SetValue(RemoveIconColorProperty, value); }
        public Color PressedRemoveIconColor { get => (Color)GetValue(PressedRemoveIconColorProperty); set => SetValue(PressedRemoveIconColorProperty, value); }
        public Color DisabledRemoveIconColor { get => (Color)GetValue(DisabledRemoveIconColorProperty); set => SetValue(DisabledRemoveIconColorProperty, value); }
        public Color SelectedRemoveIconColor { get => (Color)GetValue(SelectedRemoveIconColorProperty); set => SetValue(SelectedRemoveIconColorProperty, value); }
        public Color SelectedDisabledRemoveIconColor { get => (Color)GetValue(SelectedDisabledRemoveIconColorProperty); set => SetValue(SelectedDisabledRemoveIconColorProperty, value); }
        /// <summary>
        /// Assigned only in the constructor and has no setter, so the appearance object cannot be
        /// replaced.
        /// </summary>
        public ChipActualAppearance ActualAppearance { get; }
        /// <summary>
        /// Internal, so only this assembly can subscribe; only the image property callbacks raise
        /// it.
        /// </summary>
        internal event EventHandler<IconPropertyChangedEventArgs<IconType>> IconPropertyChanged;
        /// <summary>
        /// The four public events are raised only through the internal Raise methods below, so only
        /// code in this assembly fires them; the sender is the chip and the args are
        /// EventArgs.Empty.
        /// </summary>
        public event EventHandler Tap;
        public event EventHandler DoubleTap;
        public event EventHandler LongPress;
        public event EventHandler RemoveIconClicked;
        /// <summary>
        /// The null-conditional invoke means a change with no subscriber raises nothing; a new args
        /// object is built for each raise.
        /// </summary>
        void RaiseIconPropertyChanged(IconType type) => IconPropertyChanged?.Invoke(this, new IconPropertyChangedEventArgs<IconType>(type));
        internal void RaiseTap() => Tap?.Invoke(this, EventArgs.Empty);
        internal void RaiseDoubleTap() => DoubleTap?.Invoke(this, EventArgs.Empty);
        internal void RaiseLongPress() => LongPress?.Invoke(this, EventArgs.Empty);
        internal void RaiseRemoveIconClicked() => RemoveIconClicked?.Invoke(this, EventArgs.Empty);
        /// <summary>
        /// These return the raw property values, which are null when no image is set; no default
        /// image is substituted here.
        /// </summary>
        internal ImageSource GetIconImage() => Icon;
        internal ImageSource GetCheckIconImage() => CheckIcon;
        internal ImageSource GetRemoveIconImage() => RemoveIcon;
    }
}

namespace DevExpress.Maui.Editors.Handlers.Internal {
    // The namespace of the chips' handler helpers (nothing of it is in this part).
    static class NamespaceMarker { }
}

namespace DevExpress.Maui.Editors.Handlers.Internal.Chip {
    /// <summary>
    /// Empty static class with no members; nothing in this file references it.
    /// </summary>
    static class NamespaceMarker { }
}
