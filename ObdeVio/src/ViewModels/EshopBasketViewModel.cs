/*
 * Holds bindable state for the basket: the basket items, totals and counts, delivery progress
 * values, and flags for login, refresh, busy, empty basket, accepted terms and whether confirming
 * is enabled. Each setter stores the value and raises a change notification only when the new
 * value differs from the old one, so assigning the same value again causes no UI refresh. The one
 * derived value is IsEnabledConfirm, which the UserTotalAmount setter recomputes each time the
 * total changes.
 */
using System.Collections.ObjectModel;




namespace ObdeVio.ViewModels;

public class EshopBasketViewModel : BaseViewModel
{
	int _BagsCounter;
	bool _ifLogged;
	bool _isRefreshing;
	decimal _priceLimit;
	bool _isEnabled;
	bool _BasketEmpty;
	decimal _countOfItems;
	decimal _userTotalAmount;
	bool _isBusy;
	bool _IsBskEmpty;
	string _basketMessage;
	bool _iftermsaccepted;
	bool _CanRefresh;
	decimal _amountOfItems;
	bool _DeliveryProggressCompleted;
	decimal _DeliveryProggressPrice;
	double _DeliveryProggress;

	public int BagsCounter
	{
		get => _BagsCounter;
		set
		{
			if (_BagsCounter != value)
			{
				_BagsCounter = value;
				OnPropertyChanged();
			}
		}
	}


	public bool IsRefresh
	{
		get => _isRefreshing;
		set
		{
			if(_isRefreshing != value)
			{
				_isRefreshing = value;
				OnPropertyChanged();
			}	
		}	
	}

	public string BasketMessage
	{
		get => _basketMessage;
		set
		{
			if (_basketMessage != value)
			{
				_basketMessage = value;
				OnPropertyChanged();
			}
		}
	}

	public bool IsEnabledConfirm
	{
		get => _isEnabled;
		set
		{
			if(_isEnabled != value)
			{
				_isEnabled = value;
				OnPropertyChanged();
			}
		}
	}

	public decimal PriceLimit
	{
		get => _priceLimit;
		set
		{
			if(_priceLimit != value)
			{
				_priceLimit = value;
				OnPropertyChanged();
			}
		}
	}
	public bool IfLogged
	{
		get => _ifLogged;
		set
		{
			if(_ifLogged != value)
			{
				_ifLogged = value;
				OnPropertyChanged();
			}
		}
	}

	public bool CanRefresh
	{
		get => _CanRefresh;
		set
		{
			if(_CanRefresh != value)
			{
				_CanRefresh = value;
				OnPropertyChanged();
			}
		}
	}

	public bool IsBskEmpty
	{
		get => _IsBskEmpty;
		set
		{
			if(_IsBskEmpty != value)
			{
				_IsBskEmpty = value;
				OnPropertyChanged();

			}
		}
	}
	/// <summary>
	/// Starts as an empty collection, so a binding that reads UserBasketItems before any assignment
	/// gets no items rather than null.
	/// </summary>
	private ObservableCollection<ItemViewModel> _userBasketItems = new ObservableCollection<ItemViewModel>();
	public bool IsBusy
	{
		get => _isBusy;
		set
		{
			if (_isBusy != value)
			{
				_isBusy = value;
				OnPropertyChanged();
			}
		}
	}

	public decimal UserTotalAmount
	{
		get => _userTotalAmount;
		set
		{
			if (_userTotalAmount != value)
			{
				_userTotalAmount = value;
				// The confirm flag follows the total against a fixed threshold of 20 and does not
				// read PriceLimit. A total of 19.99 sets IsEnabledConfirm to false, and 20.00 sets
				// it to true. The flag's notification is raised before the total's own
				// notification.
				if(_userTotalAmount < 20)
				{

					IsEnabledConfirm = false;
					OnPropertyChanged();
				}
				else
				{
					IsEnabledConfirm = true;
					OnPropertyChanged();
				}
			}
		}
	}

	public decimal AmountOfItems
	{
		get => _amountOfItems;
		set
		{
			if (_amountOfItems != value)
			{
				_amountOfItems = value;
				OnPropertyChanged();
			}
		}
	}
	public decimal CountOfItems
	{
		get => _countOfItems;
		set
		{
			if (_countOfItems != value)
			{
				_countOfItems = value;
				OnPropertyChanged();
			}
		}
	}
	public bool DeliveryProggressCompleted
	{
		get => _DeliveryProggressCompleted;
		set
		{
			if(_DeliveryProggressCompleted != value)
			{
				_DeliveryProggressCompleted = value;
				OnPropertyChanged();
			}
		}
	}
	public decimal DeliveryProggressPrice
	{
		get => _DeliveryProggressPrice;
		set
		{
			if(_DeliveryProggressPrice != value)
			{
				_DeliveryProggressPrice = value;
				OnPropertyChanged();
			}
		}
	}
	public double DeliveryProggress
	{
		get => _DeliveryProggress;
		set
		{
			if(_DeliveryProggress != value)
			{
				_DeliveryProggress = value;;
				OnPropertyChanged();
			}
		}
	}
	public ObservableCollection<ItemViewModel> UserBasketItems
	{
		get => _userBasketItems;
		set
		{
			// The check compares collection references. Assigning a different collection with the
			// same items still notifies, while adding or removing items in the current collection
			// bypasses this setter and is reported by the collection itself.
			if (_userBasketItems != value)
			{
				_userBasketItems = value;
				OnPropertyChanged();
			}
		}
	}
	public bool IfTermsAccepted
	{
		get => _iftermsaccepted;
		set
		{
			if (_iftermsaccepted != value) 
			{
				_iftermsaccepted = value;
				OnPropertyChanged();
			}
		}
	}
}
