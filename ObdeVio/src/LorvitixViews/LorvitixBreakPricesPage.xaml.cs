/*
 * Builds a promotional page entirely in code: a header, a banner, titles, a collapsible details
 * panel and a list of promo items bound to BreakPricesPageViewModel. The constructor builds the
 * page first and then adjusts the safe area and background colours. Each time the page appears,
 * the details panel collapses and the items load if the list is empty. Tapping the panel header
 * toggles it open or closed.
 */
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using Microsoft.Maui.Controls.Shapes;
using DevExpress.Maui.CollectionView;
using epj.Expander.Maui;
using ObdeVio.Converters;
using ObdeVio.CustomControls;
using ObdeVio.Helpers;
using ObdeVio.ViewModels;
using ScrollView = Microsoft.Maui.Controls.ScrollView;
using VisualElement = Microsoft.Maui.Controls.VisualElement;

namespace ObdeVio.LorvitixViews;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LorvitixBreakPricesPage : ContentPage {
    private Expander DetailsExpander;
    private GlobalCustomDisplayAlert customDisplayAlert;

    public LorvitixBreakPricesPage() {
        // This must run first, because it builds the content and turns the safe area off, and the
        // branch below then overrides that.
        InitializeComponent();
        // Make safe for notches
        if (Common.IsIOS && DeviceInfo.Current.Idiom == DeviceIdiom.Phone && Common.IsHuawei == false)
            this.On<Microsoft.Maui.Controls.PlatformConfiguration.iOS>().SetUseSafeArea(true);
        else
            this.On<Microsoft.Maui.Controls.PlatformConfiguration.iOS>().SetUseSafeArea(false);
        Common.SetBackgroundColors(this);
    }

    private void InitializeComponent() {
        var intToBool = new IntToBoolConverter();
        Resources = new ResourceDictionary();
        Resources.Add("intToBool", intToBool);
        Resources.Add("esNOT", new ESNotConverter());
        Resources.Add("stringEmpty", new StringEmptyConverter());
        BackgroundColor = Colors.WhiteSmoke;
        this.On<Microsoft.Maui.Controls.PlatformConfiguration.iOS>().SetUseSafeArea(false);
        Shell.SetNavBarIsVisible(this, false);
        BindingContext = new BreakPricesPageViewModel();

        var rootGrid = new Grid { BackgroundColor = Colors.WhiteSmoke };

        var header = new HeaderCard();
        header.SetValue(HeaderCard.TitleHeaderTextProperty, "Σπάμε τις τιμές");
        header.ZIndex = 1;
        header.SetValue(HeaderCard.IsBackButtonVisibleProperty, true);
        header.OnBackPressedEvent += OnBackPressed;
        rootGrid.Children.Add(header);

        var scrollView = new ScrollView {
            Margin = new OnIdiom<Thickness> { Phone = new Thickness(10, 90, 10, 10), Tablet = new Thickness(10, 100, 10, 10) },
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var contentGrid = new Grid {
            RowDefinitions = { new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Star) }
        };

        var topGrid = new Grid {
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) },
            VerticalOptions = LayoutOptions.FillAndExpand,
            RowSpacing = 20
        };

        var bannerBorder = new Border {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Margin = new Thickness(0, 10, 0, 10),
            VerticalOptions = LayoutOptions.StartAndExpand,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20) },
            Content = new Image {
                Source = (string)new OnIdiom<string> { Phone = "spamebanner.jpg", Tablet = "spamebanner_tablet.jpg" },
                Aspect = Aspect.AspectFit
            }
        };
        topGrid.Add(bannerBorder, 0, 0);

        var titleStack = new StackLayout { Spacing = 10 };
        titleStack.Children.Add(new Label {
            Text = "Σπάμε τις τιμές! Μόνο στην Αλφαμάρκετ!",
            TextColor = Color.FromArgb("#C6231B"),
            FontSize = 24,
            FontAttributes = FontAttributes.Bold,
            HorizontalTextAlignment = TextAlignment.Center
        });
        titleStack.Children.Add(new Label {
            Text = "Κάθε Σάββατο, για 50 συνεχόμενες εβδομάδες!",
            TextColor = Color.FromArgb("#2176B7"),
            FontSize = 20,
            FontAttributes = FontAttributes.Bold,
            HorizontalTextAlignment = TextAlignment.Center
        });
        topGrid.Add(titleStack, 0, 1);

        var expanderGrid = new Grid { Padding = new Thickness(10) };

        DetailsExpander = new Expander {
            VerticalOptions = LayoutOptions.StartAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var headerBorder = new Border {
            BackgroundColor = Colors.Transparent,
            StrokeThickness = 1,
            Margin = new Thickness(0, 0, 0, 20),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20) }
        };
        headerBorder.SetDynamicResource(Border.StrokeProperty, "ThemeColor");
        var headerTap = new TapGestureRecognizer();
        headerTap.Tapped += ExpandDetails;
        headerBorder.GestureRecognizers.Add(headerTap);

        var headerStack = new StackLayout {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(20, 10, 20, 10),
            Orientation = StackOrientation.Horizontal
        };

        var leftIcon = new Label {
            FontFamily = "Fasolid900",
            VerticalOptions = LayoutOptions.CenterAndExpand,
            VerticalTextAlignment = TextAlignment.Center,
            FontSize = 20,
            HorizontalOptions = LayoutOptions.Start
        };
        leftIcon.SetBinding(Label.TextProperty, "DetailsOpen");
        leftIcon.SetDynamicResource(Label.TextColorProperty, "DravolioThemeColor");
        headerStack.Children.Add(leftIcon);

        var moreLabel = new Label {
            Text = "Δείτε περισσότερα",
            FontSize = 20,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalTextAlignment = TextAlignment.Center
        };
        moreLabel.SetDynamicResource(Label.TextColorProperty, "DravolioThemeColor");
        headerStack.Children.Add(moreLabel);

        var rightIcon = new Label {
            FontFamily = "Fasolid900",
            VerticalOptions = LayoutOptions.CenterAndExpand,
            VerticalTextAlignment = TextAlignment.Center,
            FontSize = 20,
            HorizontalOptions = LayoutOptions.End
        };
        rightIcon.SetBinding(Label.TextProperty, "DetailsOpen");
        rightIcon.SetDynamicResource(Label.TextColorProperty, "DravolioThemeColor");
        headerStack.Children.Add(rightIcon);

        headerBorder.Content = headerStack;
        DetailsExpander.HeaderContent = headerBorder;

        var bodyGrid = new Grid {
            RowDefinitions = {
                new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto)
            },
            RowSpacing = 10,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var introText = new FormattedString();
        introText.Spans.Add(new Span { Text = "Η Αλφαμάρκετ Α.Ε., γιορτάζει " });
        introText.Spans.Add(new Span { Text = "50 χρόνια δυναμικής παρουσίας και προσφοράς", FontAttributes = FontAttributes.Bold });
        introText.Spans.Add(new Span { Text = " και εγκαινιάζει μια νέα, ξεχωριστή καμπάνια με τίτλο: " });
        introText.Spans.Add(new Span { Text = "«Σπάμε τις τιμές! Μόνο στην Αλφαμάρκετ!»", FontAttributes = FontAttributes.Bold });
        introText.Spans.Add(new Span { Text = "." });
        bodyGrid.Add(new Label { FontSize = 18, HorizontalTextAlignment = TextAlignment.Center, FormattedText = introText }, 0, 0);

        var startText = new FormattedString();
        startText.Spans.Add(new Span { Text = "Η καμπάνια ξεκινά το Σάββατο 14 Φεβρουαρίου και θα υλοποιείται κάθε Σάββατο, " });
        startText.Spans.Add(new Span { Text = "για συνολικά 50 συνεχόμενες εβδομάδες", FontAttributes = FontAttributes.Bold });
        startText.Spans.Add(new Span { Text = ", στο πλαίσιο του εορτασμού των 50 χρόνων της εταιρείας." });
        bodyGrid.Add(new Label { FontSize = 18, HorizontalTextAlignment = TextAlignment.Center, FormattedText = startText }, 0, 1);

        bodyGrid.Add(new Label {
            FontSize = 18,
            HorizontalTextAlignment = TextAlignment.Center,
            Text = "Κάθε Σάββατο, για 50 συνεχόμενες εβδομάδες, ένα αγαπημένο προϊόν επιλέγεται και προσφέρεται σε πραγματικά «σπασμένη» τιμή, προσφέροντας ουσιαστικό όφελος στους καταναλωτές."
        }, 0, 2);

        var storesText = new FormattedString();
        storesText.Spans.Add(new Span { Text = "Η προσφορά ισχύει σε όλα τα σούπερ μάρκετ Αλφαμάρκετ, καθώς και στο ηλεκτρονικό κατάστημα " });
        storesText.Spans.Add(new Span { Text = "alfamarket.example", FontAttributes = FontAttributes.Bold });
        storesText.Spans.Add(new Span { Text = ", δίνοντας τη δυνατότητα σε όλους να αποκτήσουν το προϊόν της εβδομάδας εύκολα και άμεσα." });
        bodyGrid.Add(new Label { FontSize = 18, HorizontalTextAlignment = TextAlignment.Center, FormattedText = storesText }, 0, 3);

        bodyGrid.Add(new Label {
            FontSize = 20,
            HorizontalTextAlignment = TextAlignment.Center,
            Text = "Με την ενέργεια αυτή, η Αλφαμάρκετ Α.Ε. συνεχίζει δυναμικά να στηρίζει την ελληνική οικογένεια, συνδυάζοντας ποιότητα, ποικιλία και ανταγωνιστικές τιμές, με νέες ευκαιρίες εξοικονόμησης κάθε εβδομάδα, για συνολικά 50 συνεχόμενες εβδομάδες."
        }, 0, 4);

        bodyGrid.Add(new Label {
            FontSize = 16,
            HorizontalTextAlignment = TextAlignment.Center,
            Text = "Μείνε συντονισμένος για να προλάβεις! Η προσφορά που ανακοινώνεται για κάθε Σάββατο, ισχύει μόνο για τη συγκεκριμένη μέρα και μέχρι εξαντλήσεως των αποθεμάτων."
        }, 0, 5);

        DetailsExpander.BodyContent = bodyGrid;
        expanderGrid.Children.Add(DetailsExpander);
        topGrid.Add(expanderGrid, 0, 2);
        contentGrid.Add(topGrid, 0, 0);

        var promoCollection = new DXCollectionView {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = Colors.WhiteSmoke,
            ReduceSizeToContent = true,
            AllowCascadeUpdate = false,
            IsScrollBarVisible = false,
            Orientation = LayoutOrientation.Vertical,
            ItemSpacing = 10,
            ItemTemplate = new DataTemplate(LoadPromoItemTemplate)
        };
        AutomationProperties.SetIsInAccessibleTree(promoCollection, true);
        promoCollection.SetBinding(VisualElement.IsVisibleProperty, new Binding("PromoItems.Count", converter: intToBool));
        promoCollection.SetBinding(DXCollectionView.ItemsSourceProperty, "PromoItems");
        contentGrid.Add(promoCollection, 0, 1);

        scrollView.Content = contentGrid;
        rootGrid.Children.Add(scrollView);

        customDisplayAlert = new GlobalCustomDisplayAlert();
        Grid.SetRowSpan(customDisplayAlert, 2);
        rootGrid.Children.Add(customDisplayAlert);

        Content = rootGrid;
    }
    
    protected override async void OnAppearing() {
        base.OnAppearing();
        await DetailsExpander.CollapseAsync();
        var bin = (BreakPricesPageViewModel)BindingContext;
        // Items load only when the list is empty, so returning to the page keeps the list already
        // loaded.
        if (bin.PromoItems.Count == 0) await bin.LoadPromoItems();
    }
    
    private async void ExpandDetails(object? sender, TappedEventArgs e) {
        await DetailsExpander.ExpandOrCollapseAsync();
    }
    
    private void OnBackPressed(object? sender, TappedEventArgs e) {
        Common.NavService.NavigateBackAsync();
    }

    /// <summary>A campaign product: its name and its price.</summary>
    private object LoadPromoItemTemplate() {
        var name = new Label { TextColor = Colors.Black, FontSize = 16 };
        name.SetBinding(Label.TextProperty, "ItemDescr");
        var price = new Label { TextColor = Colors.Black, FontAttributes = FontAttributes.Bold };
        // For example, a PosPrice of 3.5 displays as "3.50€".
        price.SetBinding(Label.TextProperty, new Binding("PosPrice", stringFormat: "{0:0.00}€"));
        return new Border { Padding = 10, BackgroundColor = Colors.White, Content = new VerticalStackLayout { Children = { name, price } } };
    }
}
