/*
 * Converts between .NET DateTime and Android epoch milliseconds or java.util.Date. Values are sent
 * as UTC and returned as local time.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
	using System;
	using Java.Util;

	static class DateTimeUtils {
		public static long ToAndroid(this DateTime date) {
			// Ticks are divided into milliseconds and rounded, so 15000 ticks (1.5 ms) become 2.
			return ((long)Math.Round((date.ToUniversalTime() - DateTime.UnixEpoch).Ticks / (double)TimeSpan.TicksPerMillisecond));
		}
		/// <summary>
		/// Values beyond the DateTime range clamp to MaxValue or MinValue instead of overflowing
		/// AddMilliseconds.
		/// </summary>
		public static DateTime FromAndroid(long milliseconds) {
			if(DateTime.MaxValue.Subtract(DateTime.UnixEpoch).TotalMilliseconds <= milliseconds)
				return  DateTime.MaxValue; 
			if(DateTime.MinValue.Subtract(DateTime.UnixEpoch).TotalMilliseconds >= milliseconds)
				return  DateTime.MinValue;

			return DateTime.UnixEpoch.AddMilliseconds(milliseconds).ToLocalTime();
		}
		public static Date ToJavaDate(this DateTime date) {
			return new Date(ToAndroid(date));
		}
		public static Date? ToJavaDate(DateTime? date) {
			if(date == null) return null;
			return ToJavaDate(date.Value);
		}
		public static DateTime? FromJavaDate(Date javaDate) {
			if(javaDate == null)
				return null;
			return DateTime.UnixEpoch.AddMilliseconds(javaDate.Time).ToLocalTime();
		}
	}
}
