/*
 * Carries one SessionUpdated notification: the mode that raised it, the session state and the
 * frame it came from. The constructor stores the three references unchanged without null checks,
 * and the getter-only properties keep them fixed afterwards.
 */
namespace Evsanix.DataCapture.Barcode.Batch.Capture;

using System;
using Core.Data;

/// <summary>
/// Event args passed in <see cref="BarcodeBatch.SessionUpdated"/> event handler.
/// </summary>
public class BarcodeBatchEventArgs : EventArgs
{
    /// <summary>
    /// Stores the arguments as given. A null argument is not rejected here and surfaces later as a
    /// null property value.
    /// </summary>
    public BarcodeBatchEventArgs(BarcodeBatch barcodeBatch, BarcodeBatchSession session, IFrameData frameData)
    {
        this.BarcodeBatch = barcodeBatch;
        this.Session = session;
        this.FrameData = frameData;
    }

    public BarcodeBatch BarcodeBatch { get; }

    public BarcodeBatchSession Session { get; }

    public IFrameData FrameData { get; }
}
