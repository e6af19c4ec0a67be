// Stand-in for the suite's Android calendar (DevExpress.Android.Editors.Pickers: DateEditPicker, CalendarCellView and the
// cell/header providers): a plain view that keeps what is set, builds its cells through the providers and hands a tapped
// cell on (a day to DayCellTap; a month or year opens it), as the calendar's handler drives it.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using DevExpress.Android.Editors.Pickers.Providers;

namespace DevExpress.Android.Editors.Pickers.Providers
{
    public interface IDayOfWeekViewProvider { bool Check(View view, int cellIndex); View Request(int cellIndex); void Update(View view, int cellIndex); void Recycle(View view); }
    public interface IDayOfMonthViewProvider { bool Check(View view, int year, int zeroBasedMonth, int cellIndex); View Request(int year, int zeroBasedMonth, int cellIndex); void Update(View view, int year, int zeroBasedMonth, int cellIndex); void Recycle(View view); }
    public interface IMonthViewProvider { bool Check(View view, int year, int cellIndex); View Request(int year, int cellIndex); void Update(View view, int year, int cellIndex); void Recycle(View view); }
    public interface IYearViewProvider { bool Check(View view, int decade, int cellIndex); View Request(int decade, int cellIndex); void Update(View view, int decade, int cellIndex); void Recycle(View view); }
    public interface IHeaderViewProvider
    {
        bool Check(View view, int decade, int year, int month, CalendarViewStates states);
        View Request(int decade, int year, int month, CalendarViewStates states);
        void Update(View view, int decade, int year, int month, CalendarViewStates states);
        void Recycle(View view, CalendarViewStates states);
    }
}

namespace DevExpress.Android.Editors.Pickers
{
    public enum CalendarViewStates { Day, Month, Decade }

    /// <summary>A day, month or year cell: keeps its text, colours and marks.</summary>
    public class CalendarCellView : View
    {
        public CalendarCellView(Context context) : base(context) { }
        public Typeface Typeface { get; set; }
        public float TextSize { get; private set; }
        public int BackgroundColor { get; private set; }
        public int TextColor { get; set; }
        public string Text { get; set; }
        public bool Circle { get; set; }
        public int PressedMarkColor { get; set; }
        public int MarkColor { get; set; }
        public (int Left, int Top, int Right, int Bottom) Padding { get; private set; }
        public void SetTextSize(ComplexUnitType unit, float value) => TextSize = TypedValue.ApplyDimension(unit, value, Context.Resources.DisplayMetrics);
        public void SetBackgroundColor(int color) => BackgroundColor = color;
        /// <summary>
        /// Only records the four values; it hides Android's View.SetPadding, so unlike that method
        /// it leaves the view's own padding unchanged and requests no layout.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom) => Padding = (left, top, right, bottom);
        public void OnUpdate() { }
        public void OnRecycle() => Text = null;
    }

    /// <summary>The calendar: a header, then the day-of-week row and a 6x7 day grid (day view), 12 months or 12 years.</summary>
    public class DateEditPicker : ViewGroup
    {
        public class DayCellTapEventArgs : EventArgs
        {
            public DayCellTapEventArgs(int year, int zeroBasedMonth, int cellIndex) { Year = year; ZeroBasedMonth = zeroBasedMonth; CellIndex = cellIndex; }
            public int Year { get; }
            public int ZeroBasedMonth { get; }
            public int CellIndex { get; }
        }
        public class DisplayYearMonthChangedEventArgs : EventArgs
        {
            public DisplayYearMonthChangedEventArgs(int year, int zeroBasedMonth) { Year = year; ZeroBasedMonth = zeroBasedMonth; }
            public int Year { get; }
            public int ZeroBasedMonth { get; }
        }
        public class ActiveViewChangedEventArgs : EventArgs
        {
            public ActiveViewChangedEventArgs(int viewType) { ViewType = viewType; }
            public int ViewType { get; }
        }

        readonly List<(View View, Action Recycle)> cells = new();
        DateTime min = DateTime.MinValue, max = DateTime.MaxValue;
        int year = DateTime.Today.Year, month = DateTime.Today.Month - 1, viewType;

        public DateEditPicker(Context context) : base(context) { }
        public IDayOfWeekViewProvider DayOfWeekViewProvider { get; set; }
        public IDayOfMonthViewProvider DayOfMonthViewProvider { get; set; }
        public IMonthViewProvider MonthViewProvider { get; set; }
        public IYearViewProvider YearViewProvider { get; set; }
        public IHeaderViewProvider HeaderViewProvider { get; set; }
        public int CellMinSize { get; set; }
        public int HorizontalCellsSpacing { get; set; }
        public int VerticalCellsSpacing { get; set; }
        public int BackgroundColor { get; private set; }
        public (int Left, int Top, int Right, int Bottom) ViewPadding { get; private set; }
        public event EventHandler<DayCellTapEventArgs> DayCellTap;
        public event EventHandler<DisplayYearMonthChangedEventArgs> DisplayYearMonthChanged;
        public event EventHandler<ActiveViewChangedEventArgs> ActiveViewChanged;
        public event EventHandler SizeChanged;

        int Decade => year / 10 * 10;
        CalendarViewStates States => (CalendarViewStates)viewType;
        public void SetBackgroundColor(int color) => BackgroundColor = color;
        public void SetViewPadding(int left, int top, int right, int bottom) => ViewPadding = (left, top, right, bottom);
        public void SetMinDate(int y, int zeroBasedMonth, int day) => min = new DateTime(y, zeroBasedMonth + 1, day);
        public void SetMaxDate(int y, int zeroBasedMonth, int day) => max = new DateTime(y, zeroBasedMonth + 1, day);
        public void SetYearMonth(int y, int zeroBasedMonth)
        {
            if (y == year && zeroBasedMonth == month) return;
            year = y; month = zeroBasedMonth;
            Rebuild();
        }
        public void SwitchToViewType(int type)
        {
            if (type == viewType) return;
            viewType = type;
            Rebuild();
            ActiveViewChanged?.Invoke(this, new ActiveViewChangedEventArgs(type));
        }
        public void ResetToDefaultView() => SwitchToViewType(0);

        // The first day of the period shown after (step 1) or before (step -1) the current one.
        DateTime Step(int step) => viewType switch
        {
            0 => new DateTime(year, month + 1, 1).AddMonths(step),
            1 => new DateTime(Math.Clamp(year + step, 1, 9999), 1, 1),
            _ => new DateTime(Math.Clamp(Decade + 10 * step, 1, 9999), 1, 1),
        };
        public bool CanForward() => Step(1) <= max;
        public bool CanBackward() => Step(0).AddDays(-1) >= min;
        public void Forward(bool animated) { if (CanForward()) Go(Step(1)); }
        public void Backward(bool animated) { if (CanBackward()) Go(Step(-1)); }
        void Go(DateTime date)
        {
            SetYearMonth(date.Year, viewType == 0 ? date.Month - 1 : month);
            DisplayYearMonthChanged?.Invoke(this, new DisplayYearMonthChangedEventArgs(year, month));
        }

        /// <summary>A tap on the index-th cell of the current view: a day goes to DayCellTap; a month or year opens it.</summary>
        public void TapCell(int cellIndex)
        {
            if (viewType == 0) { DayCellTap?.Invoke(this, new DayCellTapEventArgs(year, month, cellIndex)); return; }
            if (viewType == 1) month = cellIndex; else year = Decade + cellIndex;
            Go(new DateTime(year, month + 1, 1));
            SwitchToViewType(viewType - 1);
        }

        public void Update() => Rebuild();
        /// <summary>Shown or laid out for the first time: the cells are asked for.</summary>
        protected override void OnAttachedToWindow() { Rebuild(); base.OnAttachedToWindow(); }
        /// <summary>
        /// Gives no child a position, unlike Android's ViewGroup contract, where OnLayout calls
        /// Layout on each child; here it only builds the cells when none exist yet.
        /// </summary>
        protected override void OnLayout(bool changed, int left, int top, int right, int bottom) { if (cells.Count == 0) Rebuild(); }
        /// <summary>Hands the old cells back to their providers and asks them for the current view's cells.</summary>
        public void Rebuild()
        {
            foreach (var c in cells) c.Recycle();
            cells.Clear();
            RemoveAllViews();
            int y = year, m = month, decade = Decade;
            var states = States;
            var header = HeaderViewProvider;
            if (header != null) Add(header.Request(decade, y, m, states), v => header.Update(v, decade, y, m, states), v => header.Recycle(v, states));
            if (viewType == 0)
            {
                var dow = DayOfWeekViewProvider;
                var days = DayOfMonthViewProvider;
                for (int i = 0; i < 7 && dow != null; i++) { int k = i; Add(dow.Request(k), v => dow.Update(v, k), dow.Recycle); }
                for (int i = 0; i < 42 && days != null; i++) { int k = i; Add(days.Request(y, m, k), v => days.Update(v, y, m, k), days.Recycle); }
            }
            else if (viewType == 1 && MonthViewProvider is { } months)
                for (int i = 0; i < 12; i++) { int k = i; Add(months.Request(y, k), v => months.Update(v, y, k), months.Recycle); }
            else if (YearViewProvider is { } years)
                for (int i = 0; i < 12; i++) { int k = i; Add(years.Request(decade, k), v => years.Update(v, decade, k), years.Recycle); }
        }
        void Add(View view, Action<View> update, Action<View> recycle)
        {
            if (view == null) return;
            update(view);
            if (view.Parent != null) view.Parent.RemoveView(view);
            AddView(view);
            cells.Add((view, () => recycle(view)));
        }
    }
}
