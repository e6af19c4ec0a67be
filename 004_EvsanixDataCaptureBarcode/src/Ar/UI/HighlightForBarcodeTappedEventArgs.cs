/*
 * Carries what a handler needs after a highlight tap: the BarcodeAr, the tapped barcode and its
 * highlight. The properties are read-only and are set only by the internal constructor.
 */
using System;
using Evsanix.DataCapture.Barcode.Ar.Capture;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Ar.UI
{
  /// <summary>
  /// Arguments for an event fired when an AR highlight has been tapped.
  /// </summary>
  public class HighlightForBarcodeTappedEventArgs : EventArgs
  {
    /// <summary>
    /// Gets the <c>BarcodeAr</c> that provided the highlight to <c>BarcodeArView</c>.
    /// </summary>
    public BarcodeAr BarcodeAr { get; }

    /// <summary>
    /// Gets the barcode that was highlighted and tapped.
    /// </summary>
    /// <remarks>
    /// This is the <c>Barcode</c> returned by <c>IBarcodeArHighlightProvider.RequestHighlight</c>.
    /// </remarks>
    public Data.Barcode Barcode { get; }

    /// <summary>
    /// Gets the <c>BarcodeArHighlight</c> that was tapped.
    /// </summary>
    public IBarcodeArHighlight Highlight { get; }

    /// @nodoc
    internal HighlightForBarcodeTappedEventArgs(BarcodeAr barcodeAr, Data.Barcode barcode, IBarcodeArHighlight highlight)
    {
      // Each argument is checked with RequireNotNull, so a handler can rely on all three
      // properties being non-null. The listener passes the managed BarcodeAr, a Barcode wrapping
      // the native one, and the highlight found in the cache.
      BarcodeAr = ArgumentValidation.RequireNotNull(barcodeAr, nameof(barcodeAr));
      Barcode = ArgumentValidation.RequireNotNull(barcode, nameof(barcode));
      Highlight = ArgumentValidation.RequireNotNull(highlight, nameof(highlight));
    }
  }
}
