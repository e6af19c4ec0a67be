/*
 * Builds the visual tree for one popular-search entry: a rounded border holding a horizontal row
 * with a wrapping description label and a grey chevron icon. The border and label both bind to
 * ItemDescr on whatever entry becomes the card's binding context, and a tap forwards that entry to
 * the page's PopularSearchTapped handler.
 */
namespace ObdeVio.EshopViews;
public partial class ItemsListPage : global::Microsoft.Maui.Controls.ContentPage
{
	private sealed partial class PopularSearchCardTemplate {
		/// <summary>
		/// Each call creates a new, independent card, so every list entry gets its own controls and
		/// bindings.
		/// </summary>
		internal object LoadDataTemplate() {
			var item = new global::Microsoft.Maui.Controls.Border() { HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand,VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand };
			// Keeps the border itself in the accessibility tree so the hint bound on the next line
			// is announced for the card.
			global::Microsoft.Maui.Controls.AutomationProperties.SetIsInAccessibleTree(item, true);
			item.SetBinding(global::Microsoft.Maui.Controls.SemanticProperties.HintProperty, new global::Microsoft.Maui.Controls.Binding("ItemDescr"));
			item.StrokeShape = new global::Microsoft.Maui.Controls.Shapes.RoundRectangle(){CornerRadius = new global::Microsoft.Maui.CornerRadius(10)};
			// On press the card scales to 0.98 over 35 ms; a 300-wide card briefly becomes 294
			// wide, then returns to 1 over 70 ms.
			item.Behaviors.Add(new global::CommunityToolkit.Maui.Behaviors.TouchBehavior(){DefaultScale = 1, PressedScale = .98, DefaultAnimationDuration = 70, PressedAnimationDuration = 35, DefaultAnimationEasing = global::Microsoft.Maui.Easing.CubicOut, PressedAnimationEasing = global::Microsoft.Maui.Easing.CubicIn});
			var item0 = new global::Microsoft.Maui.Controls.TapGestureRecognizer();
			item0.Tapped += root.PopularSearchTapped;
			// Binding to "." makes the tapped entry itself the parameter that reaches the handler
			// through the tap event arguments.
			item0.SetBinding(global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandParameterProperty, new global::Microsoft.Maui.Controls.Binding("."));
			item.GestureRecognizers.Add(item0);
			var item1 = new global::Microsoft.Maui.Controls.StackLayout() { Orientation = global::Microsoft.Maui.Controls.StackOrientation.Horizontal,HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand,Padding = new global::Microsoft.Maui.Thickness(10),VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand };
			// FillAndExpand takes the row's spare width, which keeps the chevron at the right
			// edge, and WordWrap lets long descriptions span several lines.
			var item2 = new global::Microsoft.Maui.Controls.Label() { TextColor = global::Microsoft.Maui.Graphics.Colors.Black,HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand,FontSize = 15,LineBreakMode = global::Microsoft.Maui.LineBreakMode.WordWrap };
			item2.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, new global::Microsoft.Maui.Controls.Binding("ItemDescr"));
			item1.Children.Add(item2);
			var item3 = new global::Microsoft.Maui.Controls.Image() { HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.End,VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.CenterAndExpand,Source = new global::Microsoft.Maui.Controls.FontImageSource(){Glyph = "〉",FontFamily = "Fasolid900",Color = new global::Microsoft.Maui.Graphics.Color(0.8f, 0.8f, 0.8f, 1f),Size = 15} };
			global::Microsoft.Maui.Controls.Grid.SetRowSpan(item3, 2);
			global::Microsoft.Maui.Controls.Grid.SetColumn(item3, 1);
			item1.Children.Add(item3);
			item.Content = item1;
			return item;
		}
	}
}
