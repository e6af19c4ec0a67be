using System.Collections.ObjectModel;

namespace ObdeVio.ViewModels;

/// <summary>The news pages' lists (LiveBetterNewsPage, LorvitixNewsPage, ContestsNewsPage): each page's articles from its own
/// endpoint (L:GetNews, L:GetContests; L:GetLiveBetterNews gives categories holding their articles).</summary>
public class LorvitixNewsViewModel : BaseViewModel
{
	bool isHealthFirstCat;

	public ObservableCollection<NewsItem> NewsItems { get; } = new ObservableCollection<NewsItem>();
	public ObservableCollection<NewsItem> HealthNewsItems { get; } = new ObservableCollection<NewsItem>();

	public bool IsHealthFirstCat
	{
		get => isHealthFirstCat;
		set { if (isHealthFirstCat != value) { isHealthFirstCat = value; OnPropertyChanged(); } }
	}

	/// <summary>The page's list from a Lorvitix endpoint.</summary>
	public Task LoadNews(string endpoint) => LoadLorvitixList<NewsItem>(endpoint, items =>
	{
		NewsItems.Clear();
		foreach (var item in items)
			NewsItems.Add(item);
	});

	/// <summary>A category's articles in the health list.</summary>
	public void ShowCategory(NewsItem category)
	{
		HealthNewsItems.Clear();
		foreach (var article in category.HealthNewsArticleItems ?? new List<NewsItem>())
			HealthNewsItems.Add(article);
		IsHealthFirstCat = true;
	}
}

/// <summary>A news article as the news templates bind it; in the live-better list, a category holding its articles.</summary>
public class NewsItem
{
	public string Id { get; set; }
	public string NewsHeader { get; set; }
	public string Insertdate { get; set; }
	public string PhotoData { get; set; }
	public string KategoryDescr { get; set; }
	public string Photoname { get; set; }
	public List<NewsItem> HealthNewsArticleItems { get; set; }
}
