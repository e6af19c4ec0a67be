/*
 * Draws a fixed grey card as a loading placeholder: a 120-unit image block and two text bars of
 * 150 and 80 units. Its visibility follows IsSkeletonBusy, which defaults to true, so a new card
 * is shown until that property is set to false.
 */
using Microsoft.Maui.Controls.Shapes;

namespace ObdeVio.CustomControls;

/// <summary>A grey placeholder card shown in product lists while IsSkeletonBusy (the page is loading).</summary>
public class SkeletonItemView : ContentView
{
    public static readonly BindableProperty IsSkeletonBusyProperty =
        BindableProperty.Create(nameof(IsSkeletonBusy), typeof(bool), typeof(SkeletonItemView), true);

    public bool IsSkeletonBusy
    {
        get => (bool)GetValue(IsSkeletonBusyProperty);
        set => SetValue(IsSkeletonBusyProperty, value);
    }

    public SkeletonItemView()
    {
        // Black at about one-third opacity, so the blocks read as grey over the WhiteSmoke card.
        var box = Color.FromArgb("#55000000");
        Content = new Border
        {
            BackgroundColor = Colors.WhiteSmoke,
            StrokeThickness = 0,
            StrokeShape = new RoundRectangle { CornerRadius = 15 },
            Padding = 10,
            Content = new VerticalStackLayout
            {
                Spacing = 10,
                Children =
                {
                    new BoxView { Color = box, HeightRequest = 120, CornerRadius = 10 },
                    new BoxView { Color = box, HeightRequest = 20, WidthRequest = 150, HorizontalOptions = LayoutOptions.Start, CornerRadius = 5 },
                    new BoxView { Color = box, HeightRequest = 20, WidthRequest = 80, HorizontalOptions = LayoutOptions.Start, CornerRadius = 5 }
                }
            }
        };
        // Binds to this view's own property, so setting IsSkeletonBusy to false hides the card and
        // takes it out of the layout.
        SetBinding(IsVisibleProperty, new Binding(nameof(IsSkeletonBusy), source: this));
    }
}
