using Evsanix.DataCapture.Core.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.Capture;

/// <summary>
/// Container of results for BarcodeCount.OnSessionUpdated
/// </summary>
public class BarcodeCountEventArgs : EventArgs
{
  /// <summary>
  /// Related BarcodeCount mode for the event.
  /// </summary>
  public BarcodeCount? BarcodeCount { get; }

  /// <summary>
  /// Related session corresponding to the event.
  /// </summary>
  public BarcodeCountSession Session { get; }
  
  /// <summary>
  /// The data of the frame from which barcodes were recognized.
  /// <para>If the mode was disabled, accessing this property will return null.</para>
  /// </summary>
  /// <value>The frame data.</value>
  public IFrameData? FrameData { get; }

  /// <summary>
  /// Constructor that is matching the native component of a <see cref="BarcodeCountEventArgs"/>.
  /// </summary>
  /// <param name="barcodeCount">Related Barcode count mode.</param>
  /// <param name="session">Related Barcode count session.</param>
  /// <param name="frameData">The frame data.</param>
  public BarcodeCountEventArgs(BarcodeCount? barcodeCount, BarcodeCountSession session, IFrameData? frameData)
  {
    BarcodeCount = barcodeCount;
    Session = session;
    FrameData = frameData;
  }
}
