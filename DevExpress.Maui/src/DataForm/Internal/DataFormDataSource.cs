/*
 * Connects the form to its native counterpart. INativeDataForm is what the native form exposes.
 * DataFormDataSource reads the form's Groups list live by index or name and answers null, 0 or -1
 * where nothing matches. DataFormBridge listens to the form's property changes and forwards each
 * to the matching native update.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataForm.Internal {
    // What the Android form is told and asked by the virtual view.
    interface INativeDataForm {
        CommitMode CommitMode { get; set; }
        CommitMode ValidationMode { get; set; }
        void ResetValue(string propertyName);
        bool Validate(string propertyName);
        bool Validate();
        void Commit(string propertyName);
        void Commit();
        void UpdateBackground(Microsoft.Maui.Graphics.Color color);
        void UpdateGroup(string groupName);
        void UpdateAllGroups();
        void UpdateAllEditors();
        void ViewsStructureChanged();
        void ViewsStructureChanged(string groupName);
        void UpdateEditor(string propertyName);
        object GetValue(string propertyName);
    }

    // The form's groups and their items, by index as the Android form asks for them.
    class DataFormDataSource {
        /// <summary>
        /// Reads Groups live on every call rather than copying it, so answers follow the latest
        /// regroup.
        /// </summary>
        readonly DataFormView dataForm;
        public DataFormDataSource(DataFormView dataForm) { this.dataForm = dataForm; }
        public IList<DataFormGroup> GetGroups() => dataForm.Groups;
        /// <summary>
        /// An out-of-range index gives null rather than throwing.
        /// </summary>
        public DataFormGroup GetGroup(int groupIndex) => groupIndex >= 0 && groupIndex < dataForm.Groups.Count ? dataForm.Groups[groupIndex] : null;
        public int GetGroupIndex(string groupName) => dataForm.Groups.FindIndex(g => g.GroupName == groupName);
        public IList<DataFormItem> GetGroupItems(string groupName) => dataForm.Groups.FirstOrDefault(g => g.GroupName == groupName)?.Items;
        /// <summary>
        /// An unknown group has size 0.
        /// </summary>
        public int GetGroupSize(string groupName) => GetGroupItems(groupName)?.Count ?? 0;
        public DataFormItem GetGroupItem(string groupName, int index) {
            var items = GetGroupItems(groupName);
            return items != null && index >= 0 && index < items.Count ? items[index] : null;
        }
        /// <summary>
        /// A bad group index passes a null name on, and the result is null.
        /// </summary>
        public DataFormItem GetItem(int groupIndex, int index) => GetGroupItem(GetGroup(groupIndex)?.GroupName, index);
        // An item shares its row with the next item of its group when both name the same RowOrder.
        public bool IsLastItemInLine(DataFormItem item) {
            var items = GetGroupItems(item.GroupName ?? string.Empty);
            int index = items?.IndexOf(item) ?? -1;
            // For RowOrder values [1, 1, 2], the first item sees 1 next and is not last in its
            // line, while the second sees 2 and is. A negative RowOrder, the last item, or an item
            // not found in its group always ends its line.
            return index < 0 || index == items.Count - 1 || item.RowOrder < 0 || items[index + 1].RowOrder != item.RowOrder;
        }
    }

    // Tells the Android form of the virtual view's changes.
    class DataFormBridge {
        readonly INativeDataForm nativeForm;
        readonly DataFormView dataForm;
        public DataFormBridge(INativeDataForm nativeForm, DataFormDataSource dataSource, DataFormView dataForm) {
            this.nativeForm = nativeForm;
            this.dataForm = dataForm;
            dataForm.PropertyChanged += OnPropertyChanged;
        }
        /// <summary>
        /// A null background leaves the native background as it was.
        /// </summary>
        public void UpdateAll() {
            nativeForm.CommitMode = dataForm.CommitMode;
            nativeForm.ValidationMode = dataForm.ValidationMode;
            if(dataForm.BackgroundColor != null)
                nativeForm.UpdateBackground(dataForm.BackgroundColor);
        }
        /// <summary>
        /// Mode and background changes resend all three values; group-header settings refresh
        /// groups; data, read-only and label settings refresh editors. Any other property is
        /// ignored.
        /// </summary>
        void OnPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if(e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName || e.PropertyName == nameof(DataFormView.CommitMode) || e.PropertyName == nameof(DataFormView.ValidationMode))
                UpdateAll();
            else if(e.PropertyName == nameof(DataFormView.AllowCollapseGroups) || e.PropertyName == nameof(DataFormView.IsGroupHeaderVisible))
                nativeForm.UpdateAllGroups();
            else if(e.PropertyName == nameof(DataFormView.DataObject) || e.PropertyName == nameof(DataFormView.IsReadOnly)
                || e.PropertyName == nameof(DataFormView.EditorLabelColor) || e.PropertyName == nameof(DataFormView.IsEditorLabelVisible))
                nativeForm.UpdateAllEditors();
        }
    }
}
