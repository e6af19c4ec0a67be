/*
 * Adds nullable decimal Min and Max bounds to range filter items. Each change calls SyncModel, and
 * each new value is limited by the other bound.
 */
namespace DevExpress.Maui.Editors {
	using Microsoft.Maui.Controls;
	public abstract class FilterNumericRangeItemBase : FilterRangeItemBase {
		internal static void Init() { }
		static readonly DevExpress.Maui.Core.Internal.BPRegistrar<FilterNumericRangeItemBase> builder = new DevExpress.Maui.Core.Internal.BPRegistrar<FilterNumericRangeItemBase>();
		/// <summary>
		/// A Min above a set Max becomes Max: with Max 10, setting Min to 15 stores 10. A null
		/// value or a null Max passes through unchanged.
		/// </summary>
		public static readonly BindableProperty MinProperty = builder.Create(nameof(Min), (decimal?)null, (x, ov, nv) => x.SyncModel(), (x, v) => v != null && x.Max != null ? v <= x.Max ? v : x.Max : v);
		public decimal? Min {
			get => (decimal?)GetValue(MinProperty);
			set => SetValue(MinProperty, value);
		}
		public static readonly BindableProperty MaxProperty = builder.Create(nameof(Max), (decimal?)null, (x, ov, nv) => x.SyncModel(), (x, v) => v != null && x.Min != null ? v >= x.Min ? v : x.Min : v);
		public decimal? Max {
			get => (decimal?)GetValue(MaxProperty);
			set => SetValue(MaxProperty, value);
		}
	}
}
