/*
 * Provides the abstract base for sliders: a Layout whose SliderLayoutManager sends measuring and
 * arranging to the subclass's MeasureCore and ArrangeCore. A subclass sets WorkAreaAbsoluteStart
 * and WorkAreaLength, which the base uses to turn values into track lengths, to turn touch
 * positions back into values and to place tickmarks. Touches arrive through PerformTap and
 * PerformPan and leave as the protected TapPressed, TapReleased and Pan events. The appearance
 * types are bindable objects; the base listens to the track appearance's PropertyChanged, and its
 * helpers apply appearance to the track parts, thumbs and tooltips defined in the internal
 * namespace.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace DevExpress.Maui.Editors {
    public enum SliderTooltipShowMode { Never, OnDrag, Always }

    // The look of a slider's track, thumbs and tooltips (a change tells PropertyChanged).
    public class DXSliderTrackAppearance : BindableObject {
        public static readonly BindableProperty ThicknessProperty = BindableProperty.Create(nameof(Thickness), typeof(double), typeof(DXSliderTrackAppearance), 4d);
        public static readonly BindableProperty CapLengthProperty = BindableProperty.Create(nameof(CapLength), typeof(double), typeof(DXSliderTrackAppearance), 6d);
        public static readonly BindableProperty ActiveBackgroundColorProperty = BindableProperty.Create(nameof(ActiveBackgroundColor), typeof(Color), typeof(DXSliderTrackAppearance), Color.FromArgb("#6750A4"));
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(DXSliderTrackAppearance), Color.FromArgb("#E7E0EC"));
        public double Thickness { get => (double)GetValue(ThicknessProperty); set => SetValue(ThicknessProperty, value); }
        public double CapLength { get => (double)GetValue(CapLengthProperty); set => SetValue(CapLengthProperty, value); }
        public Color ActiveBackgroundColor { get => (Color)GetValue(ActiveBackgroundColorProperty); set => SetValue(ActiveBackgroundColorProperty, value); }
        public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }
    }
    public class DXSliderThumbAppearance : BindableObject {
        /// <summary>
        /// Width is the thumb's size along the track and Height its size across it; SetupThumb
        /// swaps them for a vertical slider and halves Width while the thumb is pressed.
        /// </summary>
        public static readonly BindableProperty WidthProperty = BindableProperty.Create(nameof(Width), typeof(double), typeof(DXSliderThumbAppearance), 4d);
        public static readonly BindableProperty HeightProperty = BindableProperty.Create(nameof(Height), typeof(double), typeof(DXSliderThumbAppearance), 44d);
        public static readonly BindableProperty SideMarginProperty = BindableProperty.Create(nameof(SideMargin), typeof(double), typeof(DXSliderThumbAppearance), 6d);
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(DXSliderThumbAppearance), Color.FromArgb("#6750A4"));
        public double Width { get => (double)GetValue(WidthProperty); set => SetValue(WidthProperty, value); }
        public double Height { get => (double)GetValue(HeightProperty); set => SetValue(HeightProperty, value); }
        public double SideMargin { get => (double)GetValue(SideMarginProperty); set => SetValue(SideMarginProperty, value); }
        public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }
    }
    public class DXSliderTooltipAppearance : BindableObject {
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(DXSliderTooltipAppearance), Color.FromArgb("#313033"));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(DXSliderTooltipAppearance), Colors.White);
        public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
    }

    // A slider over MinValue..MaxValue: lays out its track, thumbs and tickmarks along its Orientation and maps positions to values.
    public abstract class DXSliderBase : Layout {
        static readonly BPRegistrar<DXSliderBase> register = new BPRegistrar<DXSliderBase>();
        /// <summary>
        /// Changing MinValue or MaxValue rebuilds the tickmarks, because their values are counted
        /// from MinValue up to MaxValue.
        /// </summary>
        public static readonly BindableProperty MinValueProperty = register.Create(nameof(MinValue), 0d, (x, _, _) => x.OnMinValueChanged());
        public static readonly BindableProperty MaxValueProperty = register.Create(nameof(MaxValue), 100d, (x, _, _) => x.OnMaxValueChanged());
        /// <summary>
        /// 0 or less means CorrectValue does no snapping.
        /// </summary>
        public static readonly BindableProperty ValueStepProperty = register.Create(nameof(ValueStep), 0d);
        /// <summary>
        /// The -1 default, like any value not above 0, yields no tickmarks.
        /// </summary>
        public static readonly BindableProperty TickmarkStepProperty = register.Create(nameof(TickmarkStep), -1d, (x, _, _) => x.RebuildTickmarks());
        public static readonly BindableProperty OrientationProperty = register.Create(nameof(Orientation), StackOrientation.Horizontal, (x, _, _) => x.OnOrientationChanged());
        public static readonly BindableProperty AnimationDurationProperty = register.Create(nameof(AnimationDuration), TimeSpan.FromMilliseconds(150), (x, _, _) => x.OnAnimationDurationChanged());
        public static readonly BindableProperty AnimationEasingProperty = register.Create(nameof(AnimationEasing), Easing.Linear, (x, _, _) => x.OnAnimationEasingChanged());
        public static readonly BindableProperty TrackAppearanceProperty = register.Create(nameof(TrackAppearance), (DXSliderTrackAppearance)null, (x, o, n) => x.OnTrackAppearanceChanged(o, n));

        public double MinValue { get => (double)GetValue(MinValueProperty); set => SetValue(MinValueProperty, value); }
        public double MaxValue { get => (double)GetValue(MaxValueProperty); set => SetValue(MaxValueProperty, value); }
        public double ValueStep { get => (double)GetValue(ValueStepProperty); set => SetValue(ValueStepProperty, value); }
        public double TickmarkStep { get => (double)GetValue(TickmarkStepProperty); set => SetValue(TickmarkStepProperty, value); }
        public StackOrientation Orientation { get => (StackOrientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
        public TimeSpan AnimationDuration { get => (TimeSpan)GetValue(AnimationDurationProperty); set => SetValue(AnimationDurationProperty, value); }
        public Easing AnimationEasing { get => (Easing)GetValue(AnimationEasingProperty); set => SetValue(AnimationEasingProperty, value); }
        public DXSliderTrackAppearance TrackAppearance { get => (DXSliderTrackAppearance)GetValue(TrackAppearanceProperty); set => SetValue(TrackAppearanceProperty, value); }

        public event EventHandler ValueChanged;
        protected event EventHandler<DXTapEventArgs> TapPressed;
        protected event EventHandler<DXTapEventArgs> TapReleased;
        protected event EventHandler<DXPanEventArgs> Pan;

        /// <summary>
        /// The virtual hooks run from this constructor, before the derived constructor body, so
        /// OnBeforeCtor is where a subclass can create what the later steps use. Setting
        /// TrackAppearance fires its change callback, which subscribes to the new appearance's
        /// PropertyChanged. RebuildTickmarks runs after both hooks.
        /// </summary>
        protected DXSliderBase() {
            OnBeforeCtor();
            TrackAppearance = new DXSliderTrackAppearance();
            OnAfterCtor();
            RebuildTickmarks();
        }
        protected virtual void OnBeforeCtor() { }
        protected virtual void OnAfterCtor() { }

        protected IList<IView> VisualChildrenCore => Children;
        protected IList<BindableObject> LogicalChildrenCore { get; } = new List<BindableObject>();
        protected IList<DXBorder> Tickmarks { get; } = new List<DXBorder>();
        /// <summary>
        /// Set by subclasses: the absolute coordinate where MinValue lies (the left end when
        /// horizontal, the lower end when vertical) and the length covering MinValue..MaxValue.
        /// </summary>
        protected double WorkAreaAbsoluteStart { get; set; }
        protected double WorkAreaLength { get; set; }

        /// <summary>A tap at a point of the slider (as its gesture recognizer hands it on).</summary>
        public void PerformTap(Point position) {
            // The press and the release come at the same point, back to back.
            TapPressed?.Invoke(this, new DXTapEventArgs(position));
            TapReleased?.Invoke(this, new DXTapEventArgs(position));
        }
        /// <summary>A step of a drag along the slider (its start is pressed first, as a touch is).</summary>
        public void PerformPan(Point position, GestureStatus status) {
            // Only Started adds a TapPressed; the other statuses raise Pan alone, and no
            // TapReleased comes from a drag.
            if(status == GestureStatus.Started)
                TapPressed?.Invoke(this, new DXTapEventArgs(position));
            Pan?.Invoke(this, new DXPanEventArgs(position, status));
        }

        protected abstract Size MeasureCore(Size constraint);
        protected abstract void ArrangeCore(Rect bounds);
        protected override ILayoutManager CreateLayoutManager() => new SliderLayoutManager(this);
        protected Size MeasureChild(IView child, Size constraint) => child.Measure(constraint.Width, constraint.Height);
        protected Size GetDesiredSize(IView child, bool withMargins) => child.DesiredSize;
        protected void ArrangeChild(IView child, Rect bounds) => child.Arrange(bounds);
        protected void InvalidateMeasure(bool force) => ((IView)this).InvalidateMeasure();

        /// <summary>
        /// Snaps to multiples of ValueStep counted from MinValue, then clamps to min..max, which
        /// the caller supplies and which may be narrower than the full range. With MinValue 0 and
        /// ValueStep 5, 12.6 gives 15 and 12.4 gives 10. 12.5 gives 10 too, because Math.Round
        /// rounds 2.5 to the even 2.
        /// </summary>
        protected double CorrectValue(double value, double min, double max) {
            if(ValueStep > 0)
                value = MinValue + Math.Round((value - MinValue) / ValueStep) * ValueStep;
            return Math.Max(min, Math.Min(max, value));
        }
        double Range => MaxValue - MinValue;
        /// <summary>
        /// A zero or inverted range gives 0 instead of dividing by zero; with range 0..100 and
        /// WorkAreaLength 200, value 25 gives 50.
        /// </summary>
        protected double GetTrackLengthForValue(double value) => Range <= 0 ? 0 : (value - MinValue) / Range * WorkAreaLength;
        /// <summary>
        /// Offsets grow rightward when horizontal and upward when vertical, measured from
        /// WorkAreaAbsoluteStart. Vertical example: start 300, length 200, range 0..100 and
        /// position 250 give offset 50 and value 25. The result is not clamped, so a position
        /// outside the work area gives a value outside the range; an empty work area gives
        /// MinValue.
        /// </summary>
        protected double GetValueByPosition(double position) {
            var offset = Orientation == StackOrientation.Horizontal ? position - WorkAreaAbsoluteStart : WorkAreaAbsoluteStart - position;
            return WorkAreaLength <= 0 ? MinValue : MinValue + offset / WorkAreaLength * Range;
        }
        /// <summary>
        /// Checks only the coordinate along the orientation, edges included; the cross coordinate
        /// is ignored.
        /// </summary>
        internal bool IsPositionInThumb(double position, DXSliderThumb thumb) {
            var b = thumb.Bounds;
            return Orientation == StackOrientation.Horizontal ? position >= b.Left && position <= b.Right : position >= b.Top && position <= b.Bottom;
        }
        protected void RaiseValueChanged() => ValueChanged?.Invoke(this, EventArgs.Empty);
        /// <summary>
        /// The duration is turned into whole milliseconds, and the uint cast drops any fraction.
        /// </summary>
        internal DXSliderAnimation CreateValueAnimation(string propertyName) => new DXSliderAnimation(this) { Length = (uint)AnimationDuration.TotalMilliseconds, Easing = AnimationEasing };

        /// <summary>
        /// Removes the previous tickmarks from Children before making new ones. Tickmarks sit at
        /// MinValue plus each multiple of TickmarkStep up to MaxValue inclusive, with none at
        /// MinValue itself: 0..10 with step 4 gives 4 and 8. The TickmarkStep &gt; 0 test in the
        /// loop condition stops a zero or negative step from looping forever.
        /// </summary>
        protected virtual void RebuildTickmarks() {
            foreach(var t in Tickmarks)
                Children.Remove(t);
            Tickmarks.Clear();
            for(double v = MinValue + TickmarkStep; TickmarkStep > 0 && v <= MaxValue; v += TickmarkStep) {
                var tickmark = new DXSliderTickmark(v);
                Tickmarks.Add(tickmark);
                Children.Add(tickmark);
            }
            SetupTickmarksColor();
        }
        /// <summary>
        /// Centers each tickmark on its value's position along the track and across the given
        /// bounds. When vertical, the position is WorkAreaAbsoluteStart minus the track length, so
        /// higher values sit higher.
        /// </summary>
        protected void ArrangeTickmarks(Rect bounds) {
            foreach(DXSliderTickmark t in Tickmarks) {
                var size = t.DesiredSize;
                var at = WorkAreaAbsoluteStart + (Orientation == StackOrientation.Horizontal ? 1 : -1) * GetTrackLengthForValue(t.Value);
                ArrangeChild(t, Orientation == StackOrientation.Horizontal
                    ? new Rect(at - size.Width / 2, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height)
                    : new Rect(bounds.X + (bounds.Width - size.Width) / 2, at - size.Height / 2, size.Width, size.Height));
            }
        }
        protected virtual void SetupTickmarksColor() { }
        /// <summary>
        /// Active tickmarks are white; the others take the track's active color, or null when
        /// TrackAppearance is null.
        /// </summary>
        protected void SetupTickmarkColor(DXSliderTickmark tickmark, bool isActive)
            => tickmark.BackgroundColor = isActive ? Colors.White : TrackAppearance?.ActiveBackgroundColor;
        /// <summary>
        /// Falls back to default appearance values when TrackAppearance is null. A disabled
        /// slider's track is dimmed to alpha 0.38. The thickness goes across the orientation, and
        /// -1 along it clears a size request left over from the other orientation.
        /// </summary>
        protected void SetupTrack(DXSliderTrack track) {
            var a = TrackAppearance ?? new DXSliderTrackAppearance();
            track.BackgroundColor = (track.IsActive ? a.ActiveBackgroundColor : a.BackgroundColor).WithAlpha(IsEnabled ? 1f : 0.38f);
            if(Orientation == StackOrientation.Horizontal) { track.HeightRequest = a.Thickness; track.WidthRequest = -1; }
            else { track.WidthRequest = a.Thickness; track.HeightRequest = -1; }
        }
        /// <summary>
        /// Does nothing if either argument is null. A pressed thumb is half as thick along the
        /// track: with the defaults 4 and 44, a horizontal thumb is 4x44 and 2x44 when pressed, and
        /// a vertical one is 44 wide and 4 high.
        /// </summary>
        internal void SetupThumb(DXSliderThumb thumb, DXSliderThumbAppearance appearance) {
            if(thumb == null || appearance == null) return;
            var width = thumb.IsPressed ? appearance.Width / 2 : appearance.Width;
            thumb.WidthRequest = Orientation == StackOrientation.Horizontal ? width : appearance.Height;
            thumb.HeightRequest = Orientation == StackOrientation.Horizontal ? appearance.Height : width;
            thumb.BackgroundColor = appearance.BackgroundColor.WithAlpha(IsEnabled ? 1f : 0.38f);
        }
        internal void SetupTooltip(DXSliderTooltip tooltip, DXSliderTooltipAppearance appearance) {
            if(tooltip == null || appearance == null) return;
            tooltip.BackgroundColor = appearance.BackgroundColor;
            tooltip.TextColor = appearance.TextColor;
        }

        /// <summary>
        /// IsEnabled goes to a hook because the dimming in SetupTrack and SetupThumb reads
        /// IsEnabled only when those methods are called.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            if(propertyName == nameof(IsEnabled)) OnIsEnabledChanged();
        }
        protected virtual void OnIsEnabledChanged() { }
        protected virtual void OnOrientationChanged() { }
        protected virtual void OnAnimationDurationChanged() { }
        protected virtual void OnAnimationEasingChanged() { }
        protected virtual void OnThemeChanged() { }
        protected virtual void OnMinValueChanged() => RebuildTickmarks();
        protected virtual void OnMaxValueChanged() => RebuildTickmarks();
        /// <summary>
        /// Moves the PropertyChanged subscription from the old appearance to the new one, so edits
        /// to the current appearance reach OnTrackAppearancePropertyChanged.
        /// </summary>
        protected virtual void OnTrackAppearanceChanged(DXSliderTrackAppearance oldValue, DXSliderTrackAppearance newValue) {
            if(oldValue != null) oldValue.PropertyChanged -= OnTrackAppearancePropertyChanged;
            if(newValue != null) newValue.PropertyChanged += OnTrackAppearancePropertyChanged;
        }
        protected virtual void OnTrackAppearancePropertyChanged(object sender, PropertyChangedEventArgs e) { }

        sealed class SliderLayoutManager : LayoutManager {
            readonly DXSliderBase slider;
            public SliderLayoutManager(DXSliderBase slider) : base(slider) { this.slider = slider; }
            /// <summary>
            /// Along the orientation, a finite constraint is taken whole; across it, or when the
            /// constraint is infinite, the size from MeasureCore is used. A horizontal slider
            /// measured with 300 by infinity, where MeasureCore returns 120x44, reports 300x44.
            /// </summary>
            public override Size Measure(double widthConstraint, double heightConstraint) {
                var size = slider.MeasureCore(new Size(widthConstraint, heightConstraint));
                return new Size(double.IsInfinity(widthConstraint) || slider.Orientation != StackOrientation.Horizontal ? size.Width : widthConstraint,
                    double.IsInfinity(heightConstraint) || slider.Orientation == StackOrientation.Horizontal ? size.Height : heightConstraint);
            }
            /// <summary>
            /// Reports the whole bounds as the size used.
            /// </summary>
            public override Size ArrangeChildren(Rect bounds) {
                slider.ArrangeCore(bounds);
                return bounds.Size;
            }
        }
    }
}

namespace DevExpress.Maui.Editors.Internal {
    // A part of a slider's track; the active one lies between the thumbs.
    public class DXSliderTrack : DXBorder {
        /// <summary>
        /// IsStart and IsEnd mark the segments at the two ends of the track; all three flags are
        /// fixed at construction.
        /// </summary>
        public DXSliderTrack(bool isActive, bool isStart, bool isEnd) { IsActive = isActive; IsStart = isStart; IsEnd = isEnd; }
        public bool IsActive { get; }
        public bool IsStart { get; }
        public bool IsEnd { get; }
    }
    public class DXSliderTickmark : DXBorder {
        /// <summary>
        /// A 2x2 mark that keeps the value at which ArrangeTickmarks places it.
        /// </summary>
        public DXSliderTickmark(double value) { Value = value; WidthRequest = HeightRequest = 2; }
        public double Value { get; }
    }
    // The value a thumb shows above it while dragged (or always, as its show mode says).
    public class DXSliderTooltip : DXBorder {
        readonly Label label = new Label();
        double value;
        string displayFormat;
        public DXSliderTooltip() { Content = label; }
        /// <summary>
        /// Setting Value or DisplayFormat re-formats the label with the double's ToString, so a
        /// null format gives the default formatting.
        /// </summary>
        public double Value { get => value; set { this.value = value; Update(); } }
        public string DisplayFormat { get => displayFormat; set { displayFormat = value; Update(); } }
        public Color TextColor { get => label.TextColor; set => label.TextColor = value; }
        public string Text => label.Text;
        void Update() => label.Text = value.ToString(displayFormat);
    }
    public class DXSliderThumb : DXBorder {
        readonly DXBorder popupBasis;
        SliderTooltipShowMode tooltipShowMode;
        bool isPressed;
        /// <summary>
        /// The tooltip is placed in popupBasis rather than in the thumb itself. UpdateTooltip
        /// applies the initial show mode, which defaults to Never, so the tooltip starts hidden.
        /// </summary>
        public DXSliderThumb(DXBorder popupBasis) { this.popupBasis = popupBasis; popupBasis.Content = Tooltip; UpdateTooltip(); }
        public DXSliderTooltip Tooltip { get; } = new DXSliderTooltip();
        public SliderTooltipShowMode TooltipShowMode { get => tooltipShowMode; set { tooltipShowMode = value; UpdateTooltip(); } }
        public bool IsPressed { get => isPressed; set { isPressed = value; UpdateTooltip(); } }
        /// <summary>
        /// Visible in Always mode, or in OnDrag mode while the thumb is pressed; hidden in Never
        /// mode.
        /// </summary>
        void UpdateTooltip() => Tooltip.IsVisible = TooltipShowMode == SliderTooltipShowMode.Always || TooltipShowMode == SliderTooltipShowMode.OnDrag && IsPressed;
    }
    // Moves a thumb from its old value to the new one; with no renderer ticking, the move ends at once (CurrentValue null).
    public class DXSliderAnimation {
        readonly DXSliderBase owner;
        public DXSliderAnimation(DXSliderBase owner) { this.owner = owner; }
        public uint Length { get; set; }
        public Easing Easing { get; set; }
        public double? CurrentValue { get; private set; }
        public void Animate(double from, double to) {
            CurrentValue = null;
            ((IView)owner).InvalidateMeasure();
        }
        public void Stop() => CurrentValue = null;
    }
}
