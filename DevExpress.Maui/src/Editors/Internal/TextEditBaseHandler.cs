/*
 * Connects a MAUI text editor element to its Android native editor, pushing element property
 * changes down and carrying native text and selection changes back up. UpdateValue routes one
 * changed property name to its Update method, while UpdateAll applies every property when the
 * handler connects. Native text edits reach the element through a Java listener, and native
 * selection changes reach it through OnSelectionChanged; both write values with
 * SetValueFromRenderer. Three flags keep the two directions apart. The pending flags stop native
 * selection events from overwriting a cursor or selection the element set before it was applied,
 * and isSelectionSettingFromNative stops element updates from echoing back into the native view.
 */
using System;
using DevExpress.Android.Editors;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace DevExpress.Maui.Editors.Internal {
    public abstract class TextEditBaseHandler<TVirtualView, TNativeView> : EditBaseHandler<TVirtualView, TNativeView>
        where TVirtualView : TextEditBase
        where TNativeView : DevExpress.Android.Editors.TextEditBase {

        /// <summary>
        /// Set by UpdateAll when CursorPosition was set explicitly, and cleared in
        /// UpdateCursorPosition's finally block. While it is true, OnSelectionChanged does not copy
        /// the native caret into CursorPosition.
        /// </summary>
        bool cursorPositionChangePending;
        /// <summary>
        /// Same role as cursorPositionChangePending, but for SelectionStart and SelectionLength. It
        /// is cleared by UpdateSelection.
        /// </summary>
        bool selectionChangePending;
        /// <summary>
        /// True only while OnSelectionChanged writes native values into the element. The property
        /// callbacks this triggers see the flag and return without touching the native view, which
        /// prevents a feedback loop.
        /// </summary>
        bool isSelectionSettingFromNative;

        protected override bool RequiresInputModeChange => true;

        protected override void ConnectHandler(TNativeView nativeView) {
            Control.OnTextChangedListener = new OnTextChangedListener(this);
            Control.SelectionChanged += OnSelectionChanged;
            Controller.IconClickedHandlerChanged += IconClickedHandlerChanged;
            Element.SelectionSet += OnSelectionSet;

            base.ConnectHandler(nativeView);
        }
        protected override void DisconnectHandler(TNativeView nativeView) {
            base.DisconnectHandler(nativeView);
            nativeView.SelectionChanged -= OnSelectionChanged;
            nativeView.OnEditActionListener = null;
            nativeView.OnTextChangedListener = null;
            Controller.IconClickedHandlerChanged -= IconClickedHandlerChanged;
            Element.SelectionSet -= OnSelectionSet;
        }

        /// <summary>
        /// Callback object handed to the native editor, so it derives from Java.Lang.Object. It
        /// keeps the handler so that each native text edit can be pushed into the element.
        /// </summary>
        class OnTextChangedListener : Java.Lang.Object, IOnTextChangedListener {
            readonly TextEditBaseHandler<TVirtualView, TNativeView> handler;

            public OnTextChangedListener(TextEditBaseHandler<TVirtualView, TNativeView> wrapper) {
                handler = wrapper;
            }

            public void OnTextChanged(DevExpress.Android.Editors.TextEditBase edit, Java.Lang.ICharSequence text) {
                // The element is told its platform size changed, the display text is refreshed,
                // and then Text is written through the renderer path rather than as an ordinary
                // set.
                MauiReflection.VisualElement.PlatformSizeChanged(handler.Element);
                handler.SetDisplayTextFromNative();
                MauiReflection.IElementController.SetValueFromRenderer(handler.Controller, TextEdit.TextProperty, text.ToString());
            }
        }

        /// <summary>
        /// Names not matched here fall through to the base handler. Nothing is done once the
        /// platform view is disposed.
        /// </summary>
        public override void UpdateValue(string property) {
            if(IsPlatformViewDisposed())
                return;

            switch(property) {
                case "Keyboard":
                    UpdateKeyboard();
                    break;
                case "MaxCharacterCountOverflowMode":
                    UpdateLimitTextByMaxCharacterCount();
                    break;
                case "CursorPosition":
                    UpdateCursorPosition();
                    break;
                // Start and length share one update because the native selection is set from both
                // at once.
                case "SelectionStart":
                case "SelectionLength":
                    UpdateSelection();
                    break;
                case "Text":
                    UpdateText();
                    break;
                case "MaxCharacterCount":
                    UpdateMaxCharacterCount();
                    break;
                case "CharacterCounterVisibility":
                    UpdateCharacterCounterVisibility();
                    break;
                case "CharacterCounterIndent":
                    UpdateCharacterCounterIndent();
                    break;
                case "IsFocused":
                    UpdateIsFocused();
                    break;
                case "IsSpellCheckEnabled":
                    UpdateIsSpellCheckEnabled();
                    break;
                default:
                    base.UpdateValue(property);
                    break;
            }
        }
        void UpdateText() {
            if(IsPlatformViewDisposed())
                return;

            // A null Text is shown as an empty native text.
            Control.Text = Element.Text ?? string.Empty;
            MauiReflection.VisualElement.PlatformSizeChanged(Element);
        }
        void UpdateMaxCharacterCount() {
            if(IsPlatformViewDisposed())
                return;

            Control.CharactersCount = Element.MaxCharacterCount;
            UpdateCharacterCounterVisibility();
        }
        void UpdateCharacterCounterVisibility() {
            if(IsPlatformViewDisposed())
                return;

            Control.CharactersCounterVisible = Element.IsCharacterCounterVisible;
            MauiReflection.VisualElement.PlatformSizeChanged(Element);
        }
        void UpdateLimitTextByMaxCharacterCount() {
            if(IsPlatformViewDisposed())
                return;

            // Input is cut at the limit only for LimitInput; any other mode lets the text run past
            // the count.
            Control.LimitTextByCharactersCount = Element.MaxCharacterCountOverflowMode == OverflowMode.LimitInput;
        }
        void UpdateCursorPosition() {
            if(IsPlatformViewDisposed())
                return;
            if(isSelectionSettingFromNative)
                return;

            try {
                if(Element != null && !Element.IsReadOnly) {
                    // Without SelectionOnFocus the caret is placed at once. With it, the caret is
                    // placed only when the handler is not connecting and the native view accepts
                    // focus. A read-only element is never given a caret. Example: CursorPosition 5
                    // gives SetSelection(5, 5), an empty selection at index 5.
                    if(!Element.SelectionOnFocus || (!isHandlerConnecting && Control.RequestFocus())) {
                        int position = Element.CursorPosition;
                        Control.SetSelection(position, position);
                    }
                }
            }
            finally {
                // Runs in finally so the pending flag is cleared even when placing the caret
                // throws.
                cursorPositionChangePending = false;
            }
        }
        void UpdateSelection() {
            try {
                SetSelection(Element.SelectionStart, Element.SelectionLength);
            }
            finally {
                selectionChangePending = false;
            }
        }

        void UpdateCharacterCounterIndent() {
            if(IsPlatformViewDisposed())
                return;

            // The indent is given to the native view in device-independent pixels.
            Control.SetCharacterCounterStartIndent(Element.ActualAppearance.CharacterCounterIndent, global::Android.Util.ComplexUnitType.Dip);
            MauiReflection.VisualElement.PlatformSizeChanged(Element);
        }

        void UpdateIsFocused() {
            // The soft keyboard is shown only for a focused, editable element.
            if(Element.IsFocused && !Element.IsReadOnly)
                InputHelper.ShowKeyboardOnAndroid(VirtualView);
        }

        void UpdateIsSpellCheckEnabled() {
            Control.SpellCheckEnabled = Element.IsSpellCheckEnabled;
        }

        protected override void UpdateAll() {
            if(IsPlatformViewDisposed())
                return;

            base.UpdateAll();
            // Text is applied before the cursor and selection, so those positions are measured
            // against the new text.
            UpdateText();
            UpdateKeyboard();
            UpdateLimitTextByMaxCharacterCount();

            // The cursor is applied only when explicitly set. The pending flag is raised first so
            // that native selection events during the update do not overwrite CursorPosition.
            cursorPositionChangePending = Element.IsSet(TextEdit.CursorPositionProperty);
            if(cursorPositionChangePending)
                UpdateCursorPosition();

            selectionChangePending = Element.IsSet(TextEdit.SelectionStartProperty) || Element.IsSet(TextEdit.SelectionLengthProperty);
            if(selectionChangePending)
                UpdateSelection();

            UpdateMaxCharacterCount();
            UpdateCharacterCounterIndent();
            UpdateIsSpellCheckEnabled();
        }
        /// <summary>
        /// Converts the native start and end into start and length, for example SelStart 2 and
        /// SelEnd 6 give start 2 and length 4. The caret follows the start unless a cursor update
        /// is pending or the element is read-only. On a read-only element only non-empty selections
        /// are written back, so a bare caret move leaves the selection properties alone.
        /// </summary>
        void OnSelectionChanged(object sender, DevExpress.Android.Editors.SelectionChangedEventArgs e) {
            isSelectionSettingFromNative = true;
            try {
                int start = e.SelStart;
                int length = e.SelEnd - start;
                if(!cursorPositionChangePending && !Element.IsReadOnly && start != Element.CursorPosition)
                    MauiReflection.IElementController.SetValueFromRenderer(Controller, TextEdit.CursorPositionProperty, start);
                if(!selectionChangePending) {
                    if(!Element.IsReadOnly || length != 0) {
                        if(start != Element.SelectionStart)
                            MauiReflection.IElementController.SetValueFromRenderer(Controller, TextEdit.SelectionStartProperty, start);
                        if(length != Element.SelectionLength)
                            MauiReflection.IElementController.SetValueFromRenderer(Controller, TextEdit.SelectionLengthProperty, length);
                    }
                }
            }
            finally {
                isSelectionSettingFromNative = false;
            }
        }

        void OnSelectionSet(object sender, SelectionSetEventArgs e) {
            SetSelection(e.SelectionStart, e.SelectionLength);
        }

        /// <summary>
        /// Shared by UpdateSelection and the element's SelectionSet event. It does nothing while a
        /// native change is being copied to the element.
        /// </summary>
        void SetSelection(int start, int length) {
            if(IsPlatformViewDisposed())
                return;
            if(isSelectionSettingFromNative)
                return;

            // A length of int.MaxValue means "to the end" and becomes native end -1. Otherwise end
            // is start plus length, so start 3 and length 2 give end 5.
            int end = length == int.MaxValue ? -1 : start + length;
            // When the native selection already matches, the only action is a refocus when
            // SelectionOnFocus is set outside connection.
            if(Control.SelectionStart == start && Control.SelectionEnd == end) {
                if(Element.SelectionOnFocus && !isHandlerConnecting)
                    Control.RequestFocus();
                return;
            }
            if(!Element.IsReadOnly) {
                if(!Element.SelectionOnFocus || Control.RequestFocus())
                    Control.SetSelection(start, end);
            }
            Control.SetSelection(start, end);
        }
        protected virtual void UpdateKeyboard() {
            if(IsPlatformViewDisposed())
                return;

            // Maps the MAUI Keyboard to an Android input type.
            Control.InputType = Element.Keyboard.ToInputType();
        }
    }
}
