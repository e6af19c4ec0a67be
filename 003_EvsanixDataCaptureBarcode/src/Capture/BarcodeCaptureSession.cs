/*
 * Exposes the per-frame results of a capture session by forwarding every member to a wrapped
 * IBarcodeCaptureSession: a nullable newly recognized barcode, the newly localized barcodes and a
 * frame sequence id. Only internal code can construct it; the constructor rejects a null
 * implementation and registers this object as its owner.
 */
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Capture.Internals;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Capture;

public class BarcodeCaptureSession : global::System.IDisposable
{
    private readonly PlatformSafeWrapper<IBarcodeCaptureSession> native;
    IBarcodeCaptureSession Implementation => this.native.Implementation;

    internal BarcodeCaptureSession(IBarcodeCaptureSession implementation)
    {
        implementation = ArgumentValidation.RequireNotNull(implementation);
        this.native = new PlatformSafeWrapper<IBarcodeCaptureSession>(implementation);
        this.native.Implementation.SetOwner(this);
    }

    /// <summary>
    /// Null when the implementation reports no newly recognized barcode.
    /// </summary>
    public Data.Barcode? NewlyRecognizedBarcode => this.Implementation.NewlyRecognizedBarcode;
    public IList<LocalizedOnlyBarcode> NewlyLocalizedBarcodes => this.Implementation.NewlyLocalizedBarcodes;

    public void Reset() => this.Implementation.Reset();
    public long FrameSequenceId => this.Implementation.FrameSequenceId;

    /// <exclude/>
    public void Dispose() => this.Implementation.Dispose();
}
