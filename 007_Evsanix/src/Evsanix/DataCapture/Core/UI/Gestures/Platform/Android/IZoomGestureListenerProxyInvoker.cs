/*
 * Wraps a Java object that implements the zoom gesture listener interface so managed code can call
 * it, and routes calls made from Java back into managed listener implementations. Outgoing calls
 * turn the gesture argument into a JNI handle and invoke the Java method by name and signature
 * through the shared member cache. Incoming calls arrive at the static n_ methods, which recover
 * the managed peer and the gesture wrapper and dispatch through the interface. The handler getters
 * build the delegates for those methods on first use and keep them in the static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable disable

namespace Evsanix.DataCapture.Core.UI.Gestures.Platform.Android
{
    /// <summary>
    /// Maps this type to the Java interface name; DoNotGenerateAcw stops the Android build from
    /// creating a Java callable wrapper, because this class wraps Java objects that already exist
    /// rather than being created from Java.
    /// </summary>
    [global::Android.Runtime.Register("com/evsanix/datacapture/core/ui/gesture/ZoomGestureListener", DoNotGenerateAcw = true)]
    internal class IZoomGestureListenerProxyInvoker : global::Java.Lang.Object, IZoomGestureListenerProxy
    {
        /// <summary>
        /// Caches the Java class and method lookups for this interface; both outgoing calls below
        /// resolve their method IDs through it by name and JNI signature.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members_com_evsanix_datacapture_core_ui_gesture_ZoomGestureListener = new global::Android.Runtime.XAPeerMembers("com/evsanix/datacapture/core/ui/gesture/ZoomGestureListener", typeof(IZoomGestureListenerProxyInvoker));

        /// <summary>
        /// Native callback delegates, created on the first request to their handler getter and
        /// reused after that.
        /// </summary>
        static Delegate cb_onZoomInGesture_OnZoomInGesture_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGesture__V;
        static Delegate cb_onZoomOutGesture_OnZoomOutGesture_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGesture__V;
        /// <summary>
        /// Handle of the Java interface class, read from the member cache.
        /// </summary>
        static IntPtr java_class_ref
        {
            get { return _members_com_evsanix_datacapture_core_ui_gesture_ZoomGestureListener.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Points the base Java.Lang.Object at this interface's member cache instead of its own.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members_com_evsanix_datacapture_core_ui_gesture_ZoomGestureListener; }
        }

        /// <summary>
        /// Together with ThresholdType, reports the Java class and managed type that the base class
        /// uses when it decides how to dispatch method calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members_com_evsanix_datacapture_core_ui_gesture_ZoomGestureListener.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members_com_evsanix_datacapture_core_ui_gesture_ZoomGestureListener.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer decides whether this wrapper takes over the
        /// JNI reference or leaves it with the caller.
        /// </summary>
        public IZoomGestureListenerProxyInvoker(IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Returns the native callback for onZoomInGesture; JNINativeWrapper.CreateDelegate wraps
        /// the static method so that managed exceptions are caught before control returns to Java.
        /// </summary>
        static Delegate GetOnZoomInGesture_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGesture_Handler ()
        {
            if (cb_onZoomInGesture_OnZoomInGesture_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGesture__V == null)
                cb_onZoomInGesture_OnZoomInGesture_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGesture__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_OnZoomInGesture_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGesture_);
            return cb_onZoomInGesture_OnZoomInGesture_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGesture__V;
        }

        /// <summary>
        /// Called from Java with raw handles; both are looked up with DoNotTransfer because the
        /// references stay owned by the JNI call, and a zero gesture handle yields a null gesture,
        /// which is passed on unchanged.
        /// </summary>
        static void n_OnZoomInGesture_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGesture_ (IntPtr jnienv, IntPtr native__this, IntPtr native_zoomGesture)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var zoomGesture = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureProxy> (native_zoomGesture, JniHandleOwnership.DoNotTransfer);
            __this.OnZoomInGesture (zoomGesture);
        }

        /// <summary>
        /// Mirrors the zoom-in handler for onZoomOutGesture.
        /// </summary>
        static Delegate GetOnZoomOutGesture_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGesture_Handler ()
        {
            if (cb_onZoomOutGesture_OnZoomOutGesture_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGesture__V == null)
                cb_onZoomOutGesture_OnZoomOutGesture_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGesture__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_OnZoomOutGesture_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGesture_);
            return cb_onZoomOutGesture_OnZoomOutGesture_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGesture__V;
        }

        /// <summary>
        /// Same unwrapping as the zoom-in callback, dispatching to OnZoomOutGesture.
        /// </summary>
        static void n_OnZoomOutGesture_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGesture_ (IntPtr jnienv, IntPtr native__this, IntPtr native_zoomGesture)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var zoomGesture = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureProxy> (native_zoomGesture, JniHandleOwnership.DoNotTransfer);
            __this.OnZoomOutGesture (zoomGesture);
        }

        /// <summary>
        /// Calls the Java listener's onZoomInGesture; a null gesture is sent as a null Java
        /// reference.
        /// </summary>
        public unsafe void OnZoomInGesture (global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureProxy zoomGesture)
        {
            const string __id = "onZoomInGesture.(Lcom/evsanix/datacapture/core/ui/gesture/ZoomGesture;)V";
            try {
                // One-slot argument array on the stack, matching the single object parameter in
                // the JNI signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((zoomGesture == null) ? IntPtr.Zero : ((global::Java.Lang.Object) zoomGesture).Handle);
                _members_com_evsanix_datacapture_core_ui_gesture_ZoomGestureListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Keeps the gesture wrapper reachable until the Java call has returned, even if it
                // throws, so its handle cannot be released partway through.
                System.GC.KeepAlive (zoomGesture);
            }
        }

        /// <summary>
        /// Same marshalling as OnZoomInGesture, aimed at onZoomOutGesture.
        /// </summary>
        public unsafe void OnZoomOutGesture (global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureProxy zoomGesture)
        {
            const string __id = "onZoomOutGesture.(Lcom/evsanix/datacapture/core/ui/gesture/ZoomGesture;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((zoomGesture == null) ? IntPtr.Zero : ((global::Java.Lang.Object) zoomGesture).Handle);
                _members_com_evsanix_datacapture_core_ui_gesture_ZoomGestureListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // As in the zoom-in call, keeps the wrapper alive past the JNI invocation.
                System.GC.KeepAlive (zoomGesture);
            }
        }

    }
}
