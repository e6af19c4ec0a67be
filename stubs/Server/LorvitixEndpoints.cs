// Stands in for the app's back-end loyalty-card controller (api/Lorvitix) and wallet API: OTPs, card holders,
// points, e-voucher, transactions and shopping lists over the in-memory store.
using System.Globalization;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;

namespace ObdeVio.Server;

public static partial class ServerApp
{
    static void MapLorvitix(DataStore st, Dictionary<string, Handler> h)
    {
        h["Lorvitix/CreateCustomerOTP"] = (b, _) =>
        {
            var mobile = S(b, "CustomerID")?.Trim() ?? "";
            if (mobile.Length != 10 || !mobile.StartsWith("69") || !mobile.All(char.IsDigit)) return Fail("Μη έγκυρο κινητό τηλέφωνο");
            st.Otps[mobile] = RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
            st.ValidatedMobiles.Remove(mobile);
            return Ok($"Στάλθηκε κωδικός μιας χρήσης στο {mobile}");
        };
        h["Lorvitix/CheckCustomerOTP"] = (b, _) =>
        {
            var mobile = S(b, "MobilePhone")?.Trim() ?? "";
            if (!st.Otps.TryGetValue(mobile, out var otp) || otp != S(b, "Pin")?.Trim())
                return new { IfOkFromService = false, ReturnAnswerFromService = "Λάθος κωδικός μιας χρήσης", ReturnAnswerFromServiceEn = "Wrong one-time code", MobileValidate = "", OTP = 0 };
            st.ValidatedMobiles.Add(mobile);
            return new { IfOkFromService = true, ReturnAnswerFromService = "", ReturnAnswerFromServiceEn = "", MobileValidate = mobile, OTP = int.Parse(otp) };
        };
        // Registration after a checked OTP: the mobile's card gets a new PIN, or a new card is made; the PIN goes back to the app (as by SMS).
        h["Lorvitix/CreateNewBririLor"] = (b, _) =>
        {
            var mobile = S(b, "MobilePhone")?.Trim() ?? "";
            if (!st.ValidatedMobiles.Contains(mobile) || !st.Otps.TryGetValue(mobile, out var otp) || otp != S(b, "OTPCode")) return Fail("Ο κωδικός μιας χρήσης δεν επαληθεύτηκε");
            var c = st.ByMobile(mobile);
            if (c == null)
            {
                if (string.IsNullOrWhiteSpace(S(b, "FirstName")) || string.IsNullOrWhiteSpace(S(b, "LastName"))) return Fail("Συμπληρώστε όνομα και επώνυμο");
                var zip = S(b, "Zip")?.Trim();
                if (!string.IsNullOrEmpty(zip) && !st.Zips.Contains(zip)) return Fail($"Δεν εξυπηρετείται ο Τ.Κ. {zip}");
                var next = st.Customers.Select(x => long.TryParse(x.CustomerID, out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
                c = new Customer { CustomerID = next.ToString("00000000000"), Mobile = mobile, FirstName = S(b, "FirstName").Trim(), LastName = S(b, "LastName").Trim(), Email = S(b, "EMail"), Zip = zip, Prefs = "0000" };
                st.Customers.Add(c);
            }
            c.Pin = RandomNumberGenerator.GetInt32(1000, 10000).ToString();
            c.Locked = false; c.FailedLogins = 0;
            st.Otps.Remove(mobile);
            st.ValidatedMobiles.Remove(mobile);
            return new { c.CustomerID, c.Pin, c.FirstName, c.LastName, MobilePhone = c.Mobile, IfOkFromService = true, ServiceResponse = "" };
        };
        h["Lorvitix/FindCustomerCardWithMobile"] = (b, _) =>
        {
            var mobile = S(b, "Customerid")?.Trim();
            var c = st.ByMobile(mobile);
            return c == null
                ? new { IfOkFromService = false, ReturnAnswerFromService = "Δεν βρέθηκε κάρτα με αυτό το κινητό", IsCustomerEnable = false, ServiceResponse = "" }
                : new { IfOkFromService = true, ReturnAnswerFromService = $"Ο αριθμός της κάρτας σας στάλθηκε με SMS στο {mobile}", IsCustomerEnable = true, ServiceResponse = "" };
        };
        h["Lorvitix/GetCustomerDataWithPin"] = (b, _) =>
        {
            var c = Holder(st, b);
            if (c == null) return Fail("Λάθος αριθμός κάρτας ή PIN");
            var prefs = (c.Prefs ?? "").PadRight(4, '0');
            return new
            {
                c.CustomerID, c.LastName, c.FirstName, c.Address, c.AddressNo, c.Zip, c.Area, c.City, Telephone = c.Telephone ?? "", MobilePhone = c.Mobile,
                EMail = c.Email, Ch1Sex = prefs[0].ToString(), Ch2Sex = prefs[1].ToString(), Ch3Sex = prefs[2].ToString(), Ch4Sex = prefs[3].ToString(),
                Status = "1", Pin = c.Pin, IfOkFromService = true, ServiceResponse = "",
            };
        };
        h["Lorvitix/GetPromoHomePageItems"] = (b, _) =>
        {
            var c = Holder(st, b);
            var items = st.Items.Where(i => i.OfferId != 0).Select(i => Promo(st, i, c)).ToList();
            return new { IfOkFromService = items.Count > 0, ServiceResponse = "", itemsOut = items };
        };
        h["Lorvitix/GetCardStatusEvoucher"] = (b, _) => Voucher(st.ByCard(S(b, "CustomerID")));
        h["Lorvitix/GetPointWithPinForMobile"] = (b, _) =>
        {
            var c = Holder(st, b);
            if (c == null) return new[] { new { IfokFromService = false, ServiceResponse = "Λάθος αριθμός κάρτας ή PIN", ServiceResponseEng = "Wrong card number or PIN" } };
            const int step = 500;                  // points per 5 € voucher
            var next = (c.Points / step + 1) * step;
            return new[] { new
            {
                c.CustomerID, Token = next.ToString(), CustomerPoint = c.Points.ToString(), CounterPrize = (c.Points / step).ToString(),
                CustPrize = (c.Points / step * 5).ToString("0.00", CultureInfo.InvariantCulture), Pin = step.ToString(), MobilePhone = (next - c.Points).ToString(),
                IfokFromService = true, ServiceResponse = "", ServiceResponseEng = "",
            } };
        };
        h["Lorvitix/GetCustomersTransactions"] = (b, _) =>
        {
            var c = Holder(st, b);
            if (c == null) return new List<object>();
            return st.Transactions.Where(t => t.CustomerID == c.CustomerID).OrderByDescending(t => t.Saledate).Select(t => (object)new
            {
                t.TransactionID, t.CustomerID, t.Saledate, t.Amount, Points = t.Points, t.Storeid,
                StoreDescr = st.Stores.FirstOrDefault(s => s.Storeid == t.Storeid)?.Descr ?? "", IfOkFromService = true,
            }).ToList();
        };
        h["Lorvitix/GetCustomersTransactionsDetails"] = (b, _) =>
        {
            var c = Holder(st, b);
            var t = st.Transactions.FirstOrDefault(t => c != null && t.CustomerID == c.CustomerID && t.TransactionID == S(b, "TransactionID"));
            if (t == null) return new List<object>();
            return t.Lines.Select(l => (object)new { t.TransactionID, l.Itemcode, ItemDescr = st.Find(l.Itemcode)?.Descr ?? l.Itemcode, l.Qty, l.Amount }).ToList();
        };
        h["Lorvitix/GetListDetails"] = (b, _) => ListAnswer(st, b, null);
        h["Lorvitix/UpdateListItem"] = (b, _) => ListAnswer(st, b, list =>
        {
            foreach (var d in (b["Header"]?["Details"] as JArray ?? new JArray()).OfType<JObject>())
            {
                var detId = I(d, "DetId");
                var descr = S(d, "ItemDescr")?.Trim();
                if (detId <= 0)
                {
                    if (string.IsNullOrEmpty(descr)) return false;
                    list.Details.Add(new ListDetail { Id = list.Id, DetId = list.Details.Select(x => x.DetId).DefaultIfEmpty(0).Max() + 1, ItemDescr = descr, IfPicked = B(d, "IfPicked") });
                    continue;
                }
                var row = list.Details.FirstOrDefault(x => x.DetId == detId);
                if (row == null) return false;
                if (B(d, "IfDeleted")) list.Details.Remove(row);
                else { row.IfPicked = B(d, "IfPicked"); if (!string.IsNullOrEmpty(descr)) row.ItemDescr = descr; }
            }
            return true;
        });
        // Names the code does not give (README): the stores, offers, break prices and news pages' lists.
        h["Lorvitix/GetStores"] = (b, _) => st.Stores.Select(s =>
        {
            var row = new Dictionary<string, object>
            {
                ["Storeid"] = s.Storeid, ["StoreDescr"] = s.Descr, ["City"] = s.City, ["Zip"] = s.Zip, ["Phone"] = s.Phone ?? "-",
                ["Langitude"] = s.Langitude, ["Longitude"] = s.Longitude,
            };
            foreach (var f in s.Facilities) row[f] = true;
            return row;
        }).ToList();
        h["Lorvitix/GetOffers"] = (b, _) => st.Items.Where(i => i.OfferId != 0)
            .Select(i => new { Itemcode = i.Code, ItemDescr = i.Descr, i.OfferDescr, i.Discount, i.StartPrice, PosPrice = i.Price }).ToList();
        h["Lorvitix/GetBreakPrices"] = (b, _) => st.Items.Where(i => i.Has("IfBreakPrices"))
            .Select(i => new { Itemcode = i.Code, ItemDescr = i.Descr, i.StartPrice, PosPrice = i.Price }).ToList();
        h["Lorvitix/GetNews"] = (b, _) => News(st, "news");
        h["Lorvitix/GetContests"] = (b, _) => News(st, "contest");
        // Live better: the health articles by category, each category with the photo of its latest article.
        h["Lorvitix/GetLiveBetterNews"] = (b, _) => News(st, "health").GroupBy(n => n.KategoryDescr)
            .Select(g => new { KategoryDescr = g.Key, Photoname = g.First().PhotoData, HealthNewsArticleItems = g.ToList() }).ToList();
        h["Wallet"] = (b, http) =>
        {
            var c = st.ByCard(S(b, "CustomerId"));
            if (c == null || c.Pin != S(b, "Pin")) return new { Checker = false, Message = "Λάθος αριθμός κάρτας ή PIN", MessageEn = "Wrong card number or PIN" };
            var url = $"{http.Request.Scheme}://{http.Request.Host}/wallet/{DataStore.Sha256(c.CustomerID + "_" + c.Pin)[..16]}";
            return new { Checker = true, Message = url, MessageEn = url };
        };
    }

    /// <summary>A shopping list answer (names exactly as the app's System.Text.Json model reads them).</summary>
    static object ListAnswer(DataStore st, JToken b, Func<ShopList, bool> change)
    {
        var c = Holder(st, b);
        var id = I(b["Header"] ?? new JObject(), "Id");
        var name = S(b["Header"] ?? new JObject(), "Listname")?.Trim();
        ShopList list = null;
        if (c != null && id == 0 && (change == null || !string.IsNullOrEmpty(name)))
        {
            // Header.Id 0: the customer's lists (ShoppingListPage); with a Listname on an update, a new list.
            if (change != null) lock (st.Lists) st.Lists.Add(new ShopList { Id = st.Lists.Select(l => l.Id).DefaultIfEmpty(0).Max() + 1, CustomerID = c.CustomerID, Listname = name });
            return Lists(st, c);
        }
        list = c == null ? null : st.Lists.FirstOrDefault(l => l.Id == id && l.CustomerID == c.CustomerID);
        if (list != null && change != null && B(b["Header"], "IfDeleted")) { st.Lists.Remove(list); return Lists(st, c); }
        if (list != null && change != null && !string.IsNullOrEmpty(name)) list.Listname = name;
        if (list == null || (change != null && !change(list)))
            return new { Token = (string)null, IfServiceOk = false, ServiceResponse = c == null ? NotLogged : "Δεν βρέθηκε η λίστα", Header = (object)null };
        return new
        {
            Token = (string)null, IfServiceOk = true, ServiceResponse = "",
            Header = new { list.Id, list.Listname, Details = list.Details.Select(d => new { Id = list.Id, d.DetId, d.ItemDescr, d.IfPicked, d.IfDeleted }).ToList() },
            HeaderList = HeaderList(st, c),
        };
    }

    /// <summary>One kind of article, latest first.</summary>
    static List<News> News(DataStore st, string kind) =>
        st.News.Where(n => n.Kind == kind).OrderByDescending(n => n.Insertdate, StringComparer.Ordinal).ToList();

    static object Lists(DataStore st, Customer c) => new { Token = (string)null, IfServiceOk = true, ServiceResponse = "", Header = (object)null, HeaderList = HeaderList(st, c) };

    static List<object> HeaderList(DataStore st, Customer c) => st.Lists.Where(l => l.CustomerID == c.CustomerID).Select(l => (object)new { l.Id, l.Listname }).ToList();
}
