/*
 * Fetches the filter choices for the tablet filter popup from the eshop call
 * "GetPromoSubLevelsNBrandsNew" and rebuilds the popup's brand, team and extra-attribute lists
 * from the rows it returns. The request is built from the passed contract plus app-wide
 * credentials. The response rows are copied one by one into bin.AllFilters, then grouped by brand
 * and by team, and each group's row count becomes its counter. Extra filters come from a fixed
 * table of nine boolean attributes, and each attribute with at least one true row becomes an
 * entry. Selection marks come from selectedBrand, selectedTeam and the _selectedExtra field, and
 * each section's expander height is capped by its list size.
 */
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Extensions;
using DevExpress.Maui.CollectionView;
using ObdeVio.Data;
using ObdeVio.DataContractsEshop;
using ObdeVio.ViewModels;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics.Platform;
using Mopups.Pages;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using ObdeVio.DataContracts;
using Microsoft.Maui.Layouts;
using System.Runtime.Intrinsics.Arm;
using CollectionView = Microsoft.Maui.Controls.CollectionView;
using Grid = Microsoft.Maui.Controls.Grid;
using Image = Microsoft.Maui.Controls.Image;
using ObdeVio.Services;
using Microsoft.Extensions.Logging;
using static ObdeVio.SheetsAndPopUps.NewFiltersPopUpTablet;


namespace ObdeVio.SheetsAndPopUps;

public partial class NewFiltersPopUpTablet : PopupPage
{

    /// <summary>
    /// Returns true when no exception occurs, even if the response was null, empty or rejected; in
    /// those cases the lists already on screen are left as they were. Returns false only from the
    /// catch, and callers then skip recounting CountOfFiltersSelected.
    /// </summary>
    private async Task<bool> GetFiltersBrandsV2(ItemsCouponsDataContract contract, string selectedBrand = null, string selectedTeam = null
        , string selectedExtra = null)
    {


        try

        {
            _isUpdatingFilters = true;

            bin.IsBusy = true;

            // Null contract fields become empty strings, so the serialized request carries ""
            // rather than null for each of them; PassKey is copied as it is.
            ItemsCouponsDataContract parameters = new ItemsCouponsDataContract()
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


            // Any network or deserialization exception from these two calls goes to the catch
            // below, which skips the list rebuild.
            string responseString = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl+ "GetPromoSubLevelsNBrandsNew", Singleton<JSonHandler>.Instance.Serialize(parameters));


                ObservableCollection<FiltersDataContract> itemsTest = Singleton<JSonHandler>.Instance.Deserialize<ObservableCollection<FiltersDataContract>>(responseString);

                if (itemsTest != null && itemsTest.Count > 0)
                {


                    // Only the first row's IfOkFromService decides whether the whole response is
                    // accepted, and a null flag counts as false. The repeated Count > 0 check is
                    // already assured by the outer if.
                    if (itemsTest[0].IfOkFromService.GetValueOrDefault() && itemsTest.Count > 0)
                    {

                        // The lists are cleared only after the response is accepted, so a rejected
                        // call keeps the previous choices visible.
                        bin.AllFilters.Clear();

                        bin.NewFilters.TeamsFilters.Clear();
                        bin.NewFilters.BrandsFilters.Clear();
                        bin.NewFilters.ExtraFilters.Clear();


                        foreach (var item in itemsTest)
                        {

                                // Nullable flags and counts from the service are collapsed to
                                // false and 0 through GetValueOrDefault.
                                bin.AllFilters.Add(new NewFilterViewModel
                                {
                                    BrandNameDescr = item.BrandNameDescr,
                                    TeamId = item.TeamId,
                                    TeamDesc = item.TeamDesc,
                                    IsVegan = item.IsVegan.GetValueOrDefault(),
                                    IsBio = item.isbio.GetValueOrDefault(),
                                    IsGlutenFree = item.isGlutenFree.GetValueOrDefault(),
                                    IsLowPriceFromSupplier= item.IsLowPriceFromSupplier.GetValueOrDefault(),
                                    IsEthnic = item.isEthnic.GetValueOrDefault(),
                                    IfNewItem = item.IfNewItem.GetValueOrDefault(),
                                    LactoseFree = item.LactoseFree.GetValueOrDefault(),
                                    IfTv = item.IfTv.GetValueOrDefault(),
                                    IfFil = item.IfFil.GetValueOrDefault(),
                                    AllBrandsCount = item.AllBrandsCount.GetValueOrDefault(),
                                    AllTeamsCount = item.AllTeamsCount.GetValueOrDefault(),

                                    CounterItems = item.CounterItems.GetValueOrDefault(),
                                    IsActive = item.IsActive.GetValueOrDefault()

                                });

                        }




                        // Rows with a blank brand are dropped. Each distinct brand becomes one
                        // entry whose CounterItems is the number of rows with that brand, not the
                        // sum of their CounterItems, and whose AllBrandsCount is taken from the
                        // group's first row. For example, rows for brands A, A and B give A with 2
                        // and B with 1. IsActive is an exact, case-sensitive match with
                        // selectedBrand, and brands keep the response order.
                        bin.NewFilters.BrandsFilters = itemsTest
               .Where(x => !string.IsNullOrWhiteSpace(x.BrandNameDescr))
              .GroupBy(x => x.BrandNameDescr)
              .Select(g => new NewFilterViewModel
              {
                  NameDescr = g.Key,
                  BrandNameDescr = g.Key,
                  
                  CounterItems = g.Count(),
                  AllBrandsCount = g.First().AllBrandsCount.GetValueOrDefault(),

                  IsActive = g.Key == selectedBrand
              })
              .ToObservableCollection();

                        // The grouping key is the TeamId and TeamDesc pair, so one TeamId sent
                        // with two different descriptions yields two entries. Teams are sorted by
                        // description.
                        bin.NewFilters.TeamsFilters = itemsTest
                   .Where(x => !string.IsNullOrWhiteSpace(x.TeamId))
                  .GroupBy(x => new { x.TeamId, x.TeamDesc })
                  .Select(g => new NewFilterViewModel
                  {
                      NameDescr = g.Key.TeamDesc,
                      TeamId = g.Key.TeamId,
                      TeamDesc = g.Key.TeamDesc,
  
                      CounterItems = g.Count(),
                      AllTeamsCount = g.First().AllTeamsCount.GetValueOrDefault(),

                      IsActive = g.Key.TeamId == selectedTeam
                  })
                  .OrderBy(x => x.NameDescr)
                  .ToObservableCollection();



                       
                        // Each tuple holds the label shown to the user, the type key stored in
                        // ExtraFilterType and compared with _selectedExtra, a match that reads the
                        // row's nullable flag through dynamic binding, and a setter that marks the
                        // same flag on the new entry. Dynamic binding resolves the property name
                        // only when the lambda runs, so a wrong name throws here and ends in the
                        // catch.
                        List<(string Name, string Type, Func<dynamic, bool?> Match, Action<NewFilterViewModel> Set)> filterDefinitions = new()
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

                        foreach (var filter in filterDefinitions)
                        {
                            // Only rows whose flag is exactly true are counted; null and false are
                            // both excluded. For example, 3 of 10 rows with IsVegan true give a
                            // "Vegan" entry with CounterItems 3.
                            int count = itemsTest.Count(x => filter.Match(x) == true);
                            if (count > 0)
                            {
                                var vm = new NewFilterViewModel
                                {
                                    NameDescr = filter.Name,
                                    ExtraFilterType = filter.Type,
                                    BrandNameDescr = filter.Name,
                                    IsActive = filter.Type == _selectedExtra,
                                    CounterItems = count
                                };
                                // Sets the one attribute flag that identifies which attribute this
                                // entry stands for.
                                filter.Set(vm);
                                bin.NewFilters.ExtraFilters.Add(vm);
                            }
                        }

                        // The entries are sorted by label with the default string comparison into
                        // a new collection that replaces the one just filled.
                        bin.NewFilters.ExtraFilters =
                            bin.NewFilters.ExtraFilters.OrderBy(x => x.NameDescr).ToObservableCollection();


                        // Each row gets 52 units, capped at 355. For example, 3 brands give 156,
                        // and 10 brands give 520, which is capped to 355. The null checks cover
                        // grids that have not been built.
                        if (ExpanderBrandsGrid != null)
                            ExpanderBrandsGrid.MaximumHeightRequest =
                                Math.Min(bin.NewFilters.BrandsFilters.Count * 52, 355);
                        if (ExpanderTeamsGrid != null)
                            ExpanderTeamsGrid.MaximumHeightRequest =
                                Math.Min(bin.NewFilters.TeamsFilters.Count * 52, 355);
                        if (ExpanderExtrasGrid != null)
                            ExpanderExtrasGrid.MaximumHeightRequest =
                                Math.Min(bin.NewFilters.ExtraFilters.Count * 52, 355);



                    }



                }


            // The 125 ms pause keeps _isUpdatingFilters set briefly after the lists are replaced,
            // before it and IsBusy are reset.
            await Task.Delay(125);


            _isUpdatingFilters = false;


            bin.IsBusy = false;

            return true;


        }

        catch (System.Exception ex)
{
    // The exception is logged to crash reporting, and busy state is cleared so the popup does not
    // stay in its loading state.
    AppConstants._firebaseCrashlyticsService.Log(ex);
            bin.IsBusy = false;
            return false;



        }
    }



}
