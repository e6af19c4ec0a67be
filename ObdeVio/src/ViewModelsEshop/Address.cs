/*
 * Holds one address entry for data binding: the address text, a description, a store id, a numeric
 * SID, bulk and active flags, plus an IconId and an AddressColor for display. Each setter compares
 * the new value with the stored one and calls OnPropertyChanged from BaseViewModel only when they
 * differ, so assigning the same value again raises no notification.
 */
using ObdeVio.ViewModels;

namespace ObdeVio.ViewModelsEshop
{
     #region Address

     /// <summary>
     /// Instances are collected in CheckoutViewModel.Addresses, and one of them is held as
     /// ActiveAddress.
     /// </summary>
     public class Address : BaseViewModel
     {
          /// <summary>
          /// IconId starts as a single escaped character and AddressColor as a hex color string.
          /// Both are plain strings set per instance, so an entry can override either default.
          /// </summary>
          private string _iconId = "\uf015";
          private string _AddressColor = "#1f3461";
          /// <summary>
          /// Backs Updated. It defaults to false, and nothing in this class sets it.
          /// </summary>
          private bool updated;
          private int _sId;
          private string _saddress;
          private string _Description;
          /// <summary>
          /// _id backs StoreId, not SID. SID is stored separately in _sId.
          /// </summary>
          private string _id;
          /// <summary>
          /// Both flags default to false, so a new Address is neither bulk nor active until set.
          /// </summary>
          private bool _ifBulk;
          private bool _ifActive;

          #region Getters Setters
          public bool Updated
          {
               get => updated;
               set
               {
                    if (updated != value)
                    {
                         updated = value;
                         OnPropertyChanged(nameof(Updated));
                    }
               }
          }
          public string AddressColor
          {
               get => _AddressColor;
               set
               {
                    if (_AddressColor != value)
                    {
                         _AddressColor = value;
                         OnPropertyChanged(nameof(AddressColor));
                    }
               }
          }

          public string IconId
          {
               get => _iconId;
               set
               {
                    if (_iconId != value)
                    {
                         _iconId = value;
                         OnPropertyChanged(nameof(IconId));
                    }
               }
          }

          public int SID
          {
               get => _sId;
               set
               {
                    if (_sId != value)
                    {
                         _sId = value;
                         OnPropertyChanged(nameof(SID));
                    }
               }
          }
          public string SAddress
          {
               get => _saddress;
               set
               {
                    if (_saddress != value)
                    {
                         _saddress = value;
                         OnPropertyChanged(nameof(SAddress));
                    }
               }
          }
          public string Description
          {
               get => _Description;
               set
               {
                    if (_Description != value)
                    {
                         _Description = value;
                         OnPropertyChanged(nameof(Description));
                    }
               }
          }

          /// <summary>
          /// String inequality here compares contents, so assigning an equal string held in another
          /// instance does not notify.
          /// </summary>
          public string StoreId
          {
               get => _id;
               set
               {
                    if (_id != value)
                    {
                         _id = value;
                         OnPropertyChanged(nameof(StoreId));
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
          public bool IfActive
          {
               get => _ifActive;
               set
               {
                    if (_ifActive != value)
                    {
                         _ifActive = value;
                         OnPropertyChanged(nameof(IfActive));
                    }
               }
          }
          #endregion




     }
     #endregion Address

}
