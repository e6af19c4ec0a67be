/*
 * Wraps a Java object that implements the pick action listener interface, so managed code can call
 * its onPick and onUnpick methods, and routes Java-side calls of those methods into a managed
 * implementation. Outbound, each method turns the item string into a JNI string, packs it with the
 * callback handle and invokes the Java method by name and signature through the shared
 * peer-members table. Inbound, each n_ method turns raw JNI handles into managed objects and calls
 * the same-named interface method on the managed receiver. The two actions have the same shape and
 * differ only in the Java method they name.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using EvsanixPickCaptureProxy = Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android {
	[Register ("com/evsanix/datacapture/barcode/pick/capture/BarcodePickActionListener", DoNotGenerateAcw=true)]
	internal class IBarcodePickActionListenerProxyInvoker : Java.Lang.Object, IBarcodePickActionListenerProxy {
        /// <summary>
        /// Single lookup table for the listener interface. Both action methods resolve their Java
        /// method ids through it, keyed by name plus signature.
        /// </summary>
        static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_pick_capture_BarcodePickActionListener = new XAPeerMembers ("com/evsanix/datacapture/barcode/pick/capture/BarcodePickActionListener", typeof (IBarcodePickActionListenerProxyInvoker));

        static nint java_class_ref {
            get {
                return _members_com_evsanix_datacapture_barcode_pick_capture_BarcodePickActionListener.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members_com_evsanix_datacapture_barcode_pick_capture_BarcodePickActionListener; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members_com_evsanix_datacapture_barcode_pick_capture_BarcodePickActionListener.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members_com_evsanix_datacapture_barcode_pick_capture_BarcodePickActionListener.ManagedPeerType; }
        }

        public IBarcodePickActionListenerProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Caches the delegate handed to JNI as the native body of onPick. Holding it in a static
		/// field keeps the delegate from being collected while native code can still call through
		/// it.
		/// </summary>
		static Delegate? cb_onPick_OnPickProxy_Ljava_lang_String_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickActionCallback_;
#pragma warning disable CS0169
		/// <summary>
		/// Builds the delegate on the first request only. JNINativeWrapper.CreateDelegate wraps
		/// n_OnPickProxy so that a managed exception raised inside it is caught at the JNI boundary
		/// instead of unwinding through native frames.
		/// </summary>
		static Delegate GetOnPickProxy_Ljava_lang_String_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickActionCallback_Handler ()
		{
			if (cb_onPick_OnPickProxy_Ljava_lang_String_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickActionCallback_ == null)
				cb_onPick_OnPickProxy_Ljava_lang_String_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickActionCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnPickProxy_Ljava_lang_String_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickActionCallback_);
			return cb_onPick_OnPickProxy_Ljava_lang_String_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickActionCallback_;
		}

		/// <summary>
		/// Runs when Java calls onPick on a managed implementation. The handles are borrowed from
		/// the JNI call, so DoNotTransfer leaves them for the JNI frame to release. The ! only
		/// silences nullability warnings, so a null Java string or callback reaches OnPickProxy as
		/// null.
		/// </summary>
		static void n_OnPickProxy_Ljava_lang_String_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickActionCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_itemData, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<EvsanixPickCaptureProxy.IBarcodePickActionListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var itemData = JNIEnv.GetString (native_itemData, JniHandleOwnership.DoNotTransfer)!;
			var _callback = global::Java.Lang.Object.GetObject<EvsanixPickCaptureProxy.BarcodePickActionCallbackProxy> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPickProxy (itemData, _callback);
		}
#pragma warning restore CS0169

        public unsafe void OnPickProxy (string? itemData, global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickActionCallbackProxy? callback)
        {
			// Creates a local reference for the string. A null itemData gives a zero handle, which
			// Java receives as null.
			var native_itemData = JNIEnv.NewString (itemData);
			try {
	            // The slot order must match the Java signature: the string first, then the
	            // callback, with a zero handle standing for a null callback.
	            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
	            __args [0] = new JniArgumentValue (native_itemData);
	            __args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
	            _members_com_evsanix_datacapture_barcode_pick_capture_BarcodePickActionListener.InstanceMethods.InvokeAbstractVoidMethod ("onPick.(Ljava/lang/String;Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePickActionCallback;)V", this, __args);
			} finally {
				// Freed in finally so that a thrown Java exception does not leak a slot in the
				// thread's local reference table. KeepAlive keeps the callback wrapper, and with
				// it the handle passed above, alive until the Java call has returned.
				JNIEnv.DeleteLocalRef (native_itemData);
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Same caching as for onPick, here for the onUnpick native delegate.
		/// </summary>
		static Delegate? cb_onUnpick_OnUnpickProxy_Ljava_lang_String_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickActionCallback_;
#pragma warning disable CS0169
		static Delegate GetOnUnpickProxy_Ljava_lang_String_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickActionCallback_Handler ()
		{
			if (cb_onUnpick_OnUnpickProxy_Ljava_lang_String_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickActionCallback_ == null)
				cb_onUnpick_OnUnpickProxy_Ljava_lang_String_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickActionCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnUnpickProxy_Ljava_lang_String_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickActionCallback_);
			return cb_onUnpick_OnUnpickProxy_Ljava_lang_String_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickActionCallback_;
		}

		/// <summary>
		/// Mirror of the onPick entry point, dispatching to OnUnpickProxy under the same
		/// borrowed-handle and null rules.
		/// </summary>
		static void n_OnUnpickProxy_Ljava_lang_String_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickActionCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_itemData, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<EvsanixPickCaptureProxy.IBarcodePickActionListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var itemData = JNIEnv.GetString (native_itemData, JniHandleOwnership.DoNotTransfer)!;
			var _callback = global::Java.Lang.Object.GetObject<EvsanixPickCaptureProxy.BarcodePickActionCallbackProxy> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.OnUnpickProxy (itemData, _callback);
		}
#pragma warning restore CS0169

        /// <summary>
        /// Same marshalling as OnPickProxy, with only the Java method name changed. The string's
        /// local reference is likewise freed and the callback kept alive in finally.
        /// </summary>
        public unsafe void OnUnpickProxy (string? itemData, global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickActionCallbackProxy? callback)
        {
			var native_itemData = JNIEnv.NewString (itemData);
			try {
	            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
	            __args [0] = new JniArgumentValue (native_itemData);
	            __args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
	            _members_com_evsanix_datacapture_barcode_pick_capture_BarcodePickActionListener.InstanceMethods.InvokeAbstractVoidMethod ("onUnpick.(Ljava/lang/String;Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePickActionCallback;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_itemData);
				GC.KeepAlive (callback);
			}
		}

	}
}
