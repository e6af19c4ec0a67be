/*
 * Formats a date picked on the Android side with the DateEdit's format string, keeping the time of
 * day from the editor's current Date.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
	using System;
#pragma warning disable CS0618
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using DevExpress.Android.Editors;
	using DevExpress.Maui.Core.Internal;
	using Java.Lang;
	using Object = Java.Lang.Object;

	public class DateFormatter : Object, IDateFormatter {
		public DevExpress.Maui.Editors.DateEdit Element { get; set; }
		public string FormatString { get; set; }
		public CultureInfo Culture { get; set; }
		/// <summary>
		/// A negative year yields empty text. A monthZeroBased value of 0 becomes month 1. When
		/// Element.Date is null, GetValueOrDefault supplies midnight as the time.
		/// </summary>
		public ICharSequence FormatFormatted(int year, int monthZeroBased, int dayOfMonth) {
			if (year < 0) return new Java.Lang.String(string.Empty);
			DateTime time = Element.Date.GetValueOrDefault();
			DateTime date = new DateTime(year, monthZeroBased + 1, dayOfMonth, time.Hour, time.Minute, time.Second, time.Millisecond);
			return new Java.Lang.String(DisplayTextHelper.Instance.GetDisplayText(FormatString, date));
		}
	}
}
#pragma warning restore CS0618
