/*
 * Registries behind the static members of DataCaptureContext and DataCaptureVersion.
 */
using System;
using Evsanix.DataCapture.Core.License;

namespace Evsanix.DataCapture.Core.Capture.Internals
{
    /// <summary>
    /// Each Register method takes a delegate shaped like one call here: RegisterInitializer's
    /// Action&lt;string&gt; fits Initialize(licenseKey), and RegisterSettingsInitializer's
    /// four-argument Action fits the longer Initialize. The two providers fit
    /// GetOpenSourceLicenseInfo and GetDeviceId.
    /// </summary>
    internal interface IDataCaptureContextStatic
    {
        void Initialize(string licenseKey);

        void Initialize(string licenseKey, string externalId, string deviceName, DataCaptureContextSettings settings);

        OpenSourceSoftwareLicenseInfo GetOpenSourceLicenseInfo();

        string GetDeviceId();

        void RegisterOpenSourceLicenseInfoProvider(Func<OpenSourceSoftwareLicenseInfo> provider);

        void RegisterInitializer(Action<string> initFunc);

        void RegisterSettingsInitializer(Action<string, string, string, DataCaptureContextSettings> initFunc);

        void RegisterDeviceIdProvider(Func<string> provider);
    }

    /// <summary>
    /// The Func&lt;string&gt; given to RegisterVersionProvider has the same shape as GetVersion, a
    /// call returning a string.
    /// </summary>
    internal interface IDataCaptureVersionStatic
    {
        void RegisterVersionProvider(Func<string> provider);

        string GetVersion();
    }
}
