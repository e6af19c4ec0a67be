namespace ObdeVio.LorvitixViews;

/// <summary>The shop's contests (the More menu's and a push's "contest"): the news page's list of articles, under its own title.</summary>
public partial class ContestsNewsPage : LorvitixNewsPage
{
	public ContestsNewsPage() : base("Διαγωνισμοί", "GetContests") { }
}
