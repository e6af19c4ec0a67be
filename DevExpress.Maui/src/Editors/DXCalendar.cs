/*
 * Implements a date-picking calendar whose cells are computed on request: the native handler asks
 * for per-cell data (day-of-week, day, month or year cells) by index, then for view info. That
 * view info starts from the appearance object's colors and can be edited by the
 * Custom...Appearance events. SelectedDate, DisplayDate and ActiveViewType are two-way bindable;
 * their change callbacks refresh the navigation commands or the native view, and a new selected
 * date in the day view moves DisplayDate to its month. Disabled cells come from MinDate and
 * MaxDate and, for days, the DisableDate event. The header reads its texts and commands through
 * CalendarHeaderViewModel.
 */
using System;
using System.Globalization;
using System.Windows.Input;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public enum DXCalendarViewType { Day, Month, Decade }

    // What a calendar cell shows (its text can be changed by the custom appearance events).
    public class DisplayData {
        public string DisplayText { get; set; }
        public bool IsDisabled { get; internal set; }
    }
    public class DayOfWeekCellData : DisplayData {
        public DayOfWeek DayOfWeek { get; internal set; }
    }
    public class CalendarCellData : DisplayData {
        public DateTime Date { get; internal set; }
        public bool IsSelected { get; internal set; }
        public bool IsTrailing { get; internal set; }
    }

    // How a calendar cell is drawn.
    public class CellViewInfo {
        /// <summary>
        /// DisplayText is read from the wrapped data each time, so text a handler sets on the data
        /// after this info is made still shows.
        /// </summary>
        readonly DisplayData data;
        internal CellViewInfo(DisplayData data) { this.data = data; }
        public string DisplayText => data.DisplayText;
        public Color BackgroundColor { get; set; } = Colors.Transparent;
        public Color TextColor { get; set; }
        public string FontFamily { get; set; }
        public double FontSize { get; set; } = 14;
        public FontAttributes FontAttributes { get; set; }
        public Thickness Padding { get; set; }
    }
    public class SelectableCellViewInfo : CellViewInfo {
        internal SelectableCellViewInfo(DisplayData data) : base(data) { }
        public Color EllipseBackgroundColor { get; set; } = Colors.Transparent;
    }

    public class DXCalendarActualAppearance {
        readonly DXCalendar owner;
        internal DXCalendarActualAppearance(DXCalendar owner) { this.owner = owner; }
        /// <summary>
        /// Fixed colors shared by several appearance properties. Of the colors, only
        /// BackgroundColor, PressedItemColor and the two icon colors can be overridden from the
        /// calendar; the others are constants here.
        /// </summary>
        static readonly Color Primary = Color.FromArgb("#6750A4"), OnSurface = Color.FromArgb("#1C1B1F"), Muted = Color.FromArgb("#79747E");
        public Color BackgroundColor => owner.BackgroundColor ?? Colors.White;
        public Color PressedItemColor => owner.PressedItemColor ?? Color.FromArgb("#1F6750A4");
        public Color BackwardIconColor => owner.BackwardIconColor ?? Muted;
        public Color ForwardIconColor => owner.ForwardIconColor ?? Muted;
        public Color SelectedItemColor => Primary;
        public Color SelectedItemTextColor => Colors.White;
        public Color TodayTextColor => Primary;
        public Color TextColor => OnSurface;
        public Color DisabledTextColor => Color.FromArgb("#611C1B1F");
        public Color TrailingTextColor => Muted;
        /// <summary>
        /// Follows BackgroundColor, including its white fallback.
        /// </summary>
        public Color HeaderBackgroundColor => BackgroundColor;
        public Color HeaderTitleTextColor => OnSurface;
        public Color HeaderSubtitleTextColor => Muted;
        public string HeaderTitleFontFamily => null;
        public string HeaderSubtitleFontFamily => null;
        public double HeaderTitleFontSize => 22;
        public double HeaderSubtitleFontSize => 14;
        public FontAttributes HeaderTitleFontAttributes => FontAttributes.None;
        public FontAttributes HeaderSubtitleFontAttributes => FontAttributes.None;
        public double CellMinSize => owner.CellMinSize;
        public double HorizontalCellSpacing => owner.HorizontalCellSpacing;
        public double VerticalCellSpacing => owner.VerticalCellSpacing;
        public Thickness Padding => owner.Padding;
    }

    // A calendar where a date is picked: day, month and decade views; a tap on an enabled day selects it.
    public class DXCalendar : View {
        static readonly BPRegistrar<DXCalendar> register = new BPRegistrar<DXCalendar>();
        /// <summary>
        /// Two-way; a change calls OnSelectedDateChanged, which may move DisplayDate and then
        /// redraws the native view.
        /// </summary>
        public static readonly BindableProperty SelectedDateProperty = register.Create<DateTime?>(nameof(SelectedDate), null, (x, _, _) => x.OnSelectedDateChanged(), defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty MinDateProperty = register.Create(nameof(MinDate), new DateTime(1900, 1, 1));
        public static readonly BindableProperty MaxDateProperty = register.Create(nameof(MaxDate), new DateTime(2100, 12, 31));
        /// <summary>
        /// The default DateTime.Today is read once, when the static field is initialized, and
        /// reused by every instance. A change makes the navigation commands requery their
        /// can-execute state.
        /// </summary>
        public static readonly BindableProperty DisplayDateProperty = register.Create(nameof(DisplayDate), DateTime.Today, (x, _, _) => x.UpdateCommands(), defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// A change requeries the commands too; SwitchViewCommand cannot execute in Decade.
        /// </summary>
        public static readonly BindableProperty ActiveViewTypeProperty = register.Create(nameof(ActiveViewType), DXCalendarViewType.Day, (x, _, _) => x.UpdateCommands(), defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// Taken from the current culture once, when the type is initialized.
        /// </summary>
        public static readonly BindableProperty FirstDayOfWeekProperty = register.Create(nameof(FirstDayOfWeek), CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek);
        public static readonly BindableProperty HorizontalCellSpacingProperty = register.Create(nameof(HorizontalCellSpacing), 0d);
        public static readonly BindableProperty VerticalCellSpacingProperty = register.Create(nameof(VerticalCellSpacing), 0d);
        public static readonly BindableProperty CellMinSizeProperty = register.Create(nameof(CellMinSize), 40d);
        public static readonly BindableProperty PaddingProperty = register.Create(nameof(Padding), new Thickness(12, 0, 12, 12));
        public static readonly BindableProperty PressedItemColorProperty = register.Create<Color>(nameof(PressedItemColor), null);
        public static readonly BindableProperty BackwardIconColorProperty = register.Create<Color>(nameof(BackwardIconColor), null);
        public static readonly BindableProperty ForwardIconColorProperty = register.Create<Color>(nameof(ForwardIconColor), null);
        public static readonly BindableProperty BackwardIconProperty = register.Create<ImageSource>(nameof(BackwardIcon), null);
        public static readonly BindableProperty ForwardIconProperty = register.Create<ImageSource>(nameof(ForwardIcon), null);
        public static readonly BindableProperty FontAutoScalingEnabledProperty = register.Create(nameof(FontAutoScalingEnabled), true);
        public static readonly BindableProperty ShowHeaderProperty = register.Create(nameof(ShowHeader), true);
        public static readonly BindableProperty ShowHeaderSubtitleProperty = register.Create(nameof(ShowHeaderSubtitle), true);
        public static readonly BindableProperty ShowTrailingDaysProperty = register.Create(nameof(ShowTrailingDays), true);
        public static readonly BindableProperty HeaderTemplateProperty = register.Create<DataTemplate>(nameof(HeaderTemplate), null);
        public static readonly BindableProperty DayCellTemplateProperty = register.Create<DataTemplate>(nameof(DayCellTemplate), null);
        public static readonly BindableProperty DayOfWeekCellTemplateProperty = register.Create<DataTemplate>(nameof(DayOfWeekCellTemplate), null);
        public static readonly BindableProperty MonthCellTemplateProperty = register.Create<DataTemplate>(nameof(MonthCellTemplate), null);
        public static readonly BindableProperty YearCellTemplateProperty = register.Create<DataTemplate>(nameof(YearCellTemplate), null);

        public DateTime? SelectedDate { get => (DateTime?)GetValue(SelectedDateProperty); set => SetValue(SelectedDateProperty, value); }
        public DateTime MinDate { get => (DateTime)GetValue(MinDateProperty); set => SetValue(MinDateProperty, value); }
        public DateTime MaxDate { get => (DateTime)GetValue(MaxDateProperty); set => SetValue(MaxDateProperty, value); }
        public DateTime DisplayDate { get => (DateTime)GetValue(DisplayDateProperty); set => SetValue(DisplayDateProperty, value); }
        public DXCalendarViewType ActiveViewType { get => (DXCalendarViewType)GetValue(ActiveViewTypeProperty); set => SetValue(ActiveViewTypeProperty, value); }
        public DayOfWeek FirstDayOfWeek { get => (DayOfWeek)GetValue(FirstDayOfWeekProperty); set => SetValue(FirstDayOfWeekProperty, value); }
        public double HorizontalCellSpacing { get => (double)GetValue(HorizontalCellSpacingProperty); set => SetValue(HorizontalCellSpacingProperty, value); }
        public double VerticalCellSpacing { get => (double)GetValue(VerticalCellSpacingProperty); set => SetValue(VerticalCellSpacingProperty, value); }
        public double CellMinSize { get => (double)GetValue(CellMinSizeProperty); set => SetValue(CellMinSizeProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public Color PressedItemColor { get => (Color)GetValue(PressedItemColorProperty); set => SetValue(PressedItemColorProperty, value); }
        public Color BackwardIconColor { get => (Color)GetValue(BackwardIconColorProperty); set => SetValue(BackwardIconColorProperty, value); }
        public Color ForwardIconColor { get => (Color)GetValue(ForwardIconColorProperty); set => SetValue(ForwardIconColorProperty, value); }
        public ImageSource BackwardIcon { get => (ImageSource)GetValue(BackwardIconProperty); set => SetValue(BackwardIconProperty, value); }
        public ImageSource ForwardIcon { get => (ImageSource)GetValue(ForwardIconProperty); set => SetValue(ForwardIconProperty, value); }
        public bool FontAutoScalingEnabled { get => (bool)GetValue(FontAutoScalingEnabledProperty); set => SetValue(FontAutoScalingEnabledProperty, value); }
        public bool ShowHeader { get => (bool)GetValue(ShowHeaderProperty); set => SetValue(ShowHeaderProperty, value); }
        public bool ShowHeaderSubtitle { get => (bool)GetValue(ShowHeaderSubtitleProperty); set => SetValue(ShowHeaderSubtitleProperty, value); }
        public bool ShowTrailingDays { get => (bool)GetValue(ShowTrailingDaysProperty); set => SetValue(ShowTrailingDaysProperty, value); }
        public DataTemplate HeaderTemplate { get => (DataTemplate)GetValue(HeaderTemplateProperty); set => SetValue(HeaderTemplateProperty, value); }
        public DataTemplate DayCellTemplate { get => (DataTemplate)GetValue(DayCellTemplateProperty); set => SetValue(DayCellTemplateProperty, value); }
        public DataTemplate DayOfWeekCellTemplate { get => (DataTemplate)GetValue(DayOfWeekCellTemplateProperty); set => SetValue(DayOfWeekCellTemplateProperty, value); }
        public DataTemplate MonthCellTemplate { get => (DataTemplate)GetValue(MonthCellTemplateProperty); set => SetValue(MonthCellTemplateProperty, value); }
        public DataTemplate YearCellTemplate { get => (DataTemplate)GetValue(YearCellTemplateProperty); set => SetValue(YearCellTemplateProperty, value); }

        public event EventHandler<CustomSelectableCellAppearanceEventArgs> CustomDayCellAppearance;
        public event EventHandler<CustomDayOfWeekCellAppearanceEventArgs> CustomDayOfWeekCellAppearance;
        public event EventHandler<CustomSelectableCellAppearanceEventArgs> CustomMonthCellAppearance;
        public event EventHandler<CustomSelectableCellAppearanceEventArgs> CustomYearCellAppearance;
        public event EventHandler<DisableDateEventArgs> DisableDate;

        static DXCalendar() {
            EditorsHandlersRegistrar.Init();
        }
        public DXCalendar() {
            ActualAppearance = new DXCalendarActualAppearance(this);
            ViewContainerRecycler = new DXViewContainerRecycler(ChildrenConnector);
            // Navigation goes to the handler; while no handler implementing IDXCalendarNative is
            // attached, both commands do nothing and report that they cannot execute.
            NavigateBackwardCommand = new Command(() => Native?.NavigateBackward(true), () => Native?.CanNavigateBackward() ?? false);
            NavigateForwardCommand = new Command(() => Native?.NavigateForward(true), () => Native?.CanNavigateForward() ?? false);
            // Steps Day to Month and Month to Decade; there is no step out of Decade, where the
            // can-execute check returns false.
            SwitchViewCommand = new Command(() => ActiveViewType = ActiveViewType == DXCalendarViewType.Day ? DXCalendarViewType.Month : DXCalendarViewType.Decade,
                () => ActiveViewType != DXCalendarViewType.Decade);
        }

        public DXCalendarActualAppearance ActualAppearance { get; }
        internal DXChildrenConnector ChildrenConnector { get; } = new DXChildrenConnector();
        internal DXViewContainerRecycler ViewContainerRecycler { get; }
        internal DXBorder HeaderContainer { get; set; }
        internal Command NavigateBackwardCommand { get; }
        internal Command NavigateForwardCommand { get; }
        internal Command SwitchViewCommand { get; }
        /// <summary>
        /// Null until a handler that implements IDXCalendarNative is attached.
        /// </summary>
        IDXCalendarNative Native => Handler as IDXCalendarNative;

        /// <summary>
        /// In the day view, a non-null selected date moves DisplayDate to the first of its month so
        /// the day is on screen: 2024-05-17 gives 2024-05-01. In the month and decade views the
        /// display stays where it is. Setting a different DisplayDate runs its own callback, which
        /// requeries the commands, and then the handler, if any, redraws.
        /// </summary>
        void OnSelectedDateChanged() {
            if(SelectedDate is DateTime date && ActiveViewType == DXCalendarViewType.Day)
                DisplayDate = new DateTime(date.Year, date.Month, 1);
            Native?.Update();
        }
        /// <summary>
        /// Makes bound controls requery CanExecute; the null-conditional calls skip commands that
        /// are not yet assigned.
        /// </summary>
        internal void UpdateCommands() {
            NavigateBackwardCommand?.ChangeCanExecute();
            NavigateForwardCommand?.ChangeCanExecute();
            SwitchViewCommand?.ChangeCanExecute();
        }

        /// <summary>
        /// True only when a is non-null and shares b's year and month; the day is ignored.
        /// </summary>
        static bool IsSameMonth(DateTime? a, DateTime b) => a is DateTime x && x.Year == b.Year && x.Month == b.Month;
        // The date in a cell of a month's 6x7 grid, which starts on the week of the month's first day.
        DateTime? GetCellDate(int year, int month, int cellIndex) {
            try {
                var first = new DateTime(year, month, 1);
                // The subtracted offset is how many cells precede the 1st in its week row. With
                // the 1st on a Wednesday (3) and FirstDayOfWeek Monday (1), (3 - 1 + 7) % 7 = 2,
                // so cell 0 is two days before the 1st and cell 2 is the 1st. With the 1st on a
                // Sunday (0) and weeks starting Monday, the offset is 6. The +7 keeps the left
                // operand of % non-negative.
                return first.AddDays(cellIndex - ((int)first.DayOfWeek - (int)FirstDayOfWeek + 7) % 7);
            } catch(ArgumentOutOfRangeException) {
                return null;
            }
        }
        /// <summary>
        /// Returns null for a cell outside the month unless ShowTrailingDays is set, and for a date
        /// that cannot be represented.
        /// </summary>
        internal DateTime? GetDateFromCellIndex(int year, int month, int cellIndex) {
            var date = GetCellDate(year, month, cellIndex);
            return date is DateTime d && (d.Month == month || ShowTrailingDays) ? d : null;
        }
        /// <summary>
        /// Dates outside MinDate..MaxDate, compared with times dropped, are disabled without
        /// raising DisableDate. For dates inside the range, a DisableDate handler decides through
        /// args.IsDisabled; with no handler the date is enabled.
        /// </summary>
        internal bool IsDisabledDate(int cellIndex, DateTime date) {
            if(date.Date < MinDate.Date || date.Date > MaxDate.Date)
                return true;
            if(DisableDate == null)
                return false;
            var args = new DisableDateEventArgs(date.Date);
            DisableDate(this, args);
            return args.IsDisabled;
        }

        internal DayOfWeekCellData CreateDayOfWeekCellData(int cellIndex) {
            // Cell indices count from FirstDayOfWeek and wrap past Saturday: with Monday (1)
            // first, cell 6 gives (1 + 6) % 7 = 0, Sunday.
            var day = (DayOfWeek)(((int)FirstDayOfWeek + cellIndex) % 7);
            return new DayOfWeekCellData { DayOfWeek = day, DisplayText = CultureInfo.CurrentCulture.DateTimeFormat.GetShortestDayName(day) };
        }
        internal CalendarCellData CreateDayCellData(int year, int month, int cellIndex) {
            // An unrepresentable cell date falls back to the 1st of the displayed month, so the
            // cell still gets data. A cell is trailing when its date lies in another month. It is
            // selected when SelectedDate's date part equals its date, which a null SelectedDate
            // never does.
            var date = GetCellDate(year, month, cellIndex) ?? new DateTime(year, month, 1);
            return new CalendarCellData {
                Date = date, DisplayText = date.Day.ToString(CultureInfo.CurrentCulture), IsTrailing = date.Month != month,
                IsSelected = SelectedDate?.Date == date, IsDisabled = IsDisabledDate(cellIndex, date)
            };
        }
        internal CalendarCellData CreateMonthCellData(int year, int cellIndex) {
            // cellIndex 0..11 maps to January..December; the DateTime constructor rejects any
            // other index.
            var date = new DateTime(year, cellIndex + 1, 1);
            // A month is disabled when it ends on or before MinDate or starts after MaxDate. With
            // MinDate March 15, February's 1st plus one month is March 1, not later than March 15,
            // so February is disabled. March gives April 1, which is later than March 15, so March
            // stays enabled.
            return new CalendarCellData {
                Date = date, DisplayText = CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(cellIndex + 1),
                IsSelected = IsSameMonth(SelectedDate, date), IsDisabled = date.AddMonths(1) <= MinDate.Date || date > MaxDate.Date
            };
        }
        internal CalendarCellData CreateYearCellData(int decade, int cellIndex) {
            // Cells run upward from the decade's first year, and indices above 9 are marked
            // trailing. The year is clamped to 1..9999 only to build Date, so a cell past 9999
            // still shows its own number: decade 9990 with cellIndex 11 shows 10001 with a Date in
            // 9999. Disabled and selected states compare years only.
            var year = decade + cellIndex;
            var date = new DateTime(Math.Clamp(year, 1, 9999), 1, 1);
            return new CalendarCellData {
                Date = date, DisplayText = year.ToString(CultureInfo.CurrentCulture), IsTrailing = cellIndex > 9,
                IsSelected = SelectedDate?.Year == year, IsDisabled = year < MinDate.Year || year > MaxDate.Year
            };
        }

        /// <summary>
        /// Text color goes by priority: selected, then disabled, then trailing, then today, then
        /// normal. A selected date that is also today gets SelectedItemTextColor, and a disabled
        /// trailing day gets DisabledTextColor. Only selected cells get a filled ellipse.
        /// </summary>
        SelectableCellViewInfo CreateSelectableViewInfo(CalendarCellData data, bool isToday) {
            var a = ActualAppearance;
            return new SelectableCellViewInfo(data) {
                TextColor = data.IsSelected ? a.SelectedItemTextColor : data.IsDisabled ? a.DisabledTextColor : data.IsTrailing ? a.TrailingTextColor : isToday ? a.TodayTextColor : a.TextColor,
                EllipseBackgroundColor = data.IsSelected ? a.SelectedItemColor : Colors.Transparent
            };
        }
        /// <summary>
        /// Day-of-week headers use the plain text color at size 12; a CustomDayOfWeekCellAppearance
        /// handler may change the info before it is returned.
        /// </summary>
        internal CellViewInfo GetDayOfWeekCellViewInfo(DayOfWeekCellData data) {
            var info = new CellViewInfo(data) { TextColor = ActualAppearance.TextColor, FontSize = 12 };
            CustomDayOfWeekCellAppearance?.Invoke(this, new CustomDayOfWeekCellAppearanceEventArgs(info, data));
            return info;
        }
        internal SelectableCellViewInfo GetDayCellViewInfo(CalendarCellData data) {
            // A day counts as today by exact equality with DateTime.Today, which matches because
            // cell dates are built at midnight.
            var info = CreateSelectableViewInfo(data, data.Date == DateTime.Today);
            CustomDayCellAppearance?.Invoke(this, new CustomSelectableCellAppearanceEventArgs(info, data));
            return info;
        }
        /// <summary>
        /// A month cell counts as current when today falls in that month; year cells below compare
        /// the year only.
        /// </summary>
        internal SelectableCellViewInfo GetMonthCellViewInfo(CalendarCellData data) {
            var info = CreateSelectableViewInfo(data, IsSameMonth(DateTime.Today, data.Date));
            CustomMonthCellAppearance?.Invoke(this, new CustomSelectableCellAppearanceEventArgs(info, data));
            return info;
        }
        internal SelectableCellViewInfo GetYearCellViewInfo(CalendarCellData data) {
            var info = CreateSelectableViewInfo(data, DateTime.Today.Year == data.Date.Year);
            CustomYearCellAppearance?.Invoke(this, new CustomSelectableCellAppearanceEventArgs(info, data));
            return info;
        }
    }
}

namespace DevExpress.Maui.Editors.Internal {
    // The calendar's native view as the calendar and its header drive it.
    public interface IDXCalendarNative {
        void Update();
        void Rebuild();
        void ResetToDefaultView();
        /// <summary>
        /// The calendar's navigation commands call these for their can-execute checks.
        /// </summary>
        bool CanNavigateForward();
        bool CanNavigateBackward();
        void NavigateForward(bool animated);
        void NavigateBackward(bool animated);
    }

    // What the calendar's header shows: the displayed month (or year, or decade) and the navigation commands.
    public class CalendarHeaderViewModel {
        public CalendarHeaderViewModel(DXCalendar calendar) { Calendar = calendar; }
        public DXCalendar Calendar { get; }
        DateTime Date => Calendar.DisplayDate;
        /// <summary>
        /// The day view shows the month name, with the year in SubtitleText, and the month view
        /// shows the year. The decade view shows a range built by integer division: 2024 / 10 * 10
        /// = 2020, giving 2020 - 2029.
        /// </summary>
        public string TitleText => Calendar.ActiveViewType switch {
            DXCalendarViewType.Day => Date.ToString("MMMM", CultureInfo.CurrentCulture),
            DXCalendarViewType.Month => Date.Year.ToString(CultureInfo.CurrentCulture),
            _ => $"{Date.Year / 10 * 10} - {Date.Year / 10 * 10 + 9}",
        };
        public string SubtitleText => Date.Year.ToString(CultureInfo.CurrentCulture);
        public ICommand NavigateBackwardCommand => Calendar.NavigateBackwardCommand;
        public ICommand NavigateForwardCommand => Calendar.NavigateForwardCommand;
        public ICommand SwitchViewCommand => Calendar.SwitchViewCommand;
        public ImageSource BackwardIcon => Calendar.BackwardIcon;
        public ImageSource ForwardIcon => Calendar.ForwardIcon;
        public Color BackwardIconColor => Calendar.ActualAppearance.BackwardIconColor;
        public Color ForwardIconColor => Calendar.ActualAppearance.ForwardIconColor;
    }
}
