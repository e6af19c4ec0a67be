/*
 * Builds the new-address popup page in code: a white rounded sheet that slides in and out from the
 * bottom holds a scrolling form above a submit button, with a busy overlay spanning both rows.
 * Inputs bind to a fresh AddNewAddress set as the binding context, entries two-way and the combo
 * through Descr. Submit taps, size changes and combo selection go to OnSubmitClicked,
 * PopupPage_SizeChanged and DescrSelected. IsBusy drives the overlay, its endlessly restarting
 * animation and, through esNot, the sheet's IsEnabled.
 */
#pragma warning disable
using CommunityToolkit.Maui.Behaviors;
using DevExpress.Maui.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Mopups.Animations;
using Mopups.Enums;
using SkiaSharp.Extended.UI.Controls;

namespace ObdeVio.SheetsAndPopUps
{
	/// <summary>
	/// 	<para>
	/// 		The customer address form that displays when creating new addresses.
	/// 	</para>
	/// </summary>
	public partial class NewAddressBottomSheetTablet : global::Mopups.Pages.PopupPage
	{
		/// <summary>
		/// The MemberNotNull attributes let the compiler treat the listed fields as assigned once
		/// this returns. The local InvoiceEntry helper appends a label and then a bordered entry to
		/// the hidden InvoiceStack, so its three calls fix the field order as Επωνυμία, ΑΦΜ, ΔΟΥ.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("ScaledSheetTablet")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("StatusLabel")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("DescriptionStackCombo")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("DescriptionCombo")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("DescriptionStack")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("DescriptionLabel")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("DescriptionEntry")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("AddressLabel")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("AddressEntry")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("NumberLabel")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("NumberEntry")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("ZipCodeLabel")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("ZipCodeEntry")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("AreaLabel")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("AreaEntry")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("CityLabel")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("CityEntry")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNull("customDisplayAlert")]
		private void InitializeComponent()
		{
			var labelColor = Color.FromArgb("#3B7AB1");
			var strokeColor = Color.FromArgb("#DDDDDD");
			var accentColor = Color.FromArgb("#1C75BC");

			string[] comboBoxArray = new string[] { "Σπίτι", "Εργασία", "Εξοχικό" };
			var esNot = new global::ObdeVio.Converters.ESNotConverter();

			SizeChanged += PopupPage_SizeChanged;
			BackgroundColor = Color.FromArgb("#66000000");
			BindingContext = new global::ObdeVio.DataContracts.AddNewAddress();
			Resources.Add("ComboBoxArray", comboBoxArray);
			Resources.Add("esNOT", esNot);
			Animation = new MoveAnimation
			{
				PositionIn = MoveAnimationOptions.Bottom,
				PositionOut = MoveAnimationOptions.Bottom,
			};

			ScaledSheetTablet = new Border
			{
				Padding = new Thickness(20),
				VerticalOptions = LayoutOptions.EndAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
			};
			ScaledSheetTablet.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsBusy", converter: esNot));
			ScaledSheetTablet.BackgroundColor = Colors.White;
			ScaledSheetTablet.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(25) };

			var rootGrid = new Grid
			{
				RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto)),
				RowSpacing = 20,
			};

			var scrollView = new ScrollView { VerticalOptions = LayoutOptions.FillAndExpand };
			Grid.SetRow(scrollView, 0);

			var scrollGrid = new Grid
			{
				RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto)),
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0, 5, 0, 0),
			};

			var mainStack = new StackLayout { Spacing = 10 };

			StatusLabel = new Label
			{
				FontSize = 24,
				VerticalOptions = LayoutOptions.StartAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = Colors.Black,
			};
			mainStack.Children.Add(StatusLabel);

			var formStack = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Spacing = 10,
			};

			DescriptionStackCombo = new StackLayout();
			DescriptionStackCombo.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsFirstAddress"));
			DescriptionStackCombo.Children.Add(new Label { Text = "Περιγραφή", TextColor = labelColor, FontSize = 18 });

			var comboBorder = new Border
			{
				Stroke = new SolidColorBrush(strokeColor),
				BackgroundColor = Colors.Transparent,
				Margin = new Thickness(0, 10, 0, 10),
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6) },
			};

			DescriptionCombo = new ComboBoxEdit
			{
				PlaceholderText = "Περιγραφή",
				TextColor = Colors.Black,
				Keyboard = Keyboard.Default,
				BorderThickness = 0.5,
			};
			Grid.SetColumn(DescriptionCombo, 1);
			DescriptionCombo.SetBinding(ItemsEditBase.ItemsSourceProperty, new Binding(".", source: comboBoxArray));
			DescriptionCombo.TextVerticalAlignment = TextAlignment.Start;
			DescriptionCombo.ClearIconVisibility = global::DevExpress.Maui.Core.IconVisibility.Auto;
			DescriptionCombo.DropDownBackgroundColor = Colors.White;
			DescriptionCombo.HasEmptyItem = false;
			DescriptionCombo.FocusedBorderColor = strokeColor;
			DescriptionCombo.DropDownSelectedItemBackgroundColor = Color.FromArgb("#551C75BC");
			DescriptionCombo.SetBinding(ComboBoxEdit.SelectedItemProperty, new Binding("Descr"));
			DescriptionCombo.LabelText = "";
			DescriptionCombo.DropDownSelectedItemTextColor = Colors.White;
			DescriptionCombo.HeightRequest = 50;
			DescriptionCombo.SelectedIndex = 0;
			DescriptionCombo.FocusedLabelColor = accentColor;
			DescriptionCombo.SelectionChanged += DescrSelected;
			DescriptionCombo.BorderColor = strokeColor;
			DescriptionCombo.HorizontalOptions = LayoutOptions.FillAndExpand;
			DescriptionCombo.VerticalOptions = LayoutOptions.Start;
			DescriptionCombo.LabelColor = accentColor;
			DescriptionCombo.FocusedBorderThickness = 1;
			DescriptionCombo.LabelFontSize = 18;
			DescriptionCombo.BackgroundColor = Colors.White;
			DescriptionCombo.ItemTemplate = new DataTemplate(() =>
			{
				var itemLabel = new Label
				{
					TextColor = accentColor,
					FontSize = 18,
					Margin = new Thickness(5, 10, 5, 5),
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
				};
				itemLabel.SetBinding(Label.TextProperty, new Binding("."));
				return itemLabel;
			});
			comboBorder.Content = DescriptionCombo;
			DescriptionStackCombo.Children.Add(comboBorder);
			formStack.Children.Add(DescriptionStackCombo);

			DescriptionStack = new StackLayout();
			DescriptionStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsFirstAddress", converter: esNot));
			DescriptionLabel = new Label { Text = "Περιγραφή", TextColor = labelColor, FontSize = 18 };
			DescriptionStack.Children.Add(DescriptionLabel);
			var descriptionBorder = new Border
			{
				Stroke = new SolidColorBrush(strokeColor),
				Margin = new Thickness(0, 10, 0, 10),
				StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6) },
			};
			DescriptionEntry = new Entry { Placeholder = "Περιγραφή", TextColor = Colors.Black };
			DescriptionEntry.SetBinding(Entry.TextProperty, new Binding("Descr", BindingMode.TwoWay));
			DescriptionEntry.FontSize = 18;
			DescriptionEntry.Margin = new Thickness(6, 0, 0, 0);
			DescriptionEntry.BackgroundColor = Colors.White;
			descriptionBorder.Content = DescriptionEntry;
			DescriptionStack.Children.Add(descriptionBorder);
			formStack.Children.Add(DescriptionStack);

			InvoiceStack = new StackLayout { IsVisible = false };
			Entry InvoiceEntry(string placeholder, string path, out Label label)
			{
				label = new Label { Text = placeholder, TextColor = labelColor, FontSize = 18 };
				InvoiceStack.Children.Add(label);
				var entry = new Entry { Placeholder = placeholder, TextColor = Colors.Black, FontSize = 18, Margin = new Thickness(6, 0, 0, 0), BackgroundColor = Colors.White };
				entry.SetBinding(Entry.TextProperty, new Binding(path, BindingMode.TwoWay));
				InvoiceStack.Children.Add(new Border { Stroke = new SolidColorBrush(strokeColor), Margin = new Thickness(0, 0, 0, 10), StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6) }, Content = entry });
				return entry;
			}
			AfmDescrEntry = InvoiceEntry("Επωνυμία", "AfmDescr", out AfmDescrLabel);
			AfmEntry = InvoiceEntry("ΑΦΜ", "Afm", out AfmLabel);
			AfmEntry.Keyboard = Keyboard.Numeric;
			DOYEntry = InvoiceEntry("ΔΟΥ", "DOY", out DOYLabel);
			formStack.Children.Add(InvoiceStack);

			AddressLabel = new Label { Text = "Διεύθυνση", TextColor = labelColor, FontSize = 18 };
			formStack.Children.Add(AddressLabel);
			var addressBorder = new Border
			{
				Stroke = new SolidColorBrush(strokeColor),
				Margin = new Thickness(0, 0, 0, 10),
				StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6) },
			};
			AddressEntry = new Entry { Placeholder = "Διεύθυνση", TextColor = Colors.Black };
			AddressEntry.SetBinding(Entry.TextProperty, new Binding("Address", BindingMode.TwoWay));
			AddressEntry.FontSize = 18;
			AddressEntry.Margin = new Thickness(6, 0, 0, 0);
			AddressEntry.BackgroundColor = Colors.White;
			addressBorder.Content = AddressEntry;
			formStack.Children.Add(addressBorder);

			var numberZipStack = new StackLayout { Orientation = StackOrientation.Horizontal };

			var numberStack = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
			NumberLabel = new Label { Text = "Αριθμός", TextColor = labelColor, FontSize = 18 };
			numberStack.Children.Add(NumberLabel);
			var numberBorder = new Border
			{
				Stroke = new SolidColorBrush(strokeColor),
				Margin = new Thickness(0, 0, 0, 10),
				StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6) },
			};
			NumberEntry = new Entry { Placeholder = "Αριθμός", TextColor = Colors.Black };
			NumberEntry.SetBinding(Entry.TextProperty, new Binding("AddNo", BindingMode.TwoWay));
			NumberEntry.FontSize = 18;
			NumberEntry.Margin = new Thickness(6, 0, 0, 0);
			NumberEntry.BackgroundColor = Colors.White;
			numberBorder.Content = NumberEntry;
			numberStack.Children.Add(numberBorder);
			numberZipStack.Children.Add(numberStack);

			var zipStack = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(15, 0, 0, 0),
			};
			ZipCodeLabel = new Label { Text = "ΤΚ", TextColor = labelColor, FontSize = 18 };
			zipStack.Children.Add(ZipCodeLabel);
			var zipBorder = new Border
			{
				Stroke = new SolidColorBrush(strokeColor),
				Margin = new Thickness(0, 0, 0, 10),
				StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6) },
			};
			ZipCodeEntry = new Entry { Placeholder = "ΤΚ", Keyboard = Keyboard.Numeric, TextColor = Colors.Black };
			ZipCodeEntry.SetBinding(Entry.TextProperty, new Binding("ZipCode", BindingMode.TwoWay));
			ZipCodeEntry.MaxLength = 5;
			ZipCodeEntry.FontSize = 18;
			ZipCodeEntry.Margin = new Thickness(6, 0, 0, 0);
			ZipCodeEntry.BackgroundColor = Colors.White;
			zipBorder.Content = ZipCodeEntry;
			zipStack.Children.Add(zipBorder);
			numberZipStack.Children.Add(zipStack);
			formStack.Children.Add(numberZipStack);

			AreaLabel = new Label { Text = "Περιοχή", TextColor = labelColor, FontSize = 18 };
			formStack.Children.Add(AreaLabel);
			var areaBorder = new Border
			{
				Stroke = new SolidColorBrush(strokeColor),
				Margin = new Thickness(0, 0, 0, 10),
				StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6) },
			};
			AreaEntry = new Entry { Placeholder = "Περιοχή", TextColor = Colors.Black };
			AreaEntry.SetBinding(Entry.TextProperty, new Binding("Area", BindingMode.TwoWay));
			AreaEntry.FontSize = 18;
			AreaEntry.Margin = new Thickness(6, 0, 0, 0);
			AreaEntry.BackgroundColor = Colors.White;
			areaBorder.Content = AreaEntry;
			formStack.Children.Add(areaBorder);

			CityLabel = new Label { Text = "Πόλη", TextColor = labelColor, FontSize = 18 };
			formStack.Children.Add(CityLabel);
			var cityBorder = new Border
			{
				Stroke = new SolidColorBrush(strokeColor),
				Margin = new Thickness(0, 0, 0, 10),
				StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6) },
			};
			CityEntry = new Entry { Placeholder = "Πόλη", TextColor = Colors.Black };
			CityEntry.SetBinding(Entry.TextProperty, new Binding("City", BindingMode.TwoWay));
			CityEntry.FontSize = 18;
			CityEntry.Margin = new Thickness(6, 0, 0, 0);
			CityEntry.BackgroundColor = Colors.White;
			cityBorder.Content = CityEntry;
			formStack.Children.Add(cityBorder);

			formStack.Children.Add(new Label
			{
				Text = "Επιλέξτε χρώμα και εικονίδιο",
				HorizontalTextAlignment = TextAlignment.Center,
				FontSize = 20,
				Margin = new Thickness(0, 20, 0, 0),
			});

			var colorsStack = new StackLayout
			{
				Padding = new Thickness(10),
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.StartAndExpand,
			};
			var colorsView = new CollectionView();
			colorsView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("ColorsAddress"));
			colorsView.HeightRequest = 70;
			colorsView.BackgroundColor = Colors.Transparent;
			colorsView.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal) { ItemSpacing = 20 };
			colorsView.ItemTemplate = new DataTemplate(new ColorTemplate { root = this }.LoadDataTemplate);
			colorsStack.Children.Add(colorsView);
			formStack.Children.Add(colorsStack);

			var iconsStack = new StackLayout
			{
				Padding = new Thickness(10),
				HorizontalOptions = LayoutOptions.Center,
			};
			var iconsView = new CollectionView();
			iconsView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("IconsAddress"));
			iconsView.HeightRequest = 70;
			iconsView.BackgroundColor = Colors.Transparent;
			iconsView.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal) { ItemSpacing = 20 };
			iconsView.ItemTemplate = LoadDataTemplate();
			iconsStack.Children.Add(iconsView);
			formStack.Children.Add(iconsStack);

			mainStack.Children.Add(formStack);
			scrollGrid.Children.Add(mainStack);

			customDisplayAlert = new global::ObdeVio.CustomControls.GlobalCustomDisplayAlert();
			scrollGrid.Children.Add(customDisplayAlert);

			scrollView.Content = scrollGrid;
			rootGrid.Children.Add(scrollView);

			// Submit Button
			var submitBorder = new Border
			{
				BackgroundColor = Color.FromArgb("#1C3D6F"),
				Margin = new Thickness(0, 0, 0, 50),
				Padding = new Thickness(0, 13),
				VerticalOptions = LayoutOptions.End,
				StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(30) },
			};
			Grid.SetRow(submitBorder, 1);
			var submitTap = new TapGestureRecognizer();
			submitTap.Tapped += OnSubmitClicked;
			submitBorder.GestureRecognizers.Add(submitTap);
			submitBorder.Behaviors.Add(new TouchBehavior
			{
				PressedScale = 0.98,
				DefaultScale = 1,
				DefaultAnimationDuration = 100,
				PressedAnimationDuration = 60,
				DefaultAnimationEasing = Easing.CubicOut,
				PressedAnimationEasing = Easing.CubicIn,
			});
			submitBorder.Content = new Label
			{
				Text = "Καταχώρηση",
				FontSize = 18,
				TextColor = Colors.White,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
			};
			rootGrid.Children.Add(submitBorder);

			var busyOverlay = new Grid { BackgroundColor = Color.FromArgb("#88FFFFFF") };
			busyOverlay.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
			Grid.SetRowSpan(busyOverlay, 2);

			var lottieView = new SKLottieView
			{
				Source = (SKLottieImageSource)new SkiaSharp.Extended.UI.Controls.Converters.SKLottieImageSourceConverter().ConvertFromInvariantString("loadingscanning.json"),
			};
			lottieView.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, new Binding("IsBusy"));
			lottieView.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
			lottieView.WidthRequest = 120;
			lottieView.HeightRequest = 120;
			lottieView.HorizontalOptions = LayoutOptions.CenterAndExpand;
			lottieView.RepeatCount = -1;
			lottieView.RepeatMode = SKLottieRepeatMode.Restart;
			lottieView.VerticalOptions = LayoutOptions.CenterAndExpand;
			busyOverlay.Children.Add(lottieView);
			rootGrid.Children.Add(busyOverlay);

			ScaledSheetTablet.Content = rootGrid;
			Content = ScaledSheetTablet;
		}
	}
}
#pragma warning restore
