using ObdeVio.ViewModels;

namespace ObdeVio.Models;

/// <summary>The colour of a menu entry's icon; the chosen theme is kept in Preferences as this, in JSON.</summary>
public class ProfileSettingColor : BaseViewModel
{
    string activeColor = "#65a0d3";
    public string ActiveColor { get => activeColor; set { if (activeColor != value) { activeColor = value; OnPropertyChanged(); } } }
}
