/*
 * Builds a range hint string from a minimum, a maximum and a numeric range slider item. Each bound
 * is formatted with the item's DisplayFormat, and both results go into its HintDisplayFormat;
 * converting back only wraps the value in an array.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors {
	using System.Globalization;
	using DevExpress.Maui.Core;
	using DevExpress.Maui.Editors.Internal;
	using Microsoft.Maui.Controls;
	class DisplayTextConverter : IMultiValueConverter {
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
			decimal? min = values[0] as decimal?;
			decimal? max = values[1] as decimal?;
			var sliderItem = values[2] as FilterNumericRangeSliderItem;
			// The as-casts give null for any value that is unset or of the wrong type, so a
			// missing bound or item yields an empty hint instead of an exception.
			if(min == null || max == null || sliderItem == null) { return string.Empty; }
			string minText = NumericEditFormatter.GetDisplayText(min, sliderItem.DisplayFormat);
			string maxText = NumericEditFormatter.GetDisplayText(max, sliderItem.DisplayFormat);
			return String.Format(sliderItem.HintDisplayFormat, minText, maxText);
		}
		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
			return new object[] { value };
		}
	}
}
