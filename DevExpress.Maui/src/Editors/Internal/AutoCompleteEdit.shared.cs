/*
 * Binds an Android autocomplete editor to its MAUI element through three handlers: a generic base
 * and two handlers built on it, one for the single-value editor and one for the token (chip)
 * editor. Element property changes come in through UpdateValue or the full UpdateAll pass and are
 * pushed onto the native control. Native events flow back the other way and are written into the
 * element with Controller.SetValueFromRenderer. Both directions go through the element's shared
 * PropertyLocker, so a value set on one side is not echoed back by the other. ConnectHandler
 * subscribes the event handlers and DisconnectHandler removes the same ones.
 */
using System;
using Microsoft.Extensions.Logging;
using Microsoft.Maui;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Editors.Internal;
using System.Collections.Specialized;

using PlatformNativeView = DevExpress.Android.Editors.AutoCompleteEdit;
using DevExpress.Android.Editors;
using DevExpress.Android.Editors.Internal;
using DevExpress.Android.Editors.Popupmanagers;
using PlatformIcon = Android.Graphics.Drawables.Drawable;
using DevExpress.Maui.Editors.Android.Internal;
using Android.Widget;
using Android.Content.Res;
using ComboBoxItemView = DevExpress.Android.Editors.ComboBoxEdit.ComboBoxItemView;
using ComboBoxView = DevExpress.Android.Editors.ComboBoxEdit.ComboBoxView;
using DevExpress.Maui.Controls.Android.Handlers;
using Constants = DevExpress.Maui.Editors.Android.Internal.Constants;

namespace DevExpress.Maui.Editors.Internal {
    public abstract partial class AutoCompleteEditBaseHandler<TVirtualView> : ItemsEditBaseHandler<TVirtualView, PlatformNativeView>
        where TVirtualView : AutoCompleteEditBase {
        /// <summary>
        /// Element seen through its controller interface, which is used for every write from the
        /// native side back into the element.
        /// </summary>
        internal override IAutoCompleteEditController Controller => (IAutoCompleteEditController)base.Element;
        /// <summary>
        /// The lock object belongs to the element, so the element and this handler share one lock
        /// state rather than each keeping its own.
        /// </summary>
        protected Locker Locker => ((ItemsEditBase)Element).PropertyLocker;
        protected override PlatformNativeView CreateNativeView() {
            return new PlatformNativeView(Context);
        }
        /// <summary>
        /// Subscribes four native events and two element-side events after the base connection.
        /// DisconnectHandler removes exactly these six, so the two lists must be kept in step.
        /// </summary>
        protected override void ConnectHandler(PlatformNativeView nativeView) {
            base.ConnectHandler(nativeView);
            Control.FilterTextChanged += OnControlTextChanged;
            Control.DropDownStateChanged += OnControlDropDownStateChanged;
            Control.ItemSelected += OnControlItemSelected;
            Control.QuerySubmitted += OnControlQuerySubmitted;
            Element.CollectionWrapper.CollectionChanged += OnCollectionChanged;
            Element.TextChanged += OnTextChanged;
        }
        protected override void DisconnectHandler(PlatformNativeView nativeView) {
            base.DisconnectHandler(nativeView);
            nativeView.FilterTextChanged -= OnControlTextChanged;
            nativeView.ItemSelected -= OnControlItemSelected;
            nativeView.QuerySubmitted -= OnControlQuerySubmitted;
            nativeView.DropDownStateChanged -= OnControlDropDownStateChanged;
            Element.CollectionWrapper.CollectionChanged -= OnCollectionChanged;
            Element.TextChanged -= OnTextChanged;
        }
        /// <summary>
        /// Dispatches one changed element property to its native setter. All four font-related
        /// properties, including FontAutoScalingEnabled, rebuild the same font. Any property not
        /// matched here falls through to the base handler.
        /// </summary>
        public override void UpdateValue(string property) {
            if(IsPlatformViewDisposed())
                return;
            switch(property) {
                // After the text is pushed, the open/closed drop-down state is reapplied so the
                // native drop-down again matches Element.IsDropDownOpen.
                case string when property == AutoCompleteEditBase.TextProperty.PropertyName:
                    UpdateText();
                    UpdateIsDropDownOpen();
                    break;
                case string when property == AutoCompleteEditBase.NoResultsFoundTextProperty.PropertyName:
                    UpdateNoResultsFoundText();
                    break;
                case string when property == AutoCompleteEditBase.IsLoadingInProgressProperty.PropertyName:
                    UpdateIsLoadingInProcess();
                    break;
                case string when property == AppearanceBase.WaitIndicatorColorProperty.PropertyName:
                    UpdateWaitIndicatorColor();
                    break;
                case string when property == ItemsEditBase.IsDropDownOpenProperty.PropertyName:
                    UpdateIsDropDownOpen();
                    break;
                case string when property == AutoCompleteEditBase.LoadingProgressModeProperty.PropertyName:
                    UpdateLoadingProgressMode();
                    break;
                case string when property == ItemsEditBase.DropDownItemFontSizeProperty.PropertyName:
                case string when property == ItemsEditBase.DropDownItemFontAttributesProperty.PropertyName:
                case string when property == ItemsEditBase.DropDownItemFontFamilyProperty.PropertyName:
                case string when property == EditBase.FontAutoScalingEnabledProperty.PropertyName:
                    UpdateDropDownItemFont();
                    break;
                case string when property == ItemsEditBase.DropDownItemPaddingProperty.PropertyName:
                    UpdateDropDownItemPadding();
                    break;
                case string when property == AppearanceBase.DropDownBackgroundColorProperty.PropertyName:
                    UpdateDropDownBackgroundColor();
                    break;
                default:
                    base.UpdateValue(property);
                    break;
            }
        }
        /// <summary>
        /// Full sync after connection, with base settings first. The drop-down open state is
        /// applied after the loading state, and the wait indicator color comes last.
        /// </summary>
        protected override void UpdateAll() {
            if(IsPlatformViewDisposed())
                return;
            base.UpdateAll();
            UpdateText();
            UpdateNoResultsFoundText();
            UpdateAppearance();
            UpdateDropDownBackgroundColor();
            UpdateIsLoadingInProcess();
            UpdateIsDropDownOpen();
            UpdateLoadingProgressMode();
            UpdateWaitIndicatorColor();
        }
        /// <summary>
        /// Hook for derived handlers. The single-value handler extends it with the item text tint.
        /// </summary>
        protected virtual void UpdateAppearance() {
            UpdateDropDownItemFont();
            UpdateDropDownItemPadding();
        }
    }
}
namespace DevExpress.Maui.Editors.Internal {
    using DevExpress.Maui.Controls;
    using PlatformComboBoxEdit = DevExpress.Android.Editors.AutoCompleteEdit;
    using PlatformNativeFormatter = DevExpress.Android.Editors.ComboBoxEdit.IFormatter;
    public partial class AutoCompleteEditBaseHandler<TVirtualView> {
        /// <summary>
        /// An element-side text change only refreshes the clear icon. The text itself is pushed
        /// through UpdateValue.
        /// </summary>
        void OnTextChanged(object? sender, AutoCompleteEditTextChangedEventArgs e) {
            UpdateClearIconVisibility();
        }
        /// <summary>
        /// Handles a native filter text change. It refreshes the display text, copies Text and
        /// DisplayText into the element, maps the native change reason, and then raises the
        /// element's text-changed notification.
        /// </summary>
        void OnControlTextChanged(object ?sender, PlatformNativeView.TextChangedEventArgs e) {
            SetDisplayTextFromNative();
            // This write-back is skipped when the lock is already held, for example while
            // UpdateText is assigning Element.Text to the control, so the element is not
            // reassigned its own value.
            Locker.DoLockedActionIfNotLocked(() => {
                if(IsPlatformViewDisposed())
                    return;
                Controller.SetValueFromRenderer(AutoCompleteEditBase.TextProperty, Control.Text);
                Controller.SetValueFromRenderer(EditBase.DisplayTextPropertyKey, Control.DisplayText);
            });
            // Any native reason not matched below is reported as UserInput.
            AutoCompleteEditTextChangeReason reason = AutoCompleteEditTextChangeReason.UserInput;
            if(e.Reason == DXAutoCompleteTextChangeReason.UserInput) {
                reason = AutoCompleteEditTextChangeReason.UserInput;
                // Typing clears SelectedItem, as does a programmatic change further down. A change
                // caused by picking an item keeps the selection.
                Controller.SetValueFromRenderer(AutoCompleteEdit.SelectedItemProperty,null);
            } else if(e.Reason == DXAutoCompleteTextChangeReason.ItemSelected) {
                reason = AutoCompleteEditTextChangeReason.ItemSelected;
            } else if(e.Reason == DXAutoCompleteTextChangeReason.ProgrammaticChange) {
                reason = AutoCompleteEditTextChangeReason.ProgrammaticChange;
                Controller.SetValueFromRenderer(AutoCompleteEdit.SelectedItemProperty,null);
            }

            // Raised for every native text change, even when the lock caused the Text write-back
            // above to be skipped.
            Controller.SendTextChanged(reason);
        }
        /// <summary>
        /// Mirrors the native drop-down state into IsDropDownOpen. This is skipped while the lock
        /// is held, such as inside UpdateIsLoadingInProcess.
        /// </summary>
        void OnControlDropDownStateChanged(object ?sender, DropDownStateChangedEventArgs e) {
            Locker.DoLockedActionIfNotLocked(() => {
                Controller.SetValueFromRenderer(ItemsEditBase.IsDropDownOpenProperty, e.IsDropDownOpened);
            });
        }
        /// <summary>
        /// With KeepFocusOnItemSelection false, picking an item removes focus from the inner
        /// editor. It also hides the soft keyboard through the input method service, passing no
        /// flags.
        /// </summary>
        void OnControlItemSelected(object ?sender, PlatformNativeView.ItemSelectedEventArgs e) {
            if(IsPlatformViewDisposed())
                return;
            if(!Element.KeepFocusOnItemSelection) {
                Control.InternalEditor.ClearFocus();
                (Context.GetSystemService("input_method") as global::Android.Views.InputMethods.InputMethodManager)
                    ?.HideSoftInputFromWindow(Control.WindowToken, 0);
            }
        }
        /// <summary>
        /// A null or empty query raises nothing. Submitting an empty box, for example, does not
        /// reach the element.
        /// </summary>
        void OnControlQuerySubmitted(object? sender, PlatformNativeView.QuerySubmittedEventArgs e) {
            if(e.QueryText == null || string.IsNullOrEmpty(e.QueryText.ToString()))
                return;
            Controller.SendQuerySubmited();
        }
        /// <summary>
        /// In automatic loading mode, any change to the item collection ends the loading indicator.
        /// In manual mode the indicator follows only IsLoadingInProgress.
        /// </summary>
        void OnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e) {
            if(IsPlatformViewDisposed())
                return;
            if(Control.ManageLoadingAutomatically) {
                Control.LoadingInProcess = false;
            }
        }

        /// <summary>
        /// Runs under the lock so the resulting native text event does not write the same text
        /// back. It is skipped when the lock is already held because the change started on the
        /// native side.
        /// </summary>
        void UpdateText() {
            if(IsPlatformViewDisposed())
                return;
            Locker.DoLockedActionIfNotLocked(() => Control.Text = Element.Text);
        }
        void UpdateNoResultsFoundText() {
            if(IsPlatformViewDisposed())
                return;
            // Uses the element's resolved text value rather than the raw property.
            Control.NoResultsFoundText = Element.ActualNoResultsFoundText;
        }
        /// <summary>
        /// The lock is taken only when the element is neither loading nor open, as in the case
        /// IsLoadingInProgress=false and IsDropDownOpen=false. In that case, native events raised
        /// while the indicator is switched off, such as a drop-down state change, are not written
        /// back. When either flag is true the lock is not taken. The condition is evaluated again
        /// before unlocking, so the Lock and Unlock calls pair up only if both flags are unchanged
        /// in between.
        /// </summary>
        void UpdateIsLoadingInProcess() {
            if(!Element.IsLoadingInProgress && !Element.IsDropDownOpen) {
                Locker.Lock();
            }
            ThreadUtils.RunSafe(() => {
                if(IsPlatformViewDisposed())
                    return;
                // Disposal is checked inside the delegate because the control is accessed only
                // when the delegate runs.
                Control.LoadingInProcess = Element.IsLoadingInProgress;
            });
            if(!Element.IsLoadingInProgress && !Element.IsDropDownOpen) {
                Locker.Unlock();
            }
        }
        /// <summary>
        /// Shows the native drop-down when the element is open and dismisses it otherwise.
        /// </summary>
        void UpdateIsDropDownOpen() {
            if(IsPlatformViewDisposed())
                return;
            if(Element.IsDropDownOpen) {
                Control.ShowDropDown();
            } else {
                Control.DismissDropDown(false);
            }
        }
        void UpdateWaitIndicatorColor() {
            if(IsPlatformViewDisposed())
                return;
            // Colors are converted to Android's packed ARGB int form before assignment.
            Control.WaitIndicatorColor = (int)Element.ActualAppearance.WaitIndicatorColor.ToAndroidColor();
        }
        void UpdateLoadingProgressMode() {
            if(IsPlatformViewDisposed())
                return;
            // Only LoadingProgressMode.Auto turns automatic management on. Every other mode turns
            // it off, which stops OnCollectionChanged from clearing the loading indicator.
            Control.ManageLoadingAutomatically = Element.LoadingProgressMode == LoadingProgressMode.Auto;
        }
        void UpdateDropDownBackgroundColor() {
            if(IsPlatformViewDisposed())
                return;
            Control.DropDownBackgroundColor = (int)Element.ActualAppearance.DropDownBackgroundColor.ToAndroidColor();
        }
        void UpdateDropDownItemFont() {
            if(IsPlatformViewDisposed())
                return;
            // The font is built from the drop-down item settings, but here it is applied to the
            // no-results text. When the result equals Font.Default, the typeface and size are set
            // to null so the native defaults are used.
            Font resultFont = FontBuilder.CreateFont(Element.DropDownItemFontAttributes, Element.DropDownItemFontFamily, Element.ActualAppearance.DropDownItemFontSize, Element.FontAutoScalingEnabled);
            if(resultFont == Font.Default) {
                Control.NoResultsFoundTextSize = null;
                Control.NoResultsFoundTextTypeface = null;
                return;
            }
            Control.NoResultsFoundTextTypeface = resultFont.ConvertToTypeface(Element);
            FontSize fontSize = resultFont.GetFontSize(Element);
            Control.SetNoResultsFoundTextSize(fontSize.Unit, fontSize.Value);
        }
        void UpdateDropDownItemPadding() {
            if(IsPlatformViewDisposed())
                return;
            // An explicitly set padding is passed through unchanged as dip values, which Android
            // scales by screen density. Otherwise the native default padding is restored.
            if(Controller.IsDropDownItemPaddingSet()) {
                Thickness scaledPadding = Element.DropDownItemPadding;
                Control.SetNoResultsFoundTextPaddingRelative(global::Android.Util.ComplexUnitType.Dip, (float)scaledPadding.Left, (float)scaledPadding.Top, (float)scaledPadding.Right, (float)scaledPadding.Bottom);
            } else {
                Control.ResetNoResultsFoundTextPadding();
            }
        }
    }
}
namespace DevExpress.Maui.Editors.Internal {
    public partial class AutoCompleteEditHandler : AutoCompleteEditBaseHandler<AutoCompleteEdit> {
        /// <summary>
        /// These flags are set in UpdateAll when the element has explicit cursor or selection
        /// values. While a flag is set, OnControlSelectionChanged does not overwrite that property
        /// from native events. Each flag is cleared in the finally block of its update method, even
        /// if the update fails or returns early.
        /// </summary>
        bool cursorPositionChangePending, selectionChangePending;
        /// <summary>
        /// Native affix defaults are captured the first time a non-default affix font is applied. A
        /// size of 0 means they have not been captured yet.
        /// </summary>
        float defaultAffixFontTextSize;
        global::Android.Graphics.Typeface? defaultAffixTextTypeface;
        protected override bool RequiresInputModeChange => true;
        /// <summary>
        /// The keyboard action button defaults to Search.
        /// </summary>
        protected override global::Android.Views.InputMethods.ImeAction DefaultImeOptions => global::Android.Views.InputMethods.ImeAction.Search;
        protected override void ConnectHandler(PlatformNativeView nativeView) {
            base.ConnectHandler(nativeView);
            // The element's item formatter is wrapped so the native control can format items with
            // it.
            Control.Formatter = new Android.Internal.ItemFormatterWrapper(Element.ItemFormatter);
            Control.SelectionChanged += OnControlSelectionChanged;
            // When the element's selected item changes, the native control is told to handle the
            // selection change.
            Element.SelectedItemChanged += OnElementCommitSuggestion;
        }
        protected override void DisconnectHandler(PlatformNativeView nativeView) {
            base.DisconnectHandler(nativeView);
            nativeView.SelectionChanged -= OnControlSelectionChanged;
            // Clears the native collection view owner on disconnect.
            nativeView.CollectionViewOwner = null;
            Element.SelectedItemChanged -= OnElementCommitSuggestion;
        }
        /// <summary>
        /// Dispatch for the single-value editor. Both item text colors rebuild one color list,
        /// SelectionStart and SelectionLength share one selection update, and the three affix font
        /// properties rebuild one font.
        /// </summary>
        public override void UpdateValue(string property) {
            if(IsPlatformViewDisposed())
                return;
            switch(property) {
                case string when property == AutoCompleteEdit.DropDownItemTextColorProperty.PropertyName:
                case string when property == AutoCompleteEdit.DropDownSelectedItemTextColorProperty.PropertyName:
                    UpdateItemTextTint();
                    break;
                case string when property == AutoCompleteEdit.SubmitIconProperty.PropertyName:
                    UpdateSubmitIcon();
                    break;
                case string when property == AutoCompleteEdit.SubmitIconVisibilityProperty.PropertyName:
                    UpdateSubmitIconVisibility();
                    break;
                case string when property == AppearanceBase.SubmitIconColorProperty.PropertyName:
                    UpdateSubmitIconColor();
                    break;
                case string when property == AutoCompleteEdit.CursorPositionProperty.PropertyName:
                    UpdateCursorPosition();
                    break;
                case string when property == AutoCompleteEdit.SelectionLengthProperty.PropertyName:
                case string when property == AutoCompleteEdit.SelectionStartProperty.PropertyName:
                    UpdateSelection();
                    break;
                case string when property == EditBase.PrefixProperty.PropertyName:
                    UpdatePrefix();
                    break;
                case string when property == EditBase.SuffixProperty.PropertyName:
                    UpdateSuffix();
                    break;
                case string when property == AppearanceBase.AffixIndentProperty.PropertyName:
                    UpdateAffixIndent();
                    break;
                case string when property == AppearanceBase.AffixColorProperty.PropertyName:
                    UpdateAffixColor();
                    break;
                case string when property == AppearanceBase.DisabledAffixColorProperty.PropertyName:
                    UpdateDisabledAffixColor();
                    break;
                case string when property == EditBase.AffixFontFamilyProperty.PropertyName:
                case string when property == EditBase.AffixFontAttributesProperty.PropertyName:
                case string when property == EditBase.AffixFontSizeProperty.PropertyName:
                    UpdateAffixFont();
                    break;
                default:
                    base.UpdateValue(property);
                    break;
            }
        }
        /// <summary>
        /// Starts by requiring a live native view, then runs the base sync. When a submit icon is
        /// set, visibility is first forced to Never; UpdateSubmitIcon then applies visibility from
        /// the element inside its icon callback.
        /// </summary>
        protected override void UpdateAll() {
            if(!TryGetPlatformView(out PlatformNativeView? control))
                return;
            base.UpdateAll();
            if(Element.GetSubmitIcon() != null) {
                control.SubmitIconVisibility = DXIconVisibility.Never;
            } else {
                UpdateSubmitIconVisibility();
            }
            UpdateSubmitIcon();

            // Cursor and selection are pushed only when explicitly set on the element. The pending
            // flags are raised before the pushes so native selection events fired in the meantime
            // cannot overwrite them.
            cursorPositionChangePending = Element.IsSet(AutoCompleteEdit.CursorPositionProperty);
            if(cursorPositionChangePending) { UpdateCursorPosition(); }
            selectionChangePending = Element.IsSet(AutoCompleteEdit.SelectionStartProperty) || Element.IsSet(AutoCompleteEdit.SelectionLengthProperty);
            if(selectionChangePending) { UpdateSelection(); }

            UpdatePrefix();
            UpdateSuffix();
            UpdateAffixFont();
            UpdateAffixIndent();
            UpdateAffixColor();
            UpdateDisabledAffixColor();
        }
        protected override void UpdateIconsColors() {
            base.UpdateIconsColors();
            UpdateSubmitIconColor();
        }
        protected override void UpdateDisabledIconsColor() {
            if(!TryGetPlatformView(out PlatformNativeView? control))
                return;
            base.UpdateDisabledIconsColor();
            // The disabled color for the submit icon is added alongside the base disabled icon
            // colors.
            control.DisabledSubmitIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
        }
        protected override void OnItemTemplateChanged() {
            base.OnItemTemplateChanged();
            // A new item template reapplies the font, padding and text tint.
            UpdateAppearance();
        }
        protected override ICollectionViewOwner GetCollectionViewOwnerWrapper(AutoCompleteEdit element, IMauiContext context) {
            return new AutoCompleteCollectionViewOwnerWrapper(element, context);
        }
        protected override void UpdateAppearance() {
            base.UpdateAppearance();
            UpdateItemTextTint();
        }
        /// <summary>
        /// Submit icon changes are handled here; every other icon type goes to the base handler.
        /// </summary>
        internal override void OnIconPropertyChanged(object? sender, IconPropertyChangedArgs e) {
            if(e.IconType == IconType.Submit) {
                UpdateSubmitIcon();
                return;
            }
            base.OnIconPropertyChanged(sender, e);
        }

        /// <summary>
        /// Copies the native selection into CursorPosition, SelectionStart and SelectionLength. The
        /// lock is held the whole time, so the update methods called back by these writes see it
        /// and do not push the values back to the control.
        /// </summary>
        void OnControlSelectionChanged(object? sender, DevExpress.Android.Editors.SelectionChangedEventArgs e) {
            Locker.DoLockedAction(() => {
                int oldCursorPos = Element.CursorPosition;
                int newSelStart = e.SelStart;
                int newSelEnd = e.SelEnd;
                int newSelLength;
                // A reversed selection is normalized. For example, SelStart 7 and SelEnd 3 become
                // start 3 with length 4.
                if(newSelEnd < newSelStart) {
                    newSelLength = newSelStart - newSelEnd;
                    newSelStart = newSelEnd;
                } else {
                    newSelLength = newSelEnd - newSelStart;
                }

                // The cursor position follows the selection start, and only values that differ
                // from the element's current ones are written.
                if (!cursorPositionChangePending) {
                    if (newSelStart != oldCursorPos) {
                        Controller.SetValueFromRenderer(AutoCompleteEdit.CursorPositionProperty, newSelStart);
                    }
                }
                if (!selectionChangePending) {
                    if (newSelStart != Element.SelectionStart) {
                        Controller.SetValueFromRenderer(AutoCompleteEdit.SelectionStartProperty, newSelStart);
                    }
                    if (newSelLength != (Element.SelectionLength)) {
                        Controller.SetValueFromRenderer(AutoCompleteEdit.SelectionLengthProperty, newSelLength);
                    }
                }
            });
        }
        /// <summary>
        /// Setting the cursor requires focus. If RequestFocus returns false the cursor is not
        /// moved, but the pending flag is still cleared.
        /// </summary>
        void UpdateCursorPosition() {
            if(!TryGetPlatformView(out PlatformNativeView? control))
                return;
            Locker.DoIfNotLocked(() => {
                try {
                    if(IsPlatformViewDisposed())
                        return;
                    if(Element != null && control.RequestFocus()) {
                        int cursorPosition = Element.CursorPosition;
                        control.SetSelection(cursorPosition);
                    }
                } finally {
                    cursorPositionChangePending = false;
                }
            });
        }
        /// <summary>
        /// The update is skipped while the lock is held, which happens when the change came from
        /// OnControlSelectionChanged.
        /// </summary>
        void UpdateSelection() {
            Locker.DoIfNotLocked(() => {
                try {
                    SetSelection(Element.SelectionStart, Element.SelectionLength);
                } finally {
                    selectionChangePending = false;
                }
            });
        }
        void SetSelection(int start, int length) {
            if(!TryGetPlatformView(out PlatformNativeView ?view))
                return;
            // A length of int.MaxValue is passed to the control as end -1. Otherwise end is start
            // plus length, so start 2 with length 3 gives end 5. Read-only editors are not given a
            // selection.
            var end = length != int.MaxValue ? start + length : -1;
            if(!Element.IsReadOnly)
                view.SetSelection(start, end);
        }
        void UpdateItemTextTint() {
            if(!TryGetPlatformView(out PlatformNativeView ?view))
                return;
            // Two states are mapped: activated to the selected item color and default to the item
            // color. Android uses the first state that matches, so the activated entry must stay
            // first.
            var textColor = new ColorStateList(new[] { Constants.ActivatedState, Constants.DefaultState },
            new int[] {
                (int)Element.ActualAppearance.DropDownSelectedItemTextColor.ToAndroidColor(),
                (int)Element.ActualAppearance.DropDownItemTextColor.ToAndroidColor(),
            });
            // Here the tint is applied only to the no-results text.
            view.NoResultsFoundTextTint = textColor;
        }
        void UpdateSubmitIcon() {
            if(!TryGetPlatformView(out PlatformNativeView ?control))
                return;
            // The icon is assigned, and its visibility reapplied, inside the callback that
            // UpdateIconCore runs.
            UpdateIconCore(Element.GetSubmitIcon(), icon => {
                control.SubmitIcon = icon;
                UpdateSubmitIconVisibility();
            });
        }
        void OnElementCommitSuggestion(object ?sender, EventArgs e) {
            if(!TryGetPlatformView(out PlatformNativeView ?control))
                return;
            control.HandleSelectionChanged();
        }
        void UpdateSubmitIconVisibility() {
            if(!TryGetPlatformView(out PlatformNativeView ?control))
                return;
            control.SubmitIconVisibility = Element.SubmitIconVisibility.ToAndroid();
            // Element.PlatformSizeChanged follows each update here that can change the control's
            // size: icon visibility, prefix, suffix, affix font and affix indent. Color-only
            // updates do not call it.
            Element.PlatformSizeChanged();
        }
        void UpdateSubmitIconColor() {
            if(!TryGetPlatformView(out PlatformNativeView ?view))
                return;
            view.SubmitIconColor = (int)Element.ActualAppearance.SubmitIconColor.ToAndroidIconColorDX();
        }
        void UpdatePrefix() {
            if(!TryGetPlatformView(out PlatformNativeView ?view))
                return;
            view.Prefix = Element.Prefix;
            Element.PlatformSizeChanged();
        }
        void UpdateSuffix() {
            if(!TryGetPlatformView(out PlatformNativeView ?view))
                return;
            view.Suffix = Element.Suffix;
            Element.PlatformSizeChanged();
        }
        void UpdateAffixColor() {
            if(!TryGetPlatformView(out PlatformNativeView ?view))
                return;
            view.AffixColor = (int)Element.ActualAppearance.AffixColor.ToAndroidColor();
        }
        /// <summary>
        /// If the affix font is still the default and no native defaults have been captured,
        /// nothing changes. The first non-default font saves the native typeface and pixel size
        /// first. For example, a captured size of 42 px is restored in Px units when the font later
        /// returns to Font.Default.
        /// </summary>
        void UpdateAffixFont() {
            if(!TryGetPlatformView(out PlatformNativeView ?view))
                return;
            Font resultFont = FontBuilder.CreateFont(Element.AffixFontAttributes, Element.AffixFontFamily, Element.ActualAppearance.AffixFontSize, Element.FontAutoScalingEnabled);
            if(resultFont == Font.Default && defaultAffixFontTextSize == 0) {
                return;
            }
            if(defaultAffixFontTextSize == 0) {
                defaultAffixTextTypeface = view.AffixTypeface;
                defaultAffixFontTextSize = view.AffixTextSize;
            }

            if(resultFont == Font.Default) {
                Control.AffixTypeface = defaultAffixTextTypeface;
                Control.SetAffixTextSize(global::Android.Util.ComplexUnitType.Px, defaultAffixFontTextSize);
            } else {
                Control.AffixTypeface = resultFont.ConvertToTypeface(Element);
                FontSize fontSize = resultFont.GetFontSize(Element);
                Control.SetAffixTextSize(fontSize.Unit, fontSize.Value);
            }
            Element.PlatformSizeChanged();
        }
        void UpdateAffixIndent() {
            if(!TryGetPlatformView(out PlatformNativeView? control))
                return;
            // The indent is passed in dip, so Android scales it by screen density.
            control.SetAffixIndent((float)Element.ActualAppearance.AffixIndent, global::Android.Util.ComplexUnitType.Dip);
            Element.PlatformSizeChanged();
        }
        void UpdateDisabledAffixColor() {
            if(!TryGetPlatformView(out PlatformNativeView ?control))
                return;
            control.DisabledAffixColor = (int)Element.ActualAppearance.DisabledAffixColor.ToAndroidColor();
        }
    }
}
namespace DevExpress.Maui.Editors.Internal {
    public partial class AutoCompleteTokenEditHandler : AutoCompleteEditBaseHandler<AutoCompleteTokenEdit> {
        /// <summary>
        /// Token editors enable multiselection and hide the submit icon when the native view is
        /// created.
        /// </summary>
        protected override PlatformNativeView CreateNativeView() {
            var result = base.CreateNativeView();
            result.AllowMultiselection = true;
            result.SubmitIconVisibility = DXIconVisibility.Never;
            return result;
        }
        public override void UpdateValue(string property) {
            // The Chips property rebuilds the custom inner editor; every other property goes
            // through the base dispatch.
            if(property == AutoCompleteTokenEdit.ChipsProperty.PropertyName) {
                UpdateCustomInternalEditor();
            } else {
                base.UpdateValue(property);
            }
        }
        protected override void UpdateAll() {
            base.UpdateAll();
            UpdateCustomInternalEditor();
        }
        protected override ICollectionViewOwner GetCollectionViewOwnerWrapper(AutoCompleteTokenEdit element, IMauiContext context) {
            return new AutoCompleteTokenEditCollectionViewOwnerWrapper(element, context);
        }
        /// <summary>
        /// Each call wraps Element.Chips in a new native container and installs it as the control's
        /// inner editor. The chips view's parent is set to the element first, so the wrapped view
        /// belongs to the editor.
        /// </summary>
        void UpdateCustomInternalEditor() {
            if(IsPlatformViewDisposed())
                return;
            CustomInternalEditor = Element.Chips;
            CustomInternalEditor.Parent = Element;
            NativeCustomInternalEditor = new DXViewContainer(Context, Element.Chips, null, true);
            Control.CustomInternalEditor = NativeCustomInternalEditor;
        }
    }
}
