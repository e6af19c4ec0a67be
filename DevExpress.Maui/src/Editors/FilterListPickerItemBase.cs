/*
 * A filter form item for one field. Tapping it pushes a modal page that hosts a list of the
 * field's distinct non-null values. Tapping a value stores it as the FilterListModel's selection,
 * which turns it into an equality criterion on the field and then tells the item. The item is the
 * IFilterItemOwner of a FilterItemController: Context and FieldName are forwarded to the
 * controller, and the model reaches the item through OnFilterModelSet into the read-only
 * FilterModel property, which the list's bindings read. A content connector builds the item's own
 * content from ContentTemplate and keeps a default control in step through mappers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class FilterListPickerItemBaseActualAppearance : FormItemActualAppearance {
        internal FilterListPickerItemBaseActualAppearance(FilterListPickerItemBase owner) : base(owner) { }
        /// <summary>
        /// Fixed values: none of these reads anything from the owner.
        /// </summary>
        public Color TextColor => Color.FromArgb("#1C1B1F");
        public double TextFontSize => 16d;
        public FontAttributes TextFontAttributes => FontAttributes.None;
        public string TextFontFamily => null;
        public Thickness TextMargin => new Thickness(0);
    }

    public class FilterRadioListPickerItemActualAppearance : FilterListPickerItemBaseActualAppearance {
        internal FilterRadioListPickerItemActualAppearance(FilterRadioListPickerItem owner) : base(owner) { }
    }

    // A value of a field as a list shows it.
    public class FilterValue : INotifyPropertyChanged {
        bool isSelected;
        internal FilterValue(object value) { Value = value; }
        public object Value { get; }
        public string DisplayText => Value?.ToString();
        /// <summary>
        /// The setter raises PropertyChanged even when the value is unchanged. A bound radio
        /// button's check mark follows this flag.
        /// </summary>
        public bool IsSelected { get => isSelected; internal set { isSelected = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected))); } }
        public event PropertyChangedEventHandler PropertyChanged;
    }

    // The field's values (in the order the items give them); the selected one filters.
    public class FilterListModel : FilterModelBase {
        FilterValue selectedFilterValue;
        internal FilterListModel(FilterModelClient client) : base(client) {
            // Null values are dropped, and Distinct keeps the first of equal values in their
            // original order. For example, the values "A", null, "B", "A" give two FilterValue
            // objects, A and B.
            Values = client.GetValues().Where(v => v != null).Distinct().Select(v => new FilterValue(v)).ToList();
        }
        public IList<FilterValue> Values { get; }
        public FilterValue SelectedFilterValue {
            get => selectedFilterValue;
            set {
                // Compares FilterValue references, so assigning the current one is a no-op and the
                // filter is not rebuilt.
                if(selectedFilterValue == value)
                    return;
                // The old flag is cleared before the new one is set, so at most one value shows as
                // selected.
                if(selectedFilterValue != null)
                    selectedFilterValue.IsSelected = false;
                selectedFilterValue = value;
                if(value != null)
                    value.IsSelected = true;
                OnPropertyChanged();
                // This runs after the selection and flags are stored.
                UpdateFilter();
            }
        }
        public override void ResetFilter() => SelectedFilterValue = null;
        /// <summary>
        /// No selection means no criterion. Otherwise the two-argument BinaryOperator compares the
        /// field for equality: field "City" with value "Paris" gives [City] = 'Paris'.
        /// </summary>
        private protected override CriteriaOperator CreateFilter() => SelectedFilterValue == null ? null : new BinaryOperator(Client.FieldName, SelectedFilterValue.Value);
    }

    public class FilterListPickerCommands {
        internal FilterListPickerCommands(ICommand close) { Close = close; }
        public ICommand Close { get; }
    }

    // A form item that shows the field's filter value and, on a tap, a picker with the field's values (FilterElement).
    public abstract class FilterListPickerItemBase : FormItemBase, IFilterItemOwner {
        static readonly BPRegistrar<FilterListPickerItemBase> register = new BPRegistrar<FilterListPickerItemBase>();
        /// <summary>
        /// The value is not kept only here: every change is pushed into the controller.
        /// </summary>
        public static readonly BindableProperty ContextProperty = register.Create<FilteringUIContext>(nameof(Context), null, (x, _, n) => x.Controller.Context = n);
        public static readonly BindableProperty FieldNameProperty = register.Create<string>(nameof(FieldName), null, (x, _, n) => x.OnFieldNameChanged(n));
        public static readonly BindableProperty ContentTemplateProperty = register.Create<DataTemplate>(nameof(ContentTemplate), null);
        /// <summary>
        /// The setter key is private, so the model can only be set from inside the item, through
        /// IFilterItemOwner.OnFilterModelSet.
        /// </summary>
        static readonly BindablePropertyKey FilterModelPropertyKey = register.CreateReadOnly<FilterModelBase>(nameof(FilterModel), null, (x, o, n) => x.OnFilterModelChanged(o, n));
        public static readonly BindableProperty FilterModelProperty = FilterModelPropertyKey.BindableProperty;
        ContentPage pickerPage;

        internal static void Init() { }
        /// <summary>
        /// The list gets a back-reference to this item so that its taps can reach FilterModel and
        /// OnListTap.
        /// </summary>
        private protected FilterListPickerItemBase(FilterListItemBase filterElement) {
            FilterElement = filterElement;
            filterElement.Owner = this;
            Controller = new FilterItemController(this);
            Commands = new FilterListPickerCommands(new Command(ClosePicker));
            // A tap anywhere on the item opens the picker.
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(OpenPicker) });
        }
        public FilteringUIContext Context { get => (FilteringUIContext)GetValue(ContextProperty); set => SetValue(ContextProperty, value); }
        public string FieldName { get => (string)GetValue(FieldNameProperty); set => SetValue(FieldNameProperty, value); }
        public DataTemplate ContentTemplate { get => (DataTemplate)GetValue(ContentTemplateProperty); set => SetValue(ContentTemplateProperty, value); }
        public FilterModelBase FilterModel => (FilterModelBase)GetValue(FilterModelProperty);
        public new FilterListPickerItemBaseActualAppearance ActualAppearance => (FilterListPickerItemBaseActualAppearance)base.ActualAppearance;
        public virtual VisibilityState ClearButtonVisibility { get; set; }
        public FilterListPickerCommands Commands { get; }
        internal FilterListItemBase FilterElement { get; }
        internal FilterItemController Controller { get; }
        internal IFormItemConnector ContentConnector { get; private set; }

        internal virtual void OnFilterModelChanged(FilterModelBase oldValue, FilterModelBase newValue) { }
        internal virtual void OnListTap() { }
        internal abstract IPickerContentViewModel CreateViewModel();
        internal abstract IFormItemConnector CreateContentConnector();
        protected override void CreateConnectors(IList<IFormItemConnector> connectors) {
            base.CreateConnectors(connectors);
            ContentConnector = CreateContentConnector();
            connectors.Add(ContentConnector);
        }
        protected override FormItemBaseActualAppearance CreateActualAppearance() => new FilterListPickerItemBaseActualAppearance(this);
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            // Fills Context from the parent's binding context through the helper.
            FilterItemContextHelper.UpdateContextByParentBindingContext(this, ContextProperty);
        }
        void OnFieldNameChanged(string fieldName) {
            Controller.FieldName = fieldName;
            // The caption defaults to the field name while Text has not been set.
            if(!IsSet(TextProperty))
                MauiReflection.Element.SetValueFromRenderer(this, TextProperty, fieldName);
        }
        void OpenPicker() {
            // A non-null pickerPage means a picker is already open, so repeated taps do not push a
            // second page.
            if(pickerPage != null)
                return;
            // Each opening gives the list a fresh view model, and its Item path feeds the list's
            // bindings.
            FilterElement.BindingContext = CreateViewModel();
            // The title is read from Text once, at opening time.
            pickerPage = new ContentPage { Title = Text, Content = FilterElement };
            // The push is not awaited.
            _ = Navigation.PushModalAsync(pickerPage);
        }
        void ClosePicker() {
            var page = pickerPage;
            // The field is cleared first, so the picker can be opened again even if the pop below
            // is skipped.
            pickerPage = null;
            // The page is popped only while it is still the topmost modal page. A page pushed
            // above it is left in place.
            if(page != null && Navigation.ModalStack.LastOrDefault() == page)
                _ = Navigation.PopModalAsync();
            if(page != null)
                page.Content = null;
        }
        void IFilterItemOwner.OnFilterModelSet(FilterModelBase model) => SetValue(FilterModelPropertyKey, model);
        FilterModelBase IFilterItemOwner.CreateFilterModel(FilterModelClient client) => new FilterListModel(client);
    }

    // The list of a picker item's values: a tapped value becomes the model's selected one, and the item is told.
    internal class FilterListItemBase : ContentView {
        readonly VerticalStackLayout list = new VerticalStackLayout();
        public FilterListItemBase() {
            // The path is resolved against the view model set in OpenPicker: Item is the picker
            // item, and Values comes from its FilterListModel.
            list.SetBinding(BindableLayout.ItemsSourceProperty, "Item.FilterModel.Values");
            UpdateItemTemplate();
            Content = new ScrollView { Content = list };
        }
        internal FilterListPickerItemBase Owner { get; set; }
        /// <summary>
        /// The template is rebuilt as a whole. Each created view reads its own FilterValue from its
        /// binding context when tapped.
        /// </summary>
        protected void UpdateItemTemplate() => BindableLayout.SetItemTemplate(list, new DataTemplate(() => {
            var view = CreateItemView();
            view.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Select((FilterValue)view.BindingContext)) });
            return view;
        }));
        private protected virtual View CreateItemView() {
            var label = new Label();
            label.SetBinding(Label.TextProperty, nameof(FilterValue.DisplayText));
            return label;
        }
        void Select(FilterValue value) {
            // If the model is not a FilterListModel, the selection is skipped, but the owner is
            // still told about the tap.
            if(Owner?.FilterModel is FilterListModel model)
                model.SelectedFilterValue = value;
            Owner?.OnListTap();
        }
    }

    // The values with a radio button each (the selected one checked), or as plain texts.
    internal class FilterRadioListItem : FilterListItemBase {
        bool showRadioButtons = true;
        public bool ShowRadioButtons {
            get => showRadioButtons;
            set {
                showRadioButtons = value;
                // The template is replaced on every assignment, even when the value is unchanged.
                UpdateItemTemplate();
            }
        }
        private protected override View CreateItemView() {
            // Without radio buttons, the base plain label is used.
            if(!ShowRadioButtons)
                return base.CreateItemView();
            var radioButton = new RadioButton();
            radioButton.SetBinding(RadioButton.ContentProperty, nameof(FilterValue.DisplayText));
            radioButton.SetBinding(RadioButton.IsCheckedProperty, nameof(FilterValue.IsSelected));
            return radioButton;
        }
    }

    internal class FilterRadioListPickerViewModel : IPickerContentViewModel {
        public FilterRadioListPickerViewModel(FilterRadioListPickerItem item) { Item = item; }
        public FilterRadioListPickerItem Item { get; }
    }

    // Makes a picker item's content from its ContentTemplate (else a default control that the mappers keep in its look).
    internal class FilterListItemBaseContentTemplatedConnector<TDefaultControl> : FormItemBaseContentTemplatedConnector<TDefaultControl, FilterListPickerItemBase> where TDefaultControl : View, new() {
        public FilterListItemBaseContentTemplatedConnector(FilterListPickerItemBase owner, Action<FilterListPickerItemBase, View> setControl,
            Dictionary<string, Action<TDefaultControl, FilterListPickerItemBase>> mappers, BindableProperty templateProperty, Action<TDefaultControl> initDefaultControl)
            : base(owner, setControl, initDefaultControl) {
            // Mappers only apply to the default control type. Content built from a ContentTemplate
            // of another type is left alone.
            void Map() {
                if(TemplatedControl is TDefaultControl control)
                    foreach(var map in mappers.Values) map(control, owner);
            }
            // A change of the template property reloads the template and reapplies every mapper.
            // Any other property runs only the mapper keyed by its name, if there is one.
            owner.PropertyChanged += (_, e) => {
                if(e.PropertyName == templateProperty.PropertyName) {
                    Template = (DataTemplate)owner.GetValue(templateProperty);
                    Map();
                } else if(e.PropertyName != null && TemplatedControl is TDefaultControl control && mappers.TryGetValue(e.PropertyName, out var map))
                    map(control, owner);
            };
            // Initial load, so that content and mappers are in place before any property changes.
            Template = (DataTemplate)owner.GetValue(templateProperty);
            Map();
        }
    }
}
