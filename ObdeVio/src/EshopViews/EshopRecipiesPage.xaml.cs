/*
 * Builds, in code, the view tree for one recipe row: a rounded white card with a 140 by 140 media
 * square on the left and a column of title, duration, portions and difficulty on the right. Each
 * call to LoadDataTemplate creates a new, independent tree and sends taps to root.ToRecipe.
 * CreateIcon supplies the small font-glyph icons, and FindResource looks up keys first in root's
 * resources and then in the application's. All text, image sources and visibility come from
 * bindings, so nothing shows until a binding context (the recipe item) is assigned.
 */
using CommunityToolkit.Maui.Behaviors;
using FFImageLoading.Cache;
using FFImageLoading.Maui;
using ObdeVio.CustomControls;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace ObdeVio.EshopViews;

public partial class EshopRecipiesPage
{
    private sealed partial class RecipeTemplate
    {
        /// <summary>
        /// Returns a fresh container on every call, so no view instance is shared between rows.
        /// Gesture and behavior objects are also created per call because each card needs its own.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var tapGesture = new TapGestureRecognizer();
            // The handler lives on root. Every card subscribes the same handler, which tells items
            // apart only through the tap's parameter.
            tapGesture.Tapped += root.ToRecipe;
            // Binding to "." passes the card's whole binding context (the recipe item) as
            // CommandParameter, which the Tapped handler receives as the event arguments'
            // Parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            // Gives press feedback: on press the card shrinks to 98% and fades to 90% opacity,
            // then animates back over 30 ms. The pressed background comes from the dynamic
            // ThemeColorOpacity resource, so it follows theme changes.
            var touchBehavior = new TouchBehavior
            {
                DefaultScale = 1.0,
                DefaultBackgroundColor = Colors.White,
                PressedScale = 0.98,
                DefaultOpacity = 1.0,
                PressedOpacity = 0.9,
                PressedAnimationEasing = Easing.CubicIn,
                DefaultAnimationDuration = 30,
                DefaultAnimationEasing = Easing.CubicOut
            };
            ((IDynamicResourceHandler)touchBehavior).SetDynamicResource(TouchBehavior.PressedBackgroundColorProperty, "ThemeColorOpacity");

            // Memory-only caching with downsampling decodes each picture at roughly the 140-unit
            // view size rather than full resolution.
            var cachedImage = new CachedImage
            {
                Aspect = Aspect.AspectFill,
                WidthRequest = 140.0,
                HeightRequest = 140.0,
                FadeAnimationEnabled = false,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                DownsampleToViewSize = true,
                CacheType = CacheType.Memory
            };
            // The Image property feeds both this image and the video thumbnail's EmbedUrl;
            // HasImage decides which of the two is visible.
            cachedImage.SetBinding(CachedImage.SourceProperty, new Binding("Image"));
            cachedImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasImage"));
            // The placeholder is converted once from its file name into an image source and shown
            // while Source loads.
            cachedImage.SetValue(CachedImage.LoadingPlaceholderProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("bririlor25g.png"));

            var videoThumbnail = new YouTubeThumbnailView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                IsEnabled = false
            };
            // Visibility is the HasImage value passed through the converter stored under esNOT. If
            // that key is missing, FindResource returns null and the binding runs without a
            // converter. A resource that is not an IValueConverter throws InvalidCastException
            // here.
            videoThumbnail.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasImage", converter: (IValueConverter)FindResource("esNOT")));
            videoThumbnail.SetBinding(YouTubeThumbnailView.EmbedUrlProperty, new Binding("Image"));

            // Both media views share one Grid cell and overlap; at most one is expected to be
            // visible at a time.
            var mediaGrid = new Grid();
            mediaGrid.Children.Add(cachedImage);
            mediaGrid.Children.Add(videoThumbnail);

            // The border clips the media to a 15-unit rounded square and fixes its size at 140, so
            // rows with and without images line up.
            var mediaBorder = new Border
            {
                Padding = new Thickness(0.0),
                Stroke = Brush.Transparent,
                WidthRequest = 140.0,
                HeightRequest = 140.0,
                Margin = new Thickness(10.0, 5.0, 5.0, 5.0),
                StrokeThickness = 0.0,
                VerticalOptions = LayoutOptions.StartAndExpand,
                BackgroundColor = Colors.White,
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(15.0) },
                Content = mediaGrid
            };

            // Long titles are cut to three lines with a trailing ellipsis.
            var titleLabel = new Label
            {
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 18.0,
                MaxLines = 3,
                LineHeight = 1.1,
                TextColor = Colors.Black,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding("RecipeTitle"));

            var titleLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start
            };
            titleLayout.Children.Add(titleLabel);

            var durationLabel = new Label
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                FontSize = 12.0,
                FontAttributes = FontAttributes.Bold,
                TextColor = Colors.Gray
            };
            // Joins the two values with a space, e.g. Duration 30 and DurationType "min" give "30
            // min".
            durationLabel.SetBinding(Label.TextProperty, new MultiBinding
            {
                StringFormat = "{0} {1}",
                Bindings = { new Binding("Duration"), new Binding("DurationType") }
            });

            var durationLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0.0
            };
            // Each icon row passes its glyph resource key, point size and right margin to
            // CreateIcon. The spacing between icon and text comes from that margin, because this
            // row's Spacing is 0.
            durationLayout.Children.Add(CreateIcon("clock", 13.0, new Thickness(0.0, 0.0, 8.0, 0.0)));
            durationLayout.Children.Add(durationLabel);

            var portionsLabel = new Label
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                FontSize = 12.0,
                FontAttributes = FontAttributes.Bold,
                TextColor = Colors.Gray,
                Margin = new Thickness(0.0, 0.0, 5.0, 0.0)
            };
            portionsLabel.SetBinding(Label.TextProperty, new Binding("Portions"));

            var portionTypeLabel = new Label
            {
                TextColor = Colors.Gray,
                FontAttributes = FontAttributes.Bold,
                FontSize = 12.0,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            portionTypeLabel.SetBinding(Label.TextProperty, new Binding("PortionType"));

            var portionsLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            portionsLayout.Children.Add(CreateIcon("bowl", 14.0, new Thickness(0.0, 0.0, 8.0, 0.0)));
            portionsLayout.Children.Add(portionsLabel);
            portionsLayout.Children.Add(portionTypeLabel);

            var difficultyLabel = new Label
            {
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                FontSize = 12.0,
                FontAttributes = FontAttributes.Bold,
                TextColor = Colors.Gray
            };
            difficultyLabel.SetBinding(Label.TextProperty, new Binding("Dificulty"));

            var difficultyLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            // The difficulty row uses the same HasImage flag as the picture, so it is hidden when
            // the item shows a video thumbnail.
            difficultyLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasImage"));
            difficultyLayout.Children.Add(CreateIcon("dificultygood", 15.0, new Thickness(0.0, 0.0, 4.0, 0.0)));
            difficultyLayout.Children.Add(difficultyLabel);

            var detailsLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                Padding = new Thickness(0.0, 15.0, 0.0, 0.0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 5.0
            };
            detailsLayout.Children.Add(durationLayout);
            detailsLayout.Children.Add(portionsLayout);
            detailsLayout.Children.Add(difficultyLayout);

            // Tablets get a 30-unit left inset and phones a uniform 10. Other idioms fall back to
            // the OnIdiom default, which is not set here.
            var infoLayout = new StackLayout
            {
                Padding = new OnIdiom<Thickness>
                {
                    Phone = new Thickness(10.0),
                    Tablet = new Thickness(30.0, 10.0, 10.0, 10.0)
                },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            infoLayout.Children.Add(titleLayout);
            infoLayout.Children.Add(detailsLayout);

            var cardContent = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 5.0
            };
            cardContent.Children.Add(mediaBorder);
            cardContent.Children.Add(infoLayout);

            // The tap recognizer and touch behavior go on this card, not on the outer container,
            // so the 10-unit side margins do not react to touches.
            var card = new Border
            {
                BackgroundColor = Colors.White,
                Stroke = Brush.Transparent,
                Padding = new Thickness(0.0),
                VerticalOptions = LayoutOptions.StartAndExpand,
                StrokeThickness = 0.0,
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10.0) },
                Content = cardContent
            };
            card.GestureRecognizers.Add(tapGesture);
            card.Behaviors.Add(touchBehavior);

            // The outer layout only adds horizontal margins, separating the card from the list
            // edges.
            var container = new StackLayout
            {
                Margin = new Thickness(10.0, 0.0, 10.0, 0.0)
            };
            container.Children.Add(card);

            return container;
        }

        /// <summary>
        /// Renders a glyph from the Fasolid900 font family as an Image. The glyph string is
        /// resolved through FindResource by key rather than written inline.
        /// </summary>
        private Image CreateIcon(string glyphKey, double size, Thickness margin)
        {
            var icon = new FontImageSource
            {
                FontFamily = "Fasolid900",
                Size = size
            };
            // A missing key yields a null glyph, so the icon renders empty instead of throwing.
            icon.SetValue(FontImageSource.GlyphProperty, FindResource(glyphKey));
            // A dynamic resource keeps the icon color in step with later changes to ThemeColor.
            icon.SetDynamicResource(FontImageSource.ColorProperty, "ThemeColor");

            return new Image
            {
                Margin = margin,
                Source = icon
            };
        }

        /// <summary>
        /// Resolves a resource key in order: the page's own resources first, then the
        /// application-wide ones. A key defined in both therefore takes the page value.
        /// </summary>
        private object FindResource(string key)
        {
            if (root.Resources.TryGetValue(key, out var value))
                return value;
            // Application.Current is checked because it can be null when no application instance
            // exists.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
