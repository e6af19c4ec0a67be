/*
 * Connects a MAUI DXCalendar element to a native Android DateEditPicker, pushing element
 * properties down and reporting native events back. Property changes arrive through UpdateValue or
 * UpdateAll, and each update method reads the element and sets the matching native property,
 * converting sizes to pixels and months to zero-based form. Native day taps, month changes, view
 * switches and size changes flow back through event handlers that write to the element with
 * SetValueFromRenderer. ConnectHandler creates five view providers and subscribes the events;
 * DisconnectHandler detaches and disposes them and then unsubscribes, so each connect must be
 * paired with one disconnect.
 */
using System;
using Android.Views;
using DevExpress.Android.Editors.Pickers;
using DevExpress.Android.Editors.Pickers.Providers;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Controls.Android.Internal;
using Java.Lang;
using AColor = Android.Graphics.Color;

namespace DevExpress.Maui.Editors.Internal {
    public class DXCalendarHandler : DXViewHandler<DXCalendar, DateEditPicker>, IDXCalendarNative {
        protected override DateEditPicker CreateNativeView() {
            return new DateEditPicker(Context);
        }

        /// <summary>
        /// The providers are kept in fields so DisconnectHandler can detach them from the native
        /// view and dispose them.
        /// </summary>
        DayOfWeekViewProvider dayOfWeekViewProvider;
        DayOfMonthViewProvider dayOfMonthViewProvider;
        MonthViewProvider monthViewProvider;
        YearViewProvider yearViewProvider;
        CalendarHeaderViewProvider headerViewProvider;

        Locker LayoutLocker { get; } = new Locker();

        /// <summary>
        /// The notification runs under LayoutLocker, so it is skipped when the locker is already
        /// held.
        /// </summary>
        void OnSizeChanged(object sender, EventArgs e)
            => LayoutLocker.DoLockedActionIfNotLocked(() => {
                if (Element is not null)
                    MauiReflection.VisualElement.PlatformSizeChanged(Element);
            });
        
        /// <summary>
        /// The native view type is cast straight to DXCalendarViewType, and UpdateActiveViewType
        /// casts back to int, so both sides rely on matching numeric values.
        /// </summary>
        void OnActiveViewChanged(object sender, DateEditPicker.ActiveViewChangedEventArgs e)
            => MauiReflection.Element.SetValueFromRenderer(Element!, DXCalendar.ActiveViewTypeProperty, (DXCalendarViewType)e.ViewType);

        /// <summary>
        /// The native month is zero-based and the day is fixed to 1; for example, ZeroBasedMonth 2
        /// gives a DisplayDate on the first of March.
        /// </summary>
        void OnNativeDisplayYearMonthChanged(object sender, DateEditPicker.DisplayYearMonthChangedEventArgs e)
            => MauiReflection.Element.SetValueFromRenderer(Element!, DXCalendar.DisplayDateProperty, new DateTime(e.Year, e.ZeroBasedMonth + 1, 1));

        /// <summary>
        /// The element maps the tapped cell to a date; taps that give no date or land on a disabled
        /// date leave SelectedDate unchanged. The month goes from zero-based to one-based and back
        /// again for SetSelectedDateFromNative.
        /// </summary>
        void OnNativeDayCellTap(object sender, DateEditPicker.DayCellTapEventArgs e) {
            DateTime? selectedDate = Element.GetDateFromCellIndex(e.Year, e.ZeroBasedMonth + 1, e.CellIndex);
            if(selectedDate is null)
                return;
            DateTime selectedDateValue = selectedDate.Value;
            if(!Element.IsDisabledDate(e.CellIndex, selectedDateValue))
                SetSelectedDateFromNative(selectedDateValue.Year, selectedDateValue.Month - 1, selectedDateValue.Day);
        }
        /// <summary>
        /// UpdateAll runs before the providers and event handlers are attached, so the initial push
        /// to the native view raises no handled native events. Each provider is built with the same
        /// Context and Element and assigned to its slot on the picker.
        /// </summary>
        protected override void ConnectHandler(DateEditPicker nativeView) {
            base.ConnectHandler(nativeView);
            UpdateAll();
            Element!.ViewContainerRecycler.Context = Context;
            Element.UpdateCommands();
            dayOfWeekViewProvider = new(Context!, Element);
            Control.DayOfWeekViewProvider = dayOfWeekViewProvider;
            dayOfMonthViewProvider = new(Context!, Element);
            Control.DayOfMonthViewProvider = dayOfMonthViewProvider;
            monthViewProvider = new(Context!, Element);
            Control.MonthViewProvider = monthViewProvider;
            yearViewProvider = new(Context!, Element);
            Control.YearViewProvider = yearViewProvider;
            headerViewProvider = new(Context!, Element);
            Control.HeaderViewProvider = headerViewProvider;
            Control.DayCellTap += OnNativeDayCellTap;
            Control.DisplayYearMonthChanged += OnNativeDisplayYearMonthChanged;
            Control.ActiveViewChanged += OnActiveViewChanged;
            Control.SizeChanged += OnSizeChanged;
        }

        /// <summary>
        /// Each provider is cleared from the native view before it is disposed, and the fields are
        /// nulled. A second disconnect without a reconnect would call Dispose on null.
        /// </summary>
        protected override void DisconnectHandler(DateEditPicker nativeView) {
            nativeView.DayCellTap -= OnNativeDayCellTap;
            nativeView.DisplayYearMonthChanged -= OnNativeDisplayYearMonthChanged;
            nativeView.ActiveViewChanged -= OnActiveViewChanged;
            nativeView.SizeChanged -= OnSizeChanged;
            nativeView.DayOfWeekViewProvider = null;
            dayOfWeekViewProvider.Dispose();
            dayOfWeekViewProvider = null;
            nativeView.DayOfMonthViewProvider = null;
            dayOfMonthViewProvider.Dispose();
            dayOfMonthViewProvider = null;
            nativeView.MonthViewProvider = null;
            monthViewProvider.Dispose();
            monthViewProvider = null;
            nativeView.YearViewProvider = null;
            yearViewProvider.Dispose();
            yearViewProvider = null;
            nativeView.HeaderViewProvider = null;
            headerViewProvider.Dispose();
            headerViewProvider = null;
            base.DisconnectHandler(nativeView);
        }

        /// <summary>
        /// Turning off padding and child clipping lets the picker's children draw into the padding
        /// area and beyond their own bounds.
        /// </summary>
        protected override void Setup(DateEditPicker platformView) {
            base.Setup(platformView);
            platformView.SetClipToPadding(false);
            platformView.SetClipChildren(false);
        }

        /// <summary>
        /// Dispatches by property name to one targeted native update. The icon colors,
        /// PressedItemColor and FontAutoScalingEnabled have no dedicated setter and only refresh
        /// the native view through Update. Unknown names fall through to the base handler.
        /// </summary>
        public override void UpdateValue(string property) {
            if(IsPlatformViewDisposed())
                return;
            switch (property) {
                case nameof(DXCalendar.ActiveViewType):
                    UpdateActiveViewType();
                    break;
                case nameof(DXCalendar.HorizontalCellSpacing):
                    UpdateHorizontalCellSpacing();
                    break;
                case nameof(DXCalendar.VerticalCellSpacing):
                    UpdateVerticalCellSpacing();
                    break;
                case nameof(DXCalendar.DisplayDate):
                    UpdateDisplayDate();
                    break;
                case nameof(DXCalendar.FirstDayOfWeek):
                    UpdateFirstDayOfWeek();
                    break;
                case nameof(DXCalendar.SelectedDate):
                    UpdateSelectedDate();
                    break;
                case nameof(DXCalendar.Padding):
                    UpdatePadding();
                    break;
                case nameof(DXCalendar.MinDate):
                    UpdateMinDate();
                    break;
                case nameof(DXCalendar.MaxDate):
                    UpdateMaxDate();
                    break;
                case nameof(DXCalendar.BackgroundColor):
                    UpdateBackgroundColor();
                    break;
                case nameof(DXCalendar.BackwardIconColor):
                case nameof(DXCalendar.ForwardIconColor):
                case nameof(DXCalendar.PressedItemColor):
                    Update();
                    break;
                case nameof(DXCalendar.CellMinSize):
                    UpdateCellMinSize();
                    break;
                case nameof(DXCalendar.FontAutoScalingEnabled):
                    Update();
                    break;
                default:
                    base.UpdateValue(property);
                    break;
            }
        }
        /// <summary>
        /// After the base properties, the calendar-specific ones are applied in a fixed sequence.
        /// </summary>
        protected override void UpdateAll() {
            if(IsPlatformViewDisposed())
                return;
            base.UpdateAll();
            UpdateDatePropertiesInRightOrder();
        }
        /// <summary>
        /// The min and max bounds reach the native picker before the display month and the
        /// selection refresh. The final Update redraws after all values are set.
        /// </summary>
        void UpdateDatePropertiesInRightOrder() {
            UpdateMinDate();
            UpdateMaxDate();
            UpdateDisplayDate();
            UpdateFirstDayOfWeek();
            UpdateSelectedDate();
            UpdateHorizontalCellSpacing();
            UpdateVerticalCellSpacing();
            UpdateBackgroundColor();
            UpdatePadding();
            UpdateActiveViewType();
            UpdateCellMinSize();
            Update();
        }
        /// <summary>
        /// Sizes come from ActualAppearance in device-independent units, and the int cast truncates
        /// the pixel value; for example, 10 units at a density of 2.75 gives 27.5, stored as 27.
        /// </summary>
        void UpdateCellMinSize() {
            if(IsPlatformViewDisposed())
                return;
            Control.CellMinSize = (int)ContextUtils.DXToPixels(Context, Element!.ActualAppearance.CellMinSize);
        }
        void UpdateActiveViewType()
        {
            if (IsPlatformViewDisposed())
                return;
            // The enum value is passed as its integer, matching the cast in OnActiveViewChanged.
            Control.SwitchToViewType((int)Element!.ActiveViewType);
        }
        void UpdateHorizontalCellSpacing() {
            if(IsPlatformViewDisposed())
                return;
            Control.HorizontalCellsSpacing = (int)ContextUtils.DXToPixels(Context, Element!.ActualAppearance.HorizontalCellSpacing);
        }
        void UpdateVerticalCellSpacing() {
            if(IsPlatformViewDisposed())
                return;
            Control.VerticalCellsSpacing = (int)ContextUtils.DXToPixels(Context, Element!.ActualAppearance.VerticalCellSpacing);
        }
        /// <summary>
        /// The native picker takes zero-based months, so the element's Month is reduced by one; for
        /// example, month 1 is sent as 0.
        /// </summary>
        void UpdateMinDate() {
            if(IsPlatformViewDisposed())
                return;
            DateTime maxDate = Element!.MinDate;
            Control.SetMinDate(maxDate.Year, maxDate.Month - 1, maxDate.Day);
        }
        void UpdateMaxDate() {
            if(IsPlatformViewDisposed())
                return;
            DateTime maxDate = Element!.MaxDate;
            Control.SetMaxDate(maxDate.Year, maxDate.Month - 1, maxDate.Day);
        }
        /// <summary>
        /// Only the year and month are pushed; the day of DisplayDate is ignored here.
        /// </summary>
        void UpdateDisplayDate() {
            if(IsPlatformViewDisposed())
                return;
            Control.SetYearMonth(Element!.DisplayDate.Year, Element!.DisplayDate.Month - 1);
        }
        /// <summary>
        /// A first-day-of-week change needs a full Rebuild of the native layout rather than a
        /// redraw.
        /// </summary>
        void UpdateFirstDayOfWeek() {
            if(IsPlatformViewDisposed())
                return;
            Control.Rebuild();
        }
        /// <summary>
        /// Each side of the appearance padding is converted to pixels separately and truncated by
        /// the int cast.
        /// </summary>
        void UpdatePadding() {
            if(IsPlatformViewDisposed())
                return;
            var padding = Element!.ActualAppearance.Padding;
            Control.SetViewPadding((int)ContextUtils.DXToPixels(Context, padding.Left),
                (int)ContextUtils.DXToPixels(Context, padding.Top),
                (int)ContextUtils.DXToPixels(Context, padding.Right),
                (int)ContextUtils.DXToPixels(Context, padding.Bottom));
        }
        void UpdateBackgroundColor() {
            if(IsPlatformViewDisposed())
                return;
            Control.SetBackgroundColor(Element!.ActualAppearance.BackgroundColor.ToAndroidColor());
        }
        /// <summary>
        /// The native control does not receive the selected date directly; it is refreshed with
        /// Update.
        /// </summary>
        void UpdateSelectedDate() {
            if(IsPlatformViewDisposed())
                return;
            Control.Update();
        }

        /// <summary>
        /// Combines the native year, zero-based month and day with the clock time and Kind of an
        /// existing DateTime. For example, a previous selection at 14:30 and a tap on day 5 of
        /// ZeroBasedMonth 0 gives January 5 at 14:30.
        /// </summary>
        DateTime GetDateTimeFromNative(DateTime timePartOfDateTime, int year, int zeroBasedMonth, int dayOfMonth) {
            var month = zeroBasedMonth + 1;
            return new DateTime(year, month, dayOfMonth, timePartOfDateTime.Hour, timePartOfDateTime.Minute, timePartOfDateTime.Second, timePartOfDateTime.Millisecond, timePartOfDateTime.Kind);
        }
        /// <summary>
        /// A negative component clears SelectedDate to null. Otherwise the time part of the current
        /// selection is kept, or midnight today's time when nothing is selected.
        /// </summary>
        void SetSelectedDateFromNative(int year, int zeroBasedMonth, int dayOfMonth) {
            if(year > -1 && zeroBasedMonth > -1 && dayOfMonth > -1) {
                DateTime dateTime = GetDateTimeFromNative(Element!.SelectedDate ?? DateTime.Today, year, zeroBasedMonth, dayOfMonth);
                MauiReflection.Element.SetValueFromRenderer(Element!, DXCalendar.SelectedDateProperty, dateTime);
            } else
                MauiReflection.Element.SetValueFromRenderer(Element!, DXCalendar.SelectedDateProperty, null);
        }
        public void Update() {
            if(IsPlatformViewDisposed())
                return;
            Control.Update();
        }
        public void Rebuild() {
            if(IsPlatformViewDisposed())
                return;
            Control.Rebuild();
        }
        public void ResetToDefaultView() {
            if(IsPlatformViewDisposed())
                return;
            Control.ResetToDefaultView();
        }
        /// <summary>
        /// These navigation methods check Control.IsDisposed instead of IsPlatformViewDisposed.
        /// When the control is disposed, the queries return false and the navigation calls do
        /// nothing.
        /// </summary>
        public bool CanNavigateForward() {
            if(Control.IsDisposed())
                return false;
            return Control.CanForward();
        }
        public bool CanNavigateBackward() {
            if(Control.IsDisposed())
                return false;
            return Control.CanBackward();
        }
        /// <summary>
        /// The animated flag is passed straight through to the native Forward call.
        /// </summary>
        public void NavigateForward(bool animated) {
            if(Control.IsDisposed())
                return;
            Control.Forward(animated);
        }
        public void NavigateBackward(bool animated) {
            if(Control.IsDisposed())
                return;
            Control.Backward(animated);
        }
    }
}
