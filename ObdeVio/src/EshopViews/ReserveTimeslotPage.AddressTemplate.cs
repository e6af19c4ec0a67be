/*
 * Builds, in code, the visual tree for one row of the saved-address list and returns its root
 * layout for use as a data template. The outer stack carries a tap recognizer whose parameter is
 * the row's own binding context. Inside it sit two bordered cards: one coloured from AddressColor
 * with a white icon and text, and one with a fixed light background, a silver icon and black text.
 * Both cards bind their visibility to IfActive, the second through a converter, and both show
 * IconId as a font glyph and SAddress as truncated text. Converters are looked up by key through
 * FindConverter, first in parentValues and then in the application's resources.
 */
using ObdeVio.Models;
using ObdeVio.ViewModelsEshop;
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Views;
using ObdeVio.CustomControls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.VisualBasic;
using ZXing.Net.Maui;
using Color = Microsoft.Maui.Graphics.Color;
using Colors = Microsoft.Maui.Graphics.Colors;

namespace ObdeVio.EshopViews;

public partial class ReserveTimeslotPage : ContentPage
{
	private sealed partial class AddressTemplate
	{
		public AddressTemplate()
		{
		}

		/// <summary>
		/// Creates a fresh set of views on every call, so each row gets its own controls. Every
		/// item value arrives through bindings resolved against the row's binding context; none is
		/// read here directly.
		/// </summary>
		internal object LoadDataTemplate()
		{
			Microsoft.Maui.Controls.StackLayout stackLayout = new Microsoft.Maui.Controls.StackLayout
			{
				HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.FillAndExpand,
				VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.FillAndExpand,
				Orientation = Microsoft.Maui.Controls.StackOrientation.Vertical
			};

			Microsoft.Maui.Controls.TapGestureRecognizer tapGestureRecognizer = new Microsoft.Maui.Controls.TapGestureRecognizer();
			// Taps anywhere on the row raise root's SelectedAddress handler. The inner borders are
			// input transparent, so taps on them fall through to this outer layout.
			tapGestureRecognizer.Tapped += root.SelectedAddress;
			// The path "." makes the command parameter the row's whole binding context, which the
			// Tapped handler receives as TappedEventArgs.Parameter.
			tapGestureRecognizer.SetBinding(Microsoft.Maui.Controls.TapGestureRecognizer.CommandParameterProperty, new Microsoft.Maui.Controls.Binding("."));
			stackLayout.GestureRecognizers.Add(tapGestureRecognizer);

			Microsoft.Maui.Controls.StackLayout addressesLayout = new Microsoft.Maui.Controls.StackLayout
			{
				Orientation = Microsoft.Maui.Controls.StackOrientation.Vertical,
				HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.FillAndExpand
			};

			// Active address card
			Microsoft.Maui.Controls.Border activeBorder = new Microsoft.Maui.Controls.Border
			{
				Padding = new Microsoft.Maui.Thickness(8),
				HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.FillAndExpand,
				InputTransparent = true,
				VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.FillAndExpand,
				StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new Microsoft.Maui.CornerRadius(8) }
			};
			// Shown when IfActive is true. Its background comes from the item's AddressColor
			// rather than a fixed colour.
			activeBorder.SetBinding(Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, new Microsoft.Maui.Controls.Binding("IfActive"));
			activeBorder.SetBinding(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Controls.Binding("AddressColor"));

			Microsoft.Maui.Controls.StackLayout activeContent = new Microsoft.Maui.Controls.StackLayout
			{
				Orientation = Microsoft.Maui.Controls.StackOrientation.Horizontal,
				HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.StartAndExpand,
				Spacing = 8
			};

			Microsoft.Maui.Controls.Image activeIcon = new Microsoft.Maui.Controls.Image
			{
				VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Center,
				HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Start
			};
			// Icon visibility depends on IconId passed through the converter found under
			// stringEmpty. If no converter is found, FindConverter yields null and the raw IconId
			// value is bound instead.
			activeIcon.SetBinding(Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, new Microsoft.Maui.Controls.Binding("IconId", converter: FindConverter("stringEmpty")));
			Microsoft.Maui.Controls.Grid.SetColumn(activeIcon, 0);
			Microsoft.Maui.Controls.FontImageSource activeIconSource = new Microsoft.Maui.Controls.FontImageSource
			{
				FontFamily = "Fasolid900",
				Size = 16d,
				Color = Colors.White
			};
			// The glyph drawn is the IconId string itself, in the Fasolid900 font at size 16.
			activeIconSource.SetBinding(Microsoft.Maui.Controls.FontImageSource.GlyphProperty, new Microsoft.Maui.Controls.Binding("IconId"));
			activeIcon.Source = activeIconSource;
			activeContent.Children.Add(activeIcon);

			Microsoft.Maui.Controls.StackLayout activeTextLayout = new Microsoft.Maui.Controls.StackLayout
			{
				VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Center,
				HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.StartAndExpand
			};
			Microsoft.Maui.Controls.Label activeLabel = new Microsoft.Maui.Controls.Label
			{
				VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.CenterAndExpand,
				HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.StartAndExpand,
				TextColor = Colors.White,
				FontSize = 16d,
				LineBreakMode = Microsoft.Maui.LineBreakMode.TailTruncation
			};
			// Tail truncation keeps a long address on one line with an ellipsis instead of making
			// the card taller.
			activeLabel.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Microsoft.Maui.Controls.Binding("SAddress"));
			activeTextLayout.Children.Add(activeLabel);
			activeContent.Children.Add(activeTextLayout);
			activeBorder.Content = activeContent;
			addressesLayout.Children.Add(activeBorder);

			// Inactive address card
			Microsoft.Maui.Controls.Border inactiveBorder = new Microsoft.Maui.Controls.Border
			{
				Padding = new Microsoft.Maui.Thickness(8),
				HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.FillAndExpand,
				BackgroundColor = new Color(0.90588236f, 0.90588236f, 0.90588236f, 1f),
				InputTransparent = true,
				StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new Microsoft.Maui.CornerRadius(8) }
			};
			// Binds the same IfActive flag as the active card, passed through the converter found
			// under esNOT, which decides when this grey card shows.
			inactiveBorder.SetBinding(Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, new Microsoft.Maui.Controls.Binding("IfActive", converter: FindConverter("esNOT")));

			Microsoft.Maui.Controls.StackLayout inactiveContent = new Microsoft.Maui.Controls.StackLayout
			{
				Orientation = Microsoft.Maui.Controls.StackOrientation.Horizontal,
				HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.StartAndExpand,
				Spacing = 8
			};

			Microsoft.Maui.Controls.Image inactiveIcon = new Microsoft.Maui.Controls.Image
			{
				VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Center,
				HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Start
			};
			// Mirrors the active card's icon setup and differs only in the silver glyph colour.
			inactiveIcon.SetBinding(Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, new Microsoft.Maui.Controls.Binding("IconId", converter: FindConverter("stringEmpty")));
			Microsoft.Maui.Controls.Grid.SetColumn(inactiveIcon, 0);
			Microsoft.Maui.Controls.FontImageSource inactiveIconSource = new Microsoft.Maui.Controls.FontImageSource
			{
				FontFamily = "Fasolid900",
				Size = 16d,
				Color = Colors.Silver
			};
			inactiveIconSource.SetBinding(Microsoft.Maui.Controls.FontImageSource.GlyphProperty, new Microsoft.Maui.Controls.Binding("IconId"));
			inactiveIcon.Source = inactiveIconSource;
			inactiveContent.Children.Add(inactiveIcon);

			Microsoft.Maui.Controls.StackLayout inactiveTextLayout = new Microsoft.Maui.Controls.StackLayout
			{
				VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Center,
				HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.StartAndExpand
			};
			Microsoft.Maui.Controls.Label inactiveLabel = new Microsoft.Maui.Controls.Label
			{
				VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.CenterAndExpand,
				HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.StartAndExpand,
				TextColor = Colors.Black,
				FontSize = 16d,
				LineBreakMode = Microsoft.Maui.LineBreakMode.TailTruncation
			};
			// Shows the same SAddress text as the active card, in black so it reads on the light
			// background.
			inactiveLabel.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Microsoft.Maui.Controls.Binding("SAddress"));
			inactiveTextLayout.Children.Add(inactiveLabel);
			inactiveContent.Children.Add(inactiveTextLayout);
			inactiveBorder.Content = inactiveContent;
			addressesLayout.Children.Add(inactiveBorder);

			// The outer layout that holds the tap recognizer gets a single child, the stack
			// holding both cards.
			stackLayout.Children.Add(addressesLayout);
			return stackLayout;
		}

		/// <summary>
		/// Resolves a converter by resource key by checking each entry of parentValues in order,
		/// then the application's resources. Returns null when neither has the key.
		/// </summary>
		private Microsoft.Maui.Controls.IValueConverter FindConverter(string key)
		{
			if (parentValues != null)
			{
				foreach (object parent in parentValues)
				{
					// The first VisualElement whose Resources hold the key ends the search. This
					// holds even when the value is not an IValueConverter, in which case the as
					// cast returns null.
					if (parent is Microsoft.Maui.Controls.VisualElement element && element.Resources.TryGetValue(key, out object value))
						return value as Microsoft.Maui.Controls.IValueConverter;
				}
			}
			// This fallback is reached only when no parent element had the key, and
			// Application.Current is checked for null before its resources are read.
			if (Microsoft.Maui.Controls.Application.Current != null && Microsoft.Maui.Controls.Application.Current.Resources.TryGetValue(key, out object appValue))
				return appValue as Microsoft.Maui.Controls.IValueConverter;
			return null;
		}
	}
}
