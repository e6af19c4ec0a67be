/*
 * Lets managed code call a Java object that implements the pick scanning listener interface, and
 * holds the static methods through which Java calls reach that interface on managed objects. For
 * managed-to-Java calls, each public method packs its argument handles into a stack array and
 * invokes the abstract Java method by name and signature on the wrapped instance. For
 * Java-to-managed calls, each handler getter lazily builds and caches a delegate over its n_
 * method. That method rewraps the raw JNI handles as managed proxies and calls the interface
 * method. All lookups go through the one static _members table for the Java interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.barcode.pick.capture']/interface[@name='BarcodePickScanningListener']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/pick/capture/BarcodePickScanningListener", DoNotGenerateAcw=true)]
	internal class IBarcodePickScanningListenerProxyInvoker : global::Java.Lang.Object, IBarcodePickScanningListenerProxy {
		
		/// <summary>
		/// Looks up methods on the Java listener interface; the JniPeerMembers and threshold
		/// overrides below all return entries from it, as do the calls in the On methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/pick/capture/BarcodePickScanningListener", typeof (IBarcodePickScanningListenerProxyInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the same static table that the On methods use directly, so base-class lookups
		/// and those calls agree on the Java type.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode",
		                    Justification = "Interface default methods are kept due to XA1004")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold overrides take their values from the same _members table: this
		/// interface's Java class and the managed invoker type.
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
		/// Called with a raw Java reference; the transfer argument decides whether this wrapper
		/// takes over that reference or leaves it with the caller.
		/// </summary>
		public IBarcodePickScanningListenerProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Cached delegate for the Java-to-managed onObservationStarted path; it starts null and is
		/// filled on the first handler request.
		/// </summary>
		static Delegate? cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_;
#pragma warning disable CA1416 // 'JNINativeWrapper.CreateDelegate(Delegate)' is unsupported on: 'ios', 'maccatalyst', 'tvos'
		static Delegate GetOnObservationStarted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Handler ()
		{
			// Creates the wrapper only while the cache is empty, so later requests reuse the same
			// delegate instance. The cast selects the delegate type whose parameters match the n_
			// method's three IntPtr arguments and void return.
			if (cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_ == null)
				cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStarted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_);
			return cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_;
		}

		/// <summary>
		/// Receives raw JNI handles: the environment, the listener itself and the BarcodePick
		/// argument.
		/// </summary>
		static void n_OnObservationStarted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodePick)
		{
			// DoNotTransfer is used because the calling Java frame still owns these references,
			// and the wrappers must not delete them.
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.IBarcodePickScanningListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var barcodePick = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickProxy> (native_barcodePick, JniHandleOwnership.DoNotTransfer)!;
			// The call goes to whichever managed object the this handle resolves to, through the
			// listener interface rather than a concrete type.
			__this.OnObservationStarted (barcodePick);
		}
#pragma warning restore CA1416

		public unsafe void OnObservationStarted (global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickProxy barcodePick)
		{
			// Method name and JNI signature joined by a dot; it must match the Java declaration
			// exactly, or the method lookup fails.
			const string __id = "onObservationStarted.(Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePick;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null barcodePick is passed as a zero handle, so the Java listener receives
				// null.
				__args [0] = new JniArgumentValue ((barcodePick == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodePick).Handle);
				// Abstract dispatch: the call goes to the Java object's own implementation of the
				// interface method.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps barcodePick reachable until the Java call has returned, so its handle
				// cannot be collected mid-call.
				global::System.GC.KeepAlive (barcodePick);
			}
		}

		/// <summary>
		/// Same lazy cache pattern as for onObservationStarted, here for onObservationStopped.
		/// </summary>
		static Delegate? cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_;
#pragma warning disable CA1416 // 'JNINativeWrapper.CreateDelegate(Delegate)' is unsupported on: 'ios', 'maccatalyst', 'tvos'
		static Delegate GetOnObservationStopped_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Handler ()
		{
			if (cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_ == null)
				cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStopped_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_);
			return cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_;
		}

		static void n_OnObservationStopped_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodePick)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.IBarcodePickScanningListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var barcodePick = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickProxy> (native_barcodePick, JniHandleOwnership.DoNotTransfer)!;
			// Receives the same BarcodePick argument as the start callback; only the target method
			// differs.
			__this.OnObservationStopped (barcodePick);
		}
#pragma warning restore CA1416

		public unsafe void OnObservationStopped (global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickProxy barcodePick)
		{
			const string __id = "onObservationStopped.(Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePick;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((barcodePick == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodePick).Handle);
				// Forwards the stop event to the Java listener with one argument slot.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (barcodePick);
			}
		}

		/// <summary>
		/// Cache for the two-argument session-completed callback; its handler casts to the delegate
		/// type matching four IntPtr parameters instead of three.
		/// </summary>
		static Delegate? cb_onScanningSessionCompleted_OnScanningSessionCompleted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickScanningSession_;
#pragma warning disable CA1416 // 'JNINativeWrapper.CreateDelegate(Delegate)' is unsupported on: 'ios', 'maccatalyst', 'tvos'
		static Delegate GetOnScanningSessionCompleted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickScanningSession_Handler ()
		{
			if (cb_onScanningSessionCompleted_OnScanningSessionCompleted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickScanningSession_ == null)
				cb_onScanningSessionCompleted_OnScanningSessionCompleted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickScanningSession_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnScanningSessionCompleted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickScanningSession_);
			return cb_onScanningSessionCompleted_OnScanningSessionCompleted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickScanningSession_;
		}

		/// <summary>
		/// Receives two Java references after jnienv and this; each is wrapped separately with
		/// DoNotTransfer before the managed call.
		/// </summary>
		static void n_OnScanningSessionCompleted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickScanningSession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodePick, IntPtr native_session)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.IBarcodePickScanningListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var barcodePick = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickProxy> (native_barcodePick, JniHandleOwnership.DoNotTransfer)!;
			// The session handle is wrapped as a BarcodePickScanningSessionProxy; the type
			// argument fixes which managed wrapper class is requested.
			var session = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickScanningSessionProxy> (native_session, JniHandleOwnership.DoNotTransfer)!;
			__this.OnScanningSessionCompleted (barcodePick, session);
		}
#pragma warning restore CA1416

		public unsafe void OnScanningSessionCompleted (global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickProxy barcodePick, global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickScanningSessionProxy session)
		{
			const string __id = "onScanningSessionCompleted.(Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePick;Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePickScanningSession;)V";
			try {
				// Two slots are filled in the Java parameter order, BarcodePick first and then the
				// session. For example, a non-null barcodePick and a null session give args[0] =
				// barcodePick.Handle and args[1] = IntPtr.Zero, so Java sees a null session.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((barcodePick == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodePick).Handle);
				__args [1] = new JniArgumentValue ((session == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Both arguments are kept alive, since either handle alone could otherwise be
				// released during the call.
				global::System.GC.KeepAlive (barcodePick);
				global::System.GC.KeepAlive (session);
			}
		}

		/// <summary>
		/// Cache for onScanningSessionUpdated, built the same way as the completed callback and
		/// sharing its argument layout.
		/// </summary>
		static Delegate? cb_onScanningSessionUpdated_OnScanningSessionUpdated_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickScanningSession_;
#pragma warning disable CA1416 // 'JNINativeWrapper.CreateDelegate(Delegate)' is unsupported on: 'ios', 'maccatalyst', 'tvos'
		static Delegate GetOnScanningSessionUpdated_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickScanningSession_Handler ()
		{
			if (cb_onScanningSessionUpdated_OnScanningSessionUpdated_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickScanningSession_ == null)
				cb_onScanningSessionUpdated_OnScanningSessionUpdated_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickScanningSession_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnScanningSessionUpdated_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickScanningSession_);
			return cb_onScanningSessionUpdated_OnScanningSessionUpdated_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickScanningSession_;
		}

		static void n_OnScanningSessionUpdated_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickScanningSession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodePick, IntPtr native_session)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.IBarcodePickScanningListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var barcodePick = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickProxy> (native_barcodePick, JniHandleOwnership.DoNotTransfer)!;
			var session = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickScanningSessionProxy> (native_session, JniHandleOwnership.DoNotTransfer)!;
			// Updated and completed differ only in the interface method invoked; the argument
			// wrapping is identical.
			__this.OnScanningSessionUpdated (barcodePick, session);
		}
#pragma warning restore CA1416

		public unsafe void OnScanningSessionUpdated (global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickProxy barcodePick, global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickScanningSessionProxy session)
		{
			// Differs from the completed signature only in the method name before the dot.
			const string __id = "onScanningSessionUpdated.(Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePick;Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePickScanningSession;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((barcodePick == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodePick).Handle);
				__args [1] = new JniArgumentValue ((session == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				// Sends the update with barcodePick and session in the two slots prepared above.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (barcodePick);
				// As in the completed call, session is kept alive alongside barcodePick until Java
				// returns.
				global::System.GC.KeepAlive (session);
			}
		}

	}
}
