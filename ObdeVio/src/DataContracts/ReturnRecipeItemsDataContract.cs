/*
 * Models a recipe, its stages and its item entries as three classes derived from BaseViewModel
 * that report their own changes. The recipe holds its stages and items in two ObservableCollection
 * properties that start empty, and each RecipeStages and RecipeItems entry raises notifications
 * for its own properties. Every setter follows the same steps: it compares the new value with the
 * stored one, and only when they differ does it store the value and then call OnPropertyChanged
 * with the property's name. Assigning an equal value is therefore silent, and nothing here checks
 * ranges or converts the many values kept as strings.
 */
using ObdeVio.ViewModels;
using System.Collections.ObjectModel;

namespace ObdeVio.DataContracts
{
    /// <summary>
    /// Exposes each recipe value through a property whose setter notifies only on a real change; in
    /// this class the backing fields below are written only by those setters and their
    /// initializers.
    /// </summary>
    public class ReturnRecipeItemsDataContract: BaseViewModel
    {

        /// <summary>
        /// Backing fields start at their type defaults until a setter assigns them: 0 for the ints
        /// and decimals, false for the bools and null for the strings.
        /// </summary>
        private int recipeID;
        private string recipeDescription;
        private int duration;
        private int portions;
        private string difficulty;
        private string tip;
        private decimal calories;
        private decimal protein;
        private decimal fat;
        private decimal carbonhydrates;
        private decimal salt;
        private string photo1;
        private string photo2;
        private string photo3;
        private string photo4;
        private string durationType;
        private string portionType;
        private bool isPromo;
        /// <summary>
        /// Both collections are created empty, so RecipeStagesArray and RecipeItemsArray return an
        /// empty list rather than null unless a caller assigns null through the setter.
        /// </summary>
        private ObservableCollection<RecipeStages> recipeStagesArray = new ObservableCollection<RecipeStages>();
        private ObservableCollection<RecipeItems> recipeItemsArray = new ObservableCollection<RecipeItems>();
        /// <summary>
        /// pageTitle backs the property Page_Title; the field and property are spelled differently,
        /// so searching for one name does not find the other.
        /// </summary>
        private string pageTitle;
        private string link;
        private string metaDescription;
        private bool ifOkFromService;
        private bool ifVideo;
        private string categoryID;
        private string linkCategoryID;
        private string serviceResponse;

        /// <summary>
        /// The guard skips both the store and the notification when nothing changes: assigning 5 to
        /// a RecipeID that is already 5 raises nothing, while changing 5 to 6 stores 6 and then
        /// notifies.
        /// </summary>
        public int RecipeID
        {
            get { return recipeID; }
            set
            {
                if (recipeID != value)
                {
                    // The field is written before OnPropertyChanged, so a handler that reads
                    // RecipeID during the notification already sees the new value; swapping the
                    // two lines would give handlers the old one.
                    recipeID = value;
                    // nameof keeps the reported name tied to the property, so renaming RecipeID
                    // also renames the string sent with the notification.
                    OnPropertyChanged(nameof(RecipeID));
                }
            }
        }

        /// <summary>
        /// String != compares text rather than references, so assigning an equal string built
        /// elsewhere is silent; changing null to an empty string counts as a change and notifies,
        /// while null to null does not.
        /// </summary>
        public string RecipeDescription
        {
            get { return recipeDescription; }
            set
            {
                if (recipeDescription != value)
                {
                    recipeDescription = value;
                    OnPropertyChanged(nameof(RecipeDescription));
                }
            }
        }

        /// <summary>
        /// A plain int with no range check, so 0 or a negative number is stored as given;
        /// DurationType is a separate string, and nothing here ties the two together.
        /// </summary>
        public int Duration
        {
            get { return duration; }
            set
            {
                if (duration != value)
                {
                    duration = value;
                    OnPropertyChanged(nameof(Duration));
                }
            }
        }

        /// <summary>
        /// An unchecked int like Duration; PortionType is set on its own, and changing either one
        /// raises no notification for the other.
        /// </summary>
        public int Portions
        {
            get { return portions; }
            set
            {
                if (portions != value)
                {
                    portions = value;
                    OnPropertyChanged(nameof(Portions));
                }
            }
        }

        /// <summary>
        /// Free text rather than an enum, so any string, including null, is accepted and stored.
        /// </summary>
        public string Difficulty
        {
            get { return difficulty; }
            set
            {
                if (difficulty != value)
                {
                    difficulty = value;
                    OnPropertyChanged(nameof(Difficulty));
                }
            }
        }

        public string Tip
        {
            get { return tip; }
            set
            {
                if (tip != value)
                {
                    tip = value;
                    OnPropertyChanged(nameof(Tip));
                }
            }
        }

        /// <summary>
        /// Decimal != compares numeric value, not scale: setting 12.50m when 12.5m is stored counts
        /// as unchanged and raises nothing, even though the two values print differently.
        /// </summary>
        public decimal Calories
        {
            get { return calories; }
            set
            {
                if (calories != value)
                {
                    calories = value;
                    OnPropertyChanged(nameof(Calories));
                }
            }
        }

        /// <summary>
        /// Like the other nutrition values, this decimal starts at 0 and accepts negatives;
        /// changing it raises no notification for Calories or any other sibling.
        /// </summary>
        public decimal Protein
        {
            get { return protein; }
            set
            {
                if (protein != value)
                {
                    protein = value;
                    OnPropertyChanged(nameof(Protein));
                }
            }
        }

        public decimal Fat
        {
            get { return fat; }
            set
            {
                if (fat != value)
                {
                    fat = value;
                    OnPropertyChanged(nameof(Fat));
                }
            }
        }

        /// <summary>
        /// The property name is reported to OnPropertyChanged with exactly this spelling, so a
        /// binding path must use the same spelling to receive updates.
        /// </summary>
        public decimal Carbonhydrates
        {
            get { return carbonhydrates; }
            set
            {
                if (carbonhydrates != value)
                {
                    carbonhydrates = value;
                    OnPropertyChanged(nameof(Carbonhydrates));
                }
            }
        }

        public decimal Salt
        {
            get { return salt; }
            set
            {
                if (salt != value)
                {
                    salt = value;
                    OnPropertyChanged(nameof(Salt));
                }
            }
        }

        /// <summary>
        /// The four photo strings are independent slots with no ordering or fallback between them;
        /// each setter notifies only for its own name.
        /// </summary>
        public string Photo1
        {
            get { return photo1; }
            set
            {
                if (photo1 != value)
                {
                    photo1 = value;
                    OnPropertyChanged(nameof(Photo1));
                }
            }
        }

        public string Photo2
        {
            get { return photo2; }
            set
            {
                if (photo2 != value)
                {
                    photo2 = value;
                    OnPropertyChanged(nameof(Photo2));
                }
            }
        }

        public string Photo3
        {
            get { return photo3; }
            set
            {
                if (photo3 != value)
                {
                    photo3 = value;
                    OnPropertyChanged(nameof(Photo3));
                }
            }
        }

        public string Photo4
        {
            get { return photo4; }
            set
            {
                if (photo4 != value)
                {
                    photo4 = value;
                    OnPropertyChanged(nameof(Photo4));
                }
            }
        }

        public string DurationType
        {
            get { return durationType; }
            set
            {
                if (durationType != value)
                {
                    durationType = value;
                    OnPropertyChanged(nameof(DurationType));
                }
            }
        }

        public string PortionType
        {
            get { return portionType; }
            set
            {
                if (portionType != value)
                {
                    portionType = value;
                    OnPropertyChanged(nameof(PortionType));
                }
            }
        }
        /// <summary>
        /// Only a flip between false and true notifies; assigning false on a new instance raises
        /// nothing, because the field already defaults to false.
        /// </summary>
        public bool IsPromo
        {
            get { return isPromo; }
            set
            {
                if (isPromo != value)
                {
                    isPromo = value;
                    OnPropertyChanged(nameof(IsPromo));
                }
            }
        }

        /// <summary>
        /// Stored in pageTitle but reported under the name Page_Title, underscore included, which
        /// is the name a binding must match.
        /// </summary>
        public string Page_Title
        {
            get { return pageTitle; }
            set
            {
                if (pageTitle != value)
                {
                    pageTitle = value;
                    OnPropertyChanged(nameof(Page_Title));
                }
            }
        }

        public string Link
        {
            get { return link; }
            set
            {
                if (link != value)
                {
                    link = value;
                    OnPropertyChanged(nameof(Link));
                }
            }
        }

        public string Meta_Description
        {
            get { return metaDescription; }
            set
            {
                if (metaDescription != value)
                {
                    metaDescription = value;
                    OnPropertyChanged(nameof(Meta_Description));
                }
            }
        }

        /// <summary>
        /// Starts false, so an instance whose setter is never called reads as not OK, and
        /// ServiceResponse also stays null until it is set.
        /// </summary>
        public bool IfOkFromService
        {
            get { return ifOkFromService; }
            set
            {
                if (ifOkFromService != value)
                {
                    ifOkFromService = value;
                    OnPropertyChanged(nameof(IfOkFromService));
                }
            }
        }

        public bool IfVideo
        {
            get { return ifVideo; }
            set
            {
                if (ifVideo != value)
                {
                    ifVideo = value;
                    OnPropertyChanged(nameof(IfVideo));
                }
            }
        }

        /// <summary>
        /// An id held as a string and compared as text, so "07" and "7" count as different values
        /// and switching between them notifies.
        /// </summary>
        public string CategoryID
        {
            get { return categoryID; }
            set
            {
                if (categoryID != value)
                {
                    categoryID = value;
                    OnPropertyChanged(nameof(CategoryID));
                }
            }
        }

        public string LinkCategoryID
        {
            get { return linkCategoryID; }
            set
            {
                if (linkCategoryID != value)
                {
                    linkCategoryID = value;
                    OnPropertyChanged(nameof(LinkCategoryID));
                }
            }
        }

        public string ServiceResponse
        {
            get { return serviceResponse; }
            set
            {
                if (serviceResponse != value)
                {
                    serviceResponse = value;
                    OnPropertyChanged(nameof(ServiceResponse));
                }
            }
        }

        /// <summary>
        /// The guard compares references, so assigning a different collection with the same entries
        /// still notifies, while assigning the same instance again does not.
        /// </summary>
        public ObservableCollection<RecipeStages> RecipeStagesArray
        {
            get { return recipeStagesArray; }
            set
            {
                // Adding or removing entries in the existing collection never passes through this
                // setter, so no RecipeStagesArray notification is raised; only the collection's
                // own change events report such edits.
                if (recipeStagesArray != value)
                {
                    recipeStagesArray = value;
                    OnPropertyChanged(nameof(RecipeStagesArray));
                }
            }
        }

        /// <summary>
        /// Uses the same reference check as RecipeStagesArray; null is accepted, and after that the
        /// getter returns null instead of an empty list.
        /// </summary>
        public ObservableCollection<RecipeItems> RecipeItemsArray
        {
            get { return recipeItemsArray; }
            set
            {
                if (recipeItemsArray != value)
                {
                    recipeItemsArray = value;
                    OnPropertyChanged(nameof(RecipeItemsArray));
                }
            }
        }
    }

    /// <summary>
    /// One stage entry with the same compare, store, then notify setters; it holds no reference
    /// back to the recipe that lists it.
    /// </summary>
    public class RecipeStages : BaseViewModel
    {

        /// <summary>
        /// Starts at 0 and has no uniqueness check, so two stages in one collection can share an
        /// AaID.
        /// </summary>
        private int aaID;
        private string description;

        public int AaID
        {
            get { return aaID; }
            set
            {
                if (aaID != value)
                {
                    aaID = value;
                    OnPropertyChanged(nameof(AaID));
                }
            }
        }

        public string Description
        {
            get { return description; }
            set
            {
                if (description != value)
                {
                    description = value;
                    OnPropertyChanged(nameof(Description));
                }
            }
        }
    }

    /// <summary>
    /// One item entry in a recipe that also carries many offer and coupon values; apart from a few
    /// ints, decimals and bools they are strings, so prices and quantities need parsing before
    /// arithmetic.
    /// </summary>
    public class RecipeItems : BaseViewModel
    {

        /// <summary>
        /// Quantity and Qty are separate decimals, and nothing here keeps them in step; setting one
        /// leaves the other unchanged and raises no notification for it.
        /// </summary>
        private int aaID;
        private string description;
        private decimal quantity;
        private string unit;
        private string itemcode;
        private decimal qty;
        private bool autoUpdate;
        private int id;
        private int offerID;
        private string itemDescr;
        /// <summary>
        /// StartPrice, PosPrice and MaxQty are strings here, while PromoItemsDataContract holds the
        /// same-named values as decimal?, so moving a value between the two classes needs a
        /// conversion.
        /// </summary>
        private string startPrice;
        private string isElveLor;
        private string discount;
        private string posPrice;
        private string offerDescr;
        private string photoData;
        private string ifPackage;
        private string extraInfo;
        /// <summary>
        /// IfWeight is a plain bool that defaults to false, while the same-named IfWeight in
        /// PromoItemsDataContract is bool? and IsElveLor and IfFavorite in this class are strings.
        /// </summary>
        private bool ifWeight;
        private string couponTeam;
        private string couponID;
        private string couponDiscountKategory;
        private string couponDiscount;
        private string amountWithCoupon;
        private string couponToDate;
        private string couponDescr;
        private string couponCountPerCustomer;
        private string couponCondition;
        private string maxQty;
        private string itemQty;
        private string orderQty;
        private bool ifShowItemQty;
        private string itemDescrLink;
        private string ifFavorite;
        private string lateOrder;
        private string otherSupplier;

        public int AaID
        {
            get { return aaID; }
            set
            {
                if (aaID != value)
                {
                    aaID = value;
                    OnPropertyChanged(nameof(AaID));
                }
            }
        }

        public string Description
        {
            get { return description; }
            set
            {
                if (description != value)
                {
                    description = value;
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        /// <summary>
        /// Compared by decimal value: changing 2m to 2.0m raises nothing, while changing 2m to 2.5m
        /// stores the new value and notifies.
        /// </summary>
        public decimal Quantity
        {
            get { return quantity; }
            set
            {
                if (quantity != value)
                {
                    quantity = value;
                    OnPropertyChanged(nameof(Quantity));
                }
            }
        }

        public string Unit
        {
            get { return unit; }
            set
            {
                if (unit != value)
                {
                    unit = value;
                    OnPropertyChanged(nameof(Unit));
                }
            }
        }

        public string Itemcode
        {
            get { return itemcode; }
            set
            {
                if (itemcode != value)
                {
                    itemcode = value;
                    OnPropertyChanged(nameof(Itemcode));
                }
            }
        }

        public decimal Qty
        {
            get { return qty; }
            set
            {
                if (qty != value)
                {
                    qty = value;
                    OnPropertyChanged(nameof(Qty));
                }
            }
        }

        /// <summary>
        /// In this class the flag is only stored and announced; nothing here reads it or reacts to
        /// it.
        /// </summary>
        public bool AutoUpdate
        {
            get { return autoUpdate; }
            set
            {
                if (autoUpdate != value)
                {
                    autoUpdate = value;
                    OnPropertyChanged(nameof(AutoUpdate));
                }
            }
        }

        /// <summary>
        /// Id and AaID are separate ints that both start at 0, and neither setter checks or updates
        /// the other.
        /// </summary>
        public int Id
        {
            get { return id; }
            set
            {
                if (id != value)
                {
                    id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        public int OfferID
        {
            get { return offerID; }
            set
            {
                if (offerID != value)
                {
                    offerID = value;
                    OnPropertyChanged(nameof(OfferID));
                }
            }
        }

        public string ItemDescr
        {
            get { return itemDescr; }
            set
            {
                if (itemDescr != value)
                {
                    itemDescr = value;
                    OnPropertyChanged(nameof(ItemDescr));
                }
            }
        }

        /// <summary>
        /// Compared as text: "1.5" and "1.50" are different strings, so switching between them
        /// notifies even though they may express the same amount.
        /// </summary>
        public string StartPrice
        {
            get { return startPrice; }
            set
            {
                if (startPrice != value)
                {
                    startPrice = value;
                    OnPropertyChanged(nameof(StartPrice));
                }
            }
        }

        public string IsElveLor
        {
            get { return isElveLor; }
            set
            {
                if (isElveLor != value)
                {
                    isElveLor = value;
                    OnPropertyChanged(nameof(IsElveLor));
                }
            }
        }

        public string Discount
        {
            get { return discount; }
            set
            {
                if (discount != value)
                {
                    discount = value;
                    OnPropertyChanged(nameof(Discount));
                }
            }
        }

        public string PosPrice
        {
            get { return posPrice; }
            set
            {
                if (posPrice != value)
                {
                    posPrice = value;
                    OnPropertyChanged(nameof(PosPrice));
                }
            }
        }

        public string OfferDescr
        {
            get { return offerDescr; }
            set
            {
                if (offerDescr != value)
                {
                    offerDescr = value;
                    OnPropertyChanged(nameof(OfferDescr));
                }
            }
        }

        public string PhotoData
        {
            get { return photoData; }
            set
            {
                if (photoData != value)
                {
                    photoData = value;
                    OnPropertyChanged(nameof(PhotoData));
                }
            }
        }

        public string IfPackage
        {
            get { return ifPackage; }
            set
            {
                if (ifPackage != value)
                {
                    ifPackage = value;
                    OnPropertyChanged(nameof(IfPackage));
                }
            }
        }

        public string ExtraInfo
        {
            get { return extraInfo; }
            set
            {
                if (extraInfo != value)
                {
                    extraInfo = value;
                    OnPropertyChanged(nameof(ExtraInfo));
                }
            }
        }

        public bool IfWeight
        {
            get { return ifWeight; }
            set
            {
                if (ifWeight != value)
                {
                    ifWeight = value;
                    OnPropertyChanged(nameof(IfWeight));
                }
            }
        }

        public string CouponTeam
        {
            get { return couponTeam; }
            set
            {
                if (couponTeam != value)
                {
                    couponTeam = value;
                    OnPropertyChanged(nameof(CouponTeam));
                }
            }
        }

        public string CouponID
        {
            get { return couponID; }
            set
            {
                if (couponID != value)
                {
                    couponID = value;
                    OnPropertyChanged(nameof(CouponID));
                }
            }
        }

        public string CouponDiscountKategory
        {
            get { return couponDiscountKategory; }
            set
            {
                if (couponDiscountKategory != value)
                {
                    couponDiscountKategory = value;
                    OnPropertyChanged(nameof(CouponDiscountKategory));
                }
            }
        }

        public string CouponDiscount
        {
            get { return couponDiscount; }
            set
            {
                if (couponDiscount != value)
                {
                    couponDiscount = value;
                    OnPropertyChanged(nameof(CouponDiscount));
                }
            }
        }

        public string AmountWithCoupon
        {
            get { return amountWithCoupon; }
            set
            {
                if (amountWithCoupon != value)
                {
                    amountWithCoupon = value;
                    OnPropertyChanged(nameof(AmountWithCoupon));
                }
            }
        }

        public string CouponToDate
        {
            get { return couponToDate; }
            set
            {
                if (couponToDate != value)
                {
                    couponToDate = value;
                    OnPropertyChanged(nameof(CouponToDate));
                }
            }
        }

        public string CouponDescr
        {
            get { return couponDescr; }
            set
            {
                if (couponDescr != value)
                {
                    couponDescr = value;
                    OnPropertyChanged(nameof(CouponDescr));
                }
            }
        }

        public string CouponCountPerCustomer
        {
            get { return couponCountPerCustomer; }
            set
            {
                if (couponCountPerCustomer != value)
                {
                    couponCountPerCustomer = value;
                    OnPropertyChanged(nameof(CouponCountPerCustomer));
                }
            }
        }

        public string CouponCondition
        {
            get { return couponCondition; }
            set
            {
                if (couponCondition != value)
                {
                    couponCondition = value;
                    OnPropertyChanged(nameof(CouponCondition));
                }
            }
        }

        public string MaxQty
        {
            get { return maxQty; }
            set
            {
                if (maxQty != value)
                {
                    maxQty = value;
                    OnPropertyChanged(nameof(MaxQty));
                }
            }
        }

        public string ItemQty
        {
            get { return itemQty; }
            set
            {
                if (itemQty != value)
                {
                    itemQty = value;
                    OnPropertyChanged(nameof(ItemQty));
                }
            }
        }

        public string OrderQty
        {
            get { return orderQty; }
            set
            {
                if (orderQty != value)
                {
                    orderQty = value;
                    OnPropertyChanged(nameof(OrderQty));
                }
            }
        }

        /// <summary>
        /// Independent of ItemQty: changing ItemQty raises no IfShowItemQty notification, and
        /// changing this flag raises none for ItemQty.
        /// </summary>
        public bool IfShowItemQty
        {
            get { return ifShowItemQty; }
            set
            {
                if (ifShowItemQty != value)
                {
                    ifShowItemQty = value;
                    OnPropertyChanged(nameof(IfShowItemQty));
                }
            }
        }

        public string ItemDescrLink
        {
            get { return itemDescrLink; }
            set
            {
                if (itemDescrLink != value)
                {
                    itemDescrLink = value;
                    OnPropertyChanged(nameof(ItemDescrLink));
                }
            }
        }

        /// <summary>
        /// A string rather than a bool, so besides null it can hold any text, and a check on it
        /// must compare text.
        /// </summary>
        public string IfFavorite
        {
            get { return ifFavorite; }
            set
            {
                if (ifFavorite != value)
                {
                    ifFavorite = value;
                    OnPropertyChanged(nameof(IfFavorite));
                }
            }
        }

        public string LateOrder
        {
            get { return lateOrder; }
            set
            {
                if (lateOrder != value)
                {
                    lateOrder = value;
                    OnPropertyChanged(nameof(LateOrder));
                }
            }
        }

        /// <summary>
        /// Like every setter in this file, an unchanged value returns without touching the field or
        /// calling OnPropertyChanged.
        /// </summary>
        public string OtherSupplier
        {
            get { return otherSupplier; }
            set
            {
                if (otherSupplier != value)
                {
                    otherSupplier = value;
                    OnPropertyChanged(nameof(OtherSupplier));
                }
            }
        }
    }
}
