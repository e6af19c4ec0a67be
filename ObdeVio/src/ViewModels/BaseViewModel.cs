using System.ComponentModel;
using System.Runtime.CompilerServices;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Services;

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

    /// <summary>A list from a Lorvitix endpoint that takes only the pass key (the shop's stores, offers, news...).</summary>
    protected static async Task<List<T>> GetLorvitixList<T>(string endpoint) =>
        Singleton<JSonHandler>.Instance.Deserialize<List<T>>(await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + endpoint,
            Singleton<JSonHandler>.Instance.Serialize(new CustCheckDataContract { PassKey = AppConstants.PassKey }))) ?? new List<T>();

    /// <summary>Such a list handed to show, the view model busy meanwhile; a failed call is logged.</summary>
    protected async Task LoadLorvitixList<T>(string endpoint, Action<List<T>> show)
    {
        IsBusy = true;
        try
        {
            show(await GetLorvitixList<T>(endpoint));
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
        }
        IsBusy = false;
    }
}
