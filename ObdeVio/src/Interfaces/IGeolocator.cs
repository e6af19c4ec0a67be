/*
 * Starts listening for locations, reporting each through an IProgress and taking a cancellation
 * token.
 */
namespace ObdeVio.Interfaces;

using Microsoft.Maui.Devices.Sensors;

public interface IGeolocator
{
    Task StartListening(IProgress<Location> positionChangedProgress, CancellationToken cancellationToken);
}
