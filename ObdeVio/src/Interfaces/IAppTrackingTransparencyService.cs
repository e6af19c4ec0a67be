/*
 * Checks a permission status asynchronously; a request hands its resulting status to a callback
 * instead of returning it.
 */
namespace ObdeVio.Interfaces;

public interface IAppTrackingTransparencyService
{
    Task<PermissionStatus> CheckStatusAsync();
    Task RequestAsync(Action<PermissionStatus> completionAction);
}
