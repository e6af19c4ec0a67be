/*
 * Holds the bindable state of a checkout screen: cart items, addresses and the active one,
 * delivery time slots, loyalty points, terms and payment options such as vouchers, installments
 * and discounts. Settable properties raise a change notification only when the value actually
 * changes, and the computed TotalPoints and SumAmountStr are notified from the setters they depend
 * on. UpdatePaymentToDo derives the amount left to pay from SumAmount minus the voucher amount,
 * the Diataktikes total and the SuperMarketDeals discounts, and sets installment availability from
 * that remainder. It runs whenever VoucherPayAmount changes or the Diataktikes or SuperMarketDeals
 * collections are replaced.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using ObdeVio.DataContractsEshop;
using ObdeVio.Data;
using ObdeVio.ViewModels;


namespace ObdeVio.ViewModelsEshop
{
     public class CheckoutViewModel : BaseViewModel
     {

          /// <summary>
          /// Several backing fields below are named differently from their properties:
          /// _IsAdVertiseult backs IsAdult, _ifNewAddress backs NewAddressBtn, _ifBulkAddress backs
          /// NewBulkAddressBtn, _PayNow backs IfPayNow and _eVoucherAmount backs VoucherAmount.
          /// Trace a property through its getter, not by the field name.
          /// </summary>
          private bool _IsEnabledConfirm;
          private string _BasketMessage;
        private bool _CheckIfBulkTransaction;
        private bool ifMaxAdresses;
        private bool _IfBulkAdded;
        private bool _AddAdress;
        private bool _IfLogged;
        private bool _IfAllAddressMax;
        private bool _isBusy;
        private bool _isCheckOutBusy;
        private bool _timeSlotLoading;
        private decimal _sumAmount;
        private int _actualPoints;
        private int _transPoints;
        private int _itemPoints;
        private string _lastTrans;
        private bool _ifTermsAccepted;
        private bool _ifBulk;
        private bool _ifTakeFromStore;
        private string _SlotExpDate;
        private bool _canSubmit;
        private bool _hasAlcohol;
        private bool _IsAdVertiseult;
        /// <summary>
        /// _hasBulkAddress (HasBulkAddress) and _ifBulkAddress (NewBulkAddressBtn) are separate
        /// fields, so setting one leaves the other unchanged.
        /// </summary>
        private bool _hasBulkAddress;
        private bool _PayNow;
        private bool _IfInstallments;
        private bool _InstallmentsAvail;
        private int _installments;
        private bool _ProceedBtnPressed;
        private bool _ifNewAddress;
        private bool _ifBulkAddress;
        private bool _ifLifeCard ;
        private string _lifeCard ;
        private bool _ifAgreeLifeCard;
        private bool _IfHasVoucher;
        private bool _IfVoucherTermsAccepted;
        private bool _ifPayWithVoucher;
        /// <summary>
        /// VoucherAmount is a decimal that no code in this class reads. VoucherPayAmount is a
        /// string, and it is the one UpdatePaymentToDo parses into the payment calculation.
        /// </summary>
        private decimal _eVoucherAmount;
        private string _eVoucherPayAmount;
        private string _paymentToDo;
        private bool _paymentToDoVisible;
        private string _extraComments;
        /// <summary>
        /// TicketAmount and SuperMarketDealsAmount are rewritten on every UpdatePaymentToDo run, so
        /// a value assigned to either directly lasts only until the next recalculation.
        /// </summary>
        private decimal _ticketAmount;
        private decimal _superDealsAmount;
        private bool _ifAddressReserved ;
        private string _validAmount;
        private bool _IfShppingCostZero;
        private bool _CanContinueToPay;
        private bool _IfIris;


        public bool CheckIfBulkTransaction
        {
               get => _CheckIfBulkTransaction;
               set
               {
                    if (_CheckIfBulkTransaction != value)
                    {
                         _CheckIfBulkTransaction = value;
                         OnPropertyChanged(nameof(CheckIfBulkTransaction));
                    }
               }
        }
        public bool IfLogged
        {
               get => _IfLogged;
               set
               {
                    if (_IfLogged != value)
                    {
                         _IfLogged = value;
                         OnPropertyChanged(nameof(IfLogged));
                    }
               }
        }

        public bool AddAdress
        {
               get => _AddAdress;
               set
               {
                    if (_AddAdress != value)
                    {
                         _AddAdress = value;
                         OnPropertyChanged(nameof(AddAdress));
                    }
               }
        }
        public string BasketMessage 
        {
               get => _BasketMessage;
               set
               {
                    if (_BasketMessage != value)
                    {
                         _BasketMessage = value;
                         OnPropertyChanged(nameof(BasketMessage));
                    }
               }
        }
          public bool IsEnabledConfirm
          {
               get => _IsEnabledConfirm;
               set
               {
                    if (_IsEnabledConfirm != value)
                    {
                         _IsEnabledConfirm = value;
                         OnPropertyChanged(nameof(IsEnabledConfirm));
                    }
               }
          }

          public bool IfBulkAdded
          {
               get => _IfBulkAdded;
               set
               {
                    if (_IfBulkAdded != value)
                    {
                         _IfBulkAdded = value;
                         OnPropertyChanged(nameof(IfBulkAdded));
                    }
               }
          }
        public bool IfAllAddressMax
        {
               get => _IfAllAddressMax;
               set
               {
                    if (_IfAllAddressMax != value)
                    {
                         _IfAllAddressMax = value;
                         OnPropertyChanged(nameof(IfAllAddressMax));
                    }
               }
        }

        public bool IfMaxAdresses
          {
               get => ifMaxAdresses;
               set
               {
                    if (ifMaxAdresses != value)
                    {
                         ifMaxAdresses = value;
                         OnPropertyChanged(nameof(IfMaxAdresses));
                    }
               }
          }


          /// <summary>
          /// Starts as an empty collection so bindings never meet null. The setter compares
          /// references, so assigning a new collection notifies Items, while adding to the current
          /// one raises only the collection's own change events.
          /// </summary>
          private ObservableCollection<ItemViewModel> _items = new ObservableCollection<ItemViewModel>();

          public ObservableCollection<ItemViewModel> Items
          {
               get => _items;
               set
               {
                    if (_items != value)
                    {
                         _items = value;
                         OnPropertyChanged(nameof(Items));
                    }
               }
          }
          /// <summary>
          /// IsBusy and IsCheckoutBusy are independent flags, and neither is set inside this class.
          /// </summary>
          public bool IsBusy
          {
               get => _isBusy;
               set
               {
                    if (_isBusy != value)
                    {
                         _isBusy = value;
                         OnPropertyChanged(nameof(IsBusy));
                    }
               }
          }
          public bool IsCheckoutBusy
          {
               get => _isCheckOutBusy;
               set
               {
                    if (_isCheckOutBusy != value)
                    {
                         _isCheckOutBusy = value;
                         OnPropertyChanged(nameof(IsCheckoutBusy));
                    }
               }
          }
          private string _checkOutMessage = "";

          public string CheckOutMessage
          {
               get => _checkOutMessage;
               set
               {
                    if (_checkOutMessage != value)
                    {
                         _checkOutMessage = value;
                         OnPropertyChanged(nameof(CheckOutMessage));
                    }
               }
          }
        public bool TimeSlotLoading
        {
               get => _timeSlotLoading;
               set
               {
                    if (_timeSlotLoading != value)
                    {
                         _timeSlotLoading = value;
                         OnPropertyChanged(nameof(TimeSlotLoading));
                    }
               }
        }
        public string ValidAmount
        {
               get => _validAmount;
               set
               {
                    if (_validAmount != value)
                    {
                         _validAmount = value;
                         OnPropertyChanged(nameof(ValidAmount));
                    }
               }
        }
        /// <summary>
        /// Setting SumAmount also notifies SumAmountStr, because that getter is computed from
        /// SumAmount and has no setter. It does not call UpdatePaymentToDo, so PaymentToDo and the
        /// installment flags reflect SumAmount as it was at the last recalculation.
        /// </summary>
        public decimal SumAmount
          {
               get => _sumAmount;
               set
               {
                    if (_sumAmount != value)
                    {
                         _sumAmount = value;
                         OnPropertyChanged(nameof(SumAmount));
                         OnPropertyChanged(nameof(SumAmountStr));
                    }
               }
          }
          /// <summary>
          /// Each of the three points setters also notifies TotalPoints, since TotalPoints is their
          /// sum and has no backing field.
          /// </summary>
          public int ActualPoints
          {
               get => _actualPoints;
               set
               {
                    if (_actualPoints != value)
                    {
                         _actualPoints = value;
                         OnPropertyChanged(nameof(ActualPoints));
                         OnPropertyChanged(nameof(TotalPoints));
                    }
               }
          }
          public int TransPoints
          {
               get => _transPoints;
               set
               {
                    if (_transPoints != value)
                    {
                         _transPoints = value;
                         OnPropertyChanged(nameof(TransPoints));
                         OnPropertyChanged(nameof(TotalPoints));
                    }
               }
          }
          public int ItemPoints
          {
               get => _itemPoints;
               set
               {
                    if (_itemPoints!= value)
                    {
                         _itemPoints = value;
                         OnPropertyChanged(nameof(ItemPoints));
                         OnPropertyChanged(nameof(TotalPoints));

                    }
               }
          }
          /// <summary>
          /// Computed on every read. For example, ActualPoints 100, TransPoints 20 and ItemPoints 5
          /// give 125.
          /// </summary>
          public int TotalPoints
          {
               get => ActualPoints + TransPoints + ItemPoints;
          }
          public string SumAmountStr
          {
               // The "0.00" format always gives two decimals, so 12.5 becomes 12.50. With no
               // format provider, the current culture chooses the decimal separator.
               get => SumAmount.ToString("0.00");
          }
          public string LastTrans
          {
               get => _lastTrans;
               set
               {
                    if (_lastTrans != value)
                    {
                         _lastTrans = value;
                         OnPropertyChanged(nameof(LastTrans));
                    }
               }
          }
          public bool IfTermsAccepted
          {
               get => _ifTermsAccepted;
               set
               {
                    if (_ifTermsAccepted != value)
                    {
                         _ifTermsAccepted = value;
                         OnPropertyChanged(nameof(IfTermsAccepted));
                    }
               }
          }
          public bool IfBulk
          {
               get => _ifBulk;
               set
               {
                    if (_ifBulk != value)
                    {
                         _ifBulk = value;
                         OnPropertyChanged(nameof(IfBulk));
                    }
               }
          }

          public bool IfShppingCostZero
          {
               get => _IfShppingCostZero;
               set
               {
                    if (_IfShppingCostZero != value)
                    {
                         _IfShppingCostZero = value;
                         OnPropertyChanged(nameof(IfShppingCostZero));
                    }
               }
          }
        public bool IfTakeFromStore
          {
               get => _ifTakeFromStore;
               set
               {
                    if (_ifTakeFromStore != value)
                    {
                         _ifTakeFromStore = value;
                         OnPropertyChanged(nameof(IfTakeFromStore));
                    }
               }
          }

          private ObservableCollection<Address> _addresses = new ObservableCollection<Address>();

          /// <summary>
          /// Reference comparison: replacing the collection notifies Addresses, while edits inside
          /// the current collection notify only through the collection itself.
          /// </summary>
          public ObservableCollection<Address> Addresses
          {
               get => _addresses;
               set
               {
                    if (_addresses != value)
                    {
                         _addresses = value;
                         OnPropertyChanged(nameof(Addresses));
                    }
               }
          }

          /// <summary>
          /// Starts as a fresh Address rather than null, so binding paths through ActiveAddress
          /// resolve before a real address is chosen.
          /// </summary>
          private Address _activeAddress = new Address();

          public Address ActiveAddress
          {
               get => _activeAddress;
               set
               {
                    if (_activeAddress != value)
                    {
                         _activeAddress = value;
                         OnPropertyChanged(nameof(ActiveAddress));
                    }
               }
          }

          private ObservableCollection<TimeSlot> _timeSlot = new ObservableCollection<TimeSlot>();

          /// <summary>
          /// The collection property shares its name with its element type. In type positions, such
          /// as new TimeSlot() on the next field, the name still means the type.
          /// </summary>
          public ObservableCollection<TimeSlot> TimeSlot
          {
               get => _timeSlot;
               set
               {
                    if (_timeSlot != value)
                    {
                         _timeSlot = value;
                         OnPropertyChanged(nameof(TimeSlot));
                    }
               }
          }

          /// <summary>
          /// Starts as a fresh TimeSlot, so bindings through ActiveTimeSlot have an object before a
          /// slot is picked.
          /// </summary>
          private TimeSlot _activeSlot = new TimeSlot();

          public TimeSlot ActiveTimeSlot
          {
               get => _activeSlot;
               set
               {
                    if (_activeSlot != value)
                    {
                         _activeSlot = value;
                         OnPropertyChanged(nameof(ActiveTimeSlot));
                    }
               }
          }
          public string SlotExpDate
          {
               get => _SlotExpDate;
               set
               {
                    if (_SlotExpDate != value)
                    {
                         _SlotExpDate = value;
                         OnPropertyChanged(nameof(SlotExpDate));
                    }
               }
          }
          public bool CanContinueToPay
          {
               get => _CanContinueToPay;
               set
               {
                    if (_CanContinueToPay != value)
                    {
                         _CanContinueToPay = value;
                         OnPropertyChanged(nameof(CanContinueToPay));
                    }
               }
          }
          public bool CanSubmit
          {
               get => _canSubmit;
               set
               {
                    if (_canSubmit != value)
                    {
                         _canSubmit = value;
                         OnPropertyChanged(nameof(CanSubmit));
                    }
               }
          }
          public bool HasAlcohol
          {
               get => _hasAlcohol;
               set
               {
                    if (_hasAlcohol != value)
                    {
                         _hasAlcohol = value;
                         OnPropertyChanged(nameof(HasAlcohol));
                    }
               }
          }

          public bool IsAdult
          {
               get => _IsAdVertiseult;
               set
               {
                    if (_IsAdVertiseult != value)
                    {
                         _IsAdVertiseult = value;
                         OnPropertyChanged(nameof(IsAdult));
                    }
               }
          }
          public bool HasBulkAddress
          {
               get => _hasBulkAddress;
               set
               {
                    if (_hasBulkAddress != value)
                    {
                         _hasBulkAddress = value;
                         OnPropertyChanged(nameof(HasBulkAddress));
                    }
               }
          }
          public bool IfPayNow
          {
               get => _PayNow;
               set
               {
                    if (_PayNow != value)
                    {
                         _PayNow = value;
                         OnPropertyChanged(nameof(IfPayNow));
                    }
               }
          }

        public bool IfIris
        {
               get => _IfIris;
               set
               {
                    if (_IfIris != value)
                    {
                         _IfIris = value;
                         OnPropertyChanged(nameof(IfIris));
                    }
               }
        }
        /// <summary>
        /// UpdatePaymentToDo clears this flag whenever the remainder drops below 60 but never sets
        /// it to true. Turning it on is left to whoever binds to it.
        /// </summary>
        public bool IfInstallments
          {
               get => _IfInstallments;
               set
               {
                    if (_IfInstallments != value)
                    {
                         _IfInstallments = value;
                         OnPropertyChanged(nameof(IfInstallments));
                    }
               }
          }
          /// <summary>
          /// Within this class, only UpdatePaymentToDo writes this flag: true when the remainder to
          /// pay is at least 60, otherwise false.
          /// </summary>
          public bool InstallmentsAvail
          {
               get => _InstallmentsAvail;
               set
               {
                    if (_InstallmentsAvail != value)
                    {
                         _InstallmentsAvail = value;
                         OnPropertyChanged(nameof(InstallmentsAvail));
                    }
               }
          }
          /// <summary>
          /// UpdatePaymentToDo sets this to 6 or 3 when installments are available. Below 60 it is
          /// left untouched, so it can still hold the last number while InstallmentsAvail is false.
          /// </summary>
          public int Installments
          {
               get => _installments;
               set
               {
                    if (_installments != value)
                    {
                         _installments = value;
                         OnPropertyChanged(nameof(Installments));
                    }
               }
          }
          public bool ProceedBtnPressed
          {
               get => _ProceedBtnPressed;
               set
               {
                    if (_ProceedBtnPressed != value)
                    {
                         _ProceedBtnPressed = value;
                         OnPropertyChanged(nameof(ProceedBtnPressed));
                    }
               }
          }
          public bool NewAddressBtn
          {
               get => _ifNewAddress;
               set
               {
                    if (_ifNewAddress != value)
                    {
                         _ifNewAddress = value;
                         OnPropertyChanged(nameof(NewAddressBtn));
                    }
               }
          }
          public bool NewBulkAddressBtn
          {
               get => _ifBulkAddress;
               set
               {
                    if (_ifBulkAddress != value)
                    {
                         _ifBulkAddress = value;
                         OnPropertyChanged(nameof(NewBulkAddressBtn));
                    }
               }
          }


        public bool IfLifeCard
        {
               get => _ifLifeCard;
               set
               {
                    if (_ifLifeCard != value)
                    {
                         _ifLifeCard = value;
                         OnPropertyChanged(nameof(IfLifeCard));
                    }
               }
        }
        public string LifeCard
        {
               get => _lifeCard;
               set
               {
                    if (_lifeCard != value)
                    {
                         _lifeCard = value;
                         OnPropertyChanged(nameof(LifeCard));
                    }
               }
        }
        public bool IfAgreeLifeCard
        {
               get => _ifAgreeLifeCard;
               set
               {
                    if (_ifAgreeLifeCard != value)
                    {
                         _ifAgreeLifeCard = value;
                         OnPropertyChanged(nameof(IfAgreeLifeCard));
                    }
               }
        }
        public bool IfHasVoucher
          {
               get => _IfHasVoucher;
               set
               {
                    if (_IfHasVoucher != value)
                    {
                         _IfHasVoucher = value;
                         OnPropertyChanged(nameof(IfHasVoucher));
                    }
               }
          }

        public bool IfVoucherTermsAccepted
          {
               get => _IfVoucherTermsAccepted;
               set
               {
                    if (_IfVoucherTermsAccepted != value)
                    {
                         _IfVoucherTermsAccepted = value;
                         OnPropertyChanged(nameof(IfVoucherTermsAccepted));
                    }
               }
          }

        public bool IfPayWithVoucher
          {
               get => _ifPayWithVoucher;
               set
               {
                    if (_ifPayWithVoucher != value)
                    {
                         _ifPayWithVoucher = value;
                         OnPropertyChanged(nameof(IfPayWithVoucher));
                    }
               }
          }

          public decimal VoucherAmount
          {
               get => _eVoucherAmount;
               set
               {
                    if (_eVoucherAmount != value)
                    {
                         _eVoucherAmount = value;
                         OnPropertyChanged(nameof(VoucherAmount));
                    }
               }
          }

          /// <summary>
          /// Kept as text so an entry field can bind to it directly. Every change raises its own
          /// notification first and then recomputes the remainder through UpdatePaymentToDo.
          /// </summary>
          public string VoucherPayAmount
          {
               get => _eVoucherPayAmount;
               set
               {
                    if (_eVoucherPayAmount != value)
                    {
                         _eVoucherPayAmount = value;
                         OnPropertyChanged(nameof(VoucherPayAmount));
                         UpdatePaymentToDo();
                    }
               }
          }
          /// <summary>
          /// Holds the formatted remainder from UpdatePaymentToDo. Any direct assignment is
          /// overwritten by the next recalculation.
          /// </summary>
          public string PaymentToDo
          {
               get => _paymentToDo;
               set
               {
                    if (_paymentToDo != value)
                    {
                         _paymentToDo = value;
                         OnPropertyChanged(nameof(PaymentToDo));
                    }
               }
          }
          /// <summary>
          /// UpdatePaymentToDo is the only writer of this flag in this class.
          /// </summary>
          public bool PaymentToDoVisible
          {
               get => _paymentToDoVisible;
               set
               {
                    if (_paymentToDoVisible != value)
                    {
                         _paymentToDoVisible = value;
                         OnPropertyChanged(nameof(PaymentToDoVisible));
                    }
               }
          }
          public string ExtraComments
          {
               get => _extraComments;
               set
               {
                    if (_extraComments != value)
                    {
                         _extraComments = value;
                         OnPropertyChanged(nameof(ExtraComments));
                    }
               }
          }

          public decimal TicketAmount
          {
               get => _ticketAmount;
               set
               {
                    if (_ticketAmount != value)
                    {
                         _ticketAmount = value;
                         OnPropertyChanged(nameof(TicketAmount));
                    }
               }
          }

          /// <summary>
          /// These entries feed TicketAmount: only entries with IfOkFromService true count, and a
          /// null Amount counts as 0. Replacing the collection recalculates, but adding or removing
          /// entries in the existing one does not, because no CollectionChanged handler is attached
          /// here.
          /// </summary>
          private ObservableCollection<DiscountPaymentsPreOrderDataContract> _diataktikes = new ObservableCollection<DiscountPaymentsPreOrderDataContract>();

          public ObservableCollection<DiscountPaymentsPreOrderDataContract> Diataktikes
          {
               get => _diataktikes;
               set
               {
                    if (_diataktikes != value)
                    {
                         _diataktikes = value;
                         OnPropertyChanged(nameof(Diataktikes));
                         UpdatePaymentToDo();
                    }
               }
          }

          public decimal SuperMarketDealsAmount
          {
               get => _superDealsAmount;
               set
               {
                    if (_superDealsAmount != value)
                    {
                         _superDealsAmount = value;
                         OnPropertyChanged(nameof(SuperMarketDealsAmount));
                    }
               }
          }

          /// <summary>
          /// Each entry's Discount text is parsed and summed into SuperMarketDealsAmount. As with
          /// Diataktikes, only replacing the collection triggers UpdatePaymentToDo.
          /// </summary>
          private ObservableCollection<OrdersDetailDataContract> _supermarketDeals = new ObservableCollection<OrdersDetailDataContract>();

          public ObservableCollection<OrdersDetailDataContract> SuperMarketDeals
          {
               get => _supermarketDeals;
               set
               {
                    if (_supermarketDeals != value)
                    {
                         _supermarketDeals = value;
                         OnPropertyChanged(nameof(SuperMarketDeals));
                         UpdatePaymentToDo();
                    }
               }
          }

          public bool IfAddressReserved
          {
               get => _ifAddressReserved;
               set
               {
                    if (_ifAddressReserved != value)
                    {
                         _ifAddressReserved = value;
                         OnPropertyChanged(nameof(IfAddressReserved));
                    }
               }
          }

          /// <summary>
          /// Each intermediate property is assigned as soon as it is computed, so observers see
          /// TicketAmount and SuperMarketDealsAmount change before PaymentToDo and the installment
          /// flags. The method can be called any number of times, because every output is fully
          /// recomputed from the current inputs.
          /// </summary>
          public void UpdatePaymentToDo()
          {
               try
               {
                    // Stays 0 when VoucherPayAmount is null, empty or unparsable, so in those
                    // cases the voucher does not reduce the total.
                    decimal voucherPayAmount = 0;
                    if (!string.IsNullOrEmpty(VoucherPayAmount))
                    {
                         // The two replacements together turn every dot and comma into a dot, so
                         // "12,5" and "12.5" both parse as 12.5 with the invariant culture. Text
                         // containing both separators, such as "1.234,5", becomes "1.234.5"; the
                         // parse then fails and the out value is 0. The TryParse result is not
                         // checked.
                         decimal.TryParse(VoucherPayAmount.Replace('.', ',').Replace(',', '.'), CultureInfo.InvariantCulture, out voucherPayAmount);
                    }

                    // For an empty collection, the else branch sets 0, the same value the Sum
                    // would return.
                    if (Diataktikes.Count > 0)
                    {
                         // Example: entries of 10 (ok), 5 (not ok) and null (ok) give a
                         // TicketAmount of 10.
                         TicketAmount = Diataktikes.Where(x => x.IfOkFromService).Sum(x => x.Amount.GetValueOrDefault());
                         
                    }
                    else
                    {
                         TicketAmount = 0;
                    }

                    if (SuperMarketDeals.Count > 0)
                    {
                         decimal _superdealstemp = 0;
                         foreach (var item in SuperMarketDeals)
                         {
                              decimal discount = 0;
                              // Uses the same separator normalisation as the voucher. A Discount
                              // that does not parse adds 0 to the running total.
                              decimal.TryParse(item.Discount.Replace('.', ',').Replace(',', '.'), CultureInfo.InvariantCulture, out discount);
                              _superdealstemp += discount;
                         }
                         SuperMarketDealsAmount = _superdealstemp;
                    }
                    else
                    {
                         SuperMarketDealsAmount = 0;
                    }

                    // Example: SumAmount 150, voucher 20, TicketAmount 10 and
                    // SuperMarketDealsAmount 5 give 115. The result is not clamped, so deductions
                    // larger than the sum produce a negative remainder.
                    decimal valTemp = SumAmount - voucherPayAmount - TicketAmount - SuperMarketDealsAmount;

                    // "0.##" drops trailing zeros, so 115 stays "115" and 115.50 becomes "115.5".
                    // The current culture supplies the separator.
                    PaymentToDo = valTemp.ToString("0.##");

                    // The remainder is shown only when something was deducted. With no deductions,
                    // PaymentToDo equals SumAmount and stays hidden.
                    if (voucherPayAmount > 0 || TicketAmount > 0 || SuperMarketDealsAmount > 0)
                    {
                         PaymentToDoVisible = true;
                    }
                    else
                    {
                         PaymentToDoVisible = false;
                    }

                    // The thresholds apply to the remainder after deductions, not to SumAmount. A
                    // remainder of 115 gives 3 installments, 120 or more gives 6, and 59.99 turns
                    // installments off.
                    if (valTemp >= 60)
                    {
                         InstallmentsAvail = true;
                         if (valTemp >= 120)
                         {
                              Installments = 6;
                         }
                         else
                         {
                              Installments = 3;
                         }
                    }
                    else
                    {
                         // Below 60 both flags are cleared, so an installment option chosen
                         // earlier cannot stay selected. Installments keeps its old number.
                         InstallmentsAvail = false;
                         IfInstallments = false;
                    }
               }
               catch (System.Exception ex)
               {

                    // The exception is logged and swallowed. Properties assigned before the
                    // failure keep their new values, while those after it keep their old ones.
                    AppConstants._firebaseCrashlyticsService.Log(ex);
               }
          }
     }
} //    namespace ViewModelsEshop
