/*
 * Builds the brand, team and extra-attribute filter lists for the items page from one server call.
 * GetFiltersBrandsV2 copies the caller's contract into a new request with the app's pass key, zip
 * code and token, posts it as JSON, and reads back a list of filter rows. If the first row reports
 * success, it refills bin.AllFilters, replaces the three collections on bin.NewFilters and enables
 * filters. A null, empty or unsuccessful reply disables filters, while an exception is logged and
 * only clears the busy flag.
 */
using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui.Controls;
using ObdeVio.Data;
using ObdeVio.Services;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.ViewModels;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui;
using Microsoft.Maui.Layouts;

namespace ObdeVio.EshopViews
{
    public partial class ItemsListPage : ContentPage
    {
        #region FILTERS

        /// <summary>
        /// Returns true only when the reply has at least one row and its first row has
        /// IfOkFromService equal to true; callers can use the result to decide whether to show
        /// filters.
        /// </summary>
        private async Task<bool> GetFiltersBrandsV2(ItemsCouponsDataContract contract)
        {
            try
            {
                // The request is rebuilt rather than sent as given so that null strings go out as
                // empty strings; PassKey is copied as is.
                var incoming = new ItemsCouponsDataContract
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

                // The endpoint path is AppConstants.EshopCtrl with the action name appended, and
                // the body is the serialized request.
                var jsonResult = await LorvitixWebClient.Client.ExecPostCallJson(
                    AppConstants.EshopCtrl + "GetPromoSubLevelsNBrandsNew",
                    Singleton<JSonHandler>.Instance.Serialize(incoming));

                var filtersData = Singleton<JSonHandler>.Instance
                    .Deserialize<System.Collections.ObjectModel.ObservableCollection<FiltersDataContract>>(jsonResult);

                // With a null result, Count is null and the comparison is false, so control falls
                // through to disabling filters.
                if (filtersData?.Count > 0)
                {
                    // Success is judged from the first row alone; the other rows are not checked
                    // for the flag.
                    if (filtersData[0].IfOkFromService == true && filtersData.Count > 0)
                    {
                        // Cleared before refilling so repeated calls replace the previous rows
                        // instead of adding to them.
                        bin.AllFilters.Clear();

                        // Δημιουργία AllFilters για κάθε FiltersDataContract
                        foreach (var item in filtersData)
                        {
                            // One view model per returned row, with null flags read as false and
                            // null counts as 0.
                            bin.AllFilters.Add(new NewFilterViewModel
                            {
                                BrandNameDescr = item.BrandNameDescr,
                                TeamId = item.TeamId,
                                TeamDesc = item.TeamDesc,
                                IsVegan = item.IsVegan ?? false,
                                IsBio = item.isbio ?? false,
                                IsGlutenFree = item.isGlutenFree ?? false,
                                IsLowPriceFromSupplier = item.IsLowPriceFromSupplier ?? false,
                                IsEthnic = item.isEthnic ?? false,
                                IfNewItem = item.IfNewItem ?? false,
                                LactoseFree = item.LactoseFree ?? false,
                                IfTv = item.IfTv ?? false,
                                IfFil = item.IfFil ?? false,
                                AllBrandsCount = item.AllBrandsCount ?? 0,
                                AllTeamsCount = item.AllTeamsCount ?? 0,
                                CounterItems = item.CounterItems ?? 0,
                                IsActive = item.IsActive ?? false
                            });
                        }

                        // BrandsFilters — φίλτρα μάρκας (BrandNameDescr)
                        var filterBrands = new ObservableCollection<NewFilterViewModel>(
                            filtersData
                                .Where(x => !string.IsNullOrWhiteSpace(x.BrandNameDescr))
                                .GroupBy(x => x.BrandNameDescr)
                                .Select(g => new NewFilterViewModel
                                {
                                    NameDescr = g.Key,
                                    BrandNameDescr = g.Key,
                                    CounterItems = g.Count(),
                                    AllBrandsCount = g.First().AllBrandsCount ?? 0
                                })
                        );


                        // TeamsFilters — φίλτρα ομάδας (TeamId/TeamDesc)
                        var filterTeams = new ObservableCollection<NewFilterViewModel>(
                            filtersData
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
                        );


                        // Ορισμός επιπλέον προαιρετικών φίλτρων
                        var optionalExtraFilters = new List<(string Title, string ExtraFilterType, Func<dynamic, bool?> Predicate, Action<NewFilterViewModel> Apply)>
                    {
                        ("Vegan", "IsVegan", x => x.IsVegan, vm => vm.IsVegan = true),
                        ("Βιολογικά", "IsBio", x => x.isbio, vm => vm.IsBio = true),
                        ("Χωρίς Γλουτένη", "IsGlutenFree", x => x.isGlutenFree, vm => vm.IsGlutenFree = true),
                        ("Χωρίς Λακτώζη", "LactoseFree", x => x.LactoseFree, vm => vm.LactoseFree = true),
                        ("Μείωση Τιμής", "IsLowPriceFromSupplier", x => x.IsLowPriceFromSupplier, vm => vm.IsLowPriceFromSupplier = true),
                        ("Νέα", "IfNewItem", x => x.IfNewItem, vm => vm.IfNewItem = true),
                        ("Προσφορές Εβδομάδας", "IfTv", x => x.IfTv, vm => vm.IfTv = true),
                        ("Προσφορές Φυλλαδίου", "IfFil", x => x.IfFil, vm => vm.IfFil = true),
                        ("Διεθνή", "IsEthnic", x => x.isEthnic, vm => vm.IsEthnic = true)
                    };

                        // Μορφοποίηση φίλτρων που εφαρμόζονται
                        var filteredExtras = new ObservableCollection<NewFilterViewModel>();

                        // Each extra attribute is counted over all returned rows, not over
                        // distinct brands or teams.
                        foreach (var filter in optionalExtraFilters)
                        {
                            // The predicate reads the flag through dynamic, and comparing with
                            // true treats null and false alike; rows with IsVegan true, null and
                            // false give a count of 1.
                            var count = filtersData.Count(x => filter.Predicate(x) == true);
                            // Attributes with no matching rows get no entry, so the extra list can
                            // be empty.
                            if (count > 0)
                            {
                                var vm = new NewFilterViewModel
                                {
                                    NameDescr = filter.Title,
                                    ExtraFilterType = filter.ExtraFilterType,
                                    BrandNameDescr = filter.Title,
                                    CounterItems = count
                                };

                                // Apply sets the view model's own flag for that attribute,
                                // alongside ExtraFilterType, which holds the property name.
                                filter.Apply(vm);
                                filteredExtras.Add(vm);
                            }
                        }

                        // Ενημέρωση των δεδομένων στο bin
                        bin.NewFilters.BrandsFilters = filterBrands;
                        // Brands keep the order in which each brand first appears, because GroupBy
                        // preserves first-key order; each count is the number of rows for that
                        // brand. Teams are grouped on TeamId and TeamDesc together and sorted by
                        // description, and extras are sorted by title.
                        bin.NewFilters.ExtraFilters = new ObservableCollection<NewFilterViewModel>(filteredExtras.OrderBy(x => x.NameDescr));
                        bin.NewFilters.TeamsFilters = filterTeams;

                        // The flag is set only after all three collections have been replaced.
                        bin.FiltersEnabled = true;
                        return true;
                    }
                }

                // Reached for a null, empty or unsuccessful reply; the existing collections are
                // left as they were.
                bin.FiltersEnabled = false;
                return false;
            }
            catch (Exception ex)
            {
                // An exception skips the FiltersEnabled update, so it keeps its earlier value.
                AppConstants._firebaseCrashlyticsService.Log(ex);
                // Clears the busy flag so the page is not left showing as busy after a failed
                // call.
                bin.IsBusy = false;
                return false;
            }
        }
        #endregion
    }
}
