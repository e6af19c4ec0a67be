/*
 * The static Version property reads the version from a lazily resolved IDataCaptureVersionStatic.
 * Lazy's default thread-safe mode resolves it only once.
 */
using System;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture.Internals;

namespace Evsanix.DataCapture.Core.Capture {

  public class DataCaptureVersion {
    public static string Version {
      get {
        return Factory.Value.Implementation.GetVersion ();
      }
    }

    /// <summary>
    /// If this resolves to DataCaptureVersionStatic, Version throws until a provider has been
    /// registered.
    /// </summary>
    private static readonly Lazy<PlatformSafeWrapper<IDataCaptureVersionStatic>> Factory =
      new Lazy<PlatformSafeWrapper<IDataCaptureVersionStatic>> (() =>
        new PlatformSafeWrapper<IDataCaptureVersionStatic> (Container.Resolve<IDataCaptureVersionStatic> ()));
  }
}
