/*
 * Builds, in code, the view tree for one address item: a rounded Border holding a Grid, which
 * holds a horizontal row of an icon and an address label. Colour, glyph and text come from
 * bindings to AddressColor, IconId and SAddress, so the binding context must be an address item.
 * Taps are forwarded to the page's AddressTapped handler.
 */
#pragma warning disable
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Xaml;

namespace ObdeVio.EshopViews
{
	[global::Microsoft.Maui.Controls.Xaml.XamlFilePath("EshopViews\\EshopEditProfilePage.xaml")]
	public partial class EshopEditProfilePage : global::Microsoft.Maui.Controls.ContentPage
	{
		private sealed partial class AddressItemTemplate
		{
			/// <summary>
			/// Each call builds a new tree, so every item gets its own views, bindings and tap
			/// recognizer.
			/// </summary>
			internal object LoadDataTemplate()
			{
				var card = new Border
				{
					Padding = new Thickness(5),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.Start,
					StrokeThickness = 2,
					StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(30) }
				};
				// Fill and stroke both follow AddressColor, so the outline blends into the card
				// instead of showing as a separate ring.
				card.SetBinding(VisualElement.BackgroundColorProperty, new Binding("AddressColor", BindingMode.TwoWay));
				card.SetBinding(Border.StrokeProperty, new Binding("AddressColor", BindingMode.TwoWay));

				var tap = new TapGestureRecognizer();
				tap.Tapped += root.AddressTapped;
				// Binding "." makes the whole bound item the CommandParameter, which the Tapped
				// event passes on, so the handler knows which address was tapped.
				tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				card.GestureRecognizers.Add(tap);

				var grid = new Grid
				{
					Padding = new Thickness(10, 5, 5, 5),
					RowSpacing = 5,
					RowDefinitions =
					{
						new RowDefinition(GridLength.Auto),
						new RowDefinition(GridLength.Auto)
					}
				};
				// Binding the grid too keeps its padded area the same colour as the card.
				grid.SetBinding(VisualElement.BackgroundColorProperty, new Binding("AddressColor", BindingMode.TwoWay));

				var row = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					Spacing = 15
				};
				Grid.SetRow(row, 0);

				object emptyConverter = null;
				// Page resources are searched before application resources. If neither holds
				// "stringEmpty", emptyConverter stays null and IsVisible is bound to IconId with
				// no converter.
				if (!root.Resources.TryGetValue("stringEmpty", out emptyConverter))
					Application.Current?.Resources.TryGetValue("stringEmpty", out emptyConverter);

				var icon = new Image
				{
					WidthRequest = 19,
					HorizontalOptions = LayoutOptions.Start,
					Opacity = 0.9
				};
				icon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IconId", converter: (IValueConverter)emptyConverter));
				Grid.SetColumn(icon, 0);

				var iconSource = new FontImageSource
				{
					FontFamily = "Fasolid900",
					Size = 30,
					Color = Colors.White
				};
				// IconId is used as a glyph drawn in the Fasolid900 font family.
				iconSource.SetBinding(FontImageSource.GlyphProperty, new Binding("IconId"));
				icon.Source = iconSource;
				row.Children.Add(icon);

				// Tail truncation keeps a long address on one line, cut off at its end.
				var address = new Label
				{
					LineBreakMode = LineBreakMode.TailTruncation,
					FontAttributes = FontAttributes.Bold,
					FontSize = 18,
					TextColor = Colors.White,
					HorizontalOptions = LayoutOptions.StartAndExpand
				};
				Grid.SetRow(address, 1);
				address.SetBinding(Label.TextProperty, new Binding("SAddress"));
				row.Children.Add(address);

				grid.Children.Add(row);
				card.Content = grid;
				return card;
			}
		}
	}
}
