/*
 * Fills the dictionary at construction with one shared NumericEdit style and two data templates
 * under fixed keys. The style's colors and box mode are bindings, so each edit resolves them
 * against its own binding context's Item.ActualAppearance and Item.EditorBoxMode. Only the slider
 * template's loader is given a lookup chain, parentValues, holding the template and this
 * dictionary, through which it finds the style.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors.Internal {
    // The filter item templates whose loaders are in this part (the numeric range and its slider), and the style they take.
    public partial class FilteringUIResourceDictionary {
        public FilteringUIResourceDictionary() {
            var numericEditStyle = new Style(typeof(NumericEdit));
            // Fixed height of 44 and 8 units of side padding for both range edits.
            numericEditStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 44d });
            numericEditStyle.Setters.Add(new Setter { Property = EditBase.BoxPaddingProperty, Value = new Thickness(8, 0, 8, 0) });
            numericEditStyle.Setters.Add(new Setter { Property = EditBase.TextColorProperty, Value = new Binding("Item.ActualAppearance.EditorTextColor") });
            numericEditStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = new Binding("Item.ActualAppearance.EditorBackgroundColor") });
            numericEditStyle.Setters.Add(new Setter { Property = EditBase.BorderColorProperty, Value = new Binding("Item.ActualAppearance.EditorBorderColor") });
            numericEditStyle.Setters.Add(new Setter { Property = EditBase.FocusedBorderColorProperty, Value = new Binding("Item.ActualAppearance.EditorFocusedBorderColor") });
            numericEditStyle.Setters.Add(new Setter { Property = EditBase.BoxModeProperty, Value = new Binding("Item.EditorBoxMode") });
            numericEditStyle.Setters.Add(new Setter { Property = NumericEdit.AllowNullValueProperty, Value = false });
            numericEditStyle.Setters.Add(new Setter { Property = NumericEdit.AllowLoopingProperty, Value = false });
            Add("NumericEditSyle", numericEditStyle);
            Add("FilterNumericRangeModelTemplate", new DataTemplate(new NumericRangeTemplate(this).LoadDataTemplate));
            var sliderTemplate = new DataTemplate();
            // The template is created before its loader so it can be placed in the loader's own
            // lookup list.
            sliderTemplate.LoadTemplate = new RangeSliderTemplate { parentValues = new object[] { sliderTemplate, this } }.LoadDataTemplate;
            Add("FilterNumericRangeSliderModelTemplate", sliderTemplate);
        }

        private sealed partial class RangeSliderTemplate {
            /// <summary>
            /// Searched in order by FindStaticResource; entries that are neither a
            /// ResourceDictionary nor a VisualElement are skipped.
            /// </summary>
            internal object[] parentValues;
        }
    }
}
