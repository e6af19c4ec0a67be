/*
 * Builds and maintains the list of editors for a data object's properties. A data object change
 * makes one item per public, readable, writable, non-indexed property of a supported type, unless
 * items were declared. Every change to Items sets each new item's parent and rebuilds Groups by
 * group name. It then tells the native form, if one is attached, to rebuild. Commit and Validate
 * convert a value to the property's type, check it against the property's data-annotation
 * attributes, and write it only when both pass. The itemsGenerated and updatingItems flags tell
 * the data-object path and the collection-change handler apart.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using DevExpress.Maui.DataForm.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.DataForm {
    /// <summary>
    /// One enum serves both the CommitMode and the ValidationMode properties, and both values are
    /// handed to the native form.
    /// </summary>
    public enum CommitMode { Input, LostFocus, Manually }
    public enum DataFormLabelPosition { Left, Right, Top }

    // Gives a picker item of the form its items, by the property's name.
    public interface IPickerSourceProvider {
        IEnumerable GetSource(string propertyName);
    }

    /// <summary>
    /// Result of Validate and Commit; an accepted value comes back as HasError false with a null
    /// message.
    /// </summary>
    public class ErrorInfo {
        public ErrorInfo(bool hasError, string errorMessage) { HasError = hasError; ErrorMessage = errorMessage; }
        public bool HasError { get; }
        public string ErrorMessage { get; }
    }

    /// <summary>
    /// Keyed by item FieldName; HasErrors becomes true as soon as one entry is added.
    /// </summary>
    public class FormErrorInfo {
        public IDictionary<string, string> Errors { get; } = new Dictionary<string, string>();
        public bool HasErrors => Errors.Count > 0;
    }

    // The values the Android form uses where neither the item nor its group sets one.
    public class DataFormViewActualAppearance {
        readonly DataFormView owner;
        internal DataFormViewActualAppearance(DataFormView owner) { this.owner = owner; }
        public string GroupHeaderFontFamily => null;
        public double GroupHeaderFontSize => 14d;
        public FontAttributes GroupHeaderFontAttributes => FontAttributes.Bold;
        public Color GroupHeaderBackgroundColor => Colors.Transparent;
        public Color GroupContentBackgroundColor => Colors.Transparent;
        public Color GroupHeaderTextColor => Color.FromArgb("#6750A4");
        public Thickness GroupHeaderPadding => new Thickness(16, 12);
        public Thickness ContentPadding => new Thickness(16, 8);
        public Color RowSeparatorColor => Colors.Transparent;
        public bool IsLastRowSeparatorVisible => false;
        public double RowSeparatorThickness => 0d;
        public double EditorHorizontalSpacing => 8d;
        public DataFormLabelPosition EditorLabelPosition => DataFormLabelPosition.Top;
        public LayoutAlignment EditorLabelHorizontalAlignment => LayoutAlignment.Start;
        public bool ReserveBottomTextLine => false;
        public double EditorLabelMinWidth => 0d;
        public double EditorLabelMaxWidth => double.PositiveInfinity;
        public GridLength EditorLabelWidth => GridLength.Auto;
        public double EditorMinWidth => 0d;
        public double EditorMaxWidth => double.PositiveInfinity;
        public DataFormItemLength EditorWidth => new DataFormItemLength(1, true);
        public Thickness EditorPadding => new Thickness(0, 4);
        public double EditorLabelIndent => 0d;
        public string EditorLabelFontFamily => null;
        public double EditorLabelFontSize => 12d;
        public FontAttributes EditorLabelFontAttributes => FontAttributes.None;
        public string EditorBottomTextFontFamily => null;
        public double EditorBottomTextFontSize => 12d;
        public FontAttributes EditorBottomTextFontAttributes => FontAttributes.None;
        public Color EditorErrorColor => Color.FromArgb("#B3261E");
        public Color EditorHelpTextColor => Color.FromArgb("#49454F");
        /// <summary>
        /// The only member that reads the owner: a label color set on the form wins, otherwise the
        /// fixed fallback is used.
        /// </summary>
        public Color EditorLabelColor => owner.EditorLabelColor ?? Color.FromArgb("#49454F");
    }

    // A form over a data object: its items (made for the object's properties unless declared) edit the object's
    // properties, and an edit reaches the object when committed (as typed, on leaving the editor, or by Commit).
    [ContentProperty(nameof(Items))]
    public class DataFormView : View {
        static readonly BPRegistrar<DataFormView> register = new BPRegistrar<DataFormView>();
        /// <summary>
        /// Changing the data object regenerates the items through OnDataObjectChanged.
        /// </summary>
        public static readonly BindableProperty DataObjectProperty = register.Create<object>(nameof(DataObject), null, (x, _, _) => x.OnDataObjectChanged());
        public static readonly BindableProperty IsReadOnlyProperty = register.Create(nameof(IsReadOnly), false);
        public static readonly BindableProperty EditorLabelColorProperty = register.Create<Color>(nameof(EditorLabelColor), null);
        public static readonly BindableProperty CommitModeProperty = register.Create(nameof(CommitMode), CommitMode.LostFocus);
        /// <summary>
        /// Validation timing is kept separate from commit timing, though both default to LostFocus.
        /// </summary>
        public static readonly BindableProperty ValidationModeProperty = register.Create(nameof(ValidationMode), CommitMode.LostFocus);
        public static readonly BindableProperty AllowCollapseGroupsProperty = register.Create(nameof(AllowCollapseGroups), false);
        public static readonly BindableProperty IsGroupHeaderVisibleProperty = register.Create(nameof(IsGroupHeaderVisible), true);
        public static readonly BindableProperty IsEditorLabelVisibleProperty = register.Create(nameof(IsEditorLabelVisible), true);
        public static readonly BindableProperty PickerSourceProviderProperty = register.Create<IPickerSourceProvider>(nameof(PickerSourceProvider), null);
        internal static readonly Thickness DefaultPadding = new Thickness(-1);

        /// <summary>
        /// Null until SetNativeForm is called, so Commit and the structure notification do nothing
        /// before that.
        /// </summary>
        INativeDataForm nativeForm;
        /// <summary>
        /// itemsGenerated is true while Items holds items built from the data object; updatingItems
        /// stops regrouping during bulk edits to Items.
        /// </summary>
        bool itemsGenerated, updatingItems;

        static DataFormView() {
            // Runs once per process, before the first form is created.
            EditorsHandlersRegistrar.Init();
        }
        public DataFormView() {
            ActualAppearance = new DataFormViewActualAppearance(this);
            var items = new ObservableCollection<DataFormItem>();
            // Subscribing before Items is exposed makes items added from markup (Items is the
            // content property) go through OnItemsChanged too.
            items.CollectionChanged += (_, e) => OnItemsChanged(e);
            Items = items;
        }

        public object DataObject { get => GetValue(DataObjectProperty); set => SetValue(DataObjectProperty, value); }
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }
        public Color EditorLabelColor { get => (Color)GetValue(EditorLabelColorProperty); set => SetValue(EditorLabelColorProperty, value); }
        public CommitMode CommitMode { get => (CommitMode)GetValue(CommitModeProperty); set => SetValue(CommitModeProperty, value); }
        public CommitMode ValidationMode { get => (CommitMode)GetValue(ValidationModeProperty); set => SetValue(ValidationModeProperty, value); }
        public bool AllowCollapseGroups { get => (bool)GetValue(AllowCollapseGroupsProperty); set => SetValue(AllowCollapseGroupsProperty, value); }
        public bool IsGroupHeaderVisible { get => (bool)GetValue(IsGroupHeaderVisibleProperty); set => SetValue(IsGroupHeaderVisibleProperty, value); }
        public bool IsEditorLabelVisible { get => (bool)GetValue(IsEditorLabelVisibleProperty); set => SetValue(IsEditorLabelVisibleProperty, value); }
        public IPickerSourceProvider PickerSourceProvider { get => (IPickerSourceProvider)GetValue(PickerSourceProviderProperty); set => SetValue(PickerSourceProviderProperty, value); }
        public IList<DataFormItem> Items { get; }
        public DataFormViewActualAppearance ActualAppearance { get; }
        internal List<DataFormGroup> Groups { get; } = new List<DataFormGroup>();

        // Every editor's value reaches the data object (each one valid).
        public void Commit() => nativeForm?.Commit();

        internal void SetNativeForm(INativeDataForm nativeForm) => this.nativeForm = nativeForm;
        /// <summary>
        /// A new data source is made per call; an out-of-range group or item index yields null.
        /// </summary>
        internal DataFormItem GetItem(int groupId, int editorId) => new DataFormDataSource(this).GetItem(groupId, editorId);

        /// <summary>
        /// The item is written only when Validate reports no error, and the same ErrorInfo is
        /// returned so the caller can show the message.
        /// </summary>
        internal ErrorInfo Commit(object value, DataFormItem item) {
            var error = Validate(value, item);
            if(!error.HasError)
                item.SetValue(value);
            return error;
        }
        // The value must convert to the property's type and meet the property's validation attributes.
        internal ErrorInfo Validate(object value, DataFormItem item) {
            object converted;
            try {
                converted = DataFormItem.ConvertValue(value, item.GetActualPropertyType());
            } catch(Exception e) when(e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException) {
                return new ErrorInfo(true, e.Message);
            }
            // With no data object, no field name or no public property of that name, a value that
            // converts is accepted, since data annotations need a real property.
            if(DataObject == null || string.IsNullOrEmpty(item.FieldName) || DataObject.GetType().GetProperty(item.FieldName) == null)
                return new ErrorInfo(false, null);
            var results = new List<ValidationResult>();
            // Checks the converted value against the property's validation attributes; for
            // example, a [Required] property and a null value fail, and results gets the message.
            if(Validator.TryValidateProperty(converted, new ValidationContext(DataObject) { MemberName = item.FieldName }, results))
                return new ErrorInfo(false, null);
            // Only the first failure's message is reported.
            return new ErrorInfo(true, results[0].ErrorMessage);
        }
        internal ErrorInfo PreValidate(object value, DataFormItem item) => Validate(value, item);
        /// <summary>
        /// Re-checks the value the item already holds, whereas PreValidate checks a candidate value
        /// before it is stored.
        /// </summary>
        internal ErrorInfo PostValidate(DataFormItem item) => Validate(item.GetValue(), item);
        internal FormErrorInfo ValidateValues(Dictionary<string, object> values) {
            var result = new FormErrorInfo();
            foreach(var pair in values) {
                // Keys are field names; a key with no matching item is skipped and never reported
                // as an error.
                var item = Items.FirstOrDefault(i => i.FieldName == pair.Key);
                var error = item == null ? null : Validate(pair.Value, item);
                if(error?.HasError == true)
                    result.Errors[pair.Key] = error.ErrorMessage;
            }
            return result;
        }

        void OnDataObjectChanged() {
            // Declared items are kept: a new data object only rebuilds items that were themselves
            // generated.
            if(Items.Count != 0 && !itemsGenerated)
                return;
            // Stops Clear and Add from regrouping after each step; parents are still set.
            updatingItems = true;
            Items.Clear();
            // A null data object yields no properties, so Items ends up empty and itemsGenerated
            // false.
            foreach(var property in DataObject?.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance) ?? Array.Empty<PropertyInfo>()) {
                // Read-only, write-only and indexer properties get no item.
                if(!property.CanRead || !property.CanWrite || property.GetIndexParameters().Length != 0)
                    continue;
                var item = CreateItem(property);
                if(item == null)
                    continue;
                item.FieldName = property.Name;
                Items.Add(item);
            }
            updatingItems = false;
            // Set only when at least one item was made, so a data object with no supported
            // property leaves later items treated as declared.
            itemsGenerated = Items.Count != 0;
            // One regroup and native notification for the whole rebuild.
            OnItemsChanged(null);
        }
        static DataFormItem CreateItem(PropertyInfo property) {
            // Cases are tried in order, so a password attribute is matched before the text case;
            // any other attribute falls through to the type rules.
            switch(property.GetCustomAttribute<DataFormItemEditorAttribute>()) {
                case DataFormPasswordEditorAttribute password: return new DataFormPasswordItem(password);
                case DataFormTextEditorAttribute text: return new DataFormTextItem(text);
                case DataFormSwitchEditorAttribute @switch: return new DataFormSwitchItem(@switch);
            }
            // Nullable types use their underlying type, so int? gets the same numeric item as int.
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if(type == typeof(string)) return new DataFormTextItem();
            if(type == typeof(bool)) return new DataFormSwitchItem();
            if(type.IsEnum) return new DataFormComboBoxItem();
            if(type == typeof(DateTime)) return new DataFormDateItem();
            // Covers decimal, double, float and the integer primitives, for example int or byte;
            // char, IntPtr and UIntPtr get no item, and bool was already taken above.
            if(type == typeof(decimal) || type == typeof(double) || type == typeof(float) || (type.IsPrimitive && type != typeof(char) && type != typeof(IntPtr) && type != typeof(UIntPtr))) return new DataFormNumericItem();
            return null;
        }
        void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            // Parents are set even during bulk updates, so generated items get their parent too.
            foreach(var item in e?.NewItems?.Cast<DataFormItem>() ?? Enumerable.Empty<DataFormItem>())
                item.Parent = this;
            if(updatingItems)
                return;
            // A null e comes from OnDataObjectChanged and skips this; only a real addition to
            // generated items counts as declaring items.
            if(itemsGenerated && e?.NewItems != null) {
                // A declared item replaces the items made for the data object, as when it is declared first.
                updatingItems = true;
                // ToList takes a snapshot because removing from Items while enumerating it would
                // throw.
                foreach(var generated in Items.Except(e.NewItems.Cast<DataFormItem>()).ToList())
                    Items.Remove(generated);
                // From here on the items count as declared, so later data object changes leave
                // them alone.
                updatingItems = itemsGenerated = false;
            }
            // Existing group objects are reused by name, keeping their state across rebuilds.
            var old = Groups.ToList();
            Groups.Clear();
            foreach(var item in Items) {
                // Items without a group name share the group named by the empty string.
                var name = item.GroupName ?? string.Empty;
                var group = Groups.FirstOrDefault(g => g.GroupName == name);
                if(group == null) {
                    // A new unnamed group starts with its header hidden; a named one leaves
                    // IsHeaderVisible null.
                    group = old.FirstOrDefault(g => g.GroupName == name) ?? new DataFormGroup { GroupName = name, IsHeaderVisible = name.Length == 0 ? false : null };
                    // A reused group still holds its previous items, so it is emptied before
                    // refilling.
                    group.Items.Clear();
                    Groups.Add(group);
                }
                group.Items.Add(item);
            }
            // Tells the native form to rebuild its views from Groups; nothing happens before a
            // native form is attached.
            nativeForm?.ViewsStructureChanged();
        }
    }
}
