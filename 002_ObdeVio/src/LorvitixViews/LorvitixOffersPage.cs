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
		BindingContext = new LorvitixOffersPageViewModel { OffersTitle = Title };
		var header = new HeaderCard { IsBackButtonVisible = true, ZIndex = 1 };
		header.SetBinding(HeaderCard.TitleHeaderTextProperty, "OffersTitle");
		header.OnBackPressedEvent += async (s, e) => await Shell.Current.Navigation.PopAsync();
		var list = new CollectionView { Margin = new Thickness(0, 100, 0, 0), EmptyView = "Δεν βρέθηκαν προσφορές" };
		list.SetBinding(ItemsView.ItemsSourceProperty, "OfferItems");
		Content = new Grid { Children = { header, list } };
	}
}
