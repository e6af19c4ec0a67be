/*
 * Shows store opening hours as a grouped list under a header with a back button, bound to a new
 * StoreHoursPageViewModel's StoreHours. Each group's Key heads its rows, and each row shows its
 * Date1.
 */
using ObdeVio.Data;
using ObdeVio.CustomControls;
using ObdeVio.ViewModels;

namespace ObdeVio.LorvitixViews;

/// <summary>The stores' opening hours by date (StoreHoursPageViewModel's groups).</summary>
public partial class LorvitixStoreHoursPage : ContentPage
{
	public LorvitixStoreHoursPage()
	{
		AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
		Shell.SetNavBarIsVisible(this, false);
		BackgroundColor = Colors.White;
		Title = "Ωράριο καταστημάτων";
		BindingContext = new StoreHoursPageViewModel();
		var header = new HeaderCard { TitleHeaderText = Title, IsBackButtonVisible = true, ZIndex = 1 };
		header.OnBackPressedEvent += async (s, e) => await Shell.Current.Navigation.PopAsync();
		// IsGrouped makes the list read StoreHours as groups of rows. The top margin of 100 leaves
		// room for the header, which overlaps the list's grid cell.
		var list = new CollectionView { Margin = new Thickness(0, 100, 0, 0), IsGrouped = true, EmptyView = "Δεν υπάρχουν αλλαγές στο ωράριο" };
		list.SetBinding(ItemsView.ItemsSourceProperty, "StoreHours");
		list.GroupHeaderTemplate = new DataTemplate(() =>
		{
			var key = new Label { Padding = 10, FontAttributes = FontAttributes.Bold, TextColor = Colors.Black };
			key.SetBinding(Label.TextProperty, "Key");
			return key;
		});
		list.ItemTemplate = new DataTemplate(() =>
		{
			var row = new Label { Padding = 10, TextColor = Colors.Black };
			row.SetBinding(Label.TextProperty, "Date1");
			return row;
		});
		Content = new Grid { Children = { header, list } };
	}
}
