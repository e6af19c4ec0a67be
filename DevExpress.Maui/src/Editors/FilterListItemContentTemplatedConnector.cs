/*
 * Supplies the Label content of a radio list picker item. The base is given how to place a label
 * into the item's layout, which property changes to map, which template property to watch, and how
 * to bind the label's text to the selected filter value's display text.
 */
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors {
	using System;
	using System.Collections.Generic;
	using DevExpress.Maui.Core.Internal;
	using Microsoft.Maui.Controls;
	class FilterListItemContentTemplatedConnector : FilterListItemBaseContentTemplatedConnector<Label> {
		static readonly Dictionary<string, Action<Label, FilterListPickerItemBase>> ContentConnectorMappers = new Dictionary<string, Action<Label, FilterListPickerItemBase>>() {
			[nameof(FilterRadioListPickerItem.ActualAppearance)] = DefaultLabelAppearanceMappingHandler
		};
		/// <summary>
		/// Copies the five text settings from the item's current ActualAppearance onto the label;
		/// it runs when ActualAppearance changes, through the mapper table above.
		/// </summary>
		internal static void DefaultLabelAppearanceMappingHandler(Label label, FilterListPickerItemBase x) {
			label.TextColor = x.ActualAppearance.TextColor;
			label.FontSize = x.ActualAppearance.TextFontSize;
			label.FontAttributes = x.ActualAppearance.TextFontAttributes;
			label.FontFamily = x.ActualAppearance.TextFontFamily;
			label.Margin = x.ActualAppearance.TextMargin;
		}
		public FilterListItemContentTemplatedConnector(FilterRadioListPickerItem owner) : base(owner, (item, x) => item.FormItemLayout.Content = x, ContentConnectorMappers, FilterListPickerItemBase.ContentTemplateProperty,
			label => label.SetBinding(Label.TextProperty, new Binding("SelectedFilterValue.DisplayText"))
		) {
		}
	}
}
