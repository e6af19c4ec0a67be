/*
 * Edits a time data form item with a TimeEdit.
 */
using System;
using Android.Content;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Editors;

namespace DevExpress.Maui.DataForm.Internal {
    internal class DataFormTimeEditor : DataFormEditorBase<TimeEdit> {
        /// <summary>
        /// Chosen on each access from the item's actual property type: a DateTime property binds to
        /// Time, and any other type, such as TimeSpan, binds to TimeSpan.
        /// </summary>
        protected override BindableProperty EditorValueProperty {
            get {
                var propType = Item.GetActualPropertyType();
                if (propType == typeof(DateTime))
                    return TimeEdit.TimeProperty;
                return TimeEdit.TimeSpanProperty;
            }
        }
        public DataFormTimeEditor(Context context, DataFormView dataForm, DataFormItem dataFormItem) : base(context, dataForm, dataFormItem) { }
    }
}
