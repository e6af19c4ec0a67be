/*
 * Annotation that holds two info annotations for one barcode, one for close up and one for far
 * away. Instances resolve and wrap an implementation like the other annotations. The static
 * Threshold is shared by all instances. It goes through a single
 * BarcodeArResponsiveAnnotationStatic, which is created here directly rather than resolved from
 * Container.
 */
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Internals;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations
{
	public sealed class BarcodeArResponsiveAnnotation: IBarcodeArAnnotation
	{
		/// <summary>
		/// ExecutionAndPublication lets only one thread run the factory, so concurrent first reads
		/// of Threshold all see the same registry object.
		/// </summary>
		private static readonly Lazy<BarcodeArResponsiveAnnotationStatic> StaticRegistry = new Lazy<BarcodeArResponsiveAnnotationStatic>(() => {
			return new BarcodeArResponsiveAnnotationStatic();
		}, LazyThreadSafetyMode.ExecutionAndPublication);

		private readonly PlatformSafeWrapper<Internals.IBarcodeArResponsiveAnnotation> native;

		internal Internals.IBarcodeArResponsiveAnnotation Implementation => native.Implementation;

		public BarcodeArResponsiveAnnotation(Data.Barcode barcode, BarcodeArInfoAnnotation closeUpAnnotation, BarcodeArInfoAnnotation farAwayAnnotation) {
			 var implementation = Container.Resolve<Internals.IBarcodeArResponsiveAnnotation>(
			 	 new Dictionary<string, object> { { "barcode", barcode }, { "closeUpAnnotation", closeUpAnnotation }, { "farAwayAnnotation", farAwayAnnotation }});

                        native = new PlatformSafeWrapper<Internals.IBarcodeArResponsiveAnnotation>(implementation);

                        native.Implementation.SetOwner(this);
		}

		/// <summary>
		/// The getter throws InvalidOperationException while no threshold provider is registered,
		/// and the setter has no effect while no change handler is registered.
		/// </summary>
		public static float Threshold  {
				get => StaticRegistry.Value.Threshold;
				set => StaticRegistry.Value.Threshold = value;
        }

		public Data.Barcode Barcode => native.Implementation.Barcode;

		public BarcodeArAnnotationTrigger AnnotationTrigger {
			get => native.Implementation.AnnotationTrigger;
			set => native.Implementation.AnnotationTrigger = value;
		}

		public void Dispose() {
			Implementation.Dispose();
		}
	}
}
