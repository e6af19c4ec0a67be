/*
 * Licence data of a context and of the open-source components; a context whose key was refused
 * has no LicenseInfo.
 */
namespace Evsanix.DataCapture.Core.License
{
    public sealed class LicenseInfo
    {
    }

    public sealed class OpenSourceSoftwareLicenseInfo
    {
        public OpenSourceSoftwareLicenseInfo(string licenseText)
        {
            LicenseText = licenseText;
        }

        public string LicenseText { get; }
    }
}
