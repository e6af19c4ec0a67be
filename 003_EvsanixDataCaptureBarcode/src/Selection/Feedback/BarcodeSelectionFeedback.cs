/*
 * Wraps a feedback implementation resolved from the Container in a PlatformSafeWrapper that
 * records this object as its owner, and forwards the Selection feedback to that implementation.
 * The shared default instance comes from a static registry that is resolved lazily on first use.
 * Dispose disposes the wrapped implementation only when the wrapper holds one.
 */
using Evsanix.DataCapture.Barcode.Selection.Capture;
using Evsanix.DataCapture.Barcode.Selection.Feedback.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Feedback;

namespace Evsanix.DataCapture.Barcode.Selection.Feedback
{
    /// <summary>
    /// Determines the feedback emitted by the barcode selection mode when a barcode is selected.
    /// </summary>
    public class BarcodeSelectionFeedback : IDisposable
    {
        /// <summary>
        /// Gets the static default barcode selection feedback.
        /// </summary>
        public static BarcodeSelectionFeedback DefaultFeedback
        {
            get
            {
                // Each read asks the registry again, so whether the same object comes back every
                // time depends on the provider registered there.
                return StaticRegistry.Value.GetDefaultFeedback();
            }
        }

        /// <summary>
        /// Feedback emitted when a barcode is selected.
        /// </summary>
        public Evsanix.DataCapture.Core.Common.Feedback.Feedback Selection
        {
            get
            {
                return this.Implementation.Selection;
            }
            set
            {
                // Null is rejected before it reaches the implementation, with the property name in
                // the error.
                this.Implementation.Selection = ArgumentValidation.RequireNotNull(value, nameof(Selection));
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            // The HasValue guard means disposal is skipped when the wrapper holds no
            // implementation.
            if (native.HasValue)
            {
                this.native.Implementation.Dispose();
            }
        }
        
        /// <summary>
        /// Built with Lazy's default mode, so the registry is resolved once and on the first
        /// DefaultFeedback read, not when the class loads.
        /// </summary>
        private static readonly Lazy<IBarcodeSelectionFeedbackStatic> StaticRegistry =
            new Lazy<IBarcodeSelectionFeedbackStatic>(Container.Resolve<IBarcodeSelectionFeedbackStatic>);

        internal IBarcodeSelectionFeedback Implementation => this.native.Implementation;

        private readonly PlatformSafeWrapper<IBarcodeSelectionFeedback> native;

        /// <summary>
        /// Each instance made here gets a newly resolved implementation rather than sharing one.
        /// </summary>
        internal BarcodeSelectionFeedback()
        {
            var implementation = Container.Resolve<IBarcodeSelectionFeedback>();
            this.native = new PlatformSafeWrapper<IBarcodeSelectionFeedback>(implementation);
            this.native.SetOwner(this);
        }
                
        internal BarcodeSelectionFeedback(IBarcodeSelectionFeedback implementation)
        {
            // Null is rejected before wrapping, so the wrapper never starts out empty through this
            // path.
            var native = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            this.native = new PlatformSafeWrapper<IBarcodeSelectionFeedback>(native);
            this.native.SetOwner(this);
        }
    }
}
