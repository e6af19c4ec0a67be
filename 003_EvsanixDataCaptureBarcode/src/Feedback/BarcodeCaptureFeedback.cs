using System;

using Evsanix.DataCapture.Barcode.Feedback.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Feedback;

namespace Evsanix.DataCapture.Barcode.Feedback
{
    /// <summary>
    /// Describes how user will be notified when barcodes are scanned.
    /// </summary>
    public class BarcodeCaptureFeedback : IDisposable
    {
        readonly PlatformSafeWrapper<IBarcodeCaptureFeedback> native;

        // ReSharper disable UnusedMember.Local
        private static readonly Lazy<IBarcodeCaptureFeedbackStatic> StaticRegistry =
            new Lazy<IBarcodeCaptureFeedbackStatic>(Container.Resolve<IBarcodeCaptureFeedbackStatic>);
        // ReSharper restore UnusedMember.Local

        internal IBarcodeCaptureFeedback Implementation => native.Implementation;

        private BarcodeCaptureFeedback()
        {
            var wrapped = Container.Resolve<IBarcodeCaptureFeedback>();
            native = new PlatformSafeWrapper<IBarcodeCaptureFeedback>(wrapped);
            native.Implementation.SetOwner(this);
        }

        internal BarcodeCaptureFeedback(IBarcodeCaptureFeedback implementation)
        {
            var wrapped = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            native = new PlatformSafeWrapper<IBarcodeCaptureFeedback>(wrapped);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// The default feedback to emit when a barcode is scanned.
        /// 
        /// If both <see cref="BarcodeCaptureFeedback.Success"/> is <c>null</c> on the <see cref="BarcodeCaptureFeedback"/> class, it will use this property to play feedback upon scanning.
        /// </summary>
        public static BarcodeCaptureFeedback DefaultFeedback
        {
            get => StaticRegistry.Value.GetDefaultFeedback();
        }

        /// <summary>
        /// Gets or sets the feedback to emit when a barcode is scanned.
        /// 
        /// If both <see cref="BarcodeCaptureFeedback.Success"/> is <c>null</c>, by default, <see cref="BarcodeCaptureFeedback.Success"/>
        /// will have the <see cref="Feedback.BarcodeCaptureFeedback.DefaultFeedback"/> value.
        /// </summary>
        public Evsanix.DataCapture.Core.Common.Feedback.Feedback Success
        {
            get => Implementation.Success;
            set => Implementation.Success = ArgumentValidation.RequireNotNull(value, nameof(Success));
        }

        public void Dispose()
        {
            Implementation.Dispose();
        }
    }
}
