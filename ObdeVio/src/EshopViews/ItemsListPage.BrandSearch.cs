/*
 * Fetches the filter options for a brand search and turns them into the three filter groups the
 * page binds to: brands, teams and extra product traits. One server call returns a list of
 * FiltersDataContract rows. Each row is copied into bin.AllFilters, and then the same rows are
 * grouped by brand, grouped by team and counted per trait flag. Success sets bin.FiltersEnabled to
 * true, and an empty or rejected answer sets it to false. An exception is logged and only clears
 * bin.IsBusy.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Core.Extensions;

using ObdeVio.Services;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.ViewModels;
using DevExpress.Maui.Core;
using ObdeVio.Views;
using DevExpress.Maui.Controls;


namespace ObdeVio.EshopViews
{
    public partial class ItemsListPage : ContentPage
    {
        /// <summary>
        /// Returns true only when the answer is non-null, non-empty and its first row has
        /// IfOkFromService set.
        /// </summary>
        private async Task<bool> SearchAllItemsForBrandsV2(ItemsCouponsDataContract contract)
        {

			try
			{

				// Builds a fresh request instead of forwarding the caller's contract. Null text
				// fields become empty strings, and PassKey, Zip and Token come from AppConstants
				// instead of the argument.
				var ListContract = new ItemsCouponsDataContract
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

				var client = LorvitixWebClient.Client;

				var strDic = await client.ExecPostCallJson(AppConstants.EshopCtrl + "" + "SearchAllItemsForBrandsV2", Singleton<JSonHandler>.Instance.Serialize(ListContract));

				// A null answer is handled by the check below rather than throwing.
				var strResultData = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<FiltersDataContract>>(strDic);
                if (strResultData != null && strResultData.Count > 0)
                {
                    if (strResultData[0].IfOkFromService == true && strResultData.Count > 0)
                    {
                        // AllFilters is cleared only on this success path, so a failed search
                        // leaves the previous entries in place.
                        bin.AllFilters.Clear();
                        foreach (var f in strResultData)
                        {
                            // Null trait flags become false and null counts become 0, one entry
                            // per returned row.
                            bin.AllFilters.Add(new NewFilterViewModel
                            {
                                BrandNameDescr = f.BrandNameDescr,
                                TeamId = f.TeamId,
                                TeamDesc = f.TeamDesc,
                                IsVegan = f.IsVegan == true,
                                IsBio = f.isbio == true,
                                IsGlutenFree = f.isGlutenFree == true,
                                IsLowPriceFromSupplier = f.IsLowPriceFromSupplier == true,
                                IsEthnic = f.isEthnic == true,
                                IfNewItem = f.IfNewItem == true,
                                LactoseFree = f.LactoseFree == true,
                                IfTv = f.IfTv == true,
                                IfFil = f.IfFil == true,
                                AllBrandsCount = f.AllBrandsCount ?? 0,
                                AllTeamsCount = f.AllTeamsCount ?? 0,
                                CounterItems = f.CounterItems ?? 0,
                                IsActive = f.IsActive == true
                            });
                        }

                        // -------------------------
                        // BRAND FILTERS
                        // -------------------------
                        var brandFilters = strResultData
                            .Where(x => !string.IsNullOrWhiteSpace(x.BrandNameDescr))
                            .GroupBy(x => x.BrandNameDescr)
                            .Select(g => new NewFilterViewModel
                            {
                                NameDescr = g.Key,
                                BrandNameDescr = g.Key,
                                CounterItems = g.Count(),
                                AllBrandsCount = g.First().AllBrandsCount ?? 0
                            })
                            .ToObservableCollection();

                        // -------------------------
                        // TEAM FILTERS
                        // -------------------------
                        var teamFilters = strResultData
                            .Where(x => !string.IsNullOrWhiteSpace(x.TeamId))
                            .GroupBy(x => new { x.TeamId, x.TeamDesc })
                            .Select(g => new NewFilterViewModel
                            {
                                NameDescr = g.Key.TeamDesc,
                                TeamId = g.Key.TeamId,
                                TeamDesc = g.Key.TeamDesc,
                                CounterItems = g.Count(),
                                AllTeamsCount = g.First().AllTeamsCount ?? 0
                            })
                            .OrderBy(x => x.NameDescr)
                            .ToObservableCollection();

                        // Each entry pairs a display name and filter type with a reader for one
                        // flag of a row and an action that sets the matching flag on the new view
                        // model. The reader binds the property by name at run time through
                        // dynamic. A property name that is absent from the row type therefore
                        // fails only when the lambda runs, and ends in the catch below.
                        var filterDefinitions = new List<(string NameDescr, string ExtraFilterType, System.Func<object, bool?> Selector, System.Action<NewFilterViewModel> Apply)>
                        {
                            ("Vegan", "IsVegan", x => (x as dynamic).IsVegan, vm => vm.IsVegan = true),
                            ("Βιολογικά", "IsBio", x => (x as dynamic).isbio, vm => vm.IsBio = true),
                            ("Χωρίς Γλουτένη", "IsGlutenFree", x => (x as dynamic).isGlutenFree, vm => vm.IsGlutenFree = true),
                            ("Χωρίς Λακτώζη", "LactoseFree", x => (x as dynamic).LactoseFree, vm => vm.LactoseFree = true),
                            ("Μείωση Τιμής", "IsLowPriceFromSupplier", x => (x as dynamic).IsLowPriceFromSupplier, vm => vm.IsLowPriceFromSupplier = true),
                            ("Νέα", "IfNewItem", x => (x as dynamic).IfNewItem, vm => vm.IfNewItem = true),
                            ("Προσφορές Εβδομάδας", "IfTv", x => (x as dynamic).IfTv, vm => vm.IfTv = true),
                            ("Προσφορές Φυλλαδίου", "IfFil", x => (x as dynamic).IfFil, vm => vm.IfFil = true),
                            ("Διεθνή", "IsEthnic", x => (x as dynamic).isEthnic, vm => vm.IsEthnic = true)
                        };

                        var extraFiltersList = new ObservableCollection<NewFilterViewModel>();

                        foreach (var filter in filterDefinitions)
                        {
                            // Counts rows whose flag is true; false and null both count as not
                            // set. For example, 3 of 10 rows with isbio true give a "Βιολογικά"
                            // entry with CounterItems 3.
                            var count = strResultData.Count(x => filter.Selector(x) == true);
                            // Traits that no row carries get no entry at all.
                            if (count > 0)
                            {
                                // The display name is also stored as BrandNameDescr.
                                var vm = new NewFilterViewModel
                                {
                                    NameDescr = filter.NameDescr,
                                    ExtraFilterType = filter.ExtraFilterType,
                                    BrandNameDescr=filter.NameDescr,
                                    CounterItems = count
                                };
                                filter.Apply(vm);
                                extraFiltersList.Add(vm);
                            }
                        }

                        // -------------------------
                        // ASSIGN TO YOUR BINDING SOURCE
                        // -------------------------


                        bin.NewFilters.BrandsFilters = brandFilters;
                        // Extra filters are sorted by display name. The brand filters assigned
                        // just above keep the order in which each brand first appears, since
                        // GroupBy preserves that order. Blank brand names were skipped, and
                        // AllBrandsCount comes from each brand's first row.
                        bin.NewFilters.ExtraFilters = extraFiltersList.OrderBy(x => x.NameDescr).ToObservableCollection();
                        // Team filters were grouped on the TeamId and TeamDesc pair, so one TeamId
                        // with two descriptions yields two entries. Rows with a blank TeamId were
                        // skipped, and the result is sorted by description.
                        bin.NewFilters.TeamsFilters = teamFilters;

                        bin.FiltersEnabled = true;

                        return true;
                    }
                }
                // Reached for a null or empty answer, or when the first row lacks IfOkFromService.
                bin.FiltersEnabled = false;
                return false;
            }
                catch (Exception ex)
			{
                // On an exception, FiltersEnabled and all filter collections stay as they were;
                // only the busy state is cleared.
                AppConstants._firebaseCrashlyticsService.Log(ex);
                bin.IsBusy=false;
                return false;
            }
		}
    }

}
