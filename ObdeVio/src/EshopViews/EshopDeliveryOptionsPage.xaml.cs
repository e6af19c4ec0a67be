/*
 * Builds, in code, the view for one saved-address row and finds the value converters its bindings
 * need. Each row holds two bordered variants in one container, both bound to the same item. The
 * coloured one shows when IfActive is true. The grey one's visibility comes from IfActive passed
 * through the "esNOT" converter. A tap anywhere on the row goes to one recognizer on the root,
 * which hands the bound item to SelectedAddress. FindConverter looks up converters by key, first
 * in the page's resources and then in the application's.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace ObdeVio.EshopViews;

public partial class EshopDeliveryOptionsPage : ContentPage
{
    /// <summary>
    /// Every call creates a fresh set of controls, so each row gets its own instances. None of the
    /// bindings sets a Source, so they all resolve against the BindingContext the returned root
    /// inherits.
    /// </summary>
    private View LoadAddressTemplate()
    {
        var tap = new TapGestureRecognizer();
        tap.Tapped += SelectedAddress;
        // Binding "." binds to the whole BindingContext, so the tapped address item itself becomes
        // the CommandParameter. The Tapped handler receives it through TappedEventArgs.Parameter.
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

        var root = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical
        };
        // Both borders below set InputTransparent, so they don't take taps themselves. A tap
        // anywhere on the row reaches this single recognizer.
        root.GestureRecognizers.Add(tap);

        var container = new StackLayout
        {
            Orientation = StackOrientation.Vertical,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var activeBorder = new Border
        {
            Padding = new Thickness(8),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            InputTransparent = true,
            VerticalOptions = LayoutOptions.FillAndExpand,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(8) }
        };
        // The coloured variant shows only while IfActive is true. Its background comes from the
        // item's AddressColor instead of a fixed colour.
        activeBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfActive"));
        activeBorder.SetBinding(VisualElement.BackgroundColorProperty, new Binding("AddressColor"));
        // The border is kept in the accessibility tree, with the address text as its semantic
        // hint.
        activeBorder.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
        activeBorder.SetBinding(SemanticProperties.HintProperty, new Binding("SAddress"));

        var activeRow = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Spacing = 8
        };

        var activeIconSource = new FontImageSource
        {
            FontFamily = "Fasolid900",
            Size = 15,
            Color = Colors.White
        };
        activeIconSource.SetBinding(FontImageSource.GlyphProperty, new Binding("IconId"));

        var activeIcon = new Image
        {
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Start,
            Source = activeIconSource
        };
        // The icon's visibility is IconId passed through the converter stored under "stringEmpty",
        // not IconId itself.
        activeIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IconId", converter: FindConverter("stringEmpty")));
        Grid.SetColumn(activeIcon, 0);
        activeRow.Children.Add(activeIcon);

        var activeTextStack = new StackLayout
        {
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.StartAndExpand
        };

        var activeLabel = new Label
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            TextColor = Colors.White,
            FontSize = 16,
            LineBreakMode = LineBreakMode.TailTruncation
        };
        activeLabel.SetBinding(Label.TextProperty, new Binding("SAddress"));
        activeTextStack.Children.Add(activeLabel);
        activeRow.Children.Add(activeTextStack);

        activeBorder.Content = activeRow;
        container.Children.Add(activeBorder);

        // Unlike the active border, this background is a fixed grey rather than bound to
        // AddressColor.
        var inactiveBorder = new Border
        {
            Padding = new Thickness(8),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = Color.FromArgb("#E7E7E7"),
            InputTransparent = true,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(8) }
        };
        // The grey variant's visibility uses the same IfActive value, but passed through the
        // converter under "esNOT". This pairs it against the coloured border above.
        inactiveBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfActive", converter: FindConverter("esNOT")));
        inactiveBorder.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
        inactiveBorder.SetBinding(SemanticProperties.HintProperty, new Binding("SAddress"));

        var inactiveRow = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Spacing = 8
        };

        var inactiveIconSource = new FontImageSource
        {
            FontFamily = "Fasolid900",
            Size = 16,
            Color = Colors.Silver
        };
        inactiveIconSource.SetBinding(FontImageSource.GlyphProperty, new Binding("IconId"));

        var inactiveIcon = new Image
        {
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Start,
            Source = inactiveIconSource
        };
        inactiveIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IconId", converter: FindConverter("stringEmpty")));
        Grid.SetColumn(inactiveIcon, 0);
        inactiveRow.Children.Add(inactiveIcon);

        var inactiveTextStack = new StackLayout
        {
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.StartAndExpand
        };

        var inactiveLabel = new Label
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            LineBreakMode = LineBreakMode.TailTruncation,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            TextColor = Colors.Black,
            FontSize = 16
        };
        inactiveLabel.SetBinding(Label.TextProperty, new Binding("SAddress"));
        // This label is also exposed to accessibility with the same hint, so the inactive row
        // exposes the address on both its border and its label.
        inactiveLabel.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
        inactiveLabel.SetBinding(SemanticProperties.HintProperty, new Binding("SAddress"));
        inactiveTextStack.Children.Add(inactiveLabel);
        inactiveRow.Children.Add(inactiveTextStack);

        inactiveBorder.Content = inactiveRow;
        container.Children.Add(inactiveBorder);

        root.Children.Add(container);
        return root;
    }

    /// <summary>
    /// Returns null when neither resource dictionary holds the key, or when the value found is not
    /// an IValueConverter. The `as` cast yields null rather than throwing in that case.
    /// </summary>
    private IValueConverter FindConverter(string key)
    {
        // The page's own Resources are checked first. If that lookup fails, the same out variable
        // is filled from the application's resources. When Application.Current is null, the `?.`
        // gives null, `== true` is false, and the method returns null.
        if (Resources.TryGetValue(key, out var value) || Application.Current?.Resources.TryGetValue(key, out value) == true)
            return value as IValueConverter;
        return null;
    }
}
