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

    /// <summary>When an annotation is shown: the engine's triggers.</summary>
    public enum BarcodeArAnnotationTrigger
    {
    }

    /// <summary>Where a <see cref="BarcodeArInfoAnnotation"/> sits against its barcode.</summary>
    public enum BarcodeArInfoAnnotationAnchor
    {
    }

    /// <summary>How wide a <see cref="BarcodeArInfoAnnotation"/> is.</summary>
    public enum BarcodeArInfoAnnotationWidthPreset
    {
    }

    /// <summary>A listener for the taps on a <see cref="BarcodeArInfoAnnotation"/>.</summary>
    public interface IBarcodeArInfoAnnotationListener
    {
    }

    /// <summary>A listener for the taps on a <see cref="BarcodeArPopoverAnnotation"/>.</summary>
    public interface IBarcodeArPopoverAnnotationListener
    {
        void OnPopoverButtonTapped(BarcodeArPopoverAnnotation popover, Popover.BarcodeArPopoverAnnotationButton button, int buttonIndex);
        void OnPopoverTapped(BarcodeArPopoverAnnotation popover);
    }
}
