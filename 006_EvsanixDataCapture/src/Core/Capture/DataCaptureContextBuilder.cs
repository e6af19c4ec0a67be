/*
 * A fluent builder resolves a builder implementation from the container with the licence key. Each
 * setter checks its argument, forwards it and returns this so calls can be chained. Build hands
 * the same implementation to DataCaptureContext, which calls its Build.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture.Internals;

namespace Evsanix.DataCapture.Core.Capture {

  public class DataCaptureContextBuilder : IDisposable {
    private readonly PlatformSafeWrapper<IDataCaptureContextBuilder> native;

    private IDataCaptureContextBuilder Implementation {
      get {
        return native.Implementation;
      }
    }

    internal DataCaptureContextBuilder (string licenseKey)
    {
      // The key is passed under the argument name "licenseKey", so the registration needs a
      // constructor parameter with that name.
      IDataCaptureContextBuilder implementation = Container.Resolve<IDataCaptureContextBuilder> (new Dictionary<string, object> {
        { "licenseKey", ArgumentValidation.RequireNotNull (licenseKey) }
      });
      native = new PlatformSafeWrapper<IDataCaptureContextBuilder> (implementation);
      native.Implementation.SetOwner (this);
    }

    public DataCaptureContextBuilder DeviceName (string deviceName)
    {
      Implementation.DeviceName (ArgumentValidation.RequireNotNull (deviceName));
      return this;
    }

    public DataCaptureContextBuilder ExternalId (string externalId)
    {
      Implementation.ExternalId (ArgumentValidation.RequireNotNull (externalId));
      return this;
    }

    public DataCaptureContextBuilder Settings (DataCaptureContextSettings settings)
    {
      Implementation.Settings (ArgumentValidation.RequireNotNull (settings));
      return this;
    }

    public DataCaptureContext Build ()
    {
      // Every call passes the same builder implementation, so later Build calls use all the values
      // set so far.
      return new DataCaptureContext (Implementation);
    }

    public void Dispose ()
    {
      Implementation.Dispose ();
    }
  }
}
