/*
 * Builds one category card for the general news list: a rounded, tappable border holding the
 * category title, a photo and a nested list of that category's article headlines. LoadDataTemplate
 * runs once per list row through CreateNewsItemView, so each row gets its own controls. Taps on
 * the card go to the page's NewTapped through the root field, which must be set before
 * LoadDataTemplate is called. The nested headline rows come from ArticleTemplate, whose loader
 * builds each one with CreateArticleItemTemplate.
 */
using CommunityToolkit.Maui.Behaviors;
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Shapes;

namespace ObdeVio.LorvitixViews;

public partial class LiveBetterNewsPage : ContentPage
{
    private sealed partial class CategoryTemplate
    {
        /// <summary>
        /// Every control is created first and wired afterwards; nothing is attached to a visual
        /// tree until the finished card is returned to the collection view.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var cardShape = new RoundRectangle();
            var tapGesture = new TapGestureRecognizer();
            var touchBehavior = new TouchBehavior();
            var categoryLabel = new Label();
            var categoryLayout = new StackLayout();
            var photo = new CachedImage();
            var photoLayout = new StackLayout();
            var articleTemplate = new DataTemplate();
            var articlesLayout = new StackLayout();
            var contentLayout = new StackLayout();
            var card = new Border();

            card.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            card.SetValue(View.MarginProperty, new Thickness(10));
            card.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
            card.SetValue(VisualElement.BackgroundColorProperty, new Color(red: 0.92156863f, green: 0.90588236f, blue: 0.8980392f, alpha: 1f));
            card.SetValue(Border.PaddingProperty, new Thickness(left: 10, top: 0, right: 10, bottom: 0));
            cardShape.SetValue(RoundRectangle.CornerRadiusProperty, new CornerRadius(13));
            // The 13-unit corner radius takes effect only through this stroke shape.
            card.SetValue(Border.StrokeShapeProperty, cardShape);

            // Binding the parameter to "." passes the whole row item, which NewTapped casts to
            // NewsItem and hands to the view model's ShowCategory.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            // Needs root to be set already: with a null root, creating this delegate throws.
            tapGesture.Tapped += root.NewTapped;
            card.GestureRecognizers.Add(tapGesture);

            // The pressed colour comes from a dynamic resource, so it follows that resource if it
            // changes at run time, while the default colour is fixed to the card's own background.
            touchBehavior.SetValue(TouchBehavior.DefaultBackgroundColorProperty, new Color(red: 0.92156863f, green: 0.90588236f, blue: 0.8980392f, alpha: 1f));
            ((Microsoft.Maui.Controls.Internals.IDynamicResourceHandler)touchBehavior).SetDynamicResource(TouchBehavior.PressedBackgroundColorProperty, "DravolioThemeColorOpacity");
            touchBehavior.SetValue(TouchBehavior.DefaultScaleProperty, 1.0);
            // The card shrinks to 98% while pressed; the press animation (30) runs faster than the
            // release back to full size (100).
            touchBehavior.SetValue(TouchBehavior.PressedScaleProperty, 0.98);
            touchBehavior.SetValue(TouchBehavior.DefaultAnimationEasingProperty, Easing.CubicOut);
            touchBehavior.SetValue(TouchBehavior.PressedAnimationEasingProperty, Easing.CubicIn);
            touchBehavior.SetValue(TouchBehavior.DefaultAnimationDurationProperty, 100);
            touchBehavior.SetValue(TouchBehavior.PressedAnimationDurationProperty, 30);
            card.Behaviors.Add(touchBehavior);

            contentLayout.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, new Thickness(left: 20, top: 10, right: 20, bottom: 20));
            // Children stack as title, photo, then article list, in the order they are added
            // below, with 15 units between them.
            contentLayout.SetValue(StackBase.SpacingProperty, 15.0);

            categoryLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
            categoryLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Vertical);

            categoryLabel.SetBinding(Label.TextProperty, "KategoryDescr");
            categoryLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Start);
            categoryLabel.SetValue(Label.TextColorProperty, Colors.Black);
            categoryLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            categoryLabel.SetValue(Label.FontSizeProperty, 25.0);
            categoryLayout.Children.Add(categoryLabel);
            contentLayout.Children.Add(categoryLayout);

            photoLayout.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, new Thickness(0));
            photoLayout.SetValue(VisualElement.BackgroundColorProperty, new Color(red: 0.92156863f, green: 0.90588236f, blue: 0.8980392f, alpha: 1f));
            // Clipping keeps the photo from drawing outside its layout.
            photoLayout.SetValue(Microsoft.Maui.Controls.Layout.IsClippedToBoundsProperty, true);

            photo.SetBinding(CachedImage.SourceProperty, "Photoname");
            photo.SetValue(VisualElement.WidthRequestProperty, 500.0);
            // With no cache, the photo is loaded again each time a row is built, and the
            // placeholder shows until it arrives.
            photo.SetValue(CachedImage.CacheTypeProperty, FFImageLoading.Cache.CacheType.None);
            photo.SetValue(VisualElement.HeightRequestProperty, 200.0);
            // AspectFit shows the whole photo inside the 500 by 200 request and leaves empty bands
            // when the shapes differ; DownsampleToViewSize decodes it at the view's size instead
            // of full resolution.
            photo.SetValue(CachedImage.AspectProperty, Aspect.AspectFit);
            photo.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            photo.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
            photo.SetValue(CachedImage.DownsampleToViewSizeProperty, true);
            photo.SetValue(CachedImage.LoadingPlaceholderProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("bririlor25g.png"));
            photoLayout.Children.Add(photo);
            contentLayout.Children.Add(photoLayout);

            // The category item's own article collection feeds this nested list, one row per
            // article.
            articlesLayout.SetBinding(BindableLayout.ItemsSourceProperty, "HealthNewsArticleItems");
            // Disabled, so the headline rows do not react to input themselves.
            articlesLayout.SetValue(VisualElement.IsEnabledProperty, false);
            articlesLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            articlesLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);

            // The loader gets root just as the card does; each nested row calls
            // CreateArticleItemTemplate afresh and takes its content.
            var articleTemplateLoader = new ArticleTemplate();
            articleTemplateLoader.root = root;
            articleTemplate.LoadTemplate = articleTemplateLoader.LoadDataTemplate;
            articlesLayout.SetValue(BindableLayout.ItemTemplateProperty, articleTemplate);
            contentLayout.Children.Add(articlesLayout);

            // The content is set last, once every child is in place.
            card.SetValue(Border.ContentProperty, contentLayout);
            return card;
        }
    }
}
