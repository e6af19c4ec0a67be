/*
 * Reports whether the process runs on Android, using the runtime's OS platform check.
 */
using System.Runtime.InteropServices;

namespace Evsanix.DataCapture.Common.Internals
{
    public class PlatformChecker : IPlatformChecker
    {
        public bool IsSupported
        {
            get
            {
                return RuntimeInformation.IsOSPlatform(OSPlatform.Create("ANDROID"));
            }
        }
    }
}
