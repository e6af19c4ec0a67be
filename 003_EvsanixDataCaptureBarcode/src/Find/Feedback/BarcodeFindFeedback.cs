using System;

using Evsanix.DataCapture.Barcode.Find.Feedback.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Feedback;

namespace Evsanix.DataCapture.Barcode.Find.Feedback
{
    /// <summary>
    /// Describes how user will be notified when matching barcodes are found.
    /// </summary>
    public class BarcodeFindFeedback : IDisposable
    {
        readonly PlatformSafeWrapper<IBarcodeFindFeedback> native;

        // ReSharper disable UnusedMember.Local
        private static readonly Lazy<IBarcodeFindFeedbackStatic> StaticRegistry =
            new Lazy<IBarcodeFindFeedbackStatic>(Container.Resolve<IBarcodeFindFeedbackStatic>);
        // ReSharper restore UnusedMember.Local

        internal IBarcodeFindFeedback Implementation { get => native.Implementation; }

        internal BarcodeFindFeedback(IBarcodeFindFeedback implementation)
        {
            var wrapped = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            native = new PlatformSafeWrapper<IBarcodeFindFeedback>(wrapped);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeFindFeedback"/> class.
        /// </summary>
        public BarcodeFindFeedback()
        {
            var wrapped = Container.Resolve<IBarcodeFindFeedback>();
            native = new PlatformSafeWrapper<IBarcodeFindFeedback>(wrapped);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// The default feedback to use.
        /// 
        /// If <see cref="BarcodeFindFeedback.Found"/> and <see cref="BarcodeFindFeedback.ItemListUpdated"/> are both <c>null</c> on the
        /// <see cref="BarcodeFindFeedback"/> class, it will use this property to play feedback upon scanning.
        /// </summary>
        public static BarcodeFindFeedback DefaultFeedback
        {
            get => StaticRegistry.Value.GetDefaultFeedback();
        }

        /// <summary>
        /// Gets or sets the feedback to emit when one of the originally scanned codes becomes visible.
        ///
        /// If both <see cref="BarcodeFindFeedback.Found"/> and <see cref="BarcodeFindFeedback.ItemListUpdated"/> are <c>null</c>, by default, <see cref="BarcodeFindFeedback.Found"/>
        /// will have the <see cref="DefaultFeedback"/> value.
        /// </summary>
        public Evsanix.DataCapture.Core.Common.Feedback.Feedback Found
        {
            get => Implementation.Found;
            set => Implementation.Found = ArgumentValidation.RequireNotNull(value, nameof(Found));
        }

        /// <summary>
        /// Gets or sets the feedback to emit when the item list is updated to include more barcodes.
        /// 
        /// If both <see cref="BarcodeFindFeedback.Found"/> and <see cref="BarcodeFindFeedback.ItemListUpdated"/> are <c>null</c>, by default, <see cref="BarcodeFindFeedback.Found"/>
        /// will have the <see cref="DefaultFeedback"/> value.
        /// </summary>
        public Evsanix.DataCapture.Core.Common.Feedback.Feedback ItemListUpdated
        {
            get => Implementation.ItemListUpdated;
            set => Implementation.ItemListUpdated = ArgumentValidation.RequireNotNull(value, nameof(ItemListUpdated));
        }

        public void Dispose()
        {
            if (native.HasValue)
            {
                Implementation.Dispose();
            }
        }
    }
}
