/*
 * Managed handle for the Java BarcodeCountStatusResult type, with no methods of its own. The
 * abort, error and success wrappers each hold their Java result as this type in Proxy.
 * BarcodeCountStatusProviderCallbackProxy.OnStatusReadyProxy accepts it when sending a result to
 * Java. Its members only map the Java class to this managed type and wrap existing references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Count.UI.Platform.Android
{
    [global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusResult", DoNotGenerateAcw = true)]
	internal sealed partial class BarcodeCountStatusResultProxy : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for BarcodeCountStatusResult, hiding the inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lookups for this type resolve through _members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Using Xamarin.Android/Java naming convention.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Using Xamarin.Android/Java naming convention.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Using Xamarin.Android/Java naming convention.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java result reference; it is only reachable through JNI wrapping,
		/// since the constructor is internal.
		/// </summary>
		internal BarcodeCountStatusResultProxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds the Java result class name to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusResult", typeof (BarcodeCountStatusResultProxy));
	}
}
