/*
 * Builds an offers list in code under a header with a back button. It binds to a new
 * LorvitixOffersPageViewModel and asks it to load offers when the page appears with none loaded.
 */
using ObdeVio.Data;
using ObdeVio.CustomControls;
using ObdeVio.ViewModels;

namespace ObdeVio.LorvitixViews;

/// <summary>The shop's offers (the More menu's entry, a push without a target): LorvitixOffersPageViewModel's offers.</summary>
public partial class LorvitixOffersPage : ContentPage
{
	public LorvitixOffersPage()
	{
		AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
		Shell.SetNavBarIsVisible(this, false);
		BackgroundColor = Colors.White;
		Title = "Προσφορές";
		// The view model gets the page title, and the header binds to that copy (OffersTitle)
		// rather than to the page's Title.
		BindingContext = new LorvitixOffersPageViewModel { OffersTitle = Title };
		var header = new HeaderCard { IsBackButtonVisible = true, ZIndex = 1 };
		header.SetBinding(HeaderCard.TitleHeaderTextProperty, "OffersTitle");
		header.OnBackPressedEvent += async (s, e) => await Shell.Current.Navigation.PopAsync();
		// The top margin of 100 keeps the rows below the header, which shares the grid cell and
		// draws above the list through ZIndex 1.
		var list = new CollectionView { Margin = new Thickness(0, 100, 0, 0), EmptyView = "Δεν βρέθηκαν προσφορές" };
		list.SetBinding(ItemsView.ItemsSourceProperty, "OfferItems");
		list.ItemTemplate = new DataTemplate(() =>
		{
			var item = new Label { FontSize = 16, TextColor = Colors.Black };
			item.SetBinding(Label.TextProperty, "ItemDescr");
			var offer = new Label { TextColor = Colors.Gray };
			offer.SetBinding(Label.TextProperty, new MultiBinding { Bindings = { new Binding("OfferDescr"), new Binding("Discount") }, StringFormat = "{0} {1}" });
			var price = new Label { TextColor = Colors.Black };
			// Both prices get two decimals, so a StartPrice of 12.5 and a PosPrice of 9.9 show as
			// "12.50 € → 9.90 €".
			price.SetBinding(Label.TextProperty, new MultiBinding { Bindings = { new Binding("StartPrice"), new Binding("PosPrice") }, StringFormat = "{0:0.00} € → {1:0.00} €" });
			return new VerticalStackLayout { Padding = 10, Children = { item, offer, price } };
		});
		Content = new Grid { Children = { header, list } };
	}

	protected override async void OnAppearing()
	{
		base.OnAppearing();
		var bin = (LorvitixOffersPageViewModel)BindingContext;
		// Loads only while the list is empty, so coming back to the page keeps the offers already
		// loaded, and an empty result is fetched again on the next appearance.
		if (bin.OfferItems.Count == 0) await bin.LoadOffers();
	}
}
