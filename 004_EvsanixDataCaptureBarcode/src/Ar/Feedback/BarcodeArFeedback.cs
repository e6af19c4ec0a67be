/*
 * Public scan and tap feedback object that forwards everything to an IBarcodeArFeedback chosen
 * from the container by registration name. The static constructor registers two builders: one
 * wraps the native default feedback and the other creates a fresh native object. The parameterless
 * constructor resolves the fresh one, while DefaultFeedback lazily resolves the default one once.
 * Every construction path sets the implementation's Owner back to this wrapper.
 */
using System;
using System.ComponentModel;

using Evsanix.DataCapture.Barcode.Ar.Feedback.Internals;
using Evsanix.DataCapture.Barcode.Ar.Feedback.Platform.Android;
using Evsanix.DataCapture.Core.Common.Feedback;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Ar.Feedback
{
    public class BarcodeArFeedback : IDisposable
    {
        private const string DefaultRegistrarName = nameof(DefaultRegistrarName);
        private const string CtorRegistrarName = nameof(CtorRegistrarName);

        /// <summary>
        /// These registrations run before any constructor or DefaultFeedback can resolve the names
        /// they define.
        /// </summary>
        static BarcodeArFeedback()
        {
            // PublicationOnly means concurrent first reads may each build an instance, but only
            // one is published and every caller gets that same one.
            defaultInstance = new Lazy<BarcodeArFeedback>(CreateDefaultInstance,
                System.Threading.LazyThreadSafetyMode.PublicationOnly);

            Container.Register<IBarcodeArFeedback>(DefaultRegistrarName, () => BarcodeArFeedbackProxy.DefaultFeedbackProxy);
            Container.Register<IBarcodeArFeedback>(CtorRegistrarName, () => new BarcodeArFeedbackProxy());
        }

        internal IBarcodeArFeedback Implementation { get; }

        internal BarcodeArFeedback(string registrarName)
        {
            Implementation = Container.Resolve<IBarcodeArFeedback>(registrarName);
            // The back-link lets the implementation reach the public wrapper that owns it.
            Implementation.Owner = this;
        }


        internal BarcodeArFeedback(IBarcodeArFeedback implementation)
        {
            Implementation = implementation.RequireNotNull(nameof(implementation));
            Implementation.Owner = this;
        }

        public BarcodeArFeedback() : this(CtorRegistrarName) { }

        private static readonly Lazy<BarcodeArFeedback> defaultInstance;

        public static BarcodeArFeedback DefaultFeedback => defaultInstance.Value;

        public Core.Common.Feedback.Feedback Scanned
        {
            get => Implementation.Scanned;
            // A null feedback is rejected here before it reaches the implementation.
            set => Implementation.Scanned = value.RequireNotNull(nameof(Core.Common.Feedback.Feedback));
        }

        public Core.Common.Feedback.Feedback Tapped
        {
            get => Implementation.Tapped;
            set => Implementation.Tapped = value.RequireNotNull(nameof(Core.Common.Feedback.Feedback));
        }

        private static BarcodeArFeedback CreateDefaultInstance()
        {
            return new BarcodeArFeedback(DefaultRegistrarName);
        }

        /// <summary>
        /// DefaultFeedback always returns one shared instance, so disposing it forwards to the
        /// implementation that every caller of DefaultFeedback shares.
        /// </summary>
        public void Dispose() => Implementation.Dispose();
    }
}
