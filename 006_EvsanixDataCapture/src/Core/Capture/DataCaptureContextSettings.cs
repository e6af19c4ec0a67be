/*
 * A property bag resolved from the container, which the context's ApplySettings, Initialize and
 * the builder's Settings accept. Names go through RequireNotNull before they are forwarded, while
 * values pass through unchanged.
 */
using System;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture.Internals;

namespace Evsanix.DataCapture.Core.Capture {

  public class DataCaptureContextSettings : IDisposable {
    private readonly PlatformSafeWrapper<IDataCaptureContextSettings> native;

    internal IDataCaptureContextSettings Implementation {
      get {
        return native.Implementation;
      }
    }

    public DataCaptureContextSettings ()
    {
      IDataCaptureContextSettings implementation = Container.Resolve<IDataCaptureContextSettings> ();
      native = new PlatformSafeWrapper<IDataCaptureContextSettings> (implementation);
      native.Implementation.SetOwner (this);
    }

    public object GetProperty (string name)
    {
      return Implementation.GetProperty (ArgumentValidation.RequireNotNull (name));
    }

    public void SetProperty (string name, object value)
    {
      // Only the name is checked. The value, null included, goes to the implementation as it is.
      Implementation.SetProperty (ArgumentValidation.RequireNotNull (name), value);
    }

    public T GetProperty<T> (string name)
    {
      return Implementation.GetProperty<T> (ArgumentValidation.RequireNotNull (name));
    }

    /// <summary>
    /// Lets the caller test for a property without using an exception for the missing or wrongly
    /// typed case, as far as the implementation supports that.
    /// </summary>
    public bool TryGetProperty<T> (string name, out T result)
    {
      return Implementation.TryGetProperty<T> (ArgumentValidation.RequireNotNull (name), out result);
    }

    public void Dispose ()
    {
      Implementation.Dispose ();
    }
  }
}
