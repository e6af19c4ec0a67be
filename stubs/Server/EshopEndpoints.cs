// Stands in for the app's back-end e-shop controller (api/Eshop, api/Public, api/CouponsFav): session, basket,
// catalogue, search, checkout and orders over the in-memory store. The card payment provider answers unpaid.
using System.Globalization;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace ObdeVio.Server;

public static partial class ServerApp
{
    static void MapEshop(DataStore st, Dictionary<string, Handler> h)
    {
        // ---- session ----
        h["Eshop/Login"] = (b, _) =>
        {
            var c = st.ByCard(S(b, "Email"));
            if (c == null) return new { IsAuthSuccessful = false, ErrorMessage = "Λάθος στοιχεία σύνδεσης", Token = (string)null };
            if (c.Locked) return new { IsAuthSuccessful = false, ErrorMessage = "Ο λογαριασμός κλειδώθηκε: ξεκλειδώστε με κωδικό μιας χρήσης", Token = (string)null };
            if (c.Pin != S(b, "Password"))
            {
                c.Locked = ++c.FailedLogins >= 3;
                if (c.Locked) st.Otps[c.Mobile] = RandomNumberGenerator.GetInt32(100000, 1000000).ToString(); // the unlock code, sent to the card's mobile
                return new { IsAuthSuccessful = false, ErrorMessage = "Λάθος στοιχεία σύνδεσης", Token = (string)null };
            }
            c.FailedLogins = 0;
            var token = DataStore.NewToken();
            st.LoginTokens[token] = c.CustomerID;
            return new { IsAuthSuccessful = true, ErrorMessage = "", Token = token };
        };
        h["GET Eshop/GetCred"] = (_, http) =>
        {
            var auth = http.Request.Headers.Authorization.ToString();
            var token = auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? auth[7..].Trim() : "";
            if (!st.LoginTokens.TryGetValue(token, out var id)) return Results.Text("{}", "application/json", null, 401);
            var t256 = DataStore.NewToken();
            st.Sessions[t256] = id;
            return new { CreateTokenCheck = t256 };
        };
        h["Eshop/UnlockUserWithOtp"] = (b, _) =>
        {
            var c = st.ByCard(S(b, "Email"));
            if (c == null) return Fail("Δεν βρέθηκε η κάρτα");
            if (!st.Otps.TryGetValue(c.Mobile, out var otp) || otp != S(b, "Password")?.Trim()) return Fail("Λάθος κωδικός μιας χρήσης");
            st.Otps.Remove(c.Mobile);
            c.Locked = false; c.FailedLogins = 0;
            return Ok("Ο λογαριασμός ξεκλειδώθηκε");
        };

        // ---- customer, addresses, postcode, delivery slot ----
        h["Eshop/GetCustomerSynch"] = (b, _) => Session(st, b) is { } c ? Profile(c) : Fail(NotLogged);
        h["Eshop/UpdateCustomerSynch"] = (b, _) =>
        {
            var c = Session(st, b);
            if (c == null) return Fail(NotLogged);
            foreach (var zip in new[] { "Zip", "Zip2", "Zip3" }.Select(z => S(b, z)).Where(z => !string.IsNullOrWhiteSpace(z)))
                if (!st.Zips.Contains(zip.Trim())) return Fail($"Δεν εξυπηρετείται ο Τ.Κ. {zip}");
            string V(string name, string old) => S(b, name) ?? old;
            c.FirstName = V("FirstName", c.FirstName); c.LastName = V("LastName", c.LastName); c.Email = V("EMail", c.Email);
            c.Mobile = V("MobilePhone", c.Mobile); c.Telephone = V("Telephone", c.Telephone);
            c.AddressDescr = V("AddressDescr", c.AddressDescr); c.Address = V("Address", c.Address); c.AddressNo = V("AddressNo", c.AddressNo);
            c.Zip = V("Zip", c.Zip); c.Area = V("Area", c.Area); c.City = V("City", c.City);
            c.Address2Descr = V("Address2Descr", c.Address2Descr); c.Address2 = V("Address2", c.Address2); c.AddressNo2 = V("AddressNo2", c.AddressNo2);
            c.Zip2 = V("Zip2", c.Zip2); c.Area2 = V("Area2", c.Area2); c.City2 = V("City2", c.City2);
            c.Address3Descr = V("Address3Descr", c.Address3Descr); c.Address3 = V("Address3", c.Address3); c.AddressNo3 = V("AddressNo3", c.AddressNo3);
            c.Zip3 = V("Zip3", c.Zip3); c.Area3 = V("Area3", c.Area3); c.City3 = V("City3", c.City3);
            c.Afm = V("Afm", c.Afm); c.AfmDescr = V("AfmDescr", c.AfmDescr); c.DOY = V("DOY", c.DOY); c.Afm_Occupation = V("Afm_Occupation", c.Afm_Occupation);
            c.bulk_Address = V("bulk_Address", c.bulk_Address); c.bulk_AddressNo = V("bulk_AddressNo", c.bulk_AddressNo);
            c.bulk_Zip = V("bulk_Zip", c.bulk_Zip); c.bulk_Area = V("bulk_Area", c.bulk_Area); c.bulk_City = V("bulk_City", c.bulk_City);
            c.LifeCard = V("LifeCard", c.LifeCard);
            var p = Profile(c);
            p["ServiceResponse"] = "Τα στοιχεία αποθηκεύτηκαν";
            return p;
        };
        h["Eshop/CheckIfOkZip"] = (b, _) =>
        {
            var zip = S(b, "Customerid")?.Trim() ?? "";
            if (zip.Length != 5 || !zip.All(char.IsDigit)) return Fail("Μη έγκυρος ταχυδρομικός κώδικας");
            return st.Zips.Contains(zip) ? Ok() : Fail("Η περιοχή σας δεν εξυπηρετείται ακόμη");
        };
        h["Eshop/ShowCustomerDeliveryEntry"] = (b, _) =>
        {
            var c = Session(st, b);
            var slot = c?.Timeslot;
            if (slot == null || slot.Expires <= DateTime.Now) return Fail("Δεν υπάρχει κράτηση");
            return new
            {
                Customerid = c.CustomerID, slot.DeliveryDate, slot.Storeid, IfTakeFromStore = slot.TakeFromStore, IfBulkTrans = slot.BulkTrans, EndDate = slot.Expires.ToString("yyyy-MM-dd HH:mm"),
                slot.SAddress, SAddressDescr = slot.TakeFromStore ? st.Stores.First(s => s.Storeid == slot.Storeid).Address : slot.SAddress == "2" ? c.Address2 + " " + c.AddressNo2 : slot.SAddress == "3" ? c.Address3 + " " + c.AddressNo3 : c.Address + " " + c.AddressNo, RemainingTime = (int)Math.Ceiling((slot.Expires - DateTime.Now).TotalMinutes),
                IfOkFromService = true, ServiceResponse = "",
            };
        };
        h["Eshop/CustomerDeliveryDelete"] = (b, _) =>
        {
            var c = Session(st, b);
            if (c == null) return Fail(NotLogged);
            if (c.Timeslot == null) return Fail("Δεν υπάρχει κράτηση");
            c.Timeslot = null;
            return Ok();
        };

        h["Eshop/GetCustomersCapacity"] = (b, _) =>
        {
            if (Session(st, b) == null) return Fail(NotLogged);
            var day = DateTime.Today.AddDays(DateTime.Now.Hour < 15 ? 0 : 1);
            return Enumerable.Range(0, 2).SelectMany(d => new[] { 10, 14, 18 }.Select(h => new
            {
                DeliveryDate = $"{day.AddDays(d):dd/MM/yyyy} {h:00}:00 - {h + 2:00}:00", Storeid = 1, IfOkFromService = true, ServiceResponse = "",
            })).ToList();
        };
        h["Eshop/InsertCustomerDelivery"] = (b, _) =>
        {
            var c = Session(st, b);
            if (c == null) return Fail(NotLogged);
            if (string.IsNullOrWhiteSpace(S(b, "DeliveryDate"))) return Fail("Επιλέξτε διάστημα παράδοσης");
            c.Timeslot = new Timeslot { DeliveryDate = S(b, "DeliveryDate"), SAddress = S(b, "SAddress") ?? "0", Storeid = 1, Minutes = 60, Expires = DateTime.Now.AddMinutes(60), TakeFromStore = S(b, "ItemPoint") == "1", BulkTrans = S(b, "Status") == "1" };
            return Ok();
        };
        h["Eshop/GetEshopOrders"] = (b, _) =>
        {
            var c = Session(st, b);
            if (c == null) return Fail(NotLogged);
            return st.Orders.Where(o => o.CustomerID == c.CustomerID && !o.PreOrder).OrderByDescending(o => o.Id).Select(o => (object)new
            {
                o.Id, o.SaleDate, Amount = o.Amount.ToString("0.00", CultureInfo.InvariantCulture), o.Status, o.DeliveryDate, o.SAddress, IfOkFromService = true,
            }).ToList();
        };
        h["Eshop/DeleteEshopOrder"] = (b, _) =>
        {
            var c = Session(st, b);
            var o = st.Orders.FirstOrDefault(o => o.CustomerID == c?.CustomerID && o.Id.ToString() == S(b, "Id") && !o.PreOrder);
            if (o == null || o.Status != "Καταχωρήθηκε") return Fail("Η παραγγελία δεν μπορεί να ακυρωθεί");
            st.Orders.Remove(o);
            return Ok();
        };
        h["Eshop/GetEshopOrderDetail"] = (b, _) =>
        {
            var c = Session(st, b);
            var o = st.Orders.FirstOrDefault(o => o.CustomerID == c?.CustomerID && o.Id.ToString() == S(b, "Id"));
            if (o == null) return Fail("Δεν βρέθηκε η παραγγελία");
            return o.Lines.Select(l => (object)new
            {
                DravolioOrderID = o.Id.ToString(), l.Itemcode, ItemDescr = st.Find(l.Itemcode).Descr, Qty = l.Qty, l.SelectedChop,
                PosPrice = st.Find(l.Itemcode).Price * l.Qty,
            }).ToList();
        };

        // ---- basket ----
        h["Eshop/GetAllEshopItemsBasket"] = (b, _) =>
        {
            var c = Session(st, b);
            if (c == null) return new[] { Fail(NotLogged) };
            if (!c.BasketActive) return new[] { Fail("Δεν υπάρχει ενεργό καλάθι") };
            var lines = c.Basket.Where(l => st.Find(l.Itemcode) != null).ToList();
            if (lines.Count == 0) return new[] { Fail("Δεν υπάρχει καθόλου είδη στο καλάθι") };
            return lines.Select(l => Promo(st, st.Find(l.Itemcode), c)).ToList();
        };
        h["Eshop/AddEshopItemToBasket"] = (b, _) => Session(st, b) is { } c && SetQty(st, c, b);
        h["Eshop/InsertBasketFromCategories"] = (b, _) =>
        {
            if (b is not JArray rows) return Results.BadRequest();
            if (rows.Count == 0) return Results.Ok(true);
            var c = Session(st, rows[0]);
            if (c == null) return Results.Unauthorized();
            var done = rows.Count(r => SetQty(st, c, r));
            return done > 0 ? Results.Text("true", "application/json", null, 201) : Results.BadRequest();
        };
        h["Eshop/DeleteEshopItemToBasket"] = (b, _) => Session(st, b) is { } c && c.Basket.RemoveAll(l => l.Itemcode == S(b, "Itemcode")) > 0;
        h["Eshop/UpdateBasketChop"] = (b, _) =>
        {
            var line = Session(st, b)?.Basket.FirstOrDefault(l => l.Itemcode == S(b, "Itemcode"));
            if (line == null || st.Find(line.Itemcode)?.Chop != true) return false;
            line.SelectedChop = S(b, "SelectedChop") ?? "";
            return true;
        };
        h["Eshop/getBSActivity"] = (b, _) =>
        {
            var c = Session(st, b);
            if (c == null) return new[] { new { IfOkFromService = false, ServiceResponse = NotLogged } };
            c.BasketActive = false;
            c.Basket.Clear();
            return new[] { new { IfOkFromService = true, ServiceResponse = "" } };
        };

        // ---- home page ----
        h["Eshop/ShowHomePageCarouselFirstPart"] = (b, _) => Carousel(st, 1);
        h["Eshop/ShowHomePageCarouselSecondPart"] = (b, _) => Carousel(st, 2);
        h["Eshop/GetPromoHomePageItemsFirstPart"] = (b, _) => HomeItems(st, b, false);
        h["Eshop/GetPromoHomePageItemsSecondPart"] = (b, _) => HomeItems(st, b, true);
        h["Eshop/GetHomePagePromoCaption"] = (b, _) => new
        {
            IfOkFromService = true, ServiceResponse = "",
            ListOfStrings = st.Items.Where(i => i.OfferId != 0).GroupBy(i => i.OfferDescr)
                .Select(g => $"{g.Key}<br/>{g.Count()} προϊόντα").ToList(),
        };
        h["Eshop/GetHomePagePromoItems"] = (b, _) => new
        {
            IfOkFromService = true, ServiceResponse = "",
            ListOfStrings = st.Items.Where(i => i.OfferId != 0).Select(i => $"{i.Descr}<br/>{i.Price.ToString("0.00", CultureInfo.InvariantCulture)} €").ToList(),
        };
        h["Eshop/GetScanNShopMenuAllLevelsAutoScheduler"] = (b, _) => st.Categories.SelectMany((cat, n) => cat.Subs.Select((sub, m) => new
        {
            HeaderMenuItem = cat.Code, HeaderMenuItemDescr = cat.Descr, HeaderMenuItemLinkDescr = $"/categories?item={cat.Code}",
            HeaderMenuPhotoClass = cat.Icon, HeaderMenuPhotoClassColor = cat.Color,
            MenuItemcode = sub.Code, MenuItemDescr = sub.Descr, OrderByItem = n * 100 + m,
            IfLevelHasMore = st.Items.Any(i => i.Sub == sub.Code), IfOkFromService = true,
        })).ToList();

        // ---- search and lists ----
        h["Eshop/SearchProposals"] = (b, _) =>
        {
            var found = Search(st, b).Take(10).Select(i => Promo(st, i, Session(st, b), 0)).ToList();
            foreach (var f in found)       // PromoCouponDataContract holds these flags as numbers
            {
                foreach (var k in new[] { "isBio", "isVegan", "isGlutenFree", "isHouseHold", "IsLowPriceFromSupplier" }) f[k] = (bool)f[k] ? 1 : 0;
                f["Type"] = "1";           // the proposal's kind: 1 product (2 popular search, 3 category, 4 "did you mean")
            }
            var text = Plain(S(b, "Itemcode")?.Trim() ?? "");
            if (text.Length > 0)           // the sub-categories whose name holds the text, linked as the category menu links them
                found.AddRange(st.Categories.SelectMany(cat => cat.Subs.Where(sub => Plain(sub.Descr).Contains(text)).Select(sub => new Dictionary<string, object>
                    { ["ItemDescr"] = sub.Descr, ["ItemDescrLink"] = $"/eshop/category?item={cat.Code}&subitem={sub.Code}", ["Type"] = "3", ["IfOkFromService"] = true })));
            return found.Count > 0 ? found : new List<Dictionary<string, object>> { Fail("Δεν βρέθηκαν προϊόντα") };
        };
        h["Eshop/SearchAllItemsWithCouponsV2"] = (b, _) => Page(st, Search(st, b), b, Session(st, b));
        h["Eshop/SearchOnlyItemsWithCoupons"] = (b, _) =>
        {
            var code = S(b, "Itemcode");
            var withCoupon = st.Items.Where(i => !string.IsNullOrEmpty(i.Coupon));
            return Page(st, code == "Coupons" ? withCoupon : withCoupon.Where(i => Matches(i, code)), b, Session(st, b), "Δεν βρέθηκαν κουπόνια");
        };
        h["Eshop/GetPromoItemWithListCouponsSubCategoriesAutoPromosv2"] = (b, _) => Page(st, InCategory(st, S(b, "Itemcode"), Session(st, b)), b, Session(st, b));
        h["Eshop/GetPromoItemsWithListBrands"] = (b, _) =>
            Page(st, st.Items.Where(i => string.Equals(i.Brand, S(b, "Itemcode")?.Trim(), StringComparison.CurrentCultureIgnoreCase)), b, Session(st, b));
        h["Eshop/GetPromoItemFavoriteProducts"] = (b, _) => Session(st, b) is { } c
            ? Page(st, st.Items.Where(i => c.Favorites.Contains(i.Code)), b, c, "Δεν έχετε αγαπημένα προϊόντα") : new[] { Fail(NotLogged) };
        h["Eshop/GetPromoItemQuickBasket"] = (b, _) => Session(st, b) is { } c
            ? Page(st, st.Items.Where(i => c.QuickBasket.Contains(i.Code)), b, c, "Δεν έχετε προηγούμενες αγορές") : new[] { Fail(NotLogged) };
        h["Eshop/GetPromoItemsWithEnergys"] = (b, _) => Page(st, st.Items.Where(i => !string.IsNullOrEmpty(i.Energy) && i.Energy == S(b, "Itemcode")), b, Session(st, b));
        h["Eshop/SearchAllItemsForBrands"] = (b, _) =>
        {
            var brands = Search(st, b).GroupBy(i => i.Brand).ToList();
            if (brands.Count == 0) return new[] { Fail("Δεν βρέθηκαν μάρκες") };
            return brands.Select(g => (object)new { ItemDescr = g.Key, Itemcode = g.Key, IfWeight = g.Count().ToString(), IsNew = g.Any(i => i.Has("IfNewItem")) ? 1 : 0, IfOkFromService = true }).ToList();
        };
        h["Eshop/SearchAllItemsForBrandsV2"] = (b, _) => Filters(st, Search(st, b), b);
        h["Eshop/GetPromoSubLevelsNBrandsNew"] = (b, _) => Filters(st, InCategory(st, S(b, "Itemcode"), Session(st, b)), b);
        h["Eshop/GetEshopItemsByItemCodes"] = (b, _) =>
        {
            var c = Session(st, b);
            var codes = (S(b, "Itemcode") ?? "").Split(',', '_', ';').Select(x => x.Trim()).ToHashSet();
            var items = st.Items.Where(i => codes.Contains(i.Code)).ToList();
            if (items.Count == 0) return new[] { Fail("Δεν βρέθηκαν προϊόντα") };
            return new[] { new Dictionary<string, object>
            {
                ["IfOkFromService"] = true, ["ServiceResponse"] = "", ["IfInstoreCanBuy"] = true, ["DayToOrderFromShop"] = "Σήμερα", ["OpenTill"] = "21:00",
                ["PriceInStore"] = c?.Basket.Sum(l => (st.Find(l.Itemcode)?.Price ?? 0) * l.Qty) ?? 0m,
                ["EshopProducts"] = items.Select(i => Promo(st, i, c)).ToList(),
            } };
        };
        h["GET CouponsFav/GetCouponsfromBasketItemsp"] = (_, http) =>
        {
            var codes = (http.Request.Path.Value ?? "").Split('/').Last().Split('_', StringSplitOptions.RemoveEmptyEntries);
            return Results.Text(codes.Any(x => !string.IsNullOrEmpty(st.Find(x)?.Coupon)) ? "1" : "0", "text/plain");
        };

        // ---- product sheet ----
        h["Eshop/GetProductInfoWithQty"] = (b, _) => st.Find(S(b, "Itemcode")) is { } it
            ? new { IfOkFromService = true, ServiceResponse = "", Products = new[] { Promo(st, it, Session(st, b)) } }
            : new { IfOkFromService = false, ServiceResponse = "Δεν βρέθηκε το προϊόν", Products = Array.Empty<Dictionary<string, object>>() };
        h["Eshop/GetOfferItemCustWithCoupons"] = (b, _) => st.Find(S(b, "Itemcode")) is { } it ? Promo(st, it, Session(st, b)) : null;
        h["Eshop/GetOfferItemCustWithCouponsTeamRelated"] = (b, _) =>
        {
            var it = st.Find(S(b, "Itemcode"));
            var related = it == null ? new() : st.Items.Where(i => i.Sub == it.Sub && i != it).Select(i => Promo(st, i, Session(st, b))).ToList();
            return related;   // the sheet maps every row it gets: none related is an empty list
        };
        h["Public/GetProductRecommendations"] = (b, _) =>
        {
            var it = st.Find(S(b, "Itemcode"));
            var c = Session(st, b);
            var items = it == null ? new() : st.Items.Where(i => i != it && (i.Cat == it.Cat || i.Brand == it.Brand)).Select(i => Promo(st, i, c)).ToList();
            return new { IfOkFromService = items.Count > 0, Items = items };
        };
        h["Eshop/ShowAllRecipesFromItemcode"] = (b, _) => st.Recipes
            .Where(r => r.Items.Any(x => (string)x["Itemcode"] == S(b, "Itemcode"))).Select(r => RecipeShape(st, r)).ToList();
        // The recipes pages: one recipe (Itemcode = recipe id), a group's (TeamId = category id), or all.
        h["Eshop/ShowAllRecipes"] = (b, _) => st.Recipes
            .Where(r => (string.IsNullOrEmpty(S(b, "Itemcode")) || r.RecipeID.ToString() == S(b, "Itemcode")) && (string.IsNullOrEmpty(S(b, "TeamId")) || r.CategoryID == S(b, "TeamId")))
            .Select(r => RecipeShape(st, r)).ToList();
        h["Eshop/InsertFavoriteProduct"] = (b, _) =>
        {
            var c = Session(st, b);
            var it = st.Find(S(b, "Itemcode"));
            if (c == null) return Fail(NotLogged);
            if (it == null) return Fail("Δεν βρέθηκε το προϊόν");
            if (S(b, "Status") == "DEL") return c.Favorites.Remove(it.Code) ? Ok("Αφαιρέθηκε από τα αγαπημένα") : Fail("Δεν ήταν στα αγαπημένα");
            if (c.Favorites.Contains(it.Code)) return Fail("Υπάρχει ήδη στα αγαπημένα");
            c.Favorites.Add(it.Code);
            return Ok("Προστέθηκε στα αγαπημένα");
        };

        // ---- checkout ----
        h["Eshop/GetCardStatusEvoucher"] = (b, _) => Voucher(Session(st, b));
        h["Eshop/ShowCheckedBarcodeCubit"] = (b, _) =>
        {
            var c = Session(st, b);
            if (c == null || c.Cubits.Count == 0)
                return new[] { new { IfOkFromService = false, ErrorFromService = c == null ? NotLogged : "Δεν υπάρχουν διαταγές" } };
            return c.Cubits.Select(x => new
            {
                CreateDate = DateTime.Now.ToString("yyyy-MM-dd"), CouponID = (string)x["CouponID"], CouponDescr = (string)x["CouponDescr"],
                Amount = (decimal?)x["Amount"], CouponExpireDate = (string)x["CouponExpireDate"], IfOkFromService = true, ErrorFromService = "",
            }).ToList();
        };
        h["Eshop/CheckIfSuperMarketDealsCoupon"] = (b, _) =>
        {
            var c = Session(st, b);
            var deals = c?.Deals.Where(d => c.Basket.Any(l => l.Itemcode == (string)d["Itemcode"])).ToList();
            return deals is { Count: > 0 } ? Ok(string.Join(",", deals.Select(d => (string)d["CouponID"]))) : Fail("Δεν υπάρχουν κουπόνια");
        };
        h["Eshop/GetSuperMarketDealsCoupon"] = (b, _) =>
        {
            var c = Session(st, b);
            var ids = (S(b, "Status") ?? "").Split(',');
            var deals = c?.Deals.Where(d => ids.Contains((string)d["CouponID"]) && c.Basket.Any(l => l.Itemcode == (string)d["Itemcode"])).ToList();
            if (deals is not { Count: > 0 }) return new[] { new Dictionary<string, object> { ["Discount"] = "", ["DravolioOrderID"] = "Τα κουπόνια δεν ισχύουν πλέον" } };
            return deals.Select(d => new Dictionary<string, object>
            {
                ["DravolioOrderID"] = (string)d["CouponID"], ["CouponID"] = (string)d["CouponID"], ["Itemcode"] = (string)d["Itemcode"],
                ["ItemDescr"] = st.Find((string)d["Itemcode"])?.Descr ?? "", ["Discount"] = (string)d["Discount"],
                ["Qty"] = c.Basket.First(l => l.Itemcode == (string)d["Itemcode"]).Qty,
            }).ToList();
        };
        h["Eshop/CheckIfCouponsOk"] = (b, _) => Session(st, b) is { } c && !c.CouponsInStore;
        h["Eshop/RedeemAmountEvoucher"] = (b, _) =>
        {
            var c = Session(st, b);
            decimal amount = D(b, "SearchText"), sum = D(b, "SearchText2");
            if (c == null) return Fail(NotLogged);
            if (!c.EvoucherEnabled) return Fail("Η κάρτα δεν έχει ενεργά e-voucher");
            if (amount <= 0 || amount > c.Evoucher || (sum > 0 && amount > sum)) return Fail("Μη έγκυρο ποσό e-voucher");
            return new { IfOkFromService = true, IsCustomerEnable = true, ServiceResponse = (c.Evoucher - amount).ToString("0.00", CultureInfo.InvariantCulture) };
        };
        h["Eshop/GetVivaOrderSmartCheckOutForMobile"] = (b, http) =>
        {
            var c = Session(st, b);
            var amount = D(b, "Amount");
            if (c == null) return Fail(NotLogged);
            if (amount <= 0) return Fail("Μη έγκυρο ποσό");
            var code = Random.Shared.NextInt64(1_000_000_000_000_000, 9_999_999_999_999_999).ToString();
            st.Payments[code] = new Payment { OrderCode = code, CustomerID = c.CustomerID, Amount = amount, Status = "Unpaid" };
            var r = Ok($"{http.Request.Scheme}://{http.Request.Host}/pay/{code}");
            r["OrderCode"] = code;
            return r;
        };
        h["Eshop/CheckOrderSmartCheckOutForMobile"] = (b, _) =>
        {
            var p = st.Payments.GetValueOrDefault(S(b, "OrderCode") ?? S(b, "chargeToken") ?? "");
            if (p == null) return Fail("Δεν βρέθηκε η συναλλαγή");
            var r = p.Status == "Paid" ? Ok("0") : Fail("Η πληρωμή δεν ολοκληρώθηκε");
            r["NameCard"] = "";
            return r;
        };
        h["Eshop/CheckNotOkOrderSmartCheckOutForMobile"] = (b, _) =>
        {
            var p = st.Payments.GetValueOrDefault(S(b, "chargeToken") ?? "");
            if (p == null) return Fail("Δεν βρέθηκε η συναλλαγή");
            p.Status = "Cancelled";
            return Ok("Η συναλλαγή ακυρώθηκε");
        };
        h["Eshop/InsertPreOrderForViva"] = (b, _) =>
        {
            var order = NewOrder(st, b, out var error);
            if (order == null) return Fail(error);
            order.PreOrder = true;
            st.Orders.Add(order);
            return Ok(order.Id.ToString());
        };
        h["Eshop/InsertNewOrderWithMarketPlaceAndLuckyTrolley"] = (b, _) =>
        {
            var order = NewOrder(st, b, out var error);
            if (order == null) return new List<object>();
            var code = S(b is JArray a && a.Count > 0 ? a[0] : b, "CouponTeam");
            if (!string.IsNullOrEmpty(code) && code != "null")
            {
                if (st.Payments.GetValueOrDefault(code)?.Status != "Paid") return new List<object>();
                order.PaymentCode = code;
            }
            var c = st.ById(order.CustomerID);
            order.Evoucher = Math.Min(order.Evoucher, Math.Min(c.Evoucher, order.Amount));
            c.Evoucher -= order.Evoucher;
            c.Points += (int)Math.Floor(order.Amount);
            foreach (var l in order.Lines.Where(l => !c.QuickBasket.Contains(l.Itemcode))) c.QuickBasket.Add(l.Itemcode);
            c.Basket.Clear();
            c.Timeslot = null;
            st.Orders.RemoveAll(o => o.PreOrder && o.CustomerID == c.CustomerID);
            st.Orders.Add(order);
            return order.Lines.Select((l, n) => new
            {
                order.Id, Customerid = c.CustomerID, order.SaleDate, Amount = order.Amount.ToString("0.00", CultureInfo.InvariantCulture),
                order.Status, AnswerOk = "true", order.DeliveryDate, order.SAddress, DetID = n + 1, l.Itemcode,
                Qty = l.Qty.ToString(CultureInfo.InvariantCulture), PosPrice = st.Find(l.Itemcode).Price.ToString("0.00", CultureInfo.InvariantCulture),
                EvoucherCubitAmount = order.Evoucher.ToString("0.00", CultureInfo.InvariantCulture), CustomerPoint = c.Points.ToString(),
            }).ToList();
        };
        h["Eshop/AddNewEmail"] = (b, _) =>
        {
            var email = S(b, "Email")?.Trim() ?? "";
            if (!System.Text.RegularExpressions.Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$")) return Fail("Μη έγκυρο email");
            return st.Newsletter.Add(email) ? Ok() : Fail("Το email είναι ήδη εγγεγραμμένο");
        };
    }

    /// <summary>Sets a basket line's quantity (Qty ≤ 0 removes it). False for an unknown item or a quantity over MaxQty.</summary>
    static bool SetQty(DataStore st, Customer c, JToken b)
    {
        var it = st.Find(S(b, "Itemcode"));
        var qty = D(b, "Qty");
        if (it == null || qty > it.MaxQty || qty > it.Stock) return false;
        if (!it.Weight && qty != Math.Floor(qty)) return false;
        c.BasketActive = true;
        var line = c.Basket.FirstOrDefault(l => l.Itemcode == it.Code);
        if (qty <= 0) return line != null && c.Basket.Remove(line);
        if (line == null) c.Basket.Add(line = new BasketLine { Itemcode = it.Code });
        line.Qty = qty;
        line.PromoId = it.Id;
        line.OfferId = it.OfferId;
        line.InsertDate = S(b, "InsertDate") ?? S(b, "SaleDate") ?? DateTime.Now.ToString("yyyy-MM-dd HH:mm");
        if (it.Chop && S(b, "SelectedChop") is { } chop) line.SelectedChop = chop;
        return true;
    }

    /// <summary>An order from the checkout's lines (prices from the store, not from the request).</summary>
    static Order NewOrder(DataStore st, JToken b, out string error)
    {
        error = "";
        var rows = b as JArray ?? new JArray(b);
        var c = rows.Count > 0 ? Session(st, rows[0]) : null;
        if (c == null) { error = NotLogged; return null; }
        var first = rows[0];
        var order = new Order
        {
            Id = st.Orders.Count == 0 ? 1001 : st.Orders.Max(o => o.Id) + 1, CustomerID = c.CustomerID, SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
            DeliveryDate = S(first, "DeliveryDate") ?? c.Timeslot?.DeliveryDate ?? "", SAddress = S(first, "SAddress") ?? "1",
            Status = "Καταχωρήθηκε", Evoucher = D(first, "EvoucherCubitAmount"),
        };
        foreach (var r in rows)
        {
            var it = st.Find(S(r, "Itemcode"));
            var qty = D(r, "Qty");
            if (it == null || qty <= 0) { error = $"Μη έγκυρο είδος {S(r, "Itemcode")}"; return null; }
            order.Lines.Add(new BasketLine { Itemcode = it.Code, Qty = qty, PromoId = it.Id, OfferId = it.OfferId, SelectedChop = S(r, "SelectedChop") ?? "" });
            order.Amount += it.Price * qty;
        }
        return order;
    }

    static Dictionary<string, object> Profile(Customer c) => new()
    {
        ["CustomerID"] = c.CustomerID, ["LastName"] = c.LastName, ["FirstName"] = c.FirstName, ["Telephone"] = c.Telephone ?? "",
        ["MobilePhone"] = c.Mobile, ["EMail"] = c.Email, ["AddressDescr"] = c.AddressDescr ?? "Σπίτι",
        ["Address"] = c.Address, ["AddressNo"] = c.AddressNo, ["Zip"] = c.Zip, ["Area"] = c.Area, ["City"] = c.City,
        ["Address2Descr"] = c.Address2Descr ?? "", ["Address2"] = c.Address2 ?? "", ["AddressNo2"] = c.AddressNo2 ?? "", ["Zip2"] = c.Zip2 ?? "", ["Area2"] = c.Area2 ?? "", ["City2"] = c.City2 ?? "",
        ["Address3Descr"] = c.Address3Descr ?? "", ["Address3"] = c.Address3 ?? "", ["AddressNo3"] = c.AddressNo3 ?? "", ["Zip3"] = c.Zip3 ?? "", ["Area3"] = c.Area3 ?? "", ["City3"] = c.City3 ?? "",
        ["Pin"] = c.Pin, ["Status"] = "1", ["IFPointOut"] = "0", ["BririLorPinStatus"] = "0", ["IfOkFromService"] = true, ["ServiceResponse"] = "",
        ["Afm"] = c.Afm ?? "", ["AfmDescr"] = c.AfmDescr ?? "", ["DOY"] = c.DOY ?? "", ["Afm_Occupation"] = c.Afm_Occupation ?? "",
        ["bulk_Address"] = c.bulk_Address ?? "", ["bulk_AddressNo"] = c.bulk_AddressNo ?? "", ["bulk_Zip"] = c.bulk_Zip ?? "", ["bulk_Area"] = c.bulk_Area ?? "", ["bulk_City"] = c.bulk_City ?? "",
        ["WhatUpdate"] = 0, ["IfTermsAccepted"] = true, ["LifeCard"] = c.LifeCard ?? "",
    };

    static object Voucher(Customer c) => c == null
        ? new { IfOkFromService = false, IsCustomerEnable = false, ServiceResponse = NotLogged, ReturnAnswerFromService = NotLogged }
        : c.Evoucher > 0 || c.EvoucherEnabled
            ? new { IfOkFromService = true, IsCustomerEnable = c.EvoucherEnabled, ServiceResponse = c.Evoucher.ToString("0.00", CultureInfo.InvariantCulture), ReturnAnswerFromService = "" }
            : new { IfOkFromService = false, IsCustomerEnable = false, ServiceResponse = "Η κάρτα δεν έχει e-voucher", ReturnAnswerFromService = "Η κάρτα δεν έχει e-voucher" };

    static object Carousel(DataStore st, int part)
    {
        var list = st.Carousel.Where(x => x.Part == part).Select(x => new { x.Id, x.ItemTitle, x.ItemLink, x.ItemLinkS, x.ItemOpenLink, IfOkFromService = true, ServiceResponse = "" }).ToList<object>();
        return list.Count > 0 ? list : new List<object> { Fail("Δεν υπάρχουν καταχωρήσεις") };
    }

    /// <summary>The home page's offers: the first part the packaged ones, the second part the weighed ones (IfWeight).</summary>
    static object HomeItems(DataStore st, JToken b, bool weighed)
    {
        var c = Session(st, b);
        return st.Items.Where(i => i.OfferId != 0 && i.Weight == weighed).Select(i => Promo(st, i, c)).ToList();
    }

    static object RecipeShape(DataStore st, Recipe r) => new
    {
        r.RecipeID, r.RecipeDescription, r.Duration, r.Portions, r.Difficulty, r.Tip, r.Photo1, Photo2 = "", Photo3 = "", Photo4 = "",
        r.DurationType, r.PortionType, IsPromo = r.Items.Any(x => st.Find((string)x["Itemcode"])?.OfferId > 0),
        Page_Title = r.RecipeDescription, Link = $"recipes?={r.RecipeID}", Meta_Description = r.RecipeDescription, IfOkFromService = true,
        IfVideo = false, r.CategoryID, LinkCategoryID = r.CategoryID, ServiceResponse = "",
        RecipeStagesArray = r.Stages.Select((s, n) => new { AaID = n + 1, Description = s }).ToList(),
        RecipeItemsArray = r.Items.Select((x, n) =>
        {
            var it = st.Find((string)x["Itemcode"]);
            return new
            {
                AaID = n + 1, Description = (string)x["Description"], Quantity = (decimal)x["Quantity"], Unit = (string)x["Unit"], Itemcode = (string)x["Itemcode"],
                Qty = (decimal)x["Quantity"], Id = it?.Id ?? 0, OfferID = it?.OfferId ?? 0, ItemDescr = it?.Descr ?? "",
                StartPrice = it?.StartPrice.ToString(CultureInfo.InvariantCulture) ?? "", PosPrice = it?.Price.ToString(CultureInfo.InvariantCulture) ?? "",
                Discount = it?.Discount ?? "", IfWeight = it?.Weight ?? false, MaxQty = it?.MaxQty.ToString() ?? "0",
                ItemQty = ((decimal)x["Quantity"]).ToString(CultureInfo.InvariantCulture), OrderQty = it?.Weight == true ? "0.5" : "1",
                PhotoData = it == null ? "" : $"img/{it.Code}.jpg",
            };
        }).ToList(),
    };
}
