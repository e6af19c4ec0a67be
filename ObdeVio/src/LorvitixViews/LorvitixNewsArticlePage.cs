using ObdeVio.Data;
using ObdeVio.CustomControls;
using ObdeVio.ViewModels;

namespace ObdeVio.LorvitixViews;

/// <summary>One news or contest article (a push's "news/ID" or "contest/ID", a carousel's news link): the article's page of the shop's site.</summary>
public partial class LorvitixNewsArticlePage : ContentPage
{
	readonly VisaViewModel bin = new VisaViewModel();

	public LorvitixNewsArticlePage(string id)
	{
		AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
		Shell.SetNavBarIsVisible(this, false);
		BackgroundColor = Colors.White;
		Title = "Νέα";
		bin.IsBusy = true;
		bin.SourceUrl = "https://shopapp.example/news?id=" + id;
		BindingContext = bin;
		var header = new HeaderCard { TitleHeaderText = "Νέα", IsBackButtonVisible = true, ZIndex = 1 };
		header.OnBackPressedEvent += async (s, e) => await Shell.Current.Navigation.PopAsync();
		var web = new WebView { Margin = new Thickness(0, 100, 0, 0), BackgroundColor = Colors.WhiteSmoke };
		web.SetBinding(WebView.SourceProperty, "SourceUrl");
		web.Navigated += (s, e) => bin.IsBusy = false;
		Content = new Grid { Children = { header, web } };
	}
}
