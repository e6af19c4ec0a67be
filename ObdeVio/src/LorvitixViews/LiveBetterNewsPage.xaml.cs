/*
 * Builds the health news page in code: two collection views, one of health news rows and one of
 * category cards, shown alternately by the view model's IsHealthFirstCat, each with its own
 * empty-list view, plus a loading animation bound to IsBusy.
 */
using DevExpress.Maui.CollectionView;
using ObdeVio.Converters;
using ObdeVio.CustomControls;
using ObdeVio.ViewModels;
using SkiaSharp.Extended.UI.Controls;

namespace ObdeVio.LorvitixViews;
public partial class LiveBetterNewsPage : ContentPage
{
	DXCollectionView NewsSource;
	GlobalCustomDisplayAlert customDisplayAlert;

	public LiveBetterNewsPage()
	{
		InitializeComponent();
	}

	void InitializeComponent()
	{
		var intZero = new IntZeroConverter();
		var intToBool = new IntToBoolConverter();
		var esNot = new ESNotConverter();
		var stringEmpty = new StringEmptyConverter();
		Resources = new ResourceDictionary
		{
			{ "intZero", intZero },
			{ "intToBool", intToBool },
			{ "esNOT", esNot },
			{ "stringEmpty", stringEmpty }
		};

		HideSoftInputOnTapped = true;
		BackgroundColor = Colors.White;
		SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, false);
		Shell.SetNavBarIsVisible(this, false);
		Title = "Ζούμε καλύτερα";
		Shell.SetTitleColor(this, Colors.Black);
		BindingContext = new LorvitixNewsViewModel();

		var rootGrid = new Grid();

		var header = new HeaderCard();
		header.SetValue(HeaderCard.TitleHeaderTextProperty, "Ζούμε καλύτερα");
		header.ZIndex = 1;
		header.SetValue(HeaderCard.IsBackButtonVisibleProperty, true);
		header.OnBackPressedEvent += OnBackPressed;
		rootGrid.Children.Add(header);

		var contentGrid = new Grid
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		contentGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
		Grid.SetRow(contentGrid, 1);

		var listMargin = DeviceInfo.Idiom == DeviceIdiom.Phone || DeviceInfo.Idiom == DeviceIdiom.Tablet
			? new Thickness(0, 100, 0, 0)
			: new Thickness(0);

		// Health news
		var healthLayout = new StackLayout { Margin = listMargin };
		healthLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsHealthFirstCat"));

		var healthNewsList = new DXCollectionView
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.FillAndExpand,
			ItemSpacing = 5d,
			AllowCascadeUpdate = false,
			Orientation = LayoutOrientation.Vertical,
			ItemTemplate = new DataTemplate(CreateHealthNewsItemView)
		};
		healthNewsList.SetBinding(DXCollectionView.ItemsSourceProperty, new Binding("HealthNewsItems"));
		AutomationProperties.SetIsInAccessibleTree(healthNewsList, true);
		healthNewsList.SetBinding(VisualElement.IsVisibleProperty, new Binding("HealthNewsItems.Count", converter: intToBool));
		healthLayout.Children.Add(healthNewsList);

		var healthEmptyGrid = new Grid
		{
			BackgroundColor = Colors.WhiteSmoke,
			RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Star)),
			RowSpacing = 20d,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		Grid.SetRowSpan(healthEmptyGrid, 2);
		Grid.SetRow(healthEmptyGrid, 1);
		healthEmptyGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("HealthNewsItems.Count", converter: intZero));

		var healthEmptyAnimation = new SKLottieView
		{
			RepeatCount = 0,
			RepeatMode = SKLottieRepeatMode.Restart,
			HeightRequest = 250d,
			Source = new SKFileLottieImageSource { File = "emptylistanim.json" },
			VerticalOptions = LayoutOptions.EndAndExpand
		};
		healthEmptyAnimation.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
		Grid.SetRow(healthEmptyAnimation, 0);
		Grid.SetRowSpan(healthEmptyAnimation, 1);
		healthEmptyAnimation.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, new Binding("IsBusy", converter: esNot));
		healthEmptyGrid.Children.Add(healthEmptyAnimation);

		var healthEmptyLabel = new Label
		{
			Text = "Δεν βρέθηκαν νέα",
			VerticalOptions = LayoutOptions.StartAndExpand,
			HorizontalTextAlignment = TextAlignment.Center,
			FontSize = 20d
		};
		Grid.SetRow(healthEmptyLabel, 1);
		healthEmptyLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
		healthEmptyGrid.Children.Add(healthEmptyLabel);

		healthLayout.Children.Add(healthEmptyGrid);
		contentGrid.Children.Add(healthLayout);

		// General news
		var newsLayout = new StackLayout { Margin = listMargin };
		newsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsHealthFirstCat", converter: esNot));

		NewsSource = new DXCollectionView
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.FillAndExpand,
			Margin = new Thickness(0, 0, 0, 10),
			Orientation = LayoutOrientation.Vertical,
			ItemSpacing = 10d,
			ShowFooter = true,
			AllowCascadeUpdate = false,
			ItemTemplate = new DataTemplate(CreateNewsItemView)
		};
		NewsSource.SetBinding(DXCollectionView.ItemsSourceProperty, new Binding("NewsItems"));
		NewsSource.SetBinding(VisualElement.IsVisibleProperty, new Binding("NewsItems.Count", converter: intToBool));
		AutomationProperties.SetIsInAccessibleTree(NewsSource, true);
		newsLayout.Children.Add(NewsSource);

		var newsEmptyGrid = new Grid
		{
			BackgroundColor = Colors.WhiteSmoke,
			RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Star)),
			RowSpacing = 20d,
			VerticalOptions = LayoutOptions.FillAndExpand
		};
		Grid.SetRowSpan(newsEmptyGrid, 2);
		Grid.SetRow(newsEmptyGrid, 1);
		newsEmptyGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("NewsItems.Count", converter: intZero));

		var newsEmptyAnimation = new SKLottieView
		{
			RepeatCount = 0,
			RepeatMode = SKLottieRepeatMode.Restart,
			HeightRequest = 250d,
			Source = new SKFileLottieImageSource { File = "emptylistanim.json" },
			VerticalOptions = LayoutOptions.EndAndExpand
		};
		newsEmptyAnimation.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
		Grid.SetRow(newsEmptyAnimation, 0);
		Grid.SetRowSpan(newsEmptyAnimation, 1);
		newsEmptyAnimation.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, new Binding("IsBusy", converter: esNot));
		newsEmptyGrid.Children.Add(newsEmptyAnimation);

		var newsEmptyLabel = new Label
		{
			Text = "Δεν βρέθηκαν νέα",
			VerticalOptions = LayoutOptions.StartAndExpand,
			HorizontalTextAlignment = TextAlignment.Center,
			FontSize = 20d
		};
		Grid.SetRow(newsEmptyLabel, 1);
		newsEmptyLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: esNot));
		newsEmptyGrid.Children.Add(newsEmptyLabel);

		newsLayout.Children.Add(newsEmptyGrid);
		contentGrid.Children.Add(newsLayout);
		rootGrid.Children.Add(contentGrid);

		// Loading indicator
		var loadingAnimation = new SKLottieView
		{
			RepeatCount = -1,
			RepeatMode = SKLottieRepeatMode.Restart,
			BackgroundColor = Colors.Transparent,
			Source = new SKFileLottieImageSource { File = "loadingscanning.json" },
			VerticalOptions = LayoutOptions.CenterAndExpand,
			HeightRequest = 120d,
			WidthRequest = 120d
		};
		loadingAnimation.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
		loadingAnimation.SetBinding(SKAnimatedSurfaceView.IsAnimationEnabledProperty, new Binding("IsBusy"));
		Grid.SetRowSpan(loadingAnimation, 2);
		rootGrid.Children.Add(loadingAnimation);

		customDisplayAlert = new GlobalCustomDisplayAlert();
		Grid.SetRowSpan(customDisplayAlert, 2);
		rootGrid.Children.Add(customDisplayAlert);

		Content = rootGrid;
	}

	void OnBackPressed(object sender, EventArgs e)
	{
		Shell.Current.GoToAsync("..", true);
	}

	string articleId;

	public LiveBetterNewsPage(string id) : this() => articleId = id;

	/// <summary>
	/// Loads only when the list is empty, so returning keeps the items; articleId is cleared before
	/// the push, so the article opens only once.
	/// </summary>
	protected override async void OnAppearing()
	{
		base.OnAppearing();
		var bin = (LorvitixNewsViewModel)BindingContext;
		if (bin.NewsItems.Count == 0) await bin.LoadNews("GetLiveBetterNews");
		if (string.IsNullOrEmpty(articleId)) return;
		var id = articleId;
		articleId = null;
		await Shell.Current.Navigation.PushAsync(new LorvitixNewsArticlePage(id));
	}

	object CreateHealthNewsItemView() => CreateNewsItemTemplate().CreateContent();

	object CreateNewsItemView() => new CategoryTemplate { root = this }.LoadDataTemplate();

	void NewTapped(object sender, TappedEventArgs e) => ((LorvitixNewsViewModel)BindingContext).ShowCategory((NewsItem)e.Parameter);

	void HealthNewTapped(object sender, TappedEventArgs e) => OpenArticle(e.Parameter);

	async void OpenArticle(object item) => await Shell.Current.Navigation.PushAsync(new LorvitixNewsArticlePage(((NewsItem)item).Id));

	private sealed partial class CategoryTemplate { internal LiveBetterNewsPage root; }

	private sealed class ArticleTemplate
	{
		internal LiveBetterNewsPage root;
		internal object LoadDataTemplate() => CreateArticleItemTemplate().CreateContent();
	}
}
