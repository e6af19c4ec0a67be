/*
 * Carries the context whose frame source changed and the new source, passed in by whoever raises
 * the event.
 */
using System;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Core.Capture {

  public class FrameSourceChangedEventArgs : EventArgs {
    public DataCaptureContext DataCaptureContext { get; }

    public IFrameSource FrameSource { get; }

    public FrameSourceChangedEventArgs (DataCaptureContext dataCaptureContext, IFrameSource frameSource)
    {
      this.DataCaptureContext = dataCaptureContext;
      FrameSource = frameSource;
    }
  }
}
