/*
 * Holds one bindable filter entry: a display name, an item code, a weight string, and new and
 * checked flags, each notifying only when its value changes.
 */
namespace ObdeVio.ViewModels;

public class FiltersViewModel : BaseViewModel
{

	string _ifWeight;
	bool _isNew;
	string _itemDescr;
	string _itemcode;
	bool _isChecked;
	public string IfWeight
	{
		get => _ifWeight;
		set
		{
			if (_ifWeight != value)
			{
				_ifWeight = value;
				OnPropertyChanged();
			}
		}
	}
	public bool IsNew
	{
		get => _isNew;
		set
		{
			if (_isNew != value)
			{
				_isNew = value;
				OnPropertyChanged();
			}
		}
	}
	public bool IsChecked
	{
		get => _isChecked;
		set
		{
			if (_isChecked != value)
			{
				_isChecked = value;
				OnPropertyChanged();
			}
		}
	}
	/// <summary>
	/// Backed by the field _itemDescr. It is the only property here whose name differs from that of
	/// its field.
	/// </summary>
	public string FilterName
	{
		get => _itemDescr;
		set
		{
			if (_itemDescr != value)
			{
				_itemDescr = value;
				OnPropertyChanged();
			}
		}
	}


	public string Itemcode
	{
		get => _itemcode;
		set
		{
			if (_itemcode != value)
			{
				_itemcode = value;
				OnPropertyChanged();
			}
		}
	}


}
