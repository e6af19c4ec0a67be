/*
 * Holds a single provider that GetDefaultFeedback invokes on every call. Until
 * RegisterDefaultFeedbackProvider has run, it throws InvalidOperationException.
 */
using Evsanix.DataCapture.Barcode.Ar.Feedback;
using Evsanix.DataCapture.Barcode.Ar.Feedback.Internals;

namespace Evsanix.DataCapture.Barcode.Ar.Feedback.Internals
{
	internal class BarcodeArFeedbackStatic : IBarcodeArFeedbackStatic
	{
		Func<BarcodeArFeedback>? defaultFeedbackProvider;

		public void RegisterDefaultFeedbackProvider(Func<BarcodeArFeedback> provider) {
			// A later registration replaces the earlier provider.
			this.defaultFeedbackProvider = provider;
		}

		public BarcodeArFeedback GetDefaultFeedback() {
			if (defaultFeedbackProvider == null) {
				throw new InvalidOperationException("DefaultFeedback provider not registered");
			}
			// Runs the provider again on each call rather than caching its result.
			return defaultFeedbackProvider();
		}
	}
}
