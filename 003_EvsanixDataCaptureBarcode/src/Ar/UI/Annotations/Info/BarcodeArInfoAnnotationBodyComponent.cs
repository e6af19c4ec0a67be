/*
 * One row in the body of an info annotation, holding text with optional left and right icons. The
 * implementation is resolved from Container with no arguments, so every property starts at
 * whatever the implementation defaults to. Each property forwards to the implementation on every
 * access. Styled text uses the Java ICharSequence type and the typeface uses Android's type, so
 * values stay in platform form.
 */
using Android.Graphics;
using Java.Lang;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info
{
	public class BarcodeArInfoAnnotationBodyComponent: IDisposable
	{
		private readonly PlatformSafeWrapper<Internals.IBarcodeArInfoAnnotationBodyComponent> native;

		internal Internals.IBarcodeArInfoAnnotationBodyComponent Implementation => native.Implementation;

		/// <summary>
		/// No arguments reach the resolver; all content is set afterwards through the properties.
		/// </summary>
		public BarcodeArInfoAnnotationBodyComponent() {
			var implementation = Container.Resolve<Internals.IBarcodeArInfoAnnotationBodyComponent>();

                	native = new PlatformSafeWrapper<Internals.IBarcodeArInfoAnnotationBodyComponent>(implementation);

			native.Implementation.SetOwner(this);
		}

		public string Text {
			get => native.Implementation.Text;
			set => native.Implementation.Text = value;
		}

		public Color TextColor {
			get => native.Implementation.TextColor;
			set => native.Implementation.TextColor = value;
		}

		public float TextSize {
			get => native.Implementation.TextSize;
			set => native.Implementation.TextSize = value;
		}

		/// <summary>
		/// Takes a Java.Lang.ICharSequence, so styled text is passed in platform form rather than
		/// as a .NET string.
		/// </summary>
		public ICharSequence StyledTextFormatted {
			get => native.Implementation.StyledTextFormatted;
			set => native.Implementation.StyledTextFormatted = value;
		}

		public Typeface Typeface {
			get => native.Implementation.Typeface;
			set => native.Implementation.Typeface = value;
		}

		/// <summary>
		/// Together with RightIconTappable, this flag is stored per icon, so each side can be
		/// tappable or not on its own.
		/// </summary>
		public bool LeftIconTappable {
			get => native.Implementation.LeftIconTappable;
			set => native.Implementation.LeftIconTappable = value;
		}

		public bool RightIconTappable {
			get => native.Implementation.RightIconTappable;
			set => native.Implementation.RightIconTappable = value;
		}

		/// <summary>
		/// A plain int is forwarded unchanged; this class does not check its range.
		/// </summary>
		public int TextAlignment {
			get => native.Implementation.TextAlignment;
			set => native.Implementation.TextAlignment = value;
		}

		public EvsanixIcon LeftIcon {
			get => native.Implementation.LeftIcon;
			set => native.Implementation.LeftIcon = value;
		}

		public EvsanixIcon RightIcon {
			get => native.Implementation.RightIcon;
			set => native.Implementation.RightIcon = value;
		}

		public void Dispose() {
			Implementation.Dispose();
		}
	}
}
