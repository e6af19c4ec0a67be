namespace Evsanix.DataCapture.Barcode.Filter.UI.Overlay
{
    /// <summary>How barcodes left out by the filter are highlighted.</summary>
    public interface IBarcodeFilterHighlightSettings
    {
    }

    /// <summary>The kind of an <see cref="IBarcodeFilterHighlightSettings"/>.</summary>
    public enum BarcodeFilterHighlightType
    {
        Brush = 0
    }
}
