/*
 * Event handlers for the filter popup: one-open-at-a-time behaviour for the brand, team and extra
 * expanders, toggling a filter entry, clearing all choices, closing, and sizing the border.
 * Toggling or clearing updates the _selectedBrand, _selectedTeam and _selectedExtra fields and
 * copies them into the shared contract. It then reloads the lists through
 * SearchAllItemsForBrandsV2 when isSearch is set, or GetFiltersBrandsV2 otherwise. After a
 * successful reload, the handler counts the active entries into bin.CountOfFiltersSelected.
 * Closing and applying both pop the popup once, guarded by _pressed.
 */
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Maui.Views;
using epj.Expander.Maui;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using Mopups.Services;

namespace ObdeVio.SheetsAndPopUps;

public partial class NewFiltersPopUpTablet
{
    /// <summary>
    /// Opening one section collapses the other two. The tapped section's arrow follows its own
    /// IsExpanded at the time the event fires, and the other arrows are reset to the collapsed
    /// glyph.
    /// </summary>
    private void HeaderTapped(object sender, ExpandedEventArgs e)
    {
        try
        {
            if (sender is not Expander expander)
            {
                return;
            }

            if (expander == ExpanderBrands)
            {
                ExpanderTeam.IsExpanded = false;
                ExpanderExtra.IsExpanded = false;

                IconBrands.Text = ExpanderBrands.IsExpanded ? "⌃" : "⌄";
                IconTeam.Text = "⌄";
                IconExtra.Text = "⌄";
            }
            else if (expander == ExpanderTeam)
            {
                ExpanderBrands.IsExpanded = false;
                ExpanderExtra.IsExpanded = false;

                IconTeam.Text = ExpanderTeam.IsExpanded ? "⌃" : "⌄";
                IconBrands.Text = "⌄";
                IconExtra.Text = "⌄";
            }
            else if (expander == ExpanderExtra)
            {
                ExpanderBrands.IsExpanded = false;
                ExpanderTeam.IsExpanded = false;

                IconExtra.Text = ExpanderExtra.IsExpanded ? "⌃" : "⌄";
                IconBrands.Text = "⌄";
                IconTeam.Text = "⌄";
            }
        }
        catch (Exception)
        {
            //ignored
        }
    }
    /// <summary>
    /// An entry's category is decided in this order. It is a brand when BrandNameDescr is set and
    /// TeamId and ExtraFilterType are empty; a team when TeamId is set; and an extra otherwise.
    /// Extra entries also carry their label in BrandNameDescr, so the brand test must check that
    /// ExtraFilterType is empty. For example, the "Vegan" entry has ExtraFilterType "IsVegan", so
    /// it fails the brand test and lands in the extra branch.
    /// </summary>
    private async void CheckEdit_CheckedChanged(object sender, TappedEventArgs e)
    {
        try
        {
            if (e.Parameter is not NewFilterViewModel item)
            {
                return;
            }
            bin.IsBusy = true;
            // Tapping an active entry clears its category, and tapping an inactive one replaces
            // that category's single selected value. The previously active entry is unmarked by
            // the reload, which rebuilds IsActive from the selected values.
            if (item.IsActive)
            {
                if (!string.IsNullOrEmpty(item.BrandNameDescr) && string.IsNullOrEmpty(item.TeamId) && string.IsNullOrEmpty(item.ExtraFilterType))
                {
                    _selectedBrand = "";
                    bin.NewFilters.BrandSelected = "";
                }
                else if (!string.IsNullOrEmpty(item.TeamId))
                {
                    _selectedTeam = "";
                    bin.NewFilters.TeamSelected = "";
                }
                else if (!string.IsNullOrEmpty(item.ExtraFilterType))
                {
                    _selectedExtra = "";
                    bin.NewFilters.ExtraSelected = "";
                }

                // Flipping IsActive here updates the tapped entry at once; the reload below then
                // replaces all entries.
                item.IsActive = false;
            }
            else
            {
                if (!string.IsNullOrEmpty(item.BrandNameDescr) && string.IsNullOrEmpty(item.TeamId) && string.IsNullOrEmpty(item.ExtraFilterType))
                {
                    _selectedBrand = item.BrandNameDescr;
                    bin.NewFilters.BrandSelected = item.BrandNameDescr;
                }
                else if (!string.IsNullOrEmpty(item.TeamId))
                {
                    _selectedTeam = item.TeamId;
                    bin.NewFilters.TeamSelected = item.TeamId;
                }
                else if (!string.IsNullOrEmpty(item.ExtraFilterType))
                {   
                    _selectedExtra = item.ExtraFilterType;
                    bin.NewFilters.ExtraSelected = item.ExtraFilterType;
                }

                item.IsActive = true;
            }

            // When at least one category has a value, all three are copied into the contract, with
            // empty strings for the unselected ones, and then passed on as the selected values.
            if (!string.IsNullOrEmpty(_selectedTeam) || !string.IsNullOrEmpty(_selectedBrand) || !string.IsNullOrEmpty(_selectedExtra))
            {
                contract.TeamId = _selectedTeam;
                contract.BrandName = _selectedBrand;
                contract.ExtraFilter = _selectedExtra;
                if (isSearch)
                {
                    if (await SearchAllItemsForBrandsV2(contract, contract.BrandName, contract.TeamId, contract.ExtraFilter))
                    {
                        // Counts active entries across the three lists; for example, one brand and
                        // one extra selected give 2.
                        bin.CountOfFiltersSelected =
                            bin.NewFilters.BrandsFilters.Where(x => x.IsActive).ToObservableCollection().Count()
                            + bin.NewFilters.TeamsFilters.Where(x => x.IsActive).ToObservableCollection().Count()
                            + bin.NewFilters.ExtraFilters.Where(x => x.IsActive).ToObservableCollection().Count();
                    }
                }
                else
                {
                    if (await GetFiltersBrandsV2(contract, contract.BrandName, contract.TeamId, contract.ExtraFilter))
                    {
                        bin.CountOfFiltersSelected =
                           bin.NewFilters.BrandsFilters.Where(x => x.IsActive).ToObservableCollection().Count()
                           + bin.NewFilters.TeamsFilters.Where(x => x.IsActive).ToObservableCollection().Count()
                           + bin.NewFilters.ExtraFilters.Where(x => x.IsActive).ToObservableCollection().Count();
                    }
                }
            }
            else
            {
                // No category is left selected, so everything is reset to empty and the reload
                // gets nulls, which leaves no brand or team entry marked active.
                _selectedBrand = "";
                _selectedTeam = "";
                _selectedExtra = "";

                contract.TeamId = "";
                contract.BrandName = "";
                contract.ExtraFilter = "";

                if (isSearch)
                {
                    if (await SearchAllItemsForBrandsV2(contract, null, null, null))
                    {
                        bin.CountOfFiltersSelected =
                        bin.NewFilters.BrandsFilters.Where(x => x.IsActive).ToObservableCollection().Count()
                        + bin.NewFilters.TeamsFilters.Where(x => x.IsActive).ToObservableCollection().Count()
                        + bin.NewFilters.ExtraFilters.Where(x => x.IsActive).ToObservableCollection().Count();
                    }
                }
                else
                {
                    if (await GetFiltersBrandsV2(contract, null, null, null))
                    {
                        bin.CountOfFiltersSelected =
                            bin.NewFilters.BrandsFilters.Where(x => x.IsActive).ToObservableCollection().Count()
                            + bin.NewFilters.TeamsFilters.Where(x => x.IsActive).ToObservableCollection().Count()
                            + bin.NewFilters.ExtraFilters.Where(x => x.IsActive).ToObservableCollection().Count();
                    }
                }
            }

            bin.IsBusy = false;
        }
        catch (Exception)
        {
            // The reload methods catch their own exceptions, so this catch mainly covers failures
            // in this handler; it only clears busy.
            bin.IsBusy = false;
        }
    }
    /// <summary>
    /// Drops every selection whatever is active and reloads the unfiltered lists through the same
    /// path as the no-selection case of CheckEdit_CheckedChanged.
    /// </summary>
    private async void Clear(object sender, EventArgs e)
    {
        try
        {
            bin.IsBusy = true;

            _selectedBrand = "";
            _selectedTeam = "";
            _selectedExtra = "";

            contract.TeamId = "";
            contract.BrandName = "";
            contract.ExtraFilter = "";

            if (isSearch)
            {
                if (await SearchAllItemsForBrandsV2(contract, null, null, null))
                {
                    bin.CountOfFiltersSelected =
                        bin.NewFilters.BrandsFilters.Where(x => x.IsActive).ToObservableCollection().Count()
                        + bin.NewFilters.TeamsFilters.Where(x => x.IsActive).ToObservableCollection().Count()
                        + bin.NewFilters.ExtraFilters.Where(x => x.IsActive).ToObservableCollection().Count();
                }
            }
            else
            {
                if (await GetFiltersBrandsV2(contract, null, null, null))
                {
                    bin.CountOfFiltersSelected =
                        bin.NewFilters.BrandsFilters.Where(x => x.IsActive).ToObservableCollection().Count()
                        + bin.NewFilters.TeamsFilters.Where(x => x.IsActive).ToObservableCollection().Count()
                        + bin.NewFilters.ExtraFilters.Where(x => x.IsActive).ToObservableCollection().Count();
                }
            }
            bin.IsBusy = false;
        }
        catch (Exception)
        {
            bin.IsBusy = false;
        }
    }
    /// <summary>
    /// _pressed is set before the pop and is reset only when the call throws synchronously, so
    /// repeated taps pop the popup only once. PopAsync is not awaited, so a failure inside the
    /// asynchronous pop does not reach this catch.
    /// </summary>
    private void CloseSheet(object sender, EventArgs e)
    {
        try
        {
            if (_pressed)
            {
                return;
            }
            _pressed = true;
            MopupService.Instance.PopAsync();
        }
        catch (Exception)
        {
            _pressed = false;
        }
    }
    /// <summary>
    /// Pops the popup the same way CloseSheet does and sends nothing itself; the choices made
    /// remain in contract and bin.
    /// </summary>
    private void ApplyFilters(object sender, EventArgs e)
    {
        try
        {
            if (_pressed)
            {
                return;
            }
            _pressed = true;
            MopupService.Instance.PopAsync();
        }
        catch (Exception)
        {
            _pressed = false;
        }
    }

    /// <summary>
    /// The border height is recomputed on every size change of the page.
    /// </summary>
    private void PopupPage_SizeChanged(object sender, EventArgs e)
    {
        try
        {
            FilterBorder.HeightRequest = GetEightyFivePercentOfScreenHeight(); 
        }
        catch (Exception)
        {
            //ignored
        }
    }

    /// <summary>
    /// Returns 80% of the main display's height in device-independent units, that is, pixel height
    /// divided by density. For example, 2560 pixels at density 2 give 1280, and 80% of that is
    /// 1024. If reading the display throws, the exception is logged and 800 is used.
    /// </summary>
    private double GetEightyFivePercentOfScreenHeight()
    {
        try
        {
            return DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.8;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            return 800;
        }
    }
}
