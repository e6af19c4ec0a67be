// Stands in for the app's back-end (the Eshop, Lorvitix, Public and CouponsFav controllers and the wallet API
// that LorvitixWebClient reaches): an ASP.NET Core minimal API on 127.0.0.1 over an in-memory store seeded from
// seed.json. Tests start it in-process with ServerApp.Build(port) and read OTPs through ServerApp.LastOtp.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObdeVio.Server;

public static partial class ServerApp
{
    /// <summary>The store of the server built last (tests read and change it directly).</summary>
    public static DataStore Data { get; private set; }

    /// <summary>The last OTP issued to a mobile through Lorvitix/CreateCustomerOTP, or null.</summary>
    public static string LastOtp(string mobile)
    {
        lock (Data.Gate) return Data.Otps.TryGetValue(mobile ?? "", out var otp) ? otp : null;
    }

    delegate object Handler(JToken body, HttpContext http);

    public static WebApplication Build(int port, string seedPath = null)
    {
        seedPath ??= Path.Combine(AppContext.BaseDirectory, "seed.json");
        var store = DataStore.Load(seedPath);
        Data = store;
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
        builder.Logging.ClearProviders();
        var app = builder.Build();
        var handlers = new Dictionary<string, Handler>(StringComparer.OrdinalIgnoreCase);
        MapEshop(store, handlers);
        MapLorvitix(store, handlers);
        MapCoupons(store, handlers);

        app.MapPost("/api/{ctrl}/{action}/{**rest}", (HttpContext http, string ctrl, string action) => Run(store, handlers, http, ctrl + "/" + action));
        app.MapGet("/api/{ctrl}/{action}/{**rest}", (HttpContext http, string ctrl, string action) => Run(store, handlers, http, "GET " + ctrl + "/" + action));
        app.MapPost("/GoogleWalletApi/api/values", (HttpRequest req) => Run(store, handlers, req.HttpContext, "Wallet"));
        app.MapGet("/test/otp/{mobile}", (string mobile) => Results.Text(LastOtp(mobile) ?? "", "text/plain"));
        app.MapGet("/pay/{code}", (string code) => Results.Text(
            $"<html><body><p>Payment {code}: the card payment service is not available here.</p></body></html>", "text/html"));
        return app;
    }

    static async Task<IResult> Run(DataStore store, Dictionary<string, Handler> handlers, HttpContext http, string key)
    {
        if (!handlers.TryGetValue(key, out var handler)) return Results.NotFound();
        JToken body = new JObject();
        if (http.Request.Method == "POST")
        {
            using var reader = new StreamReader(http.Request.Body);
            var text = await reader.ReadToEndAsync();
            if (!string.IsNullOrWhiteSpace(text))
            {
                try { body = JToken.Parse(text); } catch (JsonException) { return Results.BadRequest("Invalid JSON"); }
            }
        }
        object result;
        lock (store.Gate) result = handler(body, http);
        return result as IResult ?? Results.Text(JsonConvert.SerializeObject(result), "application/json");
    }

    // ---- request helpers ----

    static string S(JToken b, string name) =>
        b is JObject o && o.GetValue(name, StringComparison.OrdinalIgnoreCase) is JToken t && t.Type != JTokenType.Null ? t.ToString() : null;

    static decimal D(JToken b, string name) =>
        decimal.TryParse(S(b, name)?.Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : 0m;

    static int I(JToken b, string name) => int.TryParse(S(b, name), out var i) ? i : 0;

    static bool B(JToken b, string name) => bool.TryParse(S(b, name), out var v) && v;

    /// <summary>The e-shop customer of the session token (token256) that the body carries.</summary>
    static Customer Session(DataStore st, JToken b)
    {
        var token = S(b, "Token") ?? S(b, "token256");
        return token != null && st.Sessions.TryGetValue(token, out var id) ? st.ById(id) : null;
    }

    /// <summary>The card holder: a session token, the card token (sha256 of "card_pin"), or card number and PIN.</summary>
    static Customer Holder(DataStore st, JToken b)
    {
        var c = Session(st, b);
        if (c != null) return c;
        var token = S(b, "Token");
        if (!string.IsNullOrEmpty(token))
        {
            c = st.Customers.FirstOrDefault(x => string.Equals(DataStore.Sha256(x.CustomerID + "_" + x.Pin), token, StringComparison.OrdinalIgnoreCase)
                || string.Equals(DataStore.Sha256(x.CustomerID.TrimStart('0') + "_" + x.Pin), token, StringComparison.OrdinalIgnoreCase));
            if (c != null) return c;
        }
        c = st.ByCard(S(b, "CustomerID"));
        return c != null && c.Pin == S(b, "Pin") ? c : null;
    }

    static Dictionary<string, object> Fail(string message) =>
        new() { ["IfOkFromService"] = false, ["ServiceResponse"] = message, ["ReturnAnswerFromService"] = message };

    static Dictionary<string, object> Ok(string message = "") =>
        new() { ["IfOkFromService"] = true, ["ServiceResponse"] = message, ["ReturnAnswerFromService"] = message };

    const string NotLogged = "Δεν είστε συνδεδεμένος";

    // ---- item shape (PromoDataContract and the item view model read the same names) ----

    static Dictionary<string, object> Promo(DataStore st, Item it, Customer c, int total = 0)
    {
        var line = c?.Basket.FirstOrDefault(l => l.Itemcode == it.Code);
        var qty = line?.Qty ?? 0m;
        var coupon = st.CouponOf(it);
        var chop = it.Chop;
        return new Dictionary<string, object>
        {
            ["Id"] = it.Id, ["OfferID"] = it.OfferId, ["Itemcode"] = it.Code, ["ItemDescr"] = it.Descr,
            ["StartPrice"] = it.StartPrice, ["PosPrice"] = it.Price, ["Discount"] = it.Discount ?? "", ["OfferDescr"] = it.OfferDescr ?? "",
            ["IsElveLor"] = it.OfferId != 0, ["PhotoData"] = "", ["PhotoLink"] = $"img/{it.Code}.jpg", ["IFPackage"] = false, ["ExtraInfo"] = "",
            ["IfWeight"] = it.Weight, ["PassKey"] = total, ["IfAlcohol"] = it.Alcohol,
            ["CouponTeam"] = coupon?.Team ?? "", ["CouponID"] = coupon?.CouponID ?? "", ["CouponDiscountKategory"] = "",
            ["CouponDiscount"] = coupon?.Discount ?? "", ["AmountWithCoupon"] = "", ["CouponToDate"] = coupon?.ToDate ?? "",
            ["CouponDescr"] = coupon?.Descr ?? "", ["CouponCountPerCustomer"] = "", ["CouponCondition"] = coupon?.Condition ?? "",
            ["MaxQty"] = it.MaxQty, ["ItemQty"] = it.Stock, ["OrderQty"] = it.Weight ? 0.5m : 1m, ["ifShowItemQty"] = false,
            ["IfOkFromService"] = true, ["ServiceResponse"] = "",
            ["UserQty"] = qty, ["IfHasQty"] = qty > 0, ["UserAmount"] = qty * it.Price, ["Price"] = qty * it.Price,
            ["OfferCategoryDescr"] = st.Cat(it.Cat)?.Descr ?? "", ["ItemDescrLink"] = it.Code, ["breadcrumbLink"] = it.Cat + "," + it.Sub,
            ["ifFavorite"] = c?.Favorites.Contains(it.Code) ?? false,
            ["Page_Title"] = "", ["PageTitle"] = "", ["Meta_Description"] = it.Descr, ["MetaDescription"] = it.Descr,
            ["LateOrder"] = "", ["DetailDescription"] = $"{it.Descr} {it.Volume}", ["SubItemDescrL2"] = st.SubDescr(it),
            ["ItemSize"] = it.Volume ?? "", ["StartPrItemVolume"] = it.Volume ?? "", ["ItemVolume"] = it.Volume ?? "",
            ["Point"] = ((int)Math.Floor(it.Price)).ToString(),
            ["BrandNameDesciption"] = it.Brand ?? "", ["BrandNameLink"] = it.Brand ?? "",
            ["isBio"] = it.Has("IsBio"), ["isVegan"] = it.Has("IsVegan"), ["isGlutenFree"] = it.Has("IsGlutenFree"),
            ["isHouseHold"] = false, ["IsLowPriceFromSupplier"] = it.Has("IsLowPriceFromSupplier"),
            ["Type"] = it.Weight ? "kg" : "τεμ", ["PromoMonthDiscount"] = "", ["PricePerUnit"] = it.Price, ["ImageData"] = "",
            ["isEnergy"] = string.IsNullOrEmpty(it.Energy) ? "" : $"app://eshop/energy?energy={it.Energy}",
            ["ifFetes"] = chop, ["ifPortion"] = chop, ["ifSlice"] = chop, ["ifGrated"] = chop,
            ["SelectedChop"] = line?.SelectedChop ?? "", ["ShowMessageForChop"] = "", ["ifMessageChop"] = false,
        };
    }

    /// <summary>A list answer: a page of 50 (IfWeight holds the page, ItemDescr the sort), PassKey = total found.</summary>
    static object Page(DataStore st, IEnumerable<Item> found, JToken b, Customer c, string empty = "Δεν βρέθηκαν προϊόντα")
    {
        var list = Filter(found, b).ToList();
        if (list.Count == 0) return new[] { Fail(empty) };
        list = (S(b, "ItemDescr") switch
        {
            "1" => list.OrderBy(i => i.Price),
            "2" => list.OrderByDescending(i => i.Price),
            "3" => list.OrderBy(i => i.Descr, StringComparer.CurrentCulture),
            "4" => list.OrderByDescending(i => i.Descr, StringComparer.CurrentCulture),
            _ => list.OrderByDescending(i => i.OfferId != 0).ThenBy(i => i.Id),
        }).ToList();
        var page = Math.Max(1, I(b, "IfWeight"));
        return list.Skip((page - 1) * 50).Take(50).Select(i => Promo(st, i, c, list.Count)).ToList();
    }

    /// <summary>The filters the list pages send: BrandName, TeamId (sub-category) and ExtraFilter (one flag).</summary>
    static IEnumerable<Item> Filter(IEnumerable<Item> items, JToken b)
    {
        var brand = S(b, "BrandName");
        var team = S(b, "TeamId");
        var extra = S(b, "ExtraFilter");
        if (!string.IsNullOrEmpty(brand)) items = items.Where(i => string.Equals(i.Brand, brand, StringComparison.CurrentCultureIgnoreCase));
        if (!string.IsNullOrEmpty(team)) items = items.Where(i => i.Sub == team || i.Cat == team);
        if (!string.IsNullOrEmpty(extra)) items = items.Where(i => i.Has(extra));
        return items;
    }

    static bool Matches(Item i, string text)
    {
        if (string.IsNullOrWhiteSpace(text)) return false;
        var words = text.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var hay = Plain($"{i.Descr} {i.Brand} {i.Code} {i.Barcode}");
        return words.All(w => hay.Contains(Plain(w)));
    }

    /// <summary>Lower case without accents, so that "γαλα" finds "Γάλα".</summary>
    static string Plain(string text) => new string(text.Normalize(System.Text.NormalizationForm.FormD)
        .Where(ch => System.Globalization.CharUnicodeInfo.GetUnicodeCategory(ch) != System.Globalization.UnicodeCategory.NonSpacingMark)
        .ToArray()).ToLowerInvariant();

    static IEnumerable<Item> Search(DataStore st, JToken b) => st.Items.Where(i => Matches(i, S(b, "Itemcode")));

    /// <summary>A category list's Itemcode: "cat", "cat,sub" or a flag query ("?iffavorites=1", "?ifquickbasket=1").</summary>
    static IEnumerable<Item> InCategory(DataStore st, string code, Customer c)
    {
        code ??= "";
        if (code.Contains("iffavorites")) return st.Items.Where(i => c != null && c.Favorites.Contains(i.Code));
        if (code.Contains("ifquickbasket")) return st.Items.Where(i => c != null && c.QuickBasket.Contains(i.Code));
        if (code.Equals("Coupons", StringComparison.OrdinalIgnoreCase)) return st.Items.Where(i => !string.IsNullOrEmpty(i.Coupon));
        if (code == "0") return st.Items.Where(i => i.OfferId != 0);          // no category: the offers (as the home page's requests mean it)
        var parts = code.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        if (parts.Length == 0) return Enumerable.Empty<Item>();
        if (parts.Length > 1) return st.Items.Where(i => i.Cat == parts[0] && parts.Skip(1).Contains(i.Sub));
        return st.Items.Where(i => i.Cat == parts[0] || i.Sub == parts[0]);
    }

    /// <summary>The filter rows: one per item in scope, with the counts the filter sheets show.</summary>
    static object Filters(DataStore st, IEnumerable<Item> scope, JToken b)
    {
        var list = scope.ToList();
        if (list.Count == 0) return new[] { Fail("Δεν βρέθηκαν φίλτρα") };
        int brands = list.Select(i => i.Brand).Distinct().Count(), teams = list.Select(i => i.Sub).Distinct().Count();
        var chosen = Filter(list, b).Select(i => i.Code).ToHashSet();
        return list.Select(i => new Dictionary<string, object>
        {
            ["BrandNameDescr"] = i.Brand, ["TeamId"] = i.Sub, ["TeamDesc"] = st.SubDescr(i),
            ["IsVegan"] = i.Has("IsVegan"), ["isbio"] = i.Has("IsBio"), ["isGlutenFree"] = i.Has("IsGlutenFree"),
            ["IsLowPriceFromSupplier"] = i.Has("IsLowPriceFromSupplier"), ["isEthnic"] = i.Has("IsEthnic"), ["IfNewItem"] = i.Has("IfNewItem"),
            ["LactoseFree"] = i.Has("LactoseFree"), ["IfTv"] = i.Has("IfTv"), ["IfFil"] = i.Has("IfFil"),
            ["IfOkFromService"] = true, ["ServiceResponse"] = "", ["IsActive"] = chosen.Contains(i.Code),
            ["CounterItems"] = list.Count, ["AllBrandsCount"] = brands, ["AllTeamsCount"] = teams,
        }).ToList();
    }
}
