/*
 * Builds the photo strip's item template. Each item becomes a rounded white tile whose outline
 * takes the item's SelectedColor and which shows the item's PhotoData. Taps go to ImageTapped with
 * the item as parameter, and a press-scale animation gives feedback.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Plugin.Maui.BottomSheet;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Grid = Microsoft.Maui.Controls.Grid;

using CommunityToolkit.Maui.Behaviors;

using FFImageLoading;
using FFImageLoading.Maui;
using FFImageLoading.Cache;
using FFImageLoading.Config;
using Microsoft.Maui.Storage;

namespace ObdeVio.SheetsAndPopUps;

public partial class ItemViewBottomSheet : Plugin.Maui.BottomSheet.BottomSheet
{
    private DataTemplate CreatePhotoThumbnailTemplate()
    {
        // The factory runs once per tile, so every tile gets its own recognizer, behavior and
        // image instead of sharing one instance.
        return new DataTemplate(() =>
        {
            var border = new Border
            {
                HeightRequest = 60,
                WidthRequest = 60,
                Padding = new Thickness(10),
                BackgroundColor = Colors.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(15) }
            };
            border.SetBinding(Border.StrokeProperty, "SelectedColor");

            var tap = new TapGestureRecognizer();
            tap.Tapped += ImageTapped;
            // Binding to "." passes the tile's binding context, the item itself, as the parameter
            // that ImageTapped receives.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            border.GestureRecognizers.Add(tap);

            // A press shrinks the tile to 98%, and it eases back to full size over 50 ms.
            border.Behaviors.Add(new TouchBehavior
            {
                DefaultScale = 1,
                PressedScale = 0.98,
                PressedAnimationEasing = Easing.CubicIn,
                DefaultAnimationDuration = 50,
                DefaultAnimationEasing = Easing.CubicOut
            });

            // InputTransparent lets touches on the image reach the border, so the tap recognizer
            // and press behavior fire.
            var image = new CachedImage
            {
                Aspect = Aspect.AspectFill,
                InputTransparent = true
            };
            image.SetBinding(CachedImage.SourceProperty, "PhotoData");
            image.CacheType = CacheType.None;
            image.BackgroundColor = Colors.Transparent;
            image.FadeAnimationEnabled = true;
            image.FadeAnimationForCachedImages = false;
            image.HeightRequest = 65;
            image.WidthRequest = 65;
            // Decodes the photo near the tile's size rather than full resolution.
            image.DownsampleToViewSize = true;

            border.Content = image;
            return border;
        });
    }
}
