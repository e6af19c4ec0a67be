/*
 * Extension methods that translate the data form's MAUI layout and validation values into the
 * native protocol types. Lengths in device-independent units become pixels through Android's
 * TypedValue.ApplyDimension. Validation info is copied into new native error objects, and enums
 * are mapped member by member.
 */
using System;
using DevExpress.Maui.DataForm.Internal;
using Android.Util;
using Microsoft.Maui.Controls;
using DevExpress.Android.Editors.DataForm.Protocols;
using NativeEditorType = DevExpress.Android.Editors.DataForm.Protocols.EditorType;
using NativeLayoutAlignment = DevExpress.Android.Editors.DataForm.Protocols.LayoutAlignment;

namespace DevExpress.Maui.DataForm.Internal {
    static class MetadataConverter {
        /// <summary>
        /// Scales dp to pixels by the display density; at a density of 3, a value of 16 becomes 48.
        /// </summary>
        public static float ToNativeDimensionValue(this double xfPadding, DisplayMetrics displayMetrics) {
            return TypedValue.ApplyDimension(ComplexUnitType.Dip, (float)xfPadding, displayMetrics);
        }
        public static DXSize ToNative(this Microsoft.Maui.GridLength size, double minValue, double maxValue, DisplayMetrics displayMetrics) {
            // A star length is a weight rather than a distance, so it is passed unscaled, while
            // absolute lengths are converted to pixels; at density 3, 2* stays 2 and 100 becomes
            // 300.
            float value = size.IsStar ? (float)size.Value : size.Value.ToNativeDimensionValue(displayMetrics);
            float maxValueDp = maxValue.ToNativeDimensionValue(displayMetrics);
            // An infinite maximum stays infinite after scaling, so it is mapped to int.MaxValue
            // instead of being cast; finite values and the minimum are truncated, so 10.6 px
            // becomes 10.
            int maxValueInt = float.IsInfinity(maxValueDp) ? int.MaxValue : (int)maxValueDp;
            return new DXSize(
                value,
                (int)minValue.ToNativeDimensionValue(displayMetrics),
                maxValueInt,
                size.IsStar, size.IsAuto);
        }
        /// <summary>
        /// Same conversion for DataFormItemLength, except that the auto flag is always passed as
        /// false.
        /// </summary>
        public static DXSize ToNative(this DataFormItemLength size, double minValue, double maxValue, DisplayMetrics displayMetrics) {
            float value = size.IsStar ? (float)size.Value : size.Value.ToNativeDimensionValue(displayMetrics);
            float maxValueDp = maxValue.ToNativeDimensionValue(displayMetrics);
            int maxValueInt = float.IsInfinity(maxValueDp) ? int.MaxValue : (int)maxValueDp;
            return new DXSize(
                value,
                (int)minValue.ToNativeDimensionValue(displayMetrics),
                maxValueInt,
                size.IsStar, false);
        }
        /// <summary>
        /// A null error yields a default native error; the message is copied only when it is
        /// non-empty, so ErrorText keeps its default otherwise.
        /// </summary>
        public static DataFormValueValidationError ToNative(this ErrorInfo error) {
            DataFormValueValidationError result = new DataFormValueValidationError();
            if(error == null)
                return result;
            result.HasError = error.HasError;
            if(!string.IsNullOrEmpty(error.ErrorMessage))
                result.ErrorText = error.ErrorMessage;
            return result;
        }
        /// <summary>
        /// A null input yields a default object; Errors is copied only when the list is non-empty.
        /// </summary>
        public static DataFormValuesValidationErrors ToNative(this FormErrorInfo error) {
            DataFormValuesValidationErrors result = new DataFormValuesValidationErrors();
            if(error == null)
                return result;
            result.HasErrors = error.HasErrors;
            if(error.Errors.Count != 0)
                result.Errors = error.Errors;
            return result;
        }
        /// <summary>
        /// Only the four listed alignments are mapped; any other value throws
        /// NotImplementedException with the value's name.
        /// </summary>
        public static NativeLayoutAlignment ToNative(this Microsoft.Maui.Controls.LayoutAlignment alignment) {
            switch(alignment) {
                case Microsoft.Maui.Controls.LayoutAlignment.Start:
                    return NativeLayoutAlignment.Start;
                case Microsoft.Maui.Controls.LayoutAlignment.Center:
                    return NativeLayoutAlignment.Center;
                case Microsoft.Maui.Controls.LayoutAlignment.Fill:
                    return NativeLayoutAlignment.Fill;
                case Microsoft.Maui.Controls.LayoutAlignment.End:
                    return NativeLayoutAlignment.End;
            }
            throw new NotImplementedException(alignment.ToString());
        }
        /// <summary>
        /// Only Left, Right and Top are mapped; any other position throws.
        /// </summary>
        public static EditorLabelPosition ToNative(this DataFormLabelPosition labelPosition) {
            switch(labelPosition) {
                case DataFormLabelPosition.Left:
                    return EditorLabelPosition.Left;
                case DataFormLabelPosition.Right:
                    return EditorLabelPosition.Right;
                case DataFormLabelPosition.Top:
                    return EditorLabelPosition.Top;
            }
            throw new NotImplementedException(labelPosition.ToString());
        }
        /// <summary>
        /// Unlike the other mappings, an unmapped editor type does not throw and falls back to
        /// Text.
        /// </summary>
        public static NativeEditorType ToNative(this EditorType editorType) {
            switch(editorType) {
                case EditorType.Switch:
                    return NativeEditorType.Switch;
                case EditorType.Checkbox:
                    return NativeEditorType.Checkbox;
                case EditorType.Text:
                    return NativeEditorType.Text;
                case EditorType.Time:
                    return NativeEditorType.Time;
                case EditorType.Date:
                    return NativeEditorType.Date;
                case EditorType.Picker:
                    return NativeEditorType.Picker;
                case EditorType.AutoComplete:
                    return NativeEditorType.AutoComplete;
                case EditorType.MultilineText:
                    return NativeEditorType.MultilineText;
                case EditorType.Password:
                    return NativeEditorType.Password;
                case EditorType.Currency:
                    return NativeEditorType.Currency;
                case EditorType.Custom:
                    return NativeEditorType.Custom;
                case EditorType.Numeric:
                    return NativeEditorType.Numeric;
                case EditorType.DateTime:
                    return NativeEditorType.DateTime;
                case EditorType.Percent:
                    return NativeEditorType.Percent;
                case EditorType.Mask:
                    return NativeEditorType.Mask;
                default:
                    return NativeEditorType.Text;
            }
        }
    }
}
