/*
 * Builds the lists page in code and binds it to a new CustomesListModel. HeaderList.Count chooses
 * between the list buttons and an empty view, and IsBusy drives the loaders.
 */
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using ObdeVio.Converters;
using ObdeVio.CustomControls;
using ObdeVio.Models;
using Microsoft.Maui.Controls.Shapes;
using SkiaSharp.Extended.UI.Controls;

namespace ObdeVio.LorvitixViews;

public partial class ShoppingListPage : ContentPage
{
    ShoppingListPage Root;
    DXCollectionView HeaderList;
    SKLottieView skiaLoaderNewList;
    DXPopup CustomiseList;
    Entry NewNameEntry;
    Border ToastFrame;
    GlobalCustomDisplayAlert customDisplayAlert;
    BottomSheet NewListSheet;
    Border NewListBorder;
    Entry NewList;

    public ShoppingListPage(string model)
    {
        InitializeComponent();
    }
    /// <summary>
    /// Stores the header in application resources under tempHeader, replacing any earlier one.
    /// </summary>
    public void SaveHeaderForSkip(ShoppingListHeader model)
    {
        Application.Current.Resources["tempHeader"] =  model;
    }

    private void InitializeComponent()
    {
        var intZero = new IntZeroConverter();
        var multiConverter = new MultiBoolConverter();
        var esNot = new ESNotConverter();
        var intToBool = new IntToBoolConverter();
        var isTablet = DeviceInfo.Idiom == DeviceIdiom.Tablet;

        Root = this;
        Resources = new ResourceDictionary
        {
            { "intZero", intZero },
            { "MultiConverter", multiConverter },
            { "esNOT", esNot },
            { "intToBool", intToBool }
        };
        Shell.SetNavBarIsVisible(this, false);
        BackgroundColor = Colors.White;
        Title = "Λίστες αγορών";
        BindingContext = new CustomesListModel();

        var pageGrid = new Grid
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var header = new HeaderCard();
        header.SetValue(HeaderCard.TitleHeaderTextProperty, "Λίστες αγορών");
        header.SetValue(HeaderCard.IsBackButtonVisibleProperty, true);
        header.OnBackPressedEvent += OnBackPressed;
        header.ZIndex = 1;
        pageGrid.Children.Add(header);

        var contentGrid = new Grid
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto)
            },
            ZIndex = 0,
            Margin = new Thickness(0, 120, 0, 0),
            RowSpacing = 10
        };

        var listsGrid = new Grid
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            RowSpacing = 20
        };
        listsGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
        Grid.SetRow(listsGrid, 0);

        HeaderList = new DXCollectionView
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            AllowCascadeUpdate = false,
            HorizontalOptions = LayoutOptions.Center,
            Orientation = DevExpress.Maui.CollectionView.LayoutOrientation.Vertical,
            ItemSpacing = 10,
            BackgroundColor = Colors.Transparent,
            StyleId = "HeaderList"
        };
        AutomationProperties.SetIsInAccessibleTree(HeaderList, true);
        HeaderList.SetBinding(DXCollectionView.ItemsSourceProperty, new Binding("HeaderList"));
        HeaderList.SetBinding(VisualElement.IsVisibleProperty, new Binding("HeaderList.Count", converter: intToBool));
        HeaderList.ItemTemplate = new DataTemplate(LoadHeaderListTemplate);
        listsGrid.Children.Add(HeaderList);

        var emptyGrid = new Grid
        {
            BackgroundColor = Colors.Transparent,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            },
            RowSpacing = 0
        };
        emptyGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("HeaderList.Count", converter: intZero));

        skiaLoaderNewList = new SKLottieView
        {
            RepeatCount = 0,
            RepeatMode = SKLottieRepeatMode.Restart,
            BackgroundColor = Colors.Transparent,
            WidthRequest = 250,
            HeightRequest = 250,
            Source = new SKFileLottieImageSource { File = "shoppinglistloader.json" },
            StyleId = "skiaLoaderNewList"
        };
        skiaLoaderNewList.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
        skiaLoaderNewList.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, new Binding("IsBusy", converter: esNot));
        Grid.SetRow(skiaLoaderNewList, 0);
        emptyGrid.Children.Add(skiaLoaderNewList);

        var noListsLabel = new Label
        {
            Text = "Δεν υπάρχουν λίστες αγορών",
            FontSize = 20,
            TextColor = Colors.Black,
            HorizontalTextAlignment = TextAlignment.Center
        };
        noListsLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
        Grid.SetRow(noListsLabel, 1);
        emptyGrid.Children.Add(noListsLabel);

        var hintLabel = new Label
        {
            Text = "Δημιούργησε λίστες αγορών για να έχεις τον έλεγχο των αγορών σου!",
            FontSize = 17,
            Margin = new Thickness(0, 20, 0, 0),
            TextColor = Colors.Gray,
            HorizontalTextAlignment = TextAlignment.Center,
            Opacity = 0.7
        };
        hintLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
        Grid.SetRow(hintLabel, 2);
        emptyGrid.Children.Add(hintLabel);

        listsGrid.Children.Add(emptyGrid);
        contentGrid.Children.Add(listsGrid);

        var createListButton = new DXButton
        {
            FontAttributes = FontAttributes.None,
            Margin = new Thickness(10, 8, 10, 8),
            BorderColor = Colors.Silver,
            HorizontalContentAlignment = LayoutAlignment.Center,
            BorderThickness = new Thickness(0.6),
            Padding = new Thickness(10, 15),
            FontSize = 20,
            Content = "Δημιουργία Λίστας",
            CornerRadius = new CornerRadius(15)
        };
        createListButton.Clicked += OpenNewListSheet;
        createListButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
        createListButton.SetDynamicResource(VisualElement.BackgroundColorProperty, "ThemeColor");
        Grid.SetRow(createListButton, 1);
        contentGrid.Children.Add(createListButton);

        pageGrid.Children.Add(contentGrid);

        CustomiseList = new DXPopup
        {
            IsOpen = false,
            CornerRadius = new CornerRadius(15),
            AllowScrim = true,
            HorizontalAlignment = PopupHorizontalAlignment.Right,
            VerticalAlignment = PopupVerticalAlignment.Center,
            ShadowRadius = 10,
            CloseOnScrimTap = true,
            ScrimColor = new Color(0f, 0f, 0f, 0.4f),
            BackgroundColor = Colors.White,
            Margin = new Thickness(0, 100, 0, 0),
            StyleId = "CustomiseList"
        };

        var popupStack = new StackLayout
        {
            Spacing = 20,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(20)
        };

        var nameStack = new StackLayout
        {
            Spacing = 10,
            WidthRequest = 300
        };
        nameStack.Children.Add(new Label
        {
            Text = "Επεξεργασία Λίστας",
            TextColor = Colors.Black,
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Margin = new Thickness(0, 5, 0, 0),
            FontSize = 20
        });

        var nameBorder = new Border
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Start,
            Stroke = Brush.Silver,
            Padding = new Thickness(10, 0, 5, 0),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(15) }
        };

        NewNameEntry = new Entry
        {
            TextColor = Colors.Black,
            BackgroundColor = Colors.White,
            Placeholder = "Νέο Όνομα...",
            FontSize = 19,
            PlaceholderColor = Color.FromArgb("#773C3C3C"),
            Keyboard = Keyboard.Default,
            ReturnType = ReturnType.Done,
            StyleId = "NewNameEntry"
        };
        NewNameEntry.SetBinding(Entry.TextProperty, new Binding("Header.Listname"));
        NewNameEntry.Completed += SubmitNewName;
        nameBorder.Content = NewNameEntry;
        nameStack.Children.Add(nameBorder);
        popupStack.Children.Add(nameStack);

        var imageStack = new StackLayout
        {
            WidthRequest = 300,
            Spacing = 20
        };
        imageStack.Children.Add(new Label
        {
            Text = "Επιλέξτε εικόνα",
            TextColor = Colors.Black,
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.Center,
            Margin = new Thickness(0, 5, 0, 0),
            FontSize = 20
        });

        var imageChoices = new StackLayout
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            BackgroundColor = Colors.White,
            Orientation = StackOrientation.Horizontal,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(0),
            Spacing = 15
        };
        imageChoices.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Header.ShoppingListEditModels"));
        BindableLayout.SetItemTemplate(imageChoices, new DataTemplate(LoadImageChoiceTemplate));
        imageStack.Children.Add(imageChoices);
        popupStack.Children.Add(imageStack);

        var submitButton = new DXButton
        {
            Content = "Καταχώρηση",
            FontSize = 20,
            Margin = new Thickness(0, 20, 0, 0),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            BackgroundColor = Color.FromArgb("#1B3866"),
            Padding = new Thickness(20, 5, 20, 5)
        };
        submitButton.Clicked += SubmitNewName;
        popupStack.Children.Add(submitButton);

        CustomiseList.Content = popupStack;
        pageGrid.Children.Add(CustomiseList);

        var busyLoader = new SKLottieView
        {
            HeightRequest = 120,
            WidthRequest = 120,
            RepeatCount = -1,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Source = new SKFileLottieImageSource { File = "loadingscanning.json" }
        };
        Grid.SetRowSpan(busyLoader, 2);
        busyLoader.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
        busyLoader.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, new Binding("IsBusy"));
        pageGrid.Children.Add(busyLoader);

        ToastFrame = new Border
        {
            BackgroundColor = Colors.Black,
            Padding = new Thickness(10),
            Margin = new Thickness(10, 0, 10, 0),
            VerticalOptions = LayoutOptions.End,
            HorizontalOptions = LayoutOptions.Center,
            TranslationY = 50,
            Opacity = 0,
            IsVisible = false,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(10) },
            Content = new Label
            {
                Text = "",
                TextColor = Colors.White,
                FontAttributes = FontAttributes.Bold
            },
            StyleId = "ToastFrame"
        };
        pageGrid.Children.Add(ToastFrame);

        customDisplayAlert = new GlobalCustomDisplayAlert { StyleId = "customDisplayAlert" };
        Grid.SetRowSpan(customDisplayAlert, 2);
        pageGrid.Children.Add(customDisplayAlert);

        NewListSheet = new BottomSheet
        {
            AllowDismiss = true,
            IsModal = true,
            BackgroundColor = Colors.White,
            ShowGrabber = true,
            State = BottomSheetState.Hidden,
            HalfExpandedRatio = isTablet ? 0.5 : 0.3,
            AllowedState = BottomSheetAllowedState.HalfExpanded,
            StyleId = "NewListSheet"
        };
        NewListSheet.SetDynamicResource(BottomSheet.GrabberColorProperty, "DravolioThemeColor");

        var sheetStack = new StackLayout
        {
            Padding = isTablet ? new Thickness(50) : new Thickness(50, 20, 50, 0),
            VerticalOptions = isTablet ? LayoutOptions.CenterAndExpand : LayoutOptions.StartAndExpand
        };
        sheetStack.Children.Add(new Label
        {
            Text = "Νέα λίστα",
            TextColor = Colors.Black,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            FontSize = 20,
            Margin = new Thickness(0, 0, 0, 20)
        });

        NewListBorder = new Border
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Start,
            BackgroundColor = Colors.WhiteSmoke,
            StrokeThickness = 1,
            Padding = new Thickness(10, 0, 0, 0),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(15) },
            StyleId = "NewListBorder"
        };
        NewListBorder.SetDynamicResource(Border.StrokeProperty, "DravolioThemeColor");

        NewList = new Entry
        {
            Placeholder = "Όνομα Νέας Λίστας",
            FontSize = 17,
            Margin = new Thickness(0),
            Keyboard = Keyboard.Default,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            PlaceholderColor = Colors.Gray,
            TextColor = Colors.Black,
            StyleId = "NewList"
        };
        NewList.Completed += StartProcess;
        NewListBorder.Content = NewList;
        sheetStack.Children.Add(NewListBorder);

        var addStack = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Margin = new Thickness(0, 20, 0, 0)
        };
        var addButton = new DXButton
        {
            BorderColor = Colors.Silver,
            HorizontalContentAlignment = LayoutAlignment.Center,
            BorderThickness = new Thickness(0.6),
            Padding = new Thickness(10, 15),
            FontSize = 20,
            Content = "Προσθήκη",
            CornerRadius = new CornerRadius(15)
        };
        addButton.Clicked += StartProcess;
        addButton.SetDynamicResource(VisualElement.BackgroundColorProperty, "DravolioThemeColor");
        addStack.Children.Add(addButton);
        sheetStack.Children.Add(addStack);

        NewListSheet.Content = sheetStack;
        pageGrid.Children.Add(NewListSheet);

        Content = pageGrid;
    }
}
