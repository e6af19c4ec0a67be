/*
 * Footer of an info annotation, holding text, an icon and colours. The implementation is resolved
 * from Container with no arguments, then wrapped. Every property forwards to the implementation
 * and nothing is kept in this class.
 */
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info
{
	public class BarcodeArInfoAnnotationFooter: IDisposable
	{
		private readonly PlatformSafeWrapper<Internals.IBarcodeArInfoAnnotationFooter> native;

		internal Internals.IBarcodeArInfoAnnotationFooter Implementation => native.Implementation;

        public BarcodeArInfoAnnotationFooter() {
            // With no constructor arguments, the content starts from the implementation's
            // defaults.
            var implementation = Container.Resolve<Internals.IBarcodeArInfoAnnotationFooter>();

            native = new PlatformSafeWrapper<Internals.IBarcodeArInfoAnnotationFooter>(implementation);

            // Here the owner is registered through the wrapper's own SetOwner, not the
            // implementation's.
            native.SetOwner(this);
        }

        public string Text {
        	get => native.Implementation.Text;
        	set => native.Implementation.Text = value;
        }

        public EvsanixIcon Icon {
        	get => native.Implementation.Icon;
        	set => native.Implementation.Icon = value;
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

        public Color BackgroundColor {
        	get => native.Implementation.BackgroundColor;
        	set => native.Implementation.BackgroundColor = value;
        }

        /// <summary>
        /// Releases the implementation through the Implementation property.
        /// </summary>
        public void Dispose() {
        	Implementation.Dispose();
        }
	}
}
