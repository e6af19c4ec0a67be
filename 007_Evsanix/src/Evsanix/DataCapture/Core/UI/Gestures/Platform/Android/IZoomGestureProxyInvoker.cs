/*
 * Wraps a Java zoom gesture object so managed code can add and remove listeners, trigger a zoom in
 * or out, and read its JSON form. It also routes the same five calls, when made from Java, back
 * into managed implementations. Outgoing methods pass arguments as JNI handles and invoke the Java
 * method by name and signature through the shared member cache. Incoming calls land on the static
 * n_ methods, whose delegates the handler getters create on first use and keep in the static
 * fields. Listeners cross the boundary as IZoomGestureListenerProxy, whose own invoker handles the
 * listener callbacks.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable disable

namespace Evsanix.DataCapture.Core.UI.Gestures.Platform.Android
{
    /// <summary>
    /// Maps this type to the Java ZoomGesture name; DoNotGenerateAcw stops the build from creating
    /// a Java callable wrapper, because this class wraps Java objects that already exist.
    /// </summary>
    [global::Android.Runtime.Register("com/evsanix/datacapture/core/ui/gesture/ZoomGesture", DoNotGenerateAcw = true)]
    internal class IZoomGestureProxyInvoker : global::Java.Lang.Object, IZoomGestureProxy
    {
        /// <summary>
        /// Caches the Java class and method IDs; each outgoing method below looks up its target
        /// here by name and JNI signature.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members_com_evsanix_datacapture_core_ui_gesture_ZoomGesture = new global::Android.Runtime.XAPeerMembers("com/evsanix/datacapture/core/ui/gesture/ZoomGesture", typeof(IZoomGestureProxyInvoker));

        /// <summary>
        /// One cached delegate for each Java method this type can receive a call for, five in all,
        /// each filled on first request by its handler getter.
        /// </summary>
        static Delegate cb_addListener_AddListener_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGestureListener__V;
        static Delegate cb_removeListener_RemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGestureListener__V;
        static Delegate cb_toJson_ToJson_Ljava_lang_String_;
        static Delegate cb_triggerZoomIn_TriggerZoomIn_V;
        static Delegate cb_triggerZoomOut_TriggerZoomOut_V;
        /// <summary>
        /// Handle of the Java class, taken from the member cache.
        /// </summary>
        static IntPtr java_class_ref
        {
            get { return _members_com_evsanix_datacapture_core_ui_gesture_ZoomGesture.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Makes the base Java.Lang.Object use this type's member cache for its JNI lookups.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members_com_evsanix_datacapture_core_ui_gesture_ZoomGesture; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the base class which Java class and managed type to
        /// use when it chooses how to dispatch calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members_com_evsanix_datacapture_core_ui_gesture_ZoomGesture.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members_com_evsanix_datacapture_core_ui_gesture_ZoomGesture.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer states whether this wrapper takes ownership
        /// of the JNI reference.
        /// </summary>
        public IZoomGestureProxyInvoker(IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Returns the native callback for addListener; the first call wraps the static method
        /// through JNINativeWrapper so that managed exceptions are caught before control returns to
        /// Java.
        /// </summary>
        static Delegate GetAddListener_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGestureListener_Handler ()
        {
            if (cb_addListener_AddListener_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGestureListener__V == null)
                cb_addListener_AddListener_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGestureListener__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_AddListener_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGestureListener_);
            return cb_addListener_AddListener_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGestureListener__V;
        }

        /// <summary>
        /// Resolves the Java gesture to its managed peer and wraps the listener handle without
        /// taking ownership of either reference; a zero listener handle becomes null and is
        /// forwarded unchanged.
        /// </summary>
        static void n_AddListener_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGestureListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureListenerProxy> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.AddListener (listener);
        }

        /// <summary>
        /// Same lazy creation as the addListener handler, for removeListener.
        /// </summary>
        static Delegate GetRemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGestureListener_Handler ()
        {
            if (cb_removeListener_RemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGestureListener__V == null)
                cb_removeListener_RemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGestureListener__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_RemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGestureListener_);
            return cb_removeListener_RemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGestureListener__V;
        }

        /// <summary>
        /// Unwraps the handles as the addListener callback does, then dispatches to RemoveListener.
        /// </summary>
        static void n_RemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_ZoomGestureListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var listener = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureListenerProxy> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.RemoveListener (listener);
        }

        /// <summary>
        /// The delegate type differs here because this callback takes only the environment and this
        /// handle and returns a reference instead of nothing.
        /// </summary>
        static Delegate GetToJsonHandler ()
        {
            if (cb_toJson_ToJson_Ljava_lang_String_ == null)
                cb_toJson_ToJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
            return cb_toJson_ToJson_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the managed JSON string into a new Java string, whose local reference is
        /// returned to Java as the method result.
        /// </summary>
        static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.ToJson ());
        }

        /// <summary>
        /// Native callback for triggerZoomIn, which takes no arguments besides the target object.
        /// </summary>
        static Delegate GetTriggerZoomInHandler ()
        {
            if (cb_triggerZoomIn_TriggerZoomIn_V == null)
                cb_triggerZoomIn_TriggerZoomIn_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_TriggerZoomIn);
            return cb_triggerZoomIn_TriggerZoomIn_V;
        }

        /// <summary>
        /// Finds the managed peer and forwards the request with no arguments.
        /// </summary>
        static void n_TriggerZoomIn (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.TriggerZoomIn ();
        }

        /// <summary>
        /// Zoom-out counterpart of the triggerZoomIn handler.
        /// </summary>
        static Delegate GetTriggerZoomOutHandler ()
        {
            if (cb_triggerZoomOut_TriggerZoomOut_V == null)
                cb_triggerZoomOut_TriggerZoomOut_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_TriggerZoomOut);
            return cb_triggerZoomOut_TriggerZoomOut_V;
        }

        /// <summary>
        /// Finds the managed peer and forwards the zoom-out request.
        /// </summary>
        static void n_TriggerZoomOut (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.TriggerZoomOut ();
        }

        /// <summary>
        /// Sends a listener to the Java gesture's addListener, passing the listener's handle, or a
        /// null reference when listener is null.
        /// </summary>
        public unsafe void AddListener (global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureListenerProxy listener)
        {
            const string __id = "addListener.(Lcom/evsanix/datacapture/core/ui/gesture/ZoomGestureListener;)V";
            try {
                // A single stack slot holds the one listener argument, so no heap array is
                // allocated for the call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                _members_com_evsanix_datacapture_core_ui_gesture_ZoomGesture.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Keeps the listener wrapper alive until the Java call has returned, even on an
                // exception, so its handle stays valid during the call.
                System.GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Same marshalling as AddListener, aimed at removeListener.
        /// </summary>
        public unsafe void RemoveListener (global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureListenerProxy listener)
        {
            const string __id = "removeListener.(Lcom/evsanix/datacapture/core/ui/gesture/ZoomGestureListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                _members_com_evsanix_datacapture_core_ui_gesture_ZoomGesture.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Holds the listener reachable across the JNI call, as in AddListener.
                System.GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Calls toJson and converts the Java string it returns; TransferLocalRef lets the
        /// conversion release the local reference once the .NET string is built, and a null Java
        /// string comes back as null.
        /// </summary>
        public unsafe string ToJson ()
        {
            const string __id = "toJson.()Ljava/lang/String;";
            // The argument pointer is null because toJson takes no parameters.
            var __rm = _members_com_evsanix_datacapture_core_ui_gesture_ZoomGesture.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Asks the Java gesture to zoom in; there are no parameters, so no argument array is
        /// built.
        /// </summary>
        public unsafe void TriggerZoomIn ()
        {
            const string __id = "triggerZoomIn.()V";
            _members_com_evsanix_datacapture_core_ui_gesture_ZoomGesture.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Zoom-out counterpart of TriggerZoomIn, also called with a null argument pointer.
        /// </summary>
        public unsafe void TriggerZoomOut ()
        {
            const string __id = "triggerZoomOut.()V";
            _members_com_evsanix_datacapture_core_ui_gesture_ZoomGesture.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
        }

    }
}
