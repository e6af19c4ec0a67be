/*
 * Extends the text handler with the single-line editor's mask, display format, prefix and suffix
 * affixes, affix styling, autofill hints and a Delete-key notification. UpdateAll applies every
 * property on connect, and UpdateValue applies one property by name. Format and mask changes also
 * refresh the displayed text. The affix font logic captures the native default affix typeface and
 * size the first time a custom font is applied, so that switching back to the default font
 * restores them.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using DevExpress.Android.Editors;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Android.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors.Internal {
    public class TextEditHandler : TextEditBaseHandler<TextEdit, DevExpress.Android.Editors.TextEdit> {

        /// <summary>
        /// Zero means the native default affix size has not been captured yet. The same zero also
        /// tells whether defaultAffixTextTypeface holds a captured value.
        /// </summary>
        float defaultAffixFontTextSize;
        Typeface defaultAffixTextTypeface;

        protected override DevExpress.Android.Editors.TextEdit CreateNativeView() {
            return new DevExpress.Android.Editors.TextEdit(Context);
        }
        protected override void ConnectHandler(DevExpress.Android.Editors.TextEdit nativeView) {
            base.ConnectHandler(nativeView);
            // Key presses of the inner native editor are watched so a Delete key can be reported
            // to the element.
            Control.InternalEditor.KeyPress += OnInternalEditorKeyPress;
        }
        protected override void DisconnectHandler(DevExpress.Android.Editors.TextEdit nativeView) {
            nativeView.InternalEditor.KeyPress -= OnInternalEditorKeyPress;
            base.DisconnectHandler(nativeView);
            // Reset so that the next connected native view has its own defaults captured again.
            defaultAffixFontTextSize = 0;
        }
        protected override void UpdateAll() {
            if(IsPlatformViewDisposed())
                return;

            base.UpdateAll();
            UpdateDisplayFormat();
            UpdateMask();
            UpdateMaskPlaceholderChar();
            UpdatePrefix();
            UpdateSuffix();
            UpdateAffixIndent();
            UpdateAffixFont();
            UpdateAffixColor();
            UpdateDisabledAffixColor();
            // Autofill hints are applied only when the content type was set explicitly, so the
            // native defaults stay otherwise.
            if(Element.IsSet(TextEdit.AutofillContentTypeProperty))
                UpdateAutofillHints();
        }
        internal override void UpdateAllFonts() {
            base.UpdateAllFonts();
            // Affix fonts are rebuilt together with the editor's other fonts.
            UpdateAffixFont();
        }
        void UpdateMask() {
            if(IsPlatformViewDisposed())
                return;

            Control.Mask = Element.Mask;
        }
        void UpdateMaskPlaceholderChar() {
            if(IsPlatformViewDisposed())
                return;

            Control.MaskPlaceholderChar = Element.MaskPlaceholderChar;
        }
        void UpdateDisplayFormat() {
            if(IsPlatformViewDisposed())
                return;

            var nativeControl = Control;
            // The formatter is created once per native view and kept; later calls only change the
            // format.
            nativeControl.DisplayTextFormatter ??= new DisplayTextProvider();
            Control.Format = Element.DisplayFormat;
        }
        void UpdateAffixFont() {
            if(IsPlatformViewDisposed())
                return;

            var font = FontBuilder.CreateFont(Element.AffixFontAttributes, Element.AffixFontFamily, Element.ActualAppearance.AffixFontSize, Element.FontAutoScalingEnabled);

            // There are three cases. A default font with nothing captured leaves the native affix
            // untouched. A default font after a custom font restores the captured typeface and
            // size. A custom font first captures the defaults, only once, and then applies its own
            // typeface and size.
            if(font == Microsoft.Maui.Font.Default && defaultAffixFontTextSize == 0)
                return;
            if(font == Microsoft.Maui.Font.Default) {
                Control.AffixTypeface = defaultAffixTextTypeface;
                // The captured size is restored with the pixel unit.
                Control.SetAffixTextSize(global::Android.Util.ComplexUnitType.Px, defaultAffixFontTextSize);
                MauiReflection.VisualElement.PlatformSizeChanged(Element);
                return;
            }
            if(defaultAffixFontTextSize == 0) {
                defaultAffixTextTypeface = Control.AffixTypeface;
                defaultAffixFontTextSize = Control.AffixTextSize;
            }
            Control.AffixTypeface = font.ConvertToTypeface(Element);
            var fontSize = font.GetFontSize(Element);
            Control.SetAffixTextSize(fontSize.Unit, fontSize.Value);
            MauiReflection.VisualElement.PlatformSizeChanged(Element);
        }
        void UpdateAffixIndent() {
            if(IsPlatformViewDisposed())
                return;

            Control.SetAffixIndent(Element.ActualAppearance.AffixIndent, global::Android.Util.ComplexUnitType.Dip);
            MauiReflection.VisualElement.PlatformSizeChanged(Element);
        }
        void UpdatePrefix() {
            if(IsPlatformViewDisposed())
                return;

            Control.Prefix = Element.Prefix;
            MauiReflection.VisualElement.PlatformSizeChanged(Element);
        }
        void UpdateSuffix() {
            if(IsPlatformViewDisposed())
                return;

            Control.Suffix = Element.Suffix;
            MauiReflection.VisualElement.PlatformSizeChanged(Element);
        }
        void UpdateAffixColor() {
            if(IsPlatformViewDisposed())
                return;

            Control.AffixColor = (int)Element.ActualAppearance.AffixColor.ToAndroidColor();
        }
        void UpdateDisabledAffixColor() {
            if(IsPlatformViewDisposed())
                return;

            Control.DisabledAffixColor = (int)Element.ActualAppearance.DisabledAffixColor.ToAndroidColor();
        }
        void UpdateAutofillHints() {
            if(IsPlatformViewDisposed())
                return;
            // Autofill hints need API level 26 or higher; on older devices nothing is set.
            if(Control == null || (int)Build.VERSION.SdkInt < 26)
                return;

            var hint = Element.AutofillContentType.ToAutofillHints();
            Control.SetAutofillHints(hint);
            // An empty hint marks the view as not important for autofill, and any other hint marks
            // it as important.
            Control.ImportantForAutofill = string.IsNullOrEmpty(hint) ? ImportantForAutofill.No : ImportantForAutofill.Yes;
        }
        void OnInternalEditorKeyPress(object sender, global::Android.Views.View.KeyEventArgs e) {
            // Fires on key-down only, so one press of Delete raises DeletePressed once.
            if(e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Del)
                Element.RaiseDeletePressed();
            // Left unhandled so the key still reaches the editor and deletes text; the element
            // event is only a notification.
            e.Handled = false;
        }

        public override void UpdateValue(string property) {
            if(IsPlatformViewDisposed())
                return;

            switch(property) {
                case "DisplayFormat":
                    UpdateDisplayFormat();
                    // Display format, mask and placeholder character change what the editor shows,
                    // so the display text is read back after each of them.
                    SetDisplayTextFromNative();
                    break;
                case "Mask":
                    UpdateMask();
                    SetDisplayTextFromNative();
                    break;
                case "MaskPlaceholderChar":
                    UpdateMaskPlaceholderChar();
                    SetDisplayTextFromNative();
                    break;
                case "Prefix":
                    UpdatePrefix();
                    break;
                case "Suffix":
                    UpdateSuffix();
                    break;
                case "AffixIndent":
                    UpdateAffixIndent();
                    break;
                case "AffixFontSize":
                case "AffixFontAttributes":
                case "AffixFontFamily":
                // Any of these four properties rebuilds the whole affix font.
                case "FontAutoScalingEnabled":
                    UpdateAffixFont();
                    break;
                case "AffixColor":
                    UpdateAffixColor();
                    break;
                case "DisabledAffixColor":
                    UpdateDisabledAffixColor();
                    break;
                case "AutofillContentType":
                    UpdateAutofillHints();
                    break;
                default:
                    base.UpdateValue(property);
                    break;
            }
        }
    }
}
