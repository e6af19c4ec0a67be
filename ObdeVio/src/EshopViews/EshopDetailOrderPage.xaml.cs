/*
 * Builds the order detail page in code. There is a loading animation shown while IsBusy, a header
 * with a back button, and a scroll view hidden while busy. The scroll view holds four bound status
 * steps, the order lines, calendar, cancel and copy buttons, and the total. InitializeComponent
 * sets its own EshopOrderDetailViewModel, which the constructor then replaces with the one passed
 * in, so all bindings resolve against the caller's model. The buttons route to the handlers in the
 * OrderActions part and to InsertItemsToBasket.
 */
using DevExpress.Maui.Core;
using ObdeVio.Converters;
using ObdeVio.CustomControls;
using ObdeVio.ViewModelsEshop;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using SkiaSharp.Extended.UI.Controls;
using SkiaSharp.Extended.UI.Controls.Converters;

namespace ObdeVio.EshopViews;

public partial class EshopDetailOrderPage : ContentPage
{
    HeaderCard HeaderMenu;
    StackLayout OrderList;
    DXButton AddToCalendarBtn;
    GlobalCustomDisplayAlert customDisplayAlert;

    /// <summary>
    /// The passed model is assigned after InitializeComponent, which overrides the placeholder
    /// model set there.
    /// </summary>
    public EshopDetailOrderPage(EshopOrderDetailViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }

    #region Layout
    void InitializeComponent()
    {
        var esNot = new ESNotConverter();

        Shell.SetNavBarIsVisible(this, false);
        BackgroundColor = Colors.WhiteSmoke;
        Resources.Add("esNOT", esNot);
        BindingContext = new EshopOrderDetailViewModel();

        var mainColor = Color.FromArgb("#1C75BC");
        var mainColorPressed = Color.FromArgb("#881C75BC");
        var deleteColor = Color.FromArgb("#DC3545");
        var deleteColorPressed = Color.FromArgb("#88DC3545");

        var rootGrid = new Grid
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var loadingView = new SKLottieView
        {
            HeightRequest = 120,
            WidthRequest = 120,
            RepeatCount = -1,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetRow(loadingView, 0);
        loadingView.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");
        loadingView.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, "IsBusy");
        loadingView.SetValue(SKLottieView.SourceProperty, new SKLottieImageSourceConverter().ConvertFromInvariantString("loadingscanning.json"));
        rootGrid.Children.Add(loadingView);

        HeaderMenu = new HeaderCard
        {
            ZIndex = 1
        };
        HeaderMenu.SetBinding(HeaderCard.TitleHeaderTextProperty, new Binding("OrderId", stringFormat: "Παραγγελία: #{0}"));
        HeaderMenu.SetValue(HeaderCard.IsBackButtonVisibleProperty, true);
        HeaderMenu.OnBackPressedEvent += OnBackPressed;
        rootGrid.Children.Add(HeaderMenu);

        var scrollView = new ScrollView
        {
            Margin = DeviceInfo.Idiom == DeviceIdiom.Phone || DeviceInfo.Idiom == DeviceIdiom.Tablet
                ? new Thickness(0, 100, 0, 0)
                : new Thickness(0),
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        scrollView.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
        Grid.SetRowSpan(scrollView, 2);
        Grid.SetRow(scrollView, 1);

        var contentGrid = new Grid
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(20),
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            },
            RowSpacing = 20
        };

        var statusGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto)
            },
            VerticalOptions = LayoutOptions.StartAndExpand,
            HorizontalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetRow(statusGrid, 0);
        statusGrid.Children.Add(CreateStatusStep(0, "IsApproved", "Η Παραγγελία βρίσκεται Σε εκκρεμότητα", "\uF46D", true, mainColor));
        statusGrid.Children.Add(CreateStatusStep(1, "IsInProgress", "Η Παραγγελία βρίσκεται Σε επεξεργασία", "\uF31C", true, mainColor));
        statusGrid.Children.Add(CreateStatusStep(2, "IsDelivered", "Η Παραγγελία βρίσκεται Προς Αποστολή", "\uF48B", true, mainColor));
        statusGrid.Children.Add(CreateStatusStep(3, "IsCompleted", "Η Παραγγελία είναι Ολοκληρωμένη", "\uE0C4", false, mainColor));
        contentGrid.Children.Add(statusGrid);

        OrderList = new StackLayout
        {
            VerticalOptions = LayoutOptions.Start,
            Spacing = 5,
            Orientation = StackOrientation.Vertical
        };
        Grid.SetRow(OrderList, 1);
        OrderList.SetBinding(BindableLayout.ItemsSourceProperty, "OrderDetail");
        BindableLayout.SetItemTemplate(OrderList, new DataTemplate(new OrderItemTemplate().LoadDataTemplate));
        contentGrid.Children.Add(OrderList);

        var buttonsStack = new StackLayout
        {
            Spacing = 20,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Fill
        };
        Grid.SetRow(buttonsStack, 2);

        AddToCalendarBtn = new DXButton
        {
            Padding = new Thickness(15, 10, 15, 10),
            HorizontalContentAlignment = LayoutAlignment.Fill,
            CornerRadius = new CornerRadius(30),
            VerticalContentAlignment = LayoutAlignment.Center
        };
        AddToCalendarBtn.Clicked += AddToCalendar;
        var calendarContent = new StackLayout
        {
            Orientation = StackOrientation.Horizontal
        };
        calendarContent.Children.Add(new Image
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.Start,
            Source = new FontImageSource
            {
                Glyph = "\uF073",
                FontFamily = "Fasolid900",
                Size = 20
            }
        });
        calendarContent.Children.Add(new Label
        {
            Text = "Προσθήκη στο ημερολόγιο",
            HorizontalTextAlignment = TextAlignment.Center,
            TextColor = Colors.White,
            FontSize = 20,
            FontAttributes = FontAttributes.Bold,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.StartAndExpand,
            Margin = new Thickness(0, 5, 0, 5)
        });
        AddToCalendarBtn.Content = calendarContent;
        buttonsStack.Children.Add(AddToCalendarBtn);

        var actionsStack = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            Spacing = 20,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Fill
        };

        var deleteButton = new DXButton
        {
            CornerRadius = new CornerRadius(30),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(10, 8, 10, 12),
            BackgroundColor = deleteColor,
            PressedBackgroundColor = deleteColorPressed,
            DisabledBackgroundColor = deleteColorPressed,
            Content = new Label
            {
                Text = "Ακύρωση",
                TextColor = Colors.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = 18,
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalTextAlignment = TextAlignment.Center
            }
        };
        deleteButton.SetBinding(VisualElement.IsVisibleProperty, "CanBeDeleted");
        deleteButton.Clicked += DeleteWebOrder;
        actionsStack.Children.Add(deleteButton);

        var copyButton = new DXButton
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(10, 8, 10, 12),
            BackgroundColor = mainColor,
            CornerRadius = new CornerRadius(30),
            PressedBackgroundColor = mainColorPressed,
            DisabledBackgroundColor = mainColorPressed,
            Content = new Label
            {
                Text = "Αντιγραφή",
                TextColor = Colors.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,
                FontSize = 18,
                VerticalTextAlignment = TextAlignment.Center
            }
        };
        copyButton.Clicked += InsertItemsToBasket;
        actionsStack.Children.Add(copyButton);

        buttonsStack.Children.Add(actionsStack);
        contentGrid.Children.Add(buttonsStack);

        var totalBorder = new Border
        {
            Margin = new Thickness(0),
            Padding = new Thickness(0),
            VerticalOptions = LayoutOptions.End,
            BackgroundColor = Colors.White,
            Stroke = new SolidColorBrush(Color.FromArgb("#DEDEDE")),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(30) }
        };
        Grid.SetRow(totalBorder, 3);

        var totalStack = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            Padding = new Thickness(10),
            Margin = new Thickness(10, 0, 10, 0),
            Spacing = 10
        };
        totalStack.Children.Add(new Label
        {
            Text = "ΣΥΝΟΛΟ:",
            FontAttributes = FontAttributes.Bold,
            VerticalTextAlignment = TextAlignment.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            FontSize = 18,
            TextColor = Colors.Black,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Start
        });
        var totalValueLabel = new Label
        {
            FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
            VerticalTextAlignment = TextAlignment.Center,
            TextColor = Colors.Black,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.End
        };
        totalValueLabel.SetBinding(Label.TextProperty, new Binding("TotalValue", stringFormat: "{0:N}€"));
        totalStack.Children.Add(totalValueLabel);
        totalBorder.Content = totalStack;
        contentGrid.Children.Add(totalBorder);

        scrollView.Content = contentGrid;
        rootGrid.Children.Add(scrollView);

        customDisplayAlert = new GlobalCustomDisplayAlert();
        Grid.SetRowSpan(customDisplayAlert, 2);
        rootGrid.Children.Add(customDisplayAlert);

        Content = rootGrid;
    }

    /// <summary>
    /// Each step sits in grid column 0 to 3. Its icon border takes its background colour from the
    /// view model property named by statusPath. withLine adds a 50-unit connector after the icon
    /// and is false only for the last step.
    /// </summary>
    static StackLayout CreateStatusStep(int column, string statusPath, string hint, string glyph, bool withLine, Color lineColor)
    {
        var step = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(step, column);

        var border = new Border
        {
            Padding = new Thickness(10),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(30) },
            Content = new Image
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = 25,
                WidthRequest = 25,
                Source = new FontImageSource
                {
                    Glyph = glyph,
                    FontFamily = "Fasolid900",
                    Color = Colors.White,
                    Size = 22
                }
            }
        };
        border.SetBinding(VisualElement.BackgroundColorProperty, statusPath);
        // Gives screen readers the step's status text, since the icon alone carries no words.
        SemanticProperties.SetHint(border, hint);
        step.Children.Add(border);

        if (withLine)
        {
            step.Children.Add(new Line
            {
                X2 = 50,
                VerticalOptions = LayoutOptions.Center,
                Stroke = new SolidColorBrush(lineColor),
                StrokeThickness = 2,
                HorizontalOptions = LayoutOptions.StartAndExpand
            });
        }

        return step;
    }
    #endregion

    #region Functions
    async void OnBackPressed(object sender, EventArgs e)
    {
       // ".." goes back one level in Shell navigation, animated.
       await Shell.Current.GoToAsync("..", true);
    }

   
    async void InsertItemsToBasket(object sender, EventArgs e)
    {
        // The order's lines go back in the basket before the basket opens: a line the basket holds is raised on the device, a new
        // one goes to the basket on the server, from which GetBasket brings it with the item's current data (price, step...).
        foreach (var line in ((EshopOrderDetailViewModel)BindingContext).OrderDetail)
        {
            // Order lines are matched to basket lines by Itemcode only.
            var inBasket = Data.AppConstants.UserBasket.FirstOrDefault(x => x.Itemcode == line.Itemcode);
            // A line not in the basket is added on the server with the order's quantity and chop.
            // The reply is not read, so the line reaches the device only through the later
            // GetBasket.
            if (inBasket == null)
                await Data.LorvitixWebClient.Client.ExecPostCallJson(Data.AppConstants.EshopCtrl + "AddEshopItemToBasket", Services.JSonHandler.Instance.Serialize(new DataContracts.AddToBasketDataContract
                {
                    Itemcode = line.Itemcode, Qty = line.Qty, SelectedChop = line.SelectedChop, Token = Data.AppConstants.token256, InsertDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm")
                }));
            else
            {
                // An existing line adds the order quantity and is re-priced with the device's
                // PosPrice. For example, 1 + 2 gives 3, and at 2.00 the price is 6.00.
                inBasket.UserQty += line.Qty;
                inBasket.Price = inBasket.UserQty * inBasket.PosPrice;
            }
        }
        // Must come before InsertBasketFromCategories, since its GetBasket reloads UserBasket from
        // this preference and would otherwise lose the raised quantities.
        Preferences.Set("userlocal_basket", Services.JSonHandler.Instance.Serialize(Data.AppConstants.UserBasket));
        await InsertBasketFromCategories();
        // Opens the basket page only after the sync has finished.
        await Shell.Current.GoToAsync("//EshopCarts", true);
    }
    #endregion
}
