/*
 * Builds the whole page in code: a card with front and back faces and a QR zoom popup stacked in
 * one grid cell, a points dial, an e-voucher area and a history button. Most content binds to the
 * BririLorProfile context, and IsBusy drives the loader and the main stack, which share one row.
 */
using CommunityToolkit.Maui.Behaviors;
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using epj.RadialDial.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Plugin.Maui.ZoomView;
using SkiaSharp.Extended.UI.Controls;
using ZXing.Net.Maui;
using ZXing.Net.Maui.Controls;
using ObdeVio.Converters;
using ObdeVio.CustomControls;
using ObdeVio.Models;

namespace ObdeVio.Views;

public partial class BririLorPage : ContentPage
{
    private HeaderCard HeaderMenu = null!;
    private DXButton AddToWalletBtn = null!;
    private Grid FrontView = null!;
    /// <summary>
    /// The popup's code binds to this view's Value, so setting it here updates both codes.
    /// </summary>
    private BarcodeGeneratorView QRCodeImage = null!;
    private DXPopup ZoomImageViewRoot = null!;
    private ZoomView ZoomImageView = null!;
    /// <summary>
    /// Starts hidden in the same cell as FrontView.
    /// </summary>
    private Grid BackView = null!;
    private RadialDial pointsRadial = null!;
    private StackLayout VoucherStack = null!;
    private GlobalCustomDisplayAlert customDisplayAlert = null!;

    // Builds the page layout: header, front/back card faces, QR zoom popup,
    // points summary, e-voucher area and the transaction history button.
    private void InitializeComponent()
    {
        var esNot = new ESNotConverter();
        var stringEmpty = new StringEmptyConverter();
        bool isTablet = DeviceInfo.Idiom == DeviceIdiom.Tablet;

        Resources = new ResourceDictionary
        {
            { "decimalZero", new DecimalToBoolConverter() },
            { "esNOT", esNot },
            { "stringEmpty", stringEmpty },
            { "invertedProgress", new InvertedProgressConverter() },
            { "NegativeTrue", new DecimalNegativeTrue() }
        };

        BackgroundColor = Colors.WhiteSmoke;
        Shell.SetNavBarIsVisible(this, false);
        Title = "BririLor";
        BindingContext = new BririLorProfile();

        HeaderMenu = new HeaderCard
        {
            TitleHeaderText = "BririLor",
            ZIndex = 1
        };

        #region Loader

        var loader = new SKLottieView
        {
            RepeatCount = -1,
            WidthRequest = 120,
            HeightRequest = 120,
            RepeatMode = SKLottieRepeatMode.Restart,
            BackgroundColor = Colors.Transparent,
            Source = new SKFileLottieImageSource { File = "loadingscanning.json" },
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        loader.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");
        loader.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, "IsBusy");

        #endregion

        #region Wallet and Profile row

        AddToWalletBtn = new DXButton
        {
            HorizontalContentAlignment = LayoutAlignment.Fill,
            VerticalContentAlignment = LayoutAlignment.Fill,
            WidthRequest = 150,
            BackgroundColor = Colors.Transparent,
            CornerRadius = new CornerRadius(0),
            DisabledBackgroundColor = Colors.Transparent,
            PressedBackgroundColor = Colors.Transparent,
            Content = new Image { WidthRequest = 150, Source = "grgooglewallet.png" }
        };
        AddToWalletBtn.Clicked += AddToWallet_Clicked;

        var profileTap = new TapGestureRecognizer();
        profileTap.Tapped += ProfileSettingsTapped;

        var profileChip = new Border
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            BackgroundColor = Color.FromArgb("#DCDCDC"),
            Padding = new Thickness(15, 8, 15, 8),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20) },
            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 10,
                Children =
                {
                    new Image
                    {
                        WidthRequest = 22,
                        HeightRequest = 22,
                        Source = new FontImageSource
                        {
                            Glyph = "\uF007",
                            FontFamily = "Fasolid900",
                            Size = 22,
                            Color = Color.FromArgb("#1F426D")
                        }
                    },
                    new StackLayout
                    {
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        Orientation = StackOrientation.Vertical,
                        Children =
                        {
                            new Label
                            {
                                Text = "Προφίλ",
                                TextColor = Color.FromArgb("#1F426D"),
                                Margin = new Thickness(0, 0, 0, 2),
                                FontSize = 16
                            }
                        }
                    }
                }
            }
        };
        profileChip.GestureRecognizers.Add(profileTap);
        profileChip.Behaviors.Add(new TouchBehavior
        {
            PressedScale = 0.98,
            DefaultScale = 1,
            PressedAnimationEasing = Easing.CubicIn,
            DefaultAnimationEasing = Easing.CubicOut,
            PressedAnimationDuration = 80,
            DefaultAnimationDuration = 100
        });

        var actionsRow = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Center,
            Spacing = 20,
            Children =
            {
                new StackLayout
                {
                    HorizontalOptions = LayoutOptions.End,
                    Children = { AddToWalletBtn }
                },
                new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Children = { profileChip }
                }
            }
        };

        #endregion

        #region Front View

        var customerIdLabel = new Label
        {
            FontSize = 18,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            TextColor = Colors.White,
            FontAttributes = FontAttributes.None,
            VerticalOptions = LayoutOptions.End,
            Margin = new Thickness(10, 0, 0, 10)
        };
        customerIdLabel.SetBinding(Label.TextProperty, "CustomerID");

        var logoGrid = new Grid
        {
            HorizontalOptions = LayoutOptions.Start,
            Padding = new Thickness(25, 15, 0, 10),
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Star },
                new RowDefinition { Height = GridLength.Auto }
            },
            RowSpacing = 10
        };
        logoGrid.Add(new Image
        {
            BackgroundColor = Colors.Transparent,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Start,
            Margin = new Thickness(-12, 0, 0, 4),
            Source = new FontImageSource
            {
                FontFamily = "Faregular400",
                Glyph = "\uF05A",
                Color = Color.FromArgb("#97B9E2"),
                FontAutoScalingEnabled = false,
                Size = 22
            }
        }, 0, 0);
        logoGrid.Add(new Image
        {
            Source = "bririlor_logo.png",
            Aspect = Aspect.AspectFit,
            Margin = new Thickness(0, 20, 0, 0),
            WidthRequest = 150,
            BackgroundColor = Colors.Transparent,
            HorizontalOptions = LayoutOptions.CenterAndExpand
        }, 0, 0);
        logoGrid.Add(customerIdLabel, 0, 1);

        QRCodeImage = new BarcodeGeneratorView
        {
            HeightRequest = 130,
            WidthRequest = 130,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            ForegroundColor = Colors.Black,
            Format = BarcodeFormat.QrCode
        };

        var zoomGlyph = new FontImageSource
        {
            FontFamily = "Fasolid900",
            Glyph = "\uF00E",
            FontAutoScalingEnabled = false,
            Size = 22
        };
        zoomGlyph.SetDynamicResource(FontImageSource.ColorProperty, "DravolioThemeColor");

        var zoomBadge = new Border
        {
            HeightRequest = 30,
            WidthRequest = 30,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Padding = new Thickness(5),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(30) },
            Content = new Image
            {
                BackgroundColor = Colors.Transparent,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Source = zoomGlyph
            }
        };
        zoomBadge.SetDynamicResource(VisualElement.BackgroundColorProperty, "ThemeColor");

        var qrTap = new TapGestureRecognizer();
        qrTap.Tapped += QrCodeTapped;

        var qrStack = new StackLayout
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Padding = new Thickness(0, 0, 25, 0),
            Children =
            {
                QRCodeImage,
                new StackLayout
                {
                    Spacing = 10,
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(0, 0, 0, 20),
                    Children =
                    {
                        new Label
                        {
                            TextColor = Colors.White,
                            Text = "zoom",
                            FontAttributes = FontAttributes.Bold,
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            HorizontalTextAlignment = TextAlignment.End,
                            VerticalOptions = LayoutOptions.CenterAndExpand
                        },
                        zoomBadge
                    }
                }
            }
        };
        qrStack.GestureRecognizers.Add(qrTap);

        var frontCard = new Border
        {
            Margin = new Thickness(5, 0, 5, 0),
            HeightRequest = isTablet ? 220 : 210,
            WidthRequest = isTablet ? 410 : 350,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(15) },
            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { logoGrid, qrStack }
            }
        };
        frontCard.SetDynamicResource(VisualElement.BackgroundProperty, "DravolioThemeColor");

        var flipToBackTap = new TapGestureRecognizer();
        flipToBackTap.Tapped += FlipToBack;

        var frontTapArea = new Grid
        {
            IsVisible = true,
            BackgroundColor = Colors.Transparent
        };
        frontTapArea.GestureRecognizers.Add(flipToBackTap);

        FrontView = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Star }
            },
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        FrontView.Add(frontCard, 0, 0);
        Grid.SetColumnSpan(frontCard, 2);
        FrontView.Add(frontTapArea, 0, 0);

        #endregion

        #region QR Zoom Popup

        var zoomQr = new BarcodeGeneratorView
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            WidthRequest = 200,
            HeightRequest = 200,
            ForegroundColor = Colors.Black,
            Format = BarcodeFormat.QrCode
        };
        zoomQr.SetBinding(BarcodeGeneratorView.ValueProperty, new Binding("Value", source: QRCodeImage));

        ZoomImageView = new ZoomView
        {
            HeightRequest = 250,
            WidthRequest = 280,
            ZoomInOnDoubleTap = true,
            ZoomOutOnDoubleTap = true,
            Content = new Border
            {
                Padding = new Thickness(5),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 220,
                HeightRequest = 220,
                StrokeThickness = 0,
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20) },
                Content = zoomQr
            }
        };

        var zoomCustomerIdLabel = new Label
        {
            FontSize = 25,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            TextColor = Colors.Black,
            FontAttributes = FontAttributes.None,
            VerticalOptions = LayoutOptions.Start
        };
        zoomCustomerIdLabel.SetBinding(Label.TextProperty, "CustomerID");

        var closeQrButton = new DXButton
        {
            Content = "Ολοκλήρωση",
            FontSize = 20,
            FontAttributes = FontAttributes.Bold,
            CornerRadius = new CornerRadius(20)
        };
        closeQrButton.Clicked += CloseDravolioQR;

        ZoomImageViewRoot = new DXPopup
        {
            BackgroundColor = Colors.Transparent,
            IsOpen = false,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            AllowScrim = true,
            VerticalAlignment = PopupVerticalAlignment.Center,
            ScrimColor = Color.FromArgb("#88000000"),
            VerticalOptions = LayoutOptions.StartAndExpand,
            Margin = new Thickness(0, 40, 0, 0),
            CornerRadius = new CornerRadius(10),
            CloseOnScrimTap = false,
            Content = new StackLayout
            {
                Spacing = 10,
                Children =
                {
                    new Border
                    {
                        StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20) },
                        Content = new StackLayout
                        {
                            VerticalOptions = LayoutOptions.FillAndExpand,
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Margin = new Thickness(10),
                            Children = { ZoomImageView, zoomCustomerIdLabel }
                        }
                    },
                    closeQrButton
                }
            }
        };

        #endregion

        #region Back View

        var firstNameLabel = new Label
        {
            LineBreakMode = LineBreakMode.TailTruncation,
            VerticalTextAlignment = TextAlignment.Center,
            TextColor = Colors.White,
            FontSize = 18,
            HorizontalTextAlignment = TextAlignment.Start,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        firstNameLabel.SetBinding(Label.TextProperty, "FirstName");

        var lastNameLabel = new Label
        {
            LineBreakMode = LineBreakMode.TailTruncation,
            VerticalTextAlignment = TextAlignment.Center,
            TextColor = Colors.White,
            FontSize = 18,
            HorizontalTextAlignment = TextAlignment.Start,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        lastNameLabel.SetBinding(Label.TextProperty, "LastName");

        var nameGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = GridLength.Auto },
                new ColumnDefinition { Width = GridLength.Star }
            },
            ColumnSpacing = 5,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Margin = new Thickness(0, 3, 0, 3)
        };
        nameGrid.Add(firstNameLabel, 0, 0);
        nameGrid.Add(lastNameLabel, 1, 0);

        var cardPointsSpan = new Span
        {
            FontSize = 20,
            TextColor = Colors.White,
            FontAttributes = FontAttributes.Bold
        };
        cardPointsSpan.SetBinding(Span.TextProperty, "CurrentPoints");

        var cardPointsLabel = new Label
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            VerticalTextAlignment = TextAlignment.Center,
            FormattedText = new FormattedString
            {
                Spans =
                {
                    new Span { Text = "Πόντοι κάρτας: ", FontSize = 20, TextColor = Colors.White },
                    cardPointsSpan
                }
            }
        };

        var counterPrizeLabel = new Label
        {
            TextColor = Color.FromArgb("#CBD1DB"),
            HorizontalTextAlignment = TextAlignment.Start,
            FontSize = 14,
            HorizontalOptions = LayoutOptions.StartAndExpand
        };
        counterPrizeLabel.SetBinding(Label.TextProperty, new Binding("CounterPrize", stringFormat: "Έχετε κερδίσει {0} φορές την έκπτωση"));

        var custPrizeLabel = new Label
        {
            Padding = new Thickness(0),
            HorizontalTextAlignment = TextAlignment.Start,
            FontSize = 15,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            TextColor = Color.FromArgb("#CBD1DB")
        };
        custPrizeLabel.SetBinding(Label.TextProperty, new Binding("CustPrize", stringFormat: "ΚΕΡΔΟΣ ΕΞΑΡΓΥΡΏΣΕΩΝ {0}€"));

        var backCard = new Border
        {
            HeightRequest = isTablet ? 220 : 210,
            WidthRequest = isTablet ? 410 : 350,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(16) },
            Content = new StackLayout
            {
                Padding = new Thickness(20, 10, 25, 15),
                Spacing = 3,
                Children =
                {
                    new Image
                    {
                        Source = "bririlorw.png",
                        Aspect = Aspect.AspectFit,
                        WidthRequest = 130,
                        HorizontalOptions = LayoutOptions.Start,
                        Margin = new Thickness(0, 3, 0, 3)
                    },
                    nameGrid,
                    cardPointsLabel,
                    new StackLayout
                    {
                        Spacing = 5,
                        Children = { counterPrizeLabel, custPrizeLabel }
                    }
                }
            }
        };
        backCard.SetDynamicResource(VisualElement.BackgroundProperty, "DravolioThemeColor");

        var flipToFrontTap = new TapGestureRecognizer();
        flipToFrontTap.Tapped += FlipToFront;

        BackView = new Grid
        {
            IsVisible = false,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        BackView.GestureRecognizers.Add(flipToFrontTap);
        BackView.Add(backCard, 0, 0);

        #endregion

        var cardGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto }
            },
            RowSpacing = 10,
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.Center
        };
        cardGrid.Add(actionsRow, 0, 1);
        cardGrid.Add(FrontView, 0, 0);
        cardGrid.Add(ZoomImageViewRoot, 0, 0);
        cardGrid.Add(BackView, 0, 0);

        #region Points summary

        var neededPointsLabel = new Label
        {
            TextColor = Color.FromArgb("#1B3765"),
            FontAttributes = FontAttributes.Bold,
            FontSize = 22,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center
        };
        neededPointsLabel.SetBinding(Label.TextProperty, "NeededPoints");

        var neededPointsStack = new StackLayout
        {
            VerticalOptions = LayoutOptions.StartAndExpand,
            Margin = new Thickness(0, 15, 0, 5),
            Children = { neededPointsLabel }
        };
        neededPointsStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("NeededPoints", converter: stringEmpty));

        pointsRadial = new RadialDial
        {
            WidthRequest = isTablet ? 350 : 250,
            HeightRequest = isTablet ? 350 : 250,
            Margin = new Thickness(0, 2, 0, 0),
            TouchInputEnabled = false,
            DialWidth = 60f,
            UseGradient = true,
            Min = 0,
            ShowScale = false
        };
        pointsRadial.SetBinding(RadialDial.ValueProperty, "CurrentPoints");

        var maxPointsLabel = new Label
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            FontSize = 18,
            TextColor = Colors.Gray,
            FontAttributes = FontAttributes.Bold
        };
        maxPointsLabel.SetBinding(Label.TextProperty, new Binding("Max", source: pointsRadial));

        var currentPointsLabel = new Label
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            FontSize = 26,
            TextColor = Color.FromArgb("#1B3765"),
            FontAttributes = FontAttributes.Bold
        };
        currentPointsLabel.SetBinding(Label.TextProperty, "CurrentPoints");

        var radialGrid = new Grid
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        radialGrid.Add(maxPointsLabel, 0, 0);
        radialGrid.Add(pointsRadial, 0, 0);
        radialGrid.Add(new StackLayout
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Children =
            {
                currentPointsLabel,
                new Label
                {
                    Text = "Πόντοι Κάρτας",
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    FontSize = 17,
                    TextColor = Color.FromArgb("#1B3765"),
                    FontAttributes = FontAttributes.Bold
                }
            }
        }, 0, 0);

        var radialStack = new StackLayout
        {
            VerticalOptions = LayoutOptions.Start,
            Margin = new Thickness(0, 10, 0, 0),
            Children = { radialGrid }
        };

        #endregion

        #region E-voucher

        var evoucherTermsButton = new DXButton
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Content = "Όροι E-voucher",
            TextColor = Colors.Black,
            BorderColor = Colors.Gray,
            DisabledBorderColor = Color.FromArgb("#E0151D"),
            CornerRadius = new CornerRadius(10),
            FontAttributes = FontAttributes.Bold,
            FontSize = 18,
            PressedBorderColor = Color.FromArgb("#E0151D"),
            BorderThickness = new Thickness(0.5),
            DisabledBackgroundColor = Colors.Transparent,
            PressedBackgroundColor = Colors.Transparent,
            HeightRequest = 45,
            BackgroundColor = Colors.WhiteSmoke,
            PressedTextColor = Colors.Black,
            DisabledTextColor = Colors.Black
        };
        evoucherTermsButton.Clicked += ShowEvoucherTerms;

        var evoucherTermsStack = new StackLayout
        {
            Children = { evoucherTermsButton }
        };
        evoucherTermsStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCustomerEnable", converter: esNot));

        var evoucherValueLabel = new Label
        {
            FontSize = 20,
            TextColor = Color.FromArgb("#E0151D"),
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalOptions = LayoutOptions.Center
        };
        evoucherValueLabel.SetBinding(Label.TextProperty, new Binding("EVoucher", stringFormat: "{0}€"));

        var evoucherValueStack = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            VerticalOptions = LayoutOptions.StartAndExpand,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Padding = new Thickness(0, 10, 0, 10),
            Children =
            {
                new Label
                {
                    Text = "E-voucher: ",
                    FontSize = 18,
                    TextColor = Color.FromArgb("#3B3B3B"),
                    HorizontalTextAlignment = TextAlignment.Start,
                    Margin = new Thickness(0, 5, 0, 0)
                },
                evoucherValueLabel
            }
        };
        evoucherValueStack.SetBinding(VisualElement.IsVisibleProperty, "IsCustomerEnable");

        VoucherStack = new StackLayout
        {
            Spacing = 5,
            HorizontalOptions = isTablet ? LayoutOptions.CenterAndExpand : LayoutOptions.FillAndExpand,
            Children = { evoucherTermsStack, evoucherValueStack }
        };
        VoucherStack.SetBinding(VisualElement.IsVisibleProperty, "HasVoucher");

        #endregion

        #region Last update

        var lastUpdateValueLabel = new Label
        {
            HorizontalTextAlignment = TextAlignment.Center,
            FontSize = 14,
            HorizontalOptions = LayoutOptions.Center,
            TextColor = Colors.Gray
        };
        lastUpdateValueLabel.SetBinding(Label.TextProperty, "DravolioUpdated");

        var lastUpdateStack = new StackLayout
        {
            Padding = new Thickness(0, 0, 0, 15),
            Orientation = StackOrientation.Horizontal,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.End,
            Children =
            {
                new Label
                {
                    Text = "Τελευταία ενημέρωση: ",
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = 14,
                    HorizontalOptions = LayoutOptions.Center,
                    TextColor = Colors.Gray
                },
                lastUpdateValueLabel
            }
        };
        lastUpdateStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("DravolioUpdated", converter: stringEmpty));

        #endregion

        var pointsCard = new Border
        {
            Margin = new Thickness(25, 0, 25, 0),
            HorizontalOptions = isTablet ? LayoutOptions.CenterAndExpand : LayoutOptions.FillAndExpand,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20) },
            Shadow = new Shadow
            {
                Brush = Brush.Silver,
                Offset = new Point(5, 5),
                Radius = 15,
                Opacity = 0.5f
            },
            Content = new StackLayout
            {
                Children = { neededPointsStack, radialStack, VoucherStack, lastUpdateStack }
            }
        };
        if (isTablet)
            pointsCard.Padding = new Thickness(50, 0, 50, 0);

        #region History button

        var historyButton = new DXButton
        {
            Margin = new Thickness(25, 5, 25, 0),
            BackgroundColor = Colors.White,
            DisabledBackgroundColor = Colors.White,
            PressedBackgroundColor = Colors.White,
            CornerRadius = new CornerRadius(20),
            PressedScale = 0.98,
            HorizontalOptions = isTablet ? LayoutOptions.CenterAndExpand : LayoutOptions.FillAndExpand,
            Shadow = new Shadow
            {
                Brush = Brush.Silver,
                Offset = new Point(5, 5),
                Radius = 15,
                Opacity = 0.5f
            },
            Content = new StackLayout
            {
                Spacing = 10,
                Padding = new Thickness(10),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    new Label
                    {
                        Text = "\uF543",
                        FontSize = 25,
                        TextColor = Colors.Black,
                        FontFamily = "Faregular400",
                        VerticalTextAlignment = TextAlignment.Center
                    },
                    new Label
                    {
                        Text = "Ιστορικό Συναλλαγών",
                        FontSize = 18,
                        VerticalTextAlignment = TextAlignment.Center
                    }
                }
            }
        };
        if (isTablet)
            historyButton.Padding = new Thickness(50, 0, 50, 0);
        historyButton.Clicked += OpenTransactions;

        #endregion

        var mainStack = new StackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            Margin = new Thickness(0, 5, 0, 20),
            Spacing = 5,
            Children = { cardGrid, pointsCard, historyButton }
        };
        mainStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));

        var contentGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Star }
            }
        };
        contentGrid.Add(loader, 0, 1);
        contentGrid.Add(mainStack, 0, 1);

        var scroll = new ScrollView
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(0, 50, 0, 10),
            Margin = new Thickness(0, 70, 0, 0),
            Content = contentGrid
        };

        customDisplayAlert = new GlobalCustomDisplayAlert();

        var pageGrid = new Grid
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            ZIndex = 0
        };
        pageGrid.Add(scroll);
        pageGrid.Add(customDisplayAlert);

        var root = new Grid();
        root.Add(HeaderMenu);
        root.Add(pageGrid);

        Content = root;
    }
}
