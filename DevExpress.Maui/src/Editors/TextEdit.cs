/*
 * Defines a family of text editors that share one base. TextEditBase stores text, cursor,
 * selection and character-counter settings as bindable properties, and TextEdit, PasswordEdit and
 * MultilineEdit each add their own options on top. Text, CursorPosition, SelectionStart and
 * SelectionLength bind two-way by default, so changes made in the view reach bound sources. A
 * selection requested in code is not written to those properties but raised as the SelectionSet
 * event. Each editor builds its own appearance object, whose getters replace negative sizes and
 * null colors with defaults each time they are read.
 */
using System;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public enum OverflowMode { None, LimitInput }
    /// <summary>
    /// Auto shows the counter only when MaxCharacterCount is above zero, as
    /// IsCharacterCounterVisible computes.
    /// </summary>
    public enum CharacterCounterVisibility { Auto, Always, Never }
    /// <summary>
    /// The password editor's autofill choices, narrower than AutofillContentType.
    /// </summary>
    public enum PasswordAutofillContentType { None, Password }
    public enum DateAutofillContentType { None, AndroidBirthDate, AndroidCreditCardExpirationDate }
    /// <summary>
    /// Used by TextEdit and MultilineEdit, whose AutofillContentType properties both default to
    /// None.
    /// </summary>
    public enum AutofillContentType {
        None, Username, EmailAddress, CreditCardNumber, Name, MiddleName, FamilyName, GivenName, NamePrefix, NameSuffix, PhoneNumber, OneTimeCode, PostalCode, AddressStreet, AddressCity, AddressState, AddressCountry, AndroidBirthDate, AndroidBirthDay, AndroidBirthMonth, AndroidBirthYear, AndroidCreditCardExpirationDate, AndroidCreditCardExpirationDay, AndroidCreditCardExpirationMonth, AndroidCreditCardExpirationYear, AndroidCreditCardSecurityCode, AndroidGender, AndroidNewUsername, AndroidMiddleNameInitial, AndroidPhoneCountryCode, AndroidPhoneNational, AndroidPhoneNumberDevice, AndroidAddress, AndroidAddressExtendedAddress, AndroidAddressExtendedPostalCode
    }

    /// <summary>
    /// Resolves the counter indent actually used. A negative CharacterCounterIndent, including the
    /// default -1, becomes 16, and the result is narrowed to float.
    /// </summary>
    public class TextEditBaseActualAppearance : EditBaseActualAppearance {
        internal TextEditBaseActualAppearance(TextEditBase owner) : base(owner) { }
        /// <summary>
        /// E.g. -1 gives 16f and 8 gives 8f.
        /// </summary>
        public float CharacterCounterIndent => (float)(((TextEditBase)owner).CharacterCounterIndent < 0 ? 16d : ((TextEditBase)owner).CharacterCounterIndent);
    }

    /// <summary>
    /// A negative AffixIndent becomes 4 and is narrowed to float, and a negative AffixFontSize
    /// becomes the text font size. Null affix colors fall back to a fixed color or to the disabled
    /// text color.
    /// </summary>
    public class TextEditActualAppearance : TextEditBaseActualAppearance {
        internal TextEditActualAppearance(TextEdit owner) : base(owner) { }
        TextEdit Edit => (TextEdit)owner;
        public float AffixIndent => (float)(Edit.AffixIndent < 0 ? 4d : Edit.AffixIndent);
        public double AffixFontSize => Edit.AffixFontSize < 0 ? TextFontSize : Edit.AffixFontSize;
        public Color AffixColor => Edit.AffixColor ?? Color.FromArgb("#49454F");
        public Color DisabledAffixColor => Edit.DisabledAffixColor ?? DisabledTextColor;
    }

    // An editor of a text: Text follows what is typed; the cursor and selection follow the native editor's.
    public abstract class TextEditBase : EditBase {
        static readonly BPRegistrar<TextEditBase> register = new BPRegistrar<TextEditBase>();
        /// <summary>
        /// Defaults to null, not an empty string, so readers should expect null before any text is
        /// set.
        /// </summary>
        public static readonly BindableProperty TextProperty = register.Create<string>(nameof(Text), null, defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// Cursor and selection default to 0 and bind two-way, so positions set in the view can
        /// reach a bound source.
        /// </summary>
        public static readonly BindableProperty CursorPositionProperty = register.Create(nameof(CursorPosition), 0, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty SelectionStartProperty = register.Create(nameof(SelectionStart), 0, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty SelectionLengthProperty = register.Create(nameof(SelectionLength), 0, defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// Defaults to 0; with the counter on Auto, 0 keeps it hidden.
        /// </summary>
        public static readonly BindableProperty MaxCharacterCountProperty = register.Create(nameof(MaxCharacterCount), 0);
        public static readonly BindableProperty MaxCharacterCountOverflowModeProperty = register.Create(nameof(MaxCharacterCountOverflowMode), OverflowMode.None);
        public static readonly BindableProperty CharacterCounterVisibilityProperty = register.Create(nameof(CharacterCounterVisibility), CharacterCounterVisibility.Auto);
        /// <summary>
        /// -1 by default, which the appearance turns into an indent of 16.
        /// </summary>
        public static readonly BindableProperty CharacterCounterIndentProperty = register.Create(nameof(CharacterCounterIndent), -1d);
        public static readonly BindableProperty SelectionOnFocusProperty = register.Create(nameof(SelectionOnFocus), false);
        public static readonly BindableProperty IsSpellCheckEnabledProperty = register.Create(nameof(IsSpellCheckEnabled), true);

        /// <summary>
        /// Raised by Select; handlers receive the requested start and length exactly as given, with
        /// no check against Text.
        /// </summary>
        internal event EventHandler<SelectionSetEventArgs> SelectionSet;

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public int CursorPosition { get => (int)GetValue(CursorPositionProperty); set => SetValue(CursorPositionProperty, value); }
        public int SelectionStart { get => (int)GetValue(SelectionStartProperty); set => SetValue(SelectionStartProperty, value); }
        public int SelectionLength { get => (int)GetValue(SelectionLengthProperty); set => SetValue(SelectionLengthProperty, value); }
        public int MaxCharacterCount { get => (int)GetValue(MaxCharacterCountProperty); set => SetValue(MaxCharacterCountProperty, value); }
        public OverflowMode MaxCharacterCountOverflowMode { get => (OverflowMode)GetValue(MaxCharacterCountOverflowModeProperty); set => SetValue(MaxCharacterCountOverflowModeProperty, value); }
        public CharacterCounterVisibility CharacterCounterVisibility { get => (CharacterCounterVisibility)GetValue(CharacterCounterVisibilityProperty); set => SetValue(CharacterCounterVisibilityProperty, value); }
        public double CharacterCounterIndent { get => (double)GetValue(CharacterCounterIndentProperty); set => SetValue(CharacterCounterIndentProperty, value); }
        public bool SelectionOnFocus { get => (bool)GetValue(SelectionOnFocusProperty); set => SetValue(SelectionOnFocusProperty, value); }
        public bool IsSpellCheckEnabled { get => (bool)GetValue(IsSpellCheckEnabledProperty); set => SetValue(IsSpellCheckEnabledProperty, value); }

        public new TextEditBaseActualAppearance ActualAppearance => (TextEditBaseActualAppearance)base.ActualAppearance;
        protected override EditBaseActualAppearance CreateActualAppearance() => new TextEditBaseActualAppearance(this);
        /// <summary>
        /// Always gives true and Never gives false. Auto gives true only above zero: Auto with
        /// MaxCharacterCount 0 is hidden, and Auto with 100 is shown.
        /// </summary>
        public bool IsCharacterCounterVisible => CharacterCounterVisibility == CharacterCounterVisibility.Always || (CharacterCounterVisibility == CharacterCounterVisibility.Auto && MaxCharacterCount > 0);
        /// <summary>
        /// Does nothing when no handler is attached; SelectionStart and SelectionLength are not
        /// changed here.
        /// </summary>
        public void Select(int start, int length) => SelectionSet?.Invoke(this, new SelectionSetEventArgs(start, length));
    }

    /// <summary>
    /// Adds display format, mask, placeholder character and autofill settings to the shared text
    /// editor, plus a DeletePressed event.
    /// </summary>
    public class TextEdit : TextEditBase {
        static readonly BPRegistrar<TextEdit> register = new BPRegistrar<TextEdit>();
        public static readonly BindableProperty DisplayFormatProperty = register.Create<string>(nameof(DisplayFormat), null);
        public static readonly BindableProperty MaskProperty = register.Create<string>(nameof(Mask), null);
        /// <summary>
        /// The mask placeholder defaults to an underscore.
        /// </summary>
        public static readonly BindableProperty MaskPlaceholderCharProperty = register.Create(nameof(MaskPlaceholderChar), '_');
        public static readonly BindableProperty AutofillContentTypeProperty = register.Create(nameof(AutofillContentType), AutofillContentType.None);


        public string DisplayFormat { get => (string)GetValue(DisplayFormatProperty); set => SetValue(DisplayFormatProperty, value); }
        public string Mask { get => (string)GetValue(MaskProperty); set => SetValue(MaskProperty, value); }
        public char MaskPlaceholderChar { get => (char)GetValue(MaskPlaceholderCharProperty); set => SetValue(MaskPlaceholderCharProperty, value); }
        public AutofillContentType AutofillContentType { get => (AutofillContentType)GetValue(AutofillContentTypeProperty); set => SetValue(AutofillContentTypeProperty, value); }

        /// <summary>
        /// Hides the base property with the derived type; the cast holds because
        /// CreateActualAppearance below returns a TextEditActualAppearance.
        /// </summary>
        public new TextEditActualAppearance ActualAppearance => (TextEditActualAppearance)base.ActualAppearance;
        protected override EditBaseActualAppearance CreateActualAppearance() => new TextEditActualAppearance(this);
        public event EventHandler DeletePressed;
        /// <summary>
        /// Internal entry point for raising DeletePressed; nothing happens when no handler is
        /// attached.
        /// </summary>
        internal void RaiseDeletePressed() => DeletePressed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// A null PasswordIconColor falls back to the base appearance's IconColor.
    /// </summary>
    public class PasswordEditActualAppearance : TextEditBaseActualAppearance {
        internal PasswordEditActualAppearance(PasswordEdit owner) : base(owner) { }
        public Color PasswordIconColor => ((PasswordEdit)owner).PasswordIconColor ?? IconColor;
    }

    /// <summary>
    /// Adds show and hide icons for the password, their visibility and color, and a password-only
    /// autofill hint.
    /// </summary>
    public class PasswordEdit : TextEditBase {
        static readonly BPRegistrar<PasswordEdit> register = new BPRegistrar<PasswordEdit>();
        /// <summary>
        /// Changing either image raises an icon change tagged with its own IconType and the
        /// property name.
        /// </summary>
        public static readonly BindableProperty ShowPasswordIconProperty = register.Create<ImageSource>(nameof(ShowPasswordIcon), null, (x, _, _) => x.RaiseIconPropertyChanged(IconType.ShowPasswordValue, nameof(ShowPasswordIcon)));
        public static readonly BindableProperty HidePasswordIconProperty = register.Create<ImageSource>(nameof(HidePasswordIcon), null, (x, _, _) => x.RaiseIconPropertyChanged(IconType.HidePasswordValue, nameof(HidePasswordIcon)));
        /// <summary>
        /// Defaults to IconVisibility.Auto.
        /// </summary>
        public static readonly BindableProperty PasswordIconVisibilityProperty = register.Create(nameof(PasswordIconVisibility), IconVisibility.Auto);
        public static readonly BindableProperty PasswordIconColorProperty = register.Create<Color>(nameof(PasswordIconColor), null);
        /// <summary>
        /// Uses PasswordAutofillContentType, so only None and Password can be chosen here.
        /// </summary>
        public static readonly BindableProperty AutofillContentTypeProperty = register.Create(nameof(AutofillContentType), PasswordAutofillContentType.None);


        public ImageSource ShowPasswordIcon { get => (ImageSource)GetValue(ShowPasswordIconProperty); set => SetValue(ShowPasswordIconProperty, value); }
        public ImageSource HidePasswordIcon { get => (ImageSource)GetValue(HidePasswordIconProperty); set => SetValue(HidePasswordIconProperty, value); }
        public IconVisibility PasswordIconVisibility { get => (IconVisibility)GetValue(PasswordIconVisibilityProperty); set => SetValue(PasswordIconVisibilityProperty, value); }
        public Color PasswordIconColor { get => (Color)GetValue(PasswordIconColorProperty); set => SetValue(PasswordIconColorProperty, value); }
        public PasswordAutofillContentType AutofillContentType { get => (PasswordAutofillContentType)GetValue(AutofillContentTypeProperty); set => SetValue(AutofillContentTypeProperty, value); }

        /// <summary>
        /// The cast holds because CreateActualAppearance below returns a
        /// PasswordEditActualAppearance.
        /// </summary>
        public new PasswordEditActualAppearance ActualAppearance => (PasswordEditActualAppearance)base.ActualAppearance;
        protected override EditBaseActualAppearance CreateActualAppearance() => new PasswordEditActualAppearance(this);
        /// <summary>
        /// Returns the property as stored, null when unset.
        /// </summary>
        internal ImageSource GetShowPasswordIcon() => ShowPasswordIcon;
    }

    /// <summary>
    /// Adds minimum and maximum line counts and an autofill hint to the shared text editor.
    /// </summary>
    public class MultilineEdit : TextEditBase {
        static readonly BPRegistrar<MultilineEdit> register = new BPRegistrar<MultilineEdit>();
        /// <summary>
        /// Defaults to one line.
        /// </summary>
        public static readonly BindableProperty MinLineCountProperty = register.Create(nameof(MinLineCount), 1);
        /// <summary>
        /// Defaults to int.MaxValue.
        /// </summary>
        public static readonly BindableProperty MaxLineCountProperty = register.Create(nameof(MaxLineCount), int.MaxValue);
        public static readonly BindableProperty AutofillContentTypeProperty = register.Create(nameof(AutofillContentType), AutofillContentType.None);


        public int MinLineCount { get => (int)GetValue(MinLineCountProperty); set => SetValue(MinLineCountProperty, value); }
        public int MaxLineCount { get => (int)GetValue(MaxLineCountProperty); set => SetValue(MaxLineCountProperty, value); }
        public AutofillContentType AutofillContentType { get => (AutofillContentType)GetValue(AutofillContentTypeProperty); set => SetValue(AutofillContentTypeProperty, value); }

    }
}

namespace DevExpress.Maui.Editors.Internal.ComponentModel {
    // The namespace of the editors' component-model helpers (nothing of it is in this part).
    static class NamespaceMarker { }
}
