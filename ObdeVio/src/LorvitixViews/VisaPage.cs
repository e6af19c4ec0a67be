/*
 * Shows the Visa card's web page in a WebView under a header with a back button. The view model is
 * the binding context and supplies the address, and its IsBusy stays true until the WebView's
 * first navigation finishes.
 */
using ObdeVio.Data;
using ObdeVio.CustomControls;
using ObdeVio.ViewModels;

namespace ObdeVio.LorvitixViews;

/// <summary>The shop's Visa card: its page of the shop's site, as the home carousel's link (services/visa) names it.</summary>
public partial class VisaPage : ContentPage
{
	readonly VisaViewModel bin = new VisaViewModel();

	public VisaPage()
	{
		AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
		Shell.SetNavBarIsVisible(this, false);
		BackgroundColor = Colors.White;
		Title = "Visa";
		bin.IsBusy = true;
		bin.SourceUrl = "https://shopapp.example/services/visa";
		BindingContext = bin;
		var header = new HeaderCard { TitleHeaderText = "Visa", IsBackButtonVisible = true, ZIndex = 1 };
		header.OnBackPressedEvent += async (s, e) => await Shell.Current.Navigation.PopAsync();
		// The top margin of 100 keeps the web content below the header, which shares the same grid
		// cell and is drawn above it with ZIndex 1.
		var web = new WebView { Margin = new Thickness(0, 100, 0, 0), BackgroundColor = Colors.WhiteSmoke };
		// Bound by name to the view model's SourceUrl; the WebView takes the page's BindingContext
		// once the grid holding it becomes the page's content.
		web.SetBinding(WebView.SourceProperty, "SourceUrl");
		web.Navigated += (s, e) => bin.IsBusy = false;
		Content = new Grid { Children = { header, web } };
	}
}
