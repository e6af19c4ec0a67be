/*
 * Registers the device with zero or more tags, deregisters it, or refreshes its registration; only
 * the refresh returns an awaitable task.
 */
using Microsoft.Extensions.Options;
using ObdeVio.ModelsForPushNot;
using System.Threading.Tasks;

namespace ObdeVio.Interfaces
{
    public interface INotificationRegistrationService
    {
        void DeregisterDeviceAsync();
        void RegisterDeviceAsync(params string[] tags);

        Task RefreshRegistrationAsync();
    }
}
