/*
 * Hosts the filter editor for one field inside a form item. Setting Context or FieldName passes
 * the value to a FilterItemController, and the IFilterItemOwner members build a filter model and
 * receive the model that is set. When a model arrives, the item unhooks the old model's
 * FilterChanged delegate and hooks the new one. It then copies the nearest ApplyFilterMode from up
 * the parent chain into the model and hands the model to the content connector, whose templated
 * control binds to it. Each filter change in the model refreshes the read-only FilterExpression
 * and raises FilterChanged.
 */
namespace DevExpress.Maui.Editors {
	using System;
	using System.Collections.Generic;
	using DevExpress.Maui.Core;
	using DevExpress.Maui.Core.Internal;
	using DevExpress.Maui.Editors.Internal;
	using DevExpress.Maui.Mvvm;
	using Microsoft.Maui;
	using Microsoft.Maui.Controls;

	[ContentProperty(nameof(Content))]
	public abstract class FilterFormItemBase : FormItemBase, IFilterItemOwner {
		static readonly BPRegistrar<FilterFormItemBase> builder = new BPRegistrar<FilterFormItemBase>();
		public static readonly BindableProperty ShowArrowProperty = BindingUtils.Instance.CreateBindableProperty<FilterFormItemBase, bool>("ShowArrow",
			false, BindingMode.OneWay);
#pragma warning disable BI13
		public static readonly BindableProperty ContextProperty = builder.Create("Context", (FilteringUIContext)null, (x, ov, nv) => x.OnContextChanged(ov, nv), (BPCoerceDelegate<FilterFormItemBase, FilteringUIContext>)null, (BPValidateDelegate<FilterFormItemBase>)null, BindingMode.OneWay);
#pragma warning restore BI13
		public static readonly BindableProperty FilterModelTemplateProperty = builder.Create<DataTemplate>("FilterModelTemplate", null, (x, ov, nv) => x.OnContentTemplateChanged());
#pragma warning disable BI13
		public static readonly BindableProperty FieldNameProperty = builder.Create<string>("FieldName", null, (x, ov, nv) => x.OnFieldNameChanged(), (BPCoerceDelegate<FilterFormItemBase, string>)null, (BPValidateDelegate<FilterFormItemBase>)null, BindingMode.OneWay);
#pragma warning restore BI13
		internal static readonly BindablePropertyKey FilterModelPropertyKey = builder.CreateReadOnly<FilterModelBase>("FilterModel", null);
		public static readonly BindableProperty FilterModelProperty = FilterModelPropertyKey.BindableProperty;
		internal static readonly BindablePropertyKey FilterExpressionPropertyKey = builder.CreateReadOnly<DevExpress.Data.Filtering.CriteriaOperator>("FilterExpression", null);
		public static readonly BindableProperty FilterExpressionProperty = FilterExpressionPropertyKey.BindableProperty;
		/// <summary>
		/// Attached so any ancestor element can carry it; null means "not set here", which lets the
		/// lookup in GetApplyFilterModeFromParent keep climbing.
		/// </summary>
		public static readonly BindableProperty ApplyFilterModeProperty = builder.CreateAttached<BindableObject, ApplyFilterMode?>("GetApplyFilterMode", null, null);
		public static ApplyFilterMode? GetApplyFilterMode(BindableObject x) { return (ApplyFilterMode?)x.GetValue(ApplyFilterModeProperty); }
		public static void SetApplyFilterMode(BindableObject x, ApplyFilterMode? v) { x.SetValue(ApplyFilterModeProperty, v); }
		public FilteringUIContext Context { get { return (FilteringUIContext)GetValue(ContextProperty); } set { SetValue(ContextProperty, value); } }
		public string FieldName { get { return (string)GetValue(FieldNameProperty); } set { SetValue(FieldNameProperty, value); } }
		public DataTemplate FilterModelTemplate { get { return (DataTemplate)GetValue(FilterModelTemplateProperty); } set { SetValue(FilterModelTemplateProperty, value); } }
		public FilterModelBase FilterModel { get { return (FilterModelBase)GetValue(FilterModelProperty); } private set { SetValue(FilterModelPropertyKey, value); } }
		public DevExpress.Data.Filtering.CriteriaOperator FilterExpression { get { return (DevExpress.Data.Filtering.CriteriaOperator)GetValue(FilterExpressionProperty); } private set { SetValue(FilterExpressionPropertyKey, value); } }
		public new FormItemActualAppearance ActualAppearance { get { return (FormItemActualAppearance)base.ActualAppearance; } }
#pragma warning disable DX0023
		public System.Windows.Input.ICommand ResetFilterCommand { get { return FilterModel?.ResetFilterCommand; } }
#pragma warning restore DX0023
		internal FilterItemController Controller { get; }
		/// <summary>
		/// False in this base; subclasses may override it.
		/// </summary>
		internal virtual bool ActualShowValuesOutOfFilter { get { return false; } }
		protected FilterFormItemBase() {
			Controller = new FilterItemController(this);
			// Applies the template at construction, which is the subclass default while
			// FilterModelTemplate is unset, and gives Text its FieldName fallback.
			OnContentTemplateChanged();
			UpdateDefaultText();
		}
		public void ResetFilter() {
			FilterModel?.ResetFilter();
		}
		/// <summary>
		/// Does nothing until the controller has supplied a model; the apply mode is re-read from
		/// the parent chain on every call, before the subclass hook runs.
		/// </summary>
		internal void SyncModel() {
			if(FilterModel == null) return;
			FilterModel.ApplyFilterMode = GetApplyFilterModeFromParent();
			SyncModelCore();
		}
		internal virtual FilterFormItemContentTemplatedConnector CreateContentConnector() {
			// The delegate places the control built from the template into the form item layout's
			// content slot.
			return new FilterFormItemContentTemplatedConnector(this, (owner, x) => owner.FormItemLayout.Content = x);
		}
		internal virtual void SyncModelCore() { }
		internal virtual void OnContextChanged(FilteringUIContext o, FilteringUIContext n) {
			Controller.Context = Context;
		}
		internal virtual void OnFieldNameChanged() {
			Controller.FieldName = FieldName;
			UpdateDefaultText();
		}
		internal FilterFormItemContentTemplatedConnector ContentConnector { get; private set;  }
		protected override BindableProperty ShowArrowVirtualProperty { get { return ShowArrowProperty; } }
		protected override FormItemBaseActualAppearance CreateActualAppearance() {
			return new FormItemActualAppearance(this);
		}
		protected override void OnBindingContextChanged() {
			base.OnBindingContextChanged();
			// The Context may be taken from the parent binding context, so it is refreshed each
			// time the binding context changes.
			FilterItemContextHelper.UpdateContextByParentBindingContext(this, ContextProperty);
		}
		protected override void CreateConnectors(IList<IFormItemConnector> connectors) {
			base.CreateConnectors(connectors);
			// Kept in a property because template changes and model changes are pushed to this
			// same connector.
			ContentConnector=CreateContentConnector();
			connectors.Add(ContentConnector);
		}
		void OnContentTemplateChanged() {
			// With FilterModelTemplate null, the abstract DefaultFilterModelTemplate from the
			// subclass is used instead.
			ContentConnector.Template = FilterModelTemplate ?? DefaultFilterModelTemplate;
		}
		void UpdateDefaultText() {
			// Runs only while Text has not been set; for example, FieldName "Price" gives Text
			// "Price".
			if (IsSet(TextProperty) == false) MauiReflection.Element.SetValueFromRenderer(this, TextProperty, FieldName);
		}
		internal abstract DataTemplate DefaultFilterModelTemplate { get; }
		public event EventHandler<FilterChangedEventArgs> FilterChanged;
		FilterChangedEventArgs filterChangedEventArgs;
		/// <summary>
		/// One args instance is created lazily and reused for every raise, so handlers should not
		/// keep it after the call.
		/// </summary>
		FilterChangedEventArgs FilterChangedEventArgs {
			get {
				if(filterChangedEventArgs == null)
					filterChangedEventArgs = new FilterChangedEventArgs();
				return filterChangedEventArgs;
			}
		}
		void OnFilterChanged() {
			// FilterExpression is updated even when nobody subscribes to FilterChanged.
			FilterExpression = FilterModel?.Filter;
			if(FilterChanged == null)
				return;
			FilterChangedEventArgs.Set(FilterModel?.Filter);
			FilterChanged(this, FilterChangedEventArgs);
			// Cleared after the handlers run so the reused args do not hold on to the last filter.
			FilterChangedEventArgs.Clear();
		}
		void IFilterItemOwner.OnFilterModelSet(FilterModelBase model) {
			// The model keeps a single delegate rather than an event list, so the old model is
			// detached by assigning null; otherwise it would keep updating this item.
			if(FilterModel!=null)
				FilterModel.FilterChanged = null;
			FilterModel = model;
			if(FilterModel != null)
				FilterModel.FilterChanged = OnFilterChanged;
			// ResetFilterCommand is read through FilterModel, so bindings must be told it changed
			// whenever the model is replaced.
			OnPropertyChanged(nameof(ResetFilterCommand));
			SyncModel();
			// Set last, so the templated control binds to a model that has already been synced.
			ContentConnector.Content = FilterModel;
		}
		ApplyFilterMode? GetApplyFilterModeFromParent() {
			ApplyFilterMode? result = null;
			// The walk stops at the first non-null value. For example, if this item and its parent
			// are unset but the page above them has a mode, the page's mode is used; with none
			// set, the result is null.
			for(Element e = this; e != null && result == null; e = e.Parent)
				result = GetApplyFilterMode(e);
			return result;
		}
		FilterModelBase IFilterItemOwner.CreateFilterModel(FilterModelClient client) { return CreateFilterModel(client); }
		internal abstract FilterModelBase CreateFilterModel(FilterModelClient client);
		internal class FilterFormItemContentTemplatedConnector : FormItemBaseContentTemplatedConnector<Label, FilterFormItemBase> {
			public FilterFormItemContentTemplatedConnector(FilterFormItemBase owner, Action<FilterFormItemBase, View> setControl) : base(owner, setControl, null) {
			}
			protected override void UpdateBindingContextForTemplatedControl() {
				FilterModelBase filterModel = Content as FilterModelBase;
				// When the content is not a filter model but the control is still bound to one,
				// clearing the binding context is done inside that old model's DoInLockedState.
				if(filterModel == null) {
					if((TemplatedControl?.BindingContext as FilterModelBase) != null) {
						(TemplatedControl?.BindingContext as FilterModelBase).DoInLockedState(() => TemplatedControl.BindingContext = filterModel);
						return;
					}
				} 
				TemplatedControl.BindingContext = filterModel;
			}
		}
	}
}
