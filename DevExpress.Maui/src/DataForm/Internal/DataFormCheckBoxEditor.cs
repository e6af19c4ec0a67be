/*
 * Data form editor built on CheckEdit whose value is the IsChecked property, which it names to the
 * generic editor base.
 */
using DevExpress.Maui.Editors;
using Android.Content;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataForm.Internal {
    class DataFormCheckBoxEditor : DataFormEditorBase<CheckEdit> {
        public DataFormCheckBoxEditor(Context context, DataFormView dataForm, DataFormItem dataFormItem)
            : base(context, dataForm, dataFormItem) {
        }
        protected override BindableProperty EditorValueProperty { get { return CheckEdit.IsCheckedProperty; } }
    }
}
