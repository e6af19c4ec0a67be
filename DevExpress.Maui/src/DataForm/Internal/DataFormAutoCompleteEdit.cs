/*
 * Data form editor built on AutoCompleteEdit whose value is its Text property, which it names to
 * the generic editor base.
 */
using DevExpress.Maui.Editors;
using Android.Content;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataForm.Internal {
    class DataFormAutoCompleteEdit: DataFormEditorBase<AutoCompleteEdit> {
        protected override BindableProperty EditorValueProperty { get { return AutoCompleteEditBase.TextProperty; } }

        public DataFormAutoCompleteEdit(Context context, DataFormView dataForm, DataFormItem dataFormItem)
            : base(context, dataForm, dataFormItem) {
        }
    }
}
