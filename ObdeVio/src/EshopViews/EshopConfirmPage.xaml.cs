/*
 * Builds a checkout confirmation page in code and drives it from a CheckoutViewModel set as
 * BindingContext. On each appearance it loads the basket lines that have a quantity, totals them
 * and fetches the reserved delivery from the service. It then works out whether the order may go
 * on. Busy, age, terms and submit state all live in the view model, so bindings show or hide the
 * header total, alcohol notice, list, footer and loading overlay. Submitting pushes the checkout
 * page with the same view model.
 */
using ObdeVio.Converters;
using ObdeVio.CustomControls;
using ObdeVio.ViewModelsEshop;
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using Microsoft.Maui.Controls.Shapes;
using SkiaSharp.Extended.UI.Controls;
using System;

namespace ObdeVio.EshopViews;

public partial class EshopConfirmPage : ContentPage
{
    private HeaderCardWithControls HeaderMenu;
    private GlobalCustomDisplayAlert customDisplayAlert;

    public EshopConfirmPage()
	{
		InitializeComponent();
		BindingContext = new CheckoutViewModel();
	}

    private void InitializeComponent()
    {
        var esNot = new ESNotConverter();
        var linkColor = Color.FromArgb("#3A80AC");
        bool isTablet = DeviceInfo.Idiom == DeviceIdiom.Tablet;

        BackgroundColor = Colors.WhiteSmoke;
        Shell.SetNavBarIsVisible(this, false);
        BindingContext = new CheckoutViewModel();
        Resources.Add("esNOT", esNot);
        Resources.Add("stringEmptyConv", new StringEmptyConverter());
        Resources.Add("decimalToBool", new DecimalToBoolConverter());

        var rootGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto)
            },
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        // Header with back button and order total
        HeaderMenu = new HeaderCardWithControls
        {
            Padding = new Thickness(10, 0, 10, 0),
            HeightRequest = isTablet ? 120 : 130,
            StrokeThickness = 0,
            ZIndex = 1
        };
        HeaderMenu.SetValue(HeaderCardWithControls.CustomContentPositionProperty, LayoutOptions.Center);

        var headerContent = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Padding = isTablet ? new Thickness(20, 45, 10, 0) : new Thickness(20, 65, 10, 0)
        };

        var backButton = new StackLayout
        {
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center,
            Padding = new Thickness(5, 10, 20, 10)
        };
        AutomationProperties.SetIsInAccessibleTree(backButton, true);
        SemanticProperties.SetHint(backButton, "Πίσω");
        var backTap = new TapGestureRecognizer();
        backTap.Tapped += OnBackPressed;
        backButton.GestureRecognizers.Add(backTap);
        backButton.Children.Add(new Image
        {
            Aspect = Aspect.AspectFit,
            HeightRequest = 25,
            Source = new FontImageSource
            {
                Glyph = "〈",
                Color = Colors.White,
                FontFamily = "Faregular400",
                Size = 22
            }
        });
        headerContent.Children.Add(backButton);

        var totalBorder = new Border
        {
            Padding = new Thickness(5, 0, 5, 5),
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(30) }
        };
        totalBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
        totalBorder.SetDynamicResource(VisualElement.BackgroundColorProperty, "DravolioThemeColor");

        var totalStack = new StackLayout
        {
            Margin = new Thickness(0, 0, 20, 0),
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        var validAmountLabel = new Label
        {
            VerticalTextAlignment = TextAlignment.End,
            VerticalOptions = LayoutOptions.End,
            TextColor = Colors.White,
            LineBreakMode = LineBreakMode.WordWrap,
            Padding = new Thickness(10, 0, 4, 4),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.End
        };
        validAmountLabel.SetBinding(Label.TextProperty, new Binding("ValidAmount"));
        totalStack.Children.Add(validAmountLabel);

        var sumAmountLabel = new Label
        {
            TextColor = Colors.White,
            FontAttributes = FontAttributes.Bold,
            FontSize = 26,
            VerticalOptions = LayoutOptions.EndAndExpand
        };
        sumAmountLabel.SetBinding(Label.TextProperty, new Binding("SumAmount", stringFormat: "{0:0.00}€"));
        totalStack.Children.Add(sumAmountLabel);

        totalBorder.Content = totalStack;
        headerContent.Children.Add(totalBorder);
        HeaderMenu.SetValue(HeaderCardWithControls.CustomContentProperty, headerContent);
        rootGrid.Children.Add(HeaderMenu);

        // Alcohol age declaration
        var alcoholBorder = new Border
        {
            BackgroundColor = Colors.BlanchedAlmond,
            Padding = new Thickness(5),
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Margin = new Thickness(5, 10, 5, 0),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20) }
        };
        alcoholBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasAlcohol"));
        Grid.SetRow(alcoholBorder, 1);
        Grid.SetColumn(alcoholBorder, 0);
        Grid.SetColumnSpan(alcoholBorder, 2);

        var alcoholStack = new StackLayout { Spacing = 10 };
        var alcoholRow = new StackLayout { Orientation = StackOrientation.Horizontal };

        var alcoholTextStack = new StackLayout
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Padding = new Thickness(15, 5, 0, 0)
        };
        var alcoholLabel = new Label
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            TextColor = Colors.Black,
            FontSize = 17,
            LineBreakMode = LineBreakMode.WordWrap,
            Text = "Η παραγγελία περιλαμβάνει αλκοολούχα προϊόντα. Παρακαλούμε δηλώστε υπεύθυνα αν είστε άνω των 18 ετών."
        };
        AutomationProperties.SetIsInAccessibleTree(alcoholLabel, true);
        SemanticProperties.SetHint(alcoholLabel, "Η παραγγελία περιλαμβάνει αλκοολούχα προϊόντα. Παρακαλούμε δηλώστε υπεύθυνα αν είστε άνω των 18 ετών.");
        var alcoholTap = new TapGestureRecognizer();
        alcoholTap.Tapped += ToggleSwitchAlcohol;
        alcoholLabel.GestureRecognizers.Add(alcoholTap);
        alcoholTextStack.Children.Add(alcoholLabel);
        alcoholRow.Children.Add(alcoholTextStack);

        var beerStack = new StackLayout();
        var beerAnimation = new SKLottieView
        {
            Source = new SKFileLottieImageSource { File = "beeranimation.json" },
            HeightRequest = 100,
            WidthRequest = 90,
            IsAnimationEnabled = true,
            IsVisible = true,
            RepeatCount = -1,
            RepeatMode = SKLottieRepeatMode.Restart,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Start
        };
        beerAnimation.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, new Thickness(0, -40, 0, 0));
        beerStack.Children.Add(beerAnimation);
        alcoholRow.Children.Add(beerStack);
        alcoholStack.Children.Add(alcoholRow);

        var adultToggle = new DXToggleButton
        {
            BorderThickness = new Thickness(1),
            CheckedTextColor = Colors.White,
            DisabledBackgroundColor = Colors.White,
            TextColor = Colors.Black,
            FontSize = 16,
            BackgroundColor = Colors.White,
            Content = "Είμαι άνω των 18",
            FontAttributes = FontAttributes.Bold,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Padding = new Thickness(10),
            CornerRadius = new CornerRadius(15)
        };
        adultToggle.SetDynamicResource(DXViewBase.BorderColorProperty, "ThemeColor");
        adultToggle.SetDynamicResource(DXToggleButton.CheckedBorderColorProperty, "ThemeColor");
        adultToggle.SetDynamicResource(DXToggleButton.CheckedDisabledBorderColorProperty, "ThemeColor");
        adultToggle.SetDynamicResource(DXToggleButton.CheckedPressedBorderColorProperty, "ThemeColor");
        adultToggle.SetDynamicResource(DXButtonBase.DisabledBorderColorProperty, "ThemeColor");
        adultToggle.SetDynamicResource(DXButtonBase.PressedBorderColorProperty, "ThemeColor");
        adultToggle.Clicked += IsAdultPressed;
        adultToggle.SetDynamicResource(DXToggleButton.CheckedDisabledBackgroundColorProperty, "ThemeColor");
        adultToggle.SetDynamicResource(DXToggleButton.CheckedPressedBackgroundColorProperty, "ThemeColor");
        adultToggle.SetDynamicResource(DXButtonBase.PressedBackgroundColorProperty, "ThemeColor");
        adultToggle.SetDynamicResource(DXToggleButton.CheckedBackgroundColorProperty, "ThemeColor");
        AutomationProperties.SetIsInAccessibleTree(adultToggle, true);
        SemanticProperties.SetHint(adultToggle, "Είμαι άνω των 18");
        alcoholStack.Children.Add(adultToggle);

        alcoholBorder.Content = alcoholStack;
        rootGrid.Children.Add(alcoholBorder);

        // Basket items
        var itemsView = new CollectionView
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Margin = new Thickness(10),
            VerticalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = Colors.Transparent,
            ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 3 },
            ItemTemplate = new DataTemplate(LoadItemTemplate)
        };
        Grid.SetRow(itemsView, 2);
        Grid.SetColumnSpan(itemsView, 2);
        itemsView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Items"));
        itemsView.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
        AutomationProperties.SetIsInAccessibleTree(itemsView, false);
        rootGrid.Children.Add(itemsView);

        // Footer: submit buttons and terms acceptance
        var footer = new StackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        Grid.SetRow(footer, 3);
        Grid.SetColumnSpan(footer, 2);
        footer.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));

        var submitStack = new StackLayout();
        submitStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfTermsAccepted"));

        var disabledSubmitButton = new DXButton
        {
            IsEnabled = false,
            FontAttributes = FontAttributes.Bold,
            HeightRequest = 60,
            CornerRadius = new CornerRadius(30),
            Padding = new Thickness(15),
            Margin = new Thickness(10, 0, 10, 10),
            TextColor = Colors.White,
            FontSize = 19
        };
        disabledSubmitButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanSubmit", converter: esNot));
        disabledSubmitButton.SetBinding(DXBorder.ContentProperty, new Binding("BasketMessage"));
        AutomationProperties.SetIsInAccessibleTree(disabledSubmitButton, true);
        disabledSubmitButton.SetBinding(SemanticProperties.HintProperty, new Binding("BasketMessage"));
        disabledSubmitButton.SetDynamicResource(VisualElement.BackgroundColorProperty, "DravolioThemeColor");
        submitStack.Children.Add(disabledSubmitButton);

        var submitButton = new DXButton
        {
            IsEnabled = true,
            FontAttributes = FontAttributes.Bold,
            CornerRadius = new CornerRadius(30),
            HeightRequest = 60,
            Padding = new Thickness(15),
            Margin = new Thickness(10, 0, 10, 10),
            TextColor = Colors.White,
            FontSize = 19
        };
        submitButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("CanSubmit"));
        submitButton.SetBinding(DXBorder.ContentProperty, new Binding("BasketMessage"));
        submitButton.Clicked += OnSubmit;
        AutomationProperties.SetIsInAccessibleTree(submitButton, true);
        submitButton.SetBinding(SemanticProperties.HintProperty, new Binding("BasketMessage"));
        submitButton.SetDynamicResource(VisualElement.BackgroundColorProperty, "DravolioThemeColor");
        submitStack.Children.Add(submitButton);
        footer.Children.Add(submitStack);

        var termsStack = new StackLayout
        {
            Padding = new Thickness(20),
            Spacing = 10,
            VerticalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = Colors.Beige
        };
        termsStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IfTermsAccepted", converter: esNot));

        var termsTextStack = new StackLayout { Padding = new Thickness(0, 0, 0, 10) };
        var termsLabel = new Label
        {
            FontSize = 17,
            LineBreakMode = LineBreakMode.WordWrap,
            TextColor = Colors.Black
        };
        AutomationProperties.SetIsInAccessibleTree(termsLabel, true);
        SemanticProperties.SetHint(termsLabel, "Έχω ενημερωθεί και αποδέχομαι τους όρους χρήσης και προϋποθέσεις του eshop καθώς και την πολιτική απορρήτου.");

        var termsText = new FormattedString();
        termsText.Spans.Add(new Span { Text = "Έχω ενημερωθεί και αποδέχομαι τους ", TextColor = Colors.Black });
        var termsSpan = new Span { Text = "όρους χρήσης και προϋποθέσεις του eshop ", TextColor = linkColor };
        var termsTap = new TapGestureRecognizer();
        termsTap.Tapped += OnTermsTapped;
        termsSpan.GestureRecognizers.Add(termsTap);
        termsText.Spans.Add(termsSpan);
        termsText.Spans.Add(new Span { Text = "καθώς και την ", TextColor = Colors.Black });
        var privacySpan = new Span { Text = "πολιτική απορρήτου.", TextColor = linkColor };
        var privacyTap = new TapGestureRecognizer();
        privacyTap.Tapped += OnPrivacyTapped;
        privacySpan.GestureRecognizers.Add(privacyTap);
        termsText.Spans.Add(privacySpan);
        termsLabel.FormattedText = termsText;

        termsTextStack.Children.Add(termsLabel);
        termsStack.Children.Add(termsTextStack);

        var acceptRow = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.Center,
            Spacing = 10
        };
        var acceptLabel = new Label
        {
            Text = "Αποδέχομαι",
            FontSize = 17,
            VerticalTextAlignment = TextAlignment.Center,
            FontAttributes = FontAttributes.Bold
        };
        AutomationProperties.SetIsInAccessibleTree(acceptLabel, true);
        SemanticProperties.SetHint(acceptLabel, "Αποδέχομαι");
        acceptRow.Children.Add(acceptLabel);

        var acceptCheckBox = new AlohaKit.Controls.CheckBox
        {
            CheckedBrush = new SolidColorBrush(Color.FromArgb("#1C75BC")),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        acceptCheckBox.SetBinding(AlohaKit.Controls.CheckBox.IsCheckedProperty, new Binding("IfTermsAccepted", BindingMode.TwoWay));
        acceptCheckBox.CheckedChanged += TermsAcceptedChecked;
        acceptRow.Children.Add(acceptCheckBox);

        termsStack.Children.Add(acceptRow);
        footer.Children.Add(termsStack);
        rootGrid.Children.Add(footer);

        // Loading overlay
        var loadingGrid = new Grid { BackgroundColor = Colors.WhiteSmoke };
        loadingGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
        Grid.SetRow(loadingGrid, 2);
        Grid.SetRowSpan(loadingGrid, 2);

        var loadingAnimation = new SKLottieView
        {
            RepeatCount = -1,
            RepeatMode = SKLottieRepeatMode.Restart,
            BackgroundColor = Colors.Transparent,
            Source = new SKFileLottieImageSource { File = "loadingscanning.json" },
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HeightRequest = 120,
            WidthRequest = 120
        };
        loadingAnimation.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
        loadingAnimation.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, new Binding("IsBusy"));
        loadingGrid.Children.Add(loadingAnimation);
        rootGrid.Children.Add(loadingGrid);

        customDisplayAlert = new GlobalCustomDisplayAlert
        {
            VerticalAlignment = PopupVerticalAlignment.Bottom,
            AllowScrim = true
        };
        rootGrid.Children.Add(customDisplayAlert);

        Content = rootGrid;
    }

    /// <summary>
    /// Casts on every access, so anything other than a CheckoutViewModel in BindingContext throws
    /// here.
    /// </summary>
    CheckoutViewModel bin => (CheckoutViewModel)BindingContext;
    /// <summary>
    /// Set by a successful submit to block a second push; OnAppearing clears it so returning to the
    /// page allows submitting again.
    /// </summary>
    bool navigated;

    private sealed partial class ItemTemplate
    {
        internal object[] parentValues;
    }

    object LoadItemTemplate() => new ItemTemplate { parentValues = new object[] { this } }.LoadDataTemplate();

    protected override void OnAppearing()
    {
        base.OnAppearing();
        navigated = false;
        // Dispatched so loading starts after OnAppearing returns; OnInit catches its own errors.
        Dispatcher.Dispatch(async () => await OnInit());
    }

    /// <summary>The basket as it stands and the reserved delivery (E:ShowCustomerDeliveryEntry) that the order goes with.</summary>
    async Task OnInit()
    {
        bin.IsBusy = true;
        try
        {
            bin.Items = new System.Collections.ObjectModel.ObservableCollection<ViewModels.ItemViewModel>(Data.AppConstants.UserBasket.Where(x => x.UserQty > 0));
            // Sums Price over the listed items, e.g. 2.50 and 1.20 give 3.70, which the header
            // shows as "3.70€".
            bin.SumAmount = bin.Items.Sum(x => x.Price);
            bin.HasAlcohol = bin.Items.Any(x => x.IfAlcohol);
            var token = new DataContracts.UserForAuthenticationDataContract { PassKey = Data.AppConstants.PassKey, Token = Data.AppConstants.token256 };
            var entry = Services.Singleton<Services.JSonHandler>.Instance.Deserialize<DataContractsEshop.CustomersCapacityDataContract>(
                await Data.LorvitixWebClient.Client.ExecPostCallJson(Data.AppConstants.EshopCtrl + "ShowCustomerDeliveryEntry", Services.Singleton<Services.JSonHandler>.Instance.Serialize(token)));
            // A null reply or a false IfOkFromService leaves the delivery fields below as they
            // were.
            bin.IfAddressReserved = entry?.IfOkFromService == true;
            if (bin.IfAddressReserved)
            {
                bin.ActiveTimeSlot = new TimeSlot { DeliverySlot = entry.DeliveryDate, Address = entry.SAddressDescr, IfBulkTrans = entry.IfBulkTrans, HomeDelivery = !entry.IfTakeFromStore };
                // A non-numeric SAddress gives SID 0.
                bin.ActiveAddress = new Address { SAddress = entry.SAddressDescr, SID = int.TryParse(entry.SAddress, out var sid) ? sid : 0, IfActive = true };
                bin.IfTakeFromStore = entry.IfTakeFromStore;
                bin.CheckIfBulkTransaction = entry.IfBulkTrans;
                bin.ValidAmount = "Παράδοση: " + entry.DeliveryDate;
            }
            UpdateCanSubmit();
        }
        catch (Exception ex)
        {
            Data.AppConstants._firebaseCrashlyticsService.Log(ex);
            customDisplayAlert.Show("", "Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε αργότερα", "", "OK", DismissAlert);
        }
        finally
        {
            // Runs on failure too, so the overlay always hides and the list and footer return.
            bin.IsBusy = false;
        }
    }

    /// <summary>An order needs items, a reserved delivery and, with alcohol in it, the customer's word that they are of age.</summary>
    void UpdateCanSubmit()
    {
        // Terms acceptance is not part of this; the submit buttons sit in a stack shown only once
        // IfTermsAccepted is true. Example: items present, reserved, alcohol, not adult gives
        // false and the age message.
        bin.CanSubmit = bin.Items.Count > 0 && bin.IfAddressReserved && (!bin.HasAlcohol || bin.IsAdult);
        bin.BasketMessage = bin.Items.Count == 0 ? "Το καλάθι είναι άδειο"
            : !bin.IfAddressReserved ? "Δεν υπάρχει δέσμευση ώρας παράδοσης"
            : bin.CanSubmit ? "Συνέχεια στην πληρωμή" : "Δηλώστε ότι είστε άνω των 18";
    }

    private async void OnSubmit(object sender, EventArgs e)
    {
        // Drops repeated taps while the push is still running.
        if (navigated || !bin.CanSubmit)
            return;
        navigated = true;
        await Navigation.PushAsync(new EshopCheckoutPage(bin));
    }

    private void IsAdultPressed(object sender, EventArgs e)
    {
        // Flips the flag rather than reading the button, so a label tap and a button press each
        // invert it.
        bin.IsAdult = !bin.IsAdult;
        UpdateCanSubmit();
    }

    private void ToggleSwitchAlcohol(object sender, TappedEventArgs e) => IsAdultPressed(sender, e);

    private void TermsAcceptedChecked(object sender, EventArgs e) => UpdateCanSubmit();

    private async void OnTermsTapped(object sender, TappedEventArgs e) => await Browser.Default.OpenAsync("https://shopapp.example/Info/Home/terms");

    private async void OnPrivacyTapped(object sender, TappedEventArgs e) => await Browser.Default.OpenAsync("https://shopapp.example/Info/Home/privacy");

    private async void OnBackPressed(object sender, TappedEventArgs e) => await Navigation.PopAsync();

    private void DismissAlert(object sender, EventArgs e) => customDisplayAlert.Hide();
}
