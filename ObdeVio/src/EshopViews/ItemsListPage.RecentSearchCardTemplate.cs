/*
 * Builds in code the card shown for each recent search: a rounded Border holding a history icon,
 * the search text and a tinted arrow. Every binding uses the path ".", so the card's data context
 * is the search string itself. That string feeds the label, the accessibility hint and the tap's
 * command parameter. Taps go to the page's ShowPersonalSearchItem handler.
 */
using ObdeVio.Models;
using ObdeVio.ViewModels;
using CommunityToolkit.Maui.Behaviors;
using DevExpress.Maui.Editors;
using System.Runtime.CompilerServices;
using System.Reflection.Metadata;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls.Shapes;

namespace ObdeVio.EshopViews;

public partial class ItemsListPage : ContentPage
{
	/// <summary>
	/// Each call creates a new card and its own gesture recognizer, so no views are shared between
	/// items.
	/// </summary>
	object LoadDataTemplate()
	{
		var tapGesture = new TapGestureRecognizer();
		tapGesture.Tapped += ShowPersonalSearchItem;
		// The Tapped handler reads this bound search string from its event args' Parameter.
		tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

		var viewCell = new Border
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.Start
		};
		// The search text replaces {0}, so the hint is the fixed prefix followed by the search
		// itself.
		viewCell.SetBinding(SemanticProperties.HintProperty, new Binding(".", stringFormat: "Πρόσφατη Αναζήτηση {0}"));

		// A press shrinks the card to 98% over 35 ms, and release restores it over 70 ms.
		viewCell.Behaviors.Add(new TouchBehavior
		{
			DefaultScale = 1,
			PressedScale = .98,
			DefaultAnimationDuration = 70,
			PressedAnimationDuration = 35,
			DefaultAnimationEasing = Easing.CubicOut,
			PressedAnimationEasing = Easing.CubicIn
		});
		viewCell.GestureRecognizers.Add(tapGesture);

		viewCell.StrokeShape = new RoundRectangle
		{
			CornerRadius = new CornerRadius(10, 10, 10, 10)
		};

		viewCell.Padding = new Thickness(15, 10, 10, 10);
		// Keeps the card focusable by screen readers so they announce its hint.
		AutomationProperties.SetIsInAccessibleTree(viewCell, true);

		var searchLabel = new Label
		{
			TextColor = Colors.Black,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			FontSize = 16,
			LineBreakMode = LineBreakMode.WordWrap,
			VerticalOptions = LayoutOptions.CenterAndExpand
		};
		searchLabel.SetBinding(Label.TextProperty, new Binding("."));

		var arrowImage = new Image
		{
			Source = ImageSource.FromFile("arrow.png"),
			WidthRequest = 12,
			HorizontalOptions = LayoutOptions.End,
			HeightRequest = 12
		};
		arrowImage.Behaviors.Add(new IconTintColorBehavior { TintColor = new Color(9, 87, 155, 255) });

		viewCell.Content = new StackLayout
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Orientation = StackOrientation.Horizontal,
			VerticalOptions = LayoutOptions.Center,
			Spacing = 15,
			Children =
			{
				new Image
				{
					HorizontalOptions = LayoutOptions.Start,
					Source = new FontImageSource
					{
						Glyph = "\uF1DA",
						FontFamily = "Fasolid900",
						Color = Colors.Silver,
						Size = 16
					}
				},
				searchLabel,
				arrowImage
			}
		};

		return viewCell;
	}
}
