/*
 * Models an e-coupon for the coupon pages, built by one of two From overloads. One overload maps a
 * category coupon, and its long description becomes Condition. The other maps an entry of the
 * customer's distinct coupon list, turning its store flag and quantity text into a bool and a
 * decimal. Selection, press and delete state are bindable and raise change notices.
 */
using ObdeVio.DataContracts;
using ObdeVio.ViewModels;

namespace ObdeVio.Models;

/// <summary>An e-coupon as the coupon pages show it: one of a category (L:GetCouponsWithCategory), chosen or not,
/// or one in the card holder's list (L:GetCustomerCouponList) with its quantity.</summary>
public class CouponsNet : BaseViewModel
{
    bool selected, pressed, isDeleting;
    decimal qty;

    public string CouponID { get; set; }
    public string CouponDescr { get; set; }
    public string Discount { get; set; }
    public string ToDate { get; set; }
    public string CountPerCustomer { get; set; }
    public string Condition { get; set; }
    public string PhotoID { get; set; }
    public string PhotoString { get; set; }
    public string Ifok { get; set; }
    public bool IfOkItemBool { get; set; }
    public bool IfFromHistory { get; set; }

    /// <summary>
    /// Also notifies IsSelected, because that outline brush is computed from the same field and has
    /// no setter of its own.
    /// </summary>
    public bool Selected { get => selected; set { if (selected != value) { selected = value; OnPropertyChanged(); OnPropertyChanged(nameof(IsSelected)); } } }
    /// <summary>The coupon's outline: the theme's colour when chosen.</summary>
    public Brush IsSelected => selected ? new SolidColorBrush(Color.FromArgb("#165586")) : new SolidColorBrush(Colors.Transparent);
    public decimal Qty { get => qty; set { if (qty != value) { qty = value; OnPropertyChanged(); } } }
    public bool Pressed { get => pressed; set { if (pressed != value) { pressed = value; OnPropertyChanged(); } } }
    public bool IsDeleting { get => isDeleting; set { if (isDeleting != value) { isDeleting = value; OnPropertyChanged(); } } }

    public static CouponsNet From(ReturnCouponItemsDataContract c) => new CouponsNet
    {
        CouponID = c.CouponID, CouponDescr = c.CouponDescr, Discount = c.Discount, ToDate = c.ToDate,
        CountPerCustomer = c.CountPerCustomer, Condition = c.CouponDescrLong, PhotoID = c.PhotoID,
    };

    public static CouponsNet From(ReturnDistinctCouponListDataContract c) => new CouponsNet
    {
        CouponID = c.Couponid, CouponDescr = c.CouponDescr, PhotoString = c.PhotoString, Ifok = c.Ifok, IfOkItemBool = c.IfOkFromStore == "1",
        Qty = decimal.TryParse(c.Qty, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var q) ? q : 0,
    };
}
