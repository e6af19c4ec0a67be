namespace Evsanix.DataCapture.Barcode.Find.Capture
{
    /// <summary>
    /// A listener that <see cref="BarcodeFind.AddListener(IBarcodeFindListener)"/> registers with the mode.
    /// </summary>
    public interface IBarcodeFindListener
    {
    }

    /// <summary>
    /// Turns scanned barcode data into the data that the items of <see cref="BarcodeFind"/> are searched by.
    /// </summary>
    public interface IBarcodeFindTransformer
    {
        string TransformBarcodeData(string data);
    }
}
