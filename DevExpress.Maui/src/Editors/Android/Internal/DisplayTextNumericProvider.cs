/*
 * Formats numeric editor text for Android. The text is parsed with the NumericEditManager, and the
 * parsed value is rendered with NumericEditFormatter.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
#pragma warning disable CS0618
	using System;
	using DevExpress.Maui.Editors.Internal;
	using Java.Lang;

	public class DisplayTextNumericProvider : DisplayTextProvider {
		NumericEditManager manager;
		internal DisplayTextNumericProvider(NumericEditManager manager) : base() {
			this.manager = manager;
		}
		/// <summary>
		/// Null text gives an empty string. A null manager passes null as the value. format must be
		/// non-null whenever text is.
		/// </summary>
		public override ICharSequence FormatFormatted(ICharSequence format, ICharSequence text) {
			var result = string.Empty;
			if (text != null) {
				result = NumericEditFormatter.GetDisplayText(manager?.ParseValue(text.ToString()), -1, format.ToString());
			}
			return new Java.Lang.String(result);
		}
	}
}
#pragma warning restore CS0618
