/*
 * Declares the shared base of the editors: dozens of bindable look-and-behavior properties, click
 * events and commands for four icons, and tap, double-tap, long-press and completed events. Size
 * properties default to -1 and most color properties to null as unset markers.
 * EditBaseActualAppearance swaps each unset value it reads for a fixed default, with some colors
 * falling back to other resolved colors. Handlers reach an editor through IEditController: they
 * ask whether an icon click has a listener, deliver clicks and completion, write values back, and
 * listen for notifications raised when an icon's image or listeners change. Icon click handlers
 * live in a four-slot array indexed by IconType.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Input;
using System.Linq;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Android.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public enum BoxMode { Outlined, Filled }
    public enum CornerMode { Round, Cut }
    public enum CharacterCasing { Normal, Upper, Lower }
    /// <summary>
    /// The first four values index EditBase's four-slot click-handler array (Start 0, End 1, Clear
    /// 2, Error 3). Reordering them would move handlers between icons, and any later value used as
    /// an index would fall outside the array. Later values such as Date only tag notifications.
    /// </summary>
    public enum IconType { Start, End, Clear, Error, DropDown, ShowPasswordValue, HidePasswordValue, IncValue, DecValue, Time, Date, Submit }

    /// <summary>
    /// Carries only which icon. EditBase sends it when that icon's listeners may have changed; the
    /// clicks themselves go out with EventArgs.Empty.
    /// </summary>
    public class IconClickedEventArgs : EventArgs {
        public IconClickedEventArgs(IconType iconType) { IconType = iconType; }
        public IconType IconType { get; }
    }

    // What the handlers call on an editor.
    internal interface IEditController {
        /// <summary>
        /// Each Has... property is true when clicking that icon would reach a Clicked subscriber or
        /// a non-null command, even a command whose CanExecute is false.
        /// </summary>
        bool HasStartIconClickedHandler { get; }
        bool HasEndIconClickedHandler { get; }
        bool HasClearIconClickedHandler { get; }
        bool HasErrorIconClickedHandler { get; }
        /// <summary>
        /// Raised when a Clicked handler is added or removed and when an icon command is set or
        /// cleared. The args name the icon, so a listener can re-read the matching Has... property.
        /// </summary>
        event EventHandler<IconClickedEventArgs> IconClickedHandlerChanged;
        /// <summary>
        /// Raised from an icon image property's changed callback, with the icon type and the
        /// property name.
        /// </summary>
        event EventHandler<IconPropertyChangedArgs> IconPropertyChanged;
        void SendStartIconClicked();
        void SendEndIconClicked();
        void SendClearIconClicked();
        void SendErrorIconClicked();
        void SendCompleted();
        /// <summary>
        /// Two overloads: the BindablePropertyKey one can also write read-only properties such as
        /// DisplayText, which has no public setter.
        /// </summary>
        void SetValueFromRenderer(BindableProperty property, object value);
        void SetValueFromRenderer(BindablePropertyKey key, object value);
    }

    // The frames of the editor's parts as the native editor lays them out.
    internal interface IEditorLayout { }

    // The values the Android view uses: each property where it is set, else the default look.
    public class EditBaseActualAppearance {
        /// <summary>
        /// The editor every resolved value is read from; each property reads it live on every
        /// access, so nothing is cached.
        /// </summary>
        protected readonly EditBase owner;
        internal EditBaseActualAppearance(EditBase owner) { this.owner = owner; }
        /// <summary>
        /// Negative means unset. LabelFontSize left at its default -1 gives 12, while an explicit 0
        /// stays 0 because it is not negative. NaN is not negative either, so it passes through
        /// unchanged.
        /// </summary>
        static double Or(double value, double byDefault) => value < 0 ? byDefault : value;
        /// <summary>
        /// Each color is the editor's own value when non-null, else a fixed default.
        /// </summary>
        public Color TextColor => owner.TextColor ?? Color.FromArgb("#1C1B1F");
        public Color LabelColor => owner.LabelColor ?? Color.FromArgb("#49454F");
        public Color FocusedLabelColor => owner.FocusedLabelColor ?? Color.FromArgb("#6750A4");
        public Color PlaceholderColor => owner.PlaceholderColor ?? Color.FromArgb("#49454F");
        public Color HelpTextColor => owner.HelpTextColor ?? Color.FromArgb("#49454F");
        public Color ErrorColor => owner.ErrorColor ?? Color.FromArgb("#B3261E");
        public Color BorderColor => owner.BorderColor ?? Color.FromArgb("#79747E");
        public Color FocusedBorderColor => owner.FocusedBorderColor ?? Color.FromArgb("#6750A4");
        public Color BackgroundColor => owner.BackgroundColor ?? Colors.Transparent;
        /// <summary>
        /// Falls back to the resolved FocusedBorderColor. With neither set, the cursor gets the
        /// focused-border default; with only FocusedBorderColor set, the cursor follows it.
        /// </summary>
        public Color CursorColor => owner.CursorColor ?? FocusedBorderColor;
        public Color IconColor => owner.IconColor ?? Color.FromArgb("#49454F");
        /// <summary>
        /// Falls back to the resolved ErrorColor. The clear, start and end icon colors below follow
        /// the resolved IconColor in the same way, so setting IconColor alone recolors all three.
        /// </summary>
        public Color ErrorIconColor => owner.ErrorIconColor ?? ErrorColor;
        public Color ClearIconColor => owner.ClearIconColor ?? IconColor;
        public Color StartIconColor => owner.StartIconColor ?? IconColor;
        public Color EndIconColor => owner.EndIconColor ?? IconColor;
        public Color DisabledIconColor => owner.DisabledIconColor ?? Color.FromArgb("#611C1B1F");
        public Color DisabledBackgroundColor => owner.DisabledBackgroundColor ?? Colors.Transparent;
        public Color DisabledTextColor => owner.DisabledTextColor ?? Color.FromArgb("#611C1B1F");
        public Color DisabledLabelColor => owner.DisabledLabelColor ?? Color.FromArgb("#611C1B1F");
        public Color DisabledHelpTextColor => owner.DisabledHelpTextColor ?? Color.FromArgb("#611C1B1F");
        public Color DisabledBorderColor => owner.DisabledBorderColor ?? Color.FromArgb("#1F1C1B1F");
        /// <summary>
        /// Sizes go through Or, so each default applies only while the editor's value is negative,
        /// as the -1 defaults of these properties are.
        /// </summary>
        public double TextFontSize => Or(owner.TextFontSize, 16d);
        public double LabelFontSize => Or(owner.LabelFontSize, 12d);
        public double BottomTextFontSize => Or(owner.BottomTextFontSize, 12d);
        public double BoxMinHeight => Or(owner.BoxMinHeight, 56d);
        public double BottomTextTopIndent => Or(owner.BottomTextTopIndent, 4d);
        public double IconIndent => Or(owner.IconIndent, 16d);
        public double IconSpacing => Or(owner.IconSpacing, 4d);
        /// <summary>
        /// The three thicknesses pass straight through. Their bindable defaults of 1, 2 and 1 are
        /// real values, so there is no unset marker to resolve.
        /// </summary>
        public double BorderThickness => owner.BorderThickness;
        public double FocusedBorderThickness => owner.FocusedBorderThickness;
        public double DisabledBorderThickness => owner.DisabledBorderThickness;
        /// <summary>
        /// Only TopLeft is tested. The default CornerRadius(-1) gives 4 on every corner, while any
        /// value whose TopLeft is 0 or more is used as set, whatever its other corners hold.
        /// </summary>
        public CornerRadius CornerRadius => owner.CornerRadius.TopLeft < 0 ? new CornerRadius(4) : owner.CornerRadius;
        /// <summary>
        /// Passed on unchanged, including the default of NaN on every side, which this class does
        /// not resolve.
        /// </summary>
        public Thickness BoxPadding => owner.BoxPadding;
        public TextAlignment TextHorizontalAlignment => owner.TextHorizontalAlignment;
        public TextAlignment TextVerticalAlignment => owner.TextVerticalAlignment;
        /// <summary>
        /// Layout options and ClearIconVisibility are taken from the editor as they are; there is
        /// no default substitution for them.
        /// </summary>
        public LayoutOptions HorizontalOptions => owner.HorizontalOptions;
        public LayoutOptions VerticalOptions => owner.VerticalOptions;
        public IconVisibility ClearIconVisibility => owner.ClearIconVisibility;
    }

    // The editors' common look: text, label, border and the clear icon.
    public abstract class EditBase : View, IEditController {
        static readonly BPRegistrar<EditBase> register = new BPRegistrar<EditBase>();
        /// <summary>
        /// Colors default to null, the unset marker EditBaseActualAppearance replaces with a fixed
        /// or derived color; the affix colors are among those it does not read.
        /// </summary>
        public static readonly BindableProperty TextColorProperty = register.Create<Color>(nameof(TextColor), null);
        public static readonly BindableProperty TextFontFamilyProperty = register.Create<string>(nameof(TextFontFamily), null);
        public static readonly BindableProperty BottomTextFontFamilyProperty = register.Create<string>(nameof(BottomTextFontFamily), null);
        public static readonly BindableProperty FontAutoScalingEnabledProperty = register.Create(nameof(FontAutoScalingEnabled), true);
        public static readonly BindableProperty TextVerticalAlignmentProperty = register.Create(nameof(TextVerticalAlignment), TextAlignment.Center);
        public static readonly BindableProperty PlaceholderTextProperty = register.Create<string>(nameof(PlaceholderText), null);
        public static readonly BindableProperty LabelTextProperty = register.Create<string>(nameof(LabelText), null);
        public static readonly BindableProperty LabelColorProperty = register.Create<Color>(nameof(LabelColor), null);
        /// <summary>
        /// Sizes default to -1. Those EditBaseActualAppearance reads through Or get a default;
        /// others, such as AffixFontSize and AffixIndent, are not resolved there and keep -1.
        /// </summary>
        public static readonly BindableProperty LabelFontSizeProperty = register.Create(nameof(LabelFontSize), -1d);
        public static readonly BindableProperty FocusedLabelColorProperty = register.Create<Color>(nameof(FocusedLabelColor), null);
        public static readonly BindableProperty BorderColorProperty = register.Create<Color>(nameof(BorderColor), null);
        /// <summary>
        /// Border thicknesses have real defaults: 1 normally, 2 when focused and 1 when disabled.
        /// </summary>
        public static readonly BindableProperty BorderThicknessProperty = register.Create(nameof(BorderThickness), 1d);
        public static readonly BindableProperty FocusedBorderColorProperty = register.Create<Color>(nameof(FocusedBorderColor), null);
        public static readonly BindableProperty FocusedBorderThicknessProperty = register.Create(nameof(FocusedBorderThickness), 2d);
        public static readonly BindableProperty ClearIconVisibilityProperty = register.Create(nameof(ClearIconVisibility), IconVisibility.Auto);
        public static readonly BindableProperty KeyboardProperty = register.Create(nameof(Keyboard), Keyboard.Default);
        public static readonly BindableProperty PlaceholderColorProperty = register.Create<Color>(nameof(PlaceholderColor), null);
        public static readonly BindableProperty HelpTextColorProperty = register.Create<Color>(nameof(HelpTextColor), null);
        public static readonly BindableProperty ErrorColorProperty = register.Create<Color>(nameof(ErrorColor), null);
        public static readonly BindableProperty IconColorProperty = register.Create<Color>(nameof(IconColor), null);
        public static readonly BindableProperty DisabledIconColorProperty = register.Create<Color>(nameof(DisabledIconColor), null);
        public static readonly BindableProperty ErrorIconColorProperty = register.Create<Color>(nameof(ErrorIconColor), null);
        public static readonly BindableProperty ClearIconColorProperty = register.Create<Color>(nameof(ClearIconColor), null);
        public static readonly BindableProperty StartIconColorProperty = register.Create<Color>(nameof(StartIconColor), null);
        public static readonly BindableProperty EndIconColorProperty = register.Create<Color>(nameof(EndIconColor), null);
        public static readonly BindableProperty DisabledBackgroundColorProperty = register.Create<Color>(nameof(DisabledBackgroundColor), null);
        public static readonly BindableProperty DisabledTextColorProperty = register.Create<Color>(nameof(DisabledTextColor), null);
        public static readonly BindableProperty DisabledLabelColorProperty = register.Create<Color>(nameof(DisabledLabelColor), null);
        public static readonly BindableProperty DisabledHelpTextColorProperty = register.Create<Color>(nameof(DisabledHelpTextColor), null);
        public static readonly BindableProperty DisabledBorderColorProperty = register.Create<Color>(nameof(DisabledBorderColor), null);
        public static readonly BindableProperty CursorColorProperty = register.Create<Color>(nameof(CursorColor), null);
        public static readonly BindableProperty DisabledBorderThicknessProperty = register.Create(nameof(DisabledBorderThickness), 1d);
        /// <summary>
        /// BoxHeight keeps -1 as its unset marker, but EditBaseActualAppearance does not resolve
        /// it. BoxMinWidth starts at 0 rather than -1.
        /// </summary>
        public static readonly BindableProperty BoxHeightProperty = register.Create(nameof(BoxHeight), -1d);
        public static readonly BindableProperty BoxMinHeightProperty = register.Create(nameof(BoxMinHeight), -1d);
        public static readonly BindableProperty BoxMinWidthProperty = register.Create(nameof(BoxMinWidth), 0d);
        public static readonly BindableProperty TextFontSizeProperty = register.Create(nameof(TextFontSize), -1d);
        public static readonly BindableProperty BottomTextFontSizeProperty = register.Create(nameof(BottomTextFontSize), -1d);
        public static readonly BindableProperty BottomTextTopIndentProperty = register.Create(nameof(BottomTextTopIndent), -1d);
        public static readonly BindableProperty IconIndentProperty = register.Create(nameof(IconIndent), -1d);
        public static readonly BindableProperty IconSpacingProperty = register.Create(nameof(IconSpacing), -1d);
        public static readonly BindableProperty AllowAnimationProperty = register.Create(nameof(AllowAnimation), true);
        public static readonly BindableProperty HasErrorProperty = register.Create(nameof(HasError), false);
        public static readonly BindableProperty IsLabelFloatingProperty = register.Create(nameof(IsLabelFloating), true);
        public static readonly BindableProperty IsStartIconVisibleProperty = register.Create(nameof(IsStartIconVisible), true);
        public static readonly BindableProperty IsEndIconVisibleProperty = register.Create(nameof(IsEndIconVisible), true);
        public static readonly BindableProperty IsErrorIconVisibleProperty = register.Create(nameof(IsErrorIconVisible), true);
        public static readonly BindableProperty ReserveBottomTextLineProperty = register.Create(nameof(ReserveBottomTextLine), false);
        public static readonly BindableProperty PrefixProperty = register.Create<string>(nameof(Prefix), null);
        public static readonly BindableProperty SuffixProperty = register.Create<string>(nameof(Suffix), null);
        public static readonly BindableProperty AffixIndentProperty = register.Create(nameof(AffixIndent), -1d);
        public static readonly BindableProperty AffixFontSizeProperty = register.Create(nameof(AffixFontSize), -1d);
        public static readonly BindableProperty AffixFontAttributesProperty = register.Create(nameof(AffixFontAttributes), FontAttributes.None);
        public static readonly BindableProperty AffixFontFamilyProperty = register.Create<string>(nameof(AffixFontFamily), null);
        public static readonly BindableProperty AffixColorProperty = register.Create<Color>(nameof(AffixColor), null);
        public static readonly BindableProperty DisabledAffixColorProperty = register.Create<Color>(nameof(DisabledAffixColor), null);
        public static readonly BindableProperty IsReadOnlyProperty = register.Create(nameof(IsReadOnly), false);
        public static readonly BindableProperty HelpTextProperty = register.Create<string>(nameof(HelpText), null);
        public static readonly BindableProperty ErrorTextProperty = register.Create<string>(nameof(ErrorText), null);
        /// <summary>
        /// Each icon image's changed callback raises IconPropertyChanged with that icon's type and
        /// property name, so a listener can reload only the icon that changed.
        /// </summary>
        public static readonly BindableProperty StartIconProperty = register.Create<ImageSource>(nameof(StartIcon), null, (x, _, _) => x.RaiseIconPropertyChanged(IconType.Start, nameof(StartIcon)));
        public static readonly BindableProperty EndIconProperty = register.Create<ImageSource>(nameof(EndIcon), null, (x, _, _) => x.RaiseIconPropertyChanged(IconType.End, nameof(EndIcon)));
        public static readonly BindableProperty ErrorIconProperty = register.Create<ImageSource>(nameof(ErrorIcon), null, (x, _, _) => x.RaiseIconPropertyChanged(IconType.Error, nameof(ErrorIcon)));
        public static readonly BindableProperty ClearIconProperty = register.Create<ImageSource>(nameof(ClearIcon), null, (x, _, _) => x.RaiseIconPropertyChanged(IconType.Clear, nameof(ClearIcon)));
        /// <summary>
        /// Setting or clearing an icon command raises IconClickedHandlerChanged because it can flip
        /// that icon's Has... result, just as subscribing to the Clicked event does.
        /// </summary>
        public static readonly BindableProperty StartIconCommandProperty = register.Create<ICommand>(nameof(StartIconCommand), null, (x, _, _) => x.RaiseIconClickedHandlerChanged(IconType.Start));
        public static readonly BindableProperty EndIconCommandProperty = register.Create<ICommand>(nameof(EndIconCommand), null, (x, _, _) => x.RaiseIconClickedHandlerChanged(IconType.End));
        public static readonly BindableProperty ClearIconCommandProperty = register.Create<ICommand>(nameof(ClearIconCommand), null, (x, _, _) => x.RaiseIconClickedHandlerChanged(IconType.Clear));
        public static readonly BindableProperty ErrorIconCommandProperty = register.Create<ICommand>(nameof(ErrorIconCommand), null, (x, _, _) => x.RaiseIconClickedHandlerChanged(IconType.Error));
        /// <summary>
        /// The default is a Thickness with NaN on every side, so NaN, not -1, is the unset marker
        /// here; ActualAppearance passes it on as is.
        /// </summary>
        public static readonly BindableProperty BoxPaddingProperty = register.Create(nameof(BoxPadding), new Thickness(double.NaN));
        public static readonly BindableProperty BoxMarginProperty = register.Create(nameof(BoxMargin), new Thickness());
        public static readonly BindableProperty BoxModeProperty = register.Create(nameof(BoxMode), BoxMode.Outlined);
        public static readonly BindableProperty CornerModeProperty = register.Create(nameof(CornerMode), CornerMode.Round);
        public static readonly BindableProperty CharacterCasingProperty = register.Create(nameof(CharacterCasing), CharacterCasing.Normal);
        public static readonly BindableProperty TextHorizontalAlignmentProperty = register.Create(nameof(TextHorizontalAlignment), TextAlignment.Start);
        public static readonly BindableProperty IconVerticalAlignmentProperty = register.Create(nameof(IconVerticalAlignment), LayoutAlignment.Center);
        public static readonly BindableProperty ReturnTypeProperty = register.Create(nameof(ReturnType), ReturnType.Default);
        public static readonly BindableProperty TextFontAttributesProperty = register.Create(nameof(TextFontAttributes), FontAttributes.None);
        public static readonly BindableProperty BottomTextFontAttributesProperty = register.Create(nameof(BottomTextFontAttributes), FontAttributes.None);
        /// <summary>
        /// The default -1 on every corner is the unset value ActualAppearance replaces with a
        /// radius of 4.
        /// </summary>
        public static readonly BindableProperty CornerRadiusProperty = register.Create(nameof(CornerRadius), new CornerRadius(-1));
        /// <summary>
        /// Read-only: the key is the only way to write DisplayText, and SetValueFromRenderer(key,
        /// value) uses it. The plain property below is the key's own BindableProperty, for reading
        /// and binding.
        /// </summary>
        public static readonly BindablePropertyKey DisplayTextPropertyKey = register.CreateReadOnly<string>(nameof(DisplayText), null);
        public static readonly BindableProperty DisplayTextProperty = DisplayTextPropertyKey.BindableProperty;
        /// <summary>
        /// One multicast delegate per icon, indexed by (int)IconType; only Start, End, Clear and
        /// Error fit in its four slots.
        /// </summary>
        readonly EventHandler[] iconClicked = new EventHandler[4];

        /// <summary>
        /// Runs once, after the static property fields above are initialized and before the first
        /// editor instance is built or any other EditBase static member is used.
        /// </summary>
        static EditBase() {
            EditorsHandlersRegistrar.Init();
        }
        /// <summary>
        /// Builds the appearance through a virtual call from this constructor. A derived override,
        /// such as DateEdit's, runs before the derived constructor body, so it must not rely on
        /// state that body sets.
        /// </summary>
        protected EditBase() {
            ActualAppearance = CreateActualAppearance();
        }
        protected virtual EditBaseActualAppearance CreateActualAppearance() => new EditBaseActualAppearance(this);

        /// <summary>
        /// Get-only and set once in the constructor; derived classes can expose a narrower type by
        /// casting it, as DateEdit does.
        /// </summary>
        public EditBaseActualAppearance ActualAppearance { get; }
        /// <summary>
        /// Null until something assigns it through this internal setter.
        /// </summary>
        internal IEditorLayout EditorLayoutWrapper { get; set; }
        /// <summary>
        /// Read-only for callers; written through DisplayTextPropertyKey.
        /// </summary>
        public string DisplayText => (string)GetValue(DisplayTextProperty);

        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public string TextFontFamily { get => (string)GetValue(TextFontFamilyProperty); set => SetValue(TextFontFamilyProperty, value); }
        public string BottomTextFontFamily { get => (string)GetValue(BottomTextFontFamilyProperty); set => SetValue(BottomTextFontFamilyProperty, value); }
        public bool FontAutoScalingEnabled { get => (bool)GetValue(FontAutoScalingEnabledProperty); set => SetValue(FontAutoScalingEnabledProperty, value); }
        public TextAlignment TextVerticalAlignment { get => (TextAlignment)GetValue(TextVerticalAlignmentProperty); set => SetValue(TextVerticalAlignmentProperty, value); }
        public string PlaceholderText { get => (string)GetValue(PlaceholderTextProperty); set => SetValue(PlaceholderTextProperty, value); }
        public string LabelText { get => (string)GetValue(LabelTextProperty); set => SetValue(LabelTextProperty, value); }
        public Color LabelColor { get => (Color)GetValue(LabelColorProperty); set => SetValue(LabelColorProperty, value); }
        public double LabelFontSize { get => (double)GetValue(LabelFontSizeProperty); set => SetValue(LabelFontSizeProperty, value); }
        public Color FocusedLabelColor { get => (Color)GetValue(FocusedLabelColorProperty); set => SetValue(FocusedLabelColorProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public double BorderThickness { get => (double)GetValue(BorderThicknessProperty); set => SetValue(BorderThicknessProperty, value); }
        public Color FocusedBorderColor { get => (Color)GetValue(FocusedBorderColorProperty); set => SetValue(FocusedBorderColorProperty, value); }
        public double FocusedBorderThickness { get => (double)GetValue(FocusedBorderThicknessProperty); set => SetValue(FocusedBorderThicknessProperty, value); }
        public IconVisibility ClearIconVisibility { get => (IconVisibility)GetValue(ClearIconVisibilityProperty); set => SetValue(ClearIconVisibilityProperty, value); }
        /// <summary>
        /// The converter lets XAML give Keyboard as a string such as Numeric.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(Microsoft.Maui.Converters.KeyboardTypeConverter))]
        public Keyboard Keyboard { get => (Keyboard)GetValue(KeyboardProperty); set => SetValue(KeyboardProperty, value); }
        public Color PlaceholderColor { get => (Color)GetValue(PlaceholderColorProperty); set => SetValue(PlaceholderColorProperty, value); }
        public Color HelpTextColor { get => (Color)GetValue(HelpTextColorProperty); set => SetValue(HelpTextColorProperty, value); }
        public Color ErrorColor { get => (Color)GetValue(ErrorColorProperty); set => SetValue(ErrorColorProperty, value); }
        public Color IconColor { get => (Color)GetValue(IconColorProperty); set => SetValue(IconColorProperty, value); }
        public Color DisabledIconColor { get => (Color)GetValue(DisabledIconColorProperty); set => SetValue(DisabledIconColorProperty, value); }
        public Color ErrorIconColor { get => (Color)GetValue(ErrorIconColorProperty); set => SetValue(ErrorIconColorProperty, value); }
        public Color ClearIconColor { get => (Color)GetValue(ClearIconColorProperty); set => SetValue(ClearIconColorProperty, value); }
        public Color StartIconColor { get => (Color)GetValue(StartIconColorProperty); set => SetValue(StartIconColorProperty, value); }
        public Color EndIconColor { get => (Color)GetValue(EndIconColorProperty); set => SetValue(EndIconColorProperty, value); }
        public Color DisabledBackgroundColor { get => (Color)GetValue(DisabledBackgroundColorProperty); set => SetValue(DisabledBackgroundColorProperty, value); }
        public Color DisabledTextColor { get => (Color)GetValue(DisabledTextColorProperty); set => SetValue(DisabledTextColorProperty, value); }
        public Color DisabledLabelColor { get => (Color)GetValue(DisabledLabelColorProperty); set => SetValue(DisabledLabelColorProperty, value); }
        public Color DisabledHelpTextColor { get => (Color)GetValue(DisabledHelpTextColorProperty); set => SetValue(DisabledHelpTextColorProperty, value); }
        public Color DisabledBorderColor { get => (Color)GetValue(DisabledBorderColorProperty); set => SetValue(DisabledBorderColorProperty, value); }
        public Color CursorColor { get => (Color)GetValue(CursorColorProperty); set => SetValue(CursorColorProperty, value); }
        public double DisabledBorderThickness { get => (double)GetValue(DisabledBorderThicknessProperty); set => SetValue(DisabledBorderThicknessProperty, value); }
        public double BoxHeight { get => (double)GetValue(BoxHeightProperty); set => SetValue(BoxHeightProperty, value); }
        public double BoxMinHeight { get => (double)GetValue(BoxMinHeightProperty); set => SetValue(BoxMinHeightProperty, value); }
        public double BoxMinWidth { get => (double)GetValue(BoxMinWidthProperty); set => SetValue(BoxMinWidthProperty, value); }
        public double TextFontSize { get => (double)GetValue(TextFontSizeProperty); set => SetValue(TextFontSizeProperty, value); }
        public double BottomTextFontSize { get => (double)GetValue(BottomTextFontSizeProperty); set => SetValue(BottomTextFontSizeProperty, value); }
        public double BottomTextTopIndent { get => (double)GetValue(BottomTextTopIndentProperty); set => SetValue(BottomTextTopIndentProperty, value); }
        public double IconIndent { get => (double)GetValue(IconIndentProperty); set => SetValue(IconIndentProperty, value); }
        public double IconSpacing { get => (double)GetValue(IconSpacingProperty); set => SetValue(IconSpacingProperty, value); }
        public bool AllowAnimation { get => (bool)GetValue(AllowAnimationProperty); set => SetValue(AllowAnimationProperty, value); }
        public bool HasError { get => (bool)GetValue(HasErrorProperty); set => SetValue(HasErrorProperty, value); }
        public bool IsLabelFloating { get => (bool)GetValue(IsLabelFloatingProperty); set => SetValue(IsLabelFloatingProperty, value); }
        public bool IsStartIconVisible { get => (bool)GetValue(IsStartIconVisibleProperty); set => SetValue(IsStartIconVisibleProperty, value); }
        public bool IsEndIconVisible { get => (bool)GetValue(IsEndIconVisibleProperty); set => SetValue(IsEndIconVisibleProperty, value); }
        public bool IsErrorIconVisible { get => (bool)GetValue(IsErrorIconVisibleProperty); set => SetValue(IsErrorIconVisibleProperty, value); }
        public bool ReserveBottomTextLine { get => (bool)GetValue(ReserveBottomTextLineProperty); set => SetValue(ReserveBottomTextLineProperty, value); }
        public string Prefix { get => (string)GetValue(PrefixProperty); set => SetValue(PrefixProperty, value); }
        public string Suffix { get => (string)GetValue(SuffixProperty); set => SetValue(SuffixProperty, value); }
        public double AffixIndent { get => (double)GetValue(AffixIndentProperty); set => SetValue(AffixIndentProperty, value); }
        public double AffixFontSize { get => (double)GetValue(AffixFontSizeProperty); set => SetValue(AffixFontSizeProperty, value); }
        public FontAttributes AffixFontAttributes { get => (FontAttributes)GetValue(AffixFontAttributesProperty); set => SetValue(AffixFontAttributesProperty, value); }
        public string AffixFontFamily { get => (string)GetValue(AffixFontFamilyProperty); set => SetValue(AffixFontFamilyProperty, value); }
        public Color AffixColor { get => (Color)GetValue(AffixColorProperty); set => SetValue(AffixColorProperty, value); }
        public Color DisabledAffixColor { get => (Color)GetValue(DisabledAffixColorProperty); set => SetValue(DisabledAffixColorProperty, value); }
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }
        public string HelpText { get => (string)GetValue(HelpTextProperty); set => SetValue(HelpTextProperty, value); }
        public string ErrorText { get => (string)GetValue(ErrorTextProperty); set => SetValue(ErrorTextProperty, value); }
        public ImageSource StartIcon { get => (ImageSource)GetValue(StartIconProperty); set => SetValue(StartIconProperty, value); }
        public ImageSource EndIcon { get => (ImageSource)GetValue(EndIconProperty); set => SetValue(EndIconProperty, value); }
        public ImageSource ErrorIcon { get => (ImageSource)GetValue(ErrorIconProperty); set => SetValue(ErrorIconProperty, value); }
        public ImageSource ClearIcon { get => (ImageSource)GetValue(ClearIconProperty); set => SetValue(ClearIconProperty, value); }
        public ICommand StartIconCommand { get => (ICommand)GetValue(StartIconCommandProperty); set => SetValue(StartIconCommandProperty, value); }
        public ICommand EndIconCommand { get => (ICommand)GetValue(EndIconCommandProperty); set => SetValue(EndIconCommandProperty, value); }
        public ICommand ClearIconCommand { get => (ICommand)GetValue(ClearIconCommandProperty); set => SetValue(ClearIconCommandProperty, value); }
        public ICommand ErrorIconCommand { get => (ICommand)GetValue(ErrorIconCommandProperty); set => SetValue(ErrorIconCommandProperty, value); }
        public Thickness BoxPadding { get => (Thickness)GetValue(BoxPaddingProperty); set => SetValue(BoxPaddingProperty, value); }
        public Thickness BoxMargin { get => (Thickness)GetValue(BoxMarginProperty); set => SetValue(BoxMarginProperty, value); }
        public BoxMode BoxMode { get => (BoxMode)GetValue(BoxModeProperty); set => SetValue(BoxModeProperty, value); }
        public CornerMode CornerMode { get => (CornerMode)GetValue(CornerModeProperty); set => SetValue(CornerModeProperty, value); }
        public CharacterCasing CharacterCasing { get => (CharacterCasing)GetValue(CharacterCasingProperty); set => SetValue(CharacterCasingProperty, value); }
        public TextAlignment TextHorizontalAlignment { get => (TextAlignment)GetValue(TextHorizontalAlignmentProperty); set => SetValue(TextHorizontalAlignmentProperty, value); }
        public LayoutAlignment IconVerticalAlignment { get => (LayoutAlignment)GetValue(IconVerticalAlignmentProperty); set => SetValue(IconVerticalAlignmentProperty, value); }
        public ReturnType ReturnType { get => (ReturnType)GetValue(ReturnTypeProperty); set => SetValue(ReturnTypeProperty, value); }
        public FontAttributes TextFontAttributes { get => (FontAttributes)GetValue(TextFontAttributesProperty); set => SetValue(TextFontAttributesProperty, value); }
        public FontAttributes BottomTextFontAttributes { get => (FontAttributes)GetValue(BottomTextFontAttributesProperty); set => SetValue(BottomTextFontAttributesProperty, value); }
        public CornerRadius CornerRadius { get => (CornerRadius)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }

        /// <summary>
        /// Tap, DoubleTap and LongPress are raised through Raise, which hands one HandledEventArgs
        /// to all subscribers and returns its final Handled value.
        /// </summary>
        public event EventHandler<HandledEventArgs> Tap;
        public event EventHandler<HandledEventArgs> DoubleTap;
        public event EventHandler<HandledEventArgs> LongPress;
        /// <summary>
        /// Raised only by SendCompleted in this class, always with CompletedEventArgs(false).
        /// </summary>
        public event EventHandler<CompletedEventArgs> Completed;
        /// <summary>
        /// The four icon Clicked events are stored in iconClicked rather than in fields, and each
        /// add or remove also raises IconClickedHandlerChanged.
        /// </summary>
        public event EventHandler StartIconClicked { add => AddIconClicked(IconType.Start, value); remove => RemoveIconClicked(IconType.Start, value); }
        public event EventHandler EndIconClicked { add => AddIconClicked(IconType.End, value); remove => RemoveIconClicked(IconType.End, value); }
        public event EventHandler ClearIconClicked { add => AddIconClicked(IconType.Clear, value); remove => RemoveIconClicked(IconType.Clear, value); }
        public event EventHandler ErrorIconClicked { add => AddIconClicked(IconType.Error, value); remove => RemoveIconClicked(IconType.Error, value); }
        /// <summary>
        /// Backing events for the explicit IEditController events, so only code that holds the
        /// editor as IEditController can subscribe.
        /// </summary>
        event EventHandler<IconClickedEventArgs> iconClickedHandlerChanged;
        event EventHandler<IconPropertyChangedArgs> iconPropertyChanged;
        event EventHandler<IconClickedEventArgs> IEditController.IconClickedHandlerChanged { add => iconClickedHandlerChanged += value; remove => iconClickedHandlerChanged -= value; }
        event EventHandler<IconPropertyChangedArgs> IEditController.IconPropertyChanged { add => iconPropertyChanged += value; remove => iconPropertyChanged -= value; }

        /// <summary>
        /// Combines the handler into that icon's slot, then notifies listeners even when nothing
        /// changed; adding null leaves the slot as it was but still raises the notification.
        /// </summary>
        void AddIconClicked(IconType type, EventHandler handler) {
            iconClicked[(int)type] += handler;
            RaiseIconClickedHandlerChanged(type);
        }
        /// <summary>
        /// Removing a handler that was never added leaves the slot unchanged. Removing the last one
        /// sets the slot to null, which makes the Has... result false unless a command is set.
        /// </summary>
        void RemoveIconClicked(IconType type, EventHandler handler) {
            iconClicked[(int)type] -= handler;
            RaiseIconClickedHandlerChanged(type);
        }
        /// <summary>
        /// Protected, so derived editors can raise both notifications for icons of their own, as
        /// DateEdit does for its date icon image.
        /// </summary>
        protected void RaiseIconClickedHandlerChanged(IconType type) => iconClickedHandlerChanged?.Invoke(this, new IconClickedEventArgs(type));
        protected void RaiseIconPropertyChanged(IconType type, string propertyName) => iconPropertyChanged?.Invoke(this, new IconPropertyChangedArgs(type, propertyName));
        /// <summary>
        /// True with either a Clicked subscriber or a non-null command; CanExecute is not
        /// consulted, so a disabled command still counts.
        /// </summary>
        bool HasIconClickedHandler(IconType type, ICommand command) => iconClicked[(int)type] != null || command != null;
        // An icon's click: its Clicked handlers, then its command.
        void SendIconClicked(IconType type, ICommand command) {
            iconClicked[(int)type]?.Invoke(this, EventArgs.Empty);
            // The handlers above run even when the command cannot execute. The command gets a null
            // parameter and runs only if CanExecute(null) returns true.
            if(command != null && command.CanExecute(null))
                command.Execute(null);
        }
        /// <summary>
        /// Each icon pairs its iconClicked slot with its own command property, so handlers and
        /// commands of different icons never mix.
        /// </summary>
        public bool HasStartIconClickedHandler => HasIconClickedHandler(IconType.Start, StartIconCommand);
        public bool HasEndIconClickedHandler => HasIconClickedHandler(IconType.End, EndIconCommand);
        public bool HasClearIconClickedHandler => HasIconClickedHandler(IconType.Clear, ClearIconCommand);
        public bool HasErrorIconClickedHandler => HasIconClickedHandler(IconType.Error, ErrorIconCommand);
        public void SendStartIconClicked() => SendIconClicked(IconType.Start, StartIconCommand);
        public void SendEndIconClicked() => SendIconClicked(IconType.End, EndIconCommand);
        public void SendClearIconClicked() => SendIconClicked(IconType.Clear, ClearIconCommand);
        public void SendErrorIconClicked() => SendIconClicked(IconType.Error, ErrorIconCommand);
        /// <summary>
        /// Builds a fresh argument object on each call; does nothing when there are no subscribers.
        /// </summary>
        public void SendCompleted() => Completed?.Invoke(this, new CompletedEventArgs(false));
        /// <summary>
        /// Both overloads are plain SetValue calls, so a value written here passes through the same
        /// callbacks and bindings as one set in code, and a two-way bound source is updated.
        /// </summary>
        public void SetValueFromRenderer(BindableProperty property, object value) => SetValue(property, value);
        public void SetValueFromRenderer(BindablePropertyKey key, object value) => SetValue(key, value);
        /// <summary>
        /// Each returns false when the event has no subscribers, since a new HandledEventArgs
        /// starts with Handled false.
        /// </summary>
        internal bool RaiseTap() => Raise(Tap);
        internal bool RaiseDoubleTap() => Raise(DoubleTap);
        internal bool RaiseLongPress() => Raise(LongPress);
        /// <summary>
        /// A new args object per raise, shared by all subscribers in order. The result is Handled
        /// as left by the last subscriber that set it, e.g. true if one sets it and no later one
        /// resets it.
        /// </summary>
        bool Raise(EventHandler<HandledEventArgs> handler) {
            var args = new HandledEventArgs();
            handler?.Invoke(this, args);
            return args.Handled;
        }
        internal void PlatformSizeChanged() => MauiReflection.VisualElement.PlatformSizeChanged(this);
        /// <summary>
        /// Plain getters for the handlers; each returns the bound image, or null when none is set.
        /// </summary>
        internal ImageSource GetStartIcon() => StartIcon;
        internal ImageSource GetEndIcon() => EndIcon;
        internal ImageSource GetErrorIcon() => ErrorIcon;
        internal ImageSource GetClearIcon() => ClearIcon;
    }
}
