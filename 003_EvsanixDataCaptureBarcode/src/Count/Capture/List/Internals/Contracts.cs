/*
 * Platform sides of the Count.Capture.List API classes, resolved through Container.
 */
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Count.Capture.List;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.Capture.List.Internals
{
    /// <summary>
    /// This contract adds no members beyond the ownership link, so nothing is read back from the
    /// capture list through it.
    /// </summary>
    internal interface IBarcodeCountCaptureList : IOwnedBy<BarcodeCountCaptureList>
    {
    }

    /// <summary>
    /// Correct, Wrong, Accepted and Rejected hold TrackedBarcode objects. Missing holds
    /// TargetBarcode entries, and Additional holds plain Barcode values.
    /// </summary>
    internal interface IBarcodeCountCaptureListSession : IOwnedBy<BarcodeCountCaptureListSession>
    {
        global::System.Collections.Generic.IList<TrackedBarcode> CorrectBarcodes { get; }

        global::System.Collections.Generic.IList<TrackedBarcode> WrongBarcodes { get; }

        global::System.Collections.Generic.IList<TargetBarcode> MissingBarcodes { get; }

        global::System.Collections.Generic.IList<Evsanix.DataCapture.Barcode.Data.Barcode> AdditionalBarcodes { get; }

        global::System.Collections.Generic.IList<TrackedBarcode> AcceptedBarcodes { get; }

        global::System.Collections.Generic.IList<TrackedBarcode> RejectedBarcodes { get; }
    }

    /// <summary>
    /// A target pairs a data string with an int Quantity, so one entry can stand for several
    /// expected items, such as Quantity 3 for three items with the same data.
    /// </summary>
    internal interface ITargetBarcode : IOwnedBy<TargetBarcode>
    {
        string Data { get; }

        int Quantity { get; }
    }
}
