using System.Collections.ObjectModel;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Models;
using ObdeVio.Services;

namespace ObdeVio.ViewModels;

/// <summary>LorvitixBreakPricesPage: the campaign's products (L:GetBreakPrices) and the details' expander icon.</summary>
public class BreakPricesPageViewModel : BaseViewModel
{
	public ObservableCollection<ItemViewModel> PromoItems { get; } = new ObservableCollection<ItemViewModel>();
	public string DetailsOpen { get; set; } = FontAwesomeIcons.faChevronDown;

	/// <summary>The campaign's products (L:GetBreakPrices).</summary>
	public async Task LoadPromoItems()
	{
		IsBusy = true;
		try
		{
			var json = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "GetBreakPrices",
				Singleton<JSonHandler>.Instance.Serialize(new CustCheckDataContract { PassKey = AppConstants.PassKey }));
			PromoItems.Clear();
			foreach (var item in Singleton<JSonHandler>.Instance.Deserialize<List<ItemViewModel>>(json) ?? new List<ItemViewModel>())
				PromoItems.Add(item);
		}
		catch (Exception ex)
		{
			AppConstants._firebaseCrashlyticsService.Log(ex);
		}
		IsBusy = false;
	}
}
