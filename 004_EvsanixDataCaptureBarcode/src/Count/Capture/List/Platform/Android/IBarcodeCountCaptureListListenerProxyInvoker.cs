/*
 * Lets managed code work with a Java object that implements the capture-list listener interface,
 * in both directions. Managed to Java: each public On* method packs its proxy arguments as raw JNI
 * handles on the stack, calls the abstract Java method by name and signature, and keeps the
 * arguments alive until the call returns. Java to managed: each Get*Handler lazily builds and
 * caches a delegate over a static n_* method. When Java calls in, that method resolves the managed
 * peer for "this", wraps the handle arguments in proxies without taking ownership, and forwards to
 * the interface method. The four callbacks follow the same pattern; two pass a list and a session,
 * and two pass only a list.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Count.Capture.List.Internals;

namespace Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android
{
    /// <summary>
    /// DoNotGenerateAcw tells the Android build not to emit a Java wrapper class, because the Java
    /// interface named here already exists.
    /// </summary>
    [Register("com/evsanix/datacapture/barcode/count/capture/list/BarcodeCountCaptureListListener", DoNotGenerateAcw = true)]
    internal class IBarcodeCountCaptureListListenerProxyInvoker :
        global::Java.Lang.Object, IBarcodeCountCaptureListListenerProxy
    {
        /// <summary>
        /// JNI handle of the Java listener interface, taken from the peer-member table.
        /// </summary>
        private static nint java_class_ref => _members_com_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListListener.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members_com_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListListener;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members_com_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListListener.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members_com_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListListener.ManagedPeerType;

        /// <summary>
        /// Constructor used to wrap an existing Java handle. The transfer value decides whether
        /// this wrapper takes over the reference or leaves it with the caller.
        /// </summary>
        public IBarcodeCountCaptureListListenerProxyInvoker(nint handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Peer-member table for the listener interface. All four invoke calls resolve their Java
        /// methods on it by "name.signature" strings.
        /// </summary>
        static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListListener = new XAPeerMembers("com/evsanix/datacapture/barcode/count/capture/list/BarcodeCountCaptureListListener", typeof(IBarcodeCountCaptureListListenerProxyInvoker));

        /// <summary>
        /// Holds the delegate for onCaptureListCompleted once it has been built. Keeping it in a
        /// static field holds a reference to it for the process lifetime, so the delegate stays
        /// alive while the native side can still call through it.
        /// </summary>
        static Delegate? cb_onCaptureListCompleted_OnCaptureListCompleted_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListSession__V;

        private static Delegate
        GetOnCaptureListCompleted_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListSession_Handler()
        {
            // Builds the delegate only on first use. Later calls return the same instance. The
            // cast fixes the delegate to a void method that takes the JNI env, the target object
            // and two object handles, which matches the n_ method's four nint parameters.
            if (cb_onCaptureListCompleted_OnCaptureListCompleted_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListSession__V == null)
                cb_onCaptureListCompleted_OnCaptureListCompleted_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListSession__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnCaptureListCompleted_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListSession_);
            return cb_onCaptureListCompleted_OnCaptureListCompleted_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListSession__V;
        }

        private static void
        n_OnCaptureListCompleted_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListSession_(nint jnienv, nint native__this, nint native_list, nint native_session)
        {
            // Resolves the managed object that backs the Java "this" handle. DoNotTransfer leaves
            // the reference with Java. The null-forgiving operator marks a non-null result as
            // assumed here.
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.IBarcodeCountCaptureListListenerProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The list and session handles belong to the Java caller for the duration of the
            // callback, so they are wrapped with DoNotTransfer. The proxies must not delete
            // references they do not own.
            var list = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.BarcodeCountCaptureListProxy>(native_list, JniHandleOwnership.DoNotTransfer);
            var session = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.BarcodeCountCaptureListSessionProxy>(native_session, JniHandleOwnership.DoNotTransfer);
            // Forwards to the interface method on the resolved object. Whichever implementation
            // that object has decides what happens next.
            __this.OnCaptureListCompleted(list, session);
        }

        public unsafe void OnCaptureListCompleted(global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.BarcodeCountCaptureListProxy list, global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.BarcodeCountCaptureListSessionProxy session)
        {
            try
            {
                // Two JNI argument slots on the stack, in the same order as the Java signature:
                // the list first, then the session.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // A null proxy is passed as a zero handle, which Java receives as null. Otherwise
                // the wrapper's current handle is passed.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object?)list) == null ? nint.Zero : ((global::Java.Lang.Object)list).Handle);
                __args[1] = new JniArgumentValue(((global::Java.Lang.Object?)session) == null ? nint.Zero : ((global::Java.Lang.Object)session).Handle);
                // Invokes the Java method by its full signature string. The signature must name
                // BarcodeCountCaptureList and BarcodeCountCaptureListSession in this order and
                // return void, or the method lookup fails.
                _members_com_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListListener.InstanceMethods.InvokeAbstractVoidMethod("onCaptureListCompleted.(Lcom/evsanix/datacapture/barcode/count/capture/list/BarcodeCountCaptureList;Lcom/evsanix/datacapture/barcode/count/capture/list/BarcodeCountCaptureListSession;)V", this, __args);
            }
            finally
            {
                // The stack array holds only raw handles, so nothing else references the wrappers
                // during the call. KeepAlive keeps them reachable until the JNI call has returned,
                // so their handles cannot be released while Java is still using them.
                GC.KeepAlive(list);
                GC.KeepAlive(session);
            }
        }

        /// <summary>
        /// Cached delegate for onCaptureListSessionUpdated. Its lazy creation and dispatch follow
        /// the same steps as the completion callback above, with the same two arguments.
        /// </summary>
        static Delegate? cb_onCaptureListSessionUpdated_OnCaptureListSessionUpdated_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListSession__V;

        private static Delegate
        GetOnCaptureListSessionUpdated_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListSession_Handler()
        {
            if (cb_onCaptureListSessionUpdated_OnCaptureListSessionUpdated_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListSession__V == null)
                cb_onCaptureListSessionUpdated_OnCaptureListSessionUpdated_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListSession__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnCaptureListSessionUpdated_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListSession_);
            return cb_onCaptureListSessionUpdated_OnCaptureListSessionUpdated_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListSession__V;
        }

        private static void
        n_OnCaptureListSessionUpdated_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListSession_(nint jnienv, nint native__this, nint native_list, nint native_session)
        {
            // Resolves the managed listener for the Java "this" handle without taking ownership.
            // The list and session handles below are wrapped the same way.
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.IBarcodeCountCaptureListListenerProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var list = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.BarcodeCountCaptureListProxy>(native_list, JniHandleOwnership.DoNotTransfer);
            var session = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.BarcodeCountCaptureListSessionProxy>(native_session, JniHandleOwnership.DoNotTransfer);
            __this.OnCaptureListSessionUpdated(list, session);
        }

        public unsafe void OnCaptureListSessionUpdated(global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.BarcodeCountCaptureListProxy list, global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.BarcodeCountCaptureListSessionProxy session)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // Arguments are packed in signature order. A null list or session becomes a zero
                // handle.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object?)list) == null ? nint.Zero : ((global::Java.Lang.Object)list).Handle);
                __args[1] = new JniArgumentValue(((global::Java.Lang.Object?)session) == null ? nint.Zero : ((global::Java.Lang.Object)session).Handle);
                _members_com_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListListener.InstanceMethods.InvokeAbstractVoidMethod("onCaptureListSessionUpdated.(Lcom/evsanix/datacapture/barcode/count/capture/list/BarcodeCountCaptureList;Lcom/evsanix/datacapture/barcode/count/capture/list/BarcodeCountCaptureListSession;)V", this, __args);
            }
            finally
            {
                // Keeps both wrappers reachable until the Java call has finished, as in
                // OnCaptureListCompleted.
                GC.KeepAlive(list);
                GC.KeepAlive(session);
            }
        }

        /// <summary>
        /// Cached delegate for onObservationStarted. Unlike the two session callbacks, this one
        /// carries only the list.
        /// </summary>
        static Delegate? cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList__V;

        private static Delegate
        GetOnObservationStarted_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Handler()
        {
            // The cast differs from the session callbacks: it fixes a void method taking the JNI
            // env, the target object and a single object handle, to match the three-parameter n_
            // method below.
            if (cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList__V == null)
                cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnObservationStarted_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_);
            return cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList__V;
        }

        private static void
        n_OnObservationStarted_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_(nint jnienv, nint native__this, nint native_list)
        {
            // Resolves the managed listener and wraps the single list handle, leaving both
            // references owned by Java.
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.IBarcodeCountCaptureListListenerProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var list = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.BarcodeCountCaptureListProxy>(native_list, JniHandleOwnership.DoNotTransfer);
            __this.OnObservationStarted(list);
        }

        public unsafe void OnObservationStarted(global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.BarcodeCountCaptureListProxy list)
        {
            try
            {
                // A single argument slot, because the Java signature takes only a
                // BarcodeCountCaptureList.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object?)list) == null ? nint.Zero : ((global::Java.Lang.Object)list).Handle);
                _members_com_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListListener.InstanceMethods.InvokeAbstractVoidMethod("onObservationStarted.(Lcom/evsanix/datacapture/barcode/count/capture/list/BarcodeCountCaptureList;)V", this, __args);
            }
            finally
            {
                // Keeps the list wrapper alive until the Java call has returned.
                GC.KeepAlive(list);
            }
        }

        /// <summary>
        /// Cached delegate for onObservationStopped, built and used exactly like the
        /// observation-started one.
        /// </summary>
        static Delegate? cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList__V;

        private static Delegate
        GetOnObservationStopped_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_Handler()
        {
            if (cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList__V == null)
                cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnObservationStopped_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_);
            return cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList__V;
        }

        private static void
        n_OnObservationStopped_Lcom_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureList_(nint jnienv, nint native__this, nint native_list)
        {
            // Same resolution as the other callbacks: no references are taken over from Java.
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.IBarcodeCountCaptureListListenerProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var list = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.BarcodeCountCaptureListProxy>(native_list, JniHandleOwnership.DoNotTransfer);
            __this.OnObservationStopped(list);
        }

        public unsafe void OnObservationStopped(global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.BarcodeCountCaptureListProxy list)
        {
            try
            {
                // One argument slot for the list. A null list is sent as a zero handle.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object?)list) == null ? nint.Zero : ((global::Java.Lang.Object)list).Handle);
                _members_com_evsanix_datacapture_barcode_count_capture_list_BarcodeCountCaptureListListener.InstanceMethods.InvokeAbstractVoidMethod("onObservationStopped.(Lcom/evsanix/datacapture/barcode/count/capture/list/BarcodeCountCaptureList;)V", this, __args);
            }
            finally
            {
                // Keeps the list wrapper reachable across the JNI call.
                GC.KeepAlive(list);
            }
        }
    }
}
