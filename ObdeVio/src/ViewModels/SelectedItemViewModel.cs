using System.Collections.ObjectModel;

namespace ObdeVio.ViewModels;

/// <summary>The state of ItemViewBottomSheet: the item shown, its photos, the items suggested with it and its recipes.</summary>
public class SelectedItemViewModel : BaseViewModel
{
	ItemViewModel _currentItem;
	string _currentPhoto;
	bool _currentPhotoChanged, _imageIsTapped;
	public ItemViewModel CurrentItem { get => _currentItem; set { _currentItem = value; OnPropertyChanged(); } }
	public ObservableCollection<ImageModel> ItemImages { get; set; } = new();
	public ObservableCollection<ItemViewModel> SuggestedItems { get; set; } = new();
	public ObservableCollection<RecipeViewModel> ItemRecipes { get; set; } = new();
	public string CurrentPhoto { get => _currentPhoto; set { _currentPhoto = value; OnPropertyChanged(); } }
	public bool CurrentPhotoChanged { get => _currentPhotoChanged; set { _currentPhotoChanged = value; OnPropertyChanged(); } }
	public bool ImageIsTapped { get => _imageIsTapped; set { _imageIsTapped = value; OnPropertyChanged(); } }
}

/// <summary>A recipe that uses the item, as listed on the item's sheet.</summary>
public class RecipeViewModel : BaseViewModel
{
	public string ItemCode { get; set; }
	public string RecipeTitle { get; set; }
	public string Dificulty { get; set; }
	public string Image { get; set; }
	public int Duration { get; set; }
	public int Portions { get; set; }
	public string PortionType { get; set; }
	public string DurationType { get; set; }
	public string Tip { get; set; }
	public bool HasImage { get; set; }
	public bool Easy { get; set; }
	public bool Medium { get; set; }
	public bool Hard { get; set; }
}

/// <summary>One photo of an item on its sheet; the thumbnail shown is marked by its colour.</summary>
public class ImageModel : BaseViewModel
{
	Color _selectedColor = Colors.Transparent;
	public string PhotoData { get; set; }
	public int Position { get; set; }
	public Color SelectedColor { get => _selectedColor; set { _selectedColor = value; OnPropertyChanged(); } }
}
