/*
 * Edits a data form item with the MAUI TextEdit paired with the native TextEdit, and carries the
 * value through the Text property. The second constructor also takes a keyboard, which it applies
 * only when the inner editor has none. A keyboard already set on the editor is therefore kept.
 */
using Android.Content;
using Android.Runtime;
using Android.Widget;
using DevExpress.Android.Editors;
using DevExpress.Android.Editors.DataForm.Protocols;
using DevExpress.Maui.Editors.Android.Internal;
using Microsoft.Maui.Controls;
using XFTextEdit = DevExpress.Maui.Editors.TextEdit;
using AndroidTextEdit = DevExpress.Android.Editors.TextEdit;

namespace DevExpress.Maui.DataForm.Internal {
    internal class DataFormTextEditor : DataFormTextEditorBase<XFTextEdit, AndroidTextEdit> {
        public DataFormTextEditor(Context context, DataFormView dataForm, DataFormItem dataFormItem) : base(context, dataForm, dataFormItem) { }
        public DataFormTextEditor(Context context, DataFormView dataForm, Microsoft.Maui.Keyboard keyboard, DataFormItem dataFormItem) : base(context, dataForm, dataFormItem) {
            if (Element.Keyboard == null)
                Element.Keyboard = keyboard;
        }
        protected override BindableProperty EditorValueProperty { get { return DevExpress.Maui.Editors.TextEditBase.TextProperty; } }
    }
}
