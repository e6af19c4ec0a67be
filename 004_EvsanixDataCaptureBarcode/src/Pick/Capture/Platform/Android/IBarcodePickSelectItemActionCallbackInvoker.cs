/*
 * Wraps a Java object that implements the pick select-item action callback, so managed code can
 * call its onFinish method. It also provides the static path by which Java's onFinish reaches a
 * managed implementation. Both directions pass a single BarcodePickAction reference and use the
 * static _members table bound to the Java callback interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.barcode.pick.capture']/interface[@name='BarcodePickSelectItemActionCallback']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/pick/capture/BarcodePickSelectItemActionCallback", DoNotGenerateAcw=true)]
	internal class IBarcodePickSelectItemActionCallbackInvoker : global::Java.Lang.Object, IBarcodePickSelectItemActionCallback {
		
		/// <summary>
		/// Uses the same Java name as the Register attribute, and every override and call below
		/// reads from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/pick/capture/BarcodePickSelectItemActionCallback", typeof (IBarcodePickSelectItemActionCallbackInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode",
		                    Justification = "Interface default methods are kept due to XA1004")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Threshold class and type both come from _members, so they describe the callback
		/// interface and this invoker.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode",
		                    Justification = "Interface default methods are kept due to XA1004")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode",
		                    Justification = "Interface default methods are kept due to XA1004")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether the wrapper takes over that
		/// reference.
		/// </summary>
		public IBarcodePickSelectItemActionCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Starts null; the first handler request creates the delegate, and later requests return
		/// the cached one.
		/// </summary>
		static Delegate? cb_onFinish_OnFinish_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickAction_;
#pragma warning disable CA1416 // 'JNINativeWrapper.CreateDelegate(Delegate)' is unsupported on: 'ios', 'maccatalyst', 'tvos'
		static Delegate GetOnFinish_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickAction_Handler ()
		{
			// The cast picks the delegate type whose parameters match n_OnFinish's three IntPtr
			// arguments and void return.
			if (cb_onFinish_OnFinish_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickAction_ == null)
				cb_onFinish_OnFinish_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickAction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFinish_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickAction_);
			return cb_onFinish_OnFinish_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickAction_;
		}

		static void n_OnFinish_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action)
		{
			// Both handles are wrapped with DoNotTransfer because the calling Java frame still
			// owns them.
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.IBarcodePickSelectItemActionCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var action = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickActionProxy> (native_action, JniHandleOwnership.DoNotTransfer)!;
			// Calls OnFinish through the callback interface on whichever managed object the this
			// handle resolves to.
			__this.OnFinish (action);
		}
#pragma warning restore CA1416

		public unsafe void OnFinish (global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickActionProxy action)
		{
			// Name and JNI signature of the Java onFinish method; a mismatch makes the lookup
			// fail.
			const string __id = "onFinish.(Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePickAction;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null action becomes a zero handle, which the Java callback receives as null.
				__args [0] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Holds the action wrapper alive until the Java call returns, so its handle stays
				// valid.
				global::System.GC.KeepAlive (action);
			}
		}

	}
}
