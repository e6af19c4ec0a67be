using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ObdeVio.ViewModels;

/// <summary>The base of the app's view models and models: change notification and a busy flag.</summary>
public class BaseViewModel : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    bool isBusy;
    public bool IsBusy
    {
        get => isBusy;
        set { if (isBusy != value) { isBusy = value; OnPropertyChanged(nameof(IsBusy)); } }
    }

    public void OnPropertyChanged([CallerMemberName] string propertyName = "") =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
}
