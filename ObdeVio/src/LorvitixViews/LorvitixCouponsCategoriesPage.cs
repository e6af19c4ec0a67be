/*
 * Lists the e-coupon categories from the service, each shown as its description and item count;
 * picking one pushes LorvitixCouponsPage for that category. The list is fetched only when an
 * appearance finds it empty.
 */
using System.Collections.ObjectModel;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsEshop;
using ObdeVio.Services;

namespace ObdeVio.LorvitixViews;

/// <summary>The e-coupon categories (L:GetCouponsCategories); a tap opens the category's coupons.</summary>
public partial class LorvitixCouponsCategoriesPage : ContentPage
{
    readonly ObservableCollection<FiltersDataContract> categories = new();
    bool navigated;

    public LorvitixCouponsCategoriesPage()
    {
        Title = "Ηλεκτρονικά Κουπόνια";
        var list = new CollectionView { SelectionMode = SelectionMode.Single, ItemsSource = categories, ItemTemplate = new DataTemplate(() =>
        {
            var line = new Label();
            line.SetBinding(Label.TextProperty, new MultiBinding { Bindings = { new Binding("TeamDesc"), new Binding("CounterItems") }, StringFormat = "{0} ({1})" });
            return line;
        }) };
        list.SelectionChanged += CategorySelected;
        Content = list;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        navigated = false;
        // A failed or empty fetch leaves the collection empty, so the next appearance tries again.
        if (categories.Count > 0) return;
        try
        {
            var json = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "GetCouponsCategories",
                Singleton<JSonHandler>.Instance.Serialize(new CustCheckDataContract { Token = AppConstants.ElveLorToken }));
            // A null answer is treated as an empty list, and only rows whose IfOkFromService is
            // true are kept.
            foreach (var row in Singleton<JSonHandler>.Instance.Deserialize<List<FiltersDataContract>>(json) ?? new())
                if (row.IfOkFromService == true) categories.Add(row);
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }

    async void CategorySelected(object sender, SelectionChangedEventArgs e)
    {
        // The navigated flag stops a second push before the first finishes; OnAppearing resets it
        // when the user comes back.
        if (navigated || e.CurrentSelection.FirstOrDefault() is not FiltersDataContract category) return;
        navigated = true;
        ((CollectionView)sender).SelectedItem = null;
        await Shell.Current.Navigation.PushAsync(new LorvitixCouponsPage(category.TeamId, category.TeamDesc));
    }
}
