/*
 * Formats a time picked on the Android side, keeping the date and seconds from the TimeEdit's
 * current Time.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
	using System;
#pragma warning disable CS0618
	using System.Diagnostics.CodeAnalysis;
	using DevExpress.Android.Editors;
	using DevExpress.Maui.Core.Internal;
	using Java.Lang;
	using Object = Java.Lang.Object;

	public class TimeFormatter : Object, ITimeFormatter {
		public string FormatString { get; set; }
		public DevExpress.Maui.Editors.TimeEdit Element { get; set; }
		/// <summary>
		/// A negative hour yields empty text. With no FormatString, is24Hour picks HH:mm or h:mm
		/// tt. A null Time takes its date parts from DateTime.MinValue.
		/// </summary>
		public ICharSequence FormatFormatted(int hour, int minute, bool is24Hour) {
			if (hour < 0) return new Java.Lang.String(string.Empty);
			var format = string.IsNullOrEmpty(FormatString) ? (is24Hour ? "HH:mm" : "h:mm tt") : FormatString;
			DateTime time = Element.Time.GetValueOrDefault();
			DateTime date = new DateTime(time.Year, time.Month, time.Day, hour, minute, time.Second, time.Millisecond);
			return new Java.Lang.String(DisplayTextHelper.Instance.GetDisplayText(format, date));
		}
	}
}
#pragma warning restore CS0618
