/*
 * Fetches brand, team and attribute filter rows from the eshop service for the current item or
 * coupon context, and rebuilds the popup's filter lists from the reply. The incoming contract is
 * copied with null fields turned into empty strings, and the app pass key, zip and token are
 * added. The copy is posted as JSON, and the reply is read as a list of FiltersDataContract. If
 * the first row reports success, AllFilters is refilled and the rows are grouped into brand, team
 * and attribute lists, with the selected entries marked active. The expander grid heights are then
 * capped. _isUpdatingFilters and bin.IsBusy stay set while this runs, and the method returns false
 * only when an exception is caught and logged.
 */
using CommunityToolkit.Maui.Core.Extensions;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using System.Collections.ObjectModel;
using ZXing;

namespace ObdeVio.SheetsAndPopUps;

public partial class NewFiltersPopUp
{
	/// <summary>
	/// selectedBrand and selectedTeam decide which grouped brand and team entries get IsActive set,
	/// while contract carries the current filter values sent to the service.
	/// </summary>
	private async Task<bool> GetFiltersBrandsV2(ItemsCouponsDataContract contract, string selectedBrand = null, string selectedTeam = null, string selectedExtra = null)
	{
		try
		{
			// Set before the first await, so code checking _isUpdatingFilters sees the rebuild as
			// in progress while the request is pending.
			_isUpdatingFilters = true;
			bin.IsBusy = true;
			var filterContract = new ItemsCouponsDataContract
			{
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
			
			var result = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetPromoSubLevelsNBrandsNew"
				, Singleton<JSonHandler>.Instance.Serialize(filterContract));
			
			var newFilter = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<FiltersDataContract>>(result);
			
			if (newFilter != null && newFilter.Count > 0)
			{
				// Only the first row's IfOkFromService is checked; if it is not true, the current
				// lists are kept and the method still returns true.
				if (newFilter[0].IfOkFromService == true && newFilter.Count > 0)
				{
					bin.AllFilters.Clear();
					bin.NewFilters.TeamsFilters.Clear();
					bin.NewFilters.BrandsFilters.Clear();
					bin.NewFilters.ExtraFilters.Clear();

					foreach (var filters in newFilter)
					{
						var filter = new NewFilterViewModel
						{
							BrandNameDescr = filters.BrandNameDescr,
							TeamId = filters.TeamId,
							TeamDesc = filters.TeamDesc,
							IsVegan = filters.IsVegan == true,
							IsBio = filters.isbio == true,
							IsGlutenFree = filters.isGlutenFree == true,
							IsLowPriceFromSupplier = filters.IsLowPriceFromSupplier == true,
							IsEthnic = filters.isEthnic == true,
							IfNewItem = filters.IfNewItem == true,
							LactoseFree = filters.LactoseFree == true,
							IfTv = filters.IfTv == true,
							IfFil = filters.IfFil == true,
							AllBrandsCount = filters.AllBrandsCount ?? 0,
							AllTeamsCount = filters.AllTeamsCount ?? 0,
							CounterItems = filters.CounterItems ?? 0,
							IsActive = filters.IsActive ?? false
						};

						bin.AllFilters.Add(filter);
					}

					// Rows are grouped by brand name, so two rows for one brand give one entry
					// with CounterItems 2, and AllBrandsCount comes from the group's first row;
					// blank names are dropped.
					bin.NewFilters.BrandsFilters = newFilter.Where(x => !string.IsNullOrWhiteSpace(x.BrandNameDescr))
						.GroupBy(x => x.BrandNameDescr)
						.Select(g => new NewFilterViewModel
						{
							NameDescr = g.Key,
							BrandNameDescr = g.Key,
							CounterItems = g.Count(),
							AllBrandsCount = g.First().AllBrandsCount ?? 0,
							IsActive = g.Key == selectedBrand,
						})
						.ToObservableCollection();

					// The key is the TeamId and TeamDesc pair, so one id with two descriptions
					// yields two entries; the result is sorted by description.
					bin.NewFilters.TeamsFilters = newFilter.Where(x => !string.IsNullOrWhiteSpace(x.TeamId))
						.GroupBy(x => new { x.TeamId, x.TeamDesc })
						.Select(g => new NewFilterViewModel
						{
							NameDescr = g.Key.TeamDesc,
							TeamId = g.Key.TeamId,
							TeamDesc = g.Key.TeamDesc,
							CounterItems = g.Count(),
							AllTeamsCount = g.First().AllTeamsCount ?? 0,
							IsActive = g.Key.TeamId == selectedTeam,
						})
						.OrderBy(x => x.NameDescr)
						.ToObservableCollection();


					// Each entry pairs a label and type key with a dynamic read of the matching
					// nullable bool on a row, plus a setter that flags the new view model.
					var extraFilters = new List<(string label, string extraFilterType, Func<object, bool?> predicate, Action<NewFilterViewModel> updateAction)>
		{
			("Vegan", "IsVegan", x => ((dynamic)x).IsVegan, vm => vm.IsVegan = true),
			("Βιολογικά", "IsBio", x => ((dynamic)x).isbio, vm => vm.IsBio = true),
			("Χωρίς Γλουτένη", "IsGlutenFree", x => ((dynamic)x).isGlutenFree, vm => vm.IsGlutenFree = true),
			("Χωρίς Λακτώζη", "LactoseFree", x => ((dynamic)x).LactoseFree, vm => vm.LactoseFree = true),
			("Μείωση Τιμής", "IsLowPriceFromSupplier", x => ((dynamic)x).IsLowPriceFromSupplier, vm => vm.IsLowPriceFromSupplier = true),
			("Νέα", "IfNewItem", x => ((dynamic)x).IfNewItem, vm => vm.IfNewItem = true),
			("Προσφορές Εβδομάδας", "IfTv", x => ((dynamic)x).IfTv, vm => vm.IfTv = true),
			("Προσφορές Φυλλαδίου", "IfFil", x => ((dynamic)x).IfFil, vm => vm.IfFil = true),
			("Διεθνή", "IsEthnic", x => ((dynamic)x).isEthnic, vm => vm.IsEthnic = true)
		};

					foreach (var filter in extraFilters)
					{
						// Only rows where the flag is true are counted, so null and false rows are
						// excluded, and an attribute with a count of zero gets no entry.
						int count = newFilter.Count(x => filter.predicate(x) == true);
						if (count > 0)
						{
							var vm = new NewFilterViewModel
							{
								NameDescr = filter.label,
								ExtraFilterType = filter.extraFilterType,
								BrandNameDescr = filter.label,
								IsActive = filter.extraFilterType == _selectedExtra, // match against current
								CounterItems = count
							};
							filter.updateAction(vm);
							bin.NewFilters.ExtraFilters.Add(vm);
						}
					}


					// Sorting by label builds a new collection, which replaces the one filled in
					// the loop above.
					bin.NewFilters.ExtraFilters = bin.NewFilters.ExtraFilters.OrderBy(x => x.NameDescr).ToObservableCollection();

					// Each entry allows 52 units of height, capped at 355, so 5 brands give 260
					// and 7 or more give 355.
					if (ExpanderBrandsGrid != null)
						ExpanderBrandsGrid.MaximumHeightRequest = Math.Min(bin.NewFilters.BrandsFilters.Count * 52, 355);
					if (ExpanderTeamsGrid != null)
						ExpanderTeamsGrid.MaximumHeightRequest = Math.Min(bin.NewFilters.TeamsFilters.Count * 52, 355);
					if (ExpanderExtrasGrid != null)
						ExpanderExtrasGrid.MaximumHeightRequest = Math.Min(bin.NewFilters.ExtraFilters.Count * 52, 355);

				}
			}

			// Keeps _isUpdatingFilters set for 125 ms after the lists are replaced, before both
			// flags are cleared.
			await Task.Delay(125);
			_isUpdatingFilters = false;

			bin.IsBusy = false;

			return true;
		}
		catch (Exception ex)
		{
			// On any exception, the error is logged, the busy indicator is cleared and false is
			// returned.
			AppConstants._firebaseCrashlyticsService.Log(ex);
			bin.IsBusy = false;
			return false;
		}
	}
}
