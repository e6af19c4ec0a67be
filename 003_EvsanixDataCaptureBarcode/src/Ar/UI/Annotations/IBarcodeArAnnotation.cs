namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations
{
    /// <summary>
    /// An annotation that a <see cref="BarcodeArView"/> shows beside a barcode.
    /// </summary>
    public interface IBarcodeArAnnotation : System.IDisposable
    {
    }

    /// <summary>
    /// Gives a <see cref="BarcodeArView"/> the annotation for each barcode it tracks.
    /// </summary>
    public interface IBarcodeArAnnotationProvider
    {
    }
}
