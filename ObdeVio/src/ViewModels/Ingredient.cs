/*
 * Holds one product line as a bindable object: identity, descriptions, prices, offer and coupon
 * details, weight, quantities and basket flags. Each value sits in a private field behind a
 * property that passes its own name to OnPropertyChanged from BaseViewModel. No property reads or
 * updates another, so pairs such as Quantity and IsQuantityZero, or discount and HasDiscount,
 * agree only if whoever sets them keeps them in step. Most setters compare first and notify only
 * on a real change, while PosPrice, Quantity, Checked and Weight notify on every assignment.
 * Prices, coupon values and some quantities are strings and are stored exactly as given, without
 * parsing.
 */
namespace ObdeVio.ViewModels
{
    /// <summary>
    /// Every notification name here except IsQuantityZero's is a string literal, and it must match
    /// the property name exactly, including case, for a binding on that property to refresh.
    /// </summary>
    public class Ingredient : BaseViewModel
    {
        private int _aaID;

        private string _description;

        private decimal _quantity;

        private string _unit;

        private string _itemcode;

        private decimal _qty;

        private bool _autoUpdate;

        private int _id;

        private int _offerID;

        private string _itemDescr;

        private string _startPrice;

        private string _isElveLor;

        private string _discount;

        private string _posPrice;

        private string _offerDescr;

        private string _photoData;

        private string _ifPackage;

        private string _extraInfo;

        private bool _ifWeight;

        private string _couponTeam;

        private string _couponID;

        private string _couponDiscountKategory;

        private string _couponDiscount;

        private string _amountWithCoupon;

        private string _couponToDate;

        private string _couponDescr;

        private string _couponCountPerCustomer;

        private string _couponCondition;

        private string _maxQty;

        private string _itemQty;

        private decimal _orderQty;

        private bool _ifShowItemQty;

        private string _itemDescrLink;

        private string _ifFavorite;

        private string _lateOrder;

        private string _otherSupplier;

        private bool _exists;

        private bool _hasDiscount;

        private decimal _PosPrice;

        private decimal _quant;

        /// <summary>
        /// Written only through IsQuantityZero; nothing in the class derives it from _quant or
        /// _quantity, so it can disagree with the stored quantities until a caller sets it.
        /// </summary>
        private bool isQuantityZero;

        private bool _Checked;

        private string _weight;

        /// <summary>
        /// Backed by _exists rather than a field of the same name. Setting true twice raises one
        /// notification, because the second assignment finds the field already equal and skips the
        /// call.
        /// </summary>
        public bool ExistsInBasket
        {
            get
            {
                return _exists;
            }
            set
            {
                if (_exists != value)
                {
                    _exists = value;
                    OnPropertyChanged("ExistsInBasket");
                }
            }
        }

        public int aaID
        {
            get
            {
                return _aaID;
            }
            set
            {
                if (_aaID != value)
                {
                    _aaID = value;
                    // The literal "aaID" keeps the property's exact casing; a mismatch such as
                    // "AaID" would report a name that no binding on this property listens for.
                    OnPropertyChanged("aaID");
                }
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Lower-case quantity has its own field and notification name, separate from Quantity
        /// (backed by _quant), qty and orderQty, so setting one leaves the others unchanged.
        /// Decimal equality ignores scale: changing 2.0 to 2.00 counts as equal and raises nothing.
        /// </summary>
        public decimal quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                if (_quantity != value)
                {
                    _quantity = value;
                    OnPropertyChanged("quantity");
                }
            }
        }

        public string unit
        {
            get
            {
                return _unit;
            }
            set
            {
                if (_unit != value)
                {
                    _unit = value;
                    OnPropertyChanged("unit");
                }
            }
        }

        /// <summary>
        /// Strings compare by content, so assigning a new string with the same characters raises no
        /// notification. Moving from null to an empty string does notify, because null and empty
        /// are not equal.
        /// </summary>
        public string Itemcode
        {
            get
            {
                return _itemcode;
            }
            set
            {
                if (_itemcode != value)
                {
                    _itemcode = value;
                    OnPropertyChanged("Itemcode");
                }
            }
        }

        /// <summary>
        /// qty is a decimal that starts at 0, so assigning 0 to a fresh instance finds no change
        /// and stays silent.
        /// </summary>
        public decimal qty
        {
            get
            {
                return _qty;
            }
            set
            {
                if (_qty != value)
                {
                    _qty = value;
                    OnPropertyChanged("qty");
                }
            }
        }

        /// <summary>
        /// Only stored and reported; no setter in this class reads autoUpdate to change how it
        /// behaves.
        /// </summary>
        public bool autoUpdate
        {
            get
            {
                return _autoUpdate;
            }
            set
            {
                if (_autoUpdate != value)
                {
                    _autoUpdate = value;
                    OnPropertyChanged("autoUpdate");
                }
            }
        }

        /// <summary>
        /// id, aaID and offerID are independent integers that all start at 0, and none is copied
        /// from or checked against another here.
        /// </summary>
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyChanged("id");
                }
            }
        }

        public int offerID
        {
            get
            {
                return _offerID;
            }
            set
            {
                if (_offerID != value)
                {
                    _offerID = value;
                    OnPropertyChanged("offerID");
                }
            }
        }

        public string itemDescr
        {
            get
            {
                return _itemDescr;
            }
            set
            {
                if (_itemDescr != value)
                {
                    _itemDescr = value;
                    OnPropertyChanged("itemDescr");
                }
            }
        }

        /// <summary>
        /// startPrice, discount and the other price-like strings are kept exactly as assigned, with
        /// no parsing, rounding or formatting, so "12.50" and "12.5" count as different values and
        /// switching between them notifies.
        /// </summary>
        public string startPrice
        {
            get
            {
                return _startPrice;
            }
            set
            {
                if (_startPrice != value)
                {
                    _startPrice = value;
                    OnPropertyChanged("startPrice");
                }
            }
        }

        /// <summary>
        /// A string rather than a bool, so its meaning rests on the text callers store; the setter
        /// only compares and reports it.
        /// </summary>
        public string isElveLor
        {
            get
            {
                return _isElveLor;
            }
            set
            {
                if (_isElveLor != value)
                {
                    _isElveLor = value;
                    OnPropertyChanged("isElveLor");
                }
            }
        }

        /// <summary>
        /// Not computed from discount or startPrice. A caller that changes discount must also set
        /// HasDiscount if the two are meant to agree.
        /// </summary>
        public bool HasDiscount
        {
            get
            {
                return _hasDiscount;
            }
            set
            {
                if (_hasDiscount != value)
                {
                    _hasDiscount = value;
                    OnPropertyChanged("HasDiscount");
                }
            }
        }

        public string discount
        {
            get
            {
                return _discount;
            }
            set
            {
                if (_discount != value)
                {
                    _discount = value;
                    OnPropertyChanged("discount");
                }
            }
        }

        public string offerDescr
        {
            get
            {
                return _offerDescr;
            }
            set
            {
                if (_offerDescr != value)
                {
                    _offerDescr = value;
                    OnPropertyChanged("offerDescr");
                }
            }
        }

        public string photoData
        {
            get
            {
                return _photoData;
            }
            set
            {
                if (_photoData != value)
                {
                    _photoData = value;
                    OnPropertyChanged("photoData");
                }
            }
        }

        /// <summary>
        /// ifPackage is text, unlike the bool ifWeight and ifShowItemQty, so any test on it depends
        /// on the exact string callers assign.
        /// </summary>
        public string ifPackage
        {
            get
            {
                return _ifPackage;
            }
            set
            {
                if (_ifPackage != value)
                {
                    _ifPackage = value;
                    OnPropertyChanged("ifPackage");
                }
            }
        }

        public string extraInfo
        {
            get
            {
                return _extraInfo;
            }
            set
            {
                if (_extraInfo != value)
                {
                    _extraInfo = value;
                    OnPropertyChanged("extraInfo");
                }
            }
        }

        /// <summary>
        /// A bool that does not touch Weight, which keeps its own string, so switching ifWeight
        /// leaves Weight as it was.
        /// </summary>
        public bool ifWeight
        {
            get
            {
                return _ifWeight;
            }
            set
            {
                if (_ifWeight != value)
                {
                    _ifWeight = value;
                    OnPropertyChanged("ifWeight");
                }
            }
        }

        /// <summary>
        /// The coupon properties, couponTeam through couponCondition, are all strings set and
        /// reported one by one. Updating a whole coupon raises a separate notification for each
        /// value that actually changed, and none for those that stayed the same.
        /// </summary>
        public string couponTeam
        {
            get
            {
                return _couponTeam;
            }
            set
            {
                if (_couponTeam != value)
                {
                    _couponTeam = value;
                    OnPropertyChanged("couponTeam");
                }
            }
        }

        public string couponID
        {
            get
            {
                return _couponID;
            }
            set
            {
                if (_couponID != value)
                {
                    _couponID = value;
                    OnPropertyChanged("couponID");
                }
            }
        }

        public string couponDiscountKategory
        {
            get
            {
                return _couponDiscountKategory;
            }
            set
            {
                if (_couponDiscountKategory != value)
                {
                    _couponDiscountKategory = value;
                    OnPropertyChanged("couponDiscountKategory");
                }
            }
        }

        public string couponDiscount
        {
            get
            {
                return _couponDiscount;
            }
            set
            {
                if (_couponDiscount != value)
                {
                    _couponDiscount = value;
                    OnPropertyChanged("couponDiscount");
                }
            }
        }

        /// <summary>
        /// Not calculated from startPrice, discount or couponDiscount; it holds whatever a caller
        /// assigned, so it can fall out of step with those values when they change.
        /// </summary>
        public string amountWithCoupon
        {
            get
            {
                return _amountWithCoupon;
            }
            set
            {
                if (_amountWithCoupon != value)
                {
                    _amountWithCoupon = value;
                    OnPropertyChanged("amountWithCoupon");
                }
            }
        }

        /// <summary>
        /// couponToDate is stored as text with no date parsing, so comparing or sorting by it here
        /// would be by string, not by calendar order.
        /// </summary>
        public string couponToDate
        {
            get
            {
                return _couponToDate;
            }
            set
            {
                if (_couponToDate != value)
                {
                    _couponToDate = value;
                    OnPropertyChanged("couponToDate");
                }
            }
        }

        public string couponDescr
        {
            get
            {
                return _couponDescr;
            }
            set
            {
                if (_couponDescr != value)
                {
                    _couponDescr = value;
                    OnPropertyChanged("couponDescr");
                }
            }
        }

        public string couponCountPerCustomer
        {
            get
            {
                return _couponCountPerCustomer;
            }
            set
            {
                if (_couponCountPerCustomer != value)
                {
                    _couponCountPerCustomer = value;
                    OnPropertyChanged("couponCountPerCustomer");
                }
            }
        }

        public string couponCondition
        {
            get
            {
                return _couponCondition;
            }
            set
            {
                if (_couponCondition != value)
                {
                    _couponCondition = value;
                    OnPropertyChanged("couponCondition");
                }
            }
        }

        /// <summary>
        /// Held as a string while orderQty is a decimal. Nothing here compares the two, so any
        /// limit on orderQty has to be enforced by the code that sets it.
        /// </summary>
        public string maxQty
        {
            get
            {
                return _maxQty;
            }
            set
            {
                if (_maxQty != value)
                {
                    _maxQty = value;
                    OnPropertyChanged("maxQty");
                }
            }
        }

        public string itemQty
        {
            get
            {
                return _itemQty;
            }
            set
            {
                if (_itemQty != value)
                {
                    _itemQty = value;
                    OnPropertyChanged("itemQty");
                }
            }
        }

        /// <summary>
        /// orderQty is separate from qty, quantity and Quantity. Setting it does not change the
        /// text in itemQty or the ifShowItemQty flag.
        /// </summary>
        public decimal orderQty
        {
            get
            {
                return _orderQty;
            }
            set
            {
                if (_orderQty != value)
                {
                    _orderQty = value;
                    OnPropertyChanged("orderQty");
                }
            }
        }

        /// <summary>
        /// Independent of itemQty: assigning or clearing itemQty leaves this flag as it is until a
        /// caller sets it.
        /// </summary>
        public bool ifShowItemQty
        {
            get
            {
                return _ifShowItemQty;
            }
            set
            {
                if (_ifShowItemQty != value)
                {
                    _ifShowItemQty = value;
                    OnPropertyChanged("ifShowItemQty");
                }
            }
        }

        public string itemDescrLink
        {
            get
            {
                return _itemDescrLink;
            }
            set
            {
                if (_itemDescrLink != value)
                {
                    _itemDescrLink = value;
                    OnPropertyChanged("itemDescrLink");
                }
            }
        }

        /// <summary>
        /// ifFavorite is a string, so two spellings of the same meaning count as different values
        /// and switching between them notifies.
        /// </summary>
        public string ifFavorite
        {
            get
            {
                return _ifFavorite;
            }
            set
            {
                if (_ifFavorite != value)
                {
                    _ifFavorite = value;
                    OnPropertyChanged("ifFavorite");
                }
            }
        }

        public string lateOrder
        {
            get
            {
                return _lateOrder;
            }
            set
            {
                if (_lateOrder != value)
                {
                    _lateOrder = value;
                    OnPropertyChanged("lateOrder");
                }
            }
        }

        public string otherSupplier
        {
            get
            {
                return _otherSupplier;
            }
            set
            {
                if (_otherSupplier != value)
                {
                    _otherSupplier = value;
                    OnPropertyChanged("otherSupplier");
                }
            }
        }

        /// <summary>
        /// No equality check here: every assignment calls OnPropertyChanged, even when the new
        /// decimal equals the one already stored.
        /// </summary>
        public decimal PosPrice
        {
            get
            {
                return _PosPrice;
            }
            set
            {
                _PosPrice = value;
                OnPropertyChanged("PosPrice");
            }
        }

        /// <summary>
        /// Backed by _quant, apart from lower-case quantity. It notifies on every set and does not
        /// update IsQuantityZero, so setting 0 here leaves IsQuantityZero false unless a caller
        /// also sets it.
        /// </summary>
        public decimal Quantity
        {
            get
            {
                return _quant;
            }
            set
            {
                _quant = value;
                OnPropertyChanged("Quantity");
            }
        }
        /// <summary>
        /// Uses nameof, so the notification name follows the property if it is renamed, unlike the
        /// literals in the other setters.
        /// </summary>
        public bool IsQuantityZero
        {
            get { return isQuantityZero; }
            set
            {
                if (isQuantityZero != value)
                {
                    isQuantityZero = value;
                    OnPropertyChanged(nameof(IsQuantityZero));
                }
            }
        }
        /// <summary>
        /// No comparison before assigning: setting false when the value is already false still
        /// calls OnPropertyChanged.
        /// </summary>
        public bool Checked
        {
            get
            {
                return _Checked;
            }
            set
            {
                _Checked = value;
                OnPropertyChanged("Checked");
            }
        }

        /// <summary>
        /// Text, not a number, and unrelated to ifWeight. It is assigned without a comparison, so
        /// every set, including the same string again, calls OnPropertyChanged.
        /// </summary>
        public string Weight
        {
            get
            {
                return _weight;
            }
            set
            {
                _weight = value;
                OnPropertyChanged("Weight");
            }
        }
    }
}
