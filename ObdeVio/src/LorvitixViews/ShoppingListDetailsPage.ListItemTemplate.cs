/*
 * Builds in code the card shown for each shopping list item: a rounded border hidden for deleted
 * items, a tappable area holding a picked and an unpicked pair of icon and label, and a remove
 * button on the right. Each pair's visibility binds to IfPicked, one directly and one through the
 * "esNOT" converter, so the item's state decides which pair is seen. Both taps pass the bound item
 * as their parameter, to the page's UpdateItem and RemoveItemFromList. This is how UpdateItem
 * receives the ShoppingListDetail it flips.
 */
using Microsoft.Maui.Controls.Shapes;

namespace ObdeVio.LorvitixViews;

public partial class ShoppingListDetailsPage : ContentPage
{
    private sealed partial class ListItemTemplate
    {
        internal object LoadDataTemplate()
        {
            // Looked up once per card and shared by every negated binding in it. When it is null,
            // those bindings get no converter and pass the bool through unchanged.
            IValueConverter notConverter = FindConverter("esNOT");

            Border element = new Border();
            element.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            element.SetValue(View.MarginProperty, new Thickness(10.0, 0.0, 10.0, 0.0));
            // Deleted items stay in Details; only their card is hidden.
            element.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfDeleted", converter: notConverter));

            RoundRectangle shape = new RoundRectangle();
            shape.SetValue(RoundRectangle.CornerRadiusProperty, new CornerRadius(10.0));
            element.SetValue(Border.StrokeShapeProperty, shape);

            Grid grid = new Grid();
            grid.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            grid.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);

            StackLayout row = new StackLayout();
            row.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
            row.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);

            StackLayout itemLayout = new StackLayout();
            itemLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
            itemLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
            itemLayout.SetValue(StackBase.SpacingProperty, 10.0);
            itemLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            itemLayout.SetValue(Layout.PaddingProperty, new Thickness(15.0));

            TapGestureRecognizer updateTap = new TapGestureRecognizer();
            updateTap.Tapped += new EventHandler<TappedEventArgs>(root.UpdateItem);
            // The "." binding sets the parameter to the item this card is bound to, and it reaches
            // UpdateItem as e.Parameter.
            updateTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            itemLayout.GestureRecognizers.Add(updateTap);

            Image pickedImage = new Image();
            pickedImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfPicked"));
            pickedImage.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            FontImageSource pickedSource = new FontImageSource();
            pickedSource.SetValue(FontImageSource.GlyphProperty, "\uF058");
            pickedSource.SetValue(FontImageSource.FontFamilyProperty, "Fasolid900");
            // A dynamic resource, so the icon follows changes to ThemeColor without the card being
            // rebuilt.
            pickedSource.SetDynamicResource(FontImageSource.ColorProperty, "ThemeColor");
            pickedSource.SetValue(FontImageSource.SizeProperty, 22.0);
            pickedImage.SetValue(Image.SourceProperty, pickedSource);
            itemLayout.Children.Add(pickedImage);

            Image openImage = new Image();
            openImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfPicked", converter: notConverter));
            openImage.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            FontImageSource openSource = new FontImageSource();
            openSource.SetValue(FontImageSource.GlyphProperty, "●");
            openSource.SetValue(FontImageSource.FontFamilyProperty, "Faregular400");
            openSource.SetDynamicResource(FontImageSource.ColorProperty, "ThemeColor");
            openSource.SetValue(FontImageSource.SizeProperty, 20.0);
            openImage.SetValue(Image.SourceProperty, openSource);
            itemLayout.Children.Add(openImage);

            Label openLabel = new Label();
            openLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfPicked", converter: notConverter));
            // OnIdiom picks the padding by device: none on phones and 15 on the left on tablets.
            openLabel.SetValue(Label.PaddingProperty, (Thickness)new OnIdiom<Thickness>
            {
                Phone = new Thickness(0.0),
                Tablet = new Thickness(15.0, 0.0, 0.0, 0.0)
            });
            openLabel.SetBinding(Label.TextProperty, new Binding("ItemDescr"));
            openLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            openLabel.SetValue(Label.FontSizeProperty, 17.0);
            openLabel.SetValue(Label.TextColorProperty, new Color(0.0f, 0.0f, 0.0f, 1f));
            openLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            itemLayout.Children.Add(openLabel);

            Label pickedLabel = new Label();
            pickedLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfPicked"));
            pickedLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            pickedLabel.SetValue(Label.PaddingProperty, (Thickness)new OnIdiom<Thickness>
            {
                Phone = new Thickness(0.0),
                Tablet = new Thickness(15.0, 0.0, 0.0, 0.0)
            });
            pickedLabel.SetBinding(Label.TextProperty, new Binding("ItemDescr"));
            // Picked items show the same ItemDescr, struck through and in black at 0.4 alpha,
            // while open items use opaque black.
            pickedLabel.SetValue(Label.TextDecorationsProperty, TextDecorations.Strikethrough);
            pickedLabel.SetValue(Label.FontSizeProperty, 17.0);
            pickedLabel.SetValue(Label.TextColorProperty, new Color(0.0f, 0.0f, 0.0f, 0.4f));
            pickedLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            itemLayout.Children.Add(pickedLabel);

            row.Children.Add(itemLayout);

            StackLayout removeLayout = new StackLayout();
            removeLayout.SetValue(Layout.PaddingProperty, new Thickness(10.0, 0.0, 20.0, 0.0));
            removeLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
            removeLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            // Exposes the remove area to accessibility services as its own element.
            removeLayout.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);

            TapGestureRecognizer removeTap = new TapGestureRecognizer();
            removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            // removeLayout is a sibling of itemLayout, not a child of it, so a tap on the remove
            // icon reaches only RemoveItemFromList and never UpdateItem.
            removeTap.Tapped += new EventHandler<TappedEventArgs>(root.RemoveItemFromList);
            removeLayout.GestureRecognizers.Add(removeTap);

            Image removeImage = new Image();
            removeImage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
            FontImageSource removeSource = new FontImageSource();
            removeSource.SetValue(FontImageSource.GlyphProperty, "×");
            removeSource.SetValue(FontImageSource.FontFamilyProperty, "Faregular400");
            removeSource.SetValue(FontImageSource.ColorProperty, new Color(0.5568628f, 0.58431375f, 0.6117647f, 1f));
            removeSource.SetValue(FontImageSource.SizeProperty, 20.0);
            removeImage.SetValue(Image.SourceProperty, removeSource);
            removeLayout.Children.Add(removeImage);

            row.Children.Add(removeLayout);
            grid.Children.Add(row);
            element.SetValue(Border.ContentProperty, grid);
            return element;
        }

        private IValueConverter FindConverter(string key)
        {
            // Searches the page's own resources first, then the application's. A missing
            // Application.Current counts as not found.
            if (root.Resources.TryGetValue(key, out object value)
                || (Application.Current?.Resources.TryGetValue(key, out value) ?? false))
            {
                // A resource under the key that is not an IValueConverter also yields null.
                return value as IValueConverter;
            }
            return null;
        }
    }
}
