namespace ObdeVio.Services;

/// <summary>A page's view model: the one the app registered, else a new one.</summary>
public static class ViewModelLocator
{
    public static T Resolve<T>() where T : class, new() =>
        IPlatformApplication.Current?.Services?.GetService(typeof(T)) as T ?? new T();
}
