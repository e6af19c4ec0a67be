/*
 * Edits a data form item with a MAUI Switch whose bool IsToggled property holds the value;
 * hosting, value transfer and cleanup all come from DataFormEditorBase.
 */
using Android.Content;
using Android.Runtime;
using DevExpress.Android.Core;
using DevExpress.Android.Editors;
using DevExpress.Android.Editors.DataForm.Protocols;
using DevExpress.Maui.Editors.Android.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataForm.Internal {
    internal class DataFormSwitchEditor : DataFormEditorBase<Microsoft.Maui.Controls.Switch> {
        protected override BindableProperty EditorValueProperty { get { return Microsoft.Maui.Controls.Switch.IsToggledProperty; } }
        public DataFormSwitchEditor(Context context, DataFormView dataForm, DataFormItem dataFormItem) : base(context, dataForm, dataFormItem) { }
    }
}
