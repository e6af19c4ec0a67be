using System.Collections.ObjectModel;
using ObdeVio.ViewModels;

namespace ObdeVio.Models;

/// <summary>An entry of the More page's menu: its title, icon, the page it opens and, for settings, its sub-entries.</summary>
public class MoreMenuItem : BaseViewModel
{
    string title;
    public string Title { get => title; set { if (title != value) { title = value; OnPropertyChanged(); } } }
    public string Icon { get; set; }
    public string FontFamily { get; set; }
    public Type TargetType { get; set; }
    public string TargetTypeName => TargetType?.Name ?? "";
    public bool IsAdded { get; set; }
    public bool IsLogin { get; set; }
    public bool IsLoggout { get; set; }
    public ProfileSettingColor ImageColor { get; set; } = new ProfileSettingColor();
    public ObservableCollection<MoreMenuItem> Settings { get; set; } = new ObservableCollection<MoreMenuItem>();
}
