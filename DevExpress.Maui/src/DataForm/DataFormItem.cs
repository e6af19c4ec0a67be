/*
 * Defines the items of a data form, each editing one property of the form's data object. On first
 * demand an item makes its editor through the subclass's CreateEditor and parents it to itself.
 * ConfigureEditor then customises that editor and attaches a property mapper, which copies item
 * settings onto the editor now and on each later change. GetValue and SetValue find the data
 * object's property by FieldName through reflection, with ConvertValue shaping editor input to
 * that property's type. Editor attributes record which of their settings were assigned, and the
 * mapper classes at the end keep an editor in step with its item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.DataForm {
    /// <summary>
    /// Each concrete item reports exactly one of these through its EditorType override: Numeric for
    /// DataFormNumericItem, Date for DataFormDateItem, Picker for DataFormComboBoxItem and Custom
    /// for DataFormCustomItem.
    /// </summary>
    internal enum EditorType { Text, Password, MultilineText, Date, Time, DateTime, Numeric, Percent, Currency, Mask, Switch, Checkbox, Picker, AutoComplete, Custom }

    // An editor's width: a length in device units, or a star share of the row.
    public readonly record struct DataFormItemLength(double Value, bool IsStar) {
        /// <summary>
        /// This is EditorWidth's starting value: an absolute length of -1, which differs from any
        /// star share or non-negative length a caller would give.
        /// </summary>
        public static DataFormItemLength Default => new DataFormItemLength(-1, false);
    }

    // An item of the form: the data object's property it edits (FieldName), its label and look, and the editor it makes.
    public abstract class DataFormItem : Element {
        /// <summary>
        /// This counter feeds Id. It is static, so every item of every subclass draws from the same
        /// sequence, and Ids are distinct across all forms, not numbered per form.
        /// </summary>
        static int lastId;
        /// <summary>
        /// This registrar holds the base item properties. DataFormCustomItem keeps a second
        /// registrar for its two extra properties.
        /// </summary>
        static readonly BPRegistrar<DataFormItem> register = new BPRegistrar<DataFormItem>();
        /// <summary>
        /// LabelWidth starts as GridLength.Auto, the grid sizing that fits content, instead of a
        /// fixed number.
        /// </summary>
        internal static readonly GridLength DefaultLabelWidth = GridLength.Auto;
        public static readonly BindableProperty FieldNameProperty = register.Create<string>(nameof(FieldName), null);
        public static readonly BindableProperty GroupNameProperty = register.Create<string>(nameof(GroupName), null);
        public static readonly BindableProperty IsVisibleProperty = register.Create(nameof(IsVisible), true);
        /// <summary>
        /// RowOrder starts at -1, below any row index, while ItemOrderInRow starts at 0 and RowSpan
        /// at 1.
        /// </summary>
        public static readonly BindableProperty RowOrderProperty = register.Create(nameof(RowOrder), -1);
        public static readonly BindableProperty ItemOrderInRowProperty = register.Create(nameof(ItemOrderInRow), 0);
        public static readonly BindableProperty RowSpanProperty = register.Create(nameof(RowSpan), 1);
        public static readonly BindableProperty LabelTextProperty = register.Create<string>(nameof(LabelText), null);
        public static readonly BindableProperty LabelIconProperty = register.Create<ImageSource>(nameof(LabelIcon), null);
        public static readonly BindableProperty HelpTextProperty = register.Create<string>(nameof(HelpText), null);
        public static readonly BindableProperty BackgroundColorProperty = register.Create<Color>(nameof(BackgroundColor), null);
        public static readonly BindableProperty LabelPositionProperty = register.Create<DataFormLabelPosition?>(nameof(LabelPosition), null);
        public static readonly BindableProperty LabelHorizontalAlignmentProperty = register.Create<LayoutAlignment?>(nameof(LabelHorizontalAlignment), null);
        public static readonly BindableProperty IsLabelVisibleProperty = register.Create<bool?>(nameof(IsLabelVisible), null);
        public static readonly BindableProperty ReserveBottomTextLineProperty = register.Create<bool?>(nameof(ReserveBottomTextLine), null);
        public static readonly BindableProperty LabelWidthProperty = register.Create(nameof(LabelWidth), DefaultLabelWidth);
        public static readonly BindableProperty LabelMinWidthProperty = register.Create(nameof(LabelMinWidth), double.NaN);
        public static readonly BindableProperty LabelMaxWidthProperty = register.Create(nameof(LabelMaxWidth), double.NaN);
        public static readonly BindableProperty EditorWidthProperty = register.Create(nameof(EditorWidth), DataFormItemLength.Default);
        public static readonly BindableProperty EditorMinWidthProperty = register.Create(nameof(EditorMinWidth), double.NaN);
        public static readonly BindableProperty EditorMaxWidthProperty = register.Create(nameof(EditorMaxWidth), double.NaN);
        public static readonly BindableProperty PaddingProperty = register.Create(nameof(Padding), DataFormView.DefaultPadding);
        public static readonly BindableProperty LabelIndentProperty = register.Create(nameof(LabelIndent), double.NaN);
        public static readonly BindableProperty LabelFontFamilyProperty = register.Create<string>(nameof(LabelFontFamily), null);
        public static readonly BindableProperty LabelFontSizeProperty = register.Create(nameof(LabelFontSize), double.NaN);
        public static readonly BindableProperty LabelFontAttributesProperty = register.Create<FontAttributes?>(nameof(LabelFontAttributes), null);
        public static readonly BindableProperty BottomTextFontFamilyProperty = register.Create<string>(nameof(BottomTextFontFamily), null);
        public static readonly BindableProperty BottomTextFontSizeProperty = register.Create(nameof(BottomTextFontSize), double.NaN);
        public static readonly BindableProperty BottomTextFontAttributesProperty = register.Create<FontAttributes?>(nameof(BottomTextFontAttributes), null);
        public static readonly BindableProperty FontAutoScalingEnabledProperty = register.Create(nameof(FontAutoScalingEnabled), true);
        public static readonly BindableProperty LabelColorProperty = register.Create<Color>(nameof(LabelColor), null);
        public static readonly BindableProperty HelpTextColorProperty = register.Create<Color>(nameof(HelpTextColor), null);
        public static readonly BindableProperty ErrorColorProperty = register.Create<Color>(nameof(ErrorColor), null);

        /// <summary>
        /// The cached editor from InnerEditor. Nothing in this class clears it once it holds an
        /// editor.
        /// </summary>
        VisualElement innerEditor;
        /// <summary>
        /// This mapper is tied to the first VisualElement that ConfigureEditor receives. It stays
        /// null as long as RegisterMapper keeps returning null.
        /// </summary>
        IDataFormPropertyMapper mapper;

        protected DataFormItem() { }
        internal DataFormItem(DataFormItemEditorAttribute editorAttribute) { }

        public string FieldName { get => (string)GetValue(FieldNameProperty); set => SetValue(FieldNameProperty, value); }
        public string GroupName { get => (string)GetValue(GroupNameProperty); set => SetValue(GroupNameProperty, value); }
        public bool IsVisible { get => (bool)GetValue(IsVisibleProperty); set => SetValue(IsVisibleProperty, value); }
        public int RowOrder { get => (int)GetValue(RowOrderProperty); set => SetValue(RowOrderProperty, value); }
        public int ItemOrderInRow { get => (int)GetValue(ItemOrderInRowProperty); set => SetValue(ItemOrderInRowProperty, value); }
        public int RowSpan { get => (int)GetValue(RowSpanProperty); set => SetValue(RowSpanProperty, value); }
        public string LabelText { get => (string)GetValue(LabelTextProperty); set => SetValue(LabelTextProperty, value); }
        public ImageSource LabelIcon { get => (ImageSource)GetValue(LabelIconProperty); set => SetValue(LabelIconProperty, value); }
        public string HelpText { get => (string)GetValue(HelpTextProperty); set => SetValue(HelpTextProperty, value); }
        public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }
        public DataFormLabelPosition? LabelPosition { get => (DataFormLabelPosition?)GetValue(LabelPositionProperty); set => SetValue(LabelPositionProperty, value); }
        public LayoutAlignment? LabelHorizontalAlignment { get => (LayoutAlignment?)GetValue(LabelHorizontalAlignmentProperty); set => SetValue(LabelHorizontalAlignmentProperty, value); }
        public bool? IsLabelVisible { get => (bool?)GetValue(IsLabelVisibleProperty); set => SetValue(IsLabelVisibleProperty, value); }
        public bool? ReserveBottomTextLine { get => (bool?)GetValue(ReserveBottomTextLineProperty); set => SetValue(ReserveBottomTextLineProperty, value); }
        public GridLength LabelWidth { get => (GridLength)GetValue(LabelWidthProperty); set => SetValue(LabelWidthProperty, value); }
        public double LabelMinWidth { get => (double)GetValue(LabelMinWidthProperty); set => SetValue(LabelMinWidthProperty, value); }
        public double LabelMaxWidth { get => (double)GetValue(LabelMaxWidthProperty); set => SetValue(LabelMaxWidthProperty, value); }
        public DataFormItemLength EditorWidth { get => (DataFormItemLength)GetValue(EditorWidthProperty); set => SetValue(EditorWidthProperty, value); }
        public double EditorMinWidth { get => (double)GetValue(EditorMinWidthProperty); set => SetValue(EditorMinWidthProperty, value); }
        public double EditorMaxWidth { get => (double)GetValue(EditorMaxWidthProperty); set => SetValue(EditorMaxWidthProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public double LabelIndent { get => (double)GetValue(LabelIndentProperty); set => SetValue(LabelIndentProperty, value); }
        public string LabelFontFamily { get => (string)GetValue(LabelFontFamilyProperty); set => SetValue(LabelFontFamilyProperty, value); }
        public double LabelFontSize { get => (double)GetValue(LabelFontSizeProperty); set => SetValue(LabelFontSizeProperty, value); }
        public FontAttributes? LabelFontAttributes { get => (FontAttributes?)GetValue(LabelFontAttributesProperty); set => SetValue(LabelFontAttributesProperty, value); }
        public string BottomTextFontFamily { get => (string)GetValue(BottomTextFontFamilyProperty); set => SetValue(BottomTextFontFamilyProperty, value); }
        public double BottomTextFontSize { get => (double)GetValue(BottomTextFontSizeProperty); set => SetValue(BottomTextFontSizeProperty, value); }
        public FontAttributes? BottomTextFontAttributes { get => (FontAttributes?)GetValue(BottomTextFontAttributesProperty); set => SetValue(BottomTextFontAttributesProperty, value); }
        public bool FontAutoScalingEnabled { get => (bool)GetValue(FontAutoScalingEnabledProperty); set => SetValue(FontAutoScalingEnabledProperty, value); }
        public Color LabelColor { get => (Color)GetValue(LabelColorProperty); set => SetValue(LabelColorProperty, value); }
        public Color HelpTextColor { get => (Color)GetValue(HelpTextColorProperty); set => SetValue(HelpTextColorProperty, value); }
        public Color ErrorColor { get => (Color)GetValue(ErrorColorProperty); set => SetValue(ErrorColorProperty, value); }

        /// <summary>
        /// Interlocked.Increment gives each new item the next number atomically, so items made on
        /// different threads still get distinct Ids. The first item made gets 1.
        /// </summary>
        internal int Id { get; } = Interlocked.Increment(ref lastId);
        internal abstract EditorType EditorType { get; }
        /// <summary>
        /// This is null whenever the item's parent is not a DataFormView. Property, GetValue,
        /// SetValue and CustomizeEditor all handle that case without throwing.
        /// </summary>
        internal DataFormView DataForm => Parent as DataFormView;
        // The editor the item shows, made once; its settings come from the item.
        internal VisualElement InnerEditor {
            // The ??= only assigns when the field is null. If CreateEditor returns null, as it
            // does for DataFormCustomItem, nothing is cached and CreateEditor runs again on every
            // read.
            get {
                innerEditor ??= CreateEditor();
                // The editor is parented to the item only while it has no parent, so an editor
                // that already sits under another element keeps that parent.
                if(innerEditor != null && innerEditor.Parent == null)
                    innerEditor.Parent = this;
                return innerEditor;
            }
        }
        /// <summary>
        /// The property is looked up again on every use, from the data object's runtime type. The
        /// result is null when FieldName is null or empty, when there is no form or data object, or
        /// when there is no public instance property of that name. Type.GetProperty throws
        /// AmbiguousMatchException if the type has two properties of that name.
        /// </summary>
        PropertyInfo Property => string.IsNullOrEmpty(FieldName) ? null : DataForm?.DataObject?.GetType().GetProperty(FieldName);

        // The data object's property value, and setting it (converted to the property's type).
        public object GetValue() => Property?.GetValue(DataForm.DataObject);
        /// <summary>
        /// The value is written only when the property exists and has a setter; otherwise the call
        /// does nothing. The value passes through ConvertValue first, so the string "42" given for
        /// an int property is stored as 42.
        /// </summary>
        public void SetValue(object value) {
            var property = Property;
            if(property != null && property.CanWrite)
                property.SetValue(DataForm.DataObject, ConvertValue(value, property.PropertyType));
        }
        /// <summary>
        /// While no property is found, this falls back to GetDefaultPropertyType. An unbound
        /// numeric item therefore reports decimal, a date item DateTime, and other items object.
        /// </summary>
        internal Type GetActualPropertyType() => Property?.PropertyType ?? GetDefaultPropertyType();
        internal virtual Type GetDefaultPropertyType() => typeof(object);
        internal virtual LayoutAlignment GetEditorAlignment() => LayoutAlignment.Fill;
        /// <summary>
        /// Elements that are not a VisualElement are ignored. CustomizeEditor runs on every call
        /// with a visual editor.
        /// </summary>
        internal void ConfigureEditor(Element editor) {
            if(editor is not VisualElement visual)
                return;
            CustomizeEditor(visual);
            // The mapper is requested only while none exists. A second editor passed here gets
            // CustomizeEditor but no mappings of its own, and a null from RegisterMapper means the
            // request is repeated on the next call.
            mapper ??= RegisterMapper(visual);
        }
        private protected abstract VisualElement CreateEditor();
        /// <summary>
        /// The editor is disabled only when the form exists and is read-only; with no form it stays
        /// enabled. AutomationId is copied only if it was set on the item, so the editor's own id
        /// is not replaced by the item's default.
        /// </summary>
        protected virtual void CustomizeEditor(VisualElement editor) {
            editor.IsEnabled = DataForm?.IsReadOnly != true;
            if(IsSet(AutomationIdProperty))
                editor.AutomationId = AutomationId;
        }
        /// <summary>
        /// The base returns null, so no item settings are mapped onto the editor unless a subclass
        /// overrides this.
        /// </summary>
        internal virtual IDataFormPropertyMapper RegisterMapper(VisualElement editor) => null;

        /// <summary>
        /// Converts a value from an editor to a property type. For example, "" to int gives 0, ""
        /// to int? gives null, "5" to int gives 5, and a boxed 3 to int? gives 3 unchanged.
        /// </summary>
        internal static object ConvertValue(object value, Type type) {
            // The check works on the underlying type of a Nullable, so int? converts like int, and
            // only the empty case below treats the two differently.
            var target = Nullable.GetUnderlyingType(type) ?? type;
            // Null, and an empty string aimed at a non-string type, both become an empty value.
            // That is the default of a non-nullable value type (0 for int), and null for a
            // nullable, a string or any reference type. An empty string aimed at string falls
            // through and is returned as is.
            if(value == null || (value is string text && text.Length == 0 && target != typeof(string)))
                return target == type && type.IsValueType ? Activator.CreateInstance(type) : null;
            // A value already of the underlying type is returned as is, so a boxed int meant for
            // int? needs no conversion.
            if(target.IsInstanceOfType(value))
                return value;
            // For an enum, a string is parsed with Enum.Parse, which takes a member name or a
            // numeric string. Any other value goes through Enum.ToObject, which needs an integral
            // value and accepts numbers that no member declares.
            if(target.IsEnum)
                return value is string name ? Enum.Parse(target, name) : Enum.ToObject(target, value);
            // Everything else goes through Convert.ChangeType with the current culture, so under a
            // comma-decimal culture "1,5" becomes 1.5 for a decimal. A value that cannot be
            // converted makes ChangeType throw, for instance FormatException or
            // InvalidCastException.
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }
    }

    public abstract class DataFormTextItemBase : DataFormItem {
        protected DataFormTextItemBase() { }
        internal DataFormTextItemBase(DataFormTextEditorAttributeBase editorAttribute) : base(editorAttribute) { }
        /// <summary>
        /// Every item derived from this base gets a TextEdit unless a subclass overrides
        /// CreateEditor again.
        /// </summary>
        private protected override VisualElement CreateEditor() => new TextEdit();
    }

    public abstract class DataFormTextItemWithAffixBase : DataFormTextItemBase {
        protected DataFormTextItemWithAffixBase() { }
        internal DataFormTextItemWithAffixBase(DataFormTextEditorAttributeBase editorAttribute) : base(editorAttribute) { }
    }

    public class DataFormNumericItem : DataFormItem {
        internal override EditorType EditorType => EditorType.Numeric;
        /// <summary>
        /// Decimal is the fallback type reported before a property is found.
        /// </summary>
        internal override Type GetDefaultPropertyType() => typeof(decimal);
        private protected override VisualElement CreateEditor() => new NumericEdit();
        /// <summary>
        /// This is null when the property yields no value; otherwise Convert.ToDecimal runs with
        /// the current culture. An int 5 gives 5m, and a string is read by that culture's number
        /// rules.
        /// </summary>
        internal decimal? GetDecimalValue() => GetValue() is { } value ? Convert.ToDecimal(value, CultureInfo.CurrentCulture) : null;
    }

    public class DataFormDateItem : DataFormItem {
        internal override EditorType EditorType => EditorType.Date;
        internal override Type GetDefaultPropertyType() => typeof(DateTime);
        private protected override VisualElement CreateEditor() => new DateEdit();
    }

    // A picker item: its items are the form's picker source for the property, else the enum's values.
    public class DataFormComboBoxItem : DataFormItem {
        internal override EditorType EditorType => EditorType.Picker;
        private protected override VisualElement CreateEditor() => new ComboBoxEdit();
        /// <summary>
        /// The list starts empty and is never null. MakeItemSource replaces it whole instead of
        /// editing it, so a list handed out earlier keeps its old contents.
        /// </summary>
        internal List<object> ActualItemsSource { get; private set; } = new List<object>();
        // Takes the items anew; true when they changed.
        internal bool MakeItemSource(IEnumerable itemsSource) {
            // Nullable is stripped first, so a property typed as a nullable enum still falls back
            // to that enum's values.
            var type = Nullable.GetUnderlyingType(GetActualPropertyType()) ?? GetActualPropertyType();
            // With no source given and a non-enum type, the result is an empty list, not null.
            // Enum.GetValues lists members sorted by underlying value; for an enum with A = 0 and
            // B = 1 it gives [A, B].
            var items = (itemsSource ?? (type.IsEnum ? Enum.GetValues(type) : null))?.Cast<object>().ToList() ?? new List<object>();
            // The comparison is element by element with Equals. A new list equal to the current
            // one leaves the old instance in place and returns false.
            if(items.SequenceEqual(ActualItemsSource))
                return false;
            ActualItemsSource = items;
            return true;
        }
        /// <summary>
        /// An index at or past the end gives null. A negative index fails the first test and
        /// reaches the list indexer, which throws ArgumentOutOfRangeException.
        /// </summary>
        internal object GetValueByIndex(int index) => index < ActualItemsSource.Count ? ActualItemsSource[index] : null;
        /// <summary>
        /// The match uses the default equality of the values, and the result is -1 when the value
        /// is not in the list.
        /// </summary>
        internal int GetIndexByValue(object value) => ActualItemsSource.IndexOf(value);
    }

    // An item whose editor is a view of the app's own; the view sets EditorValue.
    public class DataFormCustomItem : DataFormItem {
        /// <summary>
        /// This class has its own registrar because its two properties are not part of the base
        /// item's set.
        /// </summary>
        static readonly BPRegistrar<DataFormCustomItem> register = new BPRegistrar<DataFormCustomItem>();
        public static readonly BindableProperty EditorViewProperty = register.Create<View>(nameof(EditorView), null);
        /// <summary>
        /// Two-way by default, so a binding on EditorValue that names no mode carries values set
        /// here back to its source.
        /// </summary>
        public static readonly BindableProperty EditorValueProperty = register.Create<object>(nameof(EditorValue), null, defaultBindingMode: BindingMode.TwoWay);
        public View EditorView { get => (View)GetValue(EditorViewProperty); set => SetValue(EditorViewProperty, value); }
        public object EditorValue { get => GetValue(EditorValueProperty); set => SetValue(EditorValueProperty, value); }
        internal override EditorType EditorType => EditorType.Custom;
        /// <summary>
        /// With this null, InnerEditor returns null for a custom item.
        /// </summary>
        private protected override VisualElement CreateEditor() => null;
    }

    // The editor a property gets in a generated form, and the settings of that editor that the attribute sets.
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class DataFormItemEditorAttribute : Attribute {
        /// <summary>
        /// Holds the names of the properties assigned on this attribute. A setting given its
        /// default value, such as MaxCharacterCount = 0, can then be told apart from one never set.
        /// </summary>
        readonly HashSet<string> setProperties = new HashSet<string>();
        internal bool IsSet(string propertyName) => setProperties.Contains(propertyName);
        /// <summary>
        /// CallerMemberName fills in the calling property's name, and the value comes back for the
        /// setter to store. A setter written as Set(value) thus marks itself; MaxCharacterCount's
        /// setter adds "MaxCharacterCount".
        /// </summary>
        private protected T Set<T>(T value, [CallerMemberName] string propertyName = null) {
            setProperties.Add(propertyName);
            return value;
        }
    }

    public abstract class DataFormTextEditorAttributeBase : DataFormItemEditorAttribute {
        int maxCharacterCount;
        OverflowMode maxCharacterCountOverflowMode;
        public int MaxCharacterCount { get => maxCharacterCount; set => maxCharacterCount = Set(value); }
        public OverflowMode MaxCharacterCountOverflowMode { get => maxCharacterCountOverflowMode; set => maxCharacterCountOverflowMode = Set(value); }
    }

    public class DataFormTextEditorAttribute : DataFormTextEditorAttributeBase {
        AutofillContentType autofillContentType;
        public AutofillContentType AutofillContentType { get => autofillContentType; set => autofillContentType = Set(value); }
    }

    public class DataFormPasswordEditorAttribute : DataFormTextEditorAttributeBase {
        /// <summary>
        /// This has the same property name as DataFormTextEditorAttribute.AutofillContentType, but
        /// a password-specific enum type.
        /// </summary>
        PasswordAutofillContentType autofillContentType;
        public PasswordAutofillContentType AutofillContentType { get => autofillContentType; set => autofillContentType = Set(value); }
    }

    public class DataFormSwitchEditorAttribute : DataFormItemEditorAttribute {
        LayoutAlignment editorHorizontalAlignment;
        string onColor, thumbColor;
        public LayoutAlignment EditorHorizontalAlignment { get => editorHorizontalAlignment; set => editorHorizontalAlignment = Set(value); }
        /// <summary>
        /// Attribute arguments must be compile-time constants, so the colors are kept as strings
        /// here. They are parsed with Color.Parse only when OnColorValue or ThumbColorValue is
        /// read.
        /// </summary>
        public string OnColor { get => onColor; set => onColor = Set(value); }
        public string ThumbColor { get => thumbColor; set => thumbColor = Set(value); }
        internal Color OnColorValue => Color.Parse(OnColor);
        internal Color ThumbColorValue => Color.Parse(ThumbColor);
    }

    // Keeps an editor's properties in step with the item's: a set item property is applied now and on each change.
    internal interface IDataFormPropertyMapper { }
    /// <summary>
    /// Being generic over the editor type lets each mapping receive the editor already typed. The
    /// non-generic base lets DataFormItem keep any mapper in one field.
    /// </summary>
    internal interface IDataFormPropertyMapper<TEditor> : IDataFormPropertyMapper {
        void RegisterMapping<T>(BindableProperty property, Action<TEditor, T> map);
    }
    internal static class PropertyMapper {
        public static IDataFormPropertyMapper<TEditor> Create<TItem, TEditor>(TItem item, TEditor editor, IDataFormPropertyMapper parent) where TItem : DataFormItem
            => new DataFormPropertyMapper<TEditor>(item, editor);
        sealed class DataFormPropertyMapper<TEditor> : IDataFormPropertyMapper<TEditor> {
            readonly DataFormItem item;
            readonly TEditor editor;
            /// <summary>
            /// Holds one apply action per property name. Registering the same property again
            /// replaces the earlier action.
            /// </summary>
            readonly Dictionary<string, Action> mappings = new Dictionary<string, Action>();
            public DataFormPropertyMapper(DataFormItem item, TEditor editor) {
                this.item = item;
                this.editor = editor;
                // On each PropertyChanged from the item, the action registered under that property
                // name runs, if there is one. Changes to unmapped properties, and events with a
                // null name, are ignored.
                item.PropertyChanged += (_, e) => { if(e.PropertyName != null && mappings.TryGetValue(e.PropertyName, out var map)) map(); };
            }
            public void RegisterMapping<T>(BindableProperty property, Action<TEditor, T> map) {
                // The action applies only while the item has the property set locally (IsSet), so
                // item defaults are never pushed onto the editor. After ClearValue it does
                // nothing, and the editor keeps the last value it received. T must match the
                // stored value's type, or the cast throws InvalidCastException.
                Action apply = () => { if(item.IsSet(property)) map(editor, (T)item.GetValue(property)); };
                mappings[property.PropertyName] = apply;
                // Running the action once at registration brings a setting made before the editor
                // existed onto the editor straight away.
                apply();
            }
        }
    }
}

namespace DevExpress.Maui.Editors {
    // An owner of a text editor's settings (a form's text item).
    internal interface ITextEditBaseEditorOwner { }
}
