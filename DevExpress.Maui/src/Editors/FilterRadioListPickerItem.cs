/*
 * Defines a filter item that picks one value from a radio list. The item wraps a
 * FilterRadioListItem element, shows the selected value through a label connector, and closes its
 * picker after a tap. ShowRadioButtons is mirrored onto the element, and each new filter model is
 * handed to the connector as its content.
 */
namespace DevExpress.Maui.Editors {
	using DevExpress.Maui.Core;
	using System.ComponentModel;
	using Microsoft.Maui.Controls;


	public class FilterRadioListPickerItem : FilterListPickerItemBase {
		internal new static void Init() { }
		static readonly DevExpress.Maui.Core.Internal.BPRegistrar<FilterRadioListPickerItem> builder = new DevExpress.Maui.Core.Internal.BPRegistrar<FilterRadioListPickerItem>();
		public static readonly BindableProperty ShowRadioButtonsProperty = builder.Create(nameof(ShowRadioButtons), true, changed: (x, ov, nv) => x.OnShowRadioButtonsChanged());
		public bool ShowRadioButtons {
			get => (bool)GetValue(ShowRadioButtonsProperty);
			set => SetValue(ShowRadioButtonsProperty, value);
		}
		/// <summary>
		/// Bindable change callbacks do not fire for the default value, so the constructor copies
		/// the initial ShowRadioButtons onto the new element itself.
		/// </summary>
		public FilterRadioListPickerItem() : base(new FilterRadioListItem()) {
			OnShowRadioButtonsChanged();
		}
		public new FilterListModel FilterModel { get { return (FilterListModel)base.FilterModel; } }
		public new FilterRadioListPickerItemActualAppearance ActualAppearance { get { return (FilterRadioListPickerItemActualAppearance)base.ActualAppearance; } }
		internal new FilterRadioListItem FilterElement { get { return (FilterRadioListItem)base.FilterElement; } }
		internal new FilterListItemContentTemplatedConnector ContentConnector { get { return (FilterListItemContentTemplatedConnector)base.ContentConnector; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override VisibilityState ClearButtonVisibility { get => VisibilityState.Never; set { } }
		internal override Internal.IFormItemConnector CreateContentConnector() {
			return new FilterListItemContentTemplatedConnector(this);
		}
		internal override void OnFilterModelChanged(FilterModelBase oldValue, FilterModelBase newValue) {
			base.OnFilterModelChanged(oldValue, newValue);
			ContentConnector.Content = FilterModel;
		}
		internal override void OnListTap() {
			// The base tap handling completes before the Close command runs with a null parameter.
			base.OnListTap();
			Commands.Close.Execute(null);
		}
		internal override DevExpress.Maui.Core.Internal.IPickerContentViewModel CreateViewModel() {
			return new FilterRadioListPickerViewModel(this);
		}
		protected override FormItemBaseActualAppearance CreateActualAppearance() { return new FilterRadioListPickerItemActualAppearance(this); }
		void OnShowRadioButtonsChanged() {
			FilterElement.ShowRadioButtons = ShowRadioButtons;
		}
	}
}
