/*
 * Builds the page's view model and, in code, the view for one basket line. CreateBasketItemView
 * stacks three layers in one grid cell: the line itself, a deleting animation, and a translucent
 * overlay, with later children drawn on top. Every binding resolves against the line's
 * ItemViewModel. The buttons carry either its Itemcode or the item itself, so the handlers in the
 * basket partial can find the line. The IsDeleting and IfDeleted flags switch between the layers,
 * and the end of the animation hands control to DeleteCompleted.
 */
using ObdeVio;
using ObdeVio.ViewModels;
using System.Net.Http.Json;
using Microsoft.Maui.Controls.Shapes;
using ObdeVio.Models;
using ObdeVio.CustomControls;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using FFImageLoading.Cache;
using FFImageLoading.Maui;
using SkiaSharp.Extended.UI.Controls;
using System.Text.Json;
using Microsoft.Maui.Controls.PlatformConfiguration;

namespace ObdeVio.EshopViews;

public partial class EshopBasketPage : ContentPage
{
	public EshopBasketPage()
	{
		InitializeComponent();

        // The basket partial's Basket property casts this object, so it has to stay an
        // EshopBasketViewModel.
        BindingContext = new EshopBasketViewModel();
    }

    /// <summary>
    /// Runs once per templated line through the DataTemplate created in OnAppearing. Every line
    /// therefore gets its own controls and its own handler subscriptions.
    /// </summary>
    private View CreateBasketItemView()
    {
        // If "esNOT" is in neither resource dictionary, this is null and the bindings that use it
        // pass their values through unchanged.
        var notConverter = FindResource("esNOT") as IValueConverter;

        var border = new Border
        {
            Padding = new Thickness(5),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = Colors.White,
            Margin = new Thickness(10, 5, 10, 5),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(15) }
        };

        var container = new Grid
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        // Basket line content, hidden while the item is being deleted
        var itemGrid = new Grid
        {
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) },
            Padding = new Thickness(5),
            RowSpacing = 10
        };
        // This and the deleting layer's visibility both read IsDeleting; one through the
        // converter, the other directly.
        itemGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDeleting", converter: notConverter));

        var headerGrid = new Grid
        {
            ColumnSpacing = 10,
            Margin = new Thickness(0, 5, 0, 10),
            ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) }
        };
        Grid.SetRow(headerGrid, 0);
        Grid.SetColumn(headerGrid, 0);

        var imageStack = new StackLayout();
        Grid.SetColumn(imageStack, 0);
        Grid.SetRowSpan(imageStack, 2);
        Grid.SetRow(imageStack, 0);
        AutomationProperties.SetIsInAccessibleTree(imageStack, true);
        // Tapping the image or the description opens the item sheet through ItemTapped.
        imageStack.GestureRecognizers.Add(CreateItemTapGesture());

        // The size is 65 on a phone and 90 on a tablet. It is used for both width and height, so
        // the image is square, and AspectFill crops the picture to fill it.
        double imageSize = new OnIdiom<double> { Phone = 65, Tablet = 90 };
        // Memory-only caching and downsampling to the view's size keep each line's image small.
        // The placeholder shows until PhotoData loads.
        var image = new CachedImage
        {
            Aspect = Aspect.AspectFill,
            HeightRequest = imageSize,
            WidthRequest = imageSize,
            HorizontalOptions = LayoutOptions.Start,
            LoadingPlaceholder = "bririlor25g.png",
            FadeAnimationEnabled = false,
            DownsampleToViewSize = true,
            CacheType = CacheType.Memory
        };
        image.SetBinding(CachedImage.SourceProperty, new Binding("PhotoData"));
        imageStack.Children.Add(image);
        headerGrid.Children.Add(imageStack);

        var detailsStack = new StackLayout { Spacing = 10 };
        Grid.SetColumn(detailsStack, 1);
        Grid.SetRow(detailsStack, 0);

        var descriptionLabel = new Label
        {
            TextColor = Colors.Black,
            LineBreakMode = LineBreakMode.TailTruncation,
            FontSize = 16,
            HorizontalTextAlignment = TextAlignment.Start,
            MaxLines = 2
        };
        // The label shows up to two lines and cuts any overflow with an ellipsis at the end of the
        // second.
        descriptionLabel.SetBinding(Label.TextProperty, new Binding("ItemDescr"));
        AutomationProperties.SetIsInAccessibleTree(descriptionLabel, true);
        descriptionLabel.GestureRecognizers.Add(CreateItemTapGesture());
        detailsStack.Children.Add(descriptionLabel);

        var chopStack = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            Spacing = 5,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        // The whole toggle row hides for lines whose IfWeightChop is false, whatever each toggle's
        // own visibility flag says.
        chopStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfWeightChop"));
        // These label texts are the values that SelectChopMethod compares against and stores as
        // SelectedChop.
        chopStack.Children.Add(CreateChopButton("Φέτες", "IfFetesSelected", "IfFetes", notConverter));
        chopStack.Children.Add(CreateChopButton("Μερίδα", "IfPortionSelected", "IfPortion", notConverter));
        chopStack.Children.Add(CreateChopButton("Κομμάτι", "IfSliceSelected", "IfSlice", notConverter));
        chopStack.Children.Add(CreateChopButton("Τριμμένο", "IfGratedSelected", "ifGrated", notConverter));
        detailsStack.Children.Add(chopStack);
        headerGrid.Children.Add(detailsStack);

        var deleteStack = new StackLayout
        {
            Padding = new Thickness(5, 0, 3, 5),
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Start
        };
        Grid.SetColumn(deleteStack, 2);
        Grid.SetRow(deleteStack, 0);
        AutomationProperties.SetIsInAccessibleTree(deleteStack, true);
        SemanticProperties.SetHint(deleteStack, "Διαγραφή από το καλάθι");
        var deleteTap = new TapGestureRecognizer();
        deleteTap.Tapped += RemoveItemFromBasket;
        // "." binds the line itself, which RemoveItemFromBasket reads from the tap's Parameter.
        deleteTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        deleteStack.GestureRecognizers.Add(deleteTap);
        deleteStack.Children.Add(new Image
        {
            BackgroundColor = Colors.Transparent,
            Source = new FontImageSource
            {
                FontFamily = "Faregular400",
                Glyph = "\uF057",
                Color = Color.FromArgb("#CFCFCF"),
                FontAutoScalingEnabled = false,
                Size = 22
            }
        });
        headerGrid.Children.Add(deleteStack);
        itemGrid.Children.Add(headerGrid);

        var quantityGrid = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Auto) },
            ColumnSpacing = 10,
            Margin = new Thickness(10, 0, 10, 0)
        };
        Grid.SetRow(quantityGrid, 1);
        Grid.SetColumn(quantityGrid, 1);

        var quantityStack = new StackLayout
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Orientation = StackOrientation.Horizontal
        };
        // Column 0 is a star column left empty. It takes the spare width and pushes the quantity
        // controls and the price to the right.
        Grid.SetColumn(quantityStack, 1);

        var minusButton = new DXButton
        {
            CornerRadius = new CornerRadius(8),
            WidthRequest = 45,
            HeightRequest = 45,
            PressedScale = 0.98,
            Padding = new Thickness(9),
            Icon = CreateQuantityIcon("minusIcon")
        };
        minusButton.Clicked += MinusClicked;
        AutomationProperties.SetIsInAccessibleTree(minusButton, true);
        SemanticProperties.SetHint(minusButton, "Μείωση Ποσότητας");
        // Minus is disabled on a deleted line. Taps there are also caught by the deleted overlay
        // laid on top.
        minusButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("IfDeleted", converter: notConverter));
        // Both quantity buttons carry the Itemcode, which Line() matches against the basket.
        minusButton.SetBinding(DXButtonBase.CommandParameterProperty, new Binding("Itemcode"));
        quantityStack.Children.Add(minusButton);

        var quantityEntry = new Entry
        {
            TextColor = Colors.Black,
            HorizontalTextAlignment = TextAlignment.Center,
            WidthRequest = 50,
            FontSize = 18,
            IsReadOnly = true,
            IsEnabled = false,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        // Shows at most two decimals and drops trailing zeros: 2 shows as "2", 1.5 as "1.5" and
        // 0.333 as "0.33", with the current culture's separator.
        quantityEntry.SetBinding(Entry.TextProperty, new Binding("UserQty", stringFormat: "{0:0.##}"));
        AutomationProperties.SetIsInAccessibleTree(quantityEntry, true);
        // The hint uses a plain {0}, so a screen reader hears the full value, such as 0.333 rather
        // than 0.33.
        quantityEntry.SetBinding(SemanticProperties.HintProperty, new Binding("UserQty", stringFormat: "Τρέχουσα Ποσότητα {0}"));
        quantityStack.Children.Add(quantityEntry);

        var plusButton = new DXButton
        {
            WidthRequest = 45,
            HeightRequest = 45,
            Padding = new Thickness(9),
            CornerRadius = new CornerRadius(8),
            PressedScale = 0.98,
            Icon = CreateQuantityIcon("plusIcon")
        };
        plusButton.Clicked += PlusClicked;
        plusButton.SetBinding(DXButtonBase.CommandParameterProperty, new Binding("Itemcode"));
        AutomationProperties.SetIsInAccessibleTree(plusButton, true);
        SemanticProperties.SetHint(plusButton, "Αύξηση Ποσότητας");
        quantityStack.Children.Add(plusButton);
        quantityGrid.Children.Add(quantityStack);

        var priceStack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
        Grid.SetColumn(priceStack, 2);
        AutomationProperties.SetIsInAccessibleTree(priceStack, true);
        priceStack.SetBinding(SemanticProperties.HintProperty, new Binding("Price", stringFormat: "Τιμή {0:0.00€}"));

        var priceLabel = new Label
        {
            TextColor = Colors.Black,
            FontSize = 17,
            FontAttributes = FontAttributes.Bold,
            HorizontalTextAlignment = TextAlignment.End
        };
        // Always shows two decimals and a euro sign: 6 appears as "6.00€", with the culture's
        // separator. The stack's hint above reads the same value.
        priceLabel.SetBinding(Label.TextProperty, new Binding("Price", stringFormat: "{0:0.00€}"));
        priceStack.Children.Add(priceLabel);
        quantityGrid.Children.Add(priceStack);
        itemGrid.Children.Add(quantityGrid);
        container.Children.Add(itemGrid);

        // Animation shown while the item is being deleted
        var deletingGrid = new Grid
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = Colors.White
        };
        // Visible only while IsDeleting is true, covering the line's content with white.
        deletingGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDeleting"));

        var deletingAnimation = new SKLottieView
        {
            WidthRequest = 120,
            HeightRequest = 120,
            Source = new SKFileLottieImageSource { File = "isdeleting.json" },
            RepeatMode = SKLottieRepeatMode.Restart,
            RepeatCount = 0,
            IsVisible = true,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        // When the animation ends, DeleteCompleted posts the delete and takes the line out of the
        // basket.
        deletingAnimation.AnimationCompleted += DeleteCompleted;
        // The animation runs only while IsDeleting is true, so the delete tap is what starts it.
        // With RepeatCount 0 it plays a single pass before AnimationCompleted fires.
        deletingAnimation.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, new Binding("IsDeleting"));
        // Starting from zero makes the animation play from its first frame.
        deletingAnimation.Progress = TimeSpan.Zero;
        deletingGrid.Children.Add(deletingAnimation);
        container.Children.Add(deletingGrid);

        // Overlay shown once the item has been deleted
        var deletedOverlay = new Grid
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = new Color(1f, 1f, 1f, 0.4f),
            InputTransparent = false
        };
        // This overlay is added last, so it draws above the other layers. Because it is not
        // input-transparent, taps on a deleted line stop here and don't reach the buttons.
        deletedOverlay.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfDeleted"));
        container.Children.Add(deletedOverlay);

        border.Content = container;
        return border;
    }

    /// <summary>
    /// Creates a new recognizer on each call, so the image and the description each own one. Both
    /// raise ItemTapped with the line as Parameter.
    /// </summary>
    private TapGestureRecognizer CreateItemTapGesture()
    {
        var tap = new TapGestureRecognizer();
        tap.Tapped += ItemTapped;
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        return tap;
    }

    /// <summary>
    /// The checked path is bound two-way, so the toggle and the line's selection flag follow each
    /// other. SelectChopMethod then resets all four flags so only the chosen one stays set.
    /// </summary>
    private DXToggleButton CreateChopButton(string text, string isCheckedPath, string isVisiblePath, IValueConverter notConverter)
    {
        var button = new DXToggleButton
        {
            CheckedBorderColor = Colors.Transparent,
            BackgroundColor = Colors.Transparent,
            CornerRadius = new CornerRadius(25),
            CheckedTextColor = Colors.White,
            UseRippleEffect = false,
            Padding = new Thickness(10, 0),
            VerticalContentAlignment = LayoutAlignment.Center,
            FontAttributes = FontAttributes.None,
            HeightRequest = 35,
            TextColor = Colors.Gray,
            BorderThickness = new Thickness(1),
            HorizontalContentAlignment = LayoutAlignment.Fill,
            HorizontalOptions = LayoutOptions.Fill
        };
        // The label text goes in as Content, which SelectChopMethod reads back as a string to
        // learn the choice.
        button.SetValue(DXBorder.ContentProperty, text);
        // Dynamic resources track later changes to "ThemeColor", so existing buttons follow a
        // theme change.
        button.SetDynamicResource(DXToggleButton.CheckedBackgroundColorProperty, "ThemeColor");
        button.SetDynamicResource(DXButtonBase.PressedBackgroundColorProperty, "ThemeColor");
        button.SetDynamicResource(DXViewBase.BorderColorProperty, "ThemeColor");
        button.SetDynamicResource(DXButtonBase.PressedBorderColorProperty, "ThemeColor");
        button.SetDynamicResource(DXButtonBase.DisabledBorderColorProperty, "ThemeColor");
        button.SetBinding(DXToggleButton.IsCheckedProperty, new Binding(isCheckedPath, BindingMode.TwoWay));
        button.SetBinding(VisualElement.IsVisibleProperty, new Binding(isVisiblePath));
        // The button is disabled while IsBusyLoadingChop is set, which is while a chop change is
        // being posted.
        button.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsBusyLoadingChop", converter: notConverter));
        button.SetBinding(DXButtonBase.CommandParameterProperty, new Binding("Itemcode"));
        button.Clicked += SelectChopMethod;
        return button;
    }

    /// <summary>
    /// Glyph comes from the page's or the application's resources. If the key is missing, the glyph
    /// is null and the button shows no icon.
    /// </summary>
    private FontImageSource CreateQuantityIcon(string glyphKey) => new FontImageSource
    {
        FontFamily = "Fasolid900",
        Glyph = FindResource(glyphKey) as string,
        Color = Color.FromArgb("#5A5A5A"),
        FontAutoScalingEnabled = false,
        Size = 15
    };

    /// <summary>
    /// Page resources take precedence over application resources for the same key. A null result
    /// means the key was found in neither.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;

        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;

        return null;
    }
}
