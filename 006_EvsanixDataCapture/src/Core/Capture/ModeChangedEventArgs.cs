/*
 * Carries the context and the mode for both the ModeAdded and ModeRemoved events.
 */
using System;

namespace Evsanix.DataCapture.Core.Capture {

  public class ModeChangedEventArgs : EventArgs {
    public DataCaptureContext DataCaptureContext { get; }

    public IDataCaptureMode Mode { get; }

    public ModeChangedEventArgs (DataCaptureContext dataCaptureContext, IDataCaptureMode mode)
    {
      this.DataCaptureContext = dataCaptureContext;
      Mode = mode;
    }
  }
}
