/*
 * Lets a handler replace the display text for a filter value. Set fills in the field, value and
 * default text, and only DisplayText is writable from outside.
 */
namespace DevExpress.Maui.Editors {
	using System;

	public class FilterElementCustomDisplayTextEventArgs : EventArgs {
		public string FieldName { get; private set; }
		public object Value { get; private set; }
		public string DisplayText { get; set; }
		internal FilterElementCustomDisplayTextEventArgs() {
		}
		internal void Set(string fieldName, object value, string displayText) {
			FieldName = fieldName;
			Value = value;
			DisplayText = displayText;
		}
	}
}
