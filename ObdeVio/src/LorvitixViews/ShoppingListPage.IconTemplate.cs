/*
 * Builds a per-item template for the page's icon list: each item becomes a stack of two 50-pixel
 * round borders that share the item's CustomisationImage glyph. Both borders are bound to the
 * item's IsSelectedIcon, one through the converter that FindConverter returns and the other
 * directly. Both send taps to SelectIcon with the item itself as the parameter.
 */
using Microsoft.Maui.Controls.Shapes;
using Button = Microsoft.Maui.Controls.Button;

namespace ObdeVio.LorvitixViews;

public partial class ShoppingListPage : ContentPage
{
	public ShoppingListPage() => InitializeComponent();

	private DataTemplate CreateIconTemplate()
	{
		// The factory runs once for each displayed item, so every item gets its own borders,
		// gesture recognizers and glyph sources instead of sharing instances.
		return new DataTemplate(() =>
		{
			var layout = new StackLayout();

			var unselectedBorder = new Border
			{
				WidthRequest = 50,
				HeightRequest = 50,
				BackgroundColor = Colors.Gray,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(60) }
			};
			unselectedBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSelectedIcon", converter: FindConverter("esNOT")));

			var unselectedTap = new TapGestureRecognizer();
			unselectedTap.Tapped += SelectIcon;
			// Binding to "." hands the whole bound item over as CommandParameter, and the Tapped
			// handler receives it through the event args' Parameter.
			unselectedTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			unselectedBorder.GestureRecognizers.Add(unselectedTap);

			var unselectedGlyph = new FontImageSource
			{
				FontFamily = "Fasolid900",
				Color = Colors.White,
				Size = 25
			};
			unselectedGlyph.SetBinding(FontImageSource.GlyphProperty, new Binding("CustomisationImage"));

			unselectedBorder.Content = new Image
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Center,
				Source = unselectedGlyph
			};
			layout.Children.Add(unselectedBorder);

			var selectedBorder = new Border
			{
				WidthRequest = 50,
				HeightRequest = 50,
				BackgroundColor = Colors.White,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Stroke = Brush.Black,
				StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(60) }
			};
			// This binding has no converter, so this border shows exactly when IsSelectedIcon is
			// true.
			selectedBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSelectedIcon"));

			var selectedTap = new TapGestureRecognizer();
			selectedTap.Tapped += SelectIcon;
			selectedTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			selectedBorder.GestureRecognizers.Add(selectedTap);

			var selectedGlyph = new FontImageSource
			{
				FontFamily = "Fasolid900",
				Color = Colors.Black,
				Size = 25
			};
			selectedGlyph.SetBinding(FontImageSource.GlyphProperty, new Binding("CustomisationImage"));

			selectedBorder.Content = new Image
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Center,
				Source = selectedGlyph
			};
			layout.Children.Add(selectedBorder);

			return layout;
		});
	}

	private IValueConverter FindConverter(string key)
	{
		// Page resources are searched first, then application-wide ones, and a missing
		// Application.Current counts as not found. A value that is found but is not a converter
		// also gives null.
		if (Resources.TryGetValue(key, out var value) || (Application.Current?.Resources.TryGetValue(key, out value) ?? false))
			return value as IValueConverter;
		return null;
	}
}
