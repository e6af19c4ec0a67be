/*
 * Defines an items editor that keeps SelectedItem, SelectedIndex and SelectedValue in step over
 * ItemsSource, a combo box whose typed filter text narrows its drop-down list, and the helpers
 * they use. Items flow one way: CollectionWrapper copies ItemsSource, its list feeds a
 * DXCollectionView made on first need, and ComboBoxDataProvider swaps that view's items for a
 * filtered copy. Selection flows back: a tap sets SelectedItem, which recomputes the index, copies
 * itself to SelectedValue, updates the view and raises SelectionChanged.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public enum DropDownShowMode { DropDown, Page, Popup, BottomSheet }

    /// <summary>
    /// Resolved values for the drop-down: each reads the editor's property at call time and falls
    /// back to a default when it is null.
    /// </summary>
    public class ItemsEditBaseActualAppearance : EditBaseActualAppearance, IPickerContainerActualAppearance {
        internal ItemsEditBaseActualAppearance(ItemsEditBase owner) : base(owner) { }
        ItemsEditBase Edit => (ItemsEditBase)owner;
        public Color DropDownBackgroundColor => Edit.DropDownBackgroundColor ?? Colors.White;
        /// <summary>
        /// Only ComboBoxEditBase has a drop-down icon color; other editors, and combo boxes that
        /// leave it unset, use IconColor.
        /// </summary>
        public Color DropDownIconColor => (Edit as ComboBoxEditBase)?.DropDownIconColor ?? IconColor;
        /// <summary>
        /// Fixed padding of 16 left and right and 12 top and bottom.
        /// </summary>
        public Thickness PickerItemPadding => new Thickness(16, 12);
        public Color PickerItemTextColor => TextColor;
        public double PickerItemFontSize => TextFontSize;
        public Color PickerSelectedItemBackgroundColor => Edit.DropDownSelectedItemBackgroundColor ?? Color.FromArgb("#1F6750A4");
        public Color PickerSelectedItemTextColor => Edit.DropDownSelectedItemTextColor ?? TextColor;
    }

    // An editor over a list of items: SelectedItem and SelectedIndex follow each other; SelectionChanged tells each change.
    public abstract class ItemsEditBase : EditBase {
        static readonly BPRegistrar<ItemsEditBase> register = new BPRegistrar<ItemsEditBase>();
        public static readonly BindableProperty ItemsSourceProperty = register.Create<IEnumerable>(nameof(ItemsSource), null, (x, _, _) => x.OnItemsSourceChanged());
        public static readonly BindableProperty ItemTemplateProperty = register.Create<DataTemplate>(nameof(ItemTemplate), null);
        public static readonly BindableProperty SelectedItemProperty = register.Create<object>(nameof(SelectedItem), null, (x, _, _) => x.OnSelectedItemChanged(), defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// Setting SelectedValue sets SelectedItem to the same object; OnSelectedItemChanged then
        /// writes it back to SelectedValue, which already holds it, so MAUI raises no second change
        /// and the round trip stops.
        /// </summary>
        public static readonly BindableProperty SelectedValueProperty = register.Create<object>(nameof(SelectedValue), null, (x, _, n) => x.SelectedItem = n, defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// -1 stands for no selection, the same value SyncIndexFromItem writes when there is no
        /// source or no item.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty = register.Create(nameof(SelectedIndex), -1, (x, _, nv) => x.OnSelectedIndexChanged(nv), defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty DropDownBackgroundColorProperty = register.Create<Color>(nameof(DropDownBackgroundColor), null);
        public static readonly BindableProperty DropDownSelectedItemBackgroundColorProperty = register.Create<Color>(nameof(DropDownSelectedItemBackgroundColor), null);
        public static readonly BindableProperty DropDownSelectedItemTextColorProperty = register.Create<Color>(nameof(DropDownSelectedItemTextColor), null);
        public static readonly BindableProperty DropDownItemFontSizeProperty = register.Create(nameof(DropDownItemFontSize), -1d);
        public static readonly BindableProperty DropDownItemFontAttributesProperty = register.Create(nameof(DropDownItemFontAttributes), FontAttributes.None);
        public static readonly BindableProperty DropDownItemFontFamilyProperty = register.Create<string>(nameof(DropDownItemFontFamily), null);
        public static readonly BindableProperty DropDownItemPaddingProperty = register.Create(nameof(DropDownItemPadding), new Thickness(16, 12));
        /// <summary>
        /// True while SyncIndexFromItem writes SelectedIndex, so the index callback does not turn
        /// around and set SelectedItem, and a nested resync does nothing.
        /// </summary>
        bool syncing;
        CollectionWrapper collectionWrapper;
        public static readonly BindableProperty KeepFocusOnItemSelectionProperty = register.Create(nameof(KeepFocusOnItemSelection), false);
        public static readonly BindableProperty IsSpellCheckEnabledProperty = register.Create(nameof(IsSpellCheckEnabled), true);
        public static readonly BindableProperty IsDropDownOpenProperty = register.Create(nameof(IsDropDownOpen), false, defaultBindingMode: BindingMode.TwoWay);

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public object SelectedValue { get => GetValue(SelectedValueProperty); set => SetValue(SelectedValueProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public Color DropDownBackgroundColor { get => (Color)GetValue(DropDownBackgroundColorProperty); set => SetValue(DropDownBackgroundColorProperty, value); }
        public Color DropDownSelectedItemBackgroundColor { get => (Color)GetValue(DropDownSelectedItemBackgroundColorProperty); set => SetValue(DropDownSelectedItemBackgroundColorProperty, value); }
        public Color DropDownSelectedItemTextColor { get => (Color)GetValue(DropDownSelectedItemTextColorProperty); set => SetValue(DropDownSelectedItemTextColorProperty, value); }

        public double DropDownItemFontSize { get => (double)GetValue(DropDownItemFontSizeProperty); set => SetValue(DropDownItemFontSizeProperty, value); }
        public FontAttributes DropDownItemFontAttributes { get => (FontAttributes)GetValue(DropDownItemFontAttributesProperty); set => SetValue(DropDownItemFontAttributesProperty, value); }
        public string DropDownItemFontFamily { get => (string)GetValue(DropDownItemFontFamilyProperty); set => SetValue(DropDownItemFontFamilyProperty, value); }
        public Thickness DropDownItemPadding { get => (Thickness)GetValue(DropDownItemPaddingProperty); set => SetValue(DropDownItemPaddingProperty, value); }
        public bool KeepFocusOnItemSelection { get => (bool)GetValue(KeepFocusOnItemSelectionProperty); set => SetValue(KeepFocusOnItemSelectionProperty, value); }
        public bool IsSpellCheckEnabled { get => (bool)GetValue(IsSpellCheckEnabledProperty); set => SetValue(IsSpellCheckEnabledProperty, value); }
        public bool IsDropDownOpen { get => (bool)GetValue(IsDropDownOpenProperty); set => SetValue(IsDropDownOpenProperty, value); }
        public new ItemsEditBaseActualAppearance ActualAppearance => (ItemsEditBaseActualAppearance)base.ActualAppearance;
        protected override EditBaseActualAppearance CreateActualAppearance() => new ItemsEditBaseActualAppearance(this);
        internal ItemFormatter ItemFormatter { get; } = new ItemFormatter();
        internal Locker PropertyLocker { get; } = new Locker();
        /// <summary>
        /// Created on first read from the ItemsSource current then; after that,
        /// OnItemsSourceChanged replaces its contents through SetSource. Until then no wrapper
        /// exists and source changes have nothing to update.
        /// </summary>
        internal CollectionWrapper CollectionWrapper => collectionWrapper ??= new CollectionWrapper(ItemsSource);
        /// <summary>
        /// Null until EnsureCollectionView runs; every member here that touches it checks for null
        /// first.
        /// </summary>
        internal DXCollectionView CollectionView { get; private set; }

        public event EventHandler SelectionChanged;

        // The list the drop-down shows: a tap on an item selects it.
        internal void EnsureCollectionView() {
            // Runs once; later calls keep the existing view, its handler and its settings.
            if(CollectionView != null) return;
            // The view starts from the wrapper's full list and the editor's current selection.
            CollectionView = new DXCollectionView { SelectionMode = SelectionMode.Single, ItemsSource = CollectionWrapper.Collection, SelectedItem = SelectedItem };
            CollectionView.SelectionChanged += (_, _) => {
                // A null selection in the view is ignored, so clearing the view's selection leaves
                // the editor's selection as it is.
                if(CollectionView.SelectedItem != null) SelectedItem = CollectionView.SelectedItem;
            };
            UpdateCollectionViewItemTemplate(false);
            UpdateCollectionViewAppearance();
        }
        internal void EnsureSelectionVisible() => CollectionView?.ScrollTo(SelectedIndex);
        internal void UpdateCollectionViewItemTemplate(bool force) {
            if(CollectionView != null) CollectionView.ItemTemplate = ItemTemplate;
        }
        internal void UpdateCollectionViewAppearance() {
            if(CollectionView == null) return;
            // Plain assignments, not bindings: a later color change on the editor reaches the view
            // only when this runs again.
            CollectionView.BackgroundColor = ActualAppearance.DropDownBackgroundColor;
            CollectionView.SelectedItemAppearance.BackgroundColor = ActualAppearance.PickerSelectedItemBackgroundColor;
            CollectionView.SelectedItemAppearance.TextColor = ActualAppearance.PickerSelectedItemTextColor;
        }

        /// <summary>
        /// The wrapper is refreshed only if it exists, and the view gets the new list; the index is
        /// recomputed because the selected item may now sit elsewhere or be missing. With new
        /// source [x, y] and SelectedItem y the index becomes 1; if y is gone it becomes -1 while
        /// SelectedItem keeps y.
        /// </summary>
        void OnItemsSourceChanged() {
            collectionWrapper?.SetSource(ItemsSource);
            if(CollectionView != null) CollectionView.ItemsSource = CollectionWrapper.Collection;
            SyncIndexFromItem();
        }
        /// <summary>
        /// Order: index, then SelectedValue, then the view, then SelectionChanged, so handlers see
        /// all three already in step.
        /// </summary>
        void OnSelectedItemChanged() {
            SyncIndexFromItem();
            SelectedValue = SelectedItem;
            if(CollectionView != null) CollectionView.SelectedItem = SelectedItem;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
        void SyncIndexFromItem() {
            if(syncing) return;
            syncing = true;
            // IndexOf finds the first equal item, so with a source of [x, y, x] and SelectedItem x
            // the index is 0; a null source or null item gives -1.
            var items = ItemsSource?.Cast<object>().ToList();
            SelectedIndex = items == null || SelectedItem == null ? -1 : items.IndexOf(SelectedItem);
            syncing = false;
        }
        void OnSelectedIndexChanged(int index) {
            // Ignored while SyncIndexFromItem writes the index. Otherwise the index picks the
            // item, and any index outside 0 to Count-1 clears SelectedItem: with three items, 5
            // gives null and the resync sets the index back to -1. Setting SelectedItem runs the
            // resync, so with [x, y, x] index 2 ends up as 0.
            if(syncing) return;
            var items = ItemsSource?.Cast<object>().ToList();
            SelectedItem = items != null && index >= 0 && index < items.Count ? items[index] : null;
        }
    }

    // A drop-down editor whose list may be filtered by the typed text, and shown in a page, popup or bottom sheet.
    public abstract class ComboBoxEditBase : ItemsEditBase {
        static readonly BPRegistrar<ComboBoxEditBase> register = new BPRegistrar<ComboBoxEditBase>();
        public static readonly BindableProperty IsFilterEnabledProperty = register.Create(nameof(IsFilterEnabled), false);
        public static readonly BindableProperty IsDropDownIconVisibleProperty = register.Create(nameof(IsDropDownIconVisible), true);
        public static readonly BindableProperty DropDownIconProperty = register.Create<ImageSource>(nameof(DropDownIcon), null, (x, _, _) => x.RaiseIconPropertyChanged(IconType.DropDown, nameof(DropDownIcon)));
        public static readonly BindableProperty DropDownIconColorProperty = register.Create<Color>(nameof(DropDownIconColor), null);
        /// <summary>
        /// Two-way, so the filter editor bound to it and outside bindings both drive the filtering
        /// in OnFilterTextChanged.
        /// </summary>
        public static readonly BindableProperty FilterTextProperty = register.Create<string>(nameof(FilterText), null, (x, _, n) => x.OnFilterTextChanged(n), defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty PickerShowModeProperty = register.Create(nameof(PickerShowMode), DropDownShowMode.DropDown);

        protected ComboBoxEditBase() {
            // Made here so OnFilterTextChanged always has a provider, even before the drop-down
            // list exists.
            DataProvider = new ComboBoxDataProvider(this);
        }
        public bool IsFilterEnabled { get => (bool)GetValue(IsFilterEnabledProperty); set => SetValue(IsFilterEnabledProperty, value); }
        public bool IsDropDownIconVisible { get => (bool)GetValue(IsDropDownIconVisibleProperty); set => SetValue(IsDropDownIconVisibleProperty, value); }
        public ImageSource DropDownIcon { get => (ImageSource)GetValue(DropDownIconProperty); set => SetValue(DropDownIconProperty, value); }
        public Color DropDownIconColor { get => (Color)GetValue(DropDownIconColorProperty); set => SetValue(DropDownIconColorProperty, value); }
        public string FilterText { get => (string)GetValue(FilterTextProperty); set => SetValue(FilterTextProperty, value); }
        public DropDownShowMode PickerShowMode { get => (DropDownShowMode)GetValue(PickerShowModeProperty); set => SetValue(PickerShowModeProperty, value); }
        internal ComboBoxDataProvider DataProvider { get; }
        internal bool ActualIsFilterEnabled => IsFilterEnabled;
        internal PickerShowMode? ActualContentDisplayMode => PickerShowMode.ToPickerShowMode();
        internal TextEdit FilterTextEditor { get; private set; }
        internal ImageSource GetDropDownIcon() => DropDownIcon;

        public event EventHandler ItemFormatterChanged;
        public event EventHandler<FilterTextChangedEventArgs> FilterTextChanged;
        public event EventHandler<PickerShowingEventArgs> PickerShowing;

        internal void EnsureFilterTextEditor() {
            if(FilterTextEditor != null) return;
            // Created once, with this combo box as its binding context and its Text bound two-way
            // to FilterText, so typing in it sets FilterText and refilters the list.
            FilterTextEditor = new TextEdit { BindingContext = this };
            FilterTextEditor.SetBinding(TextEditBase.TextProperty, new Binding(nameof(FilterText), BindingMode.TwoWay));
        }
        void OnFilterTextChanged(string text) {
            // The list is filtered before FilterTextChanged fires, so handlers already see the
            // narrowed list.
            DataProvider.ApplyFilterText(text);
            FilterTextChanged?.Invoke(this, new FilterTextChangedEventArgs(text));
        }
        internal bool RaisePickerShowing(PickerShowMode mode, object container) {
            // Returns false when a handler set Cancel, and true otherwise, including when there
            // are no handlers.
            var args = new PickerShowingEventArgs(mode, container);
            PickerShowing?.Invoke(this, args);
            return !args.Cancel;
        }
    }

    public class ComboBoxEdit : ComboBoxEditBase {
        static readonly BPRegistrar<ComboBoxEdit> register = new BPRegistrar<ComboBoxEdit>();
        public static readonly BindableProperty HasEmptyItemProperty = register.Create(nameof(HasEmptyItem), false);
        public static readonly BindableProperty DisplayItemTemplateProperty = register.Create<DataTemplate>(nameof(DisplayItemTemplate), null);
        public static readonly BindableProperty UseItemTemplateAsDisplayItemTemplateProperty = register.Create(nameof(UseItemTemplateAsDisplayItemTemplate), false);
        public bool HasEmptyItem { get => (bool)GetValue(HasEmptyItemProperty); set => SetValue(HasEmptyItemProperty, value); }
        public DataTemplate DisplayItemTemplate { get => (DataTemplate)GetValue(DisplayItemTemplateProperty); set => SetValue(DisplayItemTemplateProperty, value); }
        public bool UseItemTemplateAsDisplayItemTemplate { get => (bool)GetValue(UseItemTemplateAsDisplayItemTemplateProperty); set => SetValue(UseItemTemplateAsDisplayItemTemplateProperty, value); }
        /// <summary>
        /// Template for the shown value: DisplayItemTemplate if set; else ItemTemplate when
        /// UseItemTemplateAsDisplayItemTemplate is true; else null. With no DisplayItemTemplate and
        /// the flag false, the result is null and IsCustomEditorTemplateDependentOnData returns
        /// false.
        /// </summary>
        internal DataTemplate GetActualCustomInternalEditorTemplate() => DisplayItemTemplate ?? (UseItemTemplateAsDisplayItemTemplate ? ItemTemplate : null);
        internal bool IsCustomEditorTemplateDependentOnData() => GetActualCustomInternalEditorTemplate() != null;
    }
}

namespace DevExpress.Maui.Editors.Internal {
    // An item's text as the editor shows it.
    class ItemFormatter {
        /// <summary>
        /// A null item gives null text; any other item gives its ToString.
        /// </summary>
        public string Format(object item) => item?.ToString();
        public event EventHandler MemberNameChanged;
    }

    // The look of an editor's drop-down items, as its item views bind it.
    public class DropDownItemAppearance {
        readonly ItemsEditBase owner;
        internal DropDownItemAppearance(ItemsEditBase owner) { this.owner = owner; }
        /// <summary>
        /// Each property reads the owner's appearance on every access, so it reflects current
        /// values; font attributes are always None.
        /// </summary>
        public Color DropDownBackgroundColor => owner.ActualAppearance.DropDownBackgroundColor;
        public Color DropDownItemTextColor => owner.ActualAppearance.PickerItemTextColor;
        public double DropDownItemFontSize => owner.ActualAppearance.PickerItemFontSize;
        public FontAttributes DropDownItemFontAttributes => FontAttributes.None;
        public string DropDownItemFontFamily => owner.TextFontFamily;
        public Thickness DropDownItemPadding => owner.ActualAppearance.PickerItemPadding;
    }

    // A drop-down item's view: its editor's look (Appearance) and item formatter.
    public class DropDownItemViewBase : ContentView {
        public static readonly BindableProperty AppearanceProperty = BindableProperty.Create(nameof(Appearance), typeof(DropDownItemAppearance), typeof(DropDownItemViewBase));
        /// <summary>
        /// Typed object; DisplayNameConverter uses it only when it holds an ItemFormatter. Derived
        /// views react to a new formatter by overriding OnItemFormatterChanged.
        /// </summary>
        public static readonly BindableProperty ItemFormatterProperty = BindableProperty.Create(nameof(ItemFormatter), typeof(object), typeof(DropDownItemViewBase),
            propertyChanged: (b, _, n) => ((DropDownItemViewBase)b).OnItemFormatterChanged(n));
        public DropDownItemAppearance Appearance { get => (DropDownItemAppearance)GetValue(AppearanceProperty); set => SetValue(AppearanceProperty, value); }
        public object ItemFormatter { get => GetValue(ItemFormatterProperty); set => SetValue(ItemFormatterProperty, value); }
        protected virtual void OnItemFormatterChanged(object newValue) { }
    }

    // An item's text through its item view's formatter.
    public class DisplayNameConverter : IValueConverter {
        public DropDownItemViewBase FormatterOwner { get; set; }
        /// <summary>
        /// Uses the owner's formatter when the owner exists and holds an ItemFormatter; otherwise,
        /// or when it returns null, falls back to ToString, and a null item gives null.
        /// </summary>
        public static string Convert(object item, DropDownItemViewBase owner) => (owner?.ItemFormatter as ItemFormatter)?.Format(item) ?? item?.ToString();
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => Convert(value, FormatterOwner);
        /// <summary>
        /// Passes the text back as is, with no lookup of the matching item.
        /// </summary>
        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => value;
    }

    // The items of an items editor as its list shows them.
    // The editor's items as a list; a new items source replaces them and tells CollectionChanged.
    class CollectionWrapper {
        /// <summary>
        /// The source is copied into a new list, so later changes inside the source are not seen
        /// until SetSource; a null source gives an empty list.
        /// </summary>
        public CollectionWrapper(IEnumerable source) { Collection = ToList(source); }
        public System.Collections.Generic.IList<object> Collection { get; private set; }
        public int Count => Collection.Count;
        public object this[int index] => Collection[index];
        public int IndexOf(object item) => Collection.IndexOf(item);
        public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged;
        /// <summary>
        /// Reset is the only change kind raised here, so a listener learns only that the whole list
        /// changed.
        /// </summary>
        public void SetSource(IEnumerable source) {
            Collection = ToList(source);
            CollectionChanged?.Invoke(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }
        static System.Collections.Generic.IList<object> ToList(IEnumerable source) => source?.Cast<object>().ToList() ?? new System.Collections.Generic.List<object>();
    }

    // Filters a combo box's list by the typed text (items whose text contains it, in any case).
    class ComboBoxDataProvider {
        readonly ComboBoxEditBase owner;
        public ComboBoxDataProvider(ComboBoxEditBase owner) { this.owner = owner; }
        public void ApplyFilterText(string text) {
            // Nothing to filter until the drop-down list exists.
            if(owner.CollectionView == null) return;
            // Always filters the wrapper's full list, never the previous result, so deleting
            // characters widens the list again. Empty or null text restores the full list;
            // otherwise matching uses the current culture and drops items whose formatted text is
            // null. Items Apple, banana and Cherry with AN leave only banana.
            var items = owner.CollectionWrapper.Collection;
            owner.CollectionView.ItemsSource = string.IsNullOrEmpty(text) ? items
                : items.Where(i => owner.ItemFormatter.Format(i)?.Contains(text, StringComparison.CurrentCultureIgnoreCase) == true).ToList();
        }
    }
}
