/*
 * Edits a data form item with the MAUI MultilineEdit paired with the native MultilineEdit type;
 * the value travels through the Text property set in DataFormTextEditorBase.
 */
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Views;
using DevExpress.Android.Editors;
using DevExpress.Android.Editors.DataForm.Protocols;
using DevExpress.Maui.Editors.Android.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataForm.Internal {
    internal class DataFormMultilineEditor : DataFormTextEditorBase<DevExpress.Maui.Editors.MultilineEdit, DevExpress.Android.Editors.MultilineEdit> {
        public DataFormMultilineEditor(Context context, DataFormView dataForm, DataFormItem dataFormItem) : base(context, dataForm, dataFormItem) { }
    }
}
