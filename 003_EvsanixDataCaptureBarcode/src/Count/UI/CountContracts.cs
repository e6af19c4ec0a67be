using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Batch.Data;

namespace Evsanix.DataCapture.Barcode.Count.UI
{
    /// <summary>The look of a <see cref="BarcodeCountView"/>.</summary>
    public enum BarcodeCountViewStyle
    {
        Dot = 1
    }

    /// <summary>The status a <see cref="BarcodeCountStatusItem"/> gives a tracked barcode.</summary>
    public enum BarcodeCountStatus
    {
    }

    /// <summary>What an <see cref="IBarcodeCountStatusProvider"/> answers: success, error or abort.</summary>
    public interface IBarcodeCountStatusResult
    {
    }

    /// <summary>Takes the answer of an <see cref="IBarcodeCountStatusProvider"/>.</summary>
    public interface IBarcodeCountStatusProviderCallback
    {
        void OnStatusReady(IBarcodeCountStatusResult statusResult);
    }

    /// <summary>Gives the tracked barcodes of a <see cref="BarcodeCountView"/> their status.</summary>
    public interface IBarcodeCountStatusProvider
    {
        void OnStatusRequested(IList<TrackedBarcode> barcodes, IBarcodeCountStatusProviderCallback callback);
    }

    /// <summary>A listener that <see cref="BarcodeCountView.Listener"/> holds.</summary>
    public interface IBarcodeCountViewListener
    {
    }
}

namespace Evsanix.DataCapture.Barcode.Count.Capture
{
    /// <summary>A listener that <see cref="BarcodeCount.AddListener(IBarcodeCountListener)"/> registers with the mode.</summary>
    public interface IBarcodeCountListener
    {
    }
}

namespace Evsanix.DataCapture.Barcode.Count.Capture.List
{
    /// <summary>A listener that a <see cref="BarcodeCountCaptureList"/> is created with.</summary>
    public interface IBarcodeCountCaptureListListener
    {
    }
}
