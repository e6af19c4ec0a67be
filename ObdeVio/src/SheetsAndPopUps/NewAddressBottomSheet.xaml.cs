/*
 * Builds the phone sheet's whole view tree in code. It sets an AddNewAddress as the binding
 * context before any binding is made. The form's entries bind two-way to that object, which the
 * Form part validates and submits. The same object's IsBusy drives a loading overlay over both the
 * scroll area and the submit button. The colour and icon rows use the horizontal lists from
 * CreateChoiceCollection with the templates from the other parts.
 */
using CommunityToolkit.Maui.Behaviors;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using ObdeVio.Converters;
using ObdeVio.CustomControls;
using ObdeVio.DataContracts;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using Newtonsoft.Json;
using Plugin.Maui.BottomSheet;
using SkiaSharp.Extended.UI.Controls;
using SkiaSharp.Extended.UI.Controls.Converters;

namespace ObdeVio.SheetsAndPopUps;

public partial class NewAddressBottomSheet : BottomSheet
{
    private Label StatusLabel;
    private StackLayout DescriptionStackCombo;
    private ComboBoxEdit DescriptionCombo;
    private StackLayout DescriptionStack;
    private Label DescriptionLabel;
    private Entry DescriptionEntry;
    private Label AddressLabel;
    private Entry AddressEntry;
    private Label NumberLabel;
    private Entry NumberEntry;
    private Label ZipCodeLabel;
    private Entry ZipCodeEntry;
    private Label AreaLabel;
    private Entry AreaEntry;
    private Label CityLabel;
    private Entry CityEntry;
    private StackLayout InvoiceStack;
    private Label AfmDescrLabel;
    private Entry AfmDescrEntry;
    private Label AfmLabel;
    private Entry AfmEntry;
    private Label DOYLabel;
    private Entry DOYEntry;
    private GlobalCustomDisplayAlert customDisplayAlert;

    public NewAddressBottomSheet()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        CornerRadius = 25;
        BackgroundColor = Colors.White;
        IsModal = true;
        IsDraggable = true;
        HasHandle = true;
        SetValue(Plugin.Maui.BottomSheet.PlatformConfiguration.AndroidSpecific.BottomSheet.HalfExpandedRatioProperty, 0.8f);
        SetValue(StatesProperty, new StringToBottomSheetStateTypeConverter().ConvertFromInvariantString("Medium,Large"));
        SetValue(CurrentStateProperty, Plugin.BottomSheet.BottomSheetState.Large);
        Padding = 0;
        AddNewAddress addNewAddress = new AddNewAddress();
        BindingContext = addNewAddress;
        Resources.Add("ComboBoxArray", new string[] { "Σπίτι", "Εργασία", "Εξοχικό" });
        Resources.Add("esNOT", new ESNotConverter());

        IValueConverter esNotConverter = (IValueConverter)Resources["esNOT"];

        Grid rootGrid = new Grid
        {
            Padding = new Thickness(20),
            RowDefinitions = { new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto) },
            RowSpacing = 20,
            BackgroundColor = Colors.White
        };
        rootGrid.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsBusy", converter: esNotConverter));

        ScrollView scrollView = new ScrollView
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never
        };
        Grid.SetRow(scrollView, 0);

        Grid contentGrid = new Grid
        {
            RowDefinitions = { new RowDefinition(GridLength.Star) },
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Margin = new Thickness(0, 5, 0, 0)
        };

        StackLayout mainStack = new StackLayout { Spacing = 10 };

        StatusLabel = new Label
        {
            FontSize = 24,
            VerticalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            TextColor = Colors.Black
        };
        mainStack.Children.Add(StatusLabel);

        StackLayout formStack = new StackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 10
        };

        DescriptionStackCombo = new StackLayout();
        DescriptionStackCombo.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsFirstAddress"));
        DescriptionStackCombo.Children.Add(CreateFieldLabel("Περιγραφή"));

        Border descriptionComboBorder = new Border
        {
            Stroke = new SolidColorBrush(Color.FromArgb("#DDDDDD")),
            BackgroundColor = Colors.Transparent,
            Margin = new Thickness(0, 10, 0, 10),
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6) }
        };

        DescriptionCombo = new ComboBoxEdit
        {
            PlaceholderText = "Περιγραφή",
            TextColor = Colors.Black,
            Keyboard = Keyboard.Default,
            BorderThickness = 0.5
        };
        Grid.SetColumn(DescriptionCombo, 1);
        DescriptionCombo.SetBinding(ItemsEditBase.ItemsSourceProperty, new Binding(".", source: Resources["ComboBoxArray"]));
        DescriptionCombo.TextVerticalAlignment = TextAlignment.Start;
        DescriptionCombo.ClearIconVisibility = IconVisibility.Auto;
        DescriptionCombo.DropDownBackgroundColor = Colors.White;
        DescriptionCombo.HasEmptyItem = false;
        DescriptionCombo.FocusedBorderColor = Color.FromArgb("#DDDDDD");
        DescriptionCombo.DropDownSelectedItemBackgroundColor = Color.FromArgb("#551C75BC");
        DescriptionCombo.SetBinding(ComboBoxEdit.SelectedItemProperty, new Binding("Descr"));
        DescriptionCombo.LabelText = "";
        DescriptionCombo.DropDownSelectedItemTextColor = Colors.White;
        DescriptionCombo.HeightRequest = 50;
        DescriptionCombo.SelectedIndex = 0;
        DescriptionCombo.FocusedLabelColor = Color.FromArgb("#1C75BC");
        DescriptionCombo.SelectionChanged += DescrSelected;
        DescriptionCombo.BorderColor = Color.FromArgb("#DDDDDD");
        DescriptionCombo.HorizontalOptions = LayoutOptions.FillAndExpand;
        DescriptionCombo.VerticalOptions = LayoutOptions.Start;
        DescriptionCombo.LabelColor = Color.FromArgb("#1C75BC");
        DescriptionCombo.FocusedBorderThickness = 1;
        DescriptionCombo.LabelFontSize = 18;
        DescriptionCombo.BackgroundColor = Colors.White;
        DescriptionCombo.ItemTemplate = new DataTemplate(LoadDescriptionItemTemplate);

        descriptionComboBorder.Content = DescriptionCombo;
        DescriptionStackCombo.Children.Add(descriptionComboBorder);
        formStack.Children.Add(DescriptionStackCombo);

        DescriptionStack = new StackLayout();
        DescriptionStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsFirstAddress", converter: esNotConverter));
        DescriptionLabel = CreateFieldLabel("Περιγραφή");
        DescriptionStack.Children.Add(DescriptionLabel);
        DescriptionEntry = CreateFieldEntry("Περιγραφή", "Descr");
        DescriptionStack.Children.Add(CreateFieldBorder(DescriptionEntry, new Thickness(0, 10, 0, 10)));
        formStack.Children.Add(DescriptionStack);

        InvoiceStack = new StackLayout { IsVisible = false };
        AfmDescrLabel = CreateFieldLabel("Επωνυμία");
        InvoiceStack.Children.Add(AfmDescrLabel);
        AfmDescrEntry = CreateFieldEntry("Επωνυμία", "AfmDescr");
        InvoiceStack.Children.Add(CreateFieldBorder(AfmDescrEntry, new Thickness(0, 0, 0, 10)));
        AfmLabel = CreateFieldLabel("ΑΦΜ");
        InvoiceStack.Children.Add(AfmLabel);
        AfmEntry = CreateFieldEntry("ΑΦΜ", "Afm");
        AfmEntry.Keyboard = Keyboard.Numeric;
        InvoiceStack.Children.Add(CreateFieldBorder(AfmEntry, new Thickness(0, 0, 0, 10)));
        DOYLabel = CreateFieldLabel("ΔΟΥ");
        InvoiceStack.Children.Add(DOYLabel);
        DOYEntry = CreateFieldEntry("ΔΟΥ", "DOY");
        InvoiceStack.Children.Add(CreateFieldBorder(DOYEntry, new Thickness(0, 0, 0, 10)));
        formStack.Children.Add(InvoiceStack);

        AddressLabel = CreateFieldLabel("Διεύθυνση");
        formStack.Children.Add(AddressLabel);
        AddressEntry = CreateFieldEntry("Διεύθυνση", "Address");
        formStack.Children.Add(CreateFieldBorder(AddressEntry, new Thickness(0, 0, 0, 10)));

        NumberLabel = CreateFieldLabel("Αριθμός");
        formStack.Children.Add(NumberLabel);
        NumberEntry = CreateFieldEntry("Αριθμός", "AddNo");
        formStack.Children.Add(CreateFieldBorder(NumberEntry, new Thickness(0, 0, 0, 10)));

        ZipCodeLabel = CreateFieldLabel("ΤΚ");
        formStack.Children.Add(ZipCodeLabel);
        ZipCodeEntry = CreateFieldEntry("ΤΚ", "ZipCode");
        ZipCodeEntry.Keyboard = Keyboard.Numeric;
        ZipCodeEntry.MaxLength = 5;
        formStack.Children.Add(CreateFieldBorder(ZipCodeEntry, new Thickness(0, 0, 0, 10)));

        AreaLabel = CreateFieldLabel("Περιοχή");
        formStack.Children.Add(AreaLabel);
        AreaEntry = CreateFieldEntry("Περιοχή", "Area");
        formStack.Children.Add(CreateFieldBorder(AreaEntry, new Thickness(0, 0, 0, 10)));

        CityLabel = CreateFieldLabel("Πόλη");
        formStack.Children.Add(CityLabel);
        CityEntry = CreateFieldEntry("Πόλη", "City");
        formStack.Children.Add(CreateFieldBorder(CityEntry, new Thickness(0, 0, 0, 10)));

        formStack.Children.Add(new Label
        {
            Text = "Επιλέξτε χρώμα και εικονίδιο",
            TextColor = Colors.Black,
            HorizontalTextAlignment = TextAlignment.Center,
            FontSize = 20,
            Margin = new Thickness(0, 20, 0, 0)
        });

        StackLayout colorsStack = new StackLayout
        {
            Padding = new Thickness(10),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        colorsStack.Children.Add(CreateChoiceCollection("ColorsAddress", new DataTemplate(LoadColorItemTemplate)));
        formStack.Children.Add(colorsStack);

        StackLayout iconsStack = new StackLayout
        {
            Padding = new Thickness(10),
            HorizontalOptions = LayoutOptions.Center
        };
        iconsStack.Children.Add(CreateChoiceCollection("IconsAddress", new DataTemplate(LoadIconItemTemplate)));
        formStack.Children.Add(iconsStack);

        mainStack.Children.Add(formStack);
        contentGrid.Children.Add(mainStack);
        customDisplayAlert = new GlobalCustomDisplayAlert();
        contentGrid.Children.Add(customDisplayAlert);
        scrollView.Content = contentGrid;
        rootGrid.Children.Add(scrollView);

        Border submitBorder = new Border
        {
            BackgroundColor = Color.FromArgb("#1C3D6F"),
            Margin = new Thickness(0, 0, 0, 30),
            Padding = new Thickness(0, 13),
            VerticalOptions = LayoutOptions.End,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(30) }
        };
        Grid.SetRow(submitBorder, 1);
        TapGestureRecognizer submitTap = new TapGestureRecognizer();
        submitTap.Tapped += OnSubmitClicked;
        submitBorder.GestureRecognizers.Add(submitTap);
        submitBorder.Behaviors.Add(new TouchBehavior
        {
            PressedScale = 0.98,
            DefaultScale = 1,
            DefaultAnimationDuration = 100,
            PressedAnimationDuration = 60,
            DefaultAnimationEasing = Easing.CubicOut,
            PressedAnimationEasing = Easing.CubicIn
        });
        submitBorder.Content = new Label
        {
            Text = "Καταχώρηση",
            FontSize = 18,
            TextColor = Colors.White,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            FontAttributes = FontAttributes.Bold
        };
        rootGrid.Children.Add(submitBorder);

        Grid loadingGrid = new Grid { BackgroundColor = Color.FromArgb("#88FFFFFF") };
        loadingGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
        Grid.SetRowSpan(loadingGrid, 2);

        SKLottieView loadingAnimation = new SKLottieView();
        loadingAnimation.SetValue(SKLottieView.SourceProperty, new SKLottieImageSourceConverter().ConvertFromInvariantString("loadingscanning.json"));
        loadingAnimation.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, new Binding("IsBusy"));
        loadingAnimation.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
        loadingAnimation.WidthRequest = 120;
        loadingAnimation.HeightRequest = 120;
        loadingAnimation.HorizontalOptions = LayoutOptions.CenterAndExpand;
        loadingAnimation.RepeatCount = -1;
        loadingAnimation.RepeatMode = SKLottieRepeatMode.Restart;
        loadingAnimation.VerticalOptions = LayoutOptions.CenterAndExpand;
        loadingGrid.Children.Add(loadingAnimation);
        rootGrid.Children.Add(loadingGrid);

        Content = new BottomSheetContent { Content = rootGrid };
    }

    private static Label CreateFieldLabel(string text)
    {
        return new Label
        {
            Text = text,
            TextColor = Color.FromArgb("#3B7AB1"),
            FontSize = 18
        };
    }

    private static Entry CreateFieldEntry(string placeholder, string path)
    {
        Entry entry = new Entry
        {
            Placeholder = placeholder,
            TextColor = Colors.Black
        };
        // TwoWay binding writes typed text back into AddNewAddress, which is where ValidateInput
        // and OnSubmitClicked read it.
        entry.SetBinding(Entry.TextProperty, new Binding(path, BindingMode.TwoWay));
        entry.FontSize = 18;
        entry.Margin = new Thickness(6, 0, 0, 0);
        entry.BackgroundColor = Colors.White;
        return entry;
    }

    private static Border CreateFieldBorder(View content, Thickness margin)
    {
        return new Border
        {
            Stroke = new SolidColorBrush(Color.FromArgb("#DDDDDD")),
            Margin = margin,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6) },
            Content = content
        };
    }

    private static CollectionView CreateChoiceCollection(string itemsPath, DataTemplate itemTemplate)
    {
        CollectionView collectionView = new CollectionView();
        // ItemsSource binds by path to a collection on the AddNewAddress, such as ColorsAddress or
        // IconsAddress.
        collectionView.SetBinding(ItemsView.ItemsSourceProperty, new Binding(itemsPath));
        // A height of 70 leaves room for the 50-unit round buttons in a single horizontal row.
        collectionView.HeightRequest = 70;
        collectionView.BackgroundColor = Colors.Transparent;
        collectionView.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal) { ItemSpacing = 20 };
        collectionView.ItemTemplate = itemTemplate;
        return collectionView;
    }
}
