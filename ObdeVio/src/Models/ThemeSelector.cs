using ObdeVio.ViewModels;

namespace ObdeVio.Models;

/// <summary>A theme of the picker: the app's colour and the card's colour.</summary>
public class ThemeSelector : BaseViewModel
{
    bool selected;
    public string ThemeColor { get; set; }
    public string ThemeDravolioColor { get; set; }
    public Color Color => Color.FromArgb(ThemeColor);
    public bool Selected { get => selected; set { if (selected != value) { selected = value; OnPropertyChanged(); OnPropertyChanged(nameof(Select)); } } }
    public bool Select { get => Selected; set => Selected = value; }
}
