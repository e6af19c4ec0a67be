/*
 * Edits a data form item with the MAUI PasswordEdit paired with the native PasswordEdit; the
 * aliases keep the two same-named types apart, and Text carries the value.
 */
using Android.Content;
using Android.Runtime;
using Android.Text;
using DevExpress.Android.Editors;
using DevExpress.Android.Editors.DataForm.Protocols;
using DevExpress.Maui.Editors.Android.Internal;
using Microsoft.Maui.Controls;
using XFPasswordEdit = DevExpress.Maui.Editors.PasswordEdit;
using AndroidPasswordEdit = DevExpress.Android.Editors.PasswordEdit;

namespace DevExpress.Maui.DataForm.Internal {
    internal class DataFormPasswordEditor : DataFormTextEditorBase<XFPasswordEdit, AndroidPasswordEdit> {
        public DataFormPasswordEditor(Context context, DataFormView dataForm, DataFormItem dataFormItem) : base(context, dataForm, dataFormItem) { }
    }
}
