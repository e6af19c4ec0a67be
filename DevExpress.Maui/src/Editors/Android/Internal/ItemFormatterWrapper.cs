/*
 * Lets the Android combo box format items by unwrapping each CSObjectWrapper and passing its C#
 * item to the ItemFormatter. Any other object, or null, formats as null.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
	using System;
	using DevExpress.Android.Editors;
	using DevExpress.Maui.Editors.Internal;
	using Java.Lang;
	using Object = Java.Lang.Object;

	class ItemFormatterWrapper : Object, ComboBoxEdit.IFormatter {
		readonly ItemFormatter formatter;
		public ItemFormatterWrapper(DevExpress.Maui.Editors.Internal.ItemFormatter formatter) {
			this.formatter = formatter;
		}
		public string Format(Object jitem) {
			var wrapper = jitem as CSObjectWrapper;
			if (wrapper == null) return null;
			return formatter.Format(wrapper.Item);
		}
	}
}
