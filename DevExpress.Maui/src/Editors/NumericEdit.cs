/*
 * Defines a numeric editor whose nullable decimal Value stays in step with its text through a
 * separate manager object. A Value set on the control goes into the manager through the property's
 * change callback. The manager clamps it, rebuilds the text and writes the clamped number back to
 * the control. Text written to the manager's Text travels the other way. The up and down icons
 * reach the manager as steps of plus or minus StepValue, an appearance class swaps negative sizes
 * and null colors for defaults, and a small formatter turns a value into display text.
 */
using System;
using System.Globalization;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public enum UpDownIconAlignment { Start, End, Both }

    /// <summary>
    /// Icon taps reach the editor through this contract; NumericEdit answers an up tap with a step
    /// of +StepValue and a down tap with -StepValue.
    /// </summary>
    internal interface INumericEditController : IEditController {
        void SendUpIconClicked();
        void SendDownIconClicked();
    }

    /// <summary>
    /// Resolves the look actually used: a negative AffixIndent or AffixFontSize, or a null affix or
    /// icon color, set on the editor falls back to a default or to the base appearance's text and
    /// icon colors.
    /// </summary>
    public class NumericEditActualAppearance : EditBaseActualAppearance {
        internal NumericEditActualAppearance(NumericEdit owner) : base(owner) { }
        NumericEdit Edit => (NumericEdit)owner;
        /// <summary>
        /// With AffixIndent at -1 the indent used is 4; with 10 it is 10.
        /// </summary>
        public double AffixIndent => Edit.AffixIndent < 0 ? 4d : Edit.AffixIndent;
        public double AffixFontSize => Edit.AffixFontSize < 0 ? TextFontSize : Edit.AffixFontSize;
        public Color AffixColor => Edit.AffixColor ?? Color.FromArgb("#49454F");
        public Color DisabledAffixColor => Edit.DisabledAffixColor ?? DisabledTextColor;
        public Color UpIconColor => Edit.UpIconColor ?? IconColor;
        public Color DownIconColor => Edit.DownIconColor ?? IconColor;
    }

    // A number editor: Value and the typed text follow each other through its Manager; the up/down icons step the value.
    public class NumericEdit : EditBase, INumericEditController {
        static readonly BPRegistrar<NumericEdit> register = new BPRegistrar<NumericEdit>();
        /// <summary>
        /// Two-way by default; each change is pushed into Manager.Value, which may clamp it and
        /// write a different number back into this same property.
        /// </summary>
        public static readonly BindableProperty ValueProperty = register.Create<decimal?>(nameof(Value), null, (x, _, n) => x.Manager.Value = n, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty MinValueProperty = register.Create<decimal?>(nameof(MinValue), null);
        public static readonly BindableProperty MaxValueProperty = register.Create<decimal?>(nameof(MaxValue), null);
        /// <summary>
        /// Each icon tap adds or subtracts this amount; the default is 1.
        /// </summary>
        public static readonly BindableProperty StepValueProperty = register.Create(nameof(StepValue), 1m);
        public static readonly BindableProperty AllowNullValueProperty = register.Create(nameof(AllowNullValue), true);
        public static readonly BindableProperty AllowLoopingProperty = register.Create(nameof(AllowLooping), false);
        public static readonly BindableProperty SelectValueOnFocusProperty = register.Create(nameof(SelectValueOnFocus), false);
        public static readonly BindableProperty DisplayFormatProperty = register.Create<string>(nameof(DisplayFormat), null);
        /// <summary>
        /// Defaults to -1; the formatter overload without a digit count passes the same -1.
        /// </summary>
        public static readonly BindableProperty MaxDecimalDigitCountProperty = register.Create(nameof(MaxDecimalDigitCount), -1);
        public static readonly BindableProperty UpDownIconAlignmentProperty = register.Create(nameof(UpDownIconAlignment), UpDownIconAlignment.End);
        public static readonly BindableProperty IsUpDownIconVisibleProperty = register.Create(nameof(IsUpDownIconVisible), true);
        /// <summary>
        /// Changing the image raises an icon change tagged IncValue with the property name;
        /// DownIconProperty does the same with DecValue.
        /// </summary>
        public static readonly BindableProperty UpIconProperty = register.Create<ImageSource>(nameof(UpIcon), null, (x, _, _) => x.RaiseIconPropertyChanged(IconType.IncValue, nameof(UpIcon)));
        public static readonly BindableProperty DownIconProperty = register.Create<ImageSource>(nameof(DownIcon), null, (x, _, _) => x.RaiseIconPropertyChanged(IconType.DecValue, nameof(DownIcon)));
        public static readonly BindableProperty UpIconColorProperty = register.Create<Color>(nameof(UpIconColor), null);
        public static readonly BindableProperty DownIconColorProperty = register.Create<Color>(nameof(DownIconColor), null);


        /// <summary>
        /// Manager must exist before Value is first assigned, because the Value change callback
        /// writes through it.
        /// </summary>
        public NumericEdit() {
            Manager = new NumericEditManager(this);
        }
        public decimal? Value { get => (decimal?)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public decimal? MinValue { get => (decimal?)GetValue(MinValueProperty); set => SetValue(MinValueProperty, value); }
        public decimal? MaxValue { get => (decimal?)GetValue(MaxValueProperty); set => SetValue(MaxValueProperty, value); }
        public decimal StepValue { get => (decimal)GetValue(StepValueProperty); set => SetValue(StepValueProperty, value); }
        public bool AllowNullValue { get => (bool)GetValue(AllowNullValueProperty); set => SetValue(AllowNullValueProperty, value); }
        public bool AllowLooping { get => (bool)GetValue(AllowLoopingProperty); set => SetValue(AllowLoopingProperty, value); }
        public bool SelectValueOnFocus { get => (bool)GetValue(SelectValueOnFocusProperty); set => SetValue(SelectValueOnFocusProperty, value); }
        public string DisplayFormat { get => (string)GetValue(DisplayFormatProperty); set => SetValue(DisplayFormatProperty, value); }
        public int MaxDecimalDigitCount { get => (int)GetValue(MaxDecimalDigitCountProperty); set => SetValue(MaxDecimalDigitCountProperty, value); }
        public UpDownIconAlignment UpDownIconAlignment { get => (UpDownIconAlignment)GetValue(UpDownIconAlignmentProperty); set => SetValue(UpDownIconAlignmentProperty, value); }
        public bool IsUpDownIconVisible { get => (bool)GetValue(IsUpDownIconVisibleProperty); set => SetValue(IsUpDownIconVisibleProperty, value); }
        public ImageSource UpIcon { get => (ImageSource)GetValue(UpIconProperty); set => SetValue(UpIconProperty, value); }
        public ImageSource DownIcon { get => (ImageSource)GetValue(DownIconProperty); set => SetValue(DownIconProperty, value); }
        public Color UpIconColor { get => (Color)GetValue(UpIconColorProperty); set => SetValue(UpIconColorProperty, value); }
        public Color DownIconColor { get => (Color)GetValue(DownIconColorProperty); set => SetValue(DownIconColorProperty, value); }

        public new NumericEditActualAppearance ActualAppearance => (NumericEditActualAppearance)base.ActualAppearance;
        protected override EditBaseActualAppearance CreateActualAppearance() => new NumericEditActualAppearance(this);
        /// <summary>
        /// Holds the value and text state; Apply writes its value back into the control's Value.
        /// </summary>
        internal NumericEditManager Manager { get; }
        internal ImageSource GetUpIcon() => UpIcon;
        internal ImageSource GetDownIcon() => DownIcon;
        /// <summary>
        /// Example: with Value null, MinValue 5 and StepValue 1, an up tap gives 6; with no
        /// MinValue it gives 1.
        /// </summary>
        public void SendUpIconClicked() => Manager.Step(StepValue);
        public void SendDownIconClicked() => Manager.Step(-StepValue);
    }
}

namespace DevExpress.Maui.Editors.Internal {
    // Keeps a numeric editor's value and text in step: typed text sets the value (kept within MinValue..MaxValue),
    // a value set in code gives the text; a text that is no number is refused.
    class NumericEditManager {
        /// <summary>
        /// Written back to in Apply, so the control's Value ends equal to the manager's value after
        /// each applied change.
        /// </summary>
        readonly NumericEdit owner;
        /// <summary>
        /// Last accepted number; null for empty text, or for a lone minus sign when nulls are
        /// allowed.
        /// </summary>
        decimal? value;
        /// <summary>
        /// Starts empty, so a null value and the text agree from the start.
        /// </summary>
        string text = string.Empty;
        public NumericEditManager(NumericEdit owner) { this.owner = owner; }
        /// <summary>
        /// Read from the current culture on each access, e.g. ',' where the culture's decimal
        /// separator is a comma; only the separator's first character is returned.
        /// </summary>
        public char DecimalSeparatorChar => CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
        /// <summary>
        /// Coerce and the Text setter read these properties of the manager itself.
        /// </summary>
        public bool AllowNullValue { get; set; } = true;
        public bool AllowLooping { get; set; }
        public decimal? MinValue { get; set; }
        public decimal? MaxValue { get; set; }
        /// <summary>
        /// Raised when the stored text changes, and also when a text is refused, so a listener can
        /// read Text back and show the last accepted text again.
        /// </summary>
        public event EventHandler TextChanged;
        public decimal? Value {
            get => value;
            set {
                var coerced = Coerce(value);
                // Applies only when the clamped number differs or the text disagrees with its
                // nullness: with value null and text "-", setting null gives an equal number, but
                // the non-empty text forces Apply, which clears it. The same test ends the round
                // trip when Apply writes owner.Value and the callback comes back here with an
                // equal number.
                if(coerced != this.value || coerced.HasValue != (text.Length > 0))
                    Apply(coerced, null);
            }
        }
        public string Text {
            get => text;
            set {
                // An empty text or a lone minus sign means no number yet. With nulls allowed the
                // value becomes null and the typed text is kept, so "-" can be followed by digits.
                // Otherwise Coerce(null) gives 0 clamped to the bounds, and the text is rebuilt
                // from that number.
                if(string.IsNullOrEmpty(value) || value == "-") {
                    Apply(Coerce(null), AllowNullValue ? value ?? string.Empty : null);
                    return;
                }
                // NumberStyles.Number accepts a sign, the culture's decimal and group separators
                // and surrounding spaces, but no exponent or currency symbol; "1,000" under ','
                // grouping parses to 1000.
                var parsed = ParseValue(value);
                // An unparsable text is not stored: text and value stay as they were, and
                // TextChanged lets the view restore the old text.
                if(parsed == null) {
                    TextChanged?.Invoke(this, EventArgs.Empty);
                    return;
                }
                var coerced = Coerce(parsed);
                // A number inside the bounds keeps the typed text as written, e.g. "1.50" stays
                // "1.50"; a clamped one gets text from the clamped number, e.g. "12" with MaxValue
                // 10 becomes value 10 and text "10".
                Apply(coerced, coerced == parsed ? value : null);
            }
        }
        public decimal? ParseValue(string s) => decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out var d) ? d : null;
        public void Step(decimal step) {
            // The base is the current value, else MinValue, else 0; decimal addition throws
            // OverflowException if the sum leaves the decimal range.
            var next = (value ?? MinValue ?? 0m) + step;
            // Looping needs both bounds. With MinValue 0, MaxValue 10 and value 10, a step of 1
            // gives 11 and wraps to 0, and a step of -1 from 0 wraps to 10. Without looping, the
            // Value setter clamps 11 to 10.
            if(AllowLooping && MaxValue.HasValue && MinValue.HasValue)
                next = next > MaxValue ? MinValue.Value : next < MinValue ? MaxValue.Value : next;
            Value = next;
        }
        /// <summary>
        /// Null stays null when allowed, else becomes 0 run through the same bounds, e.g. 5 when
        /// MinValue is 5. MaxValue is tested first, so a number above it returns MaxValue without a
        /// MinValue check.
        /// </summary>
        decimal? Coerce(decimal? v) {
            if(v == null)
                return AllowNullValue ? null : Coerce(0m);
            if(MaxValue.HasValue && v > MaxValue) return MaxValue;
            if(MinValue.HasValue && v < MinValue) return MinValue;
            return v;
        }
        /// <summary>
        /// Stores value and text before writing owner.Value, so the callback that write triggers
        /// finds the manager already in step and does not apply again. A null newText is rebuilt
        /// from the number in the current culture, or empty for null. TextChanged is raised last,
        /// and only when the text differs.
        /// </summary>
        void Apply(decimal? newValue, string newText) {
            value = newValue;
            newText ??= newValue?.ToString(CultureInfo.CurrentCulture) ?? string.Empty;
            bool textChanged = text != newText;
            text = newText;
            if(owner.Value != newValue)
                owner.Value = newValue;
            if(textChanged)
                TextChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Null gives an empty string; any other value goes to the shared DisplayTextHelper with the
    /// given format.
    /// </summary>
    static class NumericEditFormatter {
        public static string GetDisplayText(decimal? value, int maxDecimalDigitCount, string format)
            => value == null ? string.Empty : DisplayTextHelper.Instance.GetDisplayText(format, value);
        /// <summary>
        /// Passes -1 as the digit count, the same as the MaxDecimalDigitCount default.
        /// </summary>
        public static string GetDisplayText(decimal? value, string format) => GetDisplayText(value, -1, format);
    }
}
