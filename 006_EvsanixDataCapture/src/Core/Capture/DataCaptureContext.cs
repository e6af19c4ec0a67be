/*
 * A public context object forwards every call to a platform implementation of IDataCaptureContext,
 * which it gets from the container by a registration name or from a builder. Each constructor puts
 * that implementation in a PlatformSafeWrapper and then hands it this object through SetOwner.
 * Instance methods, properties and event accessors all pass straight through to Implementation, so
 * modes, listeners, the frame source and event handlers are all stored on the implementation side.
 * Static members use a lazily resolved IDataCaptureContextStatic registry for initialisation, the
 * device id and open-source licence info.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture.Internals;
using Evsanix.DataCapture.Core.License;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Core.Capture {

  public class DataCaptureContext : IDisposable {
    /// <summary>
    /// Registration names the container uses to choose between the parameterless shared
    /// implementation and the one built with a licence key.
    /// </summary>
    internal const string SharedContextName = "SharedContextName";
    internal const string LicenseKeyContextName = "LicenseKeyContextName";

    private readonly PlatformSafeWrapper<IDataCaptureContext> native;

    internal IDataCaptureContext Implementation {
      get {
        return native.Implementation;
      }
    }

    /// <summary>
    /// Only SharedContextInstance calls this, so there is one shared context per process as long as
    /// the Lazy keeps its value.
    /// </summary>
    private DataCaptureContext ()
    {
      IDataCaptureContext implementation = Container.Resolve<IDataCaptureContext> (SharedContextName);
      native = new PlatformSafeWrapper<IDataCaptureContext> (implementation);
      native.Implementation.SetOwner (this);
    }

    internal DataCaptureContext (string licenseKey)
    {
      // The key is passed under the argument name "licenseKey", so the registration must take a
      // constructor parameter with that name. It goes through ArgumentValidation.RequireNotNull
      // before the container is asked.
      IDataCaptureContext implementation = Container.Resolve<IDataCaptureContext> (LicenseKeyContextName, new Dictionary<string, object> {
        { "licenseKey", ArgumentValidation.RequireNotNull (licenseKey) }
      });
      native = new PlatformSafeWrapper<IDataCaptureContext> (implementation);
      native.Implementation.SetOwner (this);
    }

    internal DataCaptureContext (IDataCaptureContextBuilder builder)
    {
      // DataCaptureContextBuilder.Build uses this path, so the builder implementation decides the
      // licence, device name, external id and settings.
      IDataCaptureContext implementation = builder.Build ();
      native = new PlatformSafeWrapper<IDataCaptureContext> (implementation);
      native.Implementation.SetOwner (this);
    }

    /// <summary>
    /// Created on first access. ExecutionAndPublication lets only one thread build the context, and
    /// every caller gets that one.
    /// </summary>
    public static DataCaptureContext SharedInstance {
      get {
        return SharedContextInstance.Value;
      }
    }

    /// <summary>
    /// Throws InvalidOperationException when the registry is DataCaptureContextStatic and no
    /// initializer has been registered yet.
    /// </summary>
    public static void Initialize (string licenseKey)
    {
      StaticRegistry.Value.Initialize (licenseKey);
    }

    public static void Initialize (string licenseKey, string deviceName, string externalId, DataCaptureContextSettings settings)
    {
      // The registry takes externalId before deviceName, so the two are swapped here on purpose to
      // match it.
      StaticRegistry.Value.Initialize (licenseKey, externalId, deviceName, settings);
    }

    /// <summary>
    /// Each call returns a new, separate context, unlike SharedInstance.
    /// </summary>
    public static DataCaptureContext ForLicenseKey (string licenseKey)
    {
      return new DataCaptureContext (licenseKey);
    }

    public static DataCaptureContextBuilder Builder (string licenseKey)
    {
      return new DataCaptureContextBuilder (licenseKey);
    }

    public static string DeviceId {
      get {
        return StaticRegistry.Value.GetDeviceId ();
      }
    }

    public static OpenSourceSoftwareLicenseInfo OpenSourceSoftwareLicenseInfo {
      get {
        return StaticRegistry.Value.GetOpenSourceLicenseInfo ();
      }
    }

    public Task SetFrameSourceAsync (IFrameSource frameSource)
    {
      return Implementation.SetFrameSourceAsync (frameSource);
    }

    public IFrameSource FrameSource {
      get {
        return Implementation.FrameSource;
      }
    }

    public void AddListener (IDataCaptureContextListener listener)
    {
      Implementation.AddListener (ArgumentValidation.RequireNotNull (listener));
    }

    public void RemoveListener (IDataCaptureContextListener listener)
    {
      Implementation.RemoveListener (ArgumentValidation.RequireNotNull (listener));
    }

    /// <summary>
    /// Unlike AddListener, frame listeners skip the null check and go to the implementation as they
    /// are.
    /// </summary>
    public void AddFrameListener (IDataCaptureContextFrameListener listener)
    {
      Implementation.AddFrameListener (listener);
    }

    public void RemoveFrameListener (IDataCaptureContextFrameListener listener)
    {
      Implementation.RemoveFrameListener (listener);
    }

    public void AddMode (IDataCaptureMode mode)
    {
      Implementation.AddMode (ArgumentValidation.RequireNotNull (mode));
    }

    public void RemoveMode (IDataCaptureMode mode)
    {
      Implementation.RemoveMode (ArgumentValidation.RequireNotNull (mode));
    }

    public void SetMode (IDataCaptureMode mode)
    {
      Implementation.SetMode (ArgumentValidation.RequireNotNull (mode));
    }

    public void RemoveCurrentMode ()
    {
      Implementation.RemoveCurrentMode ();
    }

    public void RemoveAllModes ()
    {
      Implementation.RemoveAllModes ();
    }

    public LicenseInfo LicenseInfo {
      get {
        return Implementation.LicenseInfo;
      }
    }

    /// <summary>
    /// Release and Dispose call different implementation methods, so calling one does not call the
    /// other.
    /// </summary>
    public void Release ()
    {
      Implementation.Release ();
    }

    public void ApplySettings (DataCaptureContextSettings settings)
    {
      Implementation.ApplySettings (ArgumentValidation.RequireNotNull (settings));
    }

    /// <summary>
    /// The facade keeps no handlers itself, so removing a handler only works on the same
    /// implementation it was added to.
    /// </summary>
    public event EventHandler<FrameProcessingEventArgs> FrameProcessingFinished {
      add {
        Implementation.FrameProcessingFinished += value;
      }
      remove {
        Implementation.FrameProcessingFinished -= value;
      }
    }

    public event EventHandler<FrameProcessingEventArgs> FrameProcessingStarted {
      add {
        Implementation.FrameProcessingStarted += value;
      }
      remove {
        Implementation.FrameProcessingStarted -= value;
      }
    }

    public event EventHandler<FrameSourceChangedEventArgs> FrameSourceChanged {
      add {
        Implementation.FrameSourceChanged += value;
      }
      remove {
        Implementation.FrameSourceChanged -= value;
      }
    }

    public event EventHandler<ModeChangedEventArgs> ModeAdded {
      add {
        Implementation.ModeAdded += value;
      }
      remove {
        Implementation.ModeAdded -= value;
      }
    }

    public event EventHandler<ModeChangedEventArgs> ModeRemoved {
      add {
        Implementation.ModeRemoved += value;
      }
      remove {
        Implementation.ModeRemoved -= value;
      }
    }

    public event EventHandler<StatusChangedEventArgs> StatusChanged {
      add {
        Implementation.StatusChanged += value;
      }
      remove {
        Implementation.StatusChanged -= value;
      }
    }

    public void Dispose ()
    {
      Implementation.Dispose ();
    }

    /// <summary>
    /// Resolved on first use of a static member, so the container must already hold an
    /// IDataCaptureContextStatic registration.
    /// </summary>
    private static readonly Lazy<IDataCaptureContextStatic> StaticRegistry =
      new Lazy<IDataCaptureContextStatic> (Container.Resolve<IDataCaptureContextStatic>, LazyThreadSafetyMode.PublicationOnly);

    private static readonly Lazy<DataCaptureContext> SharedContextInstance =
      new Lazy<DataCaptureContext> (() => new DataCaptureContext (), LazyThreadSafetyMode.ExecutionAndPublication);
  }
}
