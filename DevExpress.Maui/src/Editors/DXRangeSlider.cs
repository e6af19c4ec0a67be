/*
 * A slider with two thumbs: StartValue and EndValue mark a span inside MinValue and MaxValue,
 * drawn as a start track, an active track between the thumbs and an end track. A change to either
 * value goes through its change handler, which corrects the value, corrects the other value
 * against it, updates the tooltip text and tickmark colours, and starts an animation unless a pan
 * is under way. Layout and tickmark colouring read each animation's CurrentValue when it has one,
 * so tracks and thumbs follow the animated value. Tap and pan handlers pick a thumb, mark it
 * pressed and write its value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
	public class DXRangeSlider : DXSliderBase {
		public static readonly BindableProperty StartValueProperty;
		public static readonly BindableProperty EndValueProperty;
		public static readonly BindableProperty StartTooltipShowModeProperty;
		public static readonly BindableProperty EndTooltipShowModeProperty;
		public static readonly BindableProperty StartTooltipDisplayFormatProperty;
		public static readonly BindableProperty EndTooltipDisplayFormatProperty;
		public static readonly BindableProperty StartThumbAppearanceProperty;
		public static readonly BindableProperty EndThumbAppearanceProperty;
		public static readonly BindableProperty StartTooltipAppearanceProperty;
		public static readonly BindableProperty EndTooltipAppearanceProperty;
		/// <summary>
		/// Registers every bindable property. StartValue defaults to 0 and EndValue to 100, both
		/// two-way, and both tooltip formats default to the standard numeric format "N1" (one
		/// decimal place with group separators). The two thumb appearance properties share one
		/// callback, as do the two tooltip appearance properties, and that callback refreshes both
		/// thumbs or both tooltips whichever property changed.
		/// </summary>
		static DXRangeSlider() {
			var registrator = new BPRegistrar<DXRangeSlider>();
			StartValueProperty = registrator.Create("StartValue", 0.0, (x, ov, _) => x.OnStartValueChanged(ov), defaultBindingMode: BindingMode.TwoWay);
			EndValueProperty = registrator.Create("EndValue", 100.0, (x, ov, _) => x.OnEndValueChanged(ov), defaultBindingMode: BindingMode.TwoWay);
			StartTooltipShowModeProperty = registrator.Create("StartTooltipShowMode", SliderTooltipShowMode.OnDrag, (x, _, _) => x.OnStartTooltipShowModeChanged(), defaultBindingMode: BindingMode.OneWay);
			EndTooltipShowModeProperty = registrator.Create("EndTooltipShowMode", SliderTooltipShowMode.OnDrag, (x, _, _) => x.OnEndTooltipShowModeChanged(), defaultBindingMode: BindingMode.OneWay);
			StartTooltipDisplayFormatProperty = registrator.Create("StartTooltipDisplayFormat", "N1", (x, _, _) => x.OnStartTooltipDisplayFormatChanged(), defaultBindingMode: BindingMode.OneWay);
			EndTooltipDisplayFormatProperty = registrator.Create("EndTooltipDisplayFormat", "N1", (x, _, _) => x.OnEndTooltipDisplayFormatChanged(), defaultBindingMode: BindingMode.OneWay);
			StartThumbAppearanceProperty = registrator.Create("StartThumbAppearance", (DXSliderThumbAppearance)null, (x, ov, nv) => x.OnThumbAppearanceChanged(ov, nv), defaultBindingMode: BindingMode.OneWay);
			EndThumbAppearanceProperty = registrator.Create("EndThumbAppearance", (DXSliderThumbAppearance)null, (x, ov, nv) => x.OnThumbAppearanceChanged(ov, nv), defaultBindingMode: BindingMode.OneWay);
			StartTooltipAppearanceProperty = registrator.Create("StartTooltipAppearance", (DXSliderTooltipAppearance)null, (x, ov, nv) => x.OnTooltipAppearanceChanged(ov, nv), defaultBindingMode: BindingMode.OneWay);
			EndTooltipAppearanceProperty = registrator.Create("EndTooltipAppearance", (DXSliderTooltipAppearance)null, (x, ov, nv) => x.OnTooltipAppearanceChanged(ov, nv), defaultBindingMode: BindingMode.OneWay);
		}
		public double StartValue {
			get { return (double)GetValue(StartValueProperty); }
			set { SetValue(StartValueProperty, value); }
		}
		public double EndValue {
			get { return (double)GetValue(EndValueProperty); }
			set { SetValue(EndValueProperty, value); }
		}
		public SliderTooltipShowMode StartTooltipShowMode {
			get { return (SliderTooltipShowMode)GetValue(StartTooltipShowModeProperty); }
			set { SetValue(StartTooltipShowModeProperty, value); }
		}
		public SliderTooltipShowMode EndTooltipShowMode {
			get { return (SliderTooltipShowMode)GetValue(EndTooltipShowModeProperty); }
			set { SetValue(EndTooltipShowModeProperty, value); }
		}
		public string StartTooltipDisplayFormat {
			get { return (string)GetValue(StartTooltipDisplayFormatProperty); }
			set { SetValue(StartTooltipDisplayFormatProperty, value); }
		}
		public string EndTooltipDisplayFormat {
			get { return (string)GetValue(EndTooltipDisplayFormatProperty); }
			set { SetValue(EndTooltipDisplayFormatProperty, value); }
		}
		public DXSliderThumbAppearance StartThumbAppearance {
			get { return (DXSliderThumbAppearance)GetValue(StartThumbAppearanceProperty); }
			set { SetValue(StartThumbAppearanceProperty, value); }
		}
		public DXSliderThumbAppearance EndThumbAppearance {
			get { return (DXSliderThumbAppearance)GetValue(EndThumbAppearanceProperty); }
			set { SetValue(EndThumbAppearanceProperty, value); }
		}
		public DXSliderTooltipAppearance StartTooltipAppearance {
			get { return (DXSliderTooltipAppearance)GetValue(StartTooltipAppearanceProperty); }
			set { SetValue(StartTooltipAppearanceProperty, value); }
		}
		public DXSliderTooltipAppearance EndTooltipAppearance {
			get { return (DXSliderTooltipAppearance)GetValue(EndTooltipAppearanceProperty); }
			set { SetValue(EndTooltipAppearanceProperty, value); }
		}
		/// <summary>
		/// Border elements handed to each thumb's constructor; ArrangeCore sizes each one as a
		/// strip through its thumb that spans the whole control.
		/// </summary>
		DXBorder startTooltipPopupBasis;
		DXBorder endTooltipPopupBasis;
		DXSliderTrack startTrack;
		DXSliderTrack activeTrack;
		DXSliderTrack endTrack;
		DXSliderThumb startThumb;
		DXSliderThumb endThumb;
		/// <summary>
		/// True between a pan's Started or Running event and its Canceled or Completed event. While
		/// it is set, the value change handlers skip the animation, so the thumb follows the finger
		/// directly.
		/// </summary>
		bool isPan;
		/// <summary>
		/// Animations named after StartValue and EndValue; while one runs, its CurrentValue stands
		/// in for the real value in layout and tickmark colouring.
		/// </summary>
		DXSliderAnimation startValueAnimation;
		DXSliderAnimation endValueAnimation;
		public DXRangeSlider() { }
		/// <summary>
		/// Creates every child element, both animations and the gesture subscriptions. Each later
		/// handler that uses these fields depends on this having run first.
		/// </summary>
		protected override void OnBeforeCtor() {
			base.OnBeforeCtor();
			startTooltipPopupBasis = new DXBorder();
			endTooltipPopupBasis = new DXBorder();
			// The three flags differ per track, so the start, active and end tracks are built as
			// three distinct kinds.
			startTrack = new DXSliderTrack(false, true, false);
			activeTrack = new DXSliderTrack(true, false, false);
			endTrack = new DXSliderTrack(false, false, true);
			startThumb = new DXSliderThumb(startTooltipPopupBasis);
			endThumb = new DXSliderThumb(endTooltipPopupBasis);
			startValueAnimation = CreateValueAnimation(nameof(StartValue));
			endValueAnimation = CreateValueAnimation(nameof(EndValue));
			TapPressed += OnTapPressed;
			Pan += OnPan;
			TapReleased += OnTapReleased;
		}
		/// <summary>
		/// Fills in any appearance property that is still null with a fresh default object. Setting
		/// it runs the appearance-changed callback, which subscribes to the object and adds it as a
		/// logical child. Each child is then set up from the current property values and added to
		/// the visual children, with the tooltip bases first and the thumbs last.
		/// </summary>
		protected override void OnAfterCtor() {
			base.OnAfterCtor();
			if (StartThumbAppearance == null)
				MauiReflection.Element.SetValueFromRenderer(this, StartThumbAppearanceProperty, new DXSliderThumbAppearance());
			if (EndThumbAppearance == null)
				MauiReflection.Element.SetValueFromRenderer(this, EndThumbAppearanceProperty, new DXSliderThumbAppearance());
			if (StartTooltipAppearance == null)
				MauiReflection.Element.SetValueFromRenderer(this, StartTooltipAppearanceProperty, new DXSliderTooltipAppearance());
			if (EndTooltipAppearance == null)
				MauiReflection.Element.SetValueFromRenderer(this, EndTooltipAppearanceProperty, new DXSliderTooltipAppearance());
			SetupTrack(startTrack);
			SetupTrack(activeTrack);
			SetupTrack(endTrack);
			SetupThumb(startThumb, StartThumbAppearance);
			SetupThumb(endThumb, EndThumbAppearance);
			SetupTooltip(startThumb.Tooltip, StartTooltipAppearance);
			SetupTooltip(endThumb.Tooltip, EndTooltipAppearance);
			UpdateStartTooltipValue(StartValue);
			UpdateEndTooltipValue(EndValue);
			UpdateStartTooltipShowMode();
			UpdateEndTooltipShowMode();
			UpdateStartTooltipDisplayFormat();
			UpdateEndTooltipDisplayFormat();
			VisualChildrenCore.Add(startTooltipPopupBasis);
			VisualChildrenCore.Add(endTooltipPopupBasis);
			VisualChildrenCore.Add(startTrack);
			VisualChildrenCore.Add(activeTrack);
			VisualChildrenCore.Add(endTrack);
			VisualChildrenCore.Add(startThumb);
			VisualChildrenCore.Add(endThumb);
		}
		protected internal DXBorder StartTooltipPopupBasis { get { return startTooltipPopupBasis; } }
		protected internal DXBorder EndTooltipPopupBasis { get { return endTooltipPopupBasis; } }
		protected internal DXBorder StartTrack { get { return startTrack; } }
		protected internal DXBorder ActiveTrack { get { return activeTrack; } }
		protected internal DXBorder EndTrack { get { return endTrack; } }
		protected internal DXBorder StartThumb { get { return startThumb; } }
		protected internal DXBorder EndThumb { get { return endThumb; } }
		protected internal DXSliderAnimation StartValueAnimation { get { return startValueAnimation; } }
		protected internal DXSliderAnimation EndValueAnimation { get { return endValueAnimation; } }
		/// <summary>
		/// The desired size along the slider's axis is at least twice the track cap length (6 when
		/// TrackAppearance is null), and is raised to the widest tickmark or thumb. Across the axis
		/// it is the largest of the start track, first tickmark and both thumbs; the active and end
		/// tracks are measured but not compared. For example, a horizontal slider with 20 by 20
		/// thumbs and no tickmarks asks for max(12, 20) = 20 wide and 20 high.
		/// </summary>
		protected override Size MeasureCore(Size s) {
			MeasureChild(startTooltipPopupBasis, s);
			MeasureChild(endTooltipPopupBasis, s);
			var startTrackSize = MeasureChild(StartTrack, s);
			MeasureChild(ActiveTrack, s);
			MeasureChild(EndTrack, s);
			var tickmarkSize = Size.Zero;
			if (Tickmarks.Count > 0) {
				foreach (DXBorder b in Tickmarks)
					MeasureChild(b, s);
				// Every tickmark is measured, but only the first one's size counts toward the
				// result.
				tickmarkSize = MeasureChild(Tickmarks[0], s);
			}
			var startThumbSize = MeasureChild(startThumb, s);
			var endThumbSize = MeasureChild(endThumb, s);
			double thumbOffset = TrackAppearance?.CapLength ?? 6d;
			double width;
			double height;
			if (Orientation == StackOrientation.Horizontal) {
				width = new List<double> { 2 * thumbOffset, tickmarkSize.Width, startThumbSize.Width, endThumbSize.Width }.Max();
				height = new List<double> { startTrackSize.Height, tickmarkSize.Height, startThumbSize.Height, endThumbSize.Height }.Max();
			}
			else {
				width = new List<double> { startTrackSize.Width, tickmarkSize.Width, startThumbSize.Width, endThumbSize.Width }.Max();
				height = new List<double> { 2 * thumbOffset, tickmarkSize.Height, startThumbSize.Height, endThumbSize.Height }.Max();
			}
			return new Size(width, height);
		}
		/// <summary>
		/// Splits the bounds into a work area inset by the larger of the cap length and half of
		/// each thumb. Each value becomes an offset into that area, and each track stops one side
		/// margin short of its neighbouring thumb's edge.
		/// </summary>
		protected override void ArrangeCore(Rect bounds) {
			Point startTrackLocation, activeTrackLocation, endTrackLocation, startThumbLocation, endThumbLocation;
			var startTrackSizeToMeasure = GetDesiredSize(StartTrack, true);
			var activeTrackSizeToMeasure = GetDesiredSize(ActiveTrack, true);
			var endTrackSizeToMeasure = GetDesiredSize(EndTrack, true);
			var startThumbSizeToMeasure = GetDesiredSize(startThumb, true);
			var endThumbSizeToMeasure = GetDesiredSize(endThumb, true);
			double thumbOffset = TrackAppearance?.CapLength ?? 6d;
			double startThumbOffset = startThumbSizeToMeasure.Width / 2;
			double startThumbOffsetY = startThumbSizeToMeasure.Height / 2;
			double endThumbOffset = endThumbSizeToMeasure.Width / 2;
			double endThumbOffsetY = endThumbSizeToMeasure.Height / 2;
			double startMargin = StartThumbAppearance?.SideMargin ?? 6d;
			double endMargin = EndThumbAppearance?.SideMargin ?? 6d;
			if (Orientation == StackOrientation.Horizontal) {
				// Horizontal example: bounds X 0 and width 200, cap 6, thumbs 20 wide and margins
				// 6 give a left and right offset of max(6, 10) = 10, a work area from 10 that is
				// 180 long. With track lengths of 45 and 135, the start track spans 4 to 39, the
				// start thumb 45 to 65, the active track 71 to 129, the end thumb 135 to 155 and
				// the end track 161 to 196.
				double leftOffset = Math.Max(thumbOffset, startThumbOffset);
				double rightOffset = Math.Max(thumbOffset, endThumbOffset);
				WorkAreaAbsoluteStart = bounds.X + leftOffset;
				WorkAreaLength = bounds.Width - leftOffset - rightOffset;
				// Uses the animated value while an animation is running, so the thumbs slide
				// instead of jumping.
				double startTrackLength = GetTrackLengthForValue(startValueAnimation.CurrentValue ?? StartValue);
				double endTrackLength = GetTrackLengthForValue(endValueAnimation.CurrentValue ?? EndValue);
				startTrackLocation = new Point(WorkAreaAbsoluteStart - thumbOffset, bounds.Y + bounds.Height / 2 - startTrackSizeToMeasure.Height / 2);
				startTrackSizeToMeasure.Width = (thumbOffset + startTrackLength) - startMargin - startThumbOffset;
				activeTrackLocation = new Point(WorkAreaAbsoluteStart + startTrackLength + startThumbOffset + startMargin, startTrackLocation.Y);
				activeTrackSizeToMeasure.Width = (endTrackLength - startTrackLength) - startThumbOffset - startMargin - endThumbOffset - endMargin;
				endTrackLocation = new Point(WorkAreaAbsoluteStart + endTrackLength + endThumbOffset + endMargin, startTrackLocation.Y);
				endTrackSizeToMeasure.Width = WorkAreaLength - endTrackLength - endThumbOffset - endMargin + thumbOffset;
				startThumbLocation = new Point(WorkAreaAbsoluteStart + startTrackLength - startThumbOffset, bounds.Y + bounds.Height / 2 - startThumbOffsetY);
				endThumbLocation = new Point(WorkAreaAbsoluteStart + endTrackLength - endThumbOffset, bounds.Y + bounds.Height / 2 - endThumbOffsetY);
			}
			else {
				// In vertical orientation values grow upward: the work area starts at the bottom
				// minus topOffset, and each value's track length is subtracted from that Y, so a
				// larger value sits higher.
				double topOffset = Math.Max(thumbOffset, startThumbOffsetY);
				double bottomOffset = Math.Max(thumbOffset, endThumbOffsetY);
				WorkAreaAbsoluteStart = bounds.Y + bounds.Height - topOffset;
				WorkAreaLength = bounds.Height - topOffset - bottomOffset;
				var startTrackLength = GetTrackLengthForValue(startValueAnimation.CurrentValue ?? StartValue);
				var endTrackLength = GetTrackLengthForValue(endValueAnimation.CurrentValue ?? EndValue);
				startTrackLocation = new(bounds.X + bounds.Width / 2 - startTrackSizeToMeasure.Width / 2, WorkAreaAbsoluteStart - startTrackLength + startThumbOffsetY + startMargin);
				startTrackSizeToMeasure.Height = (startTrackLength - startThumbOffsetY - startMargin) + thumbOffset;
				activeTrackLocation = new(startTrackLocation.X, WorkAreaAbsoluteStart - endTrackLength + endThumbOffsetY + endMargin);
				activeTrackSizeToMeasure.Height = (endTrackLength - startTrackLength - startThumbOffsetY - startMargin - endThumbOffsetY - endMargin);
				// The end track starts one cap length above the top of the work area and runs down
				// to a margin above the end thumb.
				endTrackLocation = new(startTrackLocation.X, WorkAreaAbsoluteStart - WorkAreaLength - thumbOffset);
				endTrackSizeToMeasure.Height = (WorkAreaLength - endTrackLength - endThumbOffsetY - endMargin) + thumbOffset;
				startThumbLocation = new(bounds.X + bounds.Width / 2 - startThumbOffset, WorkAreaAbsoluteStart - startTrackLength - startThumbOffsetY);
				endThumbLocation = new(bounds.X + bounds.Width / 2 - endThumbOffset, WorkAreaAbsoluteStart - endTrackLength - endThumbOffsetY);
			}
			// Horizontal tooltip bases span the full control width at the thumb's Y with the
			// thumb's height. Vertical ones span the full height at the thumb's X with the thumb's
			// width.
			Point startTooltipLocation = new Point(
				Orientation == StackOrientation.Horizontal ? 0 : startThumbLocation.X,
				Orientation == StackOrientation.Horizontal ? startThumbLocation.Y : 0
			);
			Size startTooltipSize = new Size(
				Orientation == StackOrientation.Horizontal ? Width : startThumbSizeToMeasure.Width,
				Orientation == StackOrientation.Horizontal ? startThumbSizeToMeasure.Height : Height
			);
			Point endTooltipLocation = new(
				Orientation == StackOrientation.Horizontal ? 0 : endThumbLocation.X,
				Orientation == StackOrientation.Horizontal ? endThumbLocation.Y : 0
			);
			Size endTooltipSize = new Size(
				Orientation == StackOrientation.Horizontal ? Width : endThumbSizeToMeasure.Width,
				Orientation == StackOrientation.Horizontal ? endThumbSizeToMeasure.Height : Height
			);
			ArrangeChild(startTooltipPopupBasis, new Rect(startTooltipLocation, startTooltipSize));
			ArrangeChild(endTooltipPopupBasis, new Rect(endTooltipLocation, endTooltipSize));
			ArrangeChild(StartTrack, new Rect(startTrackLocation, startTrackSizeToMeasure));
			ArrangeChild(ActiveTrack, new Rect(activeTrackLocation, activeTrackSizeToMeasure));
			ArrangeChild(EndTrack, new Rect(endTrackLocation, endTrackSizeToMeasure));
			// Tickmarks are arranged after the tracks and before the thumbs.
			ArrangeTickmarks(bounds);
			ArrangeChild(startThumb, new Rect(startThumbLocation, startThumbSizeToMeasure));
			ArrangeChild(endThumb, new Rect(endThumbLocation, endThumbSizeToMeasure));
		}
		/// <summary>
		/// Enabled state can change how the tracks and thumbs look, so all five are set up again.
		/// Tooltips are left as they are.
		/// </summary>
		protected override void OnIsEnabledChanged() {
			base.OnIsEnabledChanged();
			SetupTrack(startTrack);
			SetupTrack(activeTrack);
			SetupTrack(endTrack);
			SetupThumb(startThumb, StartThumbAppearance);
			SetupThumb(endThumb, EndThumbAppearance);
		}
		/// <summary>
		/// Orientation changes the size and placement of every part, so all parts are set up again
		/// and measurement is invalidated.
		/// </summary>
		protected override void OnOrientationChanged() {
			base.OnOrientationChanged();
			SetupTrack(startTrack);
			SetupTrack(activeTrack);
			SetupTrack(endTrack);
			SetupThumb(startThumb, StartThumbAppearance);
			SetupThumb(endThumb, EndThumbAppearance);
			// The null-conditional access lets this run even when the thumbs have not been created
			// yet.
			SetupTooltip(startThumb?.Tooltip, StartTooltipAppearance);
			SetupTooltip(endThumb?.Tooltip, EndTooltipAppearance);
			InvalidateMeasure(false);
		}
		protected override void OnAnimationDurationChanged() {
			base.OnAnimationDurationChanged();
			// Both animations are created together in OnBeforeCtor, so one null check covers both.
			// The duration is truncated to whole milliseconds.
			if (startValueAnimation != null) {
				startValueAnimation.Length = (uint)AnimationDuration.TotalMilliseconds;
				endValueAnimation.Length = (uint)AnimationDuration.TotalMilliseconds;
			}
		}
		protected override void OnAnimationEasingChanged() {
			base.OnAnimationEasingChanged();
			if (startValueAnimation != null) {
				startValueAnimation.Easing = AnimationEasing;
				endValueAnimation.Easing = AnimationEasing;
			}
		}
		protected override void OnTrackAppearancePropertyChanged(object sender, PropertyChangedEventArgs e) {
			base.OnTrackAppearancePropertyChanged(sender, e);
			SetupTrack(startTrack);
			SetupTrack(activeTrack);
			SetupTrack(endTrack);
			InvalidateMeasure(false);
		}
		protected override void OnTrackAppearanceChanged(DXSliderTrackAppearance oldValue, DXSliderTrackAppearance newValue) {
			base.OnTrackAppearanceChanged(oldValue, newValue);
			SetupTrack(startTrack);
			SetupTrack(activeTrack);
			SetupTrack(endTrack);
			InvalidateMeasure(false);
		}
		/// <summary>
		/// StartValue is corrected before EndValue. Writing StartValue runs OnStartValueChanged,
		/// which also corrects EndValue against the new start.
		/// </summary>
		protected override void OnMinValueChanged() {
			base.OnMinValueChanged();
			StartValue = CorrectValue(StartValue, MinValue, MaxValue);
			EndValue = CorrectValue(EndValue, MinValue, MaxValue);
		}
		protected override void OnMaxValueChanged() {
			base.OnMaxValueChanged();
			StartValue = CorrectValue(StartValue, MinValue, MaxValue);
			EndValue = CorrectValue(EndValue, MinValue, MaxValue);
		}
		/// <summary>
		/// The corrected value is written back only when it differs. Writing it runs this handler
		/// again with an equal value, so it does not recurse a second time. EndValue is then
		/// corrected with the new start as its lower bound, and the tooltip, tickmark colours and
		/// layout are refreshed before ValueChanged is raised.
		/// </summary>
		protected virtual void OnStartValueChanged(double oldValue) {
			double newValue = CorrectValue(StartValue, MinValue, MaxValue);
			if(StartValue != newValue) 
				StartValue = newValue;
			EndValue = CorrectValue(EndValue, newValue, MaxValue);
			SetupTickmarksColor();
			UpdateStartTooltipValue(newValue); 
			InvalidateMeasure(false);
			RaiseValueChanged();
			// During a pan the value is applied without animation so the thumb stays under the
			// finger.
			if(!isPan)
				startValueAnimation?.Animate(oldValue, newValue);
		}
		/// <summary>
		/// Mirrors OnStartValueChanged, but StartValue is corrected with the new end as its upper
		/// bound before EndValue is written back.
		/// </summary>
		protected virtual void OnEndValueChanged(double oldValue) {
			double newValue = CorrectValue(EndValue, MinValue, MaxValue);
			StartValue = CorrectValue(StartValue, MinValue, newValue);
			if (EndValue != newValue) 
				EndValue = newValue;
			SetupTickmarksColor();
			UpdateEndTooltipValue(newValue); 
			InvalidateMeasure(false);
			RaiseValueChanged();
			if (!isPan)
				endValueAnimation?.Animate(oldValue, newValue);
		}
		protected virtual void OnStartTooltipShowModeChanged() {
			UpdateStartTooltipShowMode();
		}
		protected virtual void OnEndTooltipShowModeChanged() {
			UpdateEndTooltipShowMode();
		}
		protected virtual void OnStartTooltipDisplayFormatChanged() {
			UpdateStartTooltipDisplayFormat();
		}
		protected virtual void OnEndTooltipDisplayFormatChanged() {
			UpdateEndTooltipDisplayFormat();
		}
		/// <summary>
		/// Moves the property-change subscription and the logical-child entry from the old
		/// appearance object to the new one. Both thumbs are then set up again, because this
		/// callback serves both thumb appearance properties.
		/// </summary>
		protected virtual void OnThumbAppearanceChanged(DXSliderThumbAppearance oldValue, DXSliderThumbAppearance newValue) {
			if (oldValue != null) {
				oldValue.PropertyChanged -= OnThumbAppearancePropertyChanged;
				LogicalChildrenCore.Remove(oldValue);
			}
			if (newValue != null) {
				newValue.PropertyChanged += OnThumbAppearancePropertyChanged;
				LogicalChildrenCore.Add(newValue);
			}
			SetupThumb(startThumb, StartThumbAppearance);
			SetupThumb(endThumb, EndThumbAppearance);
			InvalidateMeasure(false);
		}
		/// <summary>
		/// Works like OnThumbAppearanceChanged for the tooltip appearance objects, and sets up both
		/// tooltips again.
		/// </summary>
		protected virtual void OnTooltipAppearanceChanged(DXSliderTooltipAppearance oldValue, DXSliderTooltipAppearance newValue) {
			if (oldValue != null) {
				oldValue.PropertyChanged -= OnTooltipAppearancePropertyChanged;
				LogicalChildrenCore.Remove(oldValue);
			}
			if (newValue != null) {
				newValue.PropertyChanged += OnTooltipAppearancePropertyChanged;
				LogicalChildrenCore.Add(newValue);
			}
			SetupTooltip(startThumb.Tooltip, StartTooltipAppearance);
			SetupTooltip(endThumb.Tooltip, EndTooltipAppearance);
		}
		/// <summary>
		/// A theme change can affect every track, thumb and tooltip, so all of them are set up
		/// again.
		/// </summary>
		protected override void OnThemeChanged() {
			base.OnThemeChanged();
			SetupTrack(startTrack);
			SetupTrack(activeTrack);
			SetupTrack(endTrack);
			SetupThumb(startThumb, StartThumbAppearance);
			SetupThumb(endThumb, EndThumbAppearance);
			SetupTooltip(startThumb.Tooltip, StartTooltipAppearance);
			SetupTooltip(endThumb.Tooltip, EndTooltipAppearance);
		}
		/// <summary>
		/// With a TickmarkStep of 0, one tickmark at MinValue is added after the base rebuild and
		/// is also added as a visual child so it is laid out and drawn.
		/// </summary>
		protected override void RebuildTickmarks() {
			base.RebuildTickmarks();
			if (Tickmarks != null && TickmarkStep == 0) {
				DXSliderTickmark minTickmark = new DXSliderTickmark(MinValue);
				Tickmarks.Add(minTickmark);
				VisualChildrenCore.Add(minTickmark);
			}
		}
		/// <summary>
		/// A tickmark gets the in-range flag when its value lies within the start and end values,
		/// both ends included, using animated values while they run. With start 20 and end 80,
		/// tickmarks at 20 and 80 are in range and one at 90 is not.
		/// </summary>
		protected override void SetupTickmarksColor() {
			base.SetupTickmarksColor();
			if (Tickmarks != null)
				foreach (DXSliderTickmark tickmark in Tickmarks)
					SetupTickmarkColor(tickmark, 
						tickmark.Value >= (startValueAnimation?.CurrentValue ?? StartValue) && 
						tickmark.Value <= (endValueAnimation?.CurrentValue ?? EndValue)
					);
		}
		/// <summary>
		/// These helpers check that the thumb exists, so they can run from property callbacks that
		/// arrive while the thumb fields are still unset.
		/// </summary>
		void UpdateStartTooltipValue(double value) {
			if (startThumb != null)
				startThumb.Tooltip.Value = value;
		}
		void UpdateEndTooltipValue(double value) {
			if (endThumb != null)
				endThumb.Tooltip.Value = value;
		}
		void UpdateStartTooltipShowMode() {
			if (startThumb != null)
				startThumb.TooltipShowMode = StartTooltipShowMode;
		}
		void UpdateEndTooltipShowMode() {
			if (endThumb != null)
				endThumb.TooltipShowMode = EndTooltipShowMode;
		}
		void UpdateStartTooltipDisplayFormat() {
			if (startThumb != null)
				startThumb.Tooltip.DisplayFormat = StartTooltipDisplayFormat;
		}
		void UpdateEndTooltipDisplayFormat() {
			if (endThumb != null)
				endThumb.Tooltip.DisplayFormat = EndTooltipDisplayFormat;
		}
		/// <summary>
		/// Uses only the pointer coordinate along the slider's axis.
		/// </summary>
		double GetTapPosition(DXPositionEventArgs e) {
			return Orientation == StackOrientation.Horizontal ? e.Position.X : e.Position.Y;
		}
		/// <summary>
		/// Prefers a thumb that contains the position, checking the start thumb first. Otherwise it
		/// picks the thumb on the nearer side of the midpoint between the two values: with start 20
		/// and end 80, a value of 40 picks the start thumb and 60 picks the end thumb. A value
		/// exactly at the midpoint goes to the end thumb.
		/// </summary>
		DXSliderThumb GetGestureThumb(double tapPosition, double valueByPosition) {
			if (IsPositionInThumb(tapPosition, startThumb)) return startThumb;
			if (IsPositionInThumb(tapPosition, endThumb)) return endThumb;
			if (valueByPosition < (StartValue + EndValue) / 2) return startThumb;
			return endThumb;
		}
		/// <summary>
		/// Moves the chosen thumb to the tapped value. The start value is corrected against
		/// MinValue and EndValue, and the end value against StartValue and MaxValue, so neither
		/// thumb is set past the other. The thumb is then marked pressed so it takes its pressed
		/// appearance.
		/// </summary>
		void OnTapPressed(object sender, DXTapEventArgs e) {
			double tapPosition = GetTapPosition(e);
			double valueByPosition = GetValueByPosition(tapPosition); 
			DXSliderThumb thumb = GetGestureThumb(tapPosition, valueByPosition);
			if (thumb == startThumb)
				StartValue = CorrectValue(valueByPosition, MinValue, EndValue);
			else
				EndValue = CorrectValue(valueByPosition, StartValue, MaxValue);
			thumb.IsPressed = true;
			SetupThumb(startThumb, StartThumbAppearance);
			SetupThumb(endThumb, EndThumbAppearance);
			InvalidateMeasure(false);
		}
		/// <summary>
		/// Started and Running events move a thumb, and Canceled and Completed events release both
		/// thumbs.
		/// </summary>
		void OnPan(object sender, DXPanEventArgs e) {
			if (e.StatusType == GestureStatus.Started || e.StatusType == GestureStatus.Running) {
				isPan = true;
				double tapPosition = GetTapPosition(e);
				double valueByPosition = GetValueByPosition(tapPosition);
				DXSliderThumb thumb = GetGestureThumb(tapPosition, valueByPosition);
				// If the thumb under the pointer is not the pressed one, the other thumb is used
				// instead, so the drag keeps moving the thumb grabbed at tap press even when the
				// pointer crosses the midpoint or passes over the other thumb.
				if (!thumb.IsPressed) {
					if (thumb == startThumb)
						thumb = endThumb;
					else
						thumb = startThumb;
				}
				if (thumb == startThumb) {
					// Stops any running animation so CurrentValue no longer overrides the value
					// the finger is setting.
					startValueAnimation.Stop();
					startThumb.IsPressed = true;
					SetupThumb(startThumb, StartThumbAppearance);
					StartValue = CorrectValue(valueByPosition, MinValue, EndValue);
				}
				else if (thumb == endThumb) {
					endValueAnimation.Stop();
					endThumb.IsPressed = true;
					SetupThumb(endThumb, EndThumbAppearance);
					EndValue = CorrectValue(valueByPosition, StartValue, MaxValue);
				}
			}
			else if (e.StatusType is GestureStatus.Canceled or GestureStatus.Completed) {
				// Clearing isPan here lets later value changes animate again. Both thumbs are
				// released and set up again.
				isPan = false;
				startThumb.IsPressed = false;
				endThumb.IsPressed = false;
				SetupThumb(startThumb, StartThumbAppearance);
				SetupThumb(endThumb, EndThumbAppearance);
				InvalidateMeasure(false);
			}
		}
		/// <summary>
		/// While a pan is active the release is ignored, because the pan's Canceled or Completed
		/// event clears the pressed state.
		/// </summary>
		void OnTapReleased(object sender, DXTapEventArgs e) {
			if (isPan) return;
			startThumb.IsPressed = false;
			endThumb.IsPressed = false;
			SetupThumb(startThumb, StartThumbAppearance);
			SetupThumb(endThumb, EndThumbAppearance);
			InvalidateMeasure(false);
		}
		/// <summary>
		/// Shared by both thumb appearance objects, so a property change on either refreshes both
		/// thumbs and the layout.
		/// </summary>
		void OnThumbAppearancePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
			SetupThumb(startThumb, StartThumbAppearance);
			SetupThumb(endThumb, EndThumbAppearance);
			InvalidateMeasure(false);
		}
		/// <summary>
		/// Shared by both tooltip appearance objects, so a property change on either refreshes both
		/// tooltips.
		/// </summary>
		void OnTooltipAppearancePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
			SetupTooltip(startThumb.Tooltip, StartTooltipAppearance);
			SetupTooltip(endThumb.Tooltip, EndTooltipAppearance);
		}
	}
}
