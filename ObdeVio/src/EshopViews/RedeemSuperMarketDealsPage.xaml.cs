/*
 * Lists the supermarket-deal discounts held by the checkout view model, one line per item, with
 * the total discount below and a button that pops the page.
 */
using ObdeVio.ViewModelsEshop;

namespace ObdeVio.EshopViews;

/// <summary>The supermarket-deals coupons that the checkout found for the basket, and what they take off the order.</summary>
public partial class RedeemSuperMarketDealsPage : ContentPage
{
    public RedeemSuperMarketDealsPage(CheckoutViewModel _context)
    {
        BindingContext = _context;
        var list = new CollectionView
        {
            ItemTemplate = new DataTemplate(() =>
            {
                var label = new Label { FontSize = 17 };
                // Discount is shown unformatted after a minus sign, unlike the total, which always
                // uses two decimals; a Discount of 1.5 prints as -1.5 with the current culture's
                // decimal mark.
                label.SetBinding(Label.TextProperty, new MultiBinding { Bindings = { new Binding("ItemDescr"), new Binding("Discount") }, StringFormat = "{0}: -{1}€" });
                return label;
            })
        };
        list.SetBinding(ItemsView.ItemsSourceProperty, "SuperMarketDeals");
        var total = new Label { FontSize = 19, FontAttributes = FontAttributes.Bold };
        total.SetBinding(Label.TextProperty, new Binding("SuperMarketDealsAmount", stringFormat: "Σύνολο έκπτωσης: {0:0.00}€"));
        var back = new Button { Text = "Επιστροφή" };
        back.Clicked += async (s, e) => await Navigation.PopAsync();
        Content = new VerticalStackLayout { Padding = 20, Spacing = 15, Children = { new Label { Text = "Super Market Deals", FontSize = 22 }, list, total, back } };
    }
}
