/*
 * Shows the flyers web page below a fixed header with its back button hidden.
 */
using ObdeVio.Data;
using ObdeVio.CustomControls;
using ObdeVio.ViewModels;

namespace ObdeVio.LorvitixViews;

/// <summary>The shell's flyers tab: the stores' current flyers, on the shop's site.</summary>
public partial class LorvitixFlyersPage : ContentPage
{
	readonly VisaViewModel bin = new VisaViewModel();

	public LorvitixFlyersPage()
	{
		AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
		Shell.SetNavBarIsVisible(this, false);
		BackgroundColor = Colors.White;
		Title = "Φυλλάδια";
		// IsBusy starts true and turns false at the first Navigated event, whatever that event's
		// result.
		bin.IsBusy = true;
		bin.SourceUrl = "https://shopapp.example/flyers";
		BindingContext = bin;
		var header = new HeaderCard { TitleHeaderText = "Φυλλάδια", IsBackButtonVisible = false, ZIndex = 1 };
		header.OnBackPressedEvent += async (s, e) => await Shell.Current.Navigation.PopAsync();
		var web = new WebView { Margin = new Thickness(0, 100, 0, 0), BackgroundColor = Colors.WhiteSmoke };
		web.SetBinding(WebView.SourceProperty, "SourceUrl");
		web.Navigated += (s, e) => bin.IsBusy = false;
		Content = new Grid { Children = { header, web } };
	}
}
