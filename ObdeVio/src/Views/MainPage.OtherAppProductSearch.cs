/*
 * Drives a product-search page. Text typed in FindEntry is either cleaned or passed through the
 * subcategory filter, then sent to App.DataStore. The shared Global.ResultList is bound to
 * whichever of three result layouts Global.Settings.resultsViewType selects. ContentPage_Loaded
 * runs a one-time search and builds the subcategory radio buttons, FindEntry_Completed reruns the
 * search, and LoadNextPage appends further pages using the offset that both search methods
 * set. FindEntry.IsReadOnly serves as a busy flag shared by the search methods, the clear
 * button and the text-changed handler.
 */
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using FFImageLoading.Maui;
using ObdeVio.CustomControls;
using ObdeVio.Framework;
using ObdeVio.Helpers;
using ObdeVio.Models;
using ObdeVio.Modules;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics.Platform;
using Debug = System.Diagnostics.Debug;

namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
	int itemsPerPage = 20;
	/// <summary>
	/// Paging position sent to GetItemsByDescrAsync. It is reset to 0 in ContentPage_Loaded, set
	/// to one page size by SearchItemsByDescr, and advanced by the page size on every call of
	/// GetMoreSearchItemsByDescr, including calls that return early.
	/// </summary>
	int offset = 0;
	/// <summary>
	/// Page size, overwritten from the view model's GetItemsByDescrItemsCount on each search call,
	/// so the initial 20 matters only until the first call.
	/// </summary>
	int selectedMorePageCount = 20;
	/// <summary>
	/// Guards LoadNextPage against overlapping runs while a page request is being awaited.
	/// </summary>
	private bool isLoadingMore = false;
	/// <summary>
	/// Set once an empty page comes back, so LoadNextPage returns at once until SearchItemsByDescr
	/// clears it for a new search.
	/// </summary>
	private bool noMoreItemsAvailable = false;
	/// <summary>
	/// Set only at the end of a successful first load, so later Loaded events skip setup, while a
	/// first load that finds no results runs again on the next Loaded.
	/// </summary>
	bool IsInit = false;
	List<SubCategory> ListOfSubCategories = new List<SubCategory>();
	public MainPage(MainPageModel data)
	{
		InitializeComponent();
		BindingContext = data;
	}

	private async void ContentPage_Loaded(object sender, EventArgs e)
	{
		if (!IsInit)
		{
            Global.ResultList.Clear();
            offset = 0;

            // SearchItemsByDescr clears Global.ResultList, so the returned matches are added
            // back before the emptiness check below reads it.
            foreach (var item in await SearchItemsByDescr(true))
                Global.ResultList.Add(item);

			// An empty list returns before the subcategories load and before IsInit is set.
			if (Global.ResultList.Count == 0)
			{
				await Global.ToastMessage(Languages.AppResources.noResultRecordsInSearch);
				return;
			}
			else
			{
				// Only the layout matching the view type gets the shared list, and the other two
				// are set to null so they render nothing. A value outside 1–3 leaves all three
				// sources as they were but still reveals the results view.
				switch (Global.Settings.resultsViewType)
				{
					case 1:
                        MainJustifiedTypeLayout.ItemsSource = Global.ResultList;
                        MainHorizontalTypeLayout.ItemsSource = null;
                        MainVerticalTypeLayout.ItemsSource = null;
                        break;
					case 2:
                        MainJustifiedTypeLayout.ItemsSource = null;
                        MainHorizontalTypeLayout.ItemsSource = Global.ResultList;
                        MainVerticalTypeLayout.ItemsSource = null;
                        break;
					case 3:
                        MainJustifiedTypeLayout.ItemsSource = null;
                        MainHorizontalTypeLayout.ItemsSource = null;
                        MainVerticalTypeLayout.ItemsSource = Global.ResultList;
                        break;
				}
				SearchResultsView.IsVisible = true;
			}

			ListOfSubCategories = await Global.GetSubCategoriesListAsync();

			// With zero or one subcategory there is no choice to offer, so the group stays hidden.
			if (ListOfSubCategories.Count >= 2)
			{
				foreach (var sub in ListOfSubCategories)
				{
					// Each subcategory becomes a radio button labelled with its Descr; buttons are
					// appended, so IsInit is what keeps a second pass from adding duplicates.
					var newSubCategory = new RadioButton
					{
						Content = sub.Descr, 
						TextColor = Colors.Black,
						HorizontalOptions = LayoutOptions.Fill,
						VerticalOptions = LayoutOptions.Fill,
					};

					SubCategoriesHorizontalLayout.Add(newSubCategory);
				}

				SubCategoriesRadioGroup.IsVisible = true;

				Console.WriteLine("children-subcategoriesRadioGroup:" + SubCategoriesHorizontalLayout.Count);
			}

			else
				SubCategoriesRadioGroup.IsVisible = false;

			IsInit = true;
		}
	}
	/// <summary>
	/// Replaces Global.ResultList with the last-seen items, requesting 3. A missing token triggers
	/// one SetAccessData attempt, and if the token is still empty it returns with the list
	/// untouched.
	/// </summary>
	async Task GetLastViewedItems()
	{
		try
		{
			if(Global.ApiToken=="")
			{
				await App.DataStore.SetAccessData();
				if (Global.ApiToken == "")
					return;
			}

			Global.ResultList.Clear();

			var resultsObj = await App.DataStore.GetLastSeenItemsAsync(3);
			// A null response or an ActiveView other than 1 is treated as maintenance and leaves
			// the list cleared.
			if (resultsObj == null || resultsObj.ActiveView != 1)
			{
				await Global.ToastMessage(Languages.AppResources.maintenanceForTheTimeBeingPleaseTryAgainLater);
				return;
			}

			// With no items and no passed captcha session, the app's main page is replaced by
			// CaptchaPage, which takes the user off this page.
			if (resultsObj.resultItemsArray is null)
			{
				if (!resultsObj.captchaPassedSession)
				{
					Global.App.MainPage = new CaptchaPage();
					return;
				}
				return;
			}

			foreach (GetGalleryInfo result in resultsObj.resultItemsArray)
				Global.ResultList.Add(result);

		}
		catch(Exception e)
		{
			// Any failure is written to debug output, stored through Global.SaveErrorMessage under
			// this page's name, and reported through the shell's startup message.
			Debug.Write($"----------GetLastViewedItems():{e.Message}");
			await Global.SaveErrorMessage("MainPage", $"GetLastViewedItems():{e.Message}");
			await ((AppShell)Shell.Current).StartupMessageAsync(Languages.AppResources.anUnexpectedExceptionHasOccurred);
		}
	}
	/// <summary>
	/// Appends the next page of results to the ItemsSource of the active layout, which
	/// ContentPage_Loaded or FindEntry_Completed bound to Global.ResultList.
	/// </summary>
	async Task LoadNextPage()
	{
		if (isLoadingMore || noMoreItemsAvailable)
			return;
		isLoadingMore = true;
		try
		{
			var nextPageItems = await GetMoreSearchItemsByDescr(true);
			// An empty page ends paging for good.
			if (nextPageItems.Count == 0)
				noMoreItemsAvailable = true;
			else
			{
				foreach (var item in nextPageItems)
				{
					switch (Global.Settings.resultsViewType)
					{
						case 1:
							MainJustifiedTypeLayout.ItemsSource.Add(item);
							break;
						case 2:
							MainHorizontalTypeLayout.ItemsSource.Add(item);
							break;
						case 3:
							MainVerticalTypeLayout.ItemsSource.Add(item);
							break;
					}
				}
			}
		}
		finally
		{
			// Runs even when the request throws, so one failure does not block later page loads.
			isLoadingMore = false;
			FindEntry.IsReadOnly = false;
		}
	}
	/// <summary>
	/// Fetches one page at the advanced offset, using the page size from the view model, and
	/// returns it without touching the layouts. It returns an empty list for a missing token, empty
	/// text, a null response or no matches.
	/// </summary>
	public async Task<List<GetGalleryInfo>> GetMoreSearchItemsByDescr(bool showToastMessage = false)
	{
		// May truncate FindEntry.Text and collapse the filter view before the text is read below.
		var isEmptyResults = await TextHasBeenReWritten();

		if (Global.ApiToken == "")
		{
			await App.DataStore.SetAccessData();
			if (Global.ApiToken == "")
				return new List<GetGalleryInfo>();
		}

		var resultsList = new List<GetGalleryInfo>();

		var mainPageModel = (MainPageModel)BindingContext;
		selectedMorePageCount = mainPageModel.GetItemsByDescrItemsCount;

		// The offset moves before the request and before the empty-text check. Example with a page
		// size of 20: Loaded resets it to 0, SearchItemsByDescr moves it to 20, and the first call
		// here requests offset 40.
		offset += selectedMorePageCount;
		if (string.IsNullOrEmpty(FindEntry.Text))
		{
			ShowFilteredOnSearchBtn.IsEnabled = false;
			ClearSearchTextBoxBtn.IsVisible = false;
			SearchByCategoryEntry.Text = "";
			return resultsList;
		}

		// Marks the search as busy. This method never unlocks the entry; LoadNextPage,
		// FindEntry_Completed and FindEntry_TextChanged do.
		FindEntry.IsReadOnly = true;

		var modifiedSearchText = FindEntry.Text;
		Dictionary<string, List<string>> foundContent = null;

		// The attached bool on the expander content picks the text source. When it is false, the
		// text is cleaned with Global.RemoveSearchStrings; when it is true, the rewritten text
		// (Item4) and the subcategory dictionary (Item3) come from GetFiltersItem.
		if (!ItemsForView.Content.GetValue<bool>(Global.DisplaySubcategoriesSearchFilterViewCheckboxesProperty))
		{
			modifiedSearchText = Global.RemoveSearchStrings(FindEntry.Text);
		}
		else
		{
			var checkForChange = GetFiltersItem();
			// Item1 is used only in these length logs, both raw and after
			// Global.CyrillicAndGreekTrim.
			Console.WriteLine("check_length_in_GetMoreSearchItemsByDescr_indexOf():" + checkForChange.Item1.Length + "_____" + checkForChange.Item4.Length);
			Console.WriteLine("trimmed_check_length_in_GetMoreSearchItemsByDescr_indexOf():" + Global.CyrillicAndGreekTrim(checkForChange.Item1).Length + "_____" + Global.CyrillicAndGreekTrim(checkForChange.Item4).Length);
			modifiedSearchText = checkForChange.Item4;
			foundContent = checkForChange.Item3;
		}

		// foundContent stays null when the filter view is off.
		resultsList = await App.DataStore.GetItemsByDescrAsync(Global.ApiToken, languageCode: Global.LanguageCode, modifiedSearchText, offset, selectedMorePageCount, foundContent);

		// A null result gets the maintenance toast regardless of showToastMessage; only the
		// no-matches toast depends on that flag.
		if (resultsList is null)
		{
			await Toast.Make(Languages.AppResources.maintenanceForTheTimeBeingPleaseTryAgainLater).Show();
			return new List<GetGalleryInfo>();
		}

		if (resultsList == null || resultsList.Count == 0)
		{
			if (showToastMessage)
			{
				await Toast.Make(Languages.AppResources.noResultRecords).Show();
			}

			return new List<GetGalleryInfo>();
		}

		return resultsList;
	}
	/// <summary>
	/// Runs a fresh search for the current text and returns the matches. It shares the setup of
	/// GetMoreSearchItemsByDescr, but also stops when cleaning leaves no text, and it always
	/// requests offset 0 and count 0.
	/// </summary>
	public async Task<List<GetGalleryInfo>> SearchItemsByDescr(bool showToastMessage = false)
	{
		var isEmptyResults = await TextHasBeenReWritten();

		if (Global.ApiToken == "")
		{
			await App.DataStore.SetAccessData();
			if (Global.ApiToken == "")
				return new List<GetGalleryInfo>();
		}

		Global.ResultList.Clear();
		var resultsList = new List<GetGalleryInfo>();

		var mainPageModel = (MainPageModel)BindingContext;
		selectedMorePageCount = mainPageModel.GetItemsByDescrItemsCount;

		// Sets the offset one page on even though this request does not use it, so the next
		// GetMoreSearchItemsByDescr starts one page further on, and reopens paging.
		offset = selectedMorePageCount;
		noMoreItemsAvailable = false;
		if (string.IsNullOrEmpty(FindEntry.Text))
		{
			ShowFilteredOnSearchBtn.IsEnabled = false;
			ClearSearchTextBoxBtn.IsVisible = false;
			SearchByCategoryEntry.Text = "";
			return resultsList;
		}

		FindEntry.IsReadOnly = true;

		var modifiedSearchText = FindEntry.Text;
		Dictionary<string, List<string>> foundContent = null;
		Console.WriteLine("search_original_test:" + FindEntry.Text);

		if (!ItemsForView.Content.GetValue<bool>(Global.DisplaySubcategoriesSearchFilterViewCheckboxesProperty))
		{
			modifiedSearchText = Global.RemoveSearchStrings(FindEntry.Text);
			Console.WriteLine("search_admendmend_test_withOut:" + modifiedSearchText);
			// Text made only of removable search strings is handled like empty text, and no
			// request is sent.
			if (modifiedSearchText == "")
			{
				ShowFilteredOnSearchBtn.IsEnabled = false;
				ClearSearchTextBoxBtn.IsVisible = false;
				SearchByCategoryEntry.Text = "";
				return resultsList;
			}
		}
		else
		{
			var checkForChange = GetFiltersItem();
			Console.WriteLine("check_length_in_Search_ItemsByDescr_indexOf():" + checkForChange.Item1.Length + "_____" + checkForChange.Item4.Length);
			Console.WriteLine("trimmed_check_length_in_Search_ItemsByDescr_indexOf():" + Global.CyrillicAndGreekTrim(checkForChange.Item1).Length + "_____" + Global.CyrillicAndGreekTrim(checkForChange.Item4).Length);
			modifiedSearchText = checkForChange.Item4;
			Console.WriteLine("search_admendmend_test_withIn:" + modifiedSearchText);
			foundContent = checkForChange.Item3;
		}

		resultsList = await App.DataStore.GetItemsByDescrAsync(Global.ApiToken, languageCode: Global.LanguageCode, modifiedSearchText, 0, 0, foundContent);

		if (resultsList is null)
		{
			await Toast.Make(Languages.AppResources.maintenanceForTheTimeBeingPleaseTryAgainLater).Show();
			return new List<GetGalleryInfo>();
		}

		if (resultsList == null || resultsList.Count == 0)
		{
			if (showToastMessage)
			{
				await Toast.Make(Languages.AppResources.noResultRecords).Show();
			}

			return new List<GetGalleryInfo>();
		}

		return resultsList;
	}
	/// <summary>
	/// Runs when the user confirms the search text. Empty text switches back to the last-seen view.
	/// Otherwise it shows the results view, resets the selection flags, and rebinds the active
	/// layout after the search.
	/// </summary>
	private async void FindEntry_Completed(object sender, EventArgs e)
	{
		if (string.IsNullOrEmpty(FindEntry.Text))
		{
			Global.ResultList.Clear();
			SearchResultsView.IsVisible = false;
			LastSeenItemsView.IsVisible = true;
			ClearSearchTextBoxBtn.IsVisible = false;
			SearchByCategoryEntry.Text = "";
			return;
		}
		// Locks the entry for the length of the search; ClearSearchTextBoxBtn_Clicked ignores
		// clicks while it is locked.
		FindEntry.IsReadOnly = true;

		Global.AreAllResultsSelected = false;
		Global.NotAreAllResultsSelected = true;

		LastSeenItemsView.IsVisible = false;
		SearchResultsView.IsVisible = true;

		switch (Global.Settings.resultsViewType)
		{
			// Each case detaches MainJustifiedTypeLayout, searches, and scrolls Main_ListView to
			// the top without animation. It then binds Global.ResultList to the layout for that
			// view type.
			case 1:
				MainJustifiedTypeLayout.ItemsSource = null;
				foreach (var item in await SearchItemsByDescr(true))
					Global.ResultList.Add(item);
				await Main_ListView.ScrollToAsync(0, 0, false);
				MainJustifiedTypeLayout.ItemsSource = Global.ResultList;
				break;
			case 2:
				MainJustifiedTypeLayout.ItemsSource = null;
				foreach (var item in await SearchItemsByDescr(true))
					Global.ResultList.Add(item);
				await Main_ListView.ScrollToAsync(0, 0, false);
				MainHorizontalTypeLayout.ItemsSource = Global.ResultList;
				break;
			case 3:
				MainJustifiedTypeLayout.ItemsSource = null;
				foreach (var item in await SearchItemsByDescr(true))
					Global.ResultList.Add(item);
				await Main_ListView.ScrollToAsync(0, 0, false);
				MainVerticalTypeLayout.ItemsSource = Global.ResultList;
				break;
		}
		// Reached only after the awaited steps finish; an exception above leaves the entry
		// read-only until its text changes.
		FindEntry.IsReadOnly = false;
	}
	/// <summary>
	/// Builds one result card in code: the image, the description, and either the plain price or
	/// the struck start price beside the offer price. These sit inside a rounded Border that
	/// shrinks slightly when pressed and opens the item on tap. Every value comes from bindings to
	/// the card's GetGalleryInfo.
	/// </summary>
	Border CreateItemTemplate()
	{
		// Images are downsampled to the view size and not cached by FFImageLoading, so each card
		// decodes its photo afresh.
		var itemImage = new CachedImage
		{
			Aspect = Aspect.AspectFit,
			Margin = new Thickness(0, 0, 20, 0),
			FadeAnimationEnabled = false,
			DownsampleToViewSize = true,
			CacheType = FFImageLoading.Cache.CacheType.None,
			VerticalOptions = LayoutOptions.StartAndExpand,
		};
		itemImage.SetBinding(CachedImage.SourceProperty, nameof(GetGalleryInfo.PhotoData));

		var descrLabel = new Label
		{
			TextColor = Colors.Black,
			HorizontalOptions = LayoutOptions.StartAndExpand,
			FontSize = 15,
			LineBreakMode = LineBreakMode.TailTruncation,
		};
		descrLabel.SetBinding(Label.TextProperty, nameof(GetGalleryInfo.ItemDescr));

		var startPriceLabel = new Label
		{
			TextColor = Colors.Black,
			FontSize = 18,
			HorizontalTextAlignment = TextAlignment.Center,
			FontAttributes = FontAttributes.Bold,
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			VerticalOptions = LayoutOptions.Center
		};
		// Prices show two decimals and a euro sign; for example, a StartPrice of 3.5 displays as
		// 3.50€.
		startPriceLabel.SetBinding(Label.TextProperty, nameof(GetGalleryInfo.StartPrice), stringFormat: "{0:0.00}€");

		var noDiscountLayout = new StackLayout
		{
			HorizontalOptions = LayoutOptions.Start,
			Padding = new Thickness(0,5,0,0),
			Children =
			{
				new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					Spacing = 10,
					Padding = new Thickness(0,0,0,4),
					Children = { startPriceLabel }
				}
			}
		};
		// Visibility goes through the esNOT resource, while discountLayout below binds HasDiscount
		// directly. The key must exist in Resources, because the indexer throws on a missing key.
		noDiscountLayout.SetBinding(VisualElement.IsVisibleProperty, "HasDiscount", converter: Resources["esNOT"] as IValueConverter);

		var oldPriceLabel = new Label
		{
			TextColor = new Color(0.54901963f,0.5764706f,0.60784316f), 
			FontSize = 18,
			TextDecorations=TextDecorations.Strikethrough,
			HorizontalOptions = LayoutOptions.Start,
			VerticalOptions = LayoutOptions.Center
		};
		oldPriceLabel.SetBinding(Label.TextProperty, "StartPrice", stringFormat: "{0:0.00}€");

		var posPriceLabel = new Label
		{
			TextColor = new Color(0.8f, 0.003921569f, 0f), 
			FontAttributes = FontAttributes.Bold,
			HorizontalOptions = LayoutOptions.Start,
			FontSize = 18,
			VerticalOptions = LayoutOptions.Center
		};
		posPriceLabel.SetBinding(Label.TextProperty, nameof(GetGalleryInfo.PosPrice), stringFormat: "{0:0.00}€");

		var discountLayout = new StackLayout
		{
			Padding = new Thickness(0,5,0,0),
			Orientation = StackOrientation.Horizontal,
			Spacing = 10,
			Children = { oldPriceLabel, posPriceLabel }
		};
		discountLayout.SetBinding(VisualElement.IsVisibleProperty, "HasDiscount");

		var itemInfoLayout = new StackLayout
		{
			Orientation = StackOrientation.Vertical,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.FillAndExpand,
			Children = { descrLabel, noDiscountLayout, discountLayout }
		};

		// Column 0 is a fixed 80 units for the image, column 1 takes the remaining width for the
		// text, and column 2 sizes itself to the arrow.
		var imgAndCashBackNumberGrid = new Grid
		{
			ColumnDefinitions =
			{
				new ColumnDefinition(new GridLength(80)),
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Auto)
			},
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto)
			},
			RowSpacing = 5,
			Padding = new Thickness(10),
		};
		imgAndCashBackNumberGrid.Add(itemImage, 0, 0);
		imgAndCashBackNumberGrid.Add(itemInfoLayout, 1, 0);

		var arrowImage = new Image
		{
			Source = new FontImageSource
			{
				Glyph = "〉",
				FontFamily = "Fasolid900",
				Color = new Color(48.0f / 255.0f, 138.0f / 255.0f, 207.0f / 255.0f),
				Size = 16,
			},
			HorizontalOptions = LayoutOptions.End,
			VerticalOptions = LayoutOptions.Start,
			Margin = new Thickness(5, 10, 0, 0),
		};
		// The arrow spans both rows of the last column and sits at the top.
		Grid.SetRowSpan(arrowImage, 2);
		Grid.SetColumn(arrowImage, 2);
		imgAndCashBackNumberGrid.Children.Add(arrowImage);

		var animateLayout = new Border
		{
			HorizontalOptions = LayoutOptions.FillAndExpand, 
			VerticalOptions = LayoutOptions.FillAndExpand, 
			StrokeShape = new RoundRectangle
			{
				CornerRadius = 10
			},
			Behaviors =
			{
				new CommunityToolkit.Maui.Behaviors.TouchBehavior
				{
					// Pressing scales the card to 98% over 35 ms, and it returns to full size over
					// 70 ms.
					DefaultScale = 1,
					PressedScale = .98,
					DefaultAnimationDuration = 70,
					PressedAnimationDuration = 35,
					DefaultAnimationEasing = Easing.CubicOut,
					PressedAnimationEasing = Easing.CubicIn
				},
			},
			Content = imgAndCashBackNumberGrid,
		};
		// Keeps the card in the accessibility tree, with its description as the screen-reader
		// hint.
		AutomationProperties.SetIsInAccessibleTree(animateLayout, true);
		animateLayout.SetBinding(SemanticProperties.HintProperty, nameof(GetGalleryInfo.ItemDescr));

		var tapGesture = new TapGestureRecognizer();
		// Binding the parameter to "." passes the card's own GetGalleryInfo, which
		// ShowSearchedItem reads from e.Parameter.
		tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
		tapGesture.Tapped += ShowSearchedItem;
		animateLayout.GestureRecognizers.Add(tapGesture);

		return animateLayout;
	}
	/// <summary>
	/// Returns true when it has shortened the text or found it too short. Example with a threshold
	/// of 3: "ab" collapses the filter view and returns true. "abcd" (4, within threshold+2) shows
	/// the min-chars toast, is cut to "abc" and returns true. "abcdef" returns false, as does any
	/// text matching Global.RegexPatternForGreekChars once it reaches the threshold.
	/// </summary>
	async Task<bool> TextHasBeenReWritten()
	{
		//searchText has benn written more thaen searchShowResultsOnTextEntryCompleteThreshold
		if ((FindEntry.Text ?? "").Length >= Global.SearchShowResultsOnTextEntryCompleteThreshold)
		{
			//higher sensivity for Greek chars
			if (Global.RegexPatternForGreekChars(FindEntry.Text))
				return false;
			else if (FindEntry.Text.Length <= Global.SearchShowResultsOnTextEntryCompleteThreshold + 2)
			{
				await Toast.Make(Global.SearchShowResultsOnTextEntryCompleteMinCharsText, ToastDuration.Long, (float)Global.SearchShowResultsOnTextEntryCompleteTextSize).Show();
				// Assigning Text raises FindEntry_TextChanged, which unlocks the entry.
				FindEntry.Text = FindEntry.Text[..Global.SearchShowResultsOnTextEntryCompleteThreshold];
				if (ItemsForView.Content.IsExpanded)
					ItemsForView.Content.IsExpanded = false;
				return true;
			}
		}
		else
		{
			if (ItemsForView.Content.IsExpanded)
				ItemsForView.Content.IsExpanded = false;
			return true;
		}
		return false;
	}
	/// <summary>
	/// Ignored while a search holds the entry read-only. Otherwise it empties the text and the
	/// shared results and switches back to the last-seen view.
	/// </summary>
	private void ClearSearchTextBoxBtn_Clicked(object sender, EventArgs e)
	{
		if (FindEntry.IsReadOnly)
			return;

		FindEntry.Text = "";
		ClearSearchTextBoxBtn.IsVisible = false;
		Global.ResultList.Clear();
		SearchResultsView.IsVisible = false;
		LastSeenItemsView.IsVisible = true;
	}
	/// <summary>
	/// Makes the tapped item the only selected one in Global.ResultList, then pushes DetailsPage
	/// with the item, its Id and its UrlStr.
	/// </summary>
	async void ShowSearchedItem(object sender, TappedEventArgs e)
	{
		var results = e.Parameter as GetGalleryInfo;
		foreach (var result in Global.ResultList)
		{
			result.IsSelected = false;
			Debug.WriteLine(result.IsSelected);
		}

		results.IsSelected = true;

		await Navigation.PushAsync(new DetailsPage(results, results.Id, results.UrlStr));
	}
	/// <summary>
	/// On every edit, flags the enclosing SearchList to recheck paging and unlocks the entry. The
	/// cast walks exactly six parents up, so the page must sit at that depth under a SearchList or
	/// the cast throws.
	/// </summary>
	private void FindEntry_TextChanged(object sender, TextChangedEventArgs e)
	{
		((SearchList)Parent.Parent.Parent.Parent.Parent.Parent).HasToCheckForPagingItems = true;
		FindEntry.IsReadOnly = false;
		var txt = FindEntry.Text;
		// A single character matching Global.RegexPatternForDanishFinishNumbers is erased. Setting
		// Text to null raises this handler again, where the null length no longer matches, so it
		// does not loop.
		if (txt?.Length == 1)
		{
			if (Global.RegexPatternForDanishFinishNumbers(txt))
				FindEntry.Text = null;
			return;
		}
	}
	/// <summary>
	/// Sets the five images left to right so that MarketRating of them show OnFavouriteFull and the
	/// rest OnFavouriteEmpty; for example, 3 gives three full then two empty. Ratings outside 0–5
	/// leave the images unchanged.
	/// </summary>
	async Task add_rating_stars(GetGalleryInfo result, Image poInt1, Image poInt2, Image poInt3, Image poInt4, Image poInt5)
	{
		//zero favourite		
		switch (result.MarketRating)
		{
			case 0:
				poInt1.Source = App.DataStore.OnFavouriteEmpty;
				poInt2.Source = App.DataStore.OnFavouriteEmpty;
				poInt3.Source = App.DataStore.OnFavouriteEmpty;
				poInt4.Source = App.DataStore.OnFavouriteEmpty;
				poInt5.Source = App.DataStore.OnFavouriteEmpty;
				break;
			//one favourite		
			case 1:
				poInt1.Source = App.DataStore.OnFavouriteFull;
				poInt2.Source = App.DataStore.OnFavouriteEmpty;
				poInt3.Source = App.DataStore.OnFavouriteEmpty;
				poInt4.Source = App.DataStore.OnFavouriteEmpty;
				poInt5.Source = App.DataStore.OnFavouriteEmpty;
				break;
			//two favourites
			case 2:
				poInt1.Source = App.DataStore.OnFavouriteFull;
				poInt2.Source = App.DataStore.OnFavouriteFull;
				poInt3.Source = App.DataStore.OnFavouriteEmpty;
				poInt4.Source = App.DataStore.OnFavouriteEmpty;
				poInt5.Source = App.DataStore.OnFavouriteEmpty;
				break;
			//three favourites
			case 3:
				poInt1.Source = App.DataStore.OnFavouriteFull;
				poInt2.Source = App.DataStore.OnFavouriteFull;
				poInt3.Source = App.DataStore.OnFavouriteFull;
				poInt4.Source = App.DataStore.OnFavouriteEmpty;
				poInt5.Source = App.DataStore.OnFavouriteEmpty;
				break;
			//four favourites
			case 4:
				poInt1.Source = App.DataStore.OnFavouriteFull;
				poInt2.Source = App.DataStore.OnFavouriteFull;
				poInt3.Source = App.DataStore.OnFavouriteFull;
				poInt4.Source = App.DataStore.OnFavouriteFull;
				poInt5.Source = App.DataStore.OnFavouriteEmpty;
				break;
			//five favourites
			case 5:
				poInt1.Source = App.DataStore.OnFavouriteFull;
				poInt2.Source = App.DataStore.OnFavouriteFull;
				poInt3.Source = App.DataStore.OnFavouriteFull;
				poInt4.Source = App.DataStore.OnFavouriteFull;
				poInt5.Source = App.DataStore.OnFavouriteFull;
				break;
		}
	}

    /// <summary>
    /// Writes each child of SubCategoriesHorizontalLayout to the console, and radio buttons a
    /// second time; it changes no search or filter state.
    /// </summary>
    private void RadioButton_CheckedChanged(object sender, CheckedChangedEventArgs e)
    {
		var checkrb = SubCategoriesHorizontalLayout.Children.ToList();
		foreach(var item in checkrb)
		{
            Console.WriteLine("children_nameOfRadioControllersInRadioGroupItems:" + item);
            if(item is RadioButton)
            {
                Console.WriteLine("children_nameOfRadioControllersInRadioGroupItems:" + item);
            }
        }
    }
}
