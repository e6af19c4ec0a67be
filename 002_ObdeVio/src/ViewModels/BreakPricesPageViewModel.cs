using System.Collections.ObjectModel;
using ObdeVio.Models;

namespace ObdeVio.ViewModels;

/// <summary>LorvitixBreakPricesPage: the campaign's products (the app names no endpoint for them) and the details' expander icon.</summary>
public class BreakPricesPageViewModel : BaseViewModel
{
	public ObservableCollection<ItemViewModel> PromoItems { get; } = new ObservableCollection<ItemViewModel>();
	public string DetailsOpen { get; set; } = FontAwesomeIcons.faChevronDown;
}
