using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Spark.UI
{
    /// <summary>
    /// A default single barcode scanning mode for <see cref="SparkScanView" />.
    ///
    /// This mode allows you to select a <see cref="SparkScanScanningBehavior" /> and a
    /// <see cref="SparkScanPreviewBehavior" />.
    /// </summary>
    public class SparkScanScanningModeDefault : ISparkScanScanningMode, IDisposable
    {
        internal const string WithScanPreviewBehaviorRegistrar = "WithScanPreviewBehaviorRegistrar";

        private readonly PlatformSafeWrapper<Internals.ISparkScanScanningModeDefault> native;

        internal Internals.ISparkScanScanningModeDefault Implementation => native.Implementation!;

        /// <summary>
        /// Create a new <see cref="SparkScanScanningModeDefault" />.
        /// </summary>
        public SparkScanScanningModeDefault(SparkScanScanningBehavior scanningBehavior,
            SparkScanPreviewBehavior previewBehavior)
        {
            native =
                new PlatformSafeWrapper<Internals.ISparkScanScanningModeDefault>(
                    Container
                        .Resolve<Internals.ISparkScanScanningModeDefault>(WithScanPreviewBehaviorRegistrar,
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
