using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors {
    public enum AutoCompleteEditTextChangeReason { UserInput, ItemSelected, ProgrammaticChange }

    // An editor that completes typed text from its items.
    public class AutoCompleteEdit : ItemsEditBase {
        static readonly BPRegistrar<AutoCompleteEdit> register = new BPRegistrar<AutoCompleteEdit>();
        public static readonly BindableProperty TextProperty = register.Create<string>(nameof(Text), null, defaultBindingMode: BindingMode.TwoWay);
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        internal Locker PropertyLocker { get; } = new Locker();
    }

    // An editor whose value is several of its items, shown as chips.
    public class TokenEdit : ComboBoxEditBase {
        public TokenEdit() {
            SelectedItems.CollectionChanged += OnSelectedItemsCollectionChanged;
        }
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();
        public InputChipGroup Chips { get; } = new InputChipGroup();
        internal Locker PropertyLocker { get; } = new Locker();
        public event EventHandler SelectedItemsChanged;
        internal void OnSelectedItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
    }

    public class AutoCompleteTokenEdit : ItemsEditBase {
        public AutoCompleteTokenEdit() {
            SelectedItems.CollectionChanged += OnSelectedItemsCollectionChanged;
        }
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();
        public InputChipGroup Chips { get; } = new InputChipGroup();
        internal Locker PropertyLocker { get; } = new Locker();
        public event EventHandler SelectedItemsChanged;
        internal void OnSelectedItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
    }
}
