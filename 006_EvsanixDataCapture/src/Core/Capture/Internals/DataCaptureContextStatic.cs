/*
 * A registry of delegates, filled by the Register methods and called by DataCaptureContext's
 * static members. Each Register call replaces the earlier delegate, and passing null removes it
 * again. Each getter or initializer throws InvalidOperationException while its delegate is null,
 * so registration must happen before DataCaptureContext.Initialize, DeviceId or
 * OpenSourceSoftwareLicenseInfo is used. The fields are read and written without locking.
 */
using System;
using Evsanix.DataCapture.Core.License;

namespace Evsanix.DataCapture.Core.Capture.Internals {

  internal class DataCaptureContextStatic : IDataCaptureContextStatic {
    private Action<string> initializer;
    /// <summary>
    /// Receives licenseKey, externalId, deviceName and settings, in that order.
    /// </summary>
    private Action<string, string, string, DataCaptureContextSettings> settingsInitializer;
    private Func<OpenSourceSoftwareLicenseInfo> openSourceLicenseInfoProvider;
    private Func<string> deviceIdProvider;

    public void Initialize (string licenseKey)
    {
      if (initializer == null) {
        throw new InvalidOperationException ("DataCaptureContext initializer not registered");
      }
      initializer (licenseKey);
    }

    /// <summary>
    /// The order is externalId before deviceName, matching the settingsInitializer delegate.
    /// DataCaptureContext swaps its own arguments to match.
    /// </summary>
    public void Initialize (string licenseKey, string externalId, string deviceName, DataCaptureContextSettings settings)
    {
      if (settingsInitializer == null) {
        throw new InvalidOperationException ("DataCaptureContext initializer not registered");
      }
      settingsInitializer (licenseKey, externalId, deviceName, settings);
    }

    public OpenSourceSoftwareLicenseInfo GetOpenSourceLicenseInfo ()
    {
      if (openSourceLicenseInfoProvider == null) {
        throw new InvalidOperationException ("OpenSourceSoftwareLicenseInfo provider not registered");
      }
      return openSourceLicenseInfoProvider ();
    }

    public string GetDeviceId ()
    {
      if (deviceIdProvider == null) {
        throw new InvalidOperationException ("DeviceId provider not registered");
      }
      return deviceIdProvider ();
    }

    /// <summary>
    /// Replaces any earlier provider. Passing null makes GetOpenSourceLicenseInfo throw again.
    /// </summary>
    public void RegisterOpenSourceLicenseInfoProvider (Func<OpenSourceSoftwareLicenseInfo> provider)
    {
      openSourceLicenseInfoProvider = provider;
    }

    public void RegisterInitializer (Action<string> initFunc)
    {
      initializer = initFunc;
    }

    public void RegisterSettingsInitializer (Action<string, string, string, DataCaptureContextSettings> initFunc)
    {
      settingsInitializer = initFunc;
    }

    public void RegisterDeviceIdProvider (Func<string> provider)
    {
      deviceIdProvider = provider;
    }
  }
}
