/*
 * Backs the shared responsive-annotation threshold with two callbacks. Reads call the registered
 * provider, and writes notify the registered change handler.
 */
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Internals;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Internals
{
	internal class BarcodeArResponsiveAnnotationStatic : IBarcodeArResponsiveAnnotationStatic
	{
		Func<float>? thresholdProvider;
		Action<float>? thresholdChanged;

		/// <summary>
		/// A later registration replaces the earlier provider.
		/// </summary>
		public void RegisterThresholdProvider(Func<float> provider) {
			thresholdProvider = provider;
		}

		public void RegisterThresholdChanged(Action<float> changed) {
			thresholdChanged = changed;
		}

		public float Threshold {
			// Throws InvalidOperationException if no provider is registered; otherwise it calls
			// the provider on every read.
			get => (thresholdProvider ?? throw new InvalidOperationException("Threshold provider not registered")).Invoke();
		    // The null-conditional call makes a write before registration a silent no-op.
		    set => thresholdChanged?.Invoke(value);
		}
	}
}
