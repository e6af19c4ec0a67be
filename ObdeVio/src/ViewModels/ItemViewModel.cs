/*
 * Holds the bindable state of one shop item: its identity, prices, quantities, coupon and offer
 * data, photo links, product flags and cut-style (chop) choices, plus transient view flags such as
 * busy and deleting states. Nearly every property pairs a backing field with a setter that
 * compares the new value against the stored one and calls OnPropertyChanged with the property's
 * name only when they differ, so assigning an equal value again is silent. The only rule that
 * links two properties is in CouponCondition, which recomputes IsAdVertise whenever the condition
 * text changes. Properties marked IgnoreDataMember or JsonIgnore are left out by serializers that
 * honour those attributes, so they behave as per-session view state. ChopItem is a separate plain
 * data holder with no change notification.
 */
using System.Text.Json.Serialization;
using Microsoft.Maui.ApplicationModel;

namespace ObdeVio.ViewModels
{
    /// <summary>
    /// OnPropertyChanged comes from BaseViewModel. Apart from IsAdVertise, no property here is
    /// computed from another, so prices, discounts, quantities and flags can disagree if a caller
    /// sets only some of them.
    /// </summary>
    public class ItemViewModel : BaseViewModel
    {
        /// <summary>
        /// The constructor does no work, so a new instance starts with C# defaults (false, 0,
        /// null). The exceptions are the initialized fields: _ifMessageChop starts as false rather
        /// than null, _couponCondition starts as an empty string, and _isElveLor is explicitly
        /// false.
        /// </summary>
        public ItemViewModel()
        {
        }

        /// <summary>
        /// IgnoreDataMember keeps this flag out of data-contract serialization, so a round trip
        /// through such a serializer brings it back as false. Its backing field _IsBusyLoadingChop
        /// is declared further down, next to _ifDeleted.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool IsBusyLoadingChop
        {
            get
            {
                return _IsBusyLoadingChop;
            }

            set
            {
                // Every notifying setter in this class uses this guard. Assigning true when the
                // field is already true returns without calling OnPropertyChanged, so bindings
                // refresh only on a real change.
                if (_IsBusyLoadingChop != value)
                {
                    _IsBusyLoadingChop = value;
                    // Passing nameof keeps the notified name in step with the property if it is
                    // renamed; a string literal would silently stop matching.
                    OnPropertyChanged(nameof(IsBusyLoadingChop));
                }
            }
        }



        /// <summary>
        /// The four *Selected flags are plain bools kept apart from the nullable ifGrated, IfFetes,
        /// IfPortion and IfSlice further down. No setter copies one set into the other, so the two
        /// sets change independently.
        /// </summary>
        bool _IfGratedSelected;
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool IfGratedSelected
        {
            get
            {
                return _IfGratedSelected;
            }

            set
            {
                if (_IfGratedSelected != value)
                {
                    _IfGratedSelected = value;
                    OnPropertyChanged(nameof(IfGratedSelected));
                }
            }
        }




        bool _IfFetesSelected;
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool IfFetesSelected
        {
            get
            {
                return _IfFetesSelected;
            }

            set
            {
                if (_IfFetesSelected != value)
                {
                    _IfFetesSelected = value;
                    OnPropertyChanged(nameof(IfFetesSelected));
                }
            }
        }


        bool _IfPortionSelected;
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool IfPortionSelected
        {
            get
            {
                return _IfPortionSelected;
            }

            set
            {
                if (_IfPortionSelected != value)
                {
                    _IfPortionSelected = value;
                    OnPropertyChanged(nameof(IfPortionSelected));
                }
            }
        }


        bool _IfSliceSelected;
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool IfSliceSelected
        {
            get
            {
                return _IfSliceSelected;
            }

            set
            {
                if (_IfSliceSelected != value)
                {
                    _IfSliceSelected = value;
                    OnPropertyChanged(nameof(IfSliceSelected));
                }
            }
        }


        bool _IsBusyLoadingChop;
        /// <summary>
        /// _ifDeleted and _isDeleting back two separate flags. Setting IsDeleting does not touch
        /// IfDeleted, and the reverse is also true, so the order of the two is left to whoever
        /// assigns them.
        /// </summary>
        bool _ifDeleted;
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool IfDeleted
        {
            get
            {
                return _ifDeleted;
            }

            set
            {
                if (_ifDeleted != value)
                {
                    _ifDeleted = value;
                    OnPropertyChanged(nameof(IfDeleted));
                }
            }
        }


        bool _isDeleting;
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool IsDeleting
        {
            get
            {
                return _isDeleting;
            }
            set
            {
                if (_isDeleting != value)
                {
                    _isDeleting = value;
                    OnPropertyChanged(nameof(IsDeleting));
                }
            }
        }


        /// <summary>
        /// Like the other IgnoreDataMember flags, IsBusy is excluded from data-contract
        /// serialization. Nothing in this class sets it, so it stays false until a caller changes
        /// it.
        /// </summary>
        bool _isBusy;
        [System.Runtime.Serialization.IgnoreDataMember]
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                if (_isBusy != value)
                {
                    _isBusy = value;
                   
                    OnPropertyChanged(nameof(IsBusy));
                }
            }
        }


        /// <summary>
        /// isEnergy is a string, not a bool, so the guard compares text. "1" and "1 " count as
        /// different and each notifies, while a new string with the same characters does not.
        /// </summary>
        string _isEnergy;
        public string isEnergy
        {
            get { return _isEnergy; }
            set
            {
                if (_isEnergy != value)
                {
                    _isEnergy = value;

                    OnPropertyChanged(nameof(isEnergy));
                }
            }
        }

        /// <summary>
        /// This starts at false rather than null. The first assignment of null therefore counts as
        /// a change and notifies, and an untouched instance serializes as false.
        /// </summary>
        bool? _ifMessageChop = false;
        public bool? ifMessageChop
        {
            get { return _ifMessageChop; }
            set
            {
                // The lifted comparison on bool? treats null, false and true as three distinct
                // values, so a change from null to false, or from false to null, passes the guard.
                if (_ifMessageChop != value)
                {
                    _ifMessageChop = value;

                    OnPropertyChanged(nameof(ifMessageChop));
                }
            }
        }

        /// <summary>
        /// The text is stored exactly as assigned, with no trimming or null check. Null and an
        /// empty string are different values to the guard, so switching between them notifies.
        /// </summary>
        string _ShowMessageForChop;
        public string ShowMessageForChop
        {
            get { return _ShowMessageForChop; }
            set
            {
                if (_ShowMessageForChop != value)
                {
                    _ShowMessageForChop = value;

                    OnPropertyChanged(nameof(ShowMessageForChop));
                }
            }
        }



        /// <summary>
        /// Unlike the *Selected flags above, these four nullable chop flags and SelectedChop have
        /// no IgnoreDataMember, so they are serialized with the item. SelectedChopIndex is the only
        /// one of this group that is excluded.
        /// </summary>
        bool? _ifFetes;
        bool? _ifPortion;
        bool? _ifSlice;
        bool? _ifGrated;
        string _SelectedChop;
        int _SelectedChopindex;

        public bool? ifGrated
        {
            get
            {
                return _ifGrated;
            }

            set
            {
                if (_ifGrated != value)
                {
                    _ifGrated = value;
                    OnPropertyChanged(nameof(ifGrated));
                }
            }
        }

        /// <summary>
        /// SelectedChop and SelectedChopIndex are independent. Setting one neither looks up nor
        /// updates the other, so keeping them consistent is left to the code that assigns them.
        /// </summary>
        public string SelectedChop
        {
            get
            {
                return _SelectedChop;
            }

            set
            {
                if (_SelectedChop != value)
                {
                    _SelectedChop = value;
                    OnPropertyChanged(nameof(SelectedChop));
                }
            }
        }
        [System.Runtime.Serialization.IgnoreDataMember]
        public int SelectedChopIndex
        {
            get
            {
                return _SelectedChopindex;
            }

            // There is no range check, so -1 or any index beyond the available chop choices is
            // stored and notified as given.
            set
            {
                if (_SelectedChopindex != value)
                {
                    _SelectedChopindex = value;
                    OnPropertyChanged(nameof(SelectedChopIndex));
                }
            }
        }



        public bool? IfFetes
        {
            get
            {
                return _ifFetes;
            }

            set
            {
                if (_ifFetes != value)
                {
                    _ifFetes = value;
                    OnPropertyChanged(nameof(IfFetes));
                }
            }
        }




        public bool? IfPortion
        {
            get
            {
                return _ifPortion;
            }

            set
            {
                if (_ifPortion != value)
                {
                    _ifPortion = value;
                    OnPropertyChanged(nameof(IfPortion));
                }
            }
        }

        public bool? IfSlice
        {
            get
            {
                return _ifSlice;
            }

            set
            {
                if (_ifSlice != value)
                {
                    _ifSlice = value;
                    OnPropertyChanged(nameof(IfSlice));
                }
            }
        }

        /// <summary>
        /// SaleDate is held as text and never parsed here, so any format, or null, is accepted and
        /// compared character by character.
        /// </summary>
        string _SaleDate;
        public string SaleDate
        {
            get { return _SaleDate; }
            set
            {
                if (_SaleDate != value)
                {
                    _SaleDate = value;
                    OnPropertyChanged(nameof(SaleDate));
                }
            }
        }

        string _type;
        public string Type
        {
            get { return _type; }
            set
            {
                if (_type != value)
                {
                    _type = value;
                    OnPropertyChanged(nameof(Type));
                }
            }
        }

        /// <summary>
        /// The decimal guard compares numeric value, not scale. With 2.0 stored, assigning 2.00
        /// counts as equal, so the field keeps 2.0, no notification fires, and a binding that
        /// formats without a fixed pattern keeps showing 2.0.
        /// </summary>
        decimal _ApproxQty;
        public decimal ApproxQty
        {
            get { return _ApproxQty; }
            set
            {
                if (_ApproxQty != value)
                {
                    _ApproxQty = value;
                    OnPropertyChanged(nameof(ApproxQty));
                }
            }
        }

        /// <summary>
        /// IfCoupon is a plain flag not derived from CouponID or the other coupon text, so an item
        /// can carry coupon data while IfCoupon is false, or the reverse.
        /// </summary>
        bool _ifCoupon;
        public bool IfCoupon
        {
            get { return _ifCoupon; }
            set
            {
                if (_ifCoupon != value)
                {
                    _ifCoupon = value;
                    OnPropertyChanged(nameof(IfCoupon));
                }
            }
        }


        bool _ifLogged;
        public bool IfLogged
        {
            get { return _ifLogged; }
            set
            {
                if (_ifLogged != value)
                {
                    _ifLogged = value;
                    OnPropertyChanged(nameof(IfLogged));
                }
            }
        }

        /// <summary>
        /// Price, StartPrice and PosPrice are separate fields with no link between them. Changing
        /// Price recomputes neither of the others, nor any discount.
        /// </summary>
        decimal _Price;
        public decimal Price
        {
            get { return _Price; }
            set
            {
                if (_Price != value)
                {
                    _Price = value;
                    OnPropertyChanged(nameof(Price));
                }
            }
        }

        /// <summary>
        /// IfDiscount, HasDiscount and LongDiscount are three independent bools, and Discount is
        /// free text. No setter derives one from another.
        /// </summary>
        bool _ifDiscount;
        public bool IfDiscount
        {
            get { return _ifDiscount; }
            set
            {
                if (_ifDiscount != value)
                {
                    _ifDiscount = value;
                    OnPropertyChanged(nameof(IfDiscount));
                }
            }
        }

        /// <summary>
        /// Id and OfferID accept any int, including 0 and negative values, because the setter
        /// checks only for change. An instance that was never assigned reports 0.
        /// </summary>
        int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        int _offerID;
        public int OfferID
        {
            get { return _offerID; }
            set
            {
                if (_offerID != value)
                {
                    _offerID = value;
                    OnPropertyChanged(nameof(OfferID));
                }
            }
        }

        /// <summary>
        /// Pressed has no ignore attribute, so unlike IsBusy or IsDeleting it is included by
        /// default when the item is serialized.
        /// </summary>
        bool _pressed;
        public bool Pressed
        {
            get { return _pressed; }
            set
            {
                if (_pressed != value)
                {
                    _pressed = value;
                    OnPropertyChanged(nameof(Pressed));
                }
            }
        }

        string _itemcode;
        public string Itemcode
        {
            get { return _itemcode; }
            set
            {
                if (_itemcode != value)
                {
                    _itemcode = value;
                    OnPropertyChanged(nameof(Itemcode));
                }
            }
        }

        string _itemDescr;
        public string ItemDescr
        {
            get { return _itemDescr; }
            set
            {
                if (_itemDescr != value)
                {
                    _itemDescr = value;
                    OnPropertyChanged(nameof(ItemDescr));
                }
            }
        }

        decimal _startPrice;
        public decimal StartPrice
        {
            get { return _startPrice; }
            set
            {
                if (_startPrice != value)
                {
                    _startPrice = value;
                    OnPropertyChanged(nameof(StartPrice));
                }
            }
        }



        /// <summary>
        /// The explicit false initializer matches the default for bool, so it changes nothing at
        /// construction.
        /// </summary>
        bool _isElveLor = false;  
        public bool IsElveLor
        {
            get { return _isElveLor; }
            set
            {
                if (_isElveLor != value)
                {
                    _isElveLor = value;
                    OnPropertyChanged(nameof(IsElveLor));
                }
            }
        }

        bool _longdiscount;
        public bool LongDiscount
        {
            get { return _longdiscount; }
            set
            {
                if (_longdiscount != value)
                {
                    _longdiscount = value;
                    OnPropertyChanged(nameof(LongDiscount));
                }
            }
        }

        bool _hasDiscount;
        public bool HasDiscount
        {
            get { return _hasDiscount; }
            set
            {
                if (_hasDiscount != value)
                {
                    _hasDiscount = value;
                    OnPropertyChanged(nameof(HasDiscount));
                }
            }
        }

        string _discount;
        public string Discount
        {
            get { return _discount; }
            set
            {
                if (_discount != value)
                {
                    _discount = value;
                    OnPropertyChanged(nameof(Discount));
                }
            }
        }

        decimal _posPrice;
        public decimal PosPrice
        {
            get { return _posPrice; }
            set
            {
                if (_posPrice != value)
                {
                    _posPrice = value;
                    OnPropertyChanged(nameof(PosPrice));
                }
            }
        }

        string _offerDescr;
        public string OfferDescr
        {
            get { return _offerDescr; }
            set
            {
                if (_offerDescr != value)
                {
                    _offerDescr = value;
                    OnPropertyChanged(nameof(OfferDescr));
                }
            }
        }

        /// <summary>
        /// PhotoData is one string with no size check. An equal but distinct string is compared
        /// character by character before the setter decides nothing changed.
        /// </summary>
        string _photoData;
        public string PhotoData
        {
            get { return _photoData; }
            set
            {
                if (_photoData != value)
                {
                    _photoData = value;
                    OnPropertyChanged(nameof(PhotoData));
                }
            }
        }

        /// <summary>
        /// IFPackage is tri-state: null, false and true are each distinct to the guard, so
        /// resetting it to null after false notifies.
        /// </summary>
        bool? _ifPackage;
        public bool? IFPackage
        {
            get { return _ifPackage; }
            set
            {
                if (_ifPackage != value)
                {
                    _ifPackage = value;
                    OnPropertyChanged(nameof(IFPackage));
                }
            }
        }

        string _extraInfo;
        public string ExtraInfo
        {
            get { return _extraInfo; }
            set
            {
                if (_extraInfo != value)
                {
                    _extraInfo = value;
                    OnPropertyChanged(nameof(ExtraInfo));
                }
            }
        }

       

        /// <summary>
        /// IfWeightChop is nullable while IfWeight is a plain bool. The two are not linked, so
        /// setting one leaves the other as it was.
        /// </summary>
        bool? _ifWeightChop;
        public bool? IfWeightChop
        {
            get { return _ifWeightChop; }
            set
            {
                if (_ifWeightChop != value)
                {
                    _ifWeightChop = value;
                    OnPropertyChanged(nameof(IfWeightChop));                    
                }
            }
        }

        bool _ifWeight;
        public bool IfWeight
        {
            get { return _ifWeight; }
            set
            {
                if (_ifWeight != value)
                {
                    _ifWeight = value;
                    OnPropertyChanged(nameof(IfWeight));
                }
            }
        }

       

        /// <summary>
        /// Like the other decimals, PassKey is compared by value. After 5 is stored, assigning 5.0
        /// is equal, so it is ignored and raises no notification.
        /// </summary>
        decimal _passKey;
        public decimal PassKey
        {
            get { return _passKey; }
            set
            {
                if (_passKey != value)
                {
                    _passKey = value;
                    OnPropertyChanged(nameof(PassKey));
                }
            }
        }

       

        bool _IfMonthlyPack;
        public bool IfMonthlyPack
        {
            get
            {
                return _IfMonthlyPack;
            }

            set
            {
                if (_IfMonthlyPack != value)
                {
                    _IfMonthlyPack = value;
                    OnPropertyChanged(nameof(IfMonthlyPack));
                }
            }
        }

        /// <summary>
        /// Every coupon property from here on is text. Amounts, counts and dates are not parsed
        /// here, so "10" and "10.0" differ for the guard and each notifies.
        /// </summary>
        string _couponTeam;
        public string CouponTeam
        {
            get { return _couponTeam; }
            set
            {
                if (_couponTeam != value)
                {
                    _couponTeam = value;
                    OnPropertyChanged(nameof(CouponTeam));
                }
            }
        }


        bool _IfOkItemsFromMarketPlace;
        public bool IfOkItemsFromMarketPlace
        {
            get
            {
                return _IfOkItemsFromMarketPlace;
            }

            set
            {
                if (_IfOkItemsFromMarketPlace != value)
                {
                    _IfOkItemsFromMarketPlace = value;
                    OnPropertyChanged(nameof(IfOkItemsFromMarketPlace));
                }
            }
        }

        string _couponID;
        public string CouponID
        {
            get { return _couponID; }
            set
            {
                if (_couponID != value)
                {
                    _couponID = value;
                    OnPropertyChanged(nameof(CouponID));
                }
            }
        }

        string _couponDiscountKategory;
        public string CouponDiscountKategory
        {
            get { return _couponDiscountKategory; }
            set
            {
                if (_couponDiscountKategory != value)
                {
                    _couponDiscountKategory = value;
                    OnPropertyChanged(nameof(CouponDiscountKategory));
                }
            }
        }

        string _couponDiscount;
        public string CouponDiscount
        {
            get { return _couponDiscount; }
            set
            {
                if (_couponDiscount != value)
                {
                    _couponDiscount = value;
                    OnPropertyChanged(nameof(CouponDiscount));
                }
            }
        }

        string _amountWithCoupon;
        public string AmountWithCoupon
        {
            get { return _amountWithCoupon; }
            set
            {
                if (_amountWithCoupon != value)
                {
                    _amountWithCoupon = value;
                    OnPropertyChanged(nameof(AmountWithCoupon));
                }
            }
        }

        /// <summary>
        /// CouponToDate is not compared with any clock here; a past date string is stored like any
        /// other.
        /// </summary>
        string _couponToDate;
        public string CouponToDate
        {
            get { return _couponToDate; }
            set
            {
                if (_couponToDate != value)
                {
                    _couponToDate = value;
                    OnPropertyChanged(nameof(CouponToDate));
                }
            }
        }

        string _couponDescr;
        public string CouponDescr
        {
            get { return _couponDescr; }
            set
            {
                if (_couponDescr != value)
                {
                    _couponDescr = value;
                    OnPropertyChanged(nameof(CouponDescr));
                }
            }
        }

        string _couponCountPerCustomer;
        public string CouponCountPerCustomer
        {
            get { return _couponCountPerCustomer; }
            set
            {
                if (_couponCountPerCustomer != value)
                {
                    _couponCountPerCustomer = value;
                    OnPropertyChanged(nameof(CouponCountPerCustomer));
                }
            }
        }

        /// <summary>
        /// Starting with an empty string matches _IsAdVertise starting as false, because the rule
        /// in CouponCondition maps an empty condition to false.
        /// </summary>
        string _couponCondition = ""; // Initialize to empty string instead of null
        bool _IsAdVertise;
       
        /// <summary>
        /// JsonIgnore keeps this derived flag out of System.Text.Json output. When deserialization
        /// assigns a serialized non-empty CouponCondition through its setter, the value differs
        /// from the initial empty string, so the flag is recomputed.
        /// </summary>
        [JsonIgnore]
        public bool IsAdVertise
        {
            get { return _IsAdVertise; }
            // This setter is public and does not touch CouponCondition. A value set here therefore
            // stands only until the next change of CouponCondition overwrites it.
            set
            {
                if (_IsAdVertise != value)
                {
                    _IsAdVertise = value;
                    OnPropertyChanged(nameof(IsAdVertise));
                }
            }
        }

      
        /// <summary>
        /// Each change of the condition recomputes IsAdVertise. The flag is true only when the text
        /// is non-null, non-empty and contains the exact substring "ads"; string.Contains is
        /// ordinal and case-sensitive. For example, "ads" or "promo,ads" give true, while "Ads", ""
        /// or null give false. Assigning the same text again skips the recomputation entirely.
        /// </summary>
        public string CouponCondition
        {
            get => _couponCondition;
            set
            {
                if (_couponCondition != value)
                {
                    _couponCondition = value;

                    // The IsNullOrEmpty test must come first. Calling Contains on a null string
                    // would throw NullReferenceException, and && short-circuits before reaching
                    // it.
                    bool newIsAdVertiseValue = !string.IsNullOrEmpty(_couponCondition) &&
                                               _couponCondition.Contains("ads");

                    // Update _IsAdVertise directly and trigger its OnPropertyChanged if its value changed
                    if (_IsAdVertise != newIsAdVertiseValue)
                    {
                        // The field is written directly with its own guard, so the IsAdVertise
                        // notification fires only when the flag actually flips. That notification
                        // is raised before CouponCondition's own.
                        _IsAdVertise = newIsAdVertiseValue;
                        OnPropertyChanged(nameof(IsAdVertise));
                    }

                    OnPropertyChanged(nameof(CouponCondition));
                }
            }
        }


        /// <summary>
        /// MaxQty is not applied to OrderQty, UserQty or ItemQty. None of their setters clamps
        /// against it, so a quantity above MaxQty, or a negative one, is stored as given.
        /// </summary>
        decimal _maxQty;
        public decimal MaxQty
        {
            get { return _maxQty; }
            set
            {
                if (_maxQty != value)
                {
                    _maxQty = value;
                    OnPropertyChanged(nameof(MaxQty));
                }
            }
        }

        /// <summary>
        /// ItemQty is the only nullable quantity. Null and 0 are distinct to the guard, so a change
        /// from null to 0 notifies, and the getter returns null rather than 0 until a value is set.
        /// </summary>
        decimal? _itemQty;
        public decimal? ItemQty
        {
            get { 
                return _itemQty; 
            }
            set
            {
                if (_itemQty != value)
                {
                    _itemQty = value;
                    OnPropertyChanged(nameof(ItemQty));
                }
            }
        }

        decimal _orderQty;
        public decimal OrderQty
        {
            get { return _orderQty; }
            set
            {
                if (_orderQty != value)
                {
                    _orderQty = value;
                    OnPropertyChanged(nameof(OrderQty));
                }
            }
        }

        bool _ifShowItemQty;
        public bool IfShowItemQty
        {
            get { return _ifShowItemQty; }
            set
            {
                if (_ifShowItemQty != value)
                {
                    _ifShowItemQty = value;
                    OnPropertyChanged(nameof(IfShowItemQty));
                }
            }
        }

        string _photoLink;
        public string PhotoLink
        {
            get { return _photoLink; }
            set
            {
                if (_photoLink != value)
                {
                    _photoLink = value;
                    OnPropertyChanged(nameof(PhotoLink));
                }
            }
        }

        /// <summary>
        /// IfOkFromService and ServiceResponse are set independently. A false flag does not clear
        /// the response text, so an earlier response stays until it is overwritten.
        /// </summary>
        bool _ifOkFromService;
        public bool IfOkFromService
        {
            get { return _ifOkFromService; }
            set
            {
                if (_ifOkFromService != value)
                {
                    _ifOkFromService = value;
                    OnPropertyChanged(nameof(IfOkFromService));
                }
            }
        }

        string _serviceResponse;
        public string ServiceResponse
        {
            get { return _serviceResponse; }
            set
            {
                if (_serviceResponse != value)
                {
                    _serviceResponse = value;
                    OnPropertyChanged(nameof(ServiceResponse));
                }
            }
        }

        decimal _userQty;
        public decimal UserQty
        {
            get { return _userQty; }
            set
            {
                if (_userQty != value)
                {
                    _userQty = value;
                    OnPropertyChanged(nameof(UserQty));
                }
            }
        }

        /// <summary>
        /// IfHasQty is a separate flag, not computed from UserQty or ItemQty, so it does not change
        /// when they do.
        /// </summary>
        bool _ifHasQty;
        public bool IfHasQty
        {
            get { return _ifHasQty; }
            set
            {
                if (_ifHasQty != value)
                {
                    _ifHasQty = value;
                    OnPropertyChanged(nameof(IfHasQty));
                }
            }
        }

        /// <summary>
        /// UserAmount is independent of UserQty and Price; no setter multiplies or divides them.
        /// </summary>
        decimal _userAmount;
        public decimal UserAmount
        {
            get { return _userAmount; }
            set
            {
                if (_userAmount != value)
                {
                    _userAmount = value;
                    OnPropertyChanged(nameof(UserAmount));
                }
            }
        }

        string _offerCategoryDescr;
        public string OfferCategoryDescr
        {
            get { return _offerCategoryDescr; }
            set
            {
                if (_offerCategoryDescr != value)
                {
                    _offerCategoryDescr = value;
                    OnPropertyChanged(nameof(OfferCategoryDescr));
                }
            }
        }

        string _itemDescrLink;
        public string ItemDescrLink
        {
            get { return _itemDescrLink; }
            set
            {
                if (_itemDescrLink != value)
                {
                    _itemDescrLink = value;
                    OnPropertyChanged(nameof(ItemDescrLink));
                }
            }
        }

        /// <summary>
        /// PhotoLink through PhotoLink6 are six separate strings with no collection or count behind
        /// them. Any subset can be null, and nothing here skips the gaps.
        /// </summary>
        string _photoLink2;
        public string PhotoLink2
        {
            get { return _photoLink2; }
            set
            {
                if (_photoLink2 != value)
                {
                    _photoLink2 = value;
                    OnPropertyChanged(nameof(PhotoLink2));
                }
            }
        }

        string _photoLink3;
        public string PhotoLink3
        {
            get { return _photoLink3; }
            set
            {
                if (_photoLink3 != value)
                {
                    _photoLink3 = value;
                    OnPropertyChanged(nameof(PhotoLink3));
                }
            }
        }

        string _photoLink4;
        public string PhotoLink4
        {
            get { return _photoLink4; }
            set
            {
                if (_photoLink4 != value)
                {
                    _photoLink4 = value;
                    OnPropertyChanged(nameof(PhotoLink4));
                }
            }
        }

        string _photoLink5;
        public string PhotoLink5
        {
            get { return _photoLink5; }
            set
            {
                if (_photoLink5 != value)
                {
                    _photoLink5 = value;
                    OnPropertyChanged(nameof(PhotoLink5));
                }
            }
        }

        string _photoLink6;
        public string PhotoLink6
        {
            get { return _photoLink6; }
            set
            {
                if (_photoLink6 != value)
                {
                    _photoLink6 = value;
                    OnPropertyChanged(nameof(PhotoLink6));
                }
            }
        }

        bool _ifFavorite;
        public bool IfFavorite
        {
            get { return _ifFavorite; }
            set
            {
                if (_ifFavorite != value)
                {
                    _ifFavorite = value;
                    OnPropertyChanged(nameof(IfFavorite));
                }
            }
        }

        /// <summary>
        /// PageTitle, MetaDescription and MetaImage are stored as given; nothing here trims,
        /// escapes or checks them.
        /// </summary>
        string _pageTitle;
        public string PageTitle
        {
            get { return _pageTitle; }
            set
            {
                if (_pageTitle != value)
                {
                    _pageTitle = value;
                    OnPropertyChanged(nameof(PageTitle));
                }
            }
        }

        string _metaDescription;
        public string MetaDescription
        {
            get { return _metaDescription; }
            set
            {
                if (_metaDescription != value)
                {
                    _metaDescription = value;
                    OnPropertyChanged(nameof(MetaDescription));
                }
            }
        }

        string _metaImage;
        public string MetaImage
        {
            get { return _metaImage; }
            set
            {
                if (_metaImage != value)
                {
                    _metaImage = value;
                    OnPropertyChanged(nameof(MetaImage));
                }
            }
        }

        string _lateOrder;
        public string LateOrder
        {
            get { return _lateOrder; }
            set
            {
                if (_lateOrder != value)
                {
                    _lateOrder = value;
                    OnPropertyChanged(nameof(LateOrder));
                }
            }
        }

        bool _otherSupplier;
        public bool OtherSupplier
        {
            get { return _otherSupplier; }
            set
            {
                if (_otherSupplier != value)
                {
                    _otherSupplier = value;
                    OnPropertyChanged(nameof(OtherSupplier));
                }
            }
        }

        string _detailDescription;
        public string DetailDescription
        {
            get { return _detailDescription; }
            set
            {
                if (_detailDescription != value)
                {
                    _detailDescription = value;
                    OnPropertyChanged(nameof(DetailDescription));
                }
            }
        }

        string _pageHeaderPartners;
        public string PageHeaderPartners
        {
            get { return _pageHeaderPartners; }
            set
            {
                if (_pageHeaderPartners != value)
                {
                    _pageHeaderPartners = value;
                    OnPropertyChanged(nameof(PageHeaderPartners));
                }
            }
        }

        /// <summary>
        /// StartPrItemVolume and ItemVolume are strings kept apart from the decimal prices, and no
        /// arithmetic connects them here.
        /// </summary>
        string _startPrItemVolume;
        public string StartPrItemVolume
        {
            get { return _startPrItemVolume; }
            set
            {
                if (_startPrItemVolume != value)
                {
                    _startPrItemVolume = value;
                    OnPropertyChanged(nameof(StartPrItemVolume));
                }
            }
        }

        string _itemVolume;
        public string ItemVolume
        {
            get { return _itemVolume; }
            set
            {
                if (_itemVolume != value)
                {
                    _itemVolume = value;
                    OnPropertyChanged(nameof(ItemVolume));
                }
            }
        }

        string _point;
        public string Point
        {
            get { return _point; }
            set
            {
                if (_point != value)
                {
                    _point = value;
                    OnPropertyChanged(nameof(Point));
                }
            }
        }

        string _answerOk;
        public string AnswerOk
        {
            get { return _answerOk; }
            set
            {
                if (_answerOk != value)
                {
                    _answerOk = value;
                    OnPropertyChanged(nameof(AnswerOk));
                }
            }
        }

        string _brandNameDesciption;
        public string BrandNameDesciption
        {
            get { return _brandNameDesciption; }
            set
            {
                if (_brandNameDesciption != value)
                {
                    _brandNameDesciption = value;
                    OnPropertyChanged(nameof(BrandNameDesciption));
                }
            }
        }

        string _brandNameLink;
        public string BrandNameLink
        {
            get { return _brandNameLink; }
            set
            {
                if (_brandNameLink != value)
                {
                    _brandNameLink = value;
                    OnPropertyChanged(nameof(BrandNameLink));
                }
            }
        }

        /// <summary>
        /// IsBio, isVegan, isGlutenFree, isHouseHold, IsLowPriceFromSupplier and IfAlcohol are
        /// independent bools that default to false. An item whose data never sets them reports none
        /// of these traits.
        /// </summary>
        bool _isBio;
        public bool IsBio
        {
            get { return _isBio; }
            set
            {
                if (_isBio != value)
                {
                    _isBio = value;
                    OnPropertyChanged(nameof(IsBio));
                }
            }
        }

        bool _isVegan;
        public bool isVegan
        {
            get { return _isVegan; }
            set
            {
                if (_isVegan != value)
                {
                    _isVegan = value;
                    OnPropertyChanged(nameof(isVegan));
                }
            }
        }

        bool _isGlutenFree;
        public bool isGlutenFree
        {
            get { return _isGlutenFree; }
            set
            {
                if (_isGlutenFree != value)
                {
                    _isGlutenFree = value;
                    OnPropertyChanged(nameof(isGlutenFree));
                }
            }
        }

        bool _isHouseHold;
        public bool isHouseHold
        {
            get { return _isHouseHold; }
            set
            {
                if (_isHouseHold != value)
                {
                    _isHouseHold = value;
                    OnPropertyChanged(nameof(isHouseHold));
                }
            }
        }

        bool _IsLowPriceFromSupplier;
        public bool IsLowPriceFromSupplier
        {
            get { return _IsLowPriceFromSupplier; }
            set
            {
                if (_IsLowPriceFromSupplier != value)
                {
                    _IsLowPriceFromSupplier = value;
                    OnPropertyChanged(nameof(IsLowPriceFromSupplier));
                }
            }
        }

        bool _ifAlcohol;
        public bool IfAlcohol
        {
            get { return _ifAlcohol; }
            set
            {
                if (_ifAlcohol != value)
                {
                    _ifAlcohol = value;
                    OnPropertyChanged(nameof(IfAlcohol));
                }
            }
        }

        // A promo line of the home page (E:GetHomePagePromoItems): its text, and whether it is kept from an earlier load.
        public string ItemDescription { get; set; }
        /// <summary>
        /// Unlike the properties above, these auto-properties raise no change notification. A bound
        /// view sees only the value present when it reads them.
        /// </summary>
        public bool IsOld { get; set; }

        // The item's category and sub-category ("cat,sub", PromoDataContract.breadcrumbLink): the item sheet's category button opens them.
        public string BreadcrumbLink { get; set; }
    }

    /// <summary>
    /// A plain holder for one chop choice, built from auto-properties with no change notification,
    /// so a view bound to a ChopItem does not refresh when a property changes after binding. Its
    /// nullable flags share names with ItemViewModel's chop flags, but nothing here copies values
    /// between the two types.
    /// </summary>
    public class ChopItem
    {
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public bool IsSelected { get; set; }
        public bool? ifGrated { get; set; }
        public bool? IfFetes { get; set; }
        public bool? IfPortion { get; set; }
        public bool? IfSlice { get; set; }
        /// <summary>
        /// The initializer makes a ChopItem enabled from construction. IsSelected starts false, and
        /// the four nullable flags start null, which is distinct from false.
        /// </summary>
        public bool IsEnabledLabel { get; set; } = true;
    }

}
