/*
 * Edits a numeric data form item with a NumericEdit whose Value property holds the number.
 */
using Android.Content;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Editors;

namespace DevExpress.Maui.DataForm.Internal {
    internal class DataFormNumericEditor : DataFormEditorBase<NumericEdit> {
        public DataFormNumericEditor(Context context, DataFormView dataForm, DataFormItem dataFormItem) : base(context, dataForm, dataFormItem) { }
        protected override BindableProperty EditorValueProperty { get { return NumericEdit.ValueProperty; } }
        /// <summary>
        /// Loads the item's value in decimal form from DataFormNumericItem, rather than the raw
        /// value that the base passes to the editor.
        /// </summary>
        protected override void ResetEditorValueCore() {
            var item = Item as DataFormNumericItem;
            Element.SetValue(EditorValueProperty, item.GetDecimalValue());
        }
    }
}
