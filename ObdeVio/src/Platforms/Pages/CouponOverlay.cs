using ObdeVio.DataContracts;

namespace ObdeVio.Platforms.Pages;

/// <summary>Shown above a product's barcode while looking for coupons with the camera: the product's e-coupon, if it has one.</summary>
public class CouponOverlay : ItemOverlay
{
    public CouponOverlay(string barcode) : base(barcode) { }

    protected override void Show(PromoDataContract item)
    {
        IsVisible = !string.IsNullOrEmpty(item?.CouponDescr);
        Text.Text = item?.CouponDescr;
    }
}
