/*
 * Listeners and styles of the batch overlays, and their platform sides.
 */
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.UI.Overlay;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Batch.UI.Overlay
{
    /// <summary>
    /// Frame is 0 and Dot is 1 by implicit numbering. Inserting a value before them would shift
    /// both numbers for any code that stores or passes them as integers.
    /// </summary>
    public enum BarcodeBatchBasicOverlayStyle { Frame, Dot }

    /// <summary>
    /// BrushForTrackedBarcode returns a brush for each barcode, so the listener can style barcodes
    /// one by one instead of relying on the overlay-wide Brush.
    /// </summary>
    public interface IBarcodeBatchBasicOverlayListener
    {
        Brush BrushForTrackedBarcode(BarcodeBatchBasicOverlay overlay, TrackedBarcode trackedBarcode);

        void OnTrackedBarcodeTapped(BarcodeBatchBasicOverlay overlay, TrackedBarcode trackedBarcode);
    }

    /// <summary>
    /// The three callbacks together place a view for a barcode: which view, which Anchor of the
    /// barcode it attaches to, and a PointWithUnit offset from that anchor.
    /// </summary>
    public interface IBarcodeBatchAdvancedOverlayListener
    {
        Android.Views.View ViewForTrackedBarcode(BarcodeBatchAdvancedOverlay overlay, TrackedBarcode trackedBarcode);

        Anchor AnchorForTrackedBarcode(BarcodeBatchAdvancedOverlay overlay, TrackedBarcode trackedBarcode);

        PointWithUnit OffsetForTrackedBarcode(BarcodeBatchAdvancedOverlay overlay, TrackedBarcode trackedBarcode);
    }
}

namespace Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Internals
{
    internal interface IBarcodeBatchBasicOverlay : IOwnedBy<BarcodeBatchBasicOverlay>, IDataCaptureOverlay
    {
        IBarcodeBatchBasicOverlayListener Listener { get; set; }
        Brush Brush { get; set; }
        /// <summary>
        /// Style has only a getter, so it cannot change through this contract.
        /// GetDefaultBrushForStyle on the static side returns a brush for each style.
        /// </summary>
        BarcodeBatchBasicOverlayStyle Style { get; }
        bool ShouldShowScanAreaGuides { get; set; }
        /// <summary>
        /// This contract has no per-barcode removal. ClearTrackedBarcodeBrushes drops the
        /// per-barcode brushes in one call.
        /// </summary>
        void SetBrushForTrackedBarcode(TrackedBarcode trackedBarcode, Brush brush);
        void ClearTrackedBarcodeBrushes();
    }

    internal interface IBarcodeBatchBasicOverlayStatic
    {
        Brush GetDefaultBrushForStyle(BarcodeBatchBasicOverlayStyle style);
    }

    internal interface IBarcodeBatchAdvancedOverlay : IOwnedBy<BarcodeBatchAdvancedOverlay>, IDataCaptureOverlay
    {
        IBarcodeBatchAdvancedOverlayListener Listener { get; set; }
        bool ShouldShowScanAreaGuides { get; set; }
        /// <summary>
        /// These three setters match the listener's three callbacks and set the view, anchor and
        /// offset directly. ClearTrackedBarcodeViews clears the views in one call, with no
        /// per-barcode removal here.
        /// </summary>
        void SetViewForTrackedBarcode(TrackedBarcode trackedBarcode, Android.Views.View view);
        void SetAnchorForTrackedBarcode(TrackedBarcode trackedBarcode, Anchor anchor);
        void SetOffsetForTrackedBarcode(TrackedBarcode trackedBarcode, PointWithUnit offset);
        void ClearTrackedBarcodeViews();
    }
}
