/*
 * Holds one delivery slot for data binding: a store id, an address, two decimal values (Long and
 * Lang), a home-delivery flag, bulk, active and availability flags, and an OrderBy number. Setting
 * DeliverySlot immediately splits its text into HeaderDate, the part before the first space, and
 * Time, the remainder. Those two properties are notified before DeliverySlot itself. The other
 * settable properties notify only on an actual change, except IsDateHeader, which raises no
 * notification.
 */
using System;
using System.Linq;
using ObdeVio.ViewModels;

namespace ObdeVio.ViewModelsEshop
{
    public class TimeSlot : BaseViewModel
    {
        private int _aa;
        private string _deliverySlot;
        private string _storeId;
        private string _address;
        private decimal _long;
        private decimal _lang;
        private bool _homeDelivery;
        /// <summary>
        /// Explicitly set to false, which is also the default, so a new slot starts inactive and
        /// unavailable.
        /// </summary>
        private bool _ifactive = false;
        private bool _ifAvail = false;
        private bool _IfBulkTrans;
        private string _Time;
        private string _HeaderDate;
        private int _orderBy;

        /// <summary>
        /// A plain auto-property: changing it after binding sends no notification, so it is meant
        /// to be set before the object is shown.
        /// </summary>
        public bool IsDateHeader { get; set; }

        /// <summary>
        /// Example: "X 10:00 - 12:00" gives HeaderDate "X" and Time "10:00 - 12:00". Text with no
        /// space, or null or empty text, leaves both properties at their previous values.
        /// Consecutive spaces produce empty parts, so "X  10:00" gives Time " 10:00".
        /// </summary>
        private void ParseDeliverySlot()
        {
            if (!string.IsNullOrEmpty(_deliverySlot))
            {
                var parts = _deliverySlot.Split(' ');
                if (parts.Length >= 2)
                {
                    HeaderDate = parts[0];
                    Time = string.Join(" ", parts.Skip(1));
                }
            }
        }

        public bool IfBulkTrans
        {
               get => _IfBulkTrans;
               set
               {
                    if (_IfBulkTrans != value)
                    {
                         _IfBulkTrans = value;
                         OnPropertyChanged(nameof(IfBulkTrans));
                    }
               }
        }
        public int OrderBy
        {
               get => _orderBy;
               set
               {
                    if (_orderBy != value)
                    {
                         _orderBy = value;
                         OnPropertyChanged(nameof(OrderBy));
                    }
               }
        }
        /// <summary>
        /// Time can also be set directly, but the next DeliverySlot change that contains a space
        /// overwrites it.
        /// </summary>
        public string Time
        {
               get => _Time;
               set
               {
                    if (_Time != value)
                    {
                         _Time = value;
                         OnPropertyChanged(nameof(Time));
                    }
               }
        }
        public string HeaderDate
        {
               get => _HeaderDate;
               set
               {
                    if (_HeaderDate != value)
                    {
                         _HeaderDate = value;
                         OnPropertyChanged(nameof(HeaderDate));
                    }
               }
        }
        public int AA
          {
               get => _aa;
               set
               {
                    if (_aa != value)
                    {
                         _aa = value;
                         OnPropertyChanged(nameof(AA));
                    }
               }
          }

          public string DeliverySlot
          {
               get => _deliverySlot;
               set
               {
                    if (_deliverySlot != value)
                    {
                         _deliverySlot = value;
                         // Parse the delivery slot immediately
                         ParseDeliverySlot();
                         // By this point HeaderDate and Time have already been updated and
                         // notified, so listeners reacting to DeliverySlot read the new parts.
                         OnPropertyChanged(nameof(DeliverySlot));
                    }
               }
          }

          public string StoreId
          {
               get => _storeId;
               set
               {
                    if (_storeId != value)
                    {
                         _storeId = value;
                         OnPropertyChanged(nameof(StoreId));
                    }
               }
          }
          public string Address
          {
               get => _address;
               set
               {
                    if (_address != value)
                    {
                         _address = value;
                         OnPropertyChanged(nameof(Address));
                    }
               }
          }
          public decimal Long
          {
               get => _long;
               set
               {
                    if (_long != value)
                    {
                         _long = value;
                         OnPropertyChanged(nameof(Long));
                    }
               }
          }
          public decimal Lang
          {
               get => _lang;
               set
               {
                    if (_lang != value)
                    {
                         _lang = value;
                         OnPropertyChanged(nameof(Lang));
                    }
               }
          }
          public bool HomeDelivery
          {
               get => _homeDelivery;
               set
               {
                    if (_homeDelivery != value)
                    {
                         _homeDelivery = value;
                         OnPropertyChanged(nameof(HomeDelivery));
                    }
               }
          }
          public bool IfActive
          {
               get => _ifactive;
               set
               {
                    if (_ifactive != value)
                    {
                         _ifactive = value;
                         OnPropertyChanged(nameof(IfActive));
                    }
               }
          }
          public bool IfAvail
          {
               get => _ifAvail;
               set
               {
                    if (_ifAvail != value)
                    {
                         _ifAvail = value;
                         OnPropertyChanged(nameof(IfAvail));
                    }
               }
          }

     }
}
