/*
 * Builds the view for a numeric range filter: a three-column grid with a "From" number editor, a
 * "-" label and a "To" number editor, all bound by path to the binding context's From, To, Min,
 * Max and Item members. The two editors bound each other, so the chosen range stays ordered within
 * Min and Max. Editor styles come from FindResource, which checks the owning dictionary before the
 * application's resources.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace DevExpress.Maui.Editors.Internal
{
	[global::Microsoft.Maui.Controls.Xaml.XamlFilePath("Common/FilteringUI/FilteringUIResourceDictionary.xaml")]
	public partial class FilteringUIResourceDictionary : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		private sealed class NumericRangeTemplate
		{
			readonly ResourceDictionary resources;

			internal NumericRangeTemplate(ResourceDictionary resources)
			{
				this.resources = resources;
			}

			internal object LoadDataTemplate()
			{
				var grid = new Grid
				{
					ColumnSpacing = 8,
					ColumnDefinitions = new ColumnDefinitionCollection(
						new ColumnDefinition(GridLength.Star),
						new ColumnDefinition(GridLength.Auto),
						new ColumnDefinition(GridLength.Star))
				};
				// Each call makes a new grid with its own name scope, so the PART_ names can be
				// registered again for every template instance without clashing.
				INameScope nameScope = new NameScope();
				NameScope.SetNameScope(grid, nameScope);

				var numericEditFrom = new NumericEdit();
				nameScope.RegisterName("PART_NumericEditFrom", numericEditFrom);
				numericEditFrom.StyleId = "PART_NumericEditFrom";
				numericEditFrom.SetBinding(NumericEdit.ValueProperty, new Binding("From"));
				numericEditFrom.SetBinding(NumericEdit.MinValueProperty, new Binding("Min"));
				// The From editor's maximum follows To, and the To editor's minimum follows From;
				// with Min 0, Max 100 and To 40, From may range over 0–40.
				numericEditFrom.SetBinding(NumericEdit.MaxValueProperty, new Binding("To"));
				numericEditFrom.HorizontalOptions = LayoutOptions.Start;
				numericEditFrom.SetBinding(NumericEdit.DisplayFormatProperty, new Binding("Item.EditorDisplayFormat"));
				// If the style key is in neither dictionary, FindResource throws and the template
				// is not built.
				numericEditFrom.SetValue(VisualElement.StyleProperty, FindResource("NumericEditSyle"));
				grid.Children.Add(numericEditFrom);

				var separator = new Label
				{
					Text = "-",
					VerticalOptions = LayoutOptions.Center
				};
				Grid.SetColumn(separator, 1);
				separator.SetBinding(Label.TextColorProperty, new Binding("Item.ActualAppearance.EditorTextColor"));
				grid.Children.Add(separator);

				var numericEditTo = new NumericEdit();
				nameScope.RegisterName("PART_NumericEditTo", numericEditTo);
				numericEditTo.StyleId = "PART_NumericEditTo";
				Grid.SetColumn(numericEditTo, 2);
				numericEditTo.SetBinding(NumericEdit.ValueProperty, new Binding("To"));
				numericEditTo.SetBinding(NumericEdit.MinValueProperty, new Binding("From"));
				numericEditTo.SetBinding(NumericEdit.MaxValueProperty, new Binding("Max"));
				numericEditTo.HorizontalOptions = LayoutOptions.End;
				numericEditTo.SetBinding(NumericEdit.DisplayFormatProperty, new Binding("Item.EditorDisplayFormat"));
				numericEditTo.SetValue(VisualElement.StyleProperty, FindResource("NumericEditSyle"));
				grid.Children.Add(numericEditTo);

				return grid;
			}

			/// <summary>
			/// Keys in this dictionary take priority over the same keys in Application.Current
			/// resources; with no current application, only the local dictionary is searched.
			/// </summary>
			object FindResource(string key)
			{
				if (resources.TryGetValue(key, out var value))
					return value;
				var application = Application.Current;
				if (application != null && application.Resources.TryGetValue(key, out value))
					return value;
				throw new KeyNotFoundException($"StaticResource not found for key {key}");
			}
		}
	}
}
