/*
 * Connects a DateEdit to the Android date editor. Element properties reach the native view through
 * UpdateValue and UpdateAll, and native date, bound and dialog changes come back through
 * SetValueFromRenderer. The native side counts months from zero, so outgoing months lose one and
 * incoming ones gain one. The element picks either the native picker or an advanced picker
 * listener. The handler makes that listener on demand and disposes it when it is switched off or
 * the handler disconnects.
 */
namespace DevExpress.Maui.Editors.Internal;

using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Editors.Android.Internal;
using A = global::Android;
using AAndroid = global::Android.Views;
using ADrawable = global::Android.Graphics.Drawables;

public class DateEditHandler : EditBaseHandler<DateEdit, CE.DateEdit> {
    /// <summary>
    /// Made on first use by UpdatePicker and owned by this handler, which disposes it.
    /// </summary>
    AdvancedDatePickerListener? advancedPickerListener;
    DevExpress.Android.Editors.OnClickHandledListener? dateIconClickedListener;
    /// <summary>
    /// One formatter is reused and updated with each new DisplayFormat.
    /// </summary>
    DateFormatter dateFormatter = new();

    internal override IDateEditController Controller => Element;
    protected override CE.DateEdit CreateNativeView()
        => new CE.DateEdit(Context);
    #region Setup
    protected override void Setup(CE.DateEdit platformView) {
        base.Setup(platformView);
        // Made once; UpdateDateIconClickListener attaches it only while the element has a date
        // icon click handler.
        dateIconClickedListener = new IconClickedListener(() => Controller.SendDateIconClicked());
        // The activity must be a FragmentActivity or null; null leaves the fragment manager null.
        platformView.FragmentManager = ((AndroidX.Fragment.App.FragmentActivity)Context.GetActivity())?.SupportFragmentManager;
    }
    protected override void ConnectHandler(CE.DateEdit platformView) {
        base.ConnectHandler(platformView);
        platformView.DateChanged += OnNativeDateChanged;
        platformView.MinDateChanged += OnNativeMinDateChanged;
        platformView.MaxDateChanged += OnNativeMaxDateChanged;
        platformView.DialogStateChange += OnDialogStateChanged;
    }
    protected override void DisconnectHandler(CE.DateEdit platformView) {
        // The listener is detached before it is disposed. The base disconnects last, after the
        // events are unhooked.
        if(advancedPickerListener != null) {
            platformView.DatePickerListener = null;
            advancedPickerListener.Dispose();
            advancedPickerListener = null;
        }
        platformView.DateChanged -= OnNativeDateChanged;
        platformView.MinDateChanged -= OnNativeMinDateChanged;
        platformView.MaxDateChanged -= OnNativeMaxDateChanged;
        platformView.DialogStateChange -= OnDialogStateChanged;
        base.DisconnectHandler(platformView);
    }
    #endregion
    #region UpdateValue
    public override void UpdateValue(string property) {
        // Every update is skipped once the native view is disposed.
        if(IsPlatformViewDisposed()) {
            return;
        }
        switch(property) {
            case nameof(Element.Date):
                UpdateDate();
                break;
            case nameof(Element.MinDate):
                UpdateMinDate();
                break;
            case nameof(Element.MaxDate):
                UpdateMaxDate();
                break;
            case nameof(Element.DateIcon):
                UpdateDateIcon();
                break;
            case nameof(Element.IsDateIconVisible):
                UpdateDateIconVisibility();
                break;
            case nameof(Element.DateIconColor):
                UpdateDateIconColor();
                break;
            case nameof(Element.DisplayFormat):
                // A new format changes what the native view shows, so its text is copied back to
                // the element.
                UpdateFormat();
                SetDisplayTextFromNative();
                break;
            case nameof(Element.IsPickerShown):
                UpdateDialogState();
                break;
            case nameof(Element.UseNativePicker):
                UpdatePicker();
                break;
            case nameof(Element.AutofillContentType):
                UpdateAutofillHints();
                break;
            default:
                base.UpdateValue(property);
                break;
        }
    }
    void OnDialogStateChanged(object? sender, DevExpress.Android.Editors.DialogStateChangedEventArgs e) {
        Controller.SetValueFromRenderer(DateEdit.IsPickerShownProperty, e.IsDialogShown);
    }
    void OnNativeMaxDateChanged(object? sender, CE.DateEdit.MaxDateChangedEventArgs e) {
        SetMaxDateFromNative(e.Year, e.Month, e.DayOfMonth);
    }
    void OnNativeMinDateChanged(object? sender, CE.DateEdit.MinDateChangedEventArgs e) {
        SetMinDateFromNative(e.Year, e.Month, e.DayOfMonth);
    }
    void OnNativeDateChanged(object? sender, CE.DateEdit.DateChangedEventArgs e) {
        SetDateFromNative(e.Year, e.Month, e.DayOfMonth);
    }
    internal override void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
        if(e.IconType == IconType.Date) {
            UpdateDateIcon();
        } else {
            base.OnIconPropertyChanged(sender, e);
        }
    }
    protected override void UpdateAll() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        base.UpdateAll();
        UpdateDatePropertiesInRightOrder();
        UpdatePicker();
        // A custom date icon hides the native one for now. UpdateDateIcon sets the icon and
        // re-applies IsDateIconVisible in its callback.
        if(Element.GetDateIcon() != null) {
            Control.DateIconVisible = false;
        } else {
            UpdateDateIconVisibility();
        }
        UpdateDateIcon();
        UpdateDateIconClickListener();
        UpdateFormat();
        // The picker state and the autofill hints are pushed only when set explicitly.
        if(Element.IsSet(DateEdit.IsPickerShownProperty)) {
            UpdateDialogState();
        }
        if(Element.IsSet(DateEdit.AutofillContentTypeProperty)) {
            UpdateAutofillHints();
        }
    }
    /// <summary>
    /// MinDate and MaxDate reach the native view before the date. The date is sent only when set
    /// explicitly, so an unset date leaves the native view's own value.
    /// </summary>
    void UpdateDatePropertiesInRightOrder() {
        UpdateMinDate();
        UpdateMaxDate();
        if(Element.IsSet(DateEdit.DateProperty)) {
            UpdateDate();
        }
    }
    protected override void UpdateIconsColors() {
        base.UpdateIconsColors();
        UpdateDateIconColor();
    }
    protected override void UpdateDisabledIconsColor() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        base.UpdateDisabledIconsColor();
        Control.DisabledDateIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
    }
    void UpdateDate() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        if(Element.Date.HasValue) {
            var date = Element.Date.Value;
            // The native view takes zero-based months: March, 3, is sent as 2.
            int month = date.Month - 1;
            Control.SetCurrentDate(date.Year, month, date.Day);
        } else {
            Control.ClearCurrentDate();
        }
    }
    void UpdateMinDate() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        int month = Element.MinDate.Month - 1;
        Control.SetMinDate(Element.MinDate.Year, month, Element.MinDate.Day);
    }
    void UpdateMaxDate() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        int month = Element.MaxDate.Month - 1;
        Control.SetMaxDate(Element.MaxDate.Year, month, Element.MaxDate.Day);
    }
    void UpdateDateIcon() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        UpdateIconCore(Element.GetDateIcon(), d => {
            Control.DateIcon = d;
            UpdateDateIconVisibility();
        });
    }
    void UpdateDateIconClickListener() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        // With no handler on the element, the native view gets no listener.
        var listener = Controller.HasDateIconClickedHandler ? dateIconClickedListener : null;
        Control.SetDateIconClickedListener(listener);
    }
    void UpdateFormat() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        // An empty format removes the formatter; the display is refreshed either way.
        if(!string.IsNullOrEmpty(Element.DisplayFormat)) {
            dateFormatter.FormatString = Element.DisplayFormat;
            dateFormatter.Element = Element;
            Control.Formatter = dateFormatter;
        } else {
            Control.Formatter = null;
        }
        Control.RefreshDisplayDate();
    }
    void UpdateDateIconVisibility() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        Control.DateIconVisible = Element.IsDateIconVisible;
    }
    void UpdateDialogState() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        if(Element!.IsPickerShown) {
            Control.ShowDateDialog();
        } else {
            Control.HideDateDialog();
        }
    }
    void SetDateFromNative(int year, int zeroBasedMonth, int day) {
        SetDisplayTextFromNative();
        // A negative year from the native view means the date was cleared.
        if(year > -1) {
            int month = zeroBasedMonth + 1;
            // Keeps the time of day: the gap between the new calendar day and the old value's
            // midnight is added to the old value. A value at 10:30 moved three days later stays at
            // 10:30; with no date, default gives midnight.
            var date = Element.Date ?? default;
            var difference = new DateTime(year, month, day) - date.Date;
            date += difference;
            // The result, time included, is held within MinDate..MaxDate.
            if(date > Element.MaxDate) {
                date = Element.MaxDate;
            } else if(date < Element.MinDate) {
                date = Element.MinDate;
            }
            Controller.SetValueFromRenderer(DateEdit.DateProperty, date);
        } else {
            Controller.SetValueFromRenderer(DateEdit.DateProperty, null);
        }
    }
    void SetMinDateFromNative(int year, int zeroBasedMonth, int day) {
        var date = Element.MinDate;
        int month = zeroBasedMonth + 1;
        // Keeps the old bound's time and Kind and replaces only its calendar date. A new MinDate
        // above MaxDate pulls MaxDate up to it.
        date = new DateTime(year, month, day, date.Hour, date.Minute, date.Second, date.Millisecond, date.Kind);
        Controller.SetValueFromRenderer(DateEdit.MinDateProperty, date);
        if(Element.MaxDate < date) {
            Controller.SetValueFromRenderer(DateEdit.MaxDateProperty, date);
        }
    }
    void SetMaxDateFromNative(int year, int zeroBasedMonth, int day) {
        var date = Element.MaxDate;
        int month = zeroBasedMonth + 1;
        // Same for MaxDate: a new MaxDate below MinDate pulls MinDate down to it.
        date = new DateTime(year, month, day, date.Hour, date.Minute, date.Second, date.Millisecond, date.Kind);
        Controller.SetValueFromRenderer(DateEdit.MaxDateProperty, date);
        if(Element.MinDate > date) {
            Controller.SetValueFromRenderer(DateEdit.MinDateProperty, date);
        }
    }
    void UpdateDateIconColor() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        Control.DateIconColor = (int)Element.ActualAppearance.DateIconColor.ToAndroidIconColorDX();
    }
    void UpdateAutofillHints() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        // Autofill hints need Android API 26 or later; older versions keep the defaults.
        if((Control == null) || ((int)A.OS.Build.VERSION.SdkInt < 26)) {
            return;
        }
        var hint = Element.AutofillContentType.ToAutofillHints();
        Control.SetAutofillHints(new[] { hint });
        // An empty hint marks the view as not important for autofill.
        Control.ImportantForAutofill = string.IsNullOrEmpty(hint) ? AAndroid.ImportantForAutofill.No : AAndroid.ImportantForAutofill.Yes;
    }
    void UpdatePicker() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        // Switching to the native picker detaches and disposes the advanced listener. Switching
        // back reuses that listener or makes a new one.
        if(Element.UseNativePicker) {
            Control.DatePickerListener = null;
            advancedPickerListener?.Dispose();
            advancedPickerListener = null;
        } else {
            Control.DatePickerListener = advancedPickerListener ??= new(Context, Element);
        }
    }
    #endregion
}
