/*
 * Lists news headlines from the view model and opens a tapped one in LorvitixNewsArticlePage. The
 * protected constructor takes the title and the endpoint passed to LoadNews, so a subclass can
 * reuse the page for another feed; the public constructor uses the general news endpoint.
 */
using ObdeVio.Data;
using ObdeVio.CustomControls;
using ObdeVio.ViewModels;

namespace ObdeVio.LorvitixViews;

/// <summary>The shop's news (the More menu's and a push's "news"): a list of articles, each opening LorvitixNewsArticlePage.</summary>
public partial class LorvitixNewsPage : ContentPage
{
	readonly LorvitixNewsViewModel bin = new LorvitixNewsViewModel();
	readonly string endpoint;

	public LorvitixNewsPage() : this("Νέα", "GetNews") { }

	protected LorvitixNewsPage(string title, string endpoint)
	{
		this.endpoint = endpoint;
		AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
		Shell.SetNavBarIsVisible(this, false);
		BackgroundColor = Colors.White;
		Title = title;
		BindingContext = bin;
		var header = new HeaderCard { TitleHeaderText = title, IsBackButtonVisible = true, ZIndex = 1 };
		header.OnBackPressedEvent += async (s, e) => await Shell.Current.Navigation.PopAsync();
		var list = new CollectionView { Margin = new Thickness(0, 100, 0, 0), EmptyView = "Δεν βρέθηκαν νέα" };
		list.SetBinding(ItemsView.ItemsSourceProperty, "NewsItems");
		list.ItemTemplate = new DataTemplate(() =>
		{
			var row = new Label { Padding = 10, TextColor = Colors.Black };
			row.SetBinding(Label.TextProperty, "NewsHeader");
			var tap = new TapGestureRecognizer();
			// The "." binding passes the row's item, which the tap handler casts to NewsItem to
			// read its Id.
			tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
			tap.Tapped += async (s, e) => await Shell.Current.Navigation.PushAsync(new LorvitixNewsArticlePage(((NewsItem)e.Parameter).Id));
			row.GestureRecognizers.Add(tap);
			return row;
		});
		Content = new Grid { Children = { header, list } };
	}

	protected override async void OnAppearing()
	{
		base.OnAppearing();
		// Loads only while the list is empty, so coming back to the page does not fetch again.
		if (bin.NewsItems.Count == 0) await bin.LoadNews(endpoint);
	}
}
