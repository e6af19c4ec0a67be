/*
 * Shows the shop's contact page in a web view below a fixed header whose back button pops the
 * page.
 */
using ObdeVio.Data;
using ObdeVio.CustomControls;
using ObdeVio.ViewModels;

namespace ObdeVio.LorvitixViews;

/// <summary>How to reach the shop: its contact page of the shop's site (the More menu's entry).</summary>
public partial class LorvitixContactPage : ContentPage
{
	readonly VisaViewModel bin = new VisaViewModel();

	public LorvitixContactPage()
	{
		AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
		Shell.SetNavBarIsVisible(this, false);
		BackgroundColor = Colors.White;
		Title = "Επικοινωνία";
		// IsBusy starts true and is cleared by the first Navigated event, whether or not that load
		// succeeded.
		bin.IsBusy = true;
		bin.SourceUrl = "https://shopapp.example/Info/Home/contact";
		BindingContext = bin;
		var header = new HeaderCard { TitleHeaderText = "Επικοινωνία", IsBackButtonVisible = true, ZIndex = 1 };
		header.OnBackPressedEvent += async (s, e) => await Shell.Current.Navigation.PopAsync();
		var web = new WebView { Margin = new Thickness(0, 100, 0, 0), BackgroundColor = Colors.WhiteSmoke };
		web.SetBinding(WebView.SourceProperty, "SourceUrl");
		web.Navigated += (s, e) => bin.IsBusy = false;
		Content = new Grid { Children = { header, web } };
	}
}
