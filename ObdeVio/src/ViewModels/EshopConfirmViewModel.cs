/*
 * Holds bindable state for confirming an order: the items, a total kept both as a decimal and as
 * text, and flags for busy, submit, alcohol and adult. Each setter notifies only on an actual
 * change.
 */
using System.Collections.ObjectModel;

using Microsoft.Maui.Graphics;

namespace ObdeVio.ViewModels;

public class EshopConfirmViewModel : BaseViewModel
{
	bool _isBusy;
	bool _canSubmit;
	bool _ifAlcohol;
	bool _ifAdult;
	decimal _sumamount;
	string _sumamountStr;
	private ObservableCollection<ItemViewModel> _items = new ObservableCollection<ItemViewModel>();
	public ObservableCollection<ItemViewModel> Items
	{
		get => _items;
		set
		{
			if (_items != value)
			{
				_items = value;
				OnPropertyChanged();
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
				OnPropertyChanged();
			}
		}
	}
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

	public bool IfAlcohol
	{
		get => _ifAlcohol;
		set
		{
			if (_ifAlcohol != value)
			{
				_ifAlcohol = value;
				OnPropertyChanged();
			}
		}
	}
	public bool IfAdult
	{
		get => _ifAdult;
		set
		{
			if (_ifAdult != value)
			{
				_ifAdult = value;
				OnPropertyChanged();
			}
		}
	}
	public decimal SumAmount
	{
		get => _sumamount;
		set
		{
			if (_sumamount != value)
			{
				_sumamount = value;
				// decimal.ToString() uses the current culture, so 12.50 may become "12.50" or
				// "12,50". Because 12.5 and 12.50 compare equal, switching between them keeps the
				// earlier text. SumAmountStr notifies before SumAmount.
				SumAmountStr = _sumamount.ToString();
				OnPropertyChanged();
			}
		}
	}
	public string SumAmountStr
	{
		get => _sumamountStr;
		set
		{
			if (_sumamountStr != value)
			{
				_sumamountStr = value;
				OnPropertyChanged();
			}
		}
	}

}
