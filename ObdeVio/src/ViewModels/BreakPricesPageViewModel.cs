using System.Collections.ObjectModel;
using ObdeVio.Models;

namespace ObdeVio.ViewModels;

/// <summary>LorvitixBreakPricesPage: the campaign's products (L:GetBreakPrices) and the details' expander icon.</summary>
public class BreakPricesPageViewModel : BaseViewModel
{
	public ObservableCollection<ItemViewModel> PromoItems { get; } = new ObservableCollection<ItemViewModel>();
	public string DetailsOpen { get; set; } = FontAwesomeIcons.faChevronDown;

	/// <summary>The campaign's products (L:GetBreakPrices).</summary>
	public Task LoadPromoItems() => LoadLorvitixList<ItemViewModel>("GetBreakPrices", items =>
	{
		PromoItems.Clear();
		foreach (var item in items)
			PromoItems.Add(item);
	});
}
