/*
 * One button in a popover annotation. The icon and text go to Container under the keys "icon" and
 * "text", the result is wrapped, and this object is registered as owner. Text and Icon are
 * read-only, so only the constructor sets them, while text styling and Enabled forward freely.
 * Dispose only releases the implementation when the wrapper reports one is present.
 */
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover
{
	public class BarcodeArPopoverAnnotationButton: IDisposable
	{
		private readonly PlatformSafeWrapper<Internals.IBarcodeArPopoverAnnotationButton> native;

		internal Internals.IBarcodeArPopoverAnnotationButton Implementation => native.Implementation;

		public BarcodeArPopoverAnnotationButton(EvsanixIcon icon, string text) {
			var implementation = Container.Resolve<Internals.IBarcodeArPopoverAnnotationButton>(
				new Dictionary<string, object> { { "icon", icon }, { "text", text } });

		        native = new PlatformSafeWrapper<Internals.IBarcodeArPopoverAnnotationButton>(implementation);

		        native.Implementation.SetOwner(this);
		}

		/// <summary>
		/// Getter only, so a different label means a new button.
		/// </summary>
		public string Text => native.Implementation.Text;

		public float TextSize {
			get => native.Implementation.TextSize;
			set => native.Implementation.TextSize = value;
		}

		public Typeface Typeface {
			get => native.Implementation.Typeface;
			set => native.Implementation.Typeface = value;
		}

		public Color TextColor {
			get => native.Implementation.TextColor;
			set => native.Implementation.TextColor = value;
		}

		public bool Enabled {
			get => native.Implementation.Enabled;
			set => native.Implementation.Enabled = value;
		}

		public EvsanixIcon Icon => native.Implementation.Icon;

		public void Dispose() {
			// HasValue is checked first, so disposing when the wrapper holds no implementation
			// does nothing.
			if (native.HasValue) {
				native.Implementation.Dispose();
			}
		}
	}
}
