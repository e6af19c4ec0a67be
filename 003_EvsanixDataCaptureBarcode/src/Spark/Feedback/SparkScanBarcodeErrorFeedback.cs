/*
 * Bundles an error message and a resume-capturing delay, and optionally an Android color, a brush
 * and a core Feedback, into a platform implementation. Each constructor resolves that
 * implementation from Container under its own registrar name and passes its arguments in a
 * dictionary keyed by name. The read-only properties then read each value back from the
 * implementation.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Spark.Feedback.Internal;
using Evsanix.DataCapture.Core.Common.Feedback;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Common.Internals;
using Container = Evsanix.DataCapture.Common.Internals.Container;
using AndroidColor = Android.Graphics.Color;

namespace Evsanix.DataCapture.Barcode.Spark.Feedback
{
    using Feedback = Evsanix.DataCapture.Core.Common.Feedback.Feedback;

    /// <summary>
    /// Derives from the empty SparkScanBarcodeFeedback base, so it can be used wherever that base
    /// type is accepted, and it owns its implementation through the wrapper.
    /// </summary>
    public class SparkScanBarcodeErrorFeedback : SparkScanBarcodeFeedback, IDisposable
    {
        /// <summary>
        /// There is one registrar per constructor, chosen by how many optional values are supplied.
        /// For example, passing a message, a two-second delay and a color resolves with
        /// WithColorRegistrar and a three-entry dictionary.
        /// </summary>
        internal const string DefaultRegistrar = "DefaultRegistrar";
        internal const string WithColorRegistrar = "WithColorRegistrar";
        internal const string WithBrushRegistrar = "WithBrushRegistrar";
        internal const string WithFeedbackRegistrar = "WithFeedbackRegistrar";

        private readonly PlatformSafeWrapper<ISparkScanBarcodeErrorFeedback> native;

        internal ISparkScanBarcodeErrorFeedback Implementation => native.Implementation;

        public SparkScanBarcodeErrorFeedback(string message, TimeSpan resumeCapturingDelay)
        {
            // No argument is checked here; each value goes into the dictionary unchanged and is
            // left to the resolved implementation.
            var impl = Container.Resolve<ISparkScanBarcodeErrorFeedback>(DefaultRegistrar, new Dictionary<string, object>
            {
                { "message", message },
                { "resumeCapturingDelay", resumeCapturingDelay }
            });
            native = new PlatformSafeWrapper<ISparkScanBarcodeErrorFeedback>(impl);
            native.SetOwner(this);
        }

        public SparkScanBarcodeErrorFeedback(string message, TimeSpan resumeCapturingDelay, AndroidColor visualFeedbackColor)
        {
            var impl = Container.Resolve<ISparkScanBarcodeErrorFeedback>(WithColorRegistrar, new Dictionary<string, object>
            {
                { "message", message },
                { "resumeCapturingDelay", resumeCapturingDelay },
                { "visualFeedbackColor", visualFeedbackColor }
            });
            native = new PlatformSafeWrapper<ISparkScanBarcodeErrorFeedback>(impl);
            native.SetOwner(this);
        }

        public SparkScanBarcodeErrorFeedback(string message, TimeSpan resumeCapturingDelay, AndroidColor visualFeedbackColor, Brush brush)
        {
            var impl = Container.Resolve<ISparkScanBarcodeErrorFeedback>(WithBrushRegistrar, new Dictionary<string, object>
            {
                { "message", message },
                { "resumeCapturingDelay", resumeCapturingDelay },
                { "visualFeedbackColor", visualFeedbackColor },
                { "brush", brush }
            });
            native = new PlatformSafeWrapper<ISparkScanBarcodeErrorFeedback>(impl);
            native.SetOwner(this);
        }

        /// <summary>
        /// This is the fullest form: it carries every earlier constructor's entries plus
        /// "feedback", so all five values reach the WithFeedbackRegistrar registration under their
        /// dictionary keys.
        /// </summary>
        public SparkScanBarcodeErrorFeedback(string message, TimeSpan resumeCapturingDelay, AndroidColor visualFeedbackColor, Brush brush, Feedback feedback)
        {
            var impl = Container.Resolve<ISparkScanBarcodeErrorFeedback>(WithFeedbackRegistrar, new Dictionary<string, object>
            {
                { "message", message },
                { "resumeCapturingDelay", resumeCapturingDelay },
                { "visualFeedbackColor", visualFeedbackColor },
                { "brush", brush },
                { "feedback", feedback }
            });
            native = new PlatformSafeWrapper<ISparkScanBarcodeErrorFeedback>(impl);
            native.SetOwner(this);
        }

        public string Message => this.Implementation.Message;

        public TimeSpan ResumeCapturingDelay => this.Implementation.ResumeCapturingDelay;

        public AndroidColor VisualFeedbackColor => this.Implementation.VisualFeedbackColor;

        public Brush Brush => this.Implementation.Brush;

        /// <summary>
        /// Feedback here names the core type through the alias at the top of the namespace block;
        /// without that alias, the name would bind to the enclosing Spark.Feedback namespace.
        /// </summary>
        public Feedback Feedback => this.Implementation.Feedback;

        public void Dispose()
        {
            if (native.HasValue)
            {
                ((IDisposable)native.Implementation).Dispose();
            }
        }
    }
}
