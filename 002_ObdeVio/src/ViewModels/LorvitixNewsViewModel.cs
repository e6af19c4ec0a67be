using System.Collections.ObjectModel;

namespace ObdeVio.ViewModels;

/// <summary>The news pages' lists (LiveBetterNewsPage, LorvitixNewsPage, ContestsNewsPage): the app names no endpoint for them, so they hold what is added.</summary>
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
}

/// <summary>A news article as the news templates bind it.</summary>
public class NewsItem
{
	public string Id { get; set; }
	public string NewsHeader { get; set; }
	public string Insertdate { get; set; }
	public string PhotoData { get; set; }
}
