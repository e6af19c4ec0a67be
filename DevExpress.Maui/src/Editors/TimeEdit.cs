/*
 * Defines a time editor that keeps two bindable views of one moment in step: Time holds a full
 * date and time, and TimeSpan holds its time of day. Setting Time writes its TimeOfDay into
 * TimeSpan and then raises TimeChanged. Setting TimeSpan rebuilds Time from that span, and the
 * round trip stops because the rebuilt value equals the one already stored. Icon taps arrive
 * through the controller contract and are passed on as TimeIconClicked, and a natively picked time
 * arrives as an hour and a minute.
 */
using System;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public enum TimeFormatMode { Auto, HourFormat12, HourFormat24 }

    /// <summary>
    /// HasTimeIconClickedHandler reports whether TimeIconClicked has a handler; SendTimeIconClicked
    /// raises it.
    /// </summary>
    internal interface ITimeEditController : IEditController {
        bool HasTimeIconClickedHandler { get; }
        void SendTimeIconClicked();
    }

    public class TimeEditActualAppearance : EditBaseActualAppearance {
        internal TimeEditActualAppearance(TimeEdit owner) : base(owner) { }
        public Color TimeIconColor => ((TimeEdit)owner).TimeIconColor ?? IconColor;
    }

    // A time editor: the time picked in its dialog sets Time (on the day Time holds, else today).
    public class TimeEdit : EditBase, ITimeEditController {
        static readonly BPRegistrar<TimeEdit> register = new BPRegistrar<TimeEdit>();
        /// <summary>
        /// TimeSpan is updated before TimeChanged fires, so handlers already see both in step;
        /// setting Time to null clears TimeSpan too.
        /// </summary>
        public static readonly BindableProperty TimeProperty = register.Create<DateTime?>(nameof(Time), null, (x, _, n) => { x.TimeSpan = n?.TimeOfDay; x.TimeChanged?.Invoke(x, EventArgs.Empty); }, defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// E.g. with Time on day D, a TimeSpan of 09:15 gives D at 09:15. A span of 25 hours gives
        /// the next day at 01:00, and the Time callback then resets TimeSpan to 01:00.
        /// </summary>
        public static readonly BindableProperty TimeSpanProperty = register.Create<TimeSpan?>(nameof(TimeSpan), null, (x, _, n) => x.Time = n == null ? null : (x.Time ?? DateTime.Today).Date.Add(n.Value), defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty TimeFormatModeProperty = register.Create(nameof(TimeFormatMode), TimeFormatMode.Auto);
        public static readonly BindableProperty TimeIconProperty = register.Create<ImageSource>(nameof(TimeIcon), null, (x, _, _) => x.RaiseIconPropertyChanged(IconType.Time, nameof(TimeIcon)));
        public static readonly BindableProperty IsTimeIconVisibleProperty = register.Create(nameof(IsTimeIconVisible), true);
        public static readonly BindableProperty TimeIconColorProperty = register.Create<Color>(nameof(TimeIconColor), null);
        public static readonly BindableProperty FormatProperty = register.Create<string>(nameof(Format), null);
        /// <summary>
        /// Binds two-way by default.
        /// </summary>
        public static readonly BindableProperty IsPickerShownProperty = register.Create(nameof(IsPickerShown), false, defaultBindingMode: BindingMode.TwoWay);

        public DateTime? Time { get => (DateTime?)GetValue(TimeProperty); set => SetValue(TimeProperty, value); }
        public TimeSpan? TimeSpan { get => (TimeSpan?)GetValue(TimeSpanProperty); set => SetValue(TimeSpanProperty, value); }
        public TimeFormatMode TimeFormatMode { get => (TimeFormatMode)GetValue(TimeFormatModeProperty); set => SetValue(TimeFormatModeProperty, value); }
        public ImageSource TimeIcon { get => (ImageSource)GetValue(TimeIconProperty); set => SetValue(TimeIconProperty, value); }
        public bool IsTimeIconVisible { get => (bool)GetValue(IsTimeIconVisibleProperty); set => SetValue(IsTimeIconVisibleProperty, value); }
        public Color TimeIconColor { get => (Color)GetValue(TimeIconColorProperty); set => SetValue(TimeIconColorProperty, value); }
        public string Format { get => (string)GetValue(FormatProperty); set => SetValue(FormatProperty, value); }
        public bool IsPickerShown { get => (bool)GetValue(IsPickerShownProperty); set => SetValue(IsPickerShownProperty, value); }
        public new TimeEditActualAppearance ActualAppearance => (TimeEditActualAppearance)base.ActualAppearance;
        protected override EditBaseActualAppearance CreateActualAppearance() => new TimeEditActualAppearance(this);
        public event EventHandler TimeChanged;
        public event EventHandler TimeIconClicked;
        /// <summary>
        /// True when at least one handler is attached to TimeIconClicked.
        /// </summary>
        public bool HasTimeIconClickedHandler => TimeIconClicked != null;
        public void SendTimeIconClicked() => TimeIconClicked?.Invoke(this, EventArgs.Empty);
        internal ImageSource GetTimeIcon() => TimeIcon;
        /// <summary>
        /// Keeps the date of Time, replaces the time with the given hour and minute, and zeroes the
        /// seconds: D at 08:00:30 with 17 and 5 gives D at 17:05:00.
        /// </summary>
        internal void SetTimeFromNative(int hour, int minute) => Time = (Time ?? DateTime.Today).Date.Add(new TimeSpan(hour, minute, 0));
    }
}
