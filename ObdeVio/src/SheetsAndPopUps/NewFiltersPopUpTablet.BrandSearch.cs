
/*
 * Rebuilds the same brand, team and extra lists as GetFiltersBrandsV2, but from the
 * "SearchAllItemsForBrandsV2" eshop call. The filter handlers use this method when the popup
 * serves a search. The request, acceptance test, grouping, extra-attribute table, sorting and
 * height caps follow the same steps. Nullable flags are converted with "== true" tests instead of
 * GetValueOrDefault, and the extra-attribute matches take object and cast to dynamic. It returns
 * false only when an exception is caught and logged.
 */
using CommunityToolkit.Maui.Core.Extensions;

using System.Collections.ObjectModel;
using System.Linq;
using DeviceInfo = Microsoft.Maui.Devices.DeviceInfo;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Mopups.Pages;
using Mopups.Services;
using Mopups.Interfaces;

namespace ObdeVio.SheetsAndPopUps;

public partial class NewFiltersPopUpTablet : PopupPage
{
    /// <summary>
    /// The selected brand and team arrive as arguments, while the extra selection used for IsActive
    /// is read from the _selectedExtra field.
    /// </summary>
    private async Task<bool> SearchAllItemsForBrandsV2(ItemsCouponsDataContract contract, string selectedBrand = null, string selectedTeam = null, string selectedExtra = null)
    {
        try
        {
            // Nulls in the caller's contract are replaced with empty strings before serialization;
            // the caller's contract itself is not changed.
            var _locobj = new ItemsCouponsDataContract()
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

            // A network failure or bad JSON throws into the catch, leaving the current lists
            // untouched.
            string json = await ObdeVio.Data.LorvitixWebClient.Client.ExecPostCallJson(
                AppConstants.EshopCtrl + "SearchAllItemsForBrandsV2", Singleton<JSonHandler>.Instance.Serialize(_locobj));
            var filters = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<FiltersDataContract>>(json);

            if (filters != null && filters.Count > 0)
            {
                // Acceptance depends only on the first row's IfOkFromService being true; a null
                // flag rejects the response, and nothing is cleared.
                if (filters != null && filters.Count > 0 && filters[0].IfOkFromService == true)
                {
                    // All four collections are emptied before refilling, so the previous entries
                    // do not mix with the new ones.
                    bin.AllFilters.Clear();
                    bin.NewFilters.TeamsFilters.Clear();
                    bin.NewFilters.BrandsFilters.Clear();
                    bin.NewFilters.ExtraFilters.Clear();
                    foreach (var item in filters)
                    {
                        // Each "== true ? true : false" maps null to false, the same as
                        // GetValueOrDefault. IsActive is true only when the service sent true.
                        bin.AllFilters.Add
                        (
                            new NewFilterViewModel()
                            {
                                BrandNameDescr = item.BrandNameDescr,
                                TeamId = item.TeamId,
                                TeamDesc = item.TeamDesc,
                                IsVegan = item.IsVegan == true ? true : false,
                                IsBio = item.isbio == true ? true : false,
                                IsGlutenFree = item.isGlutenFree == true ? true : false,
                                IsLowPriceFromSupplier = item.IsLowPriceFromSupplier == true ? true : false,
                                IsEthnic = item.isEthnic == true ? true : false,
                                IfNewItem = item.IfNewItem == true ? true : false,
                                LactoseFree = item.LactoseFree == true ? true : false,
                                IfTv = item.IfTv == true ? true : false,
                                IfFil = item.IfFil == true ? true : false,
                                AllBrandsCount = item.AllBrandsCount.GetValueOrDefault(),
                                AllTeamsCount = item.AllTeamsCount.GetValueOrDefault(),
                                CounterItems = item.CounterItems.GetValueOrDefault(),
                                IsActive = item.IsActive == true ? item.IsActive.GetValueOrDefault() : false
                            }
                        );


                    }
                    // One entry is made per distinct non-blank brand. Its counter is the number of
                    // rows for that brand, for example 4 rows of one brand give CounterItems 4. It
                    // is active only on an exact match with selectedBrand.
                    bin.NewFilters.BrandsFilters = filters.Where(x => !string.IsNullOrWhiteSpace(x.BrandNameDescr))
                        .GroupBy(x => x.BrandNameDescr)
                        .Select(g => new NewFilterViewModel()
                        {
                            NameDescr = g.Key,
                            BrandNameDescr = g.Key,
                            CounterItems = g.Count(),
                            AllBrandsCount = g.First().AllBrandsCount.GetValueOrDefault(),
                            IsActive = g.Key == selectedBrand ? true : false
                        })
                        .ToObservableCollection();
                    // Teams are grouped on the id and description together and then sorted by
                    // description, so equal ids with different descriptions stay separate entries.
                    bin.NewFilters.TeamsFilters = filters.Where(x => !string.IsNullOrWhiteSpace(x.TeamId))
                        .GroupBy(x => new { x.TeamId, x.TeamDesc })
                        .Select(g => new NewFilterViewModel()
                        {
                            NameDescr = g.Key.TeamDesc,
                            TeamId = g.Key.TeamId,
                            TeamDesc = g.Key.TeamDesc,
                            CounterItems = g.Count(),
                            AllTeamsCount = g.First().AllTeamsCount.GetValueOrDefault(),
                            IsActive = g.Key.TeamId == selectedTeam ? true : false
                        }).OrderBy(x => x.NameDescr).ToObservableCollection();

                    // The label, the type key stored in ExtraFilterType, the row predicate and the
                    // flag setter for each of the nine attributes. The predicates receive
                    // FiltersDataContract rows as object and read their flags by name at run time.
                    var filterDefinitions = new List<(
    string Name,
    string Value,
    Func<object, bool?> Predicate,
    Action<NewFilterViewModel> Configure
)>
{
    ("Vegan", "IsVegan",
        x => ((dynamic)x).IsVegan,
        vm => vm.IsVegan = true
    ),
    ("Βιολογικά", "IsBio",
        x => ((dynamic)x).isbio,
        vm => vm.IsBio = true
    ),
    ("Χωρίς Γλουτένη", "IsGlutenFree",
        x => ((dynamic)x).isGlutenFree,
        vm => vm.IsGlutenFree = true
    ),
    ("Χωρίς Λακτώζη", "LactoseFree",
        x => ((dynamic)x).LactoseFree,
        vm => vm.LactoseFree = true
    ),
    ("Μείωση Τιμής", "IsLowPriceFromSupplier",
        x => ((dynamic)x).IsLowPriceFromSupplier,
        vm => vm.IsLowPriceFromSupplier = true
    ),
    ("Νέα", "IfNewItem",
        x => ((dynamic)x).IfNewItem,
        vm => vm.IfNewItem = true
    ),
    ("Προσφορές Εβδομάδας", "IfTv",
        x => ((dynamic)x).IfTv,
        vm => vm.IfTv = true
    ),
    ("Προσφορές Φυλλαδίου", "IfFil",
        x => ((dynamic)x).IfFil,
        vm => vm.IfFil = true
    ),
    ("Διεθνή", "IsEthnic",
        x => ((dynamic)x).isEthnic,
        vm => vm.IsEthnic = true
    )
};


                    foreach (var filter in filterDefinitions)
                    {
                        // Counts rows whose flag is exactly true; an attribute with no true row
                        // gets no entry at all.
                        var count = filters.Count(x => filter.Predicate(x) == true);

                        if (count > 0)
                        {
                            var vm = new NewFilterViewModel
                            {
                                NameDescr = filter.Name,
                                ExtraFilterType = filter.Value,
                                BrandNameDescr = filter.Name,
                                IsActive = filter.Value == _selectedExtra,
                                CounterItems = count
                            };

                            // Marks the entry's own attribute flag alongside the ExtraFilterType
                            // key.
                            filter.Configure(vm);
                            bin.NewFilters.ExtraFilters.Add(vm);
                        }
                    }

                    // Sorting by label produces a new collection that replaces the one filled by
                    // the loop.
                    bin.NewFilters.ExtraFilters = bin.NewFilters.ExtraFilters.OrderBy(x => x.NameDescr).ToObservableCollection();

                    // Each section gets 52 units per entry, capped at 355; for example, 5 teams
                    // give 260.
                    var gridBrands = ExpanderBrandsGrid;
                    if (gridBrands != null)
                    {
                        gridBrands.MaximumHeightRequest = Math.Min(bin.NewFilters.BrandsFilters.Count * 52, 355);
                    }
                    var gridTeams = ExpanderTeamsGrid;
                    if (gridTeams != null)
                    {
                        gridTeams.MaximumHeightRequest = Math.Min(bin.NewFilters.TeamsFilters.Count * 52, 355);
                    }
                    var gridExtras = ExpanderExtrasGrid;
                    if (gridExtras != null)
                    {
                        gridExtras.MaximumHeightRequest = Math.Min(bin.NewFilters.ExtraFilters.Count * 52, 355);
                    }
                }
            }
            // The 125 ms pause comes before the update flag and busy state are cleared.
            await Task.Delay(125);
            _isUpdatingFilters = false;
            bin.IsBusy = false;
            return true;
        }
        catch (Exception ex)
        {
            // The exception is logged, and busy is cleared so the popup leaves its loading state;
            // returning false makes callers skip the recount.
            AppConstants._firebaseCrashlyticsService.Log(ex);
            bin.IsBusy = false;
            return false;
        }
    }
}
