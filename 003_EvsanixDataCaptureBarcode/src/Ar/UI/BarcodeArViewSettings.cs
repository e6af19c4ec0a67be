/*
 * Holds the settings for the barcode AR view. The parameterless constructor resolves a platform
 * IBarcodeArViewSettings and registers itself as its owner. The sound, haptic and default camera
 * position properties read and write that implementation directly, with no checks.
 */
using Evsanix.DataCapture.Barcode.Ar.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Ar.UI;

public class BarcodeArViewSettings : IDisposable
{
    internal IBarcodeArViewSettings Implementation => native.Implementation;
    private readonly PlatformSafeWrapper<IBarcodeArViewSettings> native;

    public BarcodeArViewSettings()
    {
        var implementation = Container.Resolve<IBarcodeArViewSettings>();
        native = new PlatformSafeWrapper<IBarcodeArViewSettings>(implementation);
        native.Implementation.SetOwner(this);
    }

    public bool SoundEnabled
    {
        get => Implementation.SoundEnabled;
        set => Implementation.SoundEnabled = value;
    }

    public bool HapticEnabled
    {
        get => Implementation.HapticEnabled;
        set => Implementation.HapticEnabled = value;
    }
    
    public CameraPosition DefaultCameraPosition
    {
        get => Implementation.DefaultCameraPosition;
        set => Implementation.DefaultCameraPosition = value;
    }

    /// <summary>
    /// The implementation is released only when the wrapper reports holding a value.
    /// </summary>
    public void Dispose()
    {
        if (native.HasValue)
        {
            ((IDisposable)native.Implementation).Dispose();
        }
    }
}
