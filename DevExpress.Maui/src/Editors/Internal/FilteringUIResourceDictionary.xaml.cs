/*
 * Fills this dictionary with keyed data templates and styles for the filtering editors, binding
 * their colors and box mode to the bound item.
 */
using System.Reflection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;

namespace DevExpress.Maui.Editors.Internal {
	public partial class FilteringUIResourceDictionary : ResourceDictionary {
		/// <summary>
		/// Each template builds its content only when its LoadTemplate delegate runs; the
		/// NumericEdit width is 125 on phones and 175 on tablets.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private void InitializeComponent()
		{
			DataTemplate filterCheckItemModelTemplate = new DataTemplate();
			filterCheckItemModelTemplate.LoadTemplate = new FilterCheckItemModelTemplateLoader { root = this, parentValues = new object[] { filterCheckItemModelTemplate, this } }.LoadDataTemplate;
			this.Add("FilterCheckItemModelTemplate", filterCheckItemModelTemplate);

			DataTemplate filterSwitchModelTemplate = new DataTemplate();
			filterSwitchModelTemplate.LoadTemplate = new FilterSwitchModelTemplateLoader { root = this, parentValues = new object[] { filterSwitchModelTemplate, this } }.LoadDataTemplate;
			this.Add("FilterSwitchModelTemplate", filterSwitchModelTemplate);

			Style numericEditStyle = new Style(typeof(NumericEdit));
			Setter widthSetter = new Setter { Property = VisualElement.WidthRequestProperty };
			XamlServiceProvider widthServiceProvider = new XamlServiceProvider();
			widthServiceProvider.Add(typeof(IProvideValueTarget), new ValueTargetProvider(widthSetter, typeof(Setter).GetRuntimeProperty("Value")));
			widthSetter.Value = ((IMarkupExtension)new OnIdiomExtension { Phone = "125", Tablet = "175" }).ProvideValue(widthServiceProvider);
			numericEditStyle.Setters.Add(widthSetter);
			numericEditStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 44d });
			numericEditStyle.Setters.Add(new Setter { Property = EditBase.BoxPaddingProperty, Value = new Thickness(8, 0, 8, 0) });
			numericEditStyle.Setters.Add(new Setter { Property = EditBase.TextVerticalAlignmentProperty, Value = (TextAlignment?)TextAlignment.Center });
			numericEditStyle.Setters.Add(new Setter { Property = EditBase.TextColorProperty, Value = new Binding("Item.ActualAppearance.EditorTextColor") });
			numericEditStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = new Binding("Item.ActualAppearance.EditorBackgroundColor") });
			numericEditStyle.Setters.Add(new Setter { Property = EditBase.BorderColorProperty, Value = new Binding("Item.ActualAppearance.EditorBorderColor") });
			numericEditStyle.Setters.Add(new Setter { Property = EditBase.FocusedBorderColorProperty, Value = new Binding("Item.ActualAppearance.EditorFocusedBorderColor") });
			numericEditStyle.Setters.Add(new Setter { Property = EditBase.BoxModeProperty, Value = new Binding("Item.EditorBoxMode") });
			numericEditStyle.Setters.Add(new Setter { Property = NumericEdit.AllowNullValueProperty, Value = false });
			numericEditStyle.Setters.Add(new Setter { Property = NumericEdit.ValidateOnTextInputProperty, Value = false });
			numericEditStyle.Setters.Add(new Setter { Property = NumericEdit.AllowLoopingProperty, Value = false });
			numericEditStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Fill });
			this.Add("NumericEditSyle", numericEditStyle);

			DataTemplate filterNumericRangeModelTemplate = new DataTemplate();
			filterNumericRangeModelTemplate.LoadTemplate = new FilterNumericRangeModelTemplateLoader { root = this, parentValues = new object[] { filterNumericRangeModelTemplate, this } }.LoadDataTemplate;
			this.Add("FilterNumericRangeModelTemplate", filterNumericRangeModelTemplate);

			DataTemplate filterNumericRangeSliderModelTemplate = new DataTemplate();
			filterNumericRangeSliderModelTemplate.LoadTemplate = new FilterNumericRangeSliderModelTemplateLoader { root = this, parentValues = new object[] { filterNumericRangeSliderModelTemplate, this } }.LoadDataTemplate;
			this.Add("FilterNumericRangeSliderModelTemplate", filterNumericRangeSliderModelTemplate);

			Style dateEditStyle = new Style(typeof(DateEdit));
			dateEditStyle.Setters.Add(new Setter { Property = EditBase.TextColorProperty, Value = new Binding("Item.ActualAppearance.EditorTextColor") });
			dateEditStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = new Binding("Item.ActualAppearance.EditorBackgroundColor") });
			dateEditStyle.Setters.Add(new Setter { Property = EditBase.BorderColorProperty, Value = new Binding("Item.ActualAppearance.EditorBorderColor") });
			dateEditStyle.Setters.Add(new Setter { Property = EditBase.FocusedBorderColorProperty, Value = new Binding("Item.ActualAppearance.EditorFocusedBorderColor") });
			dateEditStyle.Setters.Add(new Setter { Property = EditBase.BoxModeProperty, Value = new Binding("Item.EditorBoxMode") });
			dateEditStyle.Setters.Add(new Setter { Property = DateEdit.DisplayFormatProperty, Value = new Binding("Item.EditorDisplayFormat") });
			dateEditStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Fill });
			this.Add("DateEditSyle", dateEditStyle);

			DataTemplate filterDateRangeModelTemplate = new DataTemplate();
			filterDateRangeModelTemplate.LoadTemplate = new FilterDateRangeModelTemplateLoader { root = this, parentValues = new object[] { filterDateRangeModelTemplate, this } }.LoadDataTemplate;
			this.Add("FilterDateRangeModelTemplate", filterDateRangeModelTemplate);

			Style searchTextEditStyle = new Style(typeof(TextEdit));
			searchTextEditStyle.Setters.Add(new Setter { Property = TextEditBase.TextProperty, Value = new Binding("SearchString") });
			searchTextEditStyle.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = new Binding("Item.ShowSearchPanel") });
			searchTextEditStyle.Setters.Add(new Setter { Property = EditBase.StartIconProperty, Value = ImageSource.FromFile("dxe_search2") });
			searchTextEditStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = new Binding("Item.ActualAppearance.EditorBackgroundColor") });
			searchTextEditStyle.Setters.Add(new Setter { Property = EditBase.TextColorProperty, Value = new Binding("Item.ActualAppearance.EditorTextColor") });
			searchTextEditStyle.Setters.Add(new Setter { Property = EditBase.BorderColorProperty, Value = new Binding("Item.ActualAppearance.EditorBorderColor") });
			searchTextEditStyle.Setters.Add(new Setter { Property = EditBase.FocusedBorderColorProperty, Value = new Binding("Item.ActualAppearance.EditorFocusedBorderColor") });
			searchTextEditStyle.Setters.Add(new Setter { Property = EditBase.BoxModeProperty, Value = new Binding("Item.EditorBoxMode") });
			searchTextEditStyle.Setters.Add(new Setter { Property = EditBase.PlaceholderTextProperty, Value = new Binding("Item.ActualEditorPlaceholderText") });
			searchTextEditStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Binding("Item.ActualAppearance.EditorPadding") });
			this.Add("SearchTextEditStyle", searchTextEditStyle);

			DataTemplate predefinedFiltersModelTemplate = new DataTemplate();
			predefinedFiltersModelTemplate.LoadTemplate = new PredefinedFiltersModelTemplateLoader { root = this, parentValues = new object[] { predefinedFiltersModelTemplate, this } }.LoadDataTemplate;
			this.Add("PredefinedFiltersModelTemplate", predefinedFiltersModelTemplate);

			DataTemplate filterCheckedChipGroupModelTemplate = new DataTemplate();
			filterCheckedChipGroupModelTemplate.LoadTemplate = new FilterCheckedChipGroupModelTemplateLoader { root = this, parentValues = new object[] { filterCheckedChipGroupModelTemplate, this } }.LoadDataTemplate;
			this.Add("FilterCheckedChipGroupModelTemplate", filterCheckedChipGroupModelTemplate);

			DataTemplate filterRadioListModelTemplate = new DataTemplate();
			filterRadioListModelTemplate.LoadTemplate = new FilterRadioListModelTemplateLoader { root = this, parentValues = new object[] { filterRadioListModelTemplate, this } }.LoadDataTemplate;
			this.Add("FilterRadioListModelTemplate", filterRadioListModelTemplate);

			DataTemplate filterCheckedListModelTemplate = new DataTemplate();
			filterCheckedListModelTemplate.LoadTemplate = new FilterCheckedListModelTemplateLoader { root = this, parentValues = new object[] { filterCheckedListModelTemplate, this } }.LoadDataTemplate;
			this.Add("FilterCheckedListModelTemplate", filterCheckedListModelTemplate);

			DataTemplate filterChipGroupModelTemplate = new DataTemplate();
			filterChipGroupModelTemplate.LoadTemplate = new FilterChipGroupModelTemplateLoader { root = this, parentValues = new object[] { filterChipGroupModelTemplate, this } }.LoadDataTemplate;
			this.Add("FilterChipGroupModelTemplate", filterChipGroupModelTemplate);
		}
	}
}
