/*
 * Shared base for text-like editors: TXFEditor is the hosted MAUI editor and TAView only
 * constrains which native text editor type it is paired with. The value is read and written
 * through TextEditBase.Text.
 */
using Android.Content;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Editors;
using DevExpress.Maui.Editors.Android.Internal;

namespace DevExpress.Maui.DataForm.Internal {
    internal abstract class DataFormTextEditorBase<TXFEditor, TAView> : DataFormEditorBase<TXFEditor>
    where TXFEditor : TextEditBase
    where TAView : DevExpress.Android.Editors.TextEditBase {
        protected override BindableProperty EditorValueProperty { get { return TextEditBase.TextProperty; } }
        public DataFormTextEditorBase(Context context, DataFormView dataForm, DataFormItem dataFormItem) : base(context, dataForm, dataFormItem) { }
    }
}
