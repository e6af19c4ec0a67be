/*
 * Implements the Android display text formatter by applying a format string to text through
 * DisplayTextHelper and returning a Java string.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
	using System;
#pragma warning disable CS0618
	using DevExpress.Android.Editors;
	using DevExpress.Maui.Core.Internal;
	using Java.Lang;
	using Object = Java.Lang.Object;

	public class DisplayTextProvider : Object, IDisplayTextFormatter {
		/// <summary>
		/// Null text yields an empty string without reading format.
		/// </summary>
		public virtual ICharSequence FormatFormatted(ICharSequence format, ICharSequence text) {
			var result = string.Empty;
			if (text != null) {
				string sourceText = text.ToString();
				result = DisplayTextHelper.Instance.GetDisplayText(format.ToString(), sourceText);
			}
			return new Java.Lang.String(result);
		}
	}
}
#pragma warning restore CS0618
