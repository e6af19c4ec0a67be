/*
 * Loads coupons from Lorvitix endpoints and keeps the selection and the holder's list in step with
 * the server. Each load replaces the whole collection and sets an empty flag and the busy flag.
 * Adding, changing and deleting all go through Update and then reload the holder's list.
 * InsertSelected relies on CouponsListUser already being loaded, since it skips coupons found
 * there.
 */
using System.Collections.ObjectModel;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Models;
using ObdeVio.Services;

namespace ObdeVio.ViewModels;

/// <summary>The e-coupons of a category (LorvitixCouponsPage) and the card holder's coupon list with its QR code
/// (LorvitixCouponsUserListPage, LorvitixCouponsUserListPageTablet).</summary>
public class CouponsPageViewModel : BaseViewModel
{
    /// <summary>
    /// Both collections start empty, so bindings and Count checks work before the first load.
    /// </summary>
    ObservableCollection<CouponsNet> couponList = new(), couponsListUser = new();
    string couponCateg, couponListId;
    bool isBusyLoadingMore, isEmptyListCoupons, isEmptyList, qrVisible;
    int couponsSelectedCount;

    /// <summary>
    /// The setters raise change notifications even when the same value is assigned again.
    /// </summary>
    public ObservableCollection<CouponsNet> CouponList { get => couponList; set { couponList = value; OnPropertyChanged(); } }
    public ObservableCollection<CouponsNet> CouponsListUser { get => couponsListUser; set { couponsListUser = value; OnPropertyChanged(); } }
    public string CouponCateg { get => couponCateg; set { couponCateg = value; OnPropertyChanged(); } }
    /// <summary>The holder's coupon list id, which the QR code carries to the cashier.</summary>
    public string CouponListId { get => couponListId; set { couponListId = value; OnPropertyChanged(); } }
    public bool IsBusyLoadingMore { get => isBusyLoadingMore; set { isBusyLoadingMore = value; OnPropertyChanged(); } }
    public bool IsEmptyListCoupons { get => isEmptyListCoupons; set { isEmptyListCoupons = value; OnPropertyChanged(); } }
    public bool IsEmptyList { get => isEmptyList; set { isEmptyList = value; OnPropertyChanged(); } }
    public bool QrVIsible { get => qrVisible; set { qrVisible = value; OnPropertyChanged(); } }
    public int CouponsSelectedCount { get => couponsSelectedCount; set { couponsSelectedCount = value; OnPropertyChanged(); } }

    static async Task<string> Post(string endpoint, object dataContract) =>
        await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + endpoint, Singleton<JSonHandler>.Instance.Serialize(dataContract));

    /// <summary>The coupons of a category (team), or those matching a text.</summary>
    public async Task LoadCoupons(string team, string text = null)
    {
        IsBusy = true;
        try
        {
            // The category goes in SearchText and the optional free text in SearchText2; a null
            // text still posts.
            var json = await Post("GetCouponsWithCategory", new CustCheckDataContract { Token = AppConstants.ElveLorToken, SearchText = team, SearchText2 = text });
            // A null result from deserialization becomes an empty list rather than an error.
            var rows = Singleton<JSonHandler>.Instance.Deserialize<List<ReturnCouponItemsDataContract>>(json) ?? new();
            CouponList = new ObservableCollection<CouponsNet>(rows.Select(CouponsNet.From));
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            CouponList = new ObservableCollection<CouponsNet>();
        }
        // The selection count is reset because the reload creates new coupon objects, none of them
        // selected.
        CouponsSelectedCount = 0;
        IsEmptyListCoupons = CouponList.Count == 0;
        IsBusy = false;
    }

    /// <summary>The holder's coupon list and its id.</summary>
    public async Task LoadUserCoupons()
    {
        IsBusy = true;
        try
        {
            var json = await Post("GetCustomerCouponList", new CustCheckDataContract { Token = AppConstants.ElveLorToken });
            var rows = Singleton<JSonHandler>.Instance.Deserialize<List<ReturnDistinctCouponListDataContract>>(json) ?? new();
            CouponsListUser = new ObservableCollection<CouponsNet>(rows.Select(CouponsNet.From));
            // The list id is taken from the first row; with no rows it becomes an empty string.
            CouponListId = rows.FirstOrDefault()?.ListID ?? "";
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            CouponsListUser = new ObservableCollection<CouponsNet>();
            CouponListId = "";
        }
        IsEmptyList = CouponsListUser.Count == 0;
        IsBusy = false;
    }

    public void ToggleSelected(CouponsNet coupon)
    {
        coupon.Selected = !coupon.Selected;
        // The count is recomputed from the collection instead of adjusted by one, so it stays
        // right whatever was toggled before.
        CouponsSelectedCount = CouponList.Count(c => c.Selected);
    }

    public void ClearSelected()
    {
        foreach (var coupon in CouponList) coupon.Selected = false;
        CouponsSelectedCount = 0;
    }

    /// <summary>Puts the chosen coupons in the holder's list (those not there yet, one each); false if any was refused.</summary>
    public async Task<bool> InsertSelected()
    {
        var ok = true;
        // ToList takes a snapshot of the selected coupons, so the clearing and reloading below do
        // not act on a collection still being walked.
        foreach (var coupon in CouponList.Where(c => c.Selected).ToList())
            if (!CouponsListUser.Any(u => u.CouponID == coupon.CouponID))
                ok &= await Update(coupon.CouponID, 1, false);
        ClearSelected();
        await LoadUserCoupons();
        return ok;
    }

    /// <summary>One more or one less of a coupon in the list (none takes it out); false when refused.</summary>
    public async Task<bool> ChangeQty(CouponsNet coupon, int delta)
    {
        coupon.Pressed = true;
        // The new quantity is computed from the current one: Qty 2 and delta -1 sends 1. The local
        // Qty changes only if the server accepts.
        var ok = await Update(coupon.CouponID, (int)coupon.Qty + delta, false);
        if (ok) coupon.Qty += delta;
        coupon.Pressed = false;
        // A quantity that reaches zero reloads the list so the removed row disappears.
        if (ok && coupon.Qty <= 0) await LoadUserCoupons();
        return ok;
    }

    public async Task<bool> Delete(CouponsNet coupon)
    {
        coupon.IsDeleting = true;
        // Deletion sends quantity 0 with the delete flag set to "1"; the list reloads whether or
        // not the server accepted.
        var ok = await Update(coupon.CouponID, 0, true);
        coupon.IsDeleting = false;
        await LoadUserCoupons();
        return ok;
    }

    /// <summary>
    /// Returns the server's boolean reply; any exception is logged and counts as a refusal.
    /// </summary>
    static async Task<bool> Update(string couponId, int qty, bool delete)
    {
        try
        {
            var json = await Post("UpdateCouponUser", new UpdateCouponUserDataContract
            {
                Token = AppConstants.ElveLorToken, CustomerID = AppConstants.CurrentBririLor.CustomerID, CouponID = couponId, Qtys = qty.ToString(), Ifdel = delete ? "1" : "0",
            });
            return Singleton<JSonHandler>.Instance.Deserialize<bool>(json);
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            return false;
        }
    }
}
