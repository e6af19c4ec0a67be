/*
 * Describes a numeric range filter shown as a slider. Its bindable properties carry step, tooltip,
 * format, style and color settings, and its filter model is a FilterNumericRangeSliderModel
 * created for this item. When the model is synced, the inherited Min and Max are copied into the
 * model's CustomMin and CustomMax. The typed FilterModel and ActualAppearance accessors cast to
 * the types that the create methods below return.
 */
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors {
	using DevExpress.Maui.Core;
	using Microsoft.Maui.Controls;
	public class FilterNumericRangeSliderItem : FilterNumericRangeItemBase {
		public static readonly BindableProperty ShowEditorsProperty;
		public static readonly BindableProperty StartTooltipShowModeProperty;
		public static readonly BindableProperty EndTooltipShowModeProperty;
		public static readonly BindableProperty ValueStepProperty;
		public static readonly BindableProperty TickmarkStepProperty;
		public static readonly BindableProperty HintDisplayFormatProperty;
		public static readonly BindableProperty DisplayFormatProperty;
		public static readonly BindableProperty SliderStyleProperty;
		public static readonly BindableProperty HintTextColorProperty;

		/// <summary>
		/// Registers all nine properties in one static constructor, so every field is set before
		/// any instance reads it. Both steps default to 0, and both tooltips default to OnDrag.
		/// </summary>
		static FilterNumericRangeSliderItem() {
			var builder = new DevExpress.Maui.Core.Internal.BPRegistrar<FilterNumericRangeSliderItem>();
			ShowEditorsProperty = builder.Create(nameof(ShowEditors), false);
			StartTooltipShowModeProperty = builder.Create(nameof(StartTooltipShowMode), SliderTooltipShowMode.OnDrag);
			EndTooltipShowModeProperty = builder.Create(nameof(EndTooltipShowMode), SliderTooltipShowMode.OnDrag);
			ValueStepProperty = builder.Create(nameof(ValueStep), default(double));
			TickmarkStepProperty = builder.Create(nameof(TickmarkStep), default(double));
			// In DisplayTextConverter, {0} receives the formatted minimum and {1} the formatted
			// maximum, so with texts 5 and 20 the default yields "from 5 - to 20". A placeholder
			// above {1} makes String.Format throw a FormatException.
			HintDisplayFormatProperty = builder.Create(nameof(HintDisplayFormat), "from {0} - to {1}");
			DisplayFormatProperty = builder.Create(nameof(DisplayFormat), "");
			SliderStyleProperty = builder.Create(nameof(SliderStyle), (Style)null);
			HintTextColorProperty = builder.Create(nameof(HintTextColor), (Color)null);
		}
		public bool ShowEditors {
			get => (bool)GetValue(ShowEditorsProperty);
			set => SetValue(ShowEditorsProperty, value);
		}
		public SliderTooltipShowMode StartTooltipShowMode {
			get => (SliderTooltipShowMode)GetValue(StartTooltipShowModeProperty);
			set => SetValue(StartTooltipShowModeProperty, value);
		}
		public SliderTooltipShowMode EndTooltipShowMode {
			get => (SliderTooltipShowMode)GetValue(EndTooltipShowModeProperty);
			set => SetValue(EndTooltipShowModeProperty, value);
		}
		public double ValueStep {
			get => (double)GetValue(ValueStepProperty);
			set => SetValue(ValueStepProperty, value);
		}
		public double TickmarkStep {
			get => (double)GetValue(TickmarkStepProperty);
			set => SetValue(TickmarkStepProperty, value);
		}
		public string HintDisplayFormat {
			get => (string)GetValue(HintDisplayFormatProperty);
			set => SetValue(HintDisplayFormatProperty, value);
		}
		public string DisplayFormat {
			get => (string)GetValue(DisplayFormatProperty);
			set => SetValue(DisplayFormatProperty, value);
		}
		[DXStyleTargetType(typeof(DXRangeSlider))]
		public Style SliderStyle {
			get => (Style)GetValue(SliderStyleProperty);
			set => SetValue(SliderStyleProperty, value);
		}
		public Color HintTextColor {
			get => (Color)GetValue(HintTextColorProperty);
			set => SetValue(HintTextColorProperty, value);
		}
		/// <summary>
		/// The cast holds for models made by CreateFilterModel; any other model type in the base
		/// would make this getter throw InvalidCastException.
		/// </summary>
		public new FilterNumericRangeSliderModel FilterModel { get { return (FilterNumericRangeSliderModel)base.FilterModel; } }
		public new FilterNumericRangeSliderItemActualAppearance ActualAppearance { get { return (FilterNumericRangeSliderItemActualAppearance)base.ActualAppearance; } }
		internal override DataTemplate DefaultFilterModelTemplate => Internal.FilterModelTemplateResourceHelper.GetTemplate("FilterNumericRangeSliderModelTemplate");
		internal override FilterModelBase CreateFilterModel(FilterModelClient client) { return new FilterNumericRangeSliderModel(client, this); }
		protected override FormItemBaseActualAppearance CreateActualAppearance() { return new FilterNumericRangeSliderItemActualAppearance(this); }
		/// <summary>
		/// Runs the base sync first, then pushes the current bounds so that the model's custom
		/// range matches Min and Max. Those bounds have already been kept ordered by their bindable
		/// property definitions.
		/// </summary>
		internal override void SyncModelCore() {
			base.SyncModelCore();
			FilterModel.CustomMin = Min;
			FilterModel.CustomMax = Max;
		}
	}
}
