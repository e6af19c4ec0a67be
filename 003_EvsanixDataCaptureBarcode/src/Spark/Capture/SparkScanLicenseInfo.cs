/*
 * Wraps a license-info implementation that internal code hands in, and forwards the licensed
 * symbology collection from it. Disposal releases the implementation when the wrapper holds one.
 */
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Spark.Capture.Internals;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;
using Container = Evsanix.DataCapture.Common.Internals.Container;

namespace Evsanix.DataCapture.Barcode.Spark.Capture
{
    public class SparkScanLicenseInfo : System.IDisposable
    {
        private readonly PlatformSafeWrapper<ISparkScanLicenseInfo> native;

        private ISparkScanLicenseInfo Implementation => native.Implementation;

        internal SparkScanLicenseInfo(ISparkScanLicenseInfo implementation)
        {
            // The value returned by RequireNotNull is what gets wrapped, so the check and the wrap
            // happen in one step.
            native = new PlatformSafeWrapper<ISparkScanLicenseInfo>(ArgumentValidation.RequireNotNull(implementation));
            native.SetOwner(this);
        }

        public ICollection<Symbology> LicensedSymbologies => Implementation.LicensedSymbologies;

        public void Dispose()
        {
            if (native.HasValue)
            {
                ((System.IDisposable)native.Implementation).Dispose();
            }
        }
    }
}
