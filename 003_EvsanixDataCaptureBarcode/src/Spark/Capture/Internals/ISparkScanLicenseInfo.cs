/*
 * Exposes the symbologies that the license info reports as licensed.
 */
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Spark.Capture.Internals;

internal interface ISparkScanLicenseInfo : IOwnedBy<SparkScanLicenseInfo>
{
    ICollection<Symbology> LicensedSymbologies { get; }
}
