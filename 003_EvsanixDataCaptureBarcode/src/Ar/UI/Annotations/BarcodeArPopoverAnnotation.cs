/*
 * Annotation that shows a popover of buttons for one barcode. The barcode and button list are
 * handed to Container under the keys "barcode" and "buttons", the result is wrapped, and this
 * object is registered as owner. Buttons and Barcode are read-only views of what the
 * implementation holds. The internal GetButton lets library code fetch a button by index.
 */
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations
{
	public sealed class BarcodeArPopoverAnnotation: IBarcodeArAnnotation
	{
		private readonly PlatformSafeWrapper<Internals.IBarcodeArPopoverAnnotation> native;

		internal Internals.IBarcodeArPopoverAnnotation Implementation => native.Implementation;

		/// <summary>
		/// The index is passed through unchecked; range handling belongs to the implementation.
		/// </summary>
		internal BarcodeArPopoverAnnotationButton GetButton(int index) => Implementation.GetButton(index);

		public BarcodeArPopoverAnnotation(Data.Barcode barcode, IList<BarcodeArPopoverAnnotationButton> buttons) {
			var implementation = Container.Resolve<Internals.IBarcodeArPopoverAnnotation>(
				new Dictionary<string, object> { { "barcode", barcode }, { "buttons", buttons } });

		        native = new PlatformSafeWrapper<Internals.IBarcodeArPopoverAnnotation>(implementation);

		        native.Implementation.SetOwner(this);
		}

		 public BarcodeArAnnotationTrigger AnnotationTrigger {
		 	get => native.Implementation.AnnotationTrigger;
		 	set => native.Implementation.AnnotationTrigger = value;
		 }

		public bool EntirePopoverTappable {
			get => native.Implementation.EntirePopoverTappable;
			set => native.Implementation.EntirePopoverTappable = value;
		}

		public IBarcodeArPopoverAnnotationListener Listener {
			get => native.Implementation.Listener;
			set => native.Implementation.Listener = value;
		}

		/// <summary>
		/// Read-only, so the button set can only be chosen through the constructor.
		/// </summary>
		public IReadOnlyCollection<BarcodeArPopoverAnnotationButton> Buttons => native.Implementation.Buttons;

		public Data.Barcode Barcode => native.Implementation.Barcode;

		public void Dispose() {
			Implementation.Dispose();
		}
	}
}
