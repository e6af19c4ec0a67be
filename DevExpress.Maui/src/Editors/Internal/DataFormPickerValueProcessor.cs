/*
 * Converts between picker native values and combo-box item values through item indexes.
 */
using DevExpress.Maui.DataForm;

namespace DevExpress.Maui.Editors.Internal {
    class DataFormPickerValueProcessor {
        public static object GetValueByIndex<TNativeObject>(TNativeObject nativeValue, DataFormComboBoxItem item) {
            // Null, non-numeric or negative values give null; a native value with text "3" returns
            // item.GetValueByIndex(3).
            if (nativeValue != null && int.TryParse(nativeValue.ToString(), out int i) && i >= 0) {
                return item.GetValueByIndex(i);
            }
            return null;
        }

        public static int GetIndexByValue(object value, DataFormComboBoxItem item) {
            return item.GetIndexByValue(value);
        }
    }
}
