namespace Evsanix.DataCapture.Barcode.Pick.Capture
{
    /// <summary>The state of an item in a <see cref="BarcodePick"/>; highlight styles keep a brush per state.</summary>
    public enum BarcodePickState
    {
    }

    /// <summary>What <see cref="BarcodePick.SelectItemWithDataAsync(string)"/> did with an item.</summary>
    public enum BarcodePickAction
    {
    }

    /// <summary>A listener that <see cref="BarcodePick"/> registers with the mode.</summary>
    public interface IBarcodePickListener
    {
    }

    /// <summary>A scanning listener that <see cref="BarcodePick"/> registers with the mode.</summary>
    public interface IBarcodePickScanningListener
    {
    }

    /// <summary>A listener for the pick and unpick actions of a <see cref="UI.BarcodePickView"/>.</summary>
    public interface IBarcodePickActionListener
    {
    }
}

namespace Evsanix.DataCapture.Barcode.Pick.Data
{
    /// <summary>Gives a <see cref="Capture.BarcodePick"/> the products it picks.</summary>
    public interface IBarcodePickProductProvider
    {
    }
}

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    /// <summary>How a <see cref="BarcodePickView"/> highlights the items it tracks.</summary>
    public interface IBarcodePickViewHighlightStyle
    {
    }
}

namespace Evsanix.DataCapture.Barcode.Pick.UI.Internals
{
    internal interface IBarcodePickStatusIconStyle : Common.Internals.IOwnedBy<BarcodePickStatusIconStyle>
    {
    }

    internal interface IBarcodePickViewHighlightStyleCustomViewResponse : Common.Internals.IOwnedBy<BarcodePickViewHighlightStyleCustomViewResponse>
    {
    }
}
