/*
 * Declares a check box editor view whose state and look live in bindable properties, plus a helper
 * that resolves its effective appearance. CheckEdit stores each setting through GetValue/SetValue,
 * and IsChecked is a nullable bool that is bound two-way by default. CheckEditActualAppearance
 * keeps a reference to its owner and reads those properties on every access. It replaces unset
 * colors and a non-positive font size with fixed defaults. Changing any of the three image
 * properties raises the internal IconPropertyChanged event with the property's name, and internal
 * getters return the current images to whoever listens.
 */
using System;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Four placements for the box; Start is the default of CheckBoxPositionProperty.
    /// </summary>
    public enum CheckBoxPosition { Start, End, Top, Bottom }

    /// <summary>
    /// Carries the name produced by nameof in CheckEdit's image property callbacks, so a single
    /// subscriber can tell the three images apart.
    /// </summary>
    public class CheckEditIconPropertyChangedEventArgs : EventArgs {
        public CheckEditIconPropertyChangedEventArgs(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; }
    }

    // The values the Android view uses: each property where it is set, else the default look.
    public class CheckEditActualAppearance {
        /// <summary>
        /// Set once by the internal constructor and dereferenced by every getter below, so the
        /// object needs a non-null CheckEdit; CheckEdit's constructor passes itself.
        /// </summary>
        readonly CheckEdit owner;
        internal CheckEditActualAppearance(CheckEdit owner) { this.owner = owner; }
        /// <summary>
        /// Each color getter is evaluated on every read and nothing is cached, so a color set after
        /// construction shows up at the next read. A null (unset) property yields the literal
        /// fallback.
        /// </summary>
        public Color CheckBoxColor => owner.CheckBoxColor ?? Color.FromArgb("#49454F");
        public Color CheckedCheckBoxColor => owner.CheckedCheckBoxColor ?? Color.FromArgb("#6750A4");
        /// <summary>
        /// This fallback string is the same one used by DisabledCheckedCheckBoxColor and
        /// DisabledLabelColor, so all unset disabled states resolve to one value.
        /// </summary>
        public Color DisabledCheckBoxColor => owner.DisabledCheckBoxColor ?? Color.FromArgb("#611C1B1F");
        public Color DisabledCheckedCheckBoxColor => owner.DisabledCheckedCheckBoxColor ?? Color.FromArgb("#611C1B1F");
        public Color LabelColor => owner.LabelColor ?? Color.FromArgb("#1C1B1F");
        public Color DisabledLabelColor => owner.DisabledLabelColor ?? Color.FromArgb("#611C1B1F");
        /// <summary>
        /// Passed through unchanged, so it is null when no family is set; no fallback is applied
        /// here.
        /// </summary>
        public string LabelFontFamily => owner.LabelFontFamily;
        /// <summary>
        /// Only a strictly positive size is kept: the property default of -1 and an explicit 0 both
        /// give 16, while 12 stays 12.
        /// </summary>
        public double LabelFontSize => owner.LabelFontSize > 0 ? owner.LabelFontSize : 16d;
        public Thickness Padding => owner.Padding;
        /// <summary>
        /// Returns CheckBoxIndent as it is (property default 16); negative values are not filtered
        /// here.
        /// </summary>
        public double CheckBoxIntent => owner.CheckBoxIndent;
    }

    /// <summary>
    /// Each public property wraps a BindableProperty declared below, so its value can be styled,
    /// bound or set in code, and ActualAppearance turns those values into effective ones.
    /// </summary>
    public class CheckEdit : View {
        /// <summary>
        /// Typed to CheckEdit, so the change lambdas below receive the CheckEdit as x and can call
        /// its private RaiseIconPropertyChanged.
        /// </summary>
        static readonly BPRegistrar<CheckEdit> register = new BPRegistrar<CheckEdit>();
        /// <summary>
        /// Typed bool? so null is a valid third state next to true and false. TwoWay by default, so
        /// a value the view writes reaches a bound source without the binding naming a mode.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty = register.Create<bool?>(nameof(IsChecked), false, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty LabelProperty = register.Create<string>(nameof(Label), null);
        /// <summary>
        /// Defaults to false; nothing in this class reads it, so IsChecked can still be set to null
        /// in code or by a binding.
        /// </summary>
        public static readonly BindableProperty AllowIndeterminateInputProperty = register.Create(nameof(AllowIndeterminateInput), false);
        public static readonly BindableProperty CheckBoxPositionProperty = register.Create(nameof(CheckBoxPosition), CheckBoxPosition.Start);
        public static readonly BindableProperty CheckBoxAlignmentProperty = register.Create(nameof(CheckBoxAlignment), TextAlignment.Center);
        public static readonly BindableProperty LabelHorizontalAlignmentProperty = register.Create(nameof(LabelHorizontalAlignment), TextAlignment.Start);
        public static readonly BindableProperty LabelVerticalAlignmentProperty = register.Create(nameof(LabelVerticalAlignment), TextAlignment.Center);
        public static readonly BindableProperty CheckBoxIndentProperty = register.Create(nameof(CheckBoxIndent), 16d);
        /// <summary>
        /// The three image properties are the only ones with a change callback. The callback
        /// ignores the old and new values and only reports which property changed through
        /// IconPropertyChanged.
        /// </summary>
        public static readonly BindableProperty CheckedCheckBoxImageProperty = register.Create<ImageSource>(nameof(CheckedCheckBoxImage), null, (x, _, _) => x.RaiseIconPropertyChanged(nameof(CheckedCheckBoxImage)));
        public static readonly BindableProperty UncheckedCheckBoxImageProperty = register.Create<ImageSource>(nameof(UncheckedCheckBoxImage), null, (x, _, _) => x.RaiseIconPropertyChanged(nameof(UncheckedCheckBoxImage)));
        public static readonly BindableProperty IndeterminateCheckBoxImageProperty = register.Create<ImageSource>(nameof(IndeterminateCheckBoxImage), null, (x, _, _) => x.RaiseIconPropertyChanged(nameof(IndeterminateCheckBoxImage)));
        /// <summary>
        /// Colors default to null, meaning unset; CheckEditActualAppearance substitutes its
        /// fallback for null.
        /// </summary>
        public static readonly BindableProperty CheckBoxColorProperty = register.Create<Color>(nameof(CheckBoxColor), null);
        public static readonly BindableProperty CheckedCheckBoxColorProperty = register.Create<Color>(nameof(CheckedCheckBoxColor), null);
        public static readonly BindableProperty DisabledCheckBoxColorProperty = register.Create<Color>(nameof(DisabledCheckBoxColor), null);
        public static readonly BindableProperty DisabledCheckedCheckBoxColorProperty = register.Create<Color>(nameof(DisabledCheckedCheckBoxColor), null);
        public static readonly BindableProperty LabelColorProperty = register.Create<Color>(nameof(LabelColor), null);
        public static readonly BindableProperty DisabledLabelColorProperty = register.Create<Color>(nameof(DisabledLabelColor), null);
        /// <summary>
        /// -1 is the unset sentinel; ActualAppearance turns any value at or below 0 into 16.
        /// </summary>
        public static readonly BindableProperty LabelFontSizeProperty = register.Create(nameof(LabelFontSize), -1d);
        public static readonly BindableProperty LabelFontFamilyProperty = register.Create<string>(nameof(LabelFontFamily), null);
        public static readonly BindableProperty LabelFontAttributesProperty = register.Create(nameof(LabelFontAttributes), FontAttributes.None);
        public static readonly BindableProperty FontAutoScalingEnabledProperty = register.Create(nameof(FontAutoScalingEnabled), true);
        public static readonly BindableProperty LabelTextDecorationsProperty = register.Create(nameof(LabelTextDecorations), TextDecorations.None);
        public static readonly BindableProperty PaddingProperty = register.Create(nameof(Padding), new Thickness());

        /// <summary>
        /// Runs once, after the static field initializers above and before the first CheckEdit is
        /// created or a static member is used, so Init is called before any instance exists.
        /// </summary>
        static CheckEdit() {
            EditorsHandlersRegistrar.Init();
        }
        /// <summary>
        /// ActualAppearance is created once here and holds this instance, so its getters always
        /// reflect this view's current property values.
        /// </summary>
        public CheckEdit() {
            ActualAppearance = new CheckEditActualAppearance(this);
        }

        public CheckEditActualAppearance ActualAppearance { get; }
        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public string Label { get => (string)GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
        public bool AllowIndeterminateInput { get => (bool)GetValue(AllowIndeterminateInputProperty); set => SetValue(AllowIndeterminateInputProperty, value); }
        public CheckBoxPosition CheckBoxPosition { get => (CheckBoxPosition)GetValue(CheckBoxPositionProperty); set => SetValue(CheckBoxPositionProperty, value); }
        public TextAlignment CheckBoxAlignment { get => (TextAlignment)GetValue(CheckBoxAlignmentProperty); set => SetValue(CheckBoxAlignmentProperty, value); }
        public TextAlignment LabelHorizontalAlignment { get => (TextAlignment)GetValue(LabelHorizontalAlignmentProperty); set => SetValue(LabelHorizontalAlignmentProperty, value); }
        public TextAlignment LabelVerticalAlignment { get => (TextAlignment)GetValue(LabelVerticalAlignmentProperty); set => SetValue(LabelVerticalAlignmentProperty, value); }
        public double CheckBoxIndent { get => (double)GetValue(CheckBoxIndentProperty); set => SetValue(CheckBoxIndentProperty, value); }
        public ImageSource CheckedCheckBoxImage { get => (ImageSource)GetValue(CheckedCheckBoxImageProperty); set => SetValue(CheckedCheckBoxImageProperty, value); }
        public ImageSource UncheckedCheckBoxImage { get => (ImageSource)GetValue(UncheckedCheckBoxImageProperty); set => SetValue(UncheckedCheckBoxImageProperty, value); }
        public ImageSource IndeterminateCheckBoxImage { get => (ImageSource)GetValue(IndeterminateCheckBoxImageProperty); set => SetValue(IndeterminateCheckBoxImageProperty, value); }
        public Color CheckBoxColor { get => (Color)GetValue(CheckBoxColorProperty); set => SetValue(CheckBoxColorProperty, value); }
        public Color CheckedCheckBoxColor { get => (Color)GetValue(CheckedCheckBoxColorProperty); set => SetValue(CheckedCheckBoxColorProperty, value); }
        public Color DisabledCheckBoxColor { get => (Color)GetValue(DisabledCheckBoxColorProperty); set => SetValue(DisabledCheckBoxColorProperty, value); }
        public Color DisabledCheckedCheckBoxColor { get => (Color)GetValue(DisabledCheckedCheckBoxColorProperty); set => SetValue(DisabledCheckedCheckBoxColorProperty, value); }
        public Color LabelColor { get => (Color)GetValue(LabelColorProperty); set => SetValue(LabelColorProperty, value); }
        public Color DisabledLabelColor { get => (Color)GetValue(DisabledLabelColorProperty); set => SetValue(DisabledLabelColorProperty, value); }
        public double LabelFontSize { get => (double)GetValue(LabelFontSizeProperty); set => SetValue(LabelFontSizeProperty, value); }
        public string LabelFontFamily { get => (string)GetValue(LabelFontFamilyProperty); set => SetValue(LabelFontFamilyProperty, value); }
        public FontAttributes LabelFontAttributes { get => (FontAttributes)GetValue(LabelFontAttributesProperty); set => SetValue(LabelFontAttributesProperty, value); }
        public bool FontAutoScalingEnabled { get => (bool)GetValue(FontAutoScalingEnabledProperty); set => SetValue(FontAutoScalingEnabledProperty, value); }
        public TextDecorations LabelTextDecorations { get => (TextDecorations)GetValue(LabelTextDecorationsProperty); set => SetValue(LabelTextDecorationsProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }

        /// <summary>
        /// Internal, so only code in this assembly can subscribe; it is raised only from the image
        /// properties' callbacks.
        /// </summary>
        internal event EventHandler<CheckEditIconPropertyChangedEventArgs> IconPropertyChanged;
        /// <summary>
        /// These getters return the raw property values, which are null when no custom image is
        /// set; no fallback image is produced here.
        /// </summary>
        internal ImageSource GetCheckedCheckBoxImage() => CheckedCheckBoxImage;
        internal ImageSource GetUncheckedCheckBoxImage() => UncheckedCheckBoxImage;
        internal ImageSource GetIndeterminateCheckBoxImage() => IndeterminateCheckBoxImage;
        /// <summary>
        /// The null-conditional invoke makes a change with no subscriber a no-op; a new args object
        /// is created for each raise.
        /// </summary>
        void RaiseIconPropertyChanged(string name) => IconPropertyChanged?.Invoke(this, new CheckEditIconPropertyChangedEventArgs(name));
    }
}
