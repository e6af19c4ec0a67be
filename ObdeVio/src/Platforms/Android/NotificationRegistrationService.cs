/*
 * Keeps the device's push installation as JSON in Preferences. Registering stores it when
 * notifications are supported and a token exists, and deregistering removes it. Refreshing
 * re-reads the stored tags and registers again with them.
 */
using ObdeVio.Data;
using ObdeVio.Interfaces;
using ObdeVio.Services;

namespace ObdeVio.Platforms.Android;

/// <summary>
/// Registers the device's installation for push notifications and keeps the registration in
/// Preferences, so that a later refresh sends the same tags again.
/// </summary>
public class NotificationRegistrationService : INotificationRegistrationService
{
    const string CachedInstallationKey = "cached_installation";
    readonly IDeviceInstallationService deviceInstallationService;

    public NotificationRegistrationService(IDeviceInstallationService deviceInstallationService)
    {
        this.deviceInstallationService = deviceInstallationService;
    }

    public void RegisterDeviceAsync(params string[] tags)
    {
        // Checks the same two conditions GetDeviceInstallation throws on, so a device without Play
        // Services or a token returns quietly and keeps any earlier cached copy.
        if (!deviceInstallationService.NotificationsSupported || string.IsNullOrWhiteSpace(deviceInstallationService.Token))
            return;
        var installation = deviceInstallationService.GetDeviceInstallation(tags);
        Preferences.Set(CachedInstallationKey, Singleton<JSonHandler>.Instance.Serialize(installation));
    }

    public void DeregisterDeviceAsync() => Preferences.Remove(CachedInstallationKey);

    public Task RefreshRegistrationAsync()
    {
        var cached = Singleton<JSonHandler>.Instance.Deserialize<ModelsForPushNot.DeviceInstallation>(Preferences.Get(CachedInstallationKey, ""));
        if (cached != null)
            RegisterDeviceAsync(cached.Tags?.ToArray() ?? Array.Empty<string>());
        return Task.CompletedTask;
    }
}
