/*
 * Lets .NET call a Java BarcodeCaptureListener, and lets Java call back into a .NET listener, for
 * four events: barcode scanned, session updated, observation started and observation stopped. Each
 * event has three parts: a static field caching a callback delegate, a Get...Handler method that
 * builds that delegate on first request, and an n_ method the delegate points to. When Java fires
 * the event, n_ turns the raw JNI handles into managed proxies and calls the matching method on
 * the IBarcodeCaptureListenerProxy found for the Java this pointer. The public On... methods go
 * the other way, packing managed proxies into JNI arguments and invoking the abstract Java method.
 */
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Core.Data.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Capture.Platform.Android
{
    /// <summary>
    /// Wraps a Java object that implements the listener interface so .NET code can hold it as
    /// IBarcodeCaptureListenerProxy. No Java wrapper class is produced, because the Java interface
    /// already exists.
    /// </summary>
    [Register("com/evsanix/datacapture/barcode/capture/BarcodeCaptureListener", DoNotGenerateAcw = true)]
    internal class IBarcodeCaptureListenerProxyInvoker : global::Java.Lang.Object, IBarcodeCaptureListenerProxy
    {
        /// <summary>
        /// Member table for the Java listener interface; every Java method lookup in this class
        /// goes through it.
        /// </summary>
        private static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_capture_BarcodeCaptureListener = new global::Android.Runtime.XAPeerMembers("com/evsanix/datacapture/barcode/capture/BarcodeCaptureListener", typeof(IBarcodeCaptureListenerProxyInvoker));

        /// <summary>
        /// Static, so one delegate per event is shared by all instances. Holding it here keeps the
        /// GC from collecting a delegate that native code may still call.
        /// </summary>
        private static global::System.Delegate cb_onBarcodeScanned_OnBarcodeScanned_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Lcom_evsanix_datacapture_barcode_capture_BarcodeCaptureSession_Lcom_evsanix_datacapture_core_data_FrameData__V;
        private static global::System.Delegate cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture__V;
        private static global::System.Delegate cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture__V;
        private static global::System.Delegate cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Lcom_evsanix_datacapture_barcode_capture_BarcodeCaptureSession_Lcom_evsanix_datacapture_core_data_FrameData__V;

        /// <summary>
        /// Raw handle of the Java listener interface class.
        /// </summary>
        private static nint java_class_ref => _members_com_evsanix_datacapture_barcode_capture_BarcodeCaptureListener.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members_com_evsanix_datacapture_barcode_capture_BarcodeCaptureListener;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members_com_evsanix_datacapture_barcode_capture_BarcodeCaptureListener.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members_com_evsanix_datacapture_barcode_capture_BarcodeCaptureListener.ManagedPeerType;

        /// <summary>
        /// Wraps a Java listener handle; transfer decides whether this object takes ownership of
        /// that handle.
        /// </summary>
        public IBarcodeCaptureListenerProxyInvoker(nint handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        /// <summary>
        /// Creates the delegate only while the field is null, so later calls return the same cached
        /// instance.
        /// </summary>
        private static global::System.Delegate GetOnBarcodeScanned_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Lcom_evsanix_datacapture_barcode_capture_BarcodeCaptureSession_Lcom_evsanix_datacapture_core_data_FrameData_Handler()
        {
            if (cb_onBarcodeScanned_OnBarcodeScanned_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Lcom_evsanix_datacapture_barcode_capture_BarcodeCaptureSession_Lcom_evsanix_datacapture_core_data_FrameData__V == null)
            {
                // CreateDelegate wraps the n_ method so that managed exceptions are handled at the
                // JNI boundary. The marshal type's shape (two pointers, three object references,
                // void return) must match n_'s parameter list.
                cb_onBarcodeScanned_OnBarcodeScanned_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Lcom_evsanix_datacapture_barcode_capture_BarcodeCaptureSession_Lcom_evsanix_datacapture_core_data_FrameData__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_OnBarcodeScanned_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Lcom_evsanix_datacapture_barcode_capture_BarcodeCaptureSession_Lcom_evsanix_datacapture_core_data_FrameData_));
            }
            return cb_onBarcodeScanned_OnBarcodeScanned_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Lcom_evsanix_datacapture_barcode_capture_BarcodeCaptureSession_Lcom_evsanix_datacapture_core_data_FrameData__V;
        }

        /// <summary>
        /// Entry point when Java calls onBarcodeScanned. DoNotTransfer is used for every handle
        /// because the references belong to the Java caller and are only borrowed for the length of
        /// this call.
        /// </summary>
        private static void n_OnBarcodeScanned_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Lcom_evsanix_datacapture_barcode_capture_BarcodeCaptureSession_Lcom_evsanix_datacapture_core_data_FrameData_(nint jnienv, nint native__this, nint native_barcodeCapture, nint native_session, nint native_data)
        {
            // Finds the managed listener bound to the Java this pointer; the next three lines
            // reuse or create proxies for the arguments.
            var __this = global::Java.Lang.Object.GetObject<IBarcodeCaptureListenerProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var barcodeCapture = global::Java.Lang.Object.GetObject<BarcodeCaptureProxy>(native_barcodeCapture, JniHandleOwnership.DoNotTransfer);
            var session = global::Java.Lang.Object.GetObject<BarcodeCaptureSessionProxy>(native_session, JniHandleOwnership.DoNotTransfer);
            var data = global::Java.Lang.Object.GetObject<IFrameDataProxy>(native_data, JniHandleOwnership.DoNotTransfer);
            __this.OnBarcodeScanned(barcodeCapture, session, data);
        }

        /// <summary>
        /// The .NET-to-Java direction: forwards a scan event to the wrapped Java listener.
        /// </summary>
        public unsafe void OnBarcodeScanned(BarcodeCaptureProxy barcodeCapture, BarcodeCaptureSessionProxy session, IFrameDataProxy data)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // Null proxies are sent as zero handles, which Java receives as null arguments.
                __args[0] = new JniArgumentValue(barcodeCapture == null ? global::System.IntPtr.Zero : barcodeCapture.Handle);
                __args[1] = new JniArgumentValue(session == null ? global::System.IntPtr.Zero : session.Handle);
                // The cast reaches the Handle of the object behind the IFrameDataProxy interface.
                __args[2] = new JniArgumentValue(data == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)data).Handle);
                // The signature string must list the parameter types in the same order as the
                // three argument slots above.
                _members_com_evsanix_datacapture_barcode_capture_BarcodeCaptureListener.InstanceMethods.InvokeAbstractVoidMethod("onBarcodeScanned.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSession;Lcom/evsanix/datacapture/core/data/FrameData;)V", this, __args);
            }
            finally
            {
                // The three KeepAlive calls keep every proxy reachable until Java returns, since
                // Java only received their raw handles.
                global::System.GC.KeepAlive(barcodeCapture);
                global::System.GC.KeepAlive(session);
                global::System.GC.KeepAlive(data);
            }
        }

        /// <summary>
        /// Same lazy caching as the scan handler, but with the one-object-argument marshal shape
        /// _JniMarshal_PPL_V.
        /// </summary>
        private static global::System.Delegate GetOnObservationStarted_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Handler()
        {
            if (cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture__V == null)
            {
                cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnObservationStarted_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_));
            }
            return cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture__V;
        }

        /// <summary>
        /// Java-to-.NET path for onObservationStarted; the single handle is borrowed for this call
        /// only.
        /// </summary>
        private static void n_OnObservationStarted_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_(nint jnienv, nint native__this, nint native_barcodeCapture)
        {
            var __this = global::Java.Lang.Object.GetObject<IBarcodeCaptureListenerProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var barcodeCapture = global::Java.Lang.Object.GetObject<BarcodeCaptureProxy>(native_barcodeCapture, JniHandleOwnership.DoNotTransfer);
            __this.OnObservationStarted(barcodeCapture);
        }

        /// <summary>
        /// Sends the start of observation to the Java listener; a null capture is passed as a null
        /// reference.
        /// </summary>
        public unsafe void OnObservationStarted(BarcodeCaptureProxy barcodeCapture)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(barcodeCapture == null ? global::System.IntPtr.Zero : barcodeCapture.Handle);
                _members_com_evsanix_datacapture_barcode_capture_BarcodeCaptureListener.InstanceMethods.InvokeAbstractVoidMethod("onObservationStarted.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(barcodeCapture);
            }
        }

        /// <summary>
        /// Lazily builds and caches the delegate for the stop callback, using the same shape as the
        /// start callback.
        /// </summary>
        private static global::System.Delegate GetOnObservationStopped_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Handler()
        {
            if (cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture__V == null)
            {
                cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnObservationStopped_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_));
            }
            return cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture__V;
        }

        /// <summary>
        /// Java-to-.NET path for onObservationStopped; it mirrors n_OnObservationStarted except for
        /// the target method.
        /// </summary>
        private static void n_OnObservationStopped_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_(nint jnienv, nint native__this, nint native_barcodeCapture)
        {
            var __this = global::Java.Lang.Object.GetObject<IBarcodeCaptureListenerProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var barcodeCapture = global::Java.Lang.Object.GetObject<BarcodeCaptureProxy>(native_barcodeCapture, JniHandleOwnership.DoNotTransfer);
            __this.OnObservationStopped(barcodeCapture);
        }

        /// <summary>
        /// Forwards the end of observation to the Java listener, with the same null handling and
        /// KeepAlive as the start call.
        /// </summary>
        public unsafe void OnObservationStopped(BarcodeCaptureProxy barcodeCapture)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(barcodeCapture == null ? global::System.IntPtr.Zero : barcodeCapture.Handle);
                _members_com_evsanix_datacapture_barcode_capture_BarcodeCaptureListener.InstanceMethods.InvokeAbstractVoidMethod("onObservationStopped.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(barcodeCapture);
            }
        }

        /// <summary>
        /// Reuses the three-object marshal shape of the scan callback, because onSessionUpdated
        /// takes the same parameters.
        /// </summary>
        private static global::System.Delegate GetOnSessionUpdated_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Lcom_evsanix_datacapture_barcode_capture_BarcodeCaptureSession_Lcom_evsanix_datacapture_core_data_FrameData_Handler()
        {
            if (cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Lcom_evsanix_datacapture_barcode_capture_BarcodeCaptureSession_Lcom_evsanix_datacapture_core_data_FrameData__V == null)
            {
                cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Lcom_evsanix_datacapture_barcode_capture_BarcodeCaptureSession_Lcom_evsanix_datacapture_core_data_FrameData__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Lcom_evsanix_datacapture_barcode_capture_BarcodeCaptureSession_Lcom_evsanix_datacapture_core_data_FrameData_));
            }
            return cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Lcom_evsanix_datacapture_barcode_capture_BarcodeCaptureSession_Lcom_evsanix_datacapture_core_data_FrameData__V;
        }

        /// <summary>
        /// Java-to-.NET path for session updates; the steps and borrowing rules match the scan
        /// callback exactly.
        /// </summary>
        private static void n_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_capture_BarcodeCapture_Lcom_evsanix_datacapture_barcode_capture_BarcodeCaptureSession_Lcom_evsanix_datacapture_core_data_FrameData_(nint jnienv, nint native__this, nint native_barcodeCapture, nint native_session, nint native_data)
        {
            var __this = global::Java.Lang.Object.GetObject<IBarcodeCaptureListenerProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var barcodeCapture = global::Java.Lang.Object.GetObject<BarcodeCaptureProxy>(native_barcodeCapture, JniHandleOwnership.DoNotTransfer);
            var session = global::Java.Lang.Object.GetObject<BarcodeCaptureSessionProxy>(native_session, JniHandleOwnership.DoNotTransfer);
            var data = global::Java.Lang.Object.GetObject<IFrameDataProxy>(native_data, JniHandleOwnership.DoNotTransfer);
            __this.OnSessionUpdated(barcodeCapture, session, data);
        }

        /// <summary>
        /// Forwards a session update to Java. Argument order and null handling match
        /// OnBarcodeScanned.
        /// </summary>
        public unsafe void OnSessionUpdated(BarcodeCaptureProxy barcodeCapture, BarcodeCaptureSessionProxy session, IFrameDataProxy data)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(barcodeCapture == null ? global::System.IntPtr.Zero : barcodeCapture.Handle);
                __args[1] = new JniArgumentValue(session == null ? global::System.IntPtr.Zero : session.Handle);
                __args[2] = new JniArgumentValue(data == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)data).Handle);
                _members_com_evsanix_datacapture_barcode_capture_BarcodeCaptureListener.InstanceMethods.InvokeAbstractVoidMethod("onSessionUpdated.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSession;Lcom/evsanix/datacapture/core/data/FrameData;)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(barcodeCapture);
                global::System.GC.KeepAlive(session);
                // Keeps data reachable until the Java call has finished reading its handle.
                global::System.GC.KeepAlive(data);
            }
        }
    }
}
