/*
 * Carries the BarcodeAr, barcode and highlight for a tap on a highlight. Only code inside the
 * assembly can create it, and the constructor throws through ArgumentValidation if any argument is
 * null.
 */
using Evsanix.DataCapture.Barcode.Ar.Capture;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Ar.UI;

public class HighlightForBarcodeTappedEventArgs : EventArgs
{
    public BarcodeAr BarcodeAr { get; }

    public Barcode.Data.Barcode Barcode { get; }

    public IBarcodeArHighlight Highlight { get; }

    internal HighlightForBarcodeTappedEventArgs(BarcodeAr barcodeAr, Barcode.Data.Barcode barcode,
        IBarcodeArHighlight highlight)
    {
        BarcodeAr = ArgumentValidation.RequireNotNull(barcodeAr, nameof(barcodeAr));
        Barcode = ArgumentValidation.RequireNotNull(barcode, nameof(barcode));
        Highlight = ArgumentValidation.RequireNotNull(highlight, nameof(highlight));
    }
}
