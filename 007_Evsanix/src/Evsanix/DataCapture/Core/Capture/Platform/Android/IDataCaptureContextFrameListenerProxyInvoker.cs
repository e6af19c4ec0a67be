/*
 * Wraps an existing Java object that implements the frame listener interface so managed code can
 * hold it as IDataCaptureContextFrameListenerProxy. Outgoing calls put each managed argument's JNI
 * handle into a stack buffer and invoke the matching abstract Java method through the shared
 * peer-members table. Incoming calls take the opposite path: a cached delegate per method wraps a
 * static n_ method, which turns the Java receiver and arguments into managed peers and calls the
 * interface method on the receiver. One static members table serves every instance and all four
 * method pairs.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Core.Data.Platform.Android;

namespace Evsanix.DataCapture.Core.Capture.Platform.Android
{
    /// <summary>
    /// DoNotGenerateAcw tells the Android build not to emit a Java wrapper class for this type, so
    /// the Register name only binds it to the existing Java interface.
    /// </summary>
    [Register("com/evsanix/datacapture/core/capture/DataCaptureContextFrameListener", DoNotGenerateAcw = true)]
    internal class IDataCaptureContextFrameListenerProxyInvoker : global::Java.Lang.Object, IDataCaptureContextFrameListenerProxy
    {
        /// <summary>
        /// Caches the Java type and method lookups for the interface, built once when the class is
        /// first initialized and then used by every property and call below.
        /// </summary>
        static readonly JniPeerMembers _members_com_evsanix_datacapture_core_capture_DataCaptureContextFrameListener = new XAPeerMembers("com/evsanix/datacapture/core/capture/DataCaptureContextFrameListener", typeof(IDataCaptureContextFrameListenerProxyInvoker));

        /// <summary>
        /// Returns the handle of the Java interface class, the same value that ThresholdClass
        /// reports.
        /// </summary>
        static IntPtr java_class_ref
        {
            get { return _members_com_evsanix_datacapture_core_capture_DataCaptureContextFrameListener.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Points the base Java.Lang.Object machinery at this interface's member table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members_com_evsanix_datacapture_core_capture_DataCaptureContextFrameListener; }
        }

        /// <summary>
        /// Together with ThresholdType, reports the Java interface class and its managed peer type
        /// to the base class instead of anything specific to this invoker.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members_com_evsanix_datacapture_core_capture_DataCaptureContextFrameListener.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members_com_evsanix_datacapture_core_capture_DataCaptureContextFrameListener.ManagedPeerType; }
        }

        /// <summary>
        /// Adopts an existing Java reference; transfer tells the base class whether to take over
        /// and release handle or to leave it with the caller.
        /// </summary>
        public IDataCaptureContextFrameListenerProxyInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Forwards the call to the Java object's onFrameProcessingFinished. Each non-null argument
        /// is cast to Java.Lang.Object to reach its handle, so it must be a Java-backed object. A
        /// Java exception thrown by the callee propagates out of this method after the finally
        /// block runs.
        /// </summary>
        public unsafe void OnFrameProcessingFinished(DataCaptureContextProxy dataCaptureContext, IFrameDataProxy frameData)
        {
            // JNI name and signature: two Java object parameters, DataCaptureContext then
            // FrameData, and V for a void return. It must match the Java interface exactly, or the
            // method lookup fails.
            const string __id = "onFrameProcessingFinished.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/data/FrameData;)V";

            try
            {
                // The arguments live in a stack buffer sized to the parameter count, so each frame
                // notification allocates nothing on the managed heap for them.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // A null managed argument is sent as IntPtr.Zero, which Java receives as null.
                __args[0] = new JniArgumentValue((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object)dataCaptureContext).Handle);
                __args[1] = new JniArgumentValue((frameData == null) ? IntPtr.Zero : ((global::Java.Lang.Object)frameData).Handle);
                // Abstract dispatch runs the Java object's own implementation, resolved through
                // its runtime class.
                _members_com_evsanix_datacapture_core_capture_DataCaptureContextFrameListener.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps both wrappers reachable until the Java call has returned, so their handles
                // cannot be released while Java is still using them.
                GC.KeepAlive(dataCaptureContext);
                GC.KeepAlive(frameData);
            }
        }

        /// <summary>
        /// Same marshalling as OnFrameProcessingFinished, aimed at onFrameProcessingStarted with
        /// the same two arguments in the same order.
        /// </summary>
        public unsafe void OnFrameProcessingStarted(DataCaptureContextProxy dataCaptureContext, IFrameDataProxy frameData)
        {
            const string __id = "onFrameProcessingStarted.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/data/FrameData;)V";

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object)dataCaptureContext).Handle);
                __args[1] = new JniArgumentValue((frameData == null) ? IntPtr.Zero : ((global::Java.Lang.Object)frameData).Handle);
                _members_com_evsanix_datacapture_core_capture_DataCaptureContextFrameListener.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(dataCaptureContext);
                GC.KeepAlive(frameData);
            }
        }

        /// <summary>
        /// Single-argument variant: only the context handle is passed, in a one-slot buffer.
        /// </summary>
        public unsafe void OnObservationStarted(DataCaptureContextProxy dataCaptureContext)
        {
            const string __id = "onObservationStarted.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)V";

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object)dataCaptureContext).Handle);
                _members_com_evsanix_datacapture_core_capture_DataCaptureContextFrameListener.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(dataCaptureContext);
            }
        }

        /// <summary>
        /// Mirrors OnObservationStarted for onObservationStopped; a null context is again sent as a
        /// Java null.
        /// </summary>
        public unsafe void OnObservationStopped(DataCaptureContextProxy dataCaptureContext)
        {
            const string __id = "onObservationStopped.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)V";

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object)dataCaptureContext).Handle);
                _members_com_evsanix_datacapture_core_capture_DataCaptureContextFrameListener.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(dataCaptureContext);
            }
        }

        /// <summary>
        /// Holds the delegate that Java-to-managed calls of onFrameProcessingFinished go through.
        /// It stays null until its getter is first called.
        /// </summary>
        static Delegate? cb_onFrameProcessingFinished_OnFrameProcessingFinished_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_data_FrameData__V;
#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate on first use and returns the cached one afterwards.
        /// JNINativeWrapper.CreateDelegate wraps the static method so that exceptions are handled
        /// at the Java boundary.
        /// </summary>
        static Delegate GetOnFrameProcessingFinished_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_data_FrameData_Handler()
        {
            // The cast fixes the delegate's shape: two pointers for the JNI environment and the
            // receiver, two for the object arguments, and a void return, matching the n_ method's
            // four IntPtr parameters.
            if (cb_onFrameProcessingFinished_OnFrameProcessingFinished_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_data_FrameData__V is null)
                cb_onFrameProcessingFinished_OnFrameProcessingFinished_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_data_FrameData__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnFrameProcessingFinished_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_data_FrameData_);
            return cb_onFrameProcessingFinished_OnFrameProcessingFinished_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_data_FrameData__V;
        }

        /// <summary>
        /// Entry point from Java. Every argument arrives as a raw JNI reference owned by the
        /// caller, so each lookup uses DoNotTransfer and the wrappers never release those
        /// references.
        /// </summary>
        static void n_OnFrameProcessingFinished_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_data_FrameData_(IntPtr jnienv, IntPtr native__this, IntPtr native_dataCaptureContext, IntPtr native_frameData)
        {
            // Looks up the managed object registered for the Java receiver, or wraps it if there
            // is none, so the call reaches whatever managed listener stands behind it.
            var __this = global::Java.Lang.Object.GetObject<IDataCaptureContextFrameListenerProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The ! operator adds no check, so a null Java argument is passed on as null.
            var dataCaptureContext = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy>(native_dataCaptureContext, JniHandleOwnership.DoNotTransfer)!;
            var frameData = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy>(native_frameData, JniHandleOwnership.DoNotTransfer)!;
            __this.OnFrameProcessingFinished(dataCaptureContext, frameData);
        }
#pragma warning restore 0169

        static Delegate? cb_onFrameProcessingStarted_OnFrameProcessingStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_data_FrameData__V;
#pragma warning disable 0169
        static Delegate GetOnFrameProcessingStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_data_FrameData_Handler()
        {
            if (cb_onFrameProcessingStarted_OnFrameProcessingStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_data_FrameData__V is null)
                cb_onFrameProcessingStarted_OnFrameProcessingStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_data_FrameData__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnFrameProcessingStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_data_FrameData_);
            return cb_onFrameProcessingStarted_OnFrameProcessingStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_data_FrameData__V;
        }

        /// <summary>
        /// Performs the same translation as the finished callback, then dispatches to
        /// OnFrameProcessingStarted.
        /// </summary>
        static void n_OnFrameProcessingStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_data_FrameData_(IntPtr jnienv, IntPtr native__this, IntPtr native_dataCaptureContext, IntPtr native_frameData)
        {
            var __this = global::Java.Lang.Object.GetObject<IDataCaptureContextFrameListenerProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var dataCaptureContext = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy>(native_dataCaptureContext, JniHandleOwnership.DoNotTransfer)!;
            var frameData = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy>(native_frameData, JniHandleOwnership.DoNotTransfer)!;
            __this.OnFrameProcessingStarted(dataCaptureContext, frameData);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for onObservationStarted calls arriving from Java. Its one-object
        /// signature uses the three-pointer marshal shape.
        /// </summary>
        static Delegate? cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext__V;
#pragma warning disable 0169
        static Delegate GetOnObservationStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Handler()
        {
            if (cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext__V is null)
                cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnObservationStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_);
            return cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext__V;
        }

        /// <summary>
        /// Converts the receiver and the single context reference without releasing either, then
        /// dispatches to OnObservationStarted.
        /// </summary>
        static void n_OnObservationStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_(IntPtr jnienv, IntPtr native__this, IntPtr native_dataCaptureContext)
        {
            var __this = global::Java.Lang.Object.GetObject<IDataCaptureContextFrameListenerProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var dataCaptureContext = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy>(native_dataCaptureContext, JniHandleOwnership.DoNotTransfer)!;
            __this.OnObservationStarted(dataCaptureContext);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for onObservationStopped, built lazily like the others.
        /// </summary>
        static Delegate? cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_core_capture_DataCaptureContext__V;
#pragma warning disable 0169
        static Delegate GetOnObservationStopped_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Handler()
        {
            if (cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_core_capture_DataCaptureContext__V is null)
                cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_core_capture_DataCaptureContext__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnObservationStopped_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_);
            return cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_core_capture_DataCaptureContext__V;
        }

        /// <summary>
        /// Mirrors the started callback: Java's stopped notification reaches the managed listener
        /// through OnObservationStopped.
        /// </summary>
        static void n_OnObservationStopped_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_(IntPtr jnienv, IntPtr native__this, IntPtr native_dataCaptureContext)
        {
            var __this = global::Java.Lang.Object.GetObject<IDataCaptureContextFrameListenerProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var dataCaptureContext = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy>(native_dataCaptureContext, JniHandleOwnership.DoNotTransfer)!;
            __this.OnObservationStopped(dataCaptureContext);
        }
#pragma warning restore 0169
    }
}
