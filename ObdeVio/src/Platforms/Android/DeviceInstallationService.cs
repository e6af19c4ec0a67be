/*
 * Gives the device's identity for push registration. It first checks that Google Play Services are
 * available and that a messaging token has been set in Token. It then builds a DeviceInstallation
 * from the Android id, with the token as push channel, the given tags and the platform "fcm".
 */
using Android.Gms.Common;
using ObdeVio.Interfaces;
using ObdeVio.ModelsForPushNot;

namespace ObdeVio.Platforms.Android;

/// <summary>The device's installation for push notifications: its id, the messaging token and its tags.</summary>
public class DeviceInstallationService : IDeviceInstallationService
{
    public string Token { get; set; }

    public bool NotificationsSupported =>
        GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(global::Android.App.Application.Context) == ConnectionResult.Success;

    public string GetDeviceId() =>
        global::Android.Provider.Settings.Secure.GetString(global::Android.App.Application.Context.ContentResolver, global::Android.Provider.Settings.Secure.AndroidId);

    /// <summary>
    /// Throws instead of returning null when services or token are missing, so callers must check
    /// both first, as the registration service does.
    /// </summary>
    public DeviceInstallation GetDeviceInstallation(params string[] tags)
    {
        if (!NotificationsSupported)
            throw new Exception("Google Play Services are not available on this device.");
        if (string.IsNullOrWhiteSpace(Token))
            throw new Exception("The messaging token is not there yet.");
        return new DeviceInstallation
        {
            InstallationId = GetDeviceId(),
            Platform = "fcm",
            PushChannel = Token,
            Tags = tags.ToList()
        };
    }
}
