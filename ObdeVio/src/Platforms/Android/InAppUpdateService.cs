using ObdeVio.Interfaces;

namespace ObdeVio.Platforms.Android;

/// <summary>
/// Offers the store's update when one is out. The store is a billing/app-store service: its stand-in
/// here reports no newer version, so nothing is shown.
/// </summary>
public class InAppUpdateService : IInAppUpdateService
{
    public void PromptUpdate(string package)
    {
    }
}
