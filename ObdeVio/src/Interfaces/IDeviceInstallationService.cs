/*
 * Supplies a device id, a settable token, a notification support flag and a DeviceInstallation
 * built from zero or more tags.
 */
using ObdeVio.ModelsForPushNot;

namespace ObdeVio.Interfaces
{
    public interface IDeviceInstallationService
    {
        public string Token { get; set; }
        string GetDeviceId();
        DeviceInstallation GetDeviceInstallation(params string[] tags);
        bool NotificationsSupported { get; }
    }
}
