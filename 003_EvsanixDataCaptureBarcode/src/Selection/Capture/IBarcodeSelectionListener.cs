/*
 * Receives selection callbacks: observation start and stop pass only the mode, while selection and
 * session updates also pass the session and the frame data.
 */
using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Barcode.Selection.Capture;

public interface IBarcodeSelectionListener
{
    void OnObservationStarted(BarcodeSelection barcodeSelection);
    void OnObservationStopped(BarcodeSelection barcodeSelection);

    void OnSelectionUpdated(BarcodeSelection barcodeSelection,
                            BarcodeSelectionSession session,
                            IFrameData frameData);

    void OnSessionUpdated(BarcodeSelection barcodeSelection,
                          BarcodeSelectionSession session,
                          IFrameData frameData);
}
