/*
 * Wraps a feedback implementation for augmented-reality capture. Code inside the library can wrap
 * an existing implementation, and application code gets a fresh one resolved from Container. In
 * both cases this object is registered as owner. The Scanned and Tapped setters reject null and
 * report the parameter as "Feedback". DefaultFeedback is read from a lazily resolved static
 * registry each time.
 */
using Evsanix.DataCapture.Barcode.Ar.Feedback.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Feedback;

namespace Evsanix.DataCapture.Barcode.Ar.Feedback
{
	public class BarcodeArFeedback: IDisposable
	{
		private static readonly Lazy<IBarcodeArFeedbackStatic> StaticRegistry = new(Container.Resolve<IBarcodeArFeedbackStatic>);

		private readonly PlatformSafeWrapper<IBarcodeArFeedback> native;

		internal IBarcodeArFeedback Implementation => native.Implementation;

		/// <summary>
		/// Internal path that adopts an already created implementation and throws if it is null.
		/// </summary>
		internal BarcodeArFeedback(IBarcodeArFeedback implementation) {
			native = new PlatformSafeWrapper<IBarcodeArFeedback>(ArgumentValidation.RequireNotNull(implementation, nameof(implementation)));
	        native.Implementation.SetOwner(this);
		}

		public BarcodeArFeedback() {
			var implementation = Container.Resolve<IBarcodeArFeedback>();
			native = new PlatformSafeWrapper<IBarcodeArFeedback>(implementation);
	        native.Implementation.SetOwner(this);
		}

		/// <summary>
		/// Asks the registry on every read, so whether the same instance comes back is up to the
		/// registry.
		/// </summary>
		public static BarcodeArFeedback DefaultFeedback  { get => StaticRegistry.Value.GetDefaultFeedback(); }

		public Core.Common.Feedback.Feedback Scanned {
			get => native.Implementation.Scanned;
			// Throws on null with the name "Feedback" instead of "value".
			set => native.Implementation.Scanned = ArgumentValidation.RequireNotNull(value, "Feedback");
		}

		public Core.Common.Feedback.Feedback Tapped {
			get => native.Implementation.Tapped;
			set => native.Implementation.Tapped = ArgumentValidation.RequireNotNull(value, "Feedback");
		}

		public void Dispose() {
			Implementation.Dispose();
		}
	}
}
