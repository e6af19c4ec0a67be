/*
 * Builds, on each call, the view tree for a numeric range filter item: a vertical stack holding a
 * range slider, a row with two numeric edits around a dash, and a hint label. Every value comes
 * from bindings to the binding context's Min, Max, From and To and to its Item paths. The slider
 * and the edits therefore move together through the shared From and To. The named parts go into a
 * NameScope on the root, and the edits' style is found through FindStaticResource.
 */
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using System;

#nullable disable
namespace DevExpress.Maui.Editors.Internal {
  public partial class FilteringUIResourceDictionary : ResourceDictionary {
    private sealed partial class RangeSliderTemplate {
      internal object LoadDataTemplate() {
        DXRangeSlider dxRangeSlider = new DXRangeSlider();
        NumericEdit numericEdit1 = new NumericEdit();
        Label label1 = new Label();
        NumericEdit numericEdit2 = new NumericEdit();
        Grid grid1 = new Grid();
        Label label2 = new Label();
        DXStackLayout dxStackLayout1 = new DXStackLayout();
        // The name scope is attached to the returned root, so the PART_ names can be looked up
        // from that stack. Each part keeps a StyleId it already has and otherwise takes its PART_
        // name.
        NameScope nameScope = new NameScope();
        NameScope.SetNameScope(dxStackLayout1, nameScope);
        ((INameScope)nameScope).RegisterName("PART_Slider", dxRangeSlider);
        if (dxRangeSlider.StyleId == null)
          dxRangeSlider.StyleId = "PART_Slider";
        ((INameScope)nameScope).RegisterName("PART_EditorsGrid", grid1);
        if (grid1.StyleId == null)
          grid1.StyleId = "PART_EditorsGrid";
        ((INameScope)nameScope).RegisterName("PART_NumericEditFrom", numericEdit1);
        if (numericEdit1.StyleId == null)
          numericEdit1.StyleId = "PART_NumericEditFrom";
        ((INameScope)nameScope).RegisterName("PART_NumericEditTo", numericEdit2);
        if (numericEdit2.StyleId == null)
          numericEdit2.StyleId = "PART_NumericEditTo";
        ((INameScope)nameScope).RegisterName("PART_SliderHintLabel", label2);
        if (label2.StyleId == null)
          label2.StyleId = "PART_SliderHintLabel";

        dxRangeSlider.SetValue(View.MarginProperty, new Thickness(0.0, 0.0, 0.0, 8.0));
        dxRangeSlider.SetBinding(DXSliderBase.MinValueProperty, new Binding("Min"));
        dxRangeSlider.SetBinding(DXSliderBase.MaxValueProperty, new Binding("Max"));
        // The slider's thumbs bind From and To, the same paths the two edits bind, so dragging a
        // thumb updates the matching edit and typing moves the thumb.
        dxRangeSlider.SetBinding(DXRangeSlider.StartValueProperty, new Binding("From"));
        dxRangeSlider.SetBinding(DXRangeSlider.EndValueProperty, new Binding("To"));
        dxRangeSlider.SetBinding(DXRangeSlider.StartTooltipDisplayFormatProperty, new Binding("Item.DisplayFormat"));
        dxRangeSlider.SetBinding(DXRangeSlider.EndTooltipDisplayFormatProperty, new Binding("Item.DisplayFormat"));
        dxRangeSlider.SetBinding(DXRangeSlider.StartTooltipShowModeProperty, new Binding("Item.StartTooltipShowMode"));
        dxRangeSlider.SetBinding(DXRangeSlider.EndTooltipShowModeProperty, new Binding("Item.EndTooltipShowMode"));
        dxRangeSlider.SetBinding(DXSliderBase.ValueStepProperty, new Binding("Item.ValueStep"));
        dxRangeSlider.SetBinding(DXSliderBase.TickmarkStepProperty, new Binding("Item.TickmarkStep"));
        dxRangeSlider.SetBinding(VisualElement.StyleProperty, new Binding("Item.SliderStyle"));
        dxStackLayout1.Children.Add(dxRangeSlider);

        grid1.SetValue(Grid.ColumnSpacingProperty, 8.0);
        // Star, Auto, Star: the two edits split the leftover width equally and the dash column
        // takes only its own width.
        grid1.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star)));
        // The editors row shows when Item.ShowEditors is true; the hint label binds the same path
        // through InverseBoolConverter, so only one of the two is visible at a time.
        grid1.SetBinding(VisualElement.IsVisibleProperty, new Binding("Item.ShowEditors"));

        numericEdit1.SetBinding(NumericEdit.ValueProperty, new Binding("From"));
        // The lower edit runs from Min up to the current To, and the upper edit from the current
        // From up to Max. With Min 0, Max 100, From 20 and To 60, the first accepts 0 to 60 and
        // the second 20 to 100.
        numericEdit1.SetBinding(NumericEdit.MinValueProperty, new Binding("Min"));
        numericEdit1.SetBinding(NumericEdit.MaxValueProperty, new Binding("To"));
        numericEdit1.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
        numericEdit1.SetBinding(NumericEdit.DisplayFormatProperty, new Binding("Item.DisplayFormat"));
        // The key must match, letter for letter, the one the dictionary's constructor adds; if no
        // entry is found, the style is set to null.
        numericEdit1.SetValue(VisualElement.StyleProperty, FindStaticResource("NumericEditSyle"));
        grid1.Children.Add(numericEdit1);

        label1.SetValue(Grid.ColumnProperty, 1);
        label1.SetValue(Label.TextProperty, "-");
        label1.SetBinding(Label.TextColorProperty, new Binding("Item.ActualAppearance.EditorTextColor"));
        label1.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
        grid1.Children.Add(label1);

        numericEdit2.SetValue(Grid.ColumnProperty, 2);
        numericEdit2.SetBinding(NumericEdit.ValueProperty, new Binding("To"));
        numericEdit2.SetBinding(NumericEdit.MinValueProperty, new Binding("From"));
        numericEdit2.SetBinding(NumericEdit.MaxValueProperty, new Binding("Max"));
        numericEdit2.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
        numericEdit2.SetBinding(NumericEdit.DisplayFormatProperty, new Binding("Item.DisplayFormat"));
        numericEdit2.SetValue(VisualElement.StyleProperty, FindStaticResource("NumericEditSyle"));
        grid1.Children.Add(numericEdit2);
        dxStackLayout1.Children.Add(grid1);

        label2.SetValue(Label.FontAttributesProperty, FontAttributes.Bold);
        label2.SetBinding(Label.TextColorProperty, new Binding("Item.ActualAppearance.HintTextColor"));
        label2.SetBinding(VisualElement.IsVisibleProperty, new Binding("Item.ShowEditors", converter: new InverseBoolConverter()));
        // The hint text comes from DisplayTextConverter given From, To and Item, in that order,
        // and is recomputed when any of them changes.
        MultiBinding multiBinding1 = new MultiBinding();
        multiBinding1.Converter = new DisplayTextConverter();
        multiBinding1.Bindings.Add(new Binding("From"));
        multiBinding1.Bindings.Add(new Binding("To"));
        multiBinding1.Bindings.Add(new Binding("Item"));
        label2.SetBinding(Label.TextProperty, multiBinding1);
        dxStackLayout1.Children.Add(label2);
        return dxStackLayout1;
      }

      /// <summary>
      /// Returns the first match: each parentValues entry in order, as a ResourceDictionary or a
      /// VisualElement's Resources, then Application.Current's resources, else null. Here the
      /// template entry is neither and is passed over, and the dictionary holding the style
      /// matches.
      /// </summary>
      private object FindStaticResource(string key) {
        if (parentValues != null) {
          foreach (object parent in parentValues) {
            object value;
            if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out value))
              return value;
            if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out value))
              return value;
          }
        }
        object appValue;
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out appValue))
          return appValue;
        return null;
      }
    }
  }
}
