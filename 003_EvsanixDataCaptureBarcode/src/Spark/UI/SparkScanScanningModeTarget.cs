using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Spark.UI
{
    /// <summary>
    /// A single barcode scanning mode that highlights a certain barcode for <see cref="SparkScanView" />.
    ///
    /// This mode instructs the user to move the camera so a target barcode is within the central field of view.
    ///
    /// This mode allows you to select a scanning behavior and a preview behavior.
    /// </summary>
    public class SparkScanScanningModeTarget : ISparkScanScanningMode, IDisposable
    {
        internal const string WithScanPreviewBehaviorRegistrar = "WithScanPreviewBehaviorRegistrar";

        private readonly PlatformSafeWrapper<Internals.ISparkScanScanningModeTarget> native;

        internal Internals.ISparkScanScanningModeTarget Implementation => native.Implementation!;

        /// <summary>
        /// Create a new <see cref="SparkScanScanningModeTarget" />.
        /// </summary>
        public SparkScanScanningModeTarget(SparkScanScanningBehavior scanningBehavior,
            SparkScanPreviewBehavior previewBehavior)
        {
            native =
                new PlatformSafeWrapper<Internals.ISparkScanScanningModeTarget>(
                    Container
                        .Resolve<Internals.ISparkScanScanningModeTarget>(WithScanPreviewBehaviorRegistrar,
                            new Dictionary<string, object?>
                            {
                                { "scanningBehavior", scanningBehavior }, { "previewBehavior", previewBehavior }
                            }));

            native.SetOwner(this);
        }

        /// <summary>
        /// The scanning behavior of the continuous single barcode scanning session.
        /// </summary>
        public SparkScanScanningBehavior ScanningBehavior => Implementation.ScanningBehavior;

        /// <summary>
        /// The preview behavior of the single continuous barcode scanning session.
        /// </summary>
        public SparkScanPreviewBehavior PreviewBehavior => Implementation.PreviewBehavior;

        public void Dispose()
        {
            if (native.HasValue)
            {
                Implementation.Dispose();
            }
        }
    }
}
