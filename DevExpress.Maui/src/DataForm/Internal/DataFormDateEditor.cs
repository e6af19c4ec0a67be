/*
 * Edits a data form item with a DateEdit, reading and writing the value through the Date property;
 * hosting and cleanup come from DataFormEditorBase.
 */
using Android.Content;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Editors;

namespace DevExpress.Maui.DataForm.Internal {
    internal class DataFormDateEditor : DataFormEditorBase<DateEdit> {
        protected override BindableProperty EditorValueProperty { get { return DateEdit.DateProperty; } }
        public DataFormDateEditor(Context context, DataFormView dataForm, DataFormItem dataFormItem) : base(context, dataForm, dataFormItem) { }
    }
}
