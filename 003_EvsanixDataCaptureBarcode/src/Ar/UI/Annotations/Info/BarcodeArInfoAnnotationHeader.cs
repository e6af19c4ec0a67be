/*
 * Header of an info annotation, holding text, an icon and colours. The implementation is resolved
 * from Container with no arguments, wrapped, and given this object as owner. Each property reads
 * or writes the implementation directly, so the header has no state of its own.
 */
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info
{
	public class BarcodeArInfoAnnotationHeader: IDisposable
	{
		private readonly PlatformSafeWrapper<Internals.IBarcodeArInfoAnnotationHeader> native;

		internal Internals.IBarcodeArInfoAnnotationHeader Implementation => native.Implementation;

        public BarcodeArInfoAnnotationHeader() {
            // No arguments reach the resolver, so all header content comes from later property
            // sets.
            var implementation = Container.Resolve<Internals.IBarcodeArInfoAnnotationHeader>();

            native = new PlatformSafeWrapper<Internals.IBarcodeArInfoAnnotationHeader>(implementation);

            // The owner is registered before any property can be used.
            native.Implementation.SetOwner(this);
        }

        public string Text {
        	get => native.Implementation.Text;
        	set => native.Implementation.Text = value;
        }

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

        public EvsanixIcon Icon {
        	get => native.Implementation.Icon;
        	set => native.Implementation.Icon = value;
        }

        public Color BackgroundColor {
        	get => native.Implementation.BackgroundColor;
        	set => native.Implementation.BackgroundColor = value;
        }

        /// <summary>
        /// Disposing releases the implementation and leaves this wrapper object in place.
        /// </summary>
        public void Dispose() {
        	Implementation.Dispose();
        }
	}
}
