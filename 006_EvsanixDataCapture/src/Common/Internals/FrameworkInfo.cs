/*
 * Reports a fixed framework name and the running .NET runtime version string.
 */
using System;

namespace Evsanix.DataCapture.Common.Internals
{
    static class FrameworkInfo
    {
        public static string Name => ".net";

        public static string Version => Environment.Version.ToString();
    }
}
