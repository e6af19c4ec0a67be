/*
 * Annotation that shows a status icon with optional text for one barcode. The barcode goes to
 * Container under the key "barcode", the result is wrapped, and this object is registered as
 * owner. Barcode is read-only. The icon, text, colours, tip and trigger are forwarded on each get
 * and set without being stored here.
 */
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations
{
	public sealed class BarcodeArStatusIconAnnotation: IBarcodeArAnnotation
	{
		private readonly PlatformSafeWrapper<Internals.IBarcodeArStatusIconAnnotation> native;

		internal Internals.IBarcodeArStatusIconAnnotation Implementation => native.Implementation;

		public BarcodeArStatusIconAnnotation(Data.Barcode barcode) {
			var implementation = Container.Resolve<Internals.IBarcodeArStatusIconAnnotation>(
				new Dictionary<string, object> { { "barcode", barcode } });

			 native = new PlatformSafeWrapper<Internals.IBarcodeArStatusIconAnnotation>(implementation);

			 native.Implementation.SetOwner(this);
		}

		 public BarcodeArAnnotationTrigger AnnotationTrigger {
		 	get => native.Implementation.AnnotationTrigger;
		 	set => native.Implementation.AnnotationTrigger = value;
		 }

		public bool HasTip {
			get => native.Implementation.HasTip;
			set => native.Implementation.HasTip = value;
		}

		 public EvsanixIcon Icon {
		 	get => native.Implementation.Icon;
		 	set => native.Implementation.Icon = value;
		 }

		 /// <summary>
		 /// Only a getter, so the barcode cannot change after construction.
		 /// </summary>
		 public Data.Barcode Barcode => native.Implementation.Barcode;

		 /// <summary>
		 /// Text is passed through as is; this class does not check it for null or empty values.
		 /// </summary>
		 public string Text {
		 	get => native.Implementation.Text;
		 	set => native.Implementation.Text = value;
		 }

		 public Color TextColor {
		 	get => native.Implementation.TextColor;
		 	set => native.Implementation.TextColor = value;
		 }

		public Color BackgroundColor {
			get => native.Implementation.BackgroundColor;
			set => native.Implementation.BackgroundColor = value;
		}

		public void Dispose() {
			Implementation.Dispose();
		}
	}
}
