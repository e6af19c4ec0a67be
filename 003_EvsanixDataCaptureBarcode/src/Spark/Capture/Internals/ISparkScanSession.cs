/*
 * Exposes the newly recognized barcode and a long frame sequence id, and offers a reset for the
 * session.
 */
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Spark.Capture.Internals;

internal interface ISparkScanSession : IOwnedBy<SparkScanSession>
{
    Barcode.Data.Barcode NewlyRecognizedBarcode { get; }
    void Reset();
    long FrameSequenceId { get; }
}
