/*
 * Lets managed code drive a Java frame source, and lets Java call a managed one, through the same
 * pair of paths used for the listener. Managed properties and methods read the current and desired
 * FrameSourceState, add and remove listeners, and request a state switch with a completion
 * callback. Each does this by calling the Java method named in its __id. The static n_ methods
 * carry Java calls into a managed IFrameSourceProxy and convert results back into local JNI
 * references. All lookups go through one static member table bound to the Java FrameSource
 * interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Source.Platform.Android {

    /// <summary>
    /// Wraps an existing Java frame source object so that managed code can use it as
    /// IFrameSourceProxy. No Java class is produced for this type; it maps onto the interface name
    /// in the attribute.
    /// </summary>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/FrameSource", DoNotGenerateAcw=true)]
    internal class IFrameSourceProxyInvoker : global::Java.Lang.Object, global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy {
        /// <summary>
        /// Class handle from the shared member table, the same table that each call below resolves
        /// against.
        /// </summary>
        static IntPtr java_class_ref {
            get {
                return _members_com_evsanix_datacapture_core_source_FrameSource.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Makes the base class resolve instance methods against the FrameSource interface.
            get { return _members_com_evsanix_datacapture_core_source_FrameSource; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // ThresholdClass and ThresholdType both read the FrameSource member table, so the
            // class handle and the managed peer type always describe one binding.
            get { return _members_com_evsanix_datacapture_core_source_FrameSource.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members_com_evsanix_datacapture_core_source_FrameSource.ManagedPeerType; }
        }

        /// <summary>
        /// Adopts an existing Java reference rather than creating an object; transfer decides
        /// whether the wrapper takes over that reference.
        /// </summary>
        public IFrameSourceProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        static Delegate cb_getCurrentState_GetCurrentStateProxy_Lcom_evsanix_datacapture_core_source_FrameSourceState_;
#pragma warning disable 0169

        /// <summary>
        /// Builds the wrapper on the first request and reuses it after that. The _JniMarshal_PP_L
        /// shape fits n_GetCurrentStateProxy: environment and this pointers in, one object handle
        /// out.
        /// </summary>
        static Delegate GetGetCurrentStateProxyHandler ()
        {
            if (cb_getCurrentState_GetCurrentStateProxy_Lcom_evsanix_datacapture_core_source_FrameSourceState_ == null)
                cb_getCurrentState_GetCurrentStateProxy_Lcom_evsanix_datacapture_core_source_FrameSourceState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentStateProxy);
            return cb_getCurrentState_GetCurrentStateProxy_Lcom_evsanix_datacapture_core_source_FrameSourceState_;
        }

        /// <summary>
        /// Java-to-managed getter: finds the managed frame source behind native__this without
        /// taking ownership of that reference, reads its CurrentStateProxy, and returns it to Java.
        /// </summary>
        static IntPtr n_GetCurrentStateProxy (IntPtr jnienv, IntPtr native__this)
        {
            global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A native method must return its object as a JNI reference, so the managed state is
            // converted to a new local reference here.
            return JNIEnv.ToLocalJniHandle( __this.CurrentStateProxy);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads getCurrentState from the Java source; the signature has no arguments, so null is
        /// passed in place of an argument array.
        /// </summary>
        public unsafe global::Evsanix.DataCapture.Core.Source.Platform.Android.FrameSourceState CurrentStateProxy {
            get {
                const string __id = "getCurrentState.()Lcom/evsanix/datacapture/core/source/FrameSourceState;";
                // The Java call returns a local reference, and TransferLocalRef hands it to the
                // wrapper, which then owns and releases it, so no reference is left behind by each
                // read. A null Java result comes back as null despite the !. Each read makes a new
                // JNI call; nothing is cached.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.FrameSourceState> (_members_com_evsanix_datacapture_core_source_FrameSource.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        static Delegate cb_getDesiredState_GetDesiredStateProxy_Lcom_evsanix_datacapture_core_source_FrameSourceState_;
#pragma warning disable 0169

        /// <summary>
        /// Same lazy, reused delegate pattern as getCurrentState, here for getDesiredState.
        /// </summary>
        static Delegate GetGetDesiredStateProxyHandler ()
        {
            if (cb_getDesiredState_GetDesiredStateProxy_Lcom_evsanix_datacapture_core_source_FrameSourceState_ == null)
                cb_getDesiredState_GetDesiredStateProxy_Lcom_evsanix_datacapture_core_source_FrameSourceState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDesiredStateProxy);
            return cb_getDesiredState_GetDesiredStateProxy_Lcom_evsanix_datacapture_core_source_FrameSourceState_;
        }

        /// <summary>
        /// Java-to-managed path for getDesiredState; returns the managed DesiredStateProxy as a new
        /// local reference.
        /// </summary>
        static IntPtr n_GetDesiredStateProxy (IntPtr jnienv, IntPtr native__this)
        {
            global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.DesiredStateProxy);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads getDesiredState from Java on every access and takes ownership of the returned
        /// local reference, as CurrentStateProxy does.
        /// </summary>
        public unsafe global::Evsanix.DataCapture.Core.Source.Platform.Android.FrameSourceState DesiredStateProxy {
            get {
                const string __id = "getDesiredState.()Lcom/evsanix/datacapture/core/source/FrameSourceState;";
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.FrameSourceState> (_members_com_evsanix_datacapture_core_source_FrameSource.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        static Delegate cb_addListener_AddListenerProxy_Lcom_evsanix_datacapture_core_source_FrameSourceListener_;
#pragma warning disable 0169

        /// <summary>
        /// Lazily builds the addListener wrapper, shaped for environment and this pointers, one
        /// object handle and a void return.
        /// </summary>
        static Delegate GetAddListenerProxy_Lcom_evsanix_datacapture_core_source_FrameSourceListener_Handler ()
        {
            if (cb_addListener_AddListenerProxy_Lcom_evsanix_datacapture_core_source_FrameSourceListener_ == null)
                cb_addListener_AddListenerProxy_Lcom_evsanix_datacapture_core_source_FrameSourceListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddListenerProxy_Lcom_evsanix_datacapture_core_source_FrameSourceListener_);
            return cb_addListener_AddListenerProxy_Lcom_evsanix_datacapture_core_source_FrameSourceListener_;
        }

        /// <summary>
        /// Java-to-managed addListener: the listener reference is wrapped without taking ownership
        /// and passed to the managed frame source, even when it is null.
        /// </summary>
        static void n_AddListenerProxy_Lcom_evsanix_datacapture_core_source_FrameSourceListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy? listener = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.AddListenerProxy (listener!);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls addListener on the Java source, passing the listener's existing handle, or
        /// IntPtr.Zero if the listener is null.
        /// </summary>
        public unsafe void AddListenerProxy (global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy listener)
        {
            const string __id = "addListener.(Lcom/evsanix/datacapture/core/source/FrameSourceListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                _members_com_evsanix_datacapture_core_source_FrameSource.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // KeepAlive covers only the duration of this call; it holds the listener's peer
                // until the Java method returns.
                global::System.GC.KeepAlive (listener);
            }
        }

        static Delegate cb_removeListener_RemoveListenerProxy_Lcom_evsanix_datacapture_core_source_FrameSourceListener_;

        /// <summary>
        /// Lazy, reused wrapper delegate for removeListener, with the same shape as addListener's.
        /// </summary>
        static Delegate GetRemoveListenerProxy_Lcom_evsanix_datacapture_core_source_FrameSourceListener_Handler ()
        {
            if (cb_removeListener_RemoveListenerProxy_Lcom_evsanix_datacapture_core_source_FrameSourceListener_ == null)
                cb_removeListener_RemoveListenerProxy_Lcom_evsanix_datacapture_core_source_FrameSourceListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveListenerProxy_Lcom_evsanix_datacapture_core_source_FrameSourceListener_);
            return cb_removeListener_RemoveListenerProxy_Lcom_evsanix_datacapture_core_source_FrameSourceListener_;
        }

        /// <summary>
        /// Java-to-managed removeListener: wraps the listener reference without taking ownership
        /// and forwards it, passing null through as null.
        /// </summary>
        static void n_RemoveListenerProxy_Lcom_evsanix_datacapture_core_source_FrameSourceListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy? listener = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.RemoveListenerProxy (listener!);
        }

        /// <summary>
        /// Calls removeListener on the Java source; a null listener is sent as a Java null.
        /// </summary>
        public unsafe void RemoveListenerProxy (global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy listener)
        {
            const string __id = "removeListener.(Lcom/evsanix/datacapture/core/source/FrameSourceListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                _members_com_evsanix_datacapture_core_source_FrameSource.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (listener);
            }
        }

        static Delegate cb_switchToDesiredState_SwitchToDesiredStateProxy_Lcom_evsanix_datacapture_core_source_FrameSourceState_Lcom_evsanix_datacapture_core_common_async_Callback_;

        /// <summary>
        /// Lazily builds the switchToDesiredState wrapper: environment and this pointers, two
        /// object handles and a void return.
        /// </summary>
        static Delegate GetSwitchToDesiredStateProxy_Lcom_evsanix_datacapture_core_source_FrameSourceState_Lcom_evsanix_datacapture_core_common_async_Callback_Handler ()
        {
            if (cb_switchToDesiredState_SwitchToDesiredStateProxy_Lcom_evsanix_datacapture_core_source_FrameSourceState_Lcom_evsanix_datacapture_core_common_async_Callback_ == null)
                cb_switchToDesiredState_SwitchToDesiredStateProxy_Lcom_evsanix_datacapture_core_source_FrameSourceState_Lcom_evsanix_datacapture_core_common_async_Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SwitchToDesiredStateProxy_Lcom_evsanix_datacapture_core_source_FrameSourceState_Lcom_evsanix_datacapture_core_common_async_Callback_);
            return cb_switchToDesiredState_SwitchToDesiredStateProxy_Lcom_evsanix_datacapture_core_source_FrameSourceState_Lcom_evsanix_datacapture_core_common_async_Callback_;
        }

        /// <summary>
        /// Java-to-managed switchToDesiredState: both the target state and the whenDone callback
        /// are wrapped without taking ownership of their references.
        /// </summary>
        static void n_SwitchToDesiredStateProxy_Lcom_evsanix_datacapture_core_source_FrameSourceState_Lcom_evsanix_datacapture_core_common_async_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_desiredState, IntPtr native_whenDone)
        {
            global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Evsanix.DataCapture.Core.Source.Platform.Android.FrameSourceState? desiredState = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.FrameSourceState> (native_desiredState, JniHandleOwnership.DoNotTransfer);
            global::Evsanix.DataCapture.Core.Common.Async.Platform.Android.ICallback? whenDone = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Async.Platform.Android.ICallback> (native_whenDone, JniHandleOwnership.DoNotTransfer);
            // Either value may be null if Java passed null; both are forwarded unchanged to the
            // managed frame source.
            __this.SwitchToDesiredStateProxy (desiredState!, whenDone!);
        }

        /// <summary>
        /// Asks the Java source to switch to desiredState. The signature takes the state and a
        /// Callback object and returns void, so this method reports no outcome of its own.
        /// </summary>
        public unsafe void SwitchToDesiredStateProxy (global::Evsanix.DataCapture.Core.Source.Platform.Android.FrameSourceState desiredState, global::Evsanix.DataCapture.Core.Common.Async.Platform.Android.ICallback whenDone)
        {
            const string __id = "switchToDesiredState.(Lcom/evsanix/datacapture/core/source/FrameSourceState;Lcom/evsanix/datacapture/core/common/async/Callback;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Slot order follows the signature: the state first, then the callback; each null
                // becomes IntPtr.Zero.
                __args [0] = new JniArgumentValue ((desiredState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) desiredState).Handle);
                __args [1] = new JniArgumentValue ((whenDone == null) ? IntPtr.Zero : ((global::Java.Lang.Object) whenDone).Handle);
                _members_com_evsanix_datacapture_core_source_FrameSource.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Both peers stay reachable until Java returns, since the slots held only their
                // raw handles.
                global::System.GC.KeepAlive (desiredState);
                global::System.GC.KeepAlive (whenDone);
            }
        }

        /// <summary>
        /// Static table that binds the Java FrameSource interface to this invoker; it is built once
        /// at type initialization and used by every lookup above.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members_com_evsanix_datacapture_core_source_FrameSource = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/core/source/FrameSource", typeof (IFrameSourceProxyInvoker));
    }
}
