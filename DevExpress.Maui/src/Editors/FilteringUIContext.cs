/*
 * Builds one filter over a collection out of per-field filters. Each filter model (the numeric
 * range slider here) turns its state into a criterion and sends it through a FilterModelClient,
 * which adds the field name, to the context's pending set. ApplyFilter moves pending entries into
 * the applied set and rebuilds Filter, which FilteredItems then tests against every item.
 * FilterItemController makes a new client and model whenever the context, the field name or the
 * context's ItemsSource changes, and it clears the old field's filter first. Appearance colours
 * fall back to fixed values when the item leaves them null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public enum ApplyFilterMode { Immediately, Manually }

    // The items that filter items filter (ItemsSource), and the filter they make together: each field's filter, all applied.
    public class FilteringUIContext : BindableObject {
        static readonly BPRegistrar<FilteringUIContext> register = new BPRegistrar<FilteringUIContext>();
        /// <summary>
        /// The change callback raises ItemsSourceChanged, which FilterItemController uses to
        /// rebuild its item's model against the new items.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = register.Create<IEnumerable>(nameof(ItemsSource), null, (x, _, _) => x.ItemsSourceChanged?.Invoke(x, EventArgs.Empty));
        /// <summary>
        /// Read-only to outside code: only ApplyFilter writes it, through the key.
        /// </summary>
        static readonly BindablePropertyKey FilterPropertyKey = register.CreateReadOnly<CriteriaOperator>(nameof(Filter), null);
        public static readonly BindableProperty FilterProperty = FilterPropertyKey.BindableProperty;
        /// <summary>
        /// Both maps hold at most one filter per field name, so a new filter for a field replaces
        /// its old one. A null value is kept and means that field filters nothing.
        /// </summary>
        readonly Dictionary<string, CriteriaOperator> appliedFilters = new Dictionary<string, CriteriaOperator>();
        readonly Dictionary<string, CriteriaOperator> pendingFilters = new Dictionary<string, CriteriaOperator>();

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public CriteriaOperator Filter { get => (CriteriaOperator)GetValue(FilterProperty); private set => SetValue(FilterPropertyKey, value); }
        /// <summary>
        /// An item passes when Fit returns true or when Filter is null, since a null Filter makes
        /// the left side null and null != false holds. A new list is built on each read.
        /// </summary>
        public IList<object> FilteredItems => Items.Where(i => Filter?.Fit(i) != false).ToList();
        internal event EventHandler ItemsSourceChanged;
        /// <summary>
        /// A null ItemsSource reads as an empty sequence.
        /// </summary>
        IEnumerable<object> Items => ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>();

        // Applies the filters made since (an item whose ApplyFilterMode is Manually waits for this).
        public void ApplyFilter() {
            // Pending entries overwrite applied ones for the same field, so clearing a field (a
            // pending null) removes its filter from the next Filter.
            foreach(var pending in pendingFilters)
                appliedFilters[pending.Key] = pending.Value;
            pendingFilters.Clear();
            var filters = appliedFilters.Values.Where(f => f != null).ToArray();
            // Null filters are dropped first. None gives a null Filter, one is used as is, and
            // more are joined in a GroupOperator. For example, with Price and Year both filtered
            // the result is a group of two; a pending null for Year then leaves only Price's
            // filter.
            Filter = filters.Length == 0 ? null : filters.Length == 1 ? filters[0] : new GroupOperator(filters);
        }
        /// <summary>
        /// Reads the named public property off each item's runtime type by reflection. A null item,
        /// or a type without that property, yields null, so callers get nulls mixed with values.
        /// </summary>
        internal IEnumerable<object> GetValues(string fieldName) => Items.Select(i => i?.GetType().GetProperty(fieldName)?.GetValue(i));
        internal void SetFilter(string fieldName, CriteriaOperator filter, bool apply) {
            // With apply false the filter waits in pendingFilters and is not in Filter until
            // ApplyFilter runs.
            pendingFilters[fieldName] = filter;
            if(apply)
                ApplyFilter();
        }
    }

    // A filter item's model: the values it shows and the filter they make (handed to the context as they change).
    public abstract class FilterModelBase : BindableObject {
        /// <summary>
        /// UpdateFilter returns at once while this locker is locked; DoInLockedState runs an action
        /// through it.
        /// </summary>
        readonly Locker locker = new Locker();
        internal FilterModelBase(FilterModelClient client) {
            Client = client;
            // The command runs the derived ResetFilter.
            ResetFilterCommand = new Command(ResetFilter);
        }
        public CriteriaOperator Filter { get; private set; }
        public ICommand ResetFilterCommand { get; }
        internal FilterModelClient Client { get; }
        /// <summary>
        /// Null behaves as Immediately, since UpdateFilter defers only when this is Manually.
        /// </summary>
        internal ApplyFilterMode? ApplyFilterMode { get; set; }
        internal Action FilterChanged { get; set; }
        public abstract void ResetFilter();
        internal void DoInLockedState(Action action) => locker.DoLockedAction(action);
        private protected abstract CriteriaOperator CreateFilter();
        /// <summary>
        /// Rebuilds Filter, notifies bindings, hands the result to the context, then calls
        /// FilterChanged. In Manually mode the context keeps the filter pending instead of applying
        /// it.
        /// </summary>
        private protected void UpdateFilter() {
            if(locker.IsLocked)
                return;
            Filter = CreateFilter();
            OnPropertyChanged(nameof(Filter));
            Client.SetFilter(Filter, ApplyFilterMode != Editors.ApplyFilterMode.Manually);
            FilterChanged?.Invoke();
        }
    }

    // A range From..To within Min..Max (the field's values, or the item's Min/Max where set); a narrower range filters.
    public class FilterNumericRangeSliderModel : FilterModelBase {
        /// <summary>
        /// Taken from the field's values once, in the constructor. The controller makes a new model
        /// when the items change, so these are never refreshed in place.
        /// </summary>
        readonly decimal? dataMin, dataMax;
        decimal? customMin, customMax, from, to;
        internal FilterNumericRangeSliderModel(FilterModelClient client, FilterNumericRangeSliderItem item) : base(client) {
            Item = item;
            // Nulls are skipped and the rest are converted to decimal with the invariant culture.
            // Values 3, null and 10 give dataMin 3 and dataMax 10; no non-null values leave both
            // null.
            var values = client.GetValues().Where(v => v != null).Select(v => Convert.ToDecimal(v, CultureInfo.InvariantCulture)).ToList();
            if(values.Count != 0) {
                dataMin = values.Min();
                dataMax = values.Max();
            }
            // Starting at the full range makes CreateFilter return null. The fields are set
            // directly, so construction sends no filter.
            from = Min;
            to = Max;
        }
        public FilterNumericRangeSliderItem Item { get; }
        /// <summary>
        /// A custom bound set by the item wins over the one found in the data.
        /// </summary>
        public decimal? Min => customMin ?? dataMin;
        public decimal? Max => customMax ?? dataMax;
        public decimal? From { get => from; set => SetRange(value, to); }
        public decimal? To { get => to; set => SetRange(from, value); }
        internal decimal? CustomMin {
            set {
                // If From sat on the old Min it follows the new Min; otherwise it stays and
                // SetRange clamps it. With Min 0 and From 0, a CustomMin of 10 moves From to 10;
                // with From 20, a CustomMin of 30 clamps From to 30.
                bool atMin = from == Min;
                customMin = value;
                OnPropertyChanged(nameof(Min));
                SetRange(atMin ? Min : from, to);
            }
        }
        internal decimal? CustomMax {
            set {
                // Same rule for To against Max: a To sitting on the old Max follows the new one.
                bool atMax = to == Max;
                customMax = value;
                OnPropertyChanged(nameof(Max));
                SetRange(from, atMax ? Max : to);
            }
        }
        /// <summary>
        /// Widening to Min..Max makes CreateFilter return null. If the range is already full,
        /// SetRange returns early and nothing is sent.
        /// </summary>
        public override void ResetFilter() => SetRange(Min, Max);
        /// <summary>
        /// A filter exists only while the range is narrower than Min..Max. With Min 0 and Max 100,
        /// From 10 and To 100 give a between filter of 10..100. Lifted comparisons are false when
        /// either side is null, so unknown bounds give no filter.
        /// </summary>
        private protected override CriteriaOperator CreateFilter() => from > Min || to < Max ? new BetweenOperator(Client.FieldName, from, to) : null;
        void SetRange(decimal? newFrom, decimal? newTo) {
            newFrom = Clamp(newFrom);
            newTo = Clamp(newTo);
            // An unchanged range raises no notifications and sends no filter.
            if(newFrom == from && newTo == to)
                return;
            from = newFrom;
            to = newTo;
            OnPropertyChanged(nameof(From));
            OnPropertyChanged(nameof(To));
            UpdateFilter();
        }
        /// <summary>
        /// Null stays null, and a null Min or Max leaves that side unbounded by using the value
        /// itself. With Min 10 and Max 50, 5 becomes 10, 70 becomes 50, and 30 stays.
        /// </summary>
        decimal? Clamp(decimal? value) => value == null ? null : Math.Max(Min ?? value.Value, Math.Min(Max ?? value.Value, value.Value));
    }

    // A model's way to its context: the field's values and the field's filter.
    internal class FilterModelClient {
        /// <summary>
        /// One client ties one field name to one context; the controller makes a new one whenever
        /// either changes.
        /// </summary>
        readonly FilteringUIContext context;
        public FilterModelClient(FilteringUIContext context, string fieldName) {
            this.context = context;
            FieldName = fieldName;
        }
        public string FieldName { get; }
        public IEnumerable<object> GetValues() => context.GetValues(FieldName);
        public void SetFilter(CriteriaOperator filter, bool apply) => context.SetFilter(FieldName, filter, apply);
    }

    public class FilterNumericRangeSliderItemActualAppearance : FormItemActualAppearance {
        internal FilterNumericRangeSliderItemActualAppearance(FilterNumericRangeSliderItem owner) : base(owner) { }
        FilterNumericRangeSliderItem Item => (FilterNumericRangeSliderItem)owner;
        /// <summary>
        /// Each colour uses the item's own value and falls back to a fixed one when that is null.
        /// </summary>
        public Color EditorTextColor => Item.EditorTextColor ?? Color.FromArgb("#1C1B1F");
        public Color EditorBackgroundColor => Item.EditorBackgroundColor ?? Colors.Transparent;
        public Color EditorBorderColor => Item.EditorBorderColor ?? Color.FromArgb("#79747E");
        public Color EditorFocusedBorderColor => Item.EditorFocusedBorderColor ?? Color.FromArgb("#6750A4");
        /// <summary>
        /// Falls back to the resolved EditorTextColor, so it follows the item's editor text colour
        /// or that colour's default.
        /// </summary>
        public Color HintTextColor => Item.HintTextColor ?? EditorTextColor;
    }
}

namespace DevExpress.Maui.Editors.Internal {
    interface IFilterItemOwner {
        /// <summary>
        /// Receives null when there is no context or no field name.
        /// </summary>
        void OnFilterModelSet(FilterModelBase model);
        FilterModelBase CreateFilterModel(FilterModelClient client);
    }

    // Gives its item a model once the item has a context and a field (anew when either or the context's items change).
    class FilterItemController {
        readonly IFilterItemOwner owner;
        FilteringUIContext context;
        string fieldName;
        FilterModelClient client;
        public FilterItemController(IFilterItemOwner owner) { this.owner = owner; }
        public FilteringUIContext Context {
            get => context;
            set {
                // Unhooking the old context first stops its item changes from rebuilding this
                // model.
                if(context != null)
                    context.ItemsSourceChanged -= OnItemsSourceChanged;
                context = value;
                if(context != null)
                    context.ItemsSourceChanged += OnItemsSourceChanged;
                UpdateModel();
            }
        }
        public string FieldName {
            get => fieldName;
            set {
                fieldName = value;
                UpdateModel();
            }
        }
        void OnItemsSourceChanged(object sender, EventArgs e) => UpdateModel();
        void UpdateModel() {
            // Clears the old field's filter and applies the change at once, whatever the mode, so
            // a model being replaced leaves no filter behind.
            client?.SetFilter(null, true);
            // A client needs both a context and a non-empty field name.
            client = context != null && !string.IsNullOrEmpty(fieldName) ? new FilterModelClient(context, fieldName) : null;
            owner.OnFilterModelSet(client == null ? null : owner.CreateFilterModel(client));
        }
    }

    static class FilterItemContextHelper {
        // An item whose context is not set takes the context that its binding context is.
        public static void UpdateContextByParentBindingContext(BindableObject item, BindableProperty contextProperty) {
            // A context set directly on the item wins; IsSet is false only when no value was set
            // locally.
            if(item.BindingContext is FilteringUIContext context && !item.IsSet(contextProperty))
                item.SetValue(contextProperty, context);
        }
    }

    static class FilterModelTemplateResourceHelper {
        static FilteringUIResourceDictionary resources;
        /// <summary>
        /// One resource dictionary is made on first use and shared by all callers.
        /// </summary>
        public static DataTemplate GetTemplate(string key) => (DataTemplate)(resources ??= new FilteringUIResourceDictionary())[key];
    }
}
