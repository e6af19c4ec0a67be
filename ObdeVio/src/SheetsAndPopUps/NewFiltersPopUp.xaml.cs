/*
 * Builds the brand, team and extra-attribute filter lists for this bottom sheet from a single
 * service call. A request is assembled from the given contract plus app-wide credentials, posted
 * as JSON, and the returned rows are deserialized. When the first row reports success, the rows
 * rebuild bin.AllFilters and are grouped into the three lists in bin.NewFilters, with the entry
 * matching the passed selection marked active. The three expander grids are then sized to fit. The
 * method shares _isUpdatingFilters and bin.IsBusy with the rest of the class.
 */
using CommunityToolkit.Maui.Core.Extensions;
using ObdeVio.Controls.NewSearchFilter;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.HelperClasses;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using NavigationPage = Microsoft.Maui.Controls.NavigationPage;

using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace ObdeVio.SheetsAndPopUps;
public partial class NewFiltersPopUp : Plugin.Maui.BottomSheet.BottomSheet {
	/// <summary>
	/// Returns true whenever nothing throws, even if the response is empty or not marked OK; in
	/// that case the existing lists stay as they were. The selected arguments only set IsActive.
	/// </summary>
	private async Task<bool> SearchAllItemsForBrandsV2(ItemsCouponsDataContract contract, string selectedBrand = null, string selectedTeam = null, string selectedExtra = null) {
		try {
			// Null contract fields become empty strings so the JSON sends "" rather than null;
			// PassKey, Zip and Token come from AppConstants, not from the contract.
			ItemsCouponsDataContract dataContract = new ItemsCouponsDataContract {
				ExtraFilter = contract.ExtraFilter ?? "",
				TeamId = contract.TeamId ?? "",
				BrandName = contract.BrandName ?? "",
				PassKey = AppConstants.PassKey,
				Zip = AppConstants.ZipCode ?? "",
				Token = AppConstants.token256 ?? "",
				Itemcode = contract.Itemcode ?? "",
				IfWeight = contract.IfWeight ?? "",
				ItemDescr = contract.ItemDescr ?? ""
			};


			var result = await LorvitixWebClient.Client.ExecPostCallJson(
				$"{AppConstants.EshopCtrl}SearchAllItemsForBrandsV2",
				Singleton<JSonHandler>.Instance.Serialize(dataContract)
			);

			var filters = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<FiltersDataContract>>(result);

			if (filters != null && filters.Count > 0) {
				// Only the first row's IfOkFromService flag decides whether any list is rebuilt.
				if (filters[0].IfOkFromService == true && filters.Count > 0) {

					// ExtraFilters must start empty because the loop below appends to it before it
					// is replaced by a sorted copy.
					bin.AllFilters.Clear();
					bin.NewFilters.TeamsFilters.Clear();
					bin.NewFilters.BrandsFilters.Clear();
					bin.NewFilters.ExtraFilters.Clear();
					foreach (var filter in filters) {
						bin.AllFilters.Add(new NewFilterViewModel {
							BrandNameDescr = filter.BrandNameDescr,
							TeamId = filter.TeamId,
							TeamDesc = filter.TeamDesc,
							IsVegan = filter.IsVegan ?? false,
							IsBio = filter.isbio ?? false,
							IsGlutenFree = filter.isGlutenFree ?? false,
							IsLowPriceFromSupplier = filter.IsLowPriceFromSupplier ?? false,
							IsEthnic = filter.isEthnic ?? false,
							IfNewItem = filter.IfNewItem ?? false,
							LactoseFree = filter.LactoseFree ?? false,
							IfTv = filter.IfTv ?? false,
							IfFil = filter.IfFil ?? false,
							AllBrandsCount=filter.AllBrandsCount??0,
							AllTeamsCount=filter.AllTeamsCount??0,
							CounterItems = filter.CounterItems ?? 0,
							IsActive=filter.IsActive ?? false,
						});
					}

					// Rows are grouped by brand name and CounterItems is the number of rows in the
					// group, not a sum: three rows for brand "A" give one entry with count 3.
					// Brands keep first-appearance order.
					bin.NewFilters.BrandsFilters = filters
	.Where(x => !string.IsNullOrWhiteSpace(x.BrandNameDescr))
	.GroupBy(x => x.BrandNameDescr)
	.Select(g => new NewFilterViewModel {
		NameDescr = g.Key,
		BrandNameDescr = g.Key,
		CounterItems = g.Count(),
		AllBrandsCount=g.First().AllBrandsCount??0,
		IsActive=g.Key == selectedBrand,
	})
	.ToObservableCollection();
					// Rows are grouped by the TeamId and TeamDesc pair, so one id with two
					// descriptions gives two entries. The result is sorted by description.
					bin.NewFilters.TeamsFilters = filters
.Where(x => !string.IsNullOrWhiteSpace(x.TeamId))
.GroupBy(x => new { x.TeamId, x.TeamDesc })
.Select(g => new NewFilterViewModel {
	NameDescr = g.Key.TeamDesc,
	TeamId = g.Key.TeamId,
	TeamDesc = g.Key.TeamDesc,
	CounterItems = g.Count(),
	AllTeamsCount = g.First().AllTeamsCount ?? 0,
	IsActive=g.Key.TeamId == selectedTeam,
})
.OrderBy(x => x.NameDescr)
.ToObservableCollection();

					// Predicate takes dynamic, so each lambda's property is resolved at run time
					// on the row. Id is the view-model property name and is what selectedExtra is
					// compared against.
					var extraFilters = new (string Name, string Id, Func<dynamic, bool?> Predicate, Action<NewFilterViewModel> Mapper)[]
							{
									("Vegan", nameof(NewFilterViewModel.IsVegan), x => x.IsVegan, (vm) => vm.IsVegan = true),
									("Βιολογικά", nameof(NewFilterViewModel.IsBio), x => x.isbio, (vm) => vm.IsBio = true),
									("Χωρίς Γλουτένη", nameof(NewFilterViewModel.IsGlutenFree),x => x.isGlutenFree, (vm) => vm.IsGlutenFree = true),
									("Χωρίς Λακτώζη", nameof(NewFilterViewModel.LactoseFree),x => x.LactoseFree, (vm) => vm.LactoseFree = true),
									("Μείωση Τιμής", nameof(NewFilterViewModel.IsLowPriceFromSupplier),x => x.IsLowPriceFromSupplier, (vm) => vm.IsLowPriceFromSupplier = true),
									("Νέα", nameof(NewFilterViewModel.IfNewItem),x => x.IfNewItem, (vm) => vm.IfNewItem = true),
									("Προσφορές Εβδομάδας", nameof(NewFilterViewModel.IfTv),x => x.IfTv, (vm) => vm.IfTv = true),
									("Προσφορές Φυλλαδίου", nameof(NewFilterViewModel.IfFil), x => x.IfFil, (vm) => vm.IfFil = true),
									("Διεθνή", nameof(NewFilterViewModel.IsEthnic), x => x.isEthnic, (vm) => vm.IsEthnic = true)
							};

					foreach (var filter in extraFilters)
					{
						// A null flag counts as false, and an attribute with no matching rows gets
						// no entry.
						var count = filters.Count(x => filter.Predicate(x) ?? false);

						if (count > 0)
						{
							var vm = new NewFilterViewModel
							{
								NameDescr = filter.Name,
								ExtraFilterType = filter.Id,
								BrandNameDescr = filter.Name,
								IsActive = filter.Id == selectedExtra,
								CounterItems = count,
							};

							filter.Mapper(vm);
							bin.NewFilters.ExtraFilters.Add(vm);
						}
					}
					bin.NewFilters.ExtraFilters = bin.NewFilters.ExtraFilters.OrderBy(x => x.NameDescr).ToObservableCollection();

					// Each row allows 52 units, capped at 355: 5 brands give 260, and 8 give 416,
					// which is capped to 355.
					if (ExpanderBrandsGrid != null)
						ExpanderBrandsGrid.MaximumHeightRequest = Math.Min(((bin.NewFilters.BrandsFilters.Count * 52)), 355);
					if (ExpanderTeamsGrid != null)
						ExpanderTeamsGrid.MaximumHeightRequest = Math.Min(((bin.NewFilters.TeamsFilters.Count * 52)), 355);
					if (ExpanderExtrasGrid != null)
						ExpanderExtrasGrid.MaximumHeightRequest = Math.Min(((bin.NewFilters.ExtraFilters.Count * 52)), 355);
				}
			}
			// Reached on every path that does not throw, whether or not the lists were rebuilt.
			await Task.Delay(125);
			_isUpdatingFilters = false;
			bin.IsBusy = false;
			return true;
		}
		catch (Exception ex) {
			// Only IsBusy is reset here; _isUpdatingFilters keeps its value.
			AppConstants._firebaseCrashlyticsService.Log(ex);
			bin.IsBusy = false;
			return false;
		}
	}


}
