/*
 * Connects the time editor element to a native time editor with a picker dialog, keeping the time,
 * the format, the icon and the dialog state in step in both directions. Element time changes are
 * pushed by SetTimeToNative. Native time picks come back through SetTimeFromNative, and the native
 * dialog opening or closing is written into IsPickerShown. UpdateAll applies everything on
 * connect, and UpdateValue applies single properties by name. The time icon and its click listener
 * are handled apart from the base icons, and a per-handler TimeFormatter is given to the native
 * editor as its formatter.
 */
using System;
using Android.Graphics.Drawables;
using DevExpress.Android.Editors;
using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Editors.Android.Internal;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Editors.Internal {
    public class TimeEditHandler : EditBaseHandler<TimeEdit, DevExpress.Android.Editors.TimeEdit> {
        /// <summary>
        /// Given to the native editor as its formatter. A non-empty Format updates its FormatString
        /// in place; an empty Format replaces it with a fresh instance.
        /// </summary>
        TimeFormatter timeFormatter = new TimeFormatter();
        /// <summary>
        /// Built once in Setup and attached to the native editor only while the element has a
        /// time-icon click handler.
        /// </summary>
        DevExpress.Android.Editors.OnClickHandledListener timeIconClickedListener;

        internal override ITimeEditController Controller => Element;

        protected override DevExpress.Android.Editors.TimeEdit CreateNativeView() {
            return new DevExpress.Android.Editors.TimeEdit(Context);
        }
        protected override void Setup(DevExpress.Android.Editors.TimeEdit platformView) {
            base.Setup(platformView);
            timeIconClickedListener = new IconClickedListener(() => Controller.SendTimeIconClicked());
            // The activity's support fragment manager is given to the native editor; it is null
            // when no activity is found.
            platformView.FragmentManager = ((AndroidX.Fragment.App.FragmentActivity)ContextUtils.GetActivity(Context))?.SupportFragmentManager;
        }
        protected override void ConnectHandler(DevExpress.Android.Editors.TimeEdit platformView) {
            base.ConnectHandler(platformView);
            Element.TimeChanged += OnElementTimeChanged;
            platformView.TimeChanged += OnNativeTimeChanged;
            platformView.DialogStateChange += OnDialogStateChanged;
        }
        protected override void DisconnectHandler(DevExpress.Android.Editors.TimeEdit platformView) {
            base.DisconnectHandler(platformView);
            Element.TimeChanged -= OnElementTimeChanged;
            platformView.TimeChanged -= OnNativeTimeChanged;
            platformView.DialogStateChange -= OnDialogStateChanged;
        }
        public override void UpdateValue(string property) {
            if(IsPlatformViewDisposed())
                return;

            switch(property) {
                case "TimeIcon":
                    UpdateTimeIcon();
                    break;
                case "TimeFormatMode":
                    UpdateTimeFormatMode();
                    // Switching between 12- and 24-hour mode changes the shown text, so the
                    // display text is refreshed.
                    SetDisplayTextFromNative();
                    break;
                case "IsTimeIconVisible":
                    UpdateTimeIconVisibility();
                    break;
                case "TimeIconColor":
                    UpdateTimeIconColor();
                    break;
                case "Format":
                    UpdateFormat();
                    break;
                case "IsPickerShown":
                    UpdateDialogState();
                    break;
                default:
                    base.UpdateValue(property);
                    break;
            }
        }
        internal override void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
            // Only time-icon changes are handled here; other icon types go to the base handler.
            if(e.IconType == IconType.Time) {
                UpdateTimeIcon();
                return;
            }
            base.OnIconPropertyChanged(sender, e);
        }
        protected override void UpdateAll() {
            if(IsPlatformViewDisposed())
                return;

            base.UpdateAll();
            SetTimeToNative();
            UpdateTimeFormatMode();
            // With a custom time icon, visibility starts off. UpdateTimeIcon then sets the icon
            // and reapplies IsTimeIconVisible in its callback.
            if(Element.GetTimeIcon() != null)
                Control.TimeIconVisible = false;
            else
                UpdateTimeIconVisibility();
            UpdateTimeIcon();
            UpdateTimeIconClickListener();
            UpdateFormat();
            // The picker is opened or closed on connect only when IsPickerShown was set
            // explicitly.
            if(Element.IsSet(TimeEdit.IsPickerShownProperty))
                UpdateDialogState();
        }
        protected override void UpdateIconsColors() {
            if(IsPlatformViewDisposed())
                return;

            base.UpdateIconsColors();
            UpdateTimeIconColor();
        }
        protected override void UpdateDisabledIconsColor() {
            if(IsPlatformViewDisposed())
                return;

            base.UpdateDisabledIconsColor();
            Control.DisabledTimeIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
        }
        void OnDialogStateChanged(object sender, DialogStateChangedEventArgs e) {
            // Writes the native dialog state back so IsPickerShown follows a user opening or
            // dismissing the picker.
            MauiReflection.IElementController.SetValueFromRenderer(Controller, TimeEdit.IsPickerShownProperty, e.IsDialogShown);
        }
        void OnNativeTimeChanged(object sender, DevExpress.Android.Editors.TimeEdit.TimeChangedEventArgs e) {
            SetTimeFromNative(e.Hour, e.Minute);
        }
        void OnElementTimeChanged(object sender, EventArgs e) {
            SetTimeToNative();
        }
        void SetTimeToNative() {
            if(IsPlatformViewDisposed())
                return;

            // A null Time clears the native time. Otherwise only hour and minute are passed, so
            // 14:35:20 becomes SetTime(14, 35).
            if(Element.Time != null) {
                var time = Element.Time.Value;
                Control.SetTime(time.Hour, time.Minute);
            }
            else {
                Control.ClearTime();
            }
        }
        void SetTimeFromNative(int hour, int minute) {
            // The display text is refreshed before the element receives the new hour and minute.
            SetDisplayTextFromNative();
            Element.SetTimeFromNative(hour, minute);
        }
        void UpdateTimeFormatMode() {
            if(IsPlatformViewDisposed())
                return;

            // Each MAUI mode maps to one native mode; any other value leaves the native mode
            // unchanged.
            switch(Element.TimeFormatMode) {
                case TimeFormatMode.Auto:
                    Control.TimeFormatMode = DXTimeFormatMode.Auto;
                    break;
                case TimeFormatMode.HourFormat12:
                    Control.TimeFormatMode = DXTimeFormatMode.H12;
                    break;
                case TimeFormatMode.HourFormat24:
                    Control.TimeFormatMode = DXTimeFormatMode.H24;
                    break;
            }
        }
        void UpdateTimeIcon() {
            if(IsPlatformViewDisposed())
                return;

            // The callback receives the resolved drawable, sets it on the native editor, and
            // reapplies visibility after every icon change.
            UpdateIconCore(Element.GetTimeIcon(), d => {
                Control.TimeIcon = d;
                UpdateTimeIconVisibility();
            });
        }
        void UpdateTimeIconClickListener() {
            if(IsPlatformViewDisposed())
                return;

            // With no click handler the listener is removed by passing null.
            var value = Controller.HasTimeIconClickedHandler ? timeIconClickedListener : null;
            Control.SetTimeIconClickedListener(value);
        }
        void UpdateFormat() {
            if(IsPlatformViewDisposed())
                return;

            if(!string.IsNullOrEmpty(Element.Format)) {
                timeFormatter.FormatString = Element.Format;
            } else {
                timeFormatter = new TimeFormatter();
            }
            // The element is assigned on every call, including after a fresh formatter replaces
            // the old one.
            timeFormatter.Element = Element;
            Control.Formatter = timeFormatter;
        }
        void UpdateTimeIconVisibility() {
            if(IsPlatformViewDisposed())
                return;

            Control.TimeIconVisible = Element.IsTimeIconVisible;
        }
        void UpdateDialogState() {
            if(IsPlatformViewDisposed())
                return;

            // IsPickerShown drives the dialog directly: true shows it and false hides it.
            if(Element.IsPickerShown)
                Control.ShowTimeDialog();
            else
                Control.HideTimeDialog();
        }
        void UpdateTimeIconColor() {
            if(IsPlatformViewDisposed())
                return;

            Control.TimeIconColor = (int)Element.ActualAppearance.TimeIconColor.ToAndroidIconColorDX();
        }
    }
}
