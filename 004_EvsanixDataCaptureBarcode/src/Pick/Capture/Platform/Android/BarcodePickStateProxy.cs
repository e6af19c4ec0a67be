/*
 * Exposes the four constants of a Java enum class as static managed properties for code that
 * handles pick item states. One static peer-members table, keyed by the Java class path, resolves
 * the class once and serves every field read and the base-class hooks below. Each property reads
 * its Java static field and wraps the returned reference in this proxy type through the internal
 * handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;
using EvsanixPickCaptureProxy = Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android {
    [global::Android.Runtime.RegisterAttribute ("com/evsanix/datacapture/barcode/pick/capture/BarcodePickState", DoNotGenerateAcw=true)]
    internal sealed class BarcodePickStateProxy : global::Java.Lang.Enum {

		/// <summary>
		/// Keyed by the Java class path plus this managed type. Every lookup in the class goes
		/// through this shared instance, so the path must match the Java class exactly or the first
		/// field read fails at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/pick/capture/BarcodePickState", typeof (BarcodePickStateProxy));

		[Register ("IGNORE")]
		public static global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickStateProxy Ignore {
			get {
				// The field key is the Java field name, a dot, then the field's type signature.
				// TransferLocalRef lets the wrapper take over the local reference from the field
				// read, so the caller has nothing to delete. Each read queries Java again rather
				// than caching a result.
				return global::Java.Lang.Object.GetObject<EvsanixPickCaptureProxy.BarcodePickStateProxy> (_members.StaticFields.GetObjectValue ("IGNORE.Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePickState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PICKED")]
		public static global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickStateProxy Picked {
			get {
				return global::Java.Lang.Object.GetObject<EvsanixPickCaptureProxy.BarcodePickStateProxy> (_members.StaticFields.GetObjectValue ("PICKED.Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePickState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TO_PICK")]
		public static global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickStateProxy ToPick {
			get {
				return global::Java.Lang.Object.GetObject<EvsanixPickCaptureProxy.BarcodePickStateProxy> (_members.StaticFields.GetObjectValue ("TO_PICK.Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePickState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("UNKNOWN")]
		public static global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickStateProxy Unknown {
			get {
				return global::Java.Lang.Object.GetObject<EvsanixPickCaptureProxy.BarcodePickStateProxy> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePickState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the resolved Java class, the same value that ThresholdClass gives the
		/// base.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java.Lang.Object base reads ThresholdClass and ThresholdType when it dispatches
		/// calls, to tell whether an instance is exactly this bound type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java reference, as the property getters do through
		/// GetObject; transfer says whether the new wrapper owns that reference.
		/// </summary>
		internal BarcodePickStateProxy (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
