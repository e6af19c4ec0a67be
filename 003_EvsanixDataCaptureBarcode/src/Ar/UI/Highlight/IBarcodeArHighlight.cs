namespace Evsanix.DataCapture.Barcode.Ar.UI.Highlight;

/// <summary>
/// A highlight that a <see cref="BarcodeArView"/> draws over a barcode: a circle or a rectangle.
/// </summary>
public interface IBarcodeArHighlight : IDisposable
{
}

/// <summary>
/// The preset that a <see cref="BarcodeArCircleHighlight"/> is created with.
/// </summary>
public enum BarcodeArCircleHighlightPreset
{
}

/// <summary>
/// Gives a <see cref="BarcodeArView"/> the highlight for each barcode it tracks.
/// </summary>
public interface IBarcodeArHighlightProvider
{
}
