/*
 * Holds the editable state of a profile form as bindable properties: name and contact details, a
 * delivery address, opt-in flags, voucher and PIN values, UI toggles and two profile model
 * objects. Each setter follows one pattern: it compares the incoming value with its backing field
 * and, only when they differ, stores it and calls the inherited OnPropertyChanged with the
 * property's name, so bound views refresh once per real change. The constructor does nothing, so
 * starting state comes only from the field initializers; no property reads or updates another, and
 * callers fill the form by assigning properties one at a time.
 */
using ObdeVio.Models;

using ObdeVio.ViewModels;

namespace ObdeVio.ViewModelsEshop
{
    public class EditProfilePageViewModel : BaseViewModel
    {

        /// <summary>
        /// Backing fields start at their defaults, false for the flags and null for the strings,
        /// until a caller assigns the matching property.
        /// </summary>
        private bool _HasVoucher;
        private bool isBusy;
        private bool _ifPointOut;
        private string _usingPin;


        /// <summary>
        /// Backing field casing does not matter to bindings; only the string passed to
        /// OnPropertyChanged must match the public property, as with IfMaxAdresses over
        /// ifMaxAdresses.
        /// </summary>
        private bool ifMaxAdresses;
        private bool _IfBulkAdded;

        private bool _IfOffers;
        private bool _IfSpecialOffers;
        private bool _IfMarketSearch;
        private bool _IfCustomerSales;


        private string _lastname;
        private string _firstname;
        private string _telephone;
        private string _mobile;
        private string _email;
        private string _pin;


        private string _address;
        private string _addressNo;
        private string _zip;
        private string _area;
        private string _city;


        private bool _IsCusytomerEnabled;

        public bool IsCusytomerEnabled
        {
            get
            {
                return _IsCusytomerEnabled;
            }
            set
            {
                if (_IsCusytomerEnabled != value)
                {
                    _IsCusytomerEnabled = value;
                    OnPropertyChanged("IsCusytomerEnabled");
                }
            }
        }


        private string _EVoucher;

        public string EVoucher
        {
            get
            {
                return _EVoucher;
            }
            set
            {
                // String != compares contents, so re-setting the same voucher text, even from a
                // different string instance, raises no notification, while going from null to an
                // empty string does count as a change.
                if (_EVoucher != value)
                {
                    _EVoucher = value;
                    OnPropertyChanged("EVoucher");
                }
            }
        }

        public bool HasVoucher
        {
            get
            {
                return _HasVoucher;
            }
            set
            {
                if (_HasVoucher != value)
                {
                    _HasVoucher = value;
                    OnPropertyChanged("HasVoucher");
                }
            }
        }

        /// <summary>
        /// Address parts are stored separately and never combined here; each notifies under its own
        /// name, so a view bound to Zip refreshes without touching City or Area.
        /// </summary>
        public string Address { get { return _address; } set { if (_address != value) { _address = value; OnPropertyChanged("Address"); } } }

        public string AddressNo { get { return _addressNo; } set { if (_addressNo != value) { _addressNo = value; OnPropertyChanged("AddressNo"); } } }
        public string Zip { get { return _zip; } set { if (_zip != value) { _zip = value; OnPropertyChanged("Zip"); } } }
        public string Area { get { return _area; } set { if (_area != value) { _area = value; OnPropertyChanged("Area"); } } }
        public string City { get { return _city; } set { if (_city != value) { _city = value; OnPropertyChanged("City"); } } }




        private bool _bririlorLogged;

        public bool BririlorLogged
        {
            get
            {
                return _bririlorLogged;
            }
            set
            {
                if (_bririlorLogged != value)
                {
                    _bririlorLogged = value;
                    OnPropertyChanged("BririlorLogged");
                }
            }
        }


        /// <summary>
        /// The literal passed to OnPropertyChanged has to match the property name exactly; renaming
        /// LastName without updating the string would leave bindings showing the old value.
        /// </summary>
        public string LastName { get { return _lastname; } set { if (_lastname != value) { _lastname = value; OnPropertyChanged("LastName"); } } }

        public string FirstName { get { return _firstname; } set { if (_firstname != value) { _firstname = value; OnPropertyChanged("FirstName"); } } }

        public string Telephone { get { return _telephone; } set { if (_telephone != value) { _telephone = value; OnPropertyChanged("Telephone"); } } }

        public string MobilePhone { get { return _mobile; } set { if (_mobile != value) { _mobile = value; OnPropertyChanged("MobilePhone"); } } }

        private string _custid;
        public string CustID { get { return _custid; } set { if (_custid != value) { _custid = value; OnPropertyChanged("CustID"); } } }

        public string EMail { get { return _email; } set { if (_email != value) { _email = value; OnPropertyChanged("EMail"); } } }

        public string Pin { get { return _pin; } set { if (_pin != value) { _pin = value; OnPropertyChanged("Pin"); } } }

        /// <summary>
        /// Starts with a fixed glyph string rather than null, so a bound icon has something to show
        /// before any code sets EyeIcon.
        /// </summary>
        private string _EyeIcon = "\uf06e";

        public string EyeIcon
        {
            get
            {
                return _EyeIcon;
            }
            set
            {
                if (_EyeIcon != value)
                {
                    _EyeIcon = value;
                    OnPropertyChanged("EyeIcon");
                }
            }
        }




        /// <summary>
        /// The four opt-in flags are independent: setting one never clears or changes the others.
        /// </summary>
        public bool IfOffers
        {
            get
            {
                return _IfOffers;
            }
            set
            {
                if (_IfOffers != value)
                {
                    _IfOffers = value;
                    OnPropertyChanged("IfOffers");
                }
            }
        }

        public bool IfSpecialOffers
        {
            get
            {
                return _IfSpecialOffers;
            }
            set
            {
                if (_IfSpecialOffers != value)
                {
                    _IfSpecialOffers = value;
                    OnPropertyChanged("IfSpecialOffers");
                }
            }
        }


        public bool IfMarketSearch
        {
            get
            {
                return _IfMarketSearch;
            }
            set
            {
                if (_IfMarketSearch != value)
                {
                    _IfMarketSearch = value;
                    OnPropertyChanged("IfMarketSearch");
                }
            }
        }


        public bool IfCustomerSales
        {
            get
            {
                return _IfCustomerSales;
            }
            set
            {
                if (_IfCustomerSales != value)
                {
                    _IfCustomerSales = value;
                    OnPropertyChanged("IfCustomerSales");
                }
            }
        }

        public bool IfBulkAdded
        {
            get
            {
                return _IfBulkAdded;
            }
            set
            {
                if (_IfBulkAdded != value)
                {
                    _IfBulkAdded = value;
                    OnPropertyChanged("IfBulkAdded");
                }
            }
        }


        public bool IfMaxAdresses
        {
            get
            {
                return ifMaxAdresses;
            }
            set
            {
                if (ifMaxAdresses != value)
                {
                    ifMaxAdresses = value;
                    OnPropertyChanged("IfMaxAdresses");
                }
            }
        }

        /// <summary>
        /// UsingPin is a separate string from Pin, and nothing here keeps the two in step.
        /// </summary>
        public string UsingPin
        {
            get
            {
                return _usingPin;
            }
            set
            {
                if (_usingPin != value)
                {
                    _usingPin = value;
                    OnPropertyChanged("UsingPin");
                }
            }
        }


        public bool IfPointOut
        {
            get
            {
                return _ifPointOut;
            }
            set
            {
                if (_ifPointOut != value)
                {
                    _ifPointOut = value;
                    OnPropertyChanged("IfPointOut");
                }
            }
        }



        /// <summary>
        /// Notifies only on an actual transition, so setting IsBusy to true twice in a row fires a
        /// single event.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return isBusy;
            }
            set
            {
                if (isBusy != value)
                {
                    isBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        }




        /// <summary>
        /// Created in the initializer, so EshopProfile is not null after construction; assigning a
        /// new object notifies once, but changes made to the object's own members raise nothing
        /// from this view model.
        /// </summary>
        private ObdeVio.Models.EshopProfile eshopProfile = new ObdeVio.Models.EshopProfile();
        public ObdeVio.Models.EshopProfile EshopProfile
        {
            get
            {
                return eshopProfile;
            }
            set
            {
                if (eshopProfile != value)
                {
                    eshopProfile = value;
                    // nameof ties the notification name to the property at compile time, so a
                    // rename here cannot drift as the string literals elsewhere can.
                    OnPropertyChanged(nameof(EshopProfile));
                }
            }
        }


        /// <summary>
        /// Same eager creation as EshopProfile, so bindings to BririLorProfile members have an
        /// object to read right after construction.
        /// </summary>
        private BririLorProfile bririlorProfile = new BririLorProfile();
        public BririLorProfile BririLorProfile
        {
            get
            {
                return bririlorProfile;
            }
            set
            {
                // Assigning an object for which != is false, such as the current instance, skips
                // the store and the notification.
                if (bririlorProfile != value)
                {
                    bririlorProfile = value;
                    OnPropertyChanged(nameof(BririLorProfile));
                }
            }
        }

        /// <summary>
        /// Empty: the field initializers already give both profile objects and the eye icon their
        /// starting values, and every other field keeps its default.
        /// </summary>
        public EditProfilePageViewModel()
        {
        }


    }

}
