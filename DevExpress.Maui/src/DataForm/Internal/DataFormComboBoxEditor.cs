/*
 * Binds a ComboBoxEdit to a data form item through its SelectedValue property and fills its items
 * from a picker data provider supplied by the native form. The provider passed to
 * SetPickerDataProvider is kept in a field, and each time the editor gains focus it is applied
 * again. The item list is therefore refreshed lazily, only when the provider reports that its
 * source was updated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using DevExpress.Android.Editors.DataForm.Protocols;
using Java.Lang;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Editors;

namespace DevExpress.Maui.DataForm.Internal {
    internal class DataFormComboBoxEditor : DataFormEditorBase<ComboBoxEdit>, IDataFormPickerItem {
        IDataFormPickerItemDataProvider pickerProvider;
        protected override BindableProperty EditorValueProperty { get { return ComboBoxEdit.SelectedValueProperty; } }
        public DataFormComboBoxEditor(Context context, DataFormView dataForm, DataFormItem dataFormItem) : base(context, dataForm, dataFormItem) {
            Element.Focused += XFEditorOnFocused;
        }

        protected void XFEditorOnFocused(object sender, FocusEventArgs e) {
            if (e.IsFocused)
                SetPickerDataProvider(pickerProvider);
        }

        public void SetPickerDataProvider(IDataFormPickerItemDataProvider pickerProvider) {
            this.pickerProvider = pickerProvider;
            if (pickerProvider == null)
                Element.ItemsSource = null;
            else {
                // If SourceUpdated returns false, or the provider's list is null, the current
                // ItemsSource is kept; only a null provider clears it.
                if (pickerProvider.SourceUpdated()) {
                    IList<Java.Lang.Object> oldItems = pickerProvider.PickerDataSource;
                    if (oldItems != null)
                        Element.ItemsSource = CollectionHelper.UnwrapElements(oldItems);
                }
            }
        }
        /// <summary>
        /// Unsubscribes the focus handler added in the constructor before the base disposes the
        /// editor.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing)
                Element.Focused -= XFEditorOnFocused;

            base.Dispose(disposing);
        }
    }
}
