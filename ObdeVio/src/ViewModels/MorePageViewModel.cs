using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using ObdeVio.Models;

namespace ObdeVio.ViewModels;

/// <summary>MorePage's state: the customer's name, the menu, the icon colour and the theme picker.</summary>
public class MorePageViewModel : BaseViewModel
{
    void Set<T>(ref T field, T value, [CallerMemberName] string name = "")
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return;
        field = value;
        OnPropertyChanged(name);
    }

    string fullName;
    bool ifLogged;
    Color profImageColor = Colors.Gray;
    ObservableCollection<MoreMenuItem> moreMenuItems = new();

    public string FullName { get => fullName; set => Set(ref fullName, value); }
    public bool IfLogged { get => ifLogged; set => Set(ref ifLogged, value); }
    public Color ProfImageColor { get => profImageColor; set => Set(ref profImageColor, value); }
    public string Version => AppInfo.VersionString;
    public ObservableCollection<MoreMenuItem> MoreMenuItems { get => moreMenuItems; set => Set(ref moreMenuItems, value); }

    /// <summary>The themes offered: pairs of the accent (ThemeColor) and its dark tone (DravolioThemeColor); the first is App.xaml.cs's default.</summary>
    public ObservableCollection<ThemeSelector> ThemeSelectorList { get; } = new()
    {
        new ThemeSelector { ThemeColor = "#74a1d3", ThemeDravolioColor = "#1f3461" },
        new ThemeSelector { ThemeColor = "#e88a8d", ThemeDravolioColor = "#CC141D" },
        new ThemeSelector { ThemeColor = "#8cc5a1", ThemeDravolioColor = "#1e5c3a" },
        new ThemeSelector { ThemeColor = "#F8C33E", ThemeDravolioColor = "#4C4C4C" },
    };
}
