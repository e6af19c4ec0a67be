/*
 * Converts a value coming from the native data form into a managed value of the property's type.
 */
using System;
using Java.Lang;
using DevExpress.Maui.Editors.Android.Internal;
namespace DevExpress.Maui.DataForm.Internal {
    public class ValueConverter {
        public static object ConvertFromNative(Type columnType, Java.Lang.Object value) {
            // A wrapped managed object is returned as is, whatever columnType says.
            CSObjectWrapper wrapper = value as CSObjectWrapper;
            if(wrapper != null)
                return wrapper.Item;
            // Guid and enum columns are parsed from the value's string; if parsing fails, they
            // fall through to the general conversion below.
            if(columnType == typeof(Guid)) {
                Guid guidValue;
                if(Guid.TryParse(value?.ToString(), out guidValue))
                    return guidValue;
            }
            if(columnType != null && columnType.IsEnum) {
                object enumValue;
                if(System.Enum.TryParse(columnType, value?.ToString(), out enumValue))
                    return enumValue;
            }
            var str = value?.ToString();
            // Convert.ChangeType handles the other types; if it throws, for example for "abc" to
            // int or when columnType is null, the plain string is returned instead.
            try {
                return Convert.ChangeType(str, columnType);
            } catch {
            }
            return str;
        }
    }
}
