/*
 * Bundles optional success feedback values, which are an Android color, a brush and a core
 * Feedback, into an implementation resolved from Container. Each of the four constructors picks a
 * registrar that matches how many values it receives, from none up to all three. The properties
 * read those values back from the implementation.
 */
using Evsanix.DataCapture.Barcode.Spark.Feedback.Internal;
using Evsanix.DataCapture.Core.Common.Feedback;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Common.Internals;
using Container = Evsanix.DataCapture.Common.Internals.Container;
using AndroidColor = Android.Graphics.Color;

namespace Evsanix.DataCapture.Barcode.Spark.Feedback
{
    using Feedback = Evsanix.DataCapture.Core.Common.Feedback.Feedback;

    public class SparkScanBarcodeSuccessFeedback : SparkScanBarcodeFeedback, System.IDisposable
    {
        /// <summary>
        /// These names match the ones in the error feedback class, but here they are resolved as
        /// ISparkScanBarcodeSuccessFeedback.
        /// </summary>
        internal const string DefaultRegistrar = "DefaultRegistrar";
        internal const string WithColorRegistrar = "WithColorRegistrar";
        internal const string WithBrushRegistrar = "WithBrushRegistrar";
        internal const string WithFeedbackRegistrar = "WithFeedbackRegistrar";

        private readonly PlatformSafeWrapper<ISparkScanBarcodeSuccessFeedback> native;

        internal ISparkScanBarcodeSuccessFeedback Implementation => native.Implementation;
        public SparkScanBarcodeSuccessFeedback()
        {
            // With no arguments, the DefaultRegistrar registration is resolved without a
            // dictionary, so any color, brush or feedback read back later is supplied by the
            // implementation.
            var impl = Container.Resolve<ISparkScanBarcodeSuccessFeedback>(DefaultRegistrar);
            native = new PlatformSafeWrapper<ISparkScanBarcodeSuccessFeedback>(impl);
            native.SetOwner(this);
        }

        public SparkScanBarcodeSuccessFeedback(AndroidColor visualFeedbackColor)
        {
            var impl = Container.Resolve<ISparkScanBarcodeSuccessFeedback>(WithColorRegistrar, new System.Collections.Generic.Dictionary<string, object>
            {
                { "visualFeedbackColor", visualFeedbackColor }
            });
            native = new PlatformSafeWrapper<ISparkScanBarcodeSuccessFeedback>(impl);
            native.SetOwner(this);
        }

        public SparkScanBarcodeSuccessFeedback(AndroidColor visualFeedbackColor, Brush brush)
        {
            // Each constructor adds one entry to the dictionary: color alone, then color and
            // brush, then all three. These match WithColorRegistrar, WithBrushRegistrar and
            // WithFeedbackRegistrar in turn.
            var impl = Container.Resolve<ISparkScanBarcodeSuccessFeedback>(WithBrushRegistrar, new System.Collections.Generic.Dictionary<string, object>
            {
                { "visualFeedbackColor", visualFeedbackColor},
                { "brush", brush }
            });
            native = new PlatformSafeWrapper<ISparkScanBarcodeSuccessFeedback>(impl);
            native.SetOwner(this);
        }

        /// <summary>
        /// The parameter type is spelled with its global:: path, which names the core Feedback type
        /// no matter what the simple name would bind to inside this namespace.
        /// </summary>
        public SparkScanBarcodeSuccessFeedback(AndroidColor visualFeedbackColor, Brush brush, global::Evsanix.DataCapture.Core.Common.Feedback.Feedback feedback)
        {
            var impl = Container.Resolve<ISparkScanBarcodeSuccessFeedback>(WithFeedbackRegistrar, new System.Collections.Generic.Dictionary<string, object>
            {
                { "visualFeedbackColor", visualFeedbackColor},
                { "brush", brush },
                { "feedback", feedback }
            });
            native = new PlatformSafeWrapper<ISparkScanBarcodeSuccessFeedback>(impl);
            native.SetOwner(this);
        }

        public AndroidColor VisualFeedbackColor => Implementation.VisualFeedbackColor;

        public Brush Brush => Implementation.Brush;

        public global::Evsanix.DataCapture.Core.Common.Feedback.Feedback Feedback => Implementation.Feedback;

        /// <summary>
        /// Disposal runs only when the wrapper reports a value, and the cast needs the
        /// implementation to implement IDisposable or it throws InvalidCastException.
        /// </summary>
        public void Dispose()
        {
            if (native.HasValue)
            {
                ((System.IDisposable)native.Implementation).Dispose();
            }
        }
    }
}
