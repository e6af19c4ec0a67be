/*
 * Puts a small label on a dark border and fills it once from the server. The constructor starts
 * Load, which posts the barcode to GetOfferItemCustWithCoupons and hands the reply to the virtual
 * Show; subclasses such as CouponOverlay replace Show. Load is async void, so the constructor
 * returns before the text arrives, and an error is only logged, leaving the label empty.
 */
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Services;

namespace ObdeVio.Platforms.Pages;

/// <summary>Shown above a product's barcode while scanning many at once (EshopMultiScanItemPage): the product and its price (E:GetOfferItemCustWithCoupons).</summary>
public class ItemOverlay : ContentView
{
    protected readonly Label Text = new Label { TextColor = Colors.White, FontSize = 13 };

    public ItemOverlay(string barcode)
    {
        Content = new Border { BackgroundColor = Color.FromArgb("#CC1F3461"), Padding = new Thickness(6, 3), Content = Text };
        Load(barcode);
    }

    async void Load(string barcode)
    {
        try
        {
            var json = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "GetOfferItemCustWithCoupons",
                Singleton<JSonHandler>.Instance.Serialize(new ItemsCouponsDataContract { Token = AppConstants.token256, Itemcode = barcode }));
            Show(Singleton<JSonHandler>.Instance.Deserialize<PromoDataContract>(json));
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
    }

    /// <summary>
    /// A null reply shows the not-found text; otherwise the name is followed by the price to two
    /// decimals, so 1.5 shows as 1.50€ in the current culture's format.
    /// </summary>
    protected virtual void Show(PromoDataContract item) =>
        Text.Text = item == null ? "Δεν βρέθηκε το προϊόν" : $"{item.ItemDescr} {item.PosPrice:0.00}€";
}
