/*
 * Connects the filter popup to a caller's view model and turns the user's choices back into
 * summary values on it. The constructor builds the controls first, then rebinds them to the passed
 * model, so every binding set during layout resolves against the caller's filter collections. It
 * also sizes each section from its item count. When the closing animation starts, the popup
 * records the first active item of each group, a combined description and a total of active
 * filters. When nothing is active, it resets every filter.
 */
using System;
using ObdeVio.ViewModels;
using Mopups.Pages;
using Microsoft.Maui.Controls;
using ObdeVio.DataContracts;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Core;
using CommunityToolkit.Maui.Core.Extensions;
using System.Collections.Generic;
using System.Linq;
using epj.Expander.Maui;
using ObdeVio.Data;
using SkiaSharp;

namespace ObdeVio.SheetsAndPopUps
{
    public partial class NewFiltersPopUpTablet : PopupPage
    {
        private bool _pressed = false;
        bool isSearch;

        private bool _isUpdatingFilters = false;

        private string _selectedBrand = "";
        private string _selectedTeam = "";
        private string _selectedExtra = "";

        ItemsListPageViewModel bin = new ItemsListPageViewModel();
        ItemsCouponsDataContract contract = new();

        public NewFiltersPopUpTablet(ItemsListPageViewModel filters, ItemsCouponsDataContract _contract, bool _isSearch = false)
        {
            // Must run before the fields below are read, since the expander grids only exist once
            // the layout is built.
            InitializeComponent();
            contract = _contract;
            bin = filters;
            isSearch = _isSearch;

            // A missing value on the contract becomes an empty string, so these fields are never
            // null.
            _selectedBrand = _contract.BrandName ?? "";
            _selectedTeam = _contract.TeamId ?? "";
            _selectedExtra = _contract.ExtraFilter ?? "";
            // Replaces the placeholder view model created during layout; the bindings switch to
            // this instance's collections.
            BindingContext = bin;

            if (ExpanderBrandsGrid != null)
                ExpanderBrandsGrid.MaximumHeightRequest = Math.Min(bin.NewFilters.BrandsFilters.Count * 52, 355);
            if (ExpanderTeamsGrid != null)
                ExpanderTeamsGrid.MaximumHeightRequest = Math.Min(bin.NewFilters.TeamsFilters.Count * 52, 355);
            if (ExpanderExtrasGrid != null)
                ExpanderExtrasGrid.MaximumHeightRequest = Math.Min(bin.NewFilters.ExtraFilters.Count * 52, 355);
        }

        protected override void OnDisappearingAnimationBegin()
        {
            base.OnDisappearingAnimationBegin();

            try
            {
                var usedFilters = new List<string>();

                string brandSelectedFilter = "";
                string teamSelectedFilter = "";
                string extraSelectedFilter = "";

                // BRAND
                var selectedBrand = bin.NewFilters.BrandsFilters.FirstOrDefault(x => x.IsActive);
                if (selectedBrand != null)
                {
                    brandSelectedFilter = selectedBrand.NameDescr ?? "";
                    usedFilters.Add($"Brand:{brandSelectedFilter}");
                }

                // TEAM
                var selectedTeam = bin.NewFilters.TeamsFilters.FirstOrDefault(x => x.IsActive);
                if (selectedTeam != null)
                {
                    teamSelectedFilter = selectedTeam.TeamId ?? "";
                    usedFilters.Add($"Team:{teamSelectedFilter}");
                }

                // EXTRA
                var selectedExtra = bin.NewFilters.ExtraFilters.FirstOrDefault(x => x.IsActive);
                if (selectedExtra != null)
                {
                    extraSelectedFilter = selectedExtra.ExtraFilterType ?? "";
                    usedFilters.Add($"Extra:{extraSelectedFilter}");
                }

                // The parts are joined with no separator, so a brand and a team give for example
                // "Brand:XTeam:7".
                bin.FilterSelected = string.Join("", usedFilters);

                bin.NewFilters.BrandSelected = brandSelectedFilter;
                bin.NewFilters.TeamSelected = teamSelectedFilter;
                bin.NewFilters.ExtraSelected = extraSelectedFilter;
                // This counts every active item in all three groups, so it can exceed the number
                // of groups when a group has several active items.
                bin.CountOfFiltersSelected = bin.NewFilters.BrandsFilters.Where(x => x.IsActive).ToObservableCollection().Count +
                            bin.NewFilters.TeamsFilters.Where(x => x.IsActive).ToObservableCollection().Count +
                            bin.NewFilters.ExtraFilters.Where(x => x.IsActive).ToObservableCollection().Count;


                // With nothing active, every filter in AllFilters is switched off and the
                // selections are emptied, so no stale state survives.
                if (bin.CountOfFiltersSelected <= 0)
                {
                    foreach (var item in bin.AllFilters)
                    {
                        item.IsActive = false;
                    }
                    bin.NewFilters.BrandSelected = "";
                    bin.NewFilters.TeamSelected = "";
                    bin.NewFilters.ExtraSelected = "";
                    bin.CountOfFiltersSelected = 0;
                }
                _pressed = false;
            }
            catch (Exception e)
            {
                // A failure still clears the pressed flag and is logged; the popup closes
                // regardless.
                _pressed = false;
                AppConstants._firebaseCrashlyticsService.Log(e);
            }
        }
    }
}
