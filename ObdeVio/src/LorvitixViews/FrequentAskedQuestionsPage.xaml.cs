using ObdeVio.Data;
using ObdeVio.ViewModels;

namespace ObdeVio.LorvitixViews;

public partial class FrequentAskedQuestionsPage : ContentPage
{
	/// <summary>
	/// One view model instance is shared: the constructor marks it busy and gives it a source
	/// address, and loadFinished clears the busy flag.
	/// </summary>
	VisaViewModel bin = new VisaViewModel();
	public FrequentAskedQuestionsPage()
	{
		InitializeComponent();
		AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
		bin.IsBusy = true;
		bin.SourceUrl = "https://shopapp.example/Info/Home/privacy";



        BindingContext = bin ;
    }

    private async void OnBackPressed(object sender, TappedEventArgs e)
    {
        await Shell.Current.Navigation.PopAsync();
    }

    protected override bool OnBackButtonPressed()
    {
        // The pop is dispatched rather than awaited here, and returning true stops the platform's
        // default back handling from also running.
        Dispatcher.Dispatch(async () =>
        {
            await Shell.Current.Navigation.PopAsync();
        });

        return true;
    }

    private void loadFinished(object sender, WebNavigatedEventArgs e)
    {
        // Runs once the web view reports a finished navigation, ending the busy state set in the
        // constructor.
        bin.IsBusy = false;
        
    }
}
