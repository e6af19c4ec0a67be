/*
 * Lets managed code call, and be called by, a Java object that receives frame source callbacks:
 * frames, observation start and stop, and state changes. Each callback has two halves. The static
 * n_ methods take raw JNI handles from Java, look up or wrap the managed peers, and call the
 * managed interface method. The public instance methods go the other way: they pack managed peers
 * into JNI argument slots and call the Java method by name and signature. Both halves, and the
 * class-handle properties, resolve through one static member table bound to the Java listener
 * interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Source.Platform.Android
{
    /// <summary>
    /// Wraps a Java object that already implements the listener interface and gives it the managed
    /// IFrameSourceListenerProxy shape. DoNotGenerateAcw means no Java class is produced for this
    /// type; it maps onto the existing Java interface name given here.
    /// </summary>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/FrameSourceListener", DoNotGenerateAcw=true)]
    internal class IFrameSourceListenerProxyInvoker : global::Java.Lang.Object, Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy {
        /// <summary>
        /// Raw handle of the Java listener class, taken from the same static member table that
        /// every call uses, so it always names the same class as the method lookups.
        /// </summary>
        static IntPtr java_class_ref {
            get {
                return _members_com_evsanix_datacapture_core_source_FrameSourceListener.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members_com_evsanix_datacapture_core_source_FrameSourceListener; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members_com_evsanix_datacapture_core_source_FrameSourceListener.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members_com_evsanix_datacapture_core_source_FrameSourceListener.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer tells the base class whether to take over
        /// that reference or leave it with the caller. No Java object is created here.
        /// </summary>
        public IFrameSourceListenerProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Holds the wrapper delegate once it is built, so later requests reuse it instead of
        /// building another.
        /// </summary>
        static Delegate cb_onFrameOutput_OnFrameOutput_Lcom_evsanix_datacapture_core_source_FrameSource_Lcom_evsanix_datacapture_core_data_FrameData_;

        /// <summary>
        /// Builds the wrapper lazily. The cast picks the marshal delegate shape that matches
        /// n_OnFrameOutput: environment and this pointers, two object handles, and no return value.
        /// JNINativeWrapper.CreateDelegate wraps it so that managed exceptions are handled by the
        /// runtime instead of unwinding through Java frames.
        /// </summary>
        static Delegate GetOnFrameOutput_Lcom_evsanix_datacapture_core_source_FrameSource_Lcom_evsanix_datacapture_core_data_FrameData_Handler ()
        {
            if (cb_onFrameOutput_OnFrameOutput_Lcom_evsanix_datacapture_core_source_FrameSource_Lcom_evsanix_datacapture_core_data_FrameData_ == null)
                cb_onFrameOutput_OnFrameOutput_Lcom_evsanix_datacapture_core_source_FrameSource_Lcom_evsanix_datacapture_core_data_FrameData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnFrameOutput_Lcom_evsanix_datacapture_core_source_FrameSource_Lcom_evsanix_datacapture_core_data_FrameData_);
            return cb_onFrameOutput_OnFrameOutput_Lcom_evsanix_datacapture_core_source_FrameSource_Lcom_evsanix_datacapture_core_data_FrameData_;
        }

        /// <summary>
        /// Entry point for Java calling onFrameOutput on a managed listener: jnienv and
        /// native__this identify the call, and the other two are JNI references to the arguments.
        /// </summary>
        static void n_OnFrameOutput_Lcom_evsanix_datacapture_core_source_FrameSource_Lcom_evsanix_datacapture_core_data_FrameData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frameSource, IntPtr native_frame)
        {
            // DoNotTransfer: these references belong to the JNI call frame, so the managed
            // wrappers must neither take them over nor release them.
            global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy? frameSource = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy> (native_frameSource, JniHandleOwnership.DoNotTransfer);
            global::Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy? frame = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy> (native_frame, JniHandleOwnership.DoNotTransfer);
            // A null Java argument reaches this point as null; the ! only quiets the nullable
            // check, so the listener receives null unchanged.
            __this.OnFrameOutput (frameSource!, frame!);
        }

        /// <summary>
        /// Managed-to-Java direction: invokes onFrameOutput on the wrapped Java listener. __id is
        /// the method name, a dot, then its JNI signature: two object arguments of the FrameSource
        /// and FrameData classes and a V (void) return.
        /// </summary>
        public unsafe void OnFrameOutput (global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy frameSource, global::Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy frame)
        {
            const string __id = "onFrameOutput.(Lcom/evsanix/datacapture/core/source/FrameSource;Lcom/evsanix/datacapture/core/data/FrameData;)V";
            try {
                // Two argument slots on the stack, one per Java parameter, filled in signature
                // order; a different order would hand Java the arguments swapped.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null managed argument becomes IntPtr.Zero, which Java sees as null; otherwise
                // the peer's existing handle is passed and no new reference is made.
                __args [0] = new JniArgumentValue ((frameSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSource).Handle);
                __args [1] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
                // Looks up the Java method by __id on the listener interface and calls it
                // virtually on this object's handle, so the Java implementation's own method runs.
                _members_com_evsanix_datacapture_core_source_FrameSourceListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Only raw handles went into the argument slots, so these calls keep the managed
                // peers, and with them their handles, alive until Java has returned.
                global::System.GC.KeepAlive (frameSource);
                global::System.GC.KeepAlive (frame);
            }
        }

        static Delegate cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_core_source_FrameSource_;

        /// <summary>
        /// Same caching and lazy creation as the frame-output delegate, here for
        /// onObservationStarted with a single object argument.
        /// </summary>
        static Delegate GetOnObservationStarted_Lcom_evsanix_datacapture_core_source_FrameSource_Handler ()
        {
            if (cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_core_source_FrameSource_ == null)
                cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_core_source_FrameSource_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStarted_Lcom_evsanix_datacapture_core_source_FrameSource_);
            return cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_core_source_FrameSource_;
        }

        /// <summary>
        /// Java-to-managed path for onObservationStarted: wraps the source reference without taking
        /// ownership and forwards it; a null source is forwarded as null.
        /// </summary>
        static void n_OnObservationStarted_Lcom_evsanix_datacapture_core_source_FrameSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frameSource)
        {
            global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy? frameSource = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy> (native_frameSource, JniHandleOwnership.DoNotTransfer);
            __this.OnObservationStarted (frameSource!);
        }

        /// <summary>
        /// Calls onObservationStarted on the Java listener with one FrameSource argument and a void
        /// return, packing the source as its handle, or as IntPtr.Zero for null.
        /// </summary>
        public unsafe void OnObservationStarted (global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy frameSource)
        {
            const string __id = "onObservationStarted.(Lcom/evsanix/datacapture/core/source/FrameSource;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((frameSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSource).Handle);
                _members_com_evsanix_datacapture_core_source_FrameSourceListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Keeps the source's peer alive across the JNI call, because the slot holds only
                // its raw handle.
                global::System.GC.KeepAlive (frameSource);
            }
        }

        static Delegate cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_core_source_FrameSource_;

        static Delegate GetOnObservationStopped_Lcom_evsanix_datacapture_core_source_FrameSource_Handler ()
        {
            if (cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_core_source_FrameSource_ == null)
                cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_core_source_FrameSource_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStopped_Lcom_evsanix_datacapture_core_source_FrameSource_);
            return cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_core_source_FrameSource_;
        }

        /// <summary>
        /// Mirror of the observation-started path for onObservationStopped; the frame source is
        /// wrapped with DoNotTransfer and passed on even when it is null.
        /// </summary>
        static void n_OnObservationStopped_Lcom_evsanix_datacapture_core_source_FrameSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frameSource)
        {
            global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy? frameSource = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy> (native_frameSource, JniHandleOwnership.DoNotTransfer);
            __this.OnObservationStopped (frameSource!);
        }

        /// <summary>
        /// Calls the Java onObservationStopped with a single FrameSource handle; the n_ method
        /// above handles the reverse direction.
        /// </summary>
        public unsafe void OnObservationStopped (global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy frameSource)
        {
            const string __id = "onObservationStopped.(Lcom/evsanix/datacapture/core/source/FrameSource;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((frameSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSource).Handle);
                _members_com_evsanix_datacapture_core_source_FrameSourceListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (frameSource);
            }
        }

        static Delegate cb_onStateChanged_OnStateChanged_Lcom_evsanix_datacapture_core_source_FrameSource_Lcom_evsanix_datacapture_core_source_FrameSourceState_;

        /// <summary>
        /// Lazily builds the onStateChanged wrapper; like onFrameOutput, it takes two object
        /// handles: the source and the new state.
        /// </summary>
        static Delegate GetOnStateChanged_Lcom_evsanix_datacapture_core_source_FrameSource_Lcom_evsanix_datacapture_core_source_FrameSourceState_Handler ()
        {
            if (cb_onStateChanged_OnStateChanged_Lcom_evsanix_datacapture_core_source_FrameSource_Lcom_evsanix_datacapture_core_source_FrameSourceState_ == null)
                cb_onStateChanged_OnStateChanged_Lcom_evsanix_datacapture_core_source_FrameSource_Lcom_evsanix_datacapture_core_source_FrameSourceState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnStateChanged_Lcom_evsanix_datacapture_core_source_FrameSource_Lcom_evsanix_datacapture_core_source_FrameSourceState_);
            return cb_onStateChanged_OnStateChanged_Lcom_evsanix_datacapture_core_source_FrameSource_Lcom_evsanix_datacapture_core_source_FrameSourceState_;
        }

        /// <summary>
        /// FrameSourceState crosses JNI as a Java object reference, not a number, so it is wrapped
        /// through GetObject in the same way as the source.
        /// </summary>
        static void n_OnStateChanged_Lcom_evsanix_datacapture_core_source_FrameSource_Lcom_evsanix_datacapture_core_source_FrameSourceState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frameSource, IntPtr native_newState)
        {
            global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy? frameSource = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy> (native_frameSource, JniHandleOwnership.DoNotTransfer);
            global::Evsanix.DataCapture.Core.Source.Platform.Android.FrameSourceState? newState = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.FrameSourceState> (native_newState, JniHandleOwnership.DoNotTransfer);
            __this.OnStateChanged (frameSource!, newState!);
        }

        /// <summary>
        /// Sends a state change to the Java listener. newState goes in the second slot as its
        /// object handle, or IntPtr.Zero for null, to match the signature.
        /// </summary>
        public unsafe void OnStateChanged (global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy frameSource, global::Evsanix.DataCapture.Core.Source.Platform.Android.FrameSourceState newState)
        {
            const string __id = "onStateChanged.(Lcom/evsanix/datacapture/core/source/FrameSource;Lcom/evsanix/datacapture/core/source/FrameSourceState;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((frameSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSource).Handle);
                __args [1] = new JniArgumentValue ((newState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newState).Handle);
                _members_com_evsanix_datacapture_core_source_FrameSourceListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Both peers stay reachable until Java returns, since only their raw handles were
                // passed.
                global::System.GC.KeepAlive (frameSource);
                global::System.GC.KeepAlive (newState);
            }
        }

        /// <summary>
        /// Binds the Java listener interface name to this invoker type. Every method lookup, the
        /// class handle and the threshold values above go through this one table. It is static
        /// readonly, so it is built once when the type initializes and is shared by all invokers.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members_com_evsanix_datacapture_core_source_FrameSourceListener = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/core/source/FrameSourceListener", typeof (IFrameSourceListenerProxyInvoker));
    }
}
