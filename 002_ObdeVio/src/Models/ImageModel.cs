using ObdeVio.ViewModels;

namespace ObdeVio.Models;

/// <summary>One photo of an item on its sheet; the thumbnail shown is marked by its colour.</summary>
public class ImageModel : BaseViewModel
{
	Color _selectedColor = Colors.Transparent;
	public string PhotoData { get; set; }
	public int Position { get; set; }
	public Color SelectedColor { get => _selectedColor; set { _selectedColor = value; OnPropertyChanged(); } }
}
