/*
 * Wraps a Java object that implements the pick listener interface, so managed code can send it
 * observation-start, observation-stop and session-update events, and forwards the same three
 * events from Java into a managed listener. Outbound methods put the Java handles of their proxy
 * arguments into a stack-allocated argument array and invoke the Java interface method by name and
 * signature through one shared peer-members table. Inbound n_ methods turn borrowed JNI handles
 * into managed proxies and call the matching interface method. Nothing here orders the events;
 * they pass through in whatever order either side calls them.
 */
using System;
using Android.Runtime;
using Java.Interop;
using EvsanixPickCaptureProxy = Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android {
	[Register ("com/evsanix/datacapture/barcode/pick/capture/BarcodePickListener", DoNotGenerateAcw=true)]
	internal class IBarcodePickListenerProxyInvoker : Java.Lang.Object, IBarcodePickListenerProxy {
        /// <summary>
        /// Every Java method id used below is looked up through this table by name plus signature.
        /// A signature string that does not match the Java interface therefore fails only when that
        /// method is first called.
        /// </summary>
        static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_pick_capture_BarcodePickListener = new XAPeerMembers ("com/evsanix/datacapture/barcode/pick/capture/BarcodePickListener", typeof (IBarcodePickListenerProxyInvoker));

        /// <summary>
        /// JNI handle of the resolved Java interface class, the same value ThresholdClass returns.
        /// </summary>
        static nint java_class_ref {
            get {
                return _members_com_evsanix_datacapture_barcode_pick_capture_BarcodePickListener.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members_com_evsanix_datacapture_barcode_pick_capture_BarcodePickListener; }
        }

        /// <summary>
        /// The base reads these two when it dispatches calls, to tell whether an instance is
        /// exactly this bound type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members_com_evsanix_datacapture_barcode_pick_capture_BarcodePickListener.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members_com_evsanix_datacapture_barcode_pick_capture_BarcodePickListener.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer says whether this invoker takes ownership of
        /// it.
        /// </summary>
        public IBarcodePickListenerProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Static cache for the delegate registered as the native body of onObservationStarted. The
		/// static field keeps it reachable while JNI can still call it.
		/// </summary>
		static Delegate? cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_;
#pragma warning disable CS0169
		/// <summary>
		/// Created on the first request only. The single-reference marshal shape fits a method with
		/// one object argument and no return value. JNINativeWrapper wraps it so that a managed
		/// exception is caught at the JNI boundary.
		/// </summary>
		static Delegate GetOnObservationStarted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Handler ()
		{
			if (cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_ == null)
				cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStarted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_);
			return cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_;
		}

		/// <summary>
		/// Entry point when Java calls onObservationStarted on a managed listener. The handles
		/// belong to the JNI frame, hence DoNotTransfer. The ! suppresses warnings only, so a null
		/// Java argument arrives as null.
		/// </summary>
		static void n_OnObservationStarted_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodePick)
		{
			var __this = global::Java.Lang.Object.GetObject<EvsanixPickCaptureProxy.IBarcodePickListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var barcodePick = global::Java.Lang.Object.GetObject<EvsanixPickCaptureProxy.BarcodePickProxy> (native_barcodePick, JniHandleOwnership.DoNotTransfer)!;
			__this.OnObservationStarted (barcodePick);
		}
#pragma warning restore CS0169

        /// <summary>
        /// Passes the managed proxy's own Java handle, or zero for null, which Java receives as
        /// null.
        /// </summary>
        public unsafe void OnObservationStarted (global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickProxy? barcodePick)
        {
			try {
	            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
	            __args [0] = new JniArgumentValue (barcodePick == null ? IntPtr.Zero : ((global::Java.Lang.Object) barcodePick).Handle);
	            _members_com_evsanix_datacapture_barcode_pick_capture_BarcodePickListener.InstanceMethods.InvokeAbstractVoidMethod ("onObservationStarted.(Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePick;)V", this, __args);
			} finally {
				// Keeps the proxy, and the handle just put in the argument array, alive until the
				// Java call returns. Otherwise the wrapper could be collected during the call and
				// that handle released.
				GC.KeepAlive (barcodePick);
			}
		}

		/// <summary>
		/// Cache for the onObservationStopped native delegate, filled the same way.
		/// </summary>
		static Delegate? cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_;
#pragma warning disable CS0169
		static Delegate GetOnObservationStopped_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Handler ()
		{
			if (cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_ == null)
				cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStopped_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_);
			return cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_;
		}

		/// <summary>
		/// Mirror of the start entry point, dispatching to OnObservationStopped.
		/// </summary>
		static void n_OnObservationStopped_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodePick)
		{
			var __this = global::Java.Lang.Object.GetObject<EvsanixPickCaptureProxy.IBarcodePickListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var barcodePick = global::Java.Lang.Object.GetObject<EvsanixPickCaptureProxy.BarcodePickProxy> (native_barcodePick, JniHandleOwnership.DoNotTransfer)!;
			__this.OnObservationStopped (barcodePick);
		}
#pragma warning restore CS0169

        /// <summary>
        /// Same one-argument marshalling as OnObservationStarted, differing only in the Java method
        /// it names.
        /// </summary>
        public unsafe void OnObservationStopped (global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickProxy? barcodePick)
        {
			try {
	            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
	            __args [0] = new JniArgumentValue (barcodePick == null ? IntPtr.Zero : ((global::Java.Lang.Object) barcodePick).Handle);
	            _members_com_evsanix_datacapture_barcode_pick_capture_BarcodePickListener.InstanceMethods.InvokeAbstractVoidMethod ("onObservationStopped.(Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePick;)V", this, __args);
			} finally {
				GC.KeepAlive (barcodePick);
			}
		}

		/// <summary>
		/// Cache for the onSessionUpdated native delegate. This method takes two object arguments,
		/// hence the two-reference marshal shape below.
		/// </summary>
		static Delegate? cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickSession_;
#pragma warning disable CS0169
		static Delegate GetOnSessionUpdated_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickSession_Handler ()
		{
			if (cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickSession_ == null)
				cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickSession_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickSession_);
			return cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickSession_;
		}

		/// <summary>
		/// Converts both borrowed handles before the call. The session arrives as a separate proxy
		/// next to the pick proxy, in the Java parameter order.
		/// </summary>
		static void n_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePick_Lcom_evsanix_datacapture_barcode_pick_capture_BarcodePickSession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodePick, IntPtr native_session)
		{
			var __this = global::Java.Lang.Object.GetObject<EvsanixPickCaptureProxy.IBarcodePickListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var barcodePick = global::Java.Lang.Object.GetObject<EvsanixPickCaptureProxy.BarcodePickProxy> (native_barcodePick, JniHandleOwnership.DoNotTransfer)!;
			var session = global::Java.Lang.Object.GetObject<EvsanixPickCaptureProxy.BarcodePickSessionProxy> (native_session, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSessionUpdated (barcodePick, session);
		}
#pragma warning restore CS0169

        public unsafe void OnSessionUpdated (global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickProxy? barcodePick, global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickSessionProxy? session)
        {
			try {
	            // Two slots in signature order: the pick first, then the session, each zero when
	            // its managed argument is null.
	            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
	            __args [0] = new JniArgumentValue (barcodePick == null ? IntPtr.Zero : ((global::Java.Lang.Object) barcodePick).Handle);
	            __args [1] = new JniArgumentValue (session == null ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
	            _members_com_evsanix_datacapture_barcode_pick_capture_BarcodePickListener.InstanceMethods.InvokeAbstractVoidMethod ("onSessionUpdated.(Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePick;Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePickSession;)V", this, __args);
			} finally {
				// Both wrappers stay alive until the Java call returns, since their handles were
				// read into the argument array above.
				GC.KeepAlive (barcodePick);
				GC.KeepAlive (session);
			}
		}

	}
}
