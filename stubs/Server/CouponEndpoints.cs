// Stands in for the back-end's e-coupon calls of the loyalty-card controller (api/Lorvitix): coupon categories,
// the coupons of a category or a search, and the card holder's coupon list that the cashier reads from its QR code.

namespace ObdeVio.Server;

public static partial class ServerApp
{
    static void MapCoupons(DataStore st, Dictionary<string, Handler> h)
    {
        string TeamDescr(string team) => st.Categories.SelectMany(c => c.Subs).FirstOrDefault(s => s.Code == team)?.Descr ?? team;
        int PerCustomer(Coupon c) => int.TryParse(c.Condition?.Split('_')[0], out var n) && n > 0 ? n : 1;

        h["Lorvitix/GetCouponsCategories"] = (b, _) =>
        {
            var teams = st.Coupons.GroupBy(c => c.Team).ToList();
            if (teams.Count == 0) return new[] { Fail("Δεν υπάρχουν κουπόνια") };
            return teams.Select(g => new { TeamId = g.Key, TeamDesc = TeamDescr(g.Key), CounterItems = g.Count(), IfOkFromService = true, ServiceResponse = "" }).ToList();
        };
        // SearchText: a category (team) or empty for all; SearchText2: words to look for.
        h["Lorvitix/GetCouponsWithCategory"] = (b, _) =>
        {
            var team = S(b, "SearchText");
            var text = S(b, "SearchText2");
            return st.Coupons.Where(c => string.IsNullOrEmpty(team) || c.Team == team)
                .Select(c => (c, item: st.Items.FirstOrDefault(i => i.Coupon == c.CouponID)))
                .Where(x => string.IsNullOrWhiteSpace(text) || Plain(x.c.Descr).Contains(Plain(text.Trim())) || (x.item != null && Matches(x.item, text)))
                .Select(x => new
                {
                    CouponID = x.c.CouponID, CouponDescr = x.c.Descr, CouponDescrLong = x.c.DescrLong, Discount = x.c.Discount, ToDate = x.c.ToDate,
                    CountPerCustomer = PerCustomer(x.c).ToString(), Itemcode = x.item?.Code ?? "", PhotoID = x.item == null ? "" : $"img/{x.item.Code}.jpg",
                    IfCoupon = "1", IfTeam = x.c.Team, discountKategory = TeamDescr(x.c.Team),
                }).ToList();
        };
        h["Lorvitix/GetCustomerCouponList"] = (b, _) =>
        {
            var c = Holder(st, b);
            if (c == null) return new List<object>();
            return c.CouponList.Select(l => (coupon: st.Coupons.FirstOrDefault(x => x.CouponID == l.Key), qty: l.Value)).Where(x => x.coupon != null)
                .Select(x => (object)new
                {
                    ListID = "CL" + c.CustomerID.TrimStart('0'), Couponid = x.coupon.CouponID, CouponDescr = x.coupon.Descr, Qty = x.qty.ToString(),
                    IfOkFromStore = string.CompareOrdinal(x.coupon.ToDate, DateTime.Now.ToString("yyyy-MM-dd")) >= 0 ? "1" : "0",
                    Ifok = string.CompareOrdinal(x.coupon.ToDate, DateTime.Now.ToString("yyyy-MM-dd")) >= 0 ? "Ενεργό" : "Έληξε",
                    PhotoString = st.Items.FirstOrDefault(i => i.Coupon == x.coupon.CouponID) is { } it ? $"img/{it.Code}.jpg" : "", Team = x.coupon.Team,
                }).ToList();
        };
        // CouponID, Qtys (the quantity to keep, up to the coupon's limit per customer), Ifdel "1" to take it out.
        h["Lorvitix/UpdateCouponUser"] = (b, _) =>
        {
            var c = Holder(st, b);
            var coupon = st.Coupons.FirstOrDefault(x => x.CouponID == S(b, "CouponID"));
            if (c == null || coupon == null) return false;
            var qty = I(b, "Qtys");
            if (S(b, "Ifdel") == "1" || qty <= 0) return c.CouponList.Remove(coupon.CouponID);
            if (qty > PerCustomer(coupon)) return false;
            c.CouponList[coupon.CouponID] = qty;
            return true;
        };
    }
}
