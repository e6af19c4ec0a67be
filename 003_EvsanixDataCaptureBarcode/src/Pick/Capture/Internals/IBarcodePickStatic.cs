/*
 * Declares access to the recommended camera settings for pick capture.
 */
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Pick.Capture.Internals;

public interface IBarcodePickStatic
{
    CameraSettings GetRecommendedCameraSettings();
}
