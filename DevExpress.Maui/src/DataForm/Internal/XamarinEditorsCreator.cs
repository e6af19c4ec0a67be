/*
 * Factory that the native data form calls to build each editor. It looks up the MAUI DataFormItem
 * by group and editor id, then picks an editor class from the native editor kind.
 */
using Android.Content;
using DevExpress.Android.Editors.DataForm.Protocols;

namespace DevExpress.Maui.DataForm.Internal {
    using EditorType = DevExpress.Android.Editors.DataForm.Protocols.EditorType;

    internal class XamarinEditorsCreator : DataFormEditorFactory {
        readonly DataFormView xfDataForm;
        public XamarinEditorsCreator(DataFormView dataForm) {
            xfDataForm = dataForm;
        }
        public override DXDataFormEditorItem Create(Context context, EditorType kind, int groupId, int editorId) {
            DataFormItem item = xfDataForm.GetItem(groupId, editorId);
            if (kind == EditorType.Text) return new DataFormTextEditor(context, xfDataForm, item);
            if (kind == EditorType.Password) return new DataFormPasswordEditor(context, xfDataForm, item);
            if (kind == EditorType.MultilineText) return new DataFormMultilineEditor(context, xfDataForm, item);
            if (kind == EditorType.Date) return new DataFormDateEditor(context, xfDataForm, item);
            if (kind == EditorType.Time) return new DataFormTimeEditor(context, xfDataForm, item);
            if (kind == EditorType.Numeric) return new DataFormNumericEditor(context, xfDataForm, item);
            // Percent and currency get a masked editor with a numeric keyboard and Mask gets the
            // default one; in both cases the keyboard applies only if the inner editor has none.
            if (kind == EditorType.Percent || kind == EditorType.Currency) return new DataFormMaskedEditor(context, xfDataForm, Microsoft.Maui.Keyboard.Numeric, item);
            if (kind == EditorType.Mask) return new DataFormMaskedEditor(context, xfDataForm, Microsoft.Maui.Keyboard.Default, item);
            if (kind == EditorType.Switch) return new DataFormSwitchEditor(context, xfDataForm, item);
            if (kind == EditorType.Checkbox) return new DataFormCheckBoxEditor(context, xfDataForm, item);
            if (kind == EditorType.Picker) return new DataFormComboBoxEditor(context, xfDataForm, item);
            if (kind == EditorType.AutoComplete) return new DataFormAutoCompleteEdit(context, xfDataForm, item);
            // Every kind not listed above, including Custom and DateTime, gets the custom-view
            // editor.
            return new DataFormCustomViewEditor(context, xfDataForm, item);
        }
    }
}
