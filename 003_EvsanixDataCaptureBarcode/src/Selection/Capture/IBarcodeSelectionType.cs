/*
 * Marks a disposable selection type that has an internal method returning a platform safe wrapper.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Selection.Capture;

public interface IBarcodeSelectionType : IDisposable
{
    internal PlatformSafeWrapper<IBarcodeSelectionType> GetPlatformSafeWrapper();
}
