/*
 * Carries the context that raised a frame-processing event and the frame data being processed.
 */
using System;
using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Core.Capture {

  public class FrameProcessingEventArgs : EventArgs {
    public DataCaptureContext DataCaptureContext { get; }

    public IFrameData FrameData { get; }

    public FrameProcessingEventArgs (DataCaptureContext dataCaptureContext, IFrameData frameData)
    {
      this.DataCaptureContext = dataCaptureContext;
      FrameData = frameData;
    }
  }
}
