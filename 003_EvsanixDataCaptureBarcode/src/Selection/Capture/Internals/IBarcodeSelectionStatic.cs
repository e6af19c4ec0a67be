/*
 * Declares access to the recommended camera settings for barcode selection.
 */
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Internals;

internal interface IBarcodeSelectionStatic
{
    CameraSettings GetRecommendedCameraSettings();
}
