/*
 * Annotation that shows an information card for one barcode. The constructor resolves an
 * implementation from Container with the barcode under the key "barcode", wraps it and registers
 * itself as owner. Every property reads or writes the implementation directly, so values are never
 * held here. Header, footer and body parts are separate wrapper objects passed through as they
 * are, and the internal GetBodyComponent lets library code look up a body part by id.
 */
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations
{
	public sealed class BarcodeArInfoAnnotation : IBarcodeArAnnotation
	{
		private readonly PlatformSafeWrapper<Internals.IBarcodeArInfoAnnotation> native;

		internal Internals.IBarcodeArInfoAnnotation Implementation => native.Implementation;

		/// <summary>
		/// Lookup by id is done entirely by the implementation.
		/// </summary>
		internal BarcodeArInfoAnnotationBodyComponent GetBodyComponent(int id) => Implementation.GetBodyComponent(id);

		public BarcodeArInfoAnnotation(Data.Barcode barcode) {
			// The key must be the literal "barcode"; it is not derived from the parameter name.
			var implementation = Container.Resolve<Internals.IBarcodeArInfoAnnotation>(
				new Dictionary<string, object> { { "barcode", barcode } });

			native = new PlatformSafeWrapper<Internals.IBarcodeArInfoAnnotation>(implementation);

			native.Implementation.SetOwner(this);
		}

		/// <summary>
		/// Has a getter only, so the barcode is whatever was supplied at construction.
		/// </summary>
		public Data.Barcode Barcode => native.Implementation.Barcode;

		public bool HasTip {
			get => native.Implementation.HasTip;
			set => native.Implementation.HasTip = value;
		}

		public bool EntireAnnotationTappable {
			get => native.Implementation.EntireAnnotationTappable;
			set => native.Implementation.EntireAnnotationTappable = value;
		}

		public BarcodeArInfoAnnotationAnchor Anchor {
			get => native.Implementation.Anchor;
			set => native.Implementation.Anchor = value;
		}

		public BarcodeArAnnotationTrigger AnnotationTrigger {
			get => native.Implementation.AnnotationTrigger;
			set => native.Implementation.AnnotationTrigger = value;
		}

		public BarcodeArInfoAnnotationWidthPreset Width {
			get => native.Implementation.Width;
			set => native.Implementation.Width = value;
		}

		/// <summary>
		/// The whole collection is handed to the implementation on set; this class keeps no copy.
		/// </summary>
		public IReadOnlyCollection<BarcodeArInfoAnnotationBodyComponent> Body {
			get => native.Implementation.Body;
			set => native.Implementation.Body = value;
		}

		public BarcodeArInfoAnnotationHeader Header {
			get => native.Implementation.Header;
			set => native.Implementation.Header = value;
		}

		public BarcodeArInfoAnnotationFooter Footer {
			get => native.Implementation.Footer;
			set => native.Implementation.Footer = value;
		}

		public Color BackgroundColor {
			get => native.Implementation.BackgroundColor;
			set => native.Implementation.BackgroundColor = value;
		}

		/// <summary>
		/// The listener is stored on the implementation, so it stays attached only as long as the
		/// implementation does.
		/// </summary>
		public IBarcodeArInfoAnnotationListener Listener {
			get => native.Implementation.Listener;
			set => native.Implementation.Listener = value;
		}

		public void Dispose() {
			Implementation.Dispose();
		}
	}
}
