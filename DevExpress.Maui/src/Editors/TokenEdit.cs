/*
 * Relays each change to SelectedItems, whether an add, remove, replace, move or reset, as one
 * SelectedItemsChanged event. The constructor subscribes, and the collection property is get-only,
 * so the subscription lasts for the editor's life.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors {
    // An editor whose value is several of its items, shown as chips.
    public class TokenEdit : ComboBoxEditBase {
        public TokenEdit() {
            SelectedItems.CollectionChanged += OnSelectedItemsCollectionChanged;
        }
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();
        public InputChipGroup Chips { get; } = new InputChipGroup();
        public event EventHandler SelectedItemsChanged;
        /// <summary>
        /// The event carries no details of the change; handlers read SelectedItems for the new
        /// state.
        /// </summary>
        internal void OnSelectedItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
    }
}
