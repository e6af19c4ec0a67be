/*
 * Declares a completion callback for a pick action that reports a single boolean outcome.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Capture.Internals;

internal interface IBarcodePickActionCallback : IOwnedBy<BarcodePickActionCallback>
{
    void OnFinish(bool result);
}
