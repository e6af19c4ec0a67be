/*
 * Holds a delegate that produces the default find feedback. A provider must be registered before
 * GetDefaultFeedback is called, or that call throws InvalidOperationException.
 */
using System;

using Evsanix.DataCapture.Barcode.Find.Feedback;

namespace Evsanix.DataCapture.Barcode.Find.Feedback.Internals
{
    // ReSharper disable once ClassNeverInstantiated.Global
    // Instantiated at runtime by reflection.
    internal class BarcodeFindFeedbackStatic : IBarcodeFindFeedbackStatic
    {
        private Func<BarcodeFindFeedback> defaultFeedbackProvider;

        public BarcodeFindFeedback GetDefaultFeedback()
        {
            if (defaultFeedbackProvider == null)
            {
                throw new InvalidOperationException("DefaultFeedback provider not registered");
            }
            // The provider runs on every call, so whether a new instance comes back each time
            // depends on the provider.
            return defaultFeedbackProvider();
        }

        /// <summary>
        /// A later registration replaces the earlier one, and registering null makes later gets
        /// throw.
        /// </summary>
        public void RegisterDefaultFeedbackProvider(Func<BarcodeFindFeedback> provider)
            => defaultFeedbackProvider = provider;
    }
}
