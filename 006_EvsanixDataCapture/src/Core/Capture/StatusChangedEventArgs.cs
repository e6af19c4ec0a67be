/*
 * Carries the context whose status changed and the new ContextStatus.
 */
using System;
using Evsanix.DataCapture.Core.Common;

namespace Evsanix.DataCapture.Core.Capture {

  public class StatusChangedEventArgs : EventArgs {
    public DataCaptureContext DataCaptureContext { get; }

    public ContextStatus Status { get; }

    public StatusChangedEventArgs (DataCaptureContext dataCaptureContext, ContextStatus status)
    {
      this.DataCaptureContext = dataCaptureContext;
      Status = status;
    }
  }
}
