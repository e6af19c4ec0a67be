/*
 * Builds, for each bound category item, a rounded bordered row whose label and accessibility hint
 * both read the item's ItemDescr, and which shrinks when pressed and handles taps.
 * LoadDataTemplate makes a new visual tree on every call, so each row gets its own behavior and
 * tap recognizer. The row's data context comes from the list and is passed to the tap handler as
 * the command parameter.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls.Shapes;

namespace ObdeVio.EshopViews;

public partial class ItemsListPage : ContentPage
  {
    private sealed partial class CategoryRowTemplate
    {
      internal object LoadDataTemplate()
      {
        Border border = new Border
        {
          HorizontalOptions = LayoutOptions.FillAndExpand,
          VerticalOptions = LayoutOptions.FillAndExpand,
          StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10.0) }
        };
        // The row stays in the accessible tree so that the hint bound below is announced for the
        // whole row.
        border.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
        border.SetBinding(SemanticProperties.HintProperty, new Binding("ItemDescr"));

        // Pressing scales the row to 98%, so a 300-wide row becomes 294, over 35 ms with ease-in,
        // then returns to full size over 70 ms with ease-out.
        border.Behaviors.Add(new TouchBehavior
        {
          DefaultScale = 1.0,
          PressedScale = 0.98,
          DefaultAnimationDuration = 70,
          PressedAnimationDuration = 35,
          DefaultAnimationEasing = Easing.CubicOut,
          PressedAnimationEasing = Easing.CubicIn
        });

        TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
        tapGestureRecognizer.Tapped += root.CategorySearchTapped;
        // The binding path "." sends the row's whole data item as the parameter, not only its
        // description.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        border.GestureRecognizers.Add(tapGestureRecognizer);

        StackLayout stackLayout = new StackLayout
        {
          Orientation = StackOrientation.Horizontal,
          HorizontalOptions = LayoutOptions.FillAndExpand,
          Padding = new Thickness(10.0),
          VerticalOptions = LayoutOptions.FillAndExpand,
          Spacing = 10.0
        };

        Label label = new Label
        {
          TextColor = Microsoft.Maui.Graphics.Colors.Black,
          HorizontalOptions = LayoutOptions.FillAndExpand,
          FontSize = 15.0,
          LineBreakMode = LineBreakMode.WordWrap
        };
        label.SetBinding(Label.TextProperty, new Binding("ItemDescr"));
        stackLayout.Children.Add(label);

        Image image = new Image
        {
          HorizontalOptions = LayoutOptions.End,
          VerticalOptions = LayoutOptions.CenterAndExpand,
          Source = new FontImageSource
          {
            Glyph = "〉",
            FontFamily = "Fasolid900",
            Color = new Microsoft.Maui.Graphics.Color(0.8f, 0.8f, 0.8f, 1f),
            Size = 15.0
          }
        };
        Grid.SetRowSpan(image, 2);
        Grid.SetColumn(image, 1);
        stackLayout.Children.Add(image);

        // The horizontal stack becomes the border's only child, and the border is returned as the
        // template's root.
        border.Content = stackLayout;
        return border;
      }
    }
  }
