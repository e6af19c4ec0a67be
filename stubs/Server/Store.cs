// Stands in for the app's back-end data: the in-memory store behind the server stand-in, seeded from seed.json.
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObdeVio.Server;

public class Category { public string Code, Descr, Icon, Color; public List<Category> Subs = new(); }

public class Item
{
    public int Id, OfferId, MaxQty, Stock;
    public string Code, Descr, Brand, Cat, Sub, OfferDescr, Discount, Barcode, Volume, Coupon, Energy;
    public decimal Price, StartPrice;
    public bool Weight, Chop, Alcohol;
    public List<string> Flags = new();
    public bool Has(string flag) => Flags.Any(f => string.Equals(f, flag, StringComparison.OrdinalIgnoreCase));
}

public class Timeslot { public string DeliveryDate, SAddress; public int Storeid, Minutes; public DateTime Expires; public bool TakeFromStore, BulkTrans; }

public class Customer
{
    public string CustomerID, Pin, Mobile, FirstName, LastName, Email, Telephone, Prefs, LifeCard;
    public string Address, AddressNo, Zip, Area, City, AddressDescr;
    public string Address2Descr, Address2, AddressNo2, Zip2, Area2, City2;
    public string Address3Descr, Address3, AddressNo3, Zip3, Area3, City3;
    public string Afm, AfmDescr, DOY, bulk_Address, bulk_AddressNo, bulk_Zip, bulk_Area, bulk_City, Afm_Occupation;   // the invoice's details
    public int Points;
    public decimal Evoucher;
    public bool EvoucherEnabled, CouponsInStore, Locked;
    public int FailedLogins;
    public List<string> Favorites = new(), QuickBasket = new();
    public List<JObject> Cubits = new(), Deals = new();
    public Timeslot Timeslot;
    public Dictionary<string, int> CouponList = new();   // the e-coupons the holder put in their list, with quantities
    [JsonIgnore] public List<BasketLine> Basket = new();
    [JsonIgnore] public bool BasketActive = true;
}

public class BasketLine { public string Itemcode, SelectedChop, InsertDate; public decimal Qty; public int PromoId, OfferId; }

public class ListDetail { public int Id, DetId; public string ItemDescr; public bool IfPicked, IfDeleted; }
public class ShopList { public int Id; public string CustomerID, Listname; public List<ListDetail> Details = new(); }

public class Recipe
{
    public int RecipeID, Duration, Portions;
    public string RecipeDescription, DurationType, PortionType, Difficulty, Tip, Photo1, CategoryID;
    public List<JObject> Items = new();
    public List<string> Stages = new();
}

public class Transaction { public string CustomerID, TransactionID, Saledate; public decimal Amount; public int Points, Storeid; public List<SaleLine> Lines = new(); }
public class SaleLine { public string Itemcode; public decimal Qty, Amount; }
public class Store { public int Storeid; public string Descr, Address, City, Zip, Phone, Langitude, Longitude; public List<string> Facilities = new(); }
public class News { public int Id; public string Kind, KategoryDescr, NewsHeader, Insertdate, PhotoData; }
public class Carousel { public int Id, Part; public string ItemTitle, ItemLink, ItemLinkS, ItemOpenLink; }
public class Coupon { public string CouponID, Descr, DescrLong, Discount, Condition, ToDate, Team; }

public class Order
{
    public int Id;
    public string CustomerID, SaleDate, DeliveryDate, SAddress, Status, PaymentCode;
    public decimal Amount, Evoucher;
    public List<BasketLine> Lines = new();
    public bool PreOrder;
}

public class Payment { public string OrderCode, CustomerID, Status; public decimal Amount; }

/// <summary>The server's state: the seed plus what the requests change (sessions, OTPs, baskets, orders).</summary>
public class DataStore
{
    public List<Category> Categories = new();
    public List<Item> Items = new();
    public List<Customer> Customers = new();
    public List<Coupon> Coupons = new();
    public List<Transaction> Transactions = new();
    public List<ShopList> Lists = new();
    public List<Recipe> Recipes = new();
    public List<Store> Stores = new();
    public List<News> News = new();
    public List<string> Zips = new();
    public List<Carousel> Carousel = new();

    [JsonIgnore] public readonly Dictionary<string, string> LoginTokens = new();   // login token -> customer
    [JsonIgnore] public readonly Dictionary<string, string> Sessions = new();      // token256 -> customer
    [JsonIgnore] public readonly Dictionary<string, string> Otps = new();          // mobile -> last OTP issued
    [JsonIgnore] public readonly HashSet<string> ValidatedMobiles = new();
    [JsonIgnore] public readonly HashSet<string> Newsletter = new(StringComparer.OrdinalIgnoreCase);
    [JsonIgnore] public readonly List<Order> Orders = new();
    [JsonIgnore] public readonly Dictionary<string, Payment> Payments = new();
    [JsonIgnore] public readonly object Gate = new();

    public static DataStore Load(string path)
    {
        var store = JsonConvert.DeserializeObject<DataStore>(File.ReadAllText(path));
        foreach (var c in store.Customers)
            if (c.Timeslot != null) c.Timeslot.Expires = DateTime.Now.AddMinutes(c.Timeslot.Minutes);
        return store;
    }

    public static string Sha256(string text) =>
        Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();

    public static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(32)).ToLowerInvariant();

    /// <summary>Card numbers come padded to 11 digits or not: compare without the leading zeros.</summary>
    public static bool SameCard(string a, string b) =>
        !string.IsNullOrWhiteSpace(a) && !string.IsNullOrWhiteSpace(b) && a.Trim().TrimStart('0') == b.Trim().TrimStart('0');

    public Customer ByCard(string card) => Customers.FirstOrDefault(c => SameCard(c.CustomerID, card));
    public Customer ByMobile(string mobile) => Customers.FirstOrDefault(c => c.Mobile == mobile?.Trim());
    public Customer ById(string id) => Customers.FirstOrDefault(c => c.CustomerID == id);

    public Item Find(string codeOrBarcode) =>
        Items.FirstOrDefault(i => i.Code == codeOrBarcode?.Trim()) ?? Items.FirstOrDefault(i => i.Barcode == codeOrBarcode?.Trim());

    public Category Cat(string code) => Categories.FirstOrDefault(c => c.Code == code);
    public string SubDescr(Item i) => Cat(i.Cat)?.Subs.FirstOrDefault(s => s.Code == i.Sub)?.Descr ?? "";
    public Coupon CouponOf(Item i) => Coupons.FirstOrDefault(c => c.CouponID == i.Coupon);
}
