/*
 * A text editor used for masked, percent and currency fields; it adds nothing beyond passing the
 * creator's keyboard to DataFormTextEditor's keyboard-taking constructor.
 */
using Android.Content;
using Android.Runtime;
using DevExpress.Android.Editors;
using DevExpress.Android.Editors.DataForm.Protocols;
using DevExpress.Maui.Editors.Android.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataForm.Internal {
    internal class DataFormMaskedEditor : DataFormTextEditor {
        public DataFormMaskedEditor(Context context, DataFormView dataForm, Microsoft.Maui.Keyboard keyboard, DataFormItem dataFormItem) : base(context, dataForm, keyboard, dataFormItem) {
        }
    }
}
