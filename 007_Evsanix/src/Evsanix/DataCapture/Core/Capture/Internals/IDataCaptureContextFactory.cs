/*
 * Initializes data capture from a licence key, optionally with an external id, device name and
 * settings, and reports licence and device details.
 */
using Evsanix.DataCapture.Core.License;

namespace Evsanix.DataCapture.Core.Capture.Internals
{
    internal interface IDataCaptureContextFactory
    {
        void Initialize(string licenseKey);

        void Initialize(string licenseKey, string externalId, string deviceName, DataCaptureContextSettings settings);

        OpenSourceSoftwareLicenseInfo GetOpenSourceLicenseInfo();

        string GetDeviceId();
    }
}
